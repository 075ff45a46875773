/*
 * Displays one queued action as a row showing its action type name, output file and a progress
 * bar, with links to cancel, suspend, resume or remove it. The constructor fills every control
 * once from the given ActionArgs, and UpdateProgress refreshes only the bar afterwards. The link
 * handlers do their work only by writing ActionArgs.State on the same object, which GetArgs hands
 * back to the caller.
 */
using System;
using System.Windows.Forms;
using Interfaces;

public sealed partial class ActionProgressPanel : UserControl
{
    #region "Core"

    private ActionArgs _actionArgs;

    public ActionProgressPanel(ActionArgs actionArgs)
    {
        InitializeComponent();
        _actionArgs = actionArgs;
        // Must run after InitializeComponent, because the labels, links and bar it writes to are
        // created there.
        _setData();
    }

    private void _setData()
    {
        _lblTitle.Text = _actionArgs.Action.ActionType.Name;
        _lblFilename.Text = _actionArgs.OutputFile;
        _lnkStop.Visible = _actionArgs.Action.CanStop;
        _lnkPause.Visible = _actionArgs.Action.CanPauseAndResume;
        // The cast truncates, so 42.7 percent shows as 42, and the bar's default range of 0 to 100
        // must hold the value.
        _progressBar.Value = (int)_actionArgs.PercentComplete;
        // An action that cannot report progress gets a marquee bar.
        _progressBar.Style = _actionArgs.Action.CanShowProgress
                                 ? ProgressBarStyle.Blocks
                                 : ProgressBarStyle.Marquee;
    }

    public void UpdateProgress()
    {
        // A marquee bar for an action without progress is left untouched.
        if (!_actionArgs.Action.CanShowProgress) return;
        _progressBar.Value = (int)_actionArgs.PercentComplete;
    }

    public ActionArgs GetArgs()
    { return _actionArgs; }

    private void _LnkStopLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
        ActionState previousState = _actionArgs.State;
        // State is held at Paused while the modal confirmation is open. Yes makes it Stop, and No
        // restores the earlier state, so Running stays Running.
        _actionArgs.State = ActionState.Paused;
        const string MessageQuestion = "Are you sure you want to stop the action [{0}]?";
        if (MessageBox.Show(string.Format(MessageQuestion, _actionArgs.Action.ActionType.Name),
                            "Confirm Stopping",
                            MessageBoxButtons.YesNo,
                            MessageBoxIcon.Question) == DialogResult.Yes)
            _actionArgs.State = ActionState.Stop;
        else
            _actionArgs.State = previousState;
    }

    private void _LnkPauseClick(object sender, LinkLabelLinkClickedEventArgs e)
    {
        // Resume sits almost where Suspend does, so exactly one of the two is shown.
        _lnkPause.Visible = false;
        _lnkResume.Visible = true;
        _actionArgs.State = ActionState.Paused;
    }

    private void _LnkResumeClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
        _lnkPause.Visible = true;
        _lnkResume.Visible = false;
        _actionArgs.State = ActionState.Running;
    }

    private void _LnkRemoveClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
        ActionState previousState = _actionArgs.State;
        // Works like cancelling, except that Yes sets Remove.
        _actionArgs.State = ActionState.Paused;
        const string MessageQuestion = "Are you sure you want to remove the file [{0}] from the Queue?";
        if (MessageBox.Show(string.Format(MessageQuestion, _actionArgs.OutputFile),
                            "Confirm Remove",
                            MessageBoxButtons.YesNo,
                            MessageBoxIcon.Question) == DialogResult.Yes)
            _actionArgs.State = ActionState.Remove;
        else
            _actionArgs.State = previousState;
    }

    #endregion
}
