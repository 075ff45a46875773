using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

public sealed partial class LicenseKeyForm
{
	/// <summary>
	/// The first page: the folder to watch, whether to watch it and whether to start now.
	/// </summary>
	protected override void LoadState()
	{
		ShowBack(false);
		keyTextBox.Text = state.GetWatchingFolderPath();
		firstCheckBox.Checked = state.GetWatchFolder();
		secondCheckBox.Checked = state.GetWatchFolderNow();
	}

	/// <summary>
	/// The folder, its browse button and "watch now" apply only to a watched folder; the status
	/// line tells whether the folder exists.
	/// </summary>
	private void UpdateControls()
	{
		keyTextBox.Enabled = activateButton.Enabled = secondCheckBox.Enabled = firstCheckBox.Checked;
		statusLabel.Text = !firstCheckBox.Checked ? "No folder is watched."
			: Directory.Exists(keyTextBox.Text) ? "The folder exists." : "The folder does not exist.";
	}

	protected override void SaveSelection()
	{
		state.SetWatchingFolderPath(keyTextBox.Text.Trim());
		state.SetWatchFolder(firstCheckBox.Checked);
		state.SetWatchFolderNow(secondCheckBox.Checked);
	}

	protected override DialogResult NextResult
	{
		get { return firstCheckBox.Checked && !Directory.Exists(keyTextBox.Text) ? DialogResult.None : DialogResult.Yes; }
	}

	private void ActivateButtonClick(object sender, EventArgs e)
	{
		using (FolderBrowserDialog dialog = new FolderBrowserDialog())
		{
			dialog.SelectedPath = keyTextBox.Text;
			if (dialog.ShowDialog(this) == DialogResult.OK)
			{
				keyTextBox.Text = dialog.SelectedPath;
			}
		}
	}

	private void ControlChanged(object sender, EventArgs e)
	{
		UpdateControls();
	}

	private void InitializeComponent()
	{
		titleLabel = CreateTitle("Photo folder");
		descriptionLabel = new Label();
		keyPanel = new Panel();
		keyLabel = new Label();
		keyTextBox = new TextBox();
		activateButton = new Button();
		statusLabel = new Label();
		firstCheckBox = new CheckBox();
		secondCheckBox = new CheckBox();
		keyPanel.SuspendLayout();
		SuspendLayout();
		descriptionLabel.BackColor = Color.Transparent;
		descriptionLabel.Location = new Point(12, 50);
		descriptionLabel.Name = "descriptionLabel";
		descriptionLabel.Size = new Size(511, 40);
		descriptionLabel.Text = "Photos that land in this folder are uploaded to your album.";
		firstCheckBox.AutoSize = true;
		firstCheckBox.Location = new Point(16, 12);
		firstCheckBox.Name = "firstCheckBox";
		firstCheckBox.TabIndex = 0;
		firstCheckBox.Text = "Watch this folder";
		firstCheckBox.CheckedChanged += ControlChanged;
		keyLabel.AutoSize = true;
		keyLabel.Location = new Point(16, 45);
		keyLabel.Name = "keyLabel";
		keyLabel.Text = "Folder:";
		keyTextBox.Location = new Point(70, 42);
		keyTextBox.Name = "keyTextBox";
		keyTextBox.Size = new Size(340, 20);
		keyTextBox.TabIndex = 1;
		keyTextBox.TextChanged += ControlChanged;
		activateButton.Location = new Point(420, 40);
		activateButton.Name = "activateButton";
		activateButton.Size = new Size(75, 23);
		activateButton.TabIndex = 2;
		activateButton.Text = "Browse...";
		activateButton.UseVisualStyleBackColor = true;
		activateButton.Click += ActivateButtonClick;
		statusLabel.Location = new Point(70, 70);
		statusLabel.Name = "statusLabel";
		statusLabel.Size = new Size(425, 20);
		secondCheckBox.AutoSize = true;
		secondCheckBox.Location = new Point(16, 100);
		secondCheckBox.Name = "secondCheckBox";
		secondCheckBox.TabIndex = 3;
		secondCheckBox.Text = "Start watching now";
		keyPanel.BackColor = Color.White;
		keyPanel.ForeColor = SystemColors.ControlText;
		keyPanel.Controls.Add(firstCheckBox);
		keyPanel.Controls.Add(keyLabel);
		keyPanel.Controls.Add(keyTextBox);
		keyPanel.Controls.Add(activateButton);
		keyPanel.Controls.Add(statusLabel);
		keyPanel.Controls.Add(secondCheckBox);
		keyPanel.Location = new Point(12, 100);
		keyPanel.Name = "keyPanel";
		keyPanel.Size = new Size(511, 135);
		keyPanel.TabIndex = 0;
		Controls.Add(titleLabel);
		Controls.Add(descriptionLabel);
		Controls.Add(keyPanel);
		Name = "LicenseKeyForm";
		keyPanel.ResumeLayout(false);
		keyPanel.PerformLayout();
		ResumeLayout(false);
	}
}
