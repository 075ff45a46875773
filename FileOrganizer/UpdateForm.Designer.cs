using System;
using System.Diagnostics;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

public sealed partial class UpdateForm
{
	/// <summary>
	/// Checked when the user asks not to be told about updates at start any more.
	/// </summary>
	public bool DontRemind
	{
		get { return dontRemindCheckBox.Checked; }
	}

	/// <summary>
	/// Lists every newer version with its fixes and enhancements. The "don't remind me" box is
	/// offered only after the automatic check at start.
	/// </summary>
	private void LoadVersions()
	{
		StringBuilder text = new StringBuilder();
		foreach (GeneralService.UpdateChecker.VersionInfo version in versions)
		{
			text.AppendLine("Version " + version.Version);
			foreach (string fix in version.Fixes)
			{
				text.AppendLine("  Fixed: " + fix);
			}
			foreach (string enhancement in version.Enhancements)
			{
				text.AppendLine("  New: " + enhancement);
			}
			text.AppendLine();
		}
		changesTextBox.Text = text.ToString();
		titleLabel.Text = string.Format("A newer version of {0} is available.", Application.ProductName);
		dontRemindCheckBox.Visible = automaticCheck;
	}

	/// <summary>
	/// Opens the upgrade file of the newest version listed.
	/// </summary>
	private void DownloadButtonClick(object sender, EventArgs e)
	{
		GeneralService.UpdateChecker.VersionInfo newest = versions[0];
		foreach (GeneralService.UpdateChecker.VersionInfo version in versions)
		{
			if (string.Compare(newest.Version, version.Version) < 0)
			{
				newest = version;
			}
		}
		try
		{
			Process.Start(LicenseService.GetDefaultBrowserPath(), newest.UpgradeFile);
		}
		catch (Exception ex)
		{
			MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}
	}

	private void InitializeComponent()
	{
		titleLabel = new Label();
		changesTextBox = new TextBox();
		dontRemindCheckBox = new CheckBox();
		buttonsPanel = new Panel();
		downloadButton = new Button();
		closeButton = new Button();
		buttonsPanel.SuspendLayout();
		SuspendLayout();
		titleLabel.AutoSize = true;
		titleLabel.BackColor = Color.Transparent;
		titleLabel.Font = new Font(Font.FontFamily, 10f, FontStyle.Bold);
		titleLabel.Location = new Point(12, 12);
		titleLabel.Name = "titleLabel";
		titleLabel.TabIndex = 0;
		changesTextBox.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
		changesTextBox.Location = new Point(12, 40);
		changesTextBox.Multiline = true;
		changesTextBox.Name = "changesTextBox";
		changesTextBox.ReadOnly = true;
		changesTextBox.ScrollBars = ScrollBars.Vertical;
		changesTextBox.Size = new Size(376, 180);
		changesTextBox.TabIndex = 1;
		changesTextBox.TabStop = false;
		dontRemindCheckBox.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
		dontRemindCheckBox.AutoSize = true;
		dontRemindCheckBox.Location = new Point(12, 16);
		dontRemindCheckBox.Name = "dontRemindCheckBox";
		dontRemindCheckBox.TabIndex = 0;
		dontRemindCheckBox.Text = "&Don't check at start";
		downloadButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
		downloadButton.Location = new Point(232, 12);
		downloadButton.Name = "downloadButton";
		downloadButton.Size = new Size(75, 23);
		downloadButton.TabIndex = 1;
		downloadButton.Text = "Download";
		downloadButton.UseVisualStyleBackColor = true;
		downloadButton.Click += DownloadButtonClick;
		closeButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
		closeButton.DialogResult = DialogResult.Cancel;
		closeButton.Location = new Point(313, 12);
		closeButton.Name = "closeButton";
		closeButton.Size = new Size(75, 23);
		closeButton.TabIndex = 2;
		closeButton.Text = "Close";
		closeButton.UseVisualStyleBackColor = true;
		buttonsPanel.BackColor = Color.White;
		buttonsPanel.Controls.Add(dontRemindCheckBox);
		buttonsPanel.Controls.Add(downloadButton);
		buttonsPanel.Controls.Add(closeButton);
		buttonsPanel.Dock = DockStyle.Bottom;
		buttonsPanel.Name = "buttonsPanel";
		buttonsPanel.Size = new Size(400, 47);
		buttonsPanel.TabIndex = 2;
		AcceptButton = downloadButton;
		AutoScaleDimensions = new SizeF(6f, 13f);
		AutoScaleMode = AutoScaleMode.Font;
		CancelButton = closeButton;
		ClientSize = new Size(400, 280);
		Controls.Add(titleLabel);
		Controls.Add(changesTextBox);
		Controls.Add(buttonsPanel);
		FormBorderStyle = FormBorderStyle.FixedDialog;
		MaximizeBox = false;
		MinimizeBox = false;
		Name = "UpdateForm";
		ShowInTaskbar = false;
		StartPosition = FormStartPosition.CenterScreen;
		Text = "Updates";
		buttonsPanel.ResumeLayout(false);
		buttonsPanel.PerformLayout();
		ResumeLayout(false);
		PerformLayout();
	}
}
