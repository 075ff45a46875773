using Common;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

public sealed class AboutForm : Form
{
	private IContainer components;

	private Label titleLabel;

	private Label versionLabel;

	private Label licenseLabel;

	private Label copyrightLabel;

	private LinkLabel emailLinkLabel;

	private LinkLabel websiteLinkLabel;

	private Label trialLabel;

	private Button closeButton;

	private Label licensedToLabel;

	private PictureBox logoPictureBox;

	private Panel buttonPanel;

	private LinkLabel supportLinkLabel;

	/// <summary>
	/// The one shared instance, built when the type is first used. A user close only hides it, or
	/// ends it as a modal dialog, so every caller reuses the same form.
	/// </summary>
	private static readonly AboutForm instance = new AboutForm();

	private AboutForm()
	{
		InitializeComponent();
		LoadLicenseInfo();
	}

	public static AboutForm GetInstance()
	{
		return instance;
	}

	/// <summary>
	/// Shows either the evaluation text or the licensee, plus trial progress. Expired text replaces
	/// the count only once evalDays exceeds trialPeriod: with a period of 30, a value of 30 still
	/// shows "30 of 30", and 31 shows expired.
	/// </summary>
	private void LoadLicenseInfo()
	{
		string licenseKey = null;
		string userName = null;
		string company = null;
		DateTime expiration = default(DateTime);
		LicenseDetails.GetLicenseInfo(ref licenseKey, ref userName, ref expiration, ref company);
		bool evaluation = LicenseDetails.Evaluation;
		licenseLabel.Text = evaluation ? AppResources.GetEvaluationText() : string.Format(AppResources.GetLicensedToFormat(), userName, company);
		trialLabel.Visible = evaluation;
		int evalDays = LicenseDetails.EvalDays;
		int trialPeriod = LicenseDetails.TrialPeriod;
		trialLabel.Text = ((evalDays > trialPeriod) ? AppResources.GetTrialExpiredText() : string.Format(AppResources.GetTrialDaysFormat(), evalDays, trialPeriod));
	}

	private void CloseButtonClick(object sender, EventArgs e)
	{
		Hide();
	}

	/// <summary>
	/// Starts the default browser executable with the address as its argument. Any failure is
	/// swallowed, so a click never raises an error dialog.
	/// </summary>
	private void WebsiteLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
	{
		try
		{
			Process process = new Process();
			process.StartInfo.FileName = LicenseService.GetDefaultBrowserPath();
			process.StartInfo.Arguments = StringResolver.ResolveString(-1590918743);
			process.Start();
		}
		catch
		{
		}
	}

	private void SupportLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
	{
		try
		{
			Process process = new Process();
			process.StartInfo.FileName = LicenseService.GetDefaultBrowserPath();
			process.StartInfo.Arguments = StringResolver.ResolveString(-1590916374);
			process.Start();
		}
		catch
		{
		}
	}

	private void EmailLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
	{
		try
		{
			Process.Start(StringResolver.ResolveString(-1590918710));
		}
		catch
		{
		}
	}

