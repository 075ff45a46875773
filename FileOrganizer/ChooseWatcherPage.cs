using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// The album the photos are uploaded to; it is created when missing.
/// </summary>
public sealed class ChooseWatcherPage : GradientForm
{
	private readonly WizardState state;

	private Label titleLabel;

	private Label albumLabel;

	private TextBox albumTextBox;

	public ChooseWatcherPage(WizardState wizardState)
	{
		InitializeComponent();
		state = wizardState;
		albumTextBox.Text = state.GetTargetAlbum();
	}

	protected override void SaveSelection()
	{
		state.SetTargetAlbum(albumTextBox.Text.Trim());
	}

	private void InitializeComponent()
	{
		titleLabel = CreateTitle("Album");
		albumLabel = new Label();
		albumTextBox = new TextBox();
		SuspendLayout();
		albumLabel.AutoSize = true;
		albumLabel.BackColor = Color.Transparent;
		albumLabel.Location = new Point(16, 63);
		albumLabel.Name = "albumLabel";
		albumLabel.Text = "Upload to the album:";
		albumTextBox.Location = new Point(140, 60);
		albumTextBox.Name = "albumTextBox";
		albumTextBox.Size = new Size(300, 20);
		albumTextBox.TabIndex = 0;
		Controls.Add(titleLabel);
		Controls.Add(albumLabel);
		Controls.Add(albumTextBox);
		Name = "ChooseWatcherPage";
		ResumeLayout(false);
		PerformLayout();
	}
}
