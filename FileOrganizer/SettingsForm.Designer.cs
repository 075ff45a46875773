using Common.Entities;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public sealed partial class SettingsForm
{
	/// <summary>
	/// Pushes the stored values into the controls.
	/// </summary>
	private void LoadSettings()
	{
		ShowValues(settings);
	}

	/// <summary>
	/// The notification box stands for success, warning and failure messages; the found-file box
	/// adds the message for each file found (OnDiscover).
	/// </summary>
	private void ShowValues(Settings values)
	{
		runAtStartupCheckBox.Checked = values.LaunchOnStartup;
		showNotificationsCheckBox.Checked = (values.NotificationType & ~Settings.Notification.OnDiscover) != Settings.Notification.None;
		notifyOnDiscoverCheckBox.Checked = values.ShouldNotify(Settings.Notification.OnDiscover);
		notifyOnDiscoverCheckBox.Enabled = showNotificationsCheckBox.Checked;
		updatesCheckBox.Checked = values.CheckForUpdates;
		applyToExistingFilesCheckBox.Checked = values.ApplyRulesOnExistingFiles;
		allowIgnoreCheckBox.Checked = values.AllowIgnore;
		showHintsCheckBox.Checked = values.ShowHints;
		waitForLockUpDown.Value = Math.Max(waitForLockUpDown.Minimum, Math.Min(waitForLockUpDown.Maximum, values.WaitForLock));
	}

	private void ValueChanged(object sender, EventArgs e)
	{
		notifyOnDiscoverCheckBox.Enabled = showNotificationsCheckBox.Checked;
		if (!isLoading)
		{
			isDirty = true;
		}
	}

	private void ResetLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
	{
		ShowValues(new Settings());
	}

	private void IgnoredItemsLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
	{
		using (Form form = CreateIgnoredItemsForm())
		{
			form.ShowDialog(this);
		}
	}

	/// <summary>
	/// A list of the ignored items; Remove takes the selected ones off the working copy, which
	/// reaches the settings only when OK is pressed.
	/// </summary>
	private Form CreateIgnoredItemsForm()
	{
		Form form = new Form();
		ListBox listBox = new ListBox();
		Button removeButton = new Button();
		Button closeButton = new Button();
		listBox.DisplayMember = "Name";
		listBox.SelectionMode = SelectionMode.MultiExtended;
		listBox.Location = new Point(12, 12);
		listBox.Size = new Size(296, 199);
		listBox.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
		listBox.Items.AddRange(ignoredItems.ToArray());
		removeButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
		removeButton.Location = new Point(152, 220);
		removeButton.Size = new Size(75, 23);
		removeButton.Text = "&Remove";
		removeButton.Click += delegate
		{
			while (listBox.SelectedItems.Count > 0)
			{
				ignoredItems.Remove((IgnoredItem)listBox.SelectedItems[0]);
				listBox.Items.Remove(listBox.SelectedItems[0]);
				isDirty = true;
			}
		};
		closeButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
		closeButton.DialogResult = DialogResult.Cancel;
		closeButton.Location = new Point(233, 220);
		closeButton.Size = new Size(75, 23);
		closeButton.Text = "Close";
		form.CancelButton = closeButton;
		form.ClientSize = new Size(320, 255);
		form.Controls.Add(listBox);
		form.Controls.Add(removeButton);
		form.Controls.Add(closeButton);
		form.FormBorderStyle = FormBorderStyle.SizableToolWindow;
		form.ShowInTaskbar = false;
		form.StartPosition = FormStartPosition.CenterParent;
		form.Text = "Ignored items";
		return form;
	}

	/// <summary>
	/// Writes the controls back into the settings when anything changed; the caller saves them.
	/// </summary>
	private void OkButtonClick(object sender, EventArgs e)
	{
		if (!isDirty)
		{
			return;
		}
		Settings.Notification notification = showNotificationsCheckBox.Checked ? (Settings.Notification.OnSuccess | Settings.Notification.OnWarning | Settings.Notification.OnFailure) : Settings.Notification.None;
		if (showNotificationsCheckBox.Checked && notifyOnDiscoverCheckBox.Checked)
		{
			notification |= Settings.Notification.OnDiscover;
		}
		settings.NotificationType = notification;
		settings.LaunchOnStartup = runAtStartupCheckBox.Checked;
		settings.CheckForUpdates = updatesCheckBox.Checked;
		settings.ApplyRulesOnExistingFiles = applyToExistingFilesCheckBox.Checked;
		settings.AllowIgnore = allowIgnoreCheckBox.Checked;
		settings.ShowHints = showHintsCheckBox.Checked;
		settings.WaitForLock = (int)waitForLockUpDown.Value;
		settings.IgnoredItems = ignoredItems;
	}

	private void InitializeComponent()
	{
		components = new Container();
		runAtStartupCheckBox = new CheckBox();
		showNotificationsCheckBox = new CheckBox();
		updatesCheckBox = new CheckBox();
		optionsGroupBox = new GroupBox();
		applyToExistingFilesCheckBox = new CheckBox();
		allowIgnoreCheckBox = new CheckBox();
		showHintsCheckBox = new CheckBox();
		notifyOnDiscoverCheckBox = new CheckBox();
		waitForLockLabel = new Label();
		waitForLockUpDown = new NumericUpDown();
		minutesLabel = new Label();
		ignoredItemsLinkLabel = new LinkLabel();
		resetLinkLabel = new LinkLabel();
		toolTip = new ToolTip(components);
		buttonsPanel = new Panel();
		okButton = new Button();
		cancelButton = new Button();
		optionsGroupBox.SuspendLayout();
		((ISupportInitialize)waitForLockUpDown).BeginInit();
		buttonsPanel.SuspendLayout();
		SuspendLayout();
		runAtStartupCheckBox.AutoSize = true;
		runAtStartupCheckBox.BackColor = Color.Transparent;
		runAtStartupCheckBox.Location = new Point(12, 12);
		runAtStartupCheckBox.Name = "runAtStartupCheckBox";
		runAtStartupCheckBox.TabIndex = 0;
		runAtStartupCheckBox.Text = "&Start when I log on";
		runAtStartupCheckBox.CheckedChanged += ValueChanged;
		showNotificationsCheckBox.AutoSize = true;
		showNotificationsCheckBox.BackColor = Color.Transparent;
		showNotificationsCheckBox.Location = new Point(12, 35);
		showNotificationsCheckBox.Name = "showNotificationsCheckBox";
		showNotificationsCheckBox.TabIndex = 1;
		showNotificationsCheckBox.Text = "Show &notifications";
		showNotificationsCheckBox.CheckedChanged += ValueChanged;
		updatesCheckBox.AutoSize = true;
		updatesCheckBox.BackColor = Color.Transparent;
		updatesCheckBox.Location = new Point(12, 58);
		updatesCheckBox.Name = "updatesCheckBox";
		updatesCheckBox.TabIndex = 2;
		updatesCheckBox.Text = "Check for &updates at start";
		updatesCheckBox.CheckedChanged += ValueChanged;
		optionsGroupBox.BackColor = Color.Transparent;
		optionsGroupBox.Controls.Add(applyToExistingFilesCheckBox);
		optionsGroupBox.Controls.Add(allowIgnoreCheckBox);
		optionsGroupBox.Controls.Add(showHintsCheckBox);
		optionsGroupBox.Controls.Add(notifyOnDiscoverCheckBox);
		optionsGroupBox.Controls.Add(waitForLockLabel);
		optionsGroupBox.Controls.Add(waitForLockUpDown);
		optionsGroupBox.Controls.Add(minutesLabel);
		optionsGroupBox.Location = new Point(12, 84);
		optionsGroupBox.Name = "optionsGroupBox";
		optionsGroupBox.Size = new Size(346, 150);
		optionsGroupBox.TabIndex = 3;
		optionsGroupBox.TabStop = false;
		optionsGroupBox.Text = "Options";
		applyToExistingFilesCheckBox.AutoSize = true;
		applyToExistingFilesCheckBox.Location = new Point(10, 20);
		applyToExistingFilesCheckBox.Name = "applyToExistingFilesCheckBox";
		applyToExistingFilesCheckBox.TabIndex = 0;
		applyToExistingFilesCheckBox.Text = "Apply the patterns to files already in watched folders";
		applyToExistingFilesCheckBox.CheckedChanged += ValueChanged;
		allowIgnoreCheckBox.AutoSize = true;
		allowIgnoreCheckBox.Location = new Point(10, 43);
		allowIgnoreCheckBox.Name = "allowIgnoreCheckBox";
		allowIgnoreCheckBox.TabIndex = 1;
		allowIgnoreCheckBox.Text = "Skip the items on the ignore list";
		allowIgnoreCheckBox.CheckedChanged += ValueChanged;
		showHintsCheckBox.AutoSize = true;
		showHintsCheckBox.Location = new Point(10, 66);
		showHintsCheckBox.Name = "showHintsCheckBox";
		showHintsCheckBox.TabIndex = 2;
		showHintsCheckBox.Text = "Show hints";
		showHintsCheckBox.CheckedChanged += ValueChanged;
		notifyOnDiscoverCheckBox.AutoSize = true;
		notifyOnDiscoverCheckBox.Location = new Point(10, 89);
		notifyOnDiscoverCheckBox.Name = "notifyOnDiscoverCheckBox";
		notifyOnDiscoverCheckBox.TabIndex = 3;
		notifyOnDiscoverCheckBox.Text = "Notify when a file is found";
		notifyOnDiscoverCheckBox.CheckedChanged += ValueChanged;
		waitForLockLabel.AutoSize = true;
		waitForLockLabel.Location = new Point(8, 120);
		waitForLockLabel.Name = "waitForLockLabel";
		waitForLockLabel.TabIndex = 4;
		waitForLockLabel.Text = "Wait for a locked file up to";
		waitForLockUpDown.Location = new Point(160, 117);
		waitForLockUpDown.Maximum = 1440;
		waitForLockUpDown.Name = "waitForLockUpDown";
		waitForLockUpDown.Size = new Size(55, 20);
		waitForLockUpDown.TabIndex = 5;
		waitForLockUpDown.ValueChanged += ValueChanged;
		minutesLabel.AutoSize = true;
		minutesLabel.Location = new Point(220, 120);
		minutesLabel.Name = "minutesLabel";
		minutesLabel.TabIndex = 6;
		minutesLabel.Text = "minutes";
		ignoredItemsLinkLabel.AutoSize = true;
		ignoredItemsLinkLabel.BackColor = Color.Transparent;
		ignoredItemsLinkLabel.Location = new Point(12, 244);
		ignoredItemsLinkLabel.Name = "ignoredItemsLinkLabel";
		ignoredItemsLinkLabel.TabIndex = 4;
		ignoredItemsLinkLabel.TabStop = true;
		ignoredItemsLinkLabel.Text = "Ignored items...";
		toolTip.SetToolTip(ignoredItemsLinkLabel, "Shows the files and folders that are never handled");
		ignoredItemsLinkLabel.LinkClicked += IgnoredItemsLinkClicked;
		resetLinkLabel.AutoSize = true;
		resetLinkLabel.BackColor = Color.Transparent;
		resetLinkLabel.Location = new Point(250, 244);
		resetLinkLabel.Name = "resetLinkLabel";
		resetLinkLabel.TabIndex = 5;
		resetLinkLabel.TabStop = true;
		resetLinkLabel.Text = "Reset to defaults";
		toolTip.SetToolTip(resetLinkLabel, "Puts every option back to its first value");
		resetLinkLabel.LinkClicked += ResetLinkClicked;
		okButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
		okButton.DialogResult = DialogResult.OK;
		okButton.Location = new Point(202, 12);
		okButton.Name = "okButton";
		okButton.Size = new Size(75, 23);
		okButton.TabIndex = 0;
		okButton.Text = "OK";
		okButton.UseVisualStyleBackColor = true;
		okButton.Click += OkButtonClick;
		cancelButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
		cancelButton.DialogResult = DialogResult.Cancel;
		cancelButton.Location = new Point(283, 12);
		cancelButton.Name = "cancelButton";
		cancelButton.Size = new Size(75, 23);
		cancelButton.TabIndex = 1;
		cancelButton.Text = "Cancel";
		cancelButton.UseVisualStyleBackColor = true;
		buttonsPanel.BackColor = Color.White;
		buttonsPanel.Controls.Add(okButton);
		buttonsPanel.Controls.Add(cancelButton);
		buttonsPanel.Dock = DockStyle.Bottom;
		buttonsPanel.Name = "buttonsPanel";
		buttonsPanel.Size = new Size(370, 47);
		buttonsPanel.TabIndex = 6;
		AcceptButton = okButton;
		AutoScaleDimensions = new SizeF(6f, 13f);
		AutoScaleMode = AutoScaleMode.Font;
		CancelButton = cancelButton;
		ClientSize = new Size(370, 314);
		Controls.Add(runAtStartupCheckBox);
		Controls.Add(showNotificationsCheckBox);
		Controls.Add(updatesCheckBox);
		Controls.Add(optionsGroupBox);
		Controls.Add(ignoredItemsLinkLabel);
		Controls.Add(resetLinkLabel);
		Controls.Add(buttonsPanel);
		FormBorderStyle = FormBorderStyle.FixedDialog;
		MaximizeBox = false;
		MinimizeBox = false;
		Name = "SettingsForm";
		ShowInTaskbar = false;
		StartPosition = FormStartPosition.CenterScreen;
		Text = "Settings";
		optionsGroupBox.ResumeLayout(false);
		optionsGroupBox.PerformLayout();
		((ISupportInitialize)waitForLockUpDown).EndInit();
		buttonsPanel.ResumeLayout(false);
		ResumeLayout(false);
		PerformLayout();
	}
}
