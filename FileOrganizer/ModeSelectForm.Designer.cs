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
		replaceRadioButton.Checked = state.GetReplacingPattern() != PatternMode.EditExistingPattern;
		addNewRadioButton.Checked = !replaceRadioButton.Checked;
		modePanel.Enabled = state.GetPatternExists();
	}

	protected override void SaveSelection()
	{
		state.SetReplacingPattern(addNewRadioButton.Checked ? PatternMode.EditExistingPattern : PatternMode.ReplaceExistingPattern);
	}

	private void InitializeComponent()
	{
		titleLabel = CreateTitle("Existing pattern");
		descriptionLabel = new Label();
		modePanel = new Panel();
		replaceRadioButton = new RadioButton();
		replaceLabel = new Label();
		addNewRadioButton = new RadioButton();
		addNewLabel = new Label();
		modePanel.SuspendLayout();
		SuspendLayout();
		descriptionLabel.BackColor = Color.Transparent;
		descriptionLabel.Location = new Point(12, 50);
		descriptionLabel.Name = "descriptionLabel";
		descriptionLabel.Size = new Size(511, 40);
		descriptionLabel.Text = "Choose what happens to the pattern an earlier run of this wizard made.";
		replaceRadioButton.AutoSize = true;
		replaceRadioButton.Location = new Point(16, 14);
		replaceRadioButton.Name = "replaceRadioButton";
		replaceRadioButton.TabIndex = 0;
		replaceRadioButton.Text = "Replace the existing pattern";
		replaceLabel.Location = new Point(34, 36);
		replaceLabel.Name = "replaceLabel";
		replaceLabel.Size = new Size(460, 30);
		replaceLabel.Text = "Its rules and actions are rebuilt from your answers.";
		addNewRadioButton.AutoSize = true;
		addNewRadioButton.Location = new Point(16, 74);
		addNewRadioButton.Name = "addNewRadioButton";
		addNewRadioButton.TabIndex = 1;
		addNewRadioButton.Text = "Keep it and add a new pattern";
		addNewLabel.Location = new Point(34, 96);
		addNewLabel.Name = "addNewLabel";
		addNewLabel.Size = new Size(460, 30);
		addNewLabel.Text = "The existing pattern stays as it is.";
		modePanel.BackColor = Color.White;
		modePanel.ForeColor = SystemColors.ControlText;
		modePanel.Controls.Add(replaceRadioButton);
		modePanel.Controls.Add(replaceLabel);
		modePanel.Controls.Add(addNewRadioButton);
		modePanel.Controls.Add(addNewLabel);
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
