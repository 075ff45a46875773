using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// How a photo is resized before it is uploaded: not at all, to fit a square of so many pixels,
/// or to so many percent of its size.
/// </summary>
public sealed class CachePolicyForm : GradientForm
{
	private readonly WizardState state;

	private Label titleLabel;

	private RadioButton dontResizeRadioButton;

	private RadioButton squareRadioButton;

	private RadioButton percentageRadioButton;

	private NumericUpDown valueUpDown;

	public CachePolicyForm(WizardState wizardState)
	{
		InitializeComponent();
		state = wizardState;
		dontResizeRadioButton.Checked = state.GetResizeImage() == CacheMode._DontResize;
		squareRadioButton.Checked = state.GetResizeImage() == CacheMode._Square;
		percentageRadioButton.Checked = state.GetResizeImage() == CacheMode._Percentage;
		valueUpDown.Value = state.GetResizeValue();
	}

	protected override void SaveSelection()
	{
		state.SetResizeImage(squareRadioButton.Checked ? CacheMode._Square
			: percentageRadioButton.Checked ? CacheMode._Percentage : CacheMode._DontResize);
		state.SetResizeValue(valueUpDown.Value);
	}

	private void ModeChanged(object sender, EventArgs e)
	{
		valueUpDown.Enabled = !dontResizeRadioButton.Checked;
	}

	private void InitializeComponent()
	{
		titleLabel = CreateTitle("Resize");
		dontResizeRadioButton = new RadioButton();
		squareRadioButton = new RadioButton();
		percentageRadioButton = new RadioButton();
		valueUpDown = new NumericUpDown();
		((System.ComponentModel.ISupportInitialize)valueUpDown).BeginInit();
		SuspendLayout();
		dontResizeRadioButton.AutoSize = true;
		dontResizeRadioButton.BackColor = Color.Transparent;
		dontResizeRadioButton.Location = new Point(16, 60);
		dontResizeRadioButton.Name = "dontResizeRadioButton";
		dontResizeRadioButton.TabIndex = 0;
		dontResizeRadioButton.Text = "Upload the photo as it is";
		dontResizeRadioButton.CheckedChanged += ModeChanged;
		squareRadioButton.AutoSize = true;
		squareRadioButton.BackColor = Color.Transparent;
		squareRadioButton.Location = new Point(16, 88);
		squareRadioButton.Name = "squareRadioButton";
		squareRadioButton.TabIndex = 1;
		squareRadioButton.Text = "Fit it in a square of this many pixels";
		percentageRadioButton.AutoSize = true;
		percentageRadioButton.BackColor = Color.Transparent;
		percentageRadioButton.Location = new Point(16, 116);
		percentageRadioButton.Name = "percentageRadioButton";
		percentageRadioButton.TabIndex = 2;
		percentageRadioButton.Text = "Scale it to this many percent";
		valueUpDown.Location = new Point(36, 148);
		valueUpDown.Maximum = 10000;
		valueUpDown.Minimum = 1;
		valueUpDown.Name = "valueUpDown";
		valueUpDown.Size = new Size(80, 20);
		valueUpDown.TabIndex = 3;
		valueUpDown.Value = 1;
		Controls.Add(titleLabel);
		Controls.Add(dontResizeRadioButton);
		Controls.Add(squareRadioButton);
		Controls.Add(percentageRadioButton);
		Controls.Add(valueUpDown);
		Name = "CachePolicyForm";
		((System.ComponentModel.ISupportInitialize)valueUpDown).EndInit();
		ResumeLayout(false);
		PerformLayout();
	}
}
