/*
 * Edits a LaunchAppAction. The constructor copies the action's settings into the controls, and
 * SaveChanges writes them back. Each text edit raises ActionControlModified and re-runs
 * validation, which the action's own IsValid does with the current texts. The result is cached in
 * isValid, and checkForValidity marks when that cache is stale. While initializing is true, the
 * change handlers do nothing, so loading values neither raises the event nor shows an error.
 */
using System;
using System.Windows.Forms;

namespace Core.ActionTypes.LaunchApp
{
    public partial class LaunchAppActionControl : UserControl, Interfaces.IActionControl
    {
        private LaunchAppAction pendingAction;
        /// <summary>
        /// Starts true, so an existing action reports valid until one of its texts changes.
        /// </summary>
        private bool isValid = true;
        private bool initializing;
        private bool checkForValidity;

        public LaunchAppActionControl(LaunchAppAction action)
        {
            InitializeComponent();
            pendingAction = action;

            // While this flag is set, SetupControlValues fires the TextChanged and CheckedChanged
            // handlers, and they return without notifying or validating.
            initializing = true;
            SetupControlValues();

            // Only a new action is checked on the first IsValid call; a loaded action with IsNew
            // false returns the cached true.
            checkForValidity = action.IsNew;
            initializing = false;
        }

        void SetupControlValues()
        {
            txtApp.Text = pendingAction.Application;
            txtCmdLine.Text = pendingAction.Commandline;
            chkContinue.Checked = pendingAction.ContinueToNextActionIfFails;
            chkHideCommandWindow.Checked = pendingAction.HideCommandWindow;
        }

        #region IActionControl Members

        public UserControl UserControl
        {
            get { return this; }
        }

        public event EventHandler ActionControlModified;

        void NotifyOfSettingsChange()
        {
            if (ActionControlModified == null) return;
            ActionControlModified.Invoke(this, EventArgs.Empty);
        }

        public bool IsValid()
        {
            // Validation runs only when the flag is set and then clears it, so repeated calls
            // without edits return the cached isValid.
            if (checkForValidity)
            {
                string message;
                isValid = IsValid(out message);

                if (!initializing)
                {
                    errImg.Visible = !isValid;
                    lblValidity.Visible = !isValid;
                    lblValidity.Text = message;
                    toolTip.SetToolTip(errImg, message);
                }

                checkForValidity = false;
            }

            return isValid;
        }

        private bool IsValid(out string message)
        {
            return pendingAction.IsValid(txtApp.Text, txtCmdLine.Text, out message);
        }

        public void SaveChanges()
        {
            pendingAction.Application = txtApp.Text;
            pendingAction.Commandline = txtCmdLine.Text;
            pendingAction.ContinueToNextActionIfFails = chkContinue.Checked;
            pendingAction.HideCommandWindow = chkHideCommandWindow.Checked;
            // With IsNew cleared, a control built later for this action starts with no pending
            // validation.
            pendingAction.IsNew = false;
        }

        #endregion

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                ofd.FileName = txtApp.Text;
                ofd.CheckFileExists = true;
                ofd.Multiselect = false;

                if (ofd.ShowDialog() != DialogResult.OK) return;

                // txtApp is read-only, so this is where its text changes; setting it raises
                // txtApp_TextChanged, which notifies and revalidates.
                txtApp.Text = ofd.FileName;
            }
        }

        private void txtCmdLine_Leave(object sender, EventArgs e)
        {
            IsValid();
        }

        private void txtApp_TextChanged(object sender, EventArgs e)
        {
            if (initializing) return;

            checkForValidity = true;

            if (!initializing)
            {
                NotifyOfSettingsChange();
            }

            IsValid();
        }

        private void txtCmdLine_TextChanged(object sender, EventArgs e)
        {
            if (initializing) return;

            checkForValidity = true;

            if (!initializing)
            {
                NotifyOfSettingsChange();
            }

            IsValid();
        }

        private void chkBoxes_CheckedChanged(object sender, EventArgs e)
        {
            // The checkboxes do not affect validity, so only the change notification is raised.
            if (!initializing)
            {
                NotifyOfSettingsChange();
            }
        }
    }
}
