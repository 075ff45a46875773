/*
 * Collects a licensee name and activation code, hands them to LicenseService.Activate, and reports
 * the outcome through DialogResult: OK on success, Cancel from Close, Abort from Buy Now. The
 * label text about the evaluation period comes from LicenseDetails after the controls are built.
 * The client area is painted as a vertical gradient in ThemeColors.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Common;

/// <summary>
/// Summary description for License.
/// </summary>
public sealed class LicenseForm : Form {
	private System.ComponentModel.IContainer components;
	private System.Windows.Forms.Label lbLicensedName;
	private System.Windows.Forms.TextBox tbCustName;
	private System.Windows.Forms.Button btnActivate;
	private System.Windows.Forms.Button btnBack;
	private System.Windows.Forms.Label lbActivationCode;
	private System.Windows.Forms.TextBox tbActivationCode;
	private System.Windows.Forms.Label lbBuyNow;
	private System.Windows.Forms.Label lbBuyDesc;
	private System.Windows.Forms.Button btnBuyNow;
	private System.Windows.Forms.Panel pnlButtons;
	private readonly HelpProvider helpProvider = new HelpProvider();

//Default Constructor
	public LicenseForm() {
		InitializeComponent();
		// Must follow InitializeComponent, because lbBuyDesc is only created there.
		InitializeStrings();
	}

//Unregistered Constructor
	public LicenseForm(bool unr) {
		InitializeComponent();
		// Only this constructor sets up context help.
		RegisterHelpProvider();
		InitializeStrings();
	}

// Register Help Provider
	private void RegisterHelpProvider() {
		this.helpProvider.HelpNamespace = StringResolver.ResolveString(-1590907953);
		// Context help is attached to the form itself, not to any single control.
		helpProvider.SetHelpNavigator(this, HelpNavigator.Topic);
	}

// Display the evaluation days
	private void InitializeStrings() {
		int day = LicenseDetails.EvalDays;
		// Both are read once per construction, so the text does not change while the dialog is
		// open.
		int trial = LicenseDetails.TrialPeriod;
	
		// EvalDays above TrialPeriod shows the ended text. Otherwise both values are formatted in,
		// e.g. 12 and 30; at 30 and 30 the count is still shown.
		lbBuyDesc.Text = (day > trial ? AppResources.lbString42 : string.Format(AppResources.lbString23, day, trial));
	}

	#region Events

// Activate Product
	private void Button1Click(object sender, EventArgs e) {
		try {
			Cursor = Cursors.WaitCursor;
			// Failure is reported only by an exception, whose message the catch below shows to the
			// user.
			LicenseService.Activate(tbCustName.Text, tbActivationCode.Text);
			// OK closes the form after this handler returns. Setting None on failure keeps the
			// dialog open so the user can correct the entries.
			DialogResult = DialogResult.OK;
		}
		catch(Exception ex) {
			// The error box appears before the handler returns, so the form is still open behind
			// it.
			MessageBox.Show(ex.Message, StringResolver.ResolveString(-1590907907), MessageBoxButtons.OK, MessageBoxIcon.Error);
			DialogResult = DialogResult.None;
		}
		finally {
			// Runs on success and failure, so the wait cursor never stays after a failed
			// activation.
			Cursor = Cursors.Default;
		}
	}

// Buy Product
	private void Button2Click(object sender, EventArgs e) {
           // btnBuyNow's DialogResult is Abort, so the dialog closes after this handler even when
           // GetLicense throws.
           try
           {
		    LicenseService.GetLicense();
           }
           catch (Exception ex)
           {
               // The Warning icon sets this failure apart from the Error icon used for activation.
               MessageBox.Show(ex.Message, AppResources.caption1, MessageBoxButtons.OK, MessageBoxIcon.Warning);
           }
	}

	#endregion

	#region Overrided Events

	protected override void OnPaintBackground(PaintEventArgs e) {
		// Built from ClientSize rather than e.ClipRectangle, so a partial repaint draws the same
		// slice of the full gradient.
		Rectangle rect = new Rectangle(0, 0, ClientSize.Width, ClientSize.Height);

		using(LinearGradientBrush br = new LinearGradientBrush(rect, ThemeColors.GradientBegin, ThemeColors.GradientEnd, LinearGradientMode.Vertical)) {
			// Filling the whole client area hides the solid BackColor set in InitializeComponent.
			e.Graphics.FillRectangle(br, rect);
		}
	}

	protected override void Dispose(bool disposing) {
		// components is never assigned here, so it stays null.
		if(disposing && this.components != null)
			this.components.Dispose();

		// The base class disposes the controls in the Controls collection, including the buttons
		// inside pnlButtons.
		base.Dispose(disposing);
	}

	#endregion

	#region Designer Generated Code

	/// <summary>
	/// Required method for Designer support - do not modify
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent() {
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LicenseForm));
		this.lbLicensedName = new System.Windows.Forms.Label();
		this.tbCustName = new System.Windows.Forms.TextBox();
		this.tbActivationCode = new System.Windows.Forms.TextBox();
		this.lbActivationCode = new System.Windows.Forms.Label();
		this.lbBuyDesc = new System.Windows.Forms.Label();
		this.btnActivate = new System.Windows.Forms.Button();
		this.btnBack = new System.Windows.Forms.Button();
		this.lbBuyNow = new System.Windows.Forms.Label();
		this.btnBuyNow = new System.Windows.Forms.Button();
		this.pnlButtons = new System.Windows.Forms.Panel();
		this.pnlButtons.SuspendLayout();
		this.SuspendLayout();
		// 
		// lbLicensedName
		// 
		this.lbLicensedName.AutoSize = true;
		this.lbLicensedName.BackColor = System.Drawing.Color.Transparent;
		this.lbLicensedName.ForeColor = System.Drawing.Color.White;
		this.lbLicensedName.Location = new System.Drawing.Point(12, 89);
		this.lbLicensedName.Name = "lbLicensedName";
		this.lbLicensedName.Size = new System.Drawing.Size(84, 13);
		this.lbLicensedName.TabIndex = 3;
		this.lbLicensedName.Text = "Licensed To:";
		// 
		// tbCustName
		// 
		this.tbCustName.Location = new System.Drawing.Point(126, 86);
		this.tbCustName.MaxLength = 19;
		this.tbCustName.Name = "tbCustName";
		this.tbCustName.Size = new System.Drawing.Size(190, 20);
		this.tbCustName.TabIndex = 4;
		// 
		// lbBuyNow
		// 
		this.lbBuyNow.BackColor = System.Drawing.Color.Transparent;
		this.lbBuyNow.ForeColor = System.Drawing.Color.White;
		this.lbBuyNow.Location = new System.Drawing.Point(12, 9);
		this.lbBuyNow.Name = "lbBuyNow";
		this.lbBuyNow.Size = new System.Drawing.Size(297, 34);
		this.lbBuyNow.TabIndex = 0;
		this.lbBuyNow.Text = StringResolver.ResolveString(-1590908061);
		// 
		// tbActivationCode
		// 
		this.tbActivationCode.Location = new System.Drawing.Point(126, 60);
		this.tbActivationCode.MaxLength = 127;
		this.tbActivationCode.Name = "tbActivationCode";
		this.tbActivationCode.Size = new System.Drawing.Size(190, 20);
		this.tbActivationCode.TabIndex = 2;
		// 
		// lbActivationCode
		// 
		this.lbActivationCode.AutoSize = true;
		this.lbActivationCode.BackColor = System.Drawing.Color.Transparent;
		this.lbActivationCode.ForeColor = System.Drawing.Color.White;
		this.lbActivationCode.Location = new System.Drawing.Point(12, 63);
		this.lbActivationCode.Name = "lbActivationCode";
		this.lbActivationCode.Size = new System.Drawing.Size(39, 13);
		this.lbActivationCode.TabIndex = 1;
		this.lbActivationCode.Text = "Code:";
		// 
		// lbBuyDesc
		// 
		this.lbBuyDesc.AutoSize = true;
		this.lbBuyDesc.BackColor = System.Drawing.Color.Transparent;
		this.lbBuyDesc.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(128)), ((System.Byte)(128)));
		this.lbBuyDesc.Location = new System.Drawing.Point(12, 128);
		this.lbBuyDesc.Name = "lbBuyDesc";
		this.lbBuyDesc.Size = new System.Drawing.Size(139, 13);
		this.lbBuyDesc.TabIndex = 5;
		this.lbBuyDesc.Text = "Buy Now! {0} days left.";
		// 
		// btnActivate
		// 
		this.btnActivate.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
		this.btnActivate.Location = new System.Drawing.Point(12, 9);
		this.btnActivate.Name = "btnActivate";
		this.btnActivate.Size = new System.Drawing.Size(75, 23);
		this.btnActivate.TabIndex = 6;
		this.btnActivate.Text = "&Activate";
		this.btnActivate.UseVisualStyleBackColor = true;
		this.btnActivate.Click += new System.EventHandler(this.Button1Click);
		// 
		// btnBack
		// 
		this.btnBack.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
		this.btnBack.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.btnBack.Location = new System.Drawing.Point(241, 9);
		this.btnBack.Name = "btnBack";
		this.btnBack.Size = new System.Drawing.Size(75, 23);
		this.btnBack.TabIndex = 8;
		this.btnBack.Text = "Close";
		this.btnBack.UseVisualStyleBackColor = true;
		// 
		// btnBuyNow
		// 
		this.btnBuyNow.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
		this.btnBuyNow.DialogResult = DialogResult.Abort;
		this.btnBuyNow.Location = new Point(93, 9);
		this.btnBuyNow.Name = "btnBuyNow";
		this.btnBuyNow.Size = new Size(75, 23);
		this.btnBuyNow.TabIndex = 7;
		this.btnBuyNow.Text = "Buy &Now";
		this.btnBuyNow.UseVisualStyleBackColor = true;
		this.btnBuyNow.Click += new System.EventHandler(this.Button2Click);
		// 
		// pnlButtons
		// 
		this.pnlButtons.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
		this.pnlButtons.BackColor = System.Drawing.Color.White;
		this.pnlButtons.Controls.Add(this.btnBuyNow);
		this.pnlButtons.Controls.Add(this.btnActivate);
		this.pnlButtons.Controls.Add(this.btnBack);
		this.pnlButtons.Location = new System.Drawing.Point(0, 149);
		this.pnlButtons.Name = "pnlButtons";
		this.pnlButtons.Size = new System.Drawing.Size(339, 56);
		this.pnlButtons.TabIndex = 9;
		// 
		// LicenseForm
		// 
		this.AcceptButton = this.btnActivate;
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(72)), ((System.Byte)(123)), ((System.Byte)(200)));
		this.CancelButton = this.btnBack;
		this.ClientSize = new System.Drawing.Size(328, 189);
		this.Controls.Add(this.pnlButtons);
		this.Controls.Add(this.lbBuyDesc);
		this.Controls.Add(this.lbActivationCode);
		this.Controls.Add(this.tbActivationCode);
		this.Controls.Add(this.lbBuyNow);
		this.Controls.Add(this.tbCustName);
		this.Controls.Add(this.lbLicensedName);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
		this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "About";
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = "Register";
		this.pnlButtons.ResumeLayout(false);
		this.ResumeLayout(false);
		this.PerformLayout();
	}

	#endregion
}