	/// <summary>
	/// Only a user close of the modeless form is cancelled and turned into Hide, which keeps the
	/// singleton usable; a modal dialog ends, hidden. Closes for shutdown or other reasons go ahead.
	/// </summary>
	private void AboutFormClosing(object sender, FormClosingEventArgs e)
	{
		if (e.CloseReason == CloseReason.UserClosing && !Modal)
		{
			e.Cancel = true;
			Hide();
		}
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

	private void InitializeComponent()
	{
		ComponentResourceManager resources = new ComponentResourceManager(typeof(AboutForm));
		titleLabel = new Label();
		versionLabel = new Label();
		licenseLabel = new Label();
		copyrightLabel = new Label();
		emailLinkLabel = new LinkLabel();
		websiteLinkLabel = new LinkLabel();
		trialLabel = new Label();
		closeButton = new Button();
		licensedToLabel = new Label();
		logoPictureBox = new PictureBox();
		buttonPanel = new Panel();
		supportLinkLabel = new LinkLabel();
		((ISupportInitialize)logoPictureBox).BeginInit();
		buttonPanel.SuspendLayout();
		SuspendLayout();
		titleLabel.AutoSize = true;
		titleLabel.BackColor = Color.Transparent;
		titleLabel.Font = new Font(StringResolver.ResolveString(-1590918679), 16f, FontStyle.Bold, GraphicsUnit.Point, 177);
		titleLabel.ForeColor = Color.White;
		titleLabel.Location = new Point(5, 10);
		titleLabel.Name = StringResolver.ResolveString(-1590918683);
		titleLabel.Size = new Size(76, 21);
		titleLabel.TabIndex = 0;
		titleLabel.Text = StringResolver.ResolveString(-1590916914);
		versionLabel.AutoSize = true;
		versionLabel.BackColor = Color.Transparent;
		versionLabel.ForeColor = Color.White;
		versionLabel.Location = new Point(6, 39);
		versionLabel.Name = StringResolver.ResolveString(-1590918912);
		versionLabel.Size = new Size(78, 26);
		versionLabel.TabIndex = 1;
		versionLabel.Text = StringResolver.ResolveString(-1590918889);
		licenseLabel.BackColor = Color.Transparent;
		licenseLabel.ForeColor = Color.White;
		licenseLabel.Location = new Point(122, 167);
		licenseLabel.Name = StringResolver.ResolveString(-1590918857);
		licenseLabel.Size = new Size(183, 39);
		licenseLabel.TabIndex = 6;
		licenseLabel.Text = StringResolver.ResolveString(-1590918832);
		copyrightLabel.AutoSize = true;
		copyrightLabel.BackColor = Color.Transparent;
		copyrightLabel.ForeColor = Color.White;
		copyrightLabel.Location = new Point(6, 77);
		copyrightLabel.Name = StringResolver.ResolveString(-1590918799);
		copyrightLabel.Size = new Size(130, 13);
		copyrightLabel.TabIndex = 2;
		copyrightLabel.Text = StringResolver.ResolveString(-1590918502);
		emailLinkLabel.AutoSize = true;
		emailLinkLabel.BackColor = Color.Transparent;
		emailLinkLabel.LinkColor = Color.Yellow;
		emailLinkLabel.Location = new Point(6, 118);
		emailLinkLabel.Name = StringResolver.ResolveString(-1590918469);
		emailLinkLabel.Size = new Size(109, 13);
		emailLinkLabel.TabIndex = 4;
		emailLinkLabel.TabStop = true;
		emailLinkLabel.Text = StringResolver.ResolveString(-1590918462);
		emailLinkLabel.LinkClicked += EmailLinkClicked;
		websiteLinkLabel.AutoSize = true;
		websiteLinkLabel.BackColor = Color.Transparent;
		websiteLinkLabel.LinkColor = Color.Yellow;
		websiteLinkLabel.Location = new Point(6, 100);
		websiteLinkLabel.Name = StringResolver.ResolveString(-1590918424);
		websiteLinkLabel.Size = new Size(121, 13);
		websiteLinkLabel.TabIndex = 3;
		websiteLinkLabel.TabStop = true;
		websiteLinkLabel.Text = StringResolver.ResolveString(-1590918743);
		websiteLinkLabel.LinkClicked += WebsiteLinkClicked;
		trialLabel.AutoSize = true;
		trialLabel.BackColor = Color.Transparent;
		trialLabel.ForeColor = Color.FromArgb(255, 128, 128);
		trialLabel.Location = new Point(122, 193);
		trialLabel.Name = StringResolver.ResolveString(-1590918411);
		trialLabel.Size = new Size(139, 13);
		trialLabel.TabIndex = 7;
		trialLabel.Text = StringResolver.ResolveString(-1590918627);
		closeButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
		closeButton.DialogResult = DialogResult.Cancel;
		closeButton.Location = new Point(278, 9);
		closeButton.Name = StringResolver.ResolveString(-1590918608);
		closeButton.Size = new Size(75, 23);
		closeButton.TabIndex = 8;
		closeButton.Text = StringResolver.ResolveString(-1590918586);
		closeButton.UseVisualStyleBackColor = true;
		closeButton.Click += CloseButtonClick;
		licensedToLabel.AutoSize = true;
		licensedToLabel.BackColor = Color.Transparent;
		licensedToLabel.ForeColor = Color.White;
		licensedToLabel.Location = new Point(6, 167);
		licensedToLabel.Name = StringResolver.ResolveString(-1590918573);
		licensedToLabel.Size = new Size(65, 13);
		licensedToLabel.TabIndex = 5;
		licensedToLabel.Text = StringResolver.ResolveString(-1590918554);
		logoPictureBox.BackColor = Color.Transparent;
		logoPictureBox.Image = AppResources.GetLogoImage();
		logoPictureBox.ImeMode = ImeMode.NoControl;
		logoPictureBox.Location = new Point(216, 3);
		logoPictureBox.Name = StringResolver.ResolveString(-1590913794);
		logoPictureBox.Size = new Size(128, 128);
		logoPictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
		logoPictureBox.TabIndex = 16;
		logoPictureBox.TabStop = false;
		buttonPanel.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
		buttonPanel.BackColor = Color.White;
		buttonPanel.Controls.Add(closeButton);
		buttonPanel.Location = new Point(0, 223);
		buttonPanel.Name = StringResolver.ResolveString(-1590912833);
		buttonPanel.Size = new Size(373, 52);
		buttonPanel.TabIndex = 17;
		supportLinkLabel.AutoSize = true;
		supportLinkLabel.BackColor = Color.Transparent;
		supportLinkLabel.LinkColor = Color.Yellow;
		supportLinkLabel.Location = new Point(6, 142);
		supportLinkLabel.Name = StringResolver.ResolveString(-1590918539);
		supportLinkLabel.Size = new Size(106, 13);
		supportLinkLabel.TabIndex = 18;
		supportLinkLabel.TabStop = true;
		supportLinkLabel.Text = StringResolver.ResolveString(-1590918246);
		supportLinkLabel.LinkClicked += SupportLinkClicked;
		AcceptButton = closeButton;
		AutoScaleDimensions = new SizeF(6f, 13f);
		AutoScaleMode = AutoScaleMode.Font;
		BackColor = Color.FromArgb(72, 123, 200);
		CancelButton = closeButton;
		ClientSize = new Size(365, 263);
		Controls.Add(supportLinkLabel);
		Controls.Add(buttonPanel);
		Controls.Add(trialLabel);
		Controls.Add(websiteLinkLabel);
		Controls.Add(emailLinkLabel);
		Controls.Add(copyrightLabel);
		Controls.Add(licensedToLabel);
		Controls.Add(licenseLabel);
		Controls.Add(versionLabel);
		Controls.Add(titleLabel);
		Controls.Add(logoPictureBox);
		FormBorderStyle = FormBorderStyle.FixedDialog;
		Icon = (Icon)resources.GetObject(StringResolver.ResolveString(-1590912771));
		MaximizeBox = false;
		MinimizeBox = false;
		Name = StringResolver.ResolveString(-1590918240);
		ShowInTaskbar = false;
		StartPosition = FormStartPosition.CenterScreen;
		Text = StringResolver.ResolveString(-1590918224);
		FormClosing += AboutFormClosing;
		((ISupportInitialize)logoPictureBox).EndInit();
		buttonPanel.ResumeLayout(false);
		ResumeLayout(false);
		PerformLayout();
	}
}
