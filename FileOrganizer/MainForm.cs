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

	private ToolStripMenuItem optionsMenuItem;

	private ToolStripMenuItem updatesMenuItem;

	private ToolStripSeparator fourthSeparator;

	private Panel headerPanel;

	private Panel buttonsPanel;

	private HoverImageBox actionButton1;

	private HoverImageBox actionButton2;

	private HoverImageBox actionButton3;

	private HoverImageBox actionButton4;

	private HoverImageBox actionButton5;

	private HoverImageBox actionButton6;

	private HoverImageBox actionButton7;

	private HoverImageBox actionButton8;

	private HoverImageBox actionButton9;

	private HoverImageBox actionButton10;

	private HoverImageBox actionButton11;

	private HoverImageBox actionButton12;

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

	private HoverImageBox actionButton13;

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
		optionsMenuItem.Image = AppResources.GetOptionsIcon().ToBitmap();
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
