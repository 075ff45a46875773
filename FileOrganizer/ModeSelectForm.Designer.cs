using System.Drawing;
using System.Windows.Forms;

internal sealed partial class ModeSelectForm
{
	/// <summary>
	/// The choice only matters when the wizard's pattern exists already; otherwise a new one is
	/// made and the modes are shown disabled.
	/// </summary>
	protected override void LoadState()
	{
		firstModeRadioButton.Checked = state.GetReplacingPattern() != PatternMode.EditExistingPattern;
		secondModeRadioButton.Checked = !firstModeRadioButton.Checked;
		modePanel.Enabled = state.GetPatternExists();
	}

	protected override void SaveSelection()
	{
		state.SetReplacingPattern(secondModeRadioButton.Checked ? PatternMode.EditExistingPattern : PatternMode.ReplaceExistingPattern);
	}

	private void InitializeComponent()
	{
		titleLabel = CreateTitle("Existing pattern");
		descriptionLabel = new Label();
		modePanel = new Panel();
		firstModeRadioButton = new RadioButton();
		firstModeLabel = new Label();
		secondModeRadioButton = new RadioButton();
		secondModeLabel = new Label();
		modePanel.SuspendLayout();
		SuspendLayout();
		descriptionLabel.BackColor = Color.Transparent;
		descriptionLabel.Location = new Point(12, 50);
		descriptionLabel.Name = "descriptionLabel";
		descriptionLabel.Size = new Size(511, 40);
		descriptionLabel.Text = "Choose what happens to the pattern an earlier run of this wizard made.";
		firstModeRadioButton.AutoSize = true;
		firstModeRadioButton.Location = new Point(16, 14);
		firstModeRadioButton.Name = "firstModeRadioButton";
		firstModeRadioButton.TabIndex = 0;
		firstModeRadioButton.Text = "Replace the existing pattern";
		firstModeLabel.Location = new Point(34, 36);
		firstModeLabel.Name = "firstModeLabel";
		firstModeLabel.Size = new Size(460, 30);
		firstModeLabel.Text = "Its rules and actions are rebuilt from your answers.";
		secondModeRadioButton.AutoSize = true;
		secondModeRadioButton.Location = new Point(16, 74);
		secondModeRadioButton.Name = "secondModeRadioButton";
		secondModeRadioButton.TabIndex = 1;
		secondModeRadioButton.Text = "Keep it and add a new pattern";
		secondModeLabel.Location = new Point(34, 96);
		secondModeLabel.Name = "secondModeLabel";
		secondModeLabel.Size = new Size(460, 30);
		secondModeLabel.Text = "The existing pattern stays as it is.";
		modePanel.BackColor = Color.White;
		modePanel.ForeColor = SystemColors.ControlText;
		modePanel.Controls.Add(firstModeRadioButton);
		modePanel.Controls.Add(firstModeLabel);
		modePanel.Controls.Add(secondModeRadioButton);
		modePanel.Controls.Add(secondModeLabel);
		modePanel.Location = new Point(12, 100);
		modePanel.Name = "modePanel";
		modePanel.Size = new Size(511, 140);
		modePanel.TabIndex = 0;
		Controls.Add(titleLabel);
		Controls.Add(descriptionLabel);
		Controls.Add(modePanel);
		Name = "ModeSelectForm";
		modePanel.ResumeLayout(false);
		modePanel.PerformLayout();
		ResumeLayout(false);
	}
}
