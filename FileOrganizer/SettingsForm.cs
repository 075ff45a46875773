using Common;
using Common.Entities;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

public sealed partial class SettingsForm : Form
{
	private List<IgnoredItem> ignoredItems;

	private Settings settings;

	/// <summary>
	/// This stays true while the constructor pushes stored values into the controls. It is cleared
	/// only after LoadSettings returns, so change handlers can tell load-time assignments from user
	/// edits.
	/// </summary>
	private bool isLoading = true;

	private bool isDirty;

	private IContainer components;

	private CheckBox runAtStartupCheckBox;

	private CheckBox showNotificationsCheckBox;

	private Button okButton;

	private Button cancelButton;

	private GroupBox optionsGroupBox;

	private CheckBox applyToExistingFilesCheckBox;

	private CheckBox allowIgnoreCheckBox;

	private CheckBox showHintsCheckBox;

	private CheckBox notifyOnDiscoverCheckBox;

	private Label waitForLockLabel;

	private NumericUpDown waitForLockUpDown;

	private Label minutesLabel;

	private LinkLabel ignoredItemsLinkLabel;

	private ToolTip toolTip;

	private LinkLabel resetLinkLabel;

	private CheckBox updatesCheckBox;

	private Panel buttonsPanel;

	public SettingsForm(Settings currentSettings)
	{
		InitializeComponent();
		settings = currentSettings;
		// Copies the ignore list, so edits to ignoredItems do not alter settings.IgnoredItems
		// itself.
		ignoredItems = new List<IgnoredItem>(settings.IgnoredItems);
		LoadSettings();
		isLoading = false;
	}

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
