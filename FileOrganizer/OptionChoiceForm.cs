using Common;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public sealed class OptionChoiceForm : GradientForm
{
	private ProviderSettings settings;

	private Dictionary<RadioButton, string> optionValues = new Dictionary<RadioButton, string>();

	private Label chooseLabel;

	private RadioButton noneRadioButton;

	private Panel optionsPanel;

	private RadioButton thirdOptionRadioButton;

	private RadioButton secondOptionRadioButton;

	private RadioButton firstOptionRadioButton;

	private Label warningLabel;

	private Label descriptionLabel;

	public OptionChoiceForm()
	{
		InitializeComponent();
		// The none button maps to an empty value, so an empty provider name selects it, and
		// choosing it saves an empty name.
		optionValues[noneRadioButton] = string.Empty;
		optionValues[firstOptionRadioButton] = StringResolver.ResolveString(-1590918196);
		optionValues[secondOptionRadioButton] = StringResolver.ResolveString(-1590918189);
		optionValues[thirdOptionRadioButton] = StringResolver.ResolveString(-1590918158);
	}

	public OptionChoiceForm(ProviderSettings providerSettings)
		: this()
	{
		settings = providerSettings;
		LoadSelection();
	}

	private void LoadSelection()
	{
		foreach (RadioButton key in optionValues.Keys)
		{
			// Names are compared case-insensitively and the first match wins. If nothing matches,
			// this method leaves every button unchecked.
			if (string.Compare(optionValues[key], settings.GetProviderName(), true) == 0)
			{
				key.Checked = true;
				break;
			}
		}
	}

	/// <summary>
	/// Saves the value of the first checked button. If no button is checked, the provider name is
	/// left unchanged.
	/// </summary>
	protected override void SaveSelection()
	{
		foreach (RadioButton key in optionValues.Keys)
		{
			if (key.Checked)
			{
				settings.SetProviderName(optionValues[key]);
				break;
			}
		}
	}

	private void InitializeComponent()
	{
		ComponentResourceManager resources = new ComponentResourceManager(typeof(OptionChoiceForm));
		descriptionLabel = new Label();
		chooseLabel = new Label();
		noneRadioButton = new RadioButton();
		optionsPanel = new Panel();
		thirdOptionRadioButton = new RadioButton();
		secondOptionRadioButton = new RadioButton();
		firstOptionRadioButton = new RadioButton();
		warningLabel = new Label();
		optionsPanel.SuspendLayout();
		SuspendLayout();
		descriptionLabel.BackColor = Color.Transparent;
		descriptionLabel.Font = new Font(StringResolver.ResolveString(-1590912963), 10f, FontStyle.Regular, GraphicsUnit.Point, 177);
		descriptionLabel.ForeColor = Color.White;
		descriptionLabel.Location = new Point(12, 18);
		descriptionLabel.Name = StringResolver.ResolveString(-1590912936);
		descriptionLabel.Size = new Size(499, 73);
		descriptionLabel.TabIndex = 0;
		descriptionLabel.Text = StringResolver.ResolveString(-1590918359);
		chooseLabel.BackColor = Color.Transparent;
		chooseLabel.Font = new Font(StringResolver.ResolveString(-1590912963), 9f, FontStyle.Bold, GraphicsUnit.Point, 177);
		chooseLabel.ForeColor = Color.White;
		chooseLabel.Location = new Point(12, 106);
		chooseLabel.Name = StringResolver.ResolveString(-1590912744);
		chooseLabel.Size = new Size(511, 20);
		chooseLabel.TabIndex = 1;
		chooseLabel.Text = StringResolver.ResolveString(-1590917929);
		noneRadioButton.AutoSize = true;
		noneRadioButton.Font = new Font(StringResolver.ResolveString(-1590912963), 11f, FontStyle.Regular, GraphicsUnit.Point, 177);
		noneRadioButton.ForeColor = Color.FromArgb(46, 46, 46);
		noneRadioButton.Location = new Point(25, 96);
		noneRadioButton.Name = StringResolver.ResolveString(-1590918082);
		noneRadioButton.Size = new Size(50, 22);
		noneRadioButton.TabIndex = 3;
		noneRadioButton.TabStop = true;
		noneRadioButton.Text = StringResolver.ResolveString(-1590918080);
		noneRadioButton.UseVisualStyleBackColor = true;
		optionsPanel.BackColor = Color.White;
		optionsPanel.Controls.Add(thirdOptionRadioButton);
		optionsPanel.Controls.Add(secondOptionRadioButton);
		optionsPanel.Controls.Add(firstOptionRadioButton);
		optionsPanel.Controls.Add(noneRadioButton);
		optionsPanel.Location = new Point(12, 129);
		optionsPanel.Name = StringResolver.ResolveString(-1590912386);
		optionsPanel.Size = new Size(511, 133);
		optionsPanel.TabIndex = 2;
		thirdOptionRadioButton.AutoSize = true;
		thirdOptionRadioButton.Font = new Font(StringResolver.ResolveString(-1590912963), 11f, FontStyle.Regular, GraphicsUnit.Point, 177);
		thirdOptionRadioButton.ForeColor = Color.FromArgb(46, 46, 46);
		thirdOptionRadioButton.Location = new Point(25, 68);
		thirdOptionRadioButton.Name = StringResolver.ResolveString(-1590918049);
		thirdOptionRadioButton.Size = new Size(162, 22);
		thirdOptionRadioButton.TabIndex = 2;
		thirdOptionRadioButton.TabStop = true;
		thirdOptionRadioButton.Tag = string.Empty;
		thirdOptionRadioButton.Text = StringResolver.ResolveString(-1590918020);
		thirdOptionRadioButton.UseVisualStyleBackColor = true;
		secondOptionRadioButton.AutoSize = true;
		secondOptionRadioButton.Font = new Font(StringResolver.ResolveString(-1590912963), 11f, FontStyle.Regular, GraphicsUnit.Point, 177);
		secondOptionRadioButton.ForeColor = Color.FromArgb(46, 46, 46);
		secondOptionRadioButton.Location = new Point(25, 41);
		secondOptionRadioButton.Name = StringResolver.ResolveString(-1590917730);
		secondOptionRadioButton.Size = new Size(120, 22);
		secondOptionRadioButton.TabIndex = 1;
		secondOptionRadioButton.TabStop = true;
		secondOptionRadioButton.Tag = string.Empty;
		secondOptionRadioButton.Text = StringResolver.ResolveString(-1590917701);
		secondOptionRadioButton.UseVisualStyleBackColor = true;
		firstOptionRadioButton.AutoSize = true;
		firstOptionRadioButton.Font = new Font(StringResolver.ResolveString(-1590912963), 11f, FontStyle.Regular, GraphicsUnit.Point, 177);
		firstOptionRadioButton.ForeColor = Color.FromArgb(46, 46, 46);
		firstOptionRadioButton.Location = new Point(25, 13);
		firstOptionRadioButton.Name = StringResolver.ResolveString(-1590917694);
		firstOptionRadioButton.Size = new Size(67, 22);
		firstOptionRadioButton.TabIndex = 0;
		firstOptionRadioButton.Tag = string.Empty;
		firstOptionRadioButton.Text = StringResolver.ResolveString(-1590917654);
		firstOptionRadioButton.UseVisualStyleBackColor = true;
		warningLabel.BackColor = Color.Transparent;
		warningLabel.Font = new Font(StringResolver.ResolveString(-1590912963), 9f, FontStyle.Regular, GraphicsUnit.Point, 177);
		warningLabel.ForeColor = Color.FromArgb(255, 192, 192);
		warningLabel.Location = new Point(12, 285);
		warningLabel.Name = StringResolver.ResolveString(-1590912117);
		warningLabel.Size = new Size(487, 29);
		warningLabel.TabIndex = 3;
		warningLabel.Text = StringResolver.ResolveString(-1590917659);
		AutoScaleDimensions = new SizeF(6f, 13f);
		ClientSize = new Size(535, 388);
		Controls.Add(warningLabel);
		Controls.Add(optionsPanel);
		Controls.Add(chooseLabel);
		Controls.Add(descriptionLabel);
		Icon = (Icon)resources.GetObject(StringResolver.ResolveString(-1590912771));
		Name = StringResolver.ResolveString(-1590917797);
		Text = StringResolver.ResolveString(-1590917788);
		Controls.SetChildIndex(descriptionLabel, 0);
		Controls.SetChildIndex(chooseLabel, 0);
		Controls.SetChildIndex(optionsPanel, 0);
		Controls.SetChildIndex(warningLabel, 0);
		optionsPanel.ResumeLayout(false);
		optionsPanel.PerformLayout();
		ResumeLayout(false);
	}
}
