using Common;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

public sealed partial class UpdateForm : Form
{
	private readonly List<GeneralService.UpdateChecker.VersionInfo> versions;

	private bool automaticCheck;

	private IContainer components;

	private Label titleLabel;

	private Button downloadButton;

	private Button closeButton;

	private CheckBox dontRemindCheckBox;

	private TextBox changesTextBox;

	private Panel buttonsPanel;

	/// <summary>
	/// Both fields are assigned before LoadVersions runs, so it sees the list and the automatic
	/// flag. The list is kept by reference, not copied.
	/// </summary>
	public UpdateForm(List<GeneralService.UpdateChecker.VersionInfo> availableVersions, bool automatic)
	{
		versions = availableVersions;
		automaticCheck = automatic;
		InitializeComponent();
		LoadVersions();
	}

	/// <summary>
	/// This is the same vertical theme gradient that the other dialogs use.
	/// </summary>
	protected override void OnPaintBackground(PaintEventArgs e)
	{
		Rectangle bounds = new Rectangle(0, 0, base.ClientSize.Width, base.ClientSize.Height);
		LinearGradientBrush linearGradientBrush = new LinearGradientBrush(bounds, ThemeColors.GradientBegin, ThemeColors.GradientEnd, LinearGradientMode.Vertical);
		try
		{
			e.Graphics.FillRectangle(linearGradientBrush, bounds);
		}
		finally
		{
			if (linearGradientBrush != null)
			{
				linearGradientBrush.Dispose();
			}
		}
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}
}
