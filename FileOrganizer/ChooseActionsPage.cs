using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Whether the original photo stays once its resized copy is uploaded; otherwise it goes to the
/// recycle bin.
/// </summary>
public sealed class ChooseActionsPage : GradientForm
{
	private readonly WizardState state;

	private Label titleLabel;

	private CheckBox keepCheckBox;

	public ChooseActionsPage(WizardState wizardState)
	{
		InitializeComponent();
		state = wizardState;
		keepCheckBox.Checked = state.GetKeepSourceFile();
	}

	protected override void SaveSelection()
	{
		state.SetKeepSourceFile(keepCheckBox.Checked);
	}

	private void InitializeComponent()
	{
		titleLabel = CreateTitle("Original photos");
		keepCheckBox = new CheckBox();
		SuspendLayout();
		keepCheckBox.AutoSize = true;
		keepCheckBox.BackColor = Color.Transparent;
		keepCheckBox.Location = new Point(16, 60);
		keepCheckBox.Name = "keepCheckBox";
		keepCheckBox.TabIndex = 0;
		keepCheckBox.Text = "Keep the original photo (else it goes to the recycle bin after a resized copy is uploaded)";
		Controls.Add(titleLabel);
		Controls.Add(keepCheckBox);
		Name = "ChooseActionsPage";
		ResumeLayout(false);
		PerformLayout();
	}
}
