using System.Drawing;
using System.Windows.Forms;

public sealed partial class MessageForm
{
	/// <summary>
	/// The last page: the pattern is saved by now, so there is no way back and next ends the
	/// wizard.
	/// </summary>
	protected override void LoadState()
	{
		ShowBack(false);
		messageLabel.Text = state.GetWatchFolder()
			? string.Format("The pattern is saved and the folder {0} is watched.", state.GetWatchingFolderPath())
			: "The pattern is saved.";
	}

	protected override DialogResult NextResult
	{
		get { return DialogResult.OK; }
	}

	private void InitializeComponent()
	{
		titleLabel = CreateTitle("Setup complete");
		messageLabel = new Label();
		SuspendLayout();
		messageLabel.BackColor = Color.Transparent;
		messageLabel.Location = new Point(12, 56);
		messageLabel.Name = "messageLabel";
		messageLabel.Size = new Size(511, 200);
		Controls.Add(titleLabel);
		Controls.Add(messageLabel);
		Name = "MessageForm";
		ResumeLayout(false);
	}
}
