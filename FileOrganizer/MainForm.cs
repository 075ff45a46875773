using Common;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public sealed partial class MainForm : Form
{
	private IContainer components;

	private NotifyIcon notifyIcon;

	private ContextMenuStrip trayMenu;

	private ToolStripMenuItem openMenuItem;

	private ToolStripSeparator firstSeparator;

	private ToolStripMenuItem checkNowMenuItem;

	private ToolStripMenuItem aboutMenuItem;

	private ToolStripMenuItem exitMenuItem;

	private ToolStripSeparator secondSeparator;

	private ToolStripSeparator thirdSeparator;

	private ToolTip toolTip;

	private PictureBox logoPictureBox;

	private Label titleLabel;

	private ToolStripMenuItem helpMenuItem;

	private ToolStripMenuItem patternsMenuItem;

	private ToolStripMenuItem updatesMenuItem;

	private ToolStripSeparator fourthSeparator;

	private Panel headerPanel;

	private Panel buttonsPanel;

	private HoverImageBox patternsButton;

	private HoverImageBox foldersButton;

	private HoverImageBox wizardButton;

	private HoverImageBox settingsButton;

	private HoverImageBox checkNowButton;

	private HoverImageBox logButton;

	private HoverImageBox helpButton;

	private HoverImageBox aboutButton;

	private HoverImageBox licenseButton;

	private HoverImageBox updatesButton;

	private HoverImageBox toTrayButton;

	private HoverImageBox exitButton;

	private PictureBox statusPictureBox;

	private ProgressBar progressBar;

	private Label statusLabel;

	private Label detailsLabel;

	private LinkLabel detailsLinkLabel;

	private Label resultLabel;

	private Panel statusPanel;

	private Label countLabel;

	private Label sizeLabel;

	private Label timeLabel;

	private CheckBox autoCheckBox;

	private HoverImageBox clearButton;

	private Label footerLabel;

	private PictureBox footerPictureBox;

	private ToolStripMenuItem settingsMenuItem;

	private readonly HelpProvider helpProvider = new HelpProvider();

	private readonly ActionEngine actionEngine = new ActionEngine();

	private readonly bool startMinimized;

	private bool isBusy;

	private bool isClosing;

	private List<string> pendingItems = new List<string>();

	private List<string> processedItems = new List<string>();

	private List<string> failedItems = new List<string>();

	private List<string> skippedItems = new List<string>();

	/// <summary>
	/// InitializeComponent must run before the following steps, because they use designer-created
	/// controls such as the tray menu items.
	/// </summary>
	public MainForm(bool minimized)
	{
		startMinimized = minimized;
		InitializeComponent();
		ApplySettings();
		SetupToolTips();
		UpdateStatus();
		openMenuItem.Image = AppResources.GetApplicationIcon().ToBitmap();
		patternsMenuItem.Image = AppResources.GetOptionsIcon().ToBitmap();
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// A null lease makes this remotable object live until its domain unloads, so a remote
	/// reference to the form never times out.
	/// </summary>
	public override object InitializeLifetimeService()
	{
		return null;
	}

	/// <summary>
	/// Alt+X is caught here, before any child control gets the key, and exits the application.
	/// Returning true marks the key as handled, so no child sees it.
	/// </summary>
	protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
	{
		if (keyData == (Keys.X | Keys.Alt))
		{
			ExitApplication();
			return true;
		}
		return base.ProcessCmdKey(ref msg, keyData);
	}

	private sealed class FormState
	{
		public MainForm owner;

		public bool isActive;

		public string message;
	}
}
