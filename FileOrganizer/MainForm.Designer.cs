using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public sealed partial class MainForm
{
	private Timer progressTimer;

	private void InitializeComponent()
	{
		components = new Container();
		notifyIcon = new NotifyIcon(components);
		trayMenu = new ContextMenuStrip(components);
		toolTip = new ToolTip(components);
		progressTimer = new Timer(components);
		openMenuItem = new ToolStripMenuItem("&Open", null, OpenMenuItemClick);
		firstSeparator = new ToolStripSeparator();
		patternsMenuItem = new ToolStripMenuItem("&Patterns...", null, PatternsClick);
		settingsMenuItem = new ToolStripMenuItem("&Settings...", null, SettingsClick);
		secondSeparator = new ToolStripSeparator();
		checkNowMenuItem = new ToolStripMenuItem("&Check now", null, CheckNowClick);
		thirdSeparator = new ToolStripSeparator();
		helpMenuItem = new ToolStripMenuItem("&Help", null, HelpClick);
		updatesMenuItem = new ToolStripMenuItem("Check for &updates...", null, UpdatesClick);
		aboutMenuItem = new ToolStripMenuItem("&About...", null, AboutClick);
		fourthSeparator = new ToolStripSeparator();
		exitMenuItem = new ToolStripMenuItem("E&xit", null, ExitClick);
		headerPanel = new Panel();
		logoPictureBox = new PictureBox();
		titleLabel = new Label();
		buttonsPanel = new Panel();
		patternsButton = new HoverImageBox();
		foldersButton = new HoverImageBox();
		wizardButton = new HoverImageBox();
		settingsButton = new HoverImageBox();
		checkNowButton = new HoverImageBox();
		logButton = new HoverImageBox();
		helpButton = new HoverImageBox();
		aboutButton = new HoverImageBox();
		licenseButton = new HoverImageBox();
		updatesButton = new HoverImageBox();
		toTrayButton = new HoverImageBox();
		exitButton = new HoverImageBox();
		clearButton = new HoverImageBox();
		statusPanel = new Panel();
		statusPictureBox = new PictureBox();
		statusLabel = new Label();
		progressBar = new ProgressBar();
		detailsLabel = new Label();
		resultLabel = new Label();
		countLabel = new Label();
		sizeLabel = new Label();
		timeLabel = new Label();
		detailsLinkLabel = new LinkLabel();
		autoCheckBox = new CheckBox();
		footerLabel = new Label();
		footerPictureBox = new PictureBox();
		// 
		// trayMenu and notifyIcon
		// 
		trayMenu.Name = "trayMenu";
		trayMenu.Items.AddRange(new ToolStripItem[] { openMenuItem, firstSeparator, patternsMenuItem, settingsMenuItem, secondSeparator, checkNowMenuItem, thirdSeparator, helpMenuItem, updatesMenuItem, aboutMenuItem, fourthSeparator, exitMenuItem });
		openMenuItem.Font = new Font(openMenuItem.Font, FontStyle.Bold);
		notifyIcon.ContextMenuStrip = trayMenu;
		notifyIcon.Icon = AppResources.GetApplicationIcon();
		notifyIcon.Text = AppResources.ApplicationName;
		notifyIcon.Visible = true;
		notifyIcon.DoubleClick += OpenMenuItemClick;
		progressTimer.Interval = 500;
		progressTimer.Tick += ProgressTimerTick;
		// 
		// headerPanel
		// 
		headerPanel.BackColor = ThemeColors.GradientBegin;
		headerPanel.ForeColor = Color.White;
		headerPanel.Controls.Add(logoPictureBox);
		headerPanel.Controls.Add(titleLabel);
		headerPanel.Dock = DockStyle.Top;
		headerPanel.Name = "headerPanel";
		headerPanel.Size = new Size(600, 64);
		logoPictureBox.Image = AppResources.GetLogoImage();
		logoPictureBox.Location = new Point(12, 8);
		logoPictureBox.Name = "logoPictureBox";
		logoPictureBox.Size = new Size(48, 48);
		logoPictureBox.SizeMode = PictureBoxSizeMode.Zoom;
		titleLabel.AutoSize = true;
		titleLabel.Font = new Font(Font.FontFamily, 14f, FontStyle.Bold);
		titleLabel.Location = new Point(70, 20);
		titleLabel.Name = "titleLabel";
		titleLabel.Text = AppResources.ApplicationName;
		// 
		// buttonsPanel: two rows of six, the clear button sits in the status panel
		// 
		buttonsPanel.BackColor = ThemeColors.GradientEnd;
		buttonsPanel.ForeColor = Color.White;
		buttonsPanel.Dock = DockStyle.Top;
		buttonsPanel.Name = "buttonsPanel";
		buttonsPanel.Size = new Size(600, 150);
		SetupButton(patternsButton, "Patterns", PatternsClick, buttonsPanel, new Point(10, 10));
		SetupButton(foldersButton, "Folders", FoldersClick, buttonsPanel, new Point(107, 10));
		SetupButton(wizardButton, "Wizard", WizardClick, buttonsPanel, new Point(204, 10));
		SetupButton(settingsButton, "Settings", SettingsClick, buttonsPanel, new Point(301, 10));
		SetupButton(checkNowButton, "Check now", CheckNowClick, buttonsPanel, new Point(398, 10));
		SetupButton(logButton, "Log", LogClick, buttonsPanel, new Point(495, 10));
		SetupButton(helpButton, "Help", HelpClick, buttonsPanel, new Point(10, 80));
		SetupButton(aboutButton, "About", AboutClick, buttonsPanel, new Point(107, 80));
		SetupButton(licenseButton, "Licence", LicenseClick, buttonsPanel, new Point(204, 80));
		SetupButton(updatesButton, "Updates", UpdatesClick, buttonsPanel, new Point(301, 80));
		SetupButton(toTrayButton, "To tray", ToTrayClick, buttonsPanel, new Point(398, 80));
		SetupButton(exitButton, "Exit", ExitClick, buttonsPanel, new Point(495, 80));
		// 
		// statusPanel
		// 
		statusPanel.AutoScroll = true;
		statusPanel.Dock = DockStyle.Fill;
		statusPanel.Name = "statusPanel";
		statusPictureBox.Image = AppResources.InfoImage();
		statusPictureBox.Location = new Point(12, 10);
		statusPictureBox.Name = "statusPictureBox";
		statusPictureBox.Size = new Size(16, 16);
		statusPictureBox.SizeMode = PictureBoxSizeMode.Zoom;
		SetupLabel(statusLabel, "statusLabel", new Point(34, 10));
		statusLabel.Font = new Font(Font, FontStyle.Bold);
		progressBar.Location = new Point(34, 32);
		progressBar.Name = "progressBar";
		progressBar.Size = new Size(300, 14);
		progressBar.Style = ProgressBarStyle.Marquee;
		SetupLabel(detailsLabel, "detailsLabel", new Point(34, 52));
		SetupLabel(resultLabel, "resultLabel", new Point(34, 72));
		SetupLabel(countLabel, "countLabel", new Point(34, 92));
		SetupLabel(sizeLabel, "sizeLabel", new Point(34, 112));
		SetupLabel(timeLabel, "timeLabel", new Point(34, 132));
		detailsLinkLabel.AutoSize = true;
		detailsLinkLabel.Location = new Point(495, 92);
		detailsLinkLabel.Name = "detailsLinkLabel";
		detailsLinkLabel.Text = "Details";
		detailsLinkLabel.LinkClicked += DetailsLinkLabelLinkClicked;
		autoCheckBox.AutoSize = true;
		autoCheckBox.Checked = true;
		autoCheckBox.Location = new Point(12, 158);
		autoCheckBox.Name = "autoCheckBox";
		autoCheckBox.Text = "Watch folders automatically";
		autoCheckBox.CheckedChanged += AutoCheckBoxCheckedChanged;
		SetupButton(clearButton, "Clear", ClearClick, statusPanel, new Point(495, 150));
		clearButton.Size = new Size(80, 30);
		statusPanel.Controls.AddRange(new Control[] { statusPictureBox, statusLabel, progressBar, detailsLabel, resultLabel, countLabel, sizeLabel, timeLabel, detailsLinkLabel, autoCheckBox });
		// 
		// footer
		// 
		footerLabel.Dock = DockStyle.Bottom;
		footerLabel.Name = "footerLabel";
		footerLabel.Size = new Size(600, 20);
		footerLabel.Text = "Version " + Application.ProductVersion + "    Alt+X exits";
		footerLabel.TextAlign = ContentAlignment.MiddleCenter;
		footerPictureBox.BackColor = ThemeColors.GradientEnd;
		footerPictureBox.Dock = DockStyle.Bottom;
		footerPictureBox.Name = "footerPictureBox";
		footerPictureBox.Size = new Size(600, 4);
		// 
		// MainForm
		// 
		ClientSize = new Size(600, 480);
		Controls.Add(statusPanel);
		Controls.Add(buttonsPanel);
		Controls.Add(headerPanel);
		Controls.Add(footerPictureBox);
		Controls.Add(footerLabel);
		FormBorderStyle = FormBorderStyle.FixedSingle;
		Icon = AppResources.GetApplicationIcon();
		MaximizeBox = false;
		Name = "MainForm";
		StartPosition = FormStartPosition.CenterScreen;
		Text = AppResources.ApplicationName;
		Load += MainFormLoad;
		Shown += MainFormShown;
		FormClosing += MainFormFormClosing;
		Disposed += MainFormDisposed;
		helpProvider.HelpNamespace = Utility.GetHtmlHelpFile();
		helpProvider.SetShowHelp(this, true);
	}

	private void SetupButton(HoverImageBox button, string text, EventHandler click, Control parent, Point location)
	{
		button.BackgroundImage = AppResources.AddButtonBackground;
		button.BackgroundImageLayout = ImageLayout.Stretch;
		button.BorderStyle = BorderStyle.FixedSingle;
		button.Cursor = Cursors.Hand;
		button.Location = location;
		button.Size = new Size(80, 60);
		button.Text = text;
		button.Click += click;
		button.Paint += ActionButtonPaint;
		parent.Controls.Add(button);
	}

	private static void SetupLabel(Label label, string name, Point location)
	{
		label.AutoSize = true;
		label.Location = location;
		label.Name = name;
	}
}
