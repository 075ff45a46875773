using Common;
using Common.Entities;
using Interfaces;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows.Forms;

public sealed partial class MainForm
{
	private void ApplySettings()
	{
		bool showHints = actionEngine.Settings.ShowHints;
		toolTip.Active = showHints;
		foreach (HoverImageBox button in new HoverImageBox[] { patternsButton, foldersButton, wizardButton, settingsButton, checkNowButton, logButton, helpButton, aboutButton, licenseButton, updatesButton, toTrayButton, exitButton, clearButton })
		{
			button.SetPopupEnabled(showHints);
		}
	}

	private void SetupToolTips()
	{
		SetPopup(patternsButton, "Edit the file patterns: the rules a file must match and the actions run on it.");
		SetPopup(foldersButton, "Choose the folders that are watched and how often they are scanned.");
		SetPopup(wizardButton, "Set up a pattern and a watched folder step by step.");
		SetPopup(settingsButton, "Notifications, start-up and the ignore list.");
		SetPopup(checkNowButton, "Scan every watched folder now.");
		SetPopup(logButton, "Open the log of handled files.");
		SetPopup(helpButton, "Open the help.");
		SetPopup(aboutButton, "Version and licence details.");
		SetPopup(licenseButton, "Enter or buy a licence.");
		SetPopup(updatesButton, "Look for a newer version.");
		SetPopup(toTrayButton, "Hide this window; the program keeps watching from the tray.");
		SetPopup(exitButton, "Stop watching and close the program (Alt+X).");
		toolTip.SetToolTip(clearButton, "Clear the counts.");
		toolTip.SetToolTip(autoCheckBox, "Handle files as soon as they land in a watched folder.");
		toolTip.SetToolTip(detailsLinkLabel, "List the files handled, skipped and failed.");
	}

	private void SetPopup(HoverImageBox button, string text)
	{
		button.SetPopupText(text);
		button.SetRelativeOffset(true);
		button.SetPopupOffset(new System.Drawing.Point(Math.Min(0, ClientSize.Width - button.Left - 262), button.Parent.Top + button.Height + 2));
		button.SetPopupSize(new System.Drawing.Size(260, 36));
	}

	private void UpdateStatus()
	{
		isBusy = pendingItems.Count > 0;
		progressBar.Visible = isBusy;
		statusLabel.Text = isBusy ? "Handling files" : (autoCheckBox.Checked ? "Watching folders" : "Not watching (scans only)");
		countLabel.Text = string.Format("Handled {0}, skipped {1}, failed {2}, pending {3}", processedItems.Count, skippedItems.Count, failedItems.Count, pendingItems.Count);
		long size = 0;
		foreach (string file in processedItems)
		{
			if (File.Exists(file))
			{
				size += new FileInfo(file).Length;
			}
		}
		sizeLabel.Text = string.Format("Size handled: {0:N0} KB", (size + 1023) / 1024);
		timeLabel.Text = "Last update: " + DateTime.Now.ToLongTimeString();
	}

	private void ExitApplication()
	{
		isClosing = true;
		Close();
	}

	#region Engine

	private void MainFormLoad(object sender, EventArgs e)
	{
		actionEngine.ErrorOccured += ActionEngineErrorOccured;
		actionEngine.ActionStarted += ActionEngineActionStarted;
		actionEngine.ActionCompleted += ActionEngineActionCompleted;
		actionEngine.ActionCompletedWarning += ActionEngineActionCompletedWarning;
		actionEngine.ActionFailed += ActionEngineActionFailed;
		actionEngine.CurrentActions.ItemAdded += CurrentActionsItemAdded;
		actionEngine.CurrentActions.ItemRemoved += CurrentActionsItemRemoved;
		actionEngine.CurrentActions.ListItemCleared += CurrentActionsCleared;
		progressTimer.Start();
		actionEngine.Initialize();
	}

	/// <summary>
	/// The engine raises its events on worker threads; the form is changed on its own thread only.
	/// </summary>
	private void OnFormThread(MethodInvoker method)
	{
		if (!isClosing && IsHandleCreated)
		{
			BeginInvoke(method);
		}
	}

	private void ActionEngineErrorOccured(object sender, ErrorEventArgs e)
	{
		OnFormThread(delegate { MessageBox.Show(this, e.GetException().Message, AppResources.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning); });
	}

	private void ActionEngineActionStarted(object sender, FileHandlingMessageEventArgs e)
	{
		OnFormThread(delegate
		{
			pendingItems.Add(e.InputFileName);
			detailsLabel.Text = e.InputFileName;
			ShowResult(Settings.Notification.OnDiscover, "File found", e.FilePattern.Name + ": " + e.InputFileName, ToolTipIcon.Info);
		});
	}

	private void ActionEngineActionCompleted(object sender, FileHandlingMessageEventArgs e)
	{
		EndItem(e, processedItems, e.OutputFileName, Settings.Notification.OnSuccess, "File handled", ToolTipIcon.Info);
	}

	private void ActionEngineActionCompletedWarning(object sender, FileHandlingMessageEventArgs e)
	{
		EndItem(e, skippedItems, e.InputFileName, Settings.Notification.OnWarning, "File skipped", ToolTipIcon.Warning);
	}

	private void ActionEngineActionFailed(object sender, FileHandlingMessageEventArgs e)
	{
		EndItem(e, failedItems, e.InputFileName, Settings.Notification.OnFailure, "File failed", ToolTipIcon.Error);
	}

	/// <summary>
	/// A file's run has ended: it leaves the pending list for the list of its result.
	/// </summary>
	private void EndItem(FileHandlingMessageEventArgs e, List<string> items, string file, Settings.Notification notification, string title, ToolTipIcon icon)
	{
		OnFormThread(delegate
		{
			pendingItems.Remove(e.InputFileName);
			items.Add(file);
			ShowResult(notification, title, e.FilePattern.Name + ": " + file, icon);
		});
	}

	private void ShowResult(Settings.Notification notification, string title, string text, ToolTipIcon icon)
	{
		resultLabel.Text = title + ": " + text;
		UpdateStatus();
		if (actionEngine.Settings.ShouldNotify(notification))
		{
			notifyIcon.ShowBalloonTip(3000, title, text, icon);
		}
	}

	private void CurrentActionsItemAdded(object sender, ActionArgs item)
	{
		OnFormThread(delegate
		{
			ActionProgressPanel panel = new ActionProgressPanel(item);
			panel.Dock = DockStyle.Bottom;
			statusPanel.Controls.Add(panel);
		});
	}

	private void CurrentActionsItemRemoved(object sender, ActionArgs item)
	{
		OnFormThread(delegate
		{
			foreach (Control control in statusPanel.Controls)
			{
				ActionProgressPanel panel = control as ActionProgressPanel;
				if (panel != null && panel.GetArgs() == item)
				{
					statusPanel.Controls.Remove(panel);
					panel.Dispose();
					return;
				}
			}
		});
	}

	private void CurrentActionsCleared(object sender)
	{
		OnFormThread(delegate
		{
			for (int i = statusPanel.Controls.Count - 1; i >= 0; i--)
			{
				if (statusPanel.Controls[i] is ActionProgressPanel)
				{
					statusPanel.Controls[i].Dispose();
				}
			}
		});
	}

	private void ProgressTimerTick(object sender, EventArgs e)
	{
		foreach (Control control in statusPanel.Controls)
		{
			ActionProgressPanel panel = control as ActionProgressPanel;
			if (panel != null)
			{
				panel.UpdateProgress();
			}
		}
	}

	#endregion

	#region Window and tray

	private void MainFormShown(object sender, EventArgs e)
	{
		if (startMinimized)
		{
			Hide();
		}
		if (actionEngine.Settings.CheckForUpdates)
		{
			CheckForUpdates(true);
		}
	}

	private void OpenMenuItemClick(object sender, EventArgs e)
	{
		Show();
		WindowState = FormWindowState.Normal;
		Activate();
	}

	private void ToTrayClick(object sender, EventArgs e)
	{
		Hide();
	}

	/// <summary>
	/// Started for the tray (/tray), closing the window only hides it; exit ends the program.
	/// </summary>
	private void MainFormFormClosing(object sender, FormClosingEventArgs e)
	{
		if (!isClosing && startMinimized && e.CloseReason == CloseReason.UserClosing)
		{
			e.Cancel = true;
			Hide();
		}
	}

	/// <summary>
	/// Runs once the form and its components (the tray icon among them) are disposed, whether it
	/// was closed or disposed directly; a second Dispose does not come here again.
	/// </summary>
	private void MainFormDisposed(object sender, EventArgs e)
	{
		Disposed -= MainFormDisposed;
		// Under Mono a tray icon still marked visible is removed again by its finalizer, which
		// fails once the display connection is gone.
		notifyIcon.Visible = false;
		isClosing = true;
		actionEngine.Dispose();
	}

	private void ExitClick(object sender, EventArgs e)
	{
		ExitApplication();
	}

	private void ActionButtonPaint(object sender, PaintEventArgs e)
	{
		Control button = (Control)sender;
		TextRenderer.DrawText(e.Graphics, button.Text, Font, button.ClientRectangle, button.ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
	}

	#endregion

	#region Status

	private void AutoCheckBoxCheckedChanged(object sender, EventArgs e)
	{
		actionEngine.Enable(autoCheckBox.Checked);
		UpdateStatus();
	}

	private void CheckNowClick(object sender, EventArgs e)
	{
		actionEngine.PerformActiveWatch(false);
	}

	private void ClearClick(object sender, EventArgs e)
	{
		processedItems.Clear();
		skippedItems.Clear();
		failedItems.Clear();
		resultLabel.Text = string.Empty;
		UpdateStatus();
	}

	private void DetailsLinkLabelLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
	{
		StringBuilder details = new StringBuilder();
		details.AppendLine("Handled:").AppendLine(string.Join(Environment.NewLine, processedItems.ToArray()));
		details.AppendLine("Skipped:").AppendLine(string.Join(Environment.NewLine, skippedItems.ToArray()));
		details.AppendLine("Failed:").AppendLine(string.Join(Environment.NewLine, failedItems.ToArray()));
		MessageBox.Show(this, details.ToString(), AppResources.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
	}

	/// <summary>
	/// Opens the log with the desktop's viewer; where there is none, says where the log is.
	/// </summary>
	private void LogClick(object sender, EventArgs e)
	{
		if (!File.Exists(IO.LogFile))
		{
			return;
		}
		try
		{
			Process.Start(IO.LogFile);
		}
		catch (System.ComponentModel.Win32Exception ex)
		{
			MessageBox.Show(this, ex.Message + Environment.NewLine + IO.LogFile, AppResources.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}
	}

	#endregion

	#region Screens

	/// <summary>
	/// Shows an editor; true when it closes with OK (or Yes, which some editors return for saved).
	/// </summary>
	private bool IsAccepted(Form editor)
	{
		using (editor)
		{
			DialogResult result = editor.ShowDialog(this);
			return result == DialogResult.OK || result == DialogResult.Yes;
		}
	}

	/// <summary>
	/// After an editor's OK the settings are saved and the watchers reloaded (keeping the auto box's state).
	/// </summary>
	private void SaveAndReload(IO.SettingTypes settingTypes)
	{
		actionEngine.SaveSettings(settingTypes);
		actionEngine.ReloadWatchingSettings();
		actionEngine.Enable(autoCheckBox.Checked);
		ApplySettings();
	}

	private void PatternsClick(object sender, EventArgs e)
	{
		PatternEditorForm editor = new PatternEditorForm(actionEngine.Settings.Patterns, actionEngine.RuleTypeManager);
		if (IsAccepted(editor) || editor.GetSaved())
		{
			SaveAndReload(IO.SettingTypes.Patterns);
		}
	}

	private void FoldersClick(object sender, EventArgs e)
	{
		if (IsAccepted(new FolderWatcherListForm(actionEngine.Settings.FolderWatchers, actionEngine.Settings.Patterns)))
		{
			SaveAndReload(IO.SettingTypes.FolderWatchers);
		}
	}

	private void SettingsClick(object sender, EventArgs e)
	{
		if (IsAccepted(new SettingsForm(actionEngine.Settings)))
		{
			SaveAndReload(IO.SettingTypes.Settings | IO.SettingTypes.IgnoredItems);
		}
	}

	private void WizardClick(object sender, EventArgs e)
	{
		new PatternSetupWizard(this, actionEngine).Run();
	}

	private void AboutClick(object sender, EventArgs e)
	{
		AboutForm.GetInstance().ShowDialog(this);
	}

	private void LicenseClick(object sender, EventArgs e)
	{
		using (LicenseForm form = new LicenseForm())
		{
			form.ShowDialog(this);
		}
	}

	private void UpdatesClick(object sender, EventArgs e)
	{
		CheckForUpdates(false);
	}

	/// <summary>
	/// Shows the newer versions the feed lists. The automatic check at start stays quiet when
	/// nothing is newer or the feed can't be read; its form offers "don't remind me".
	/// </summary>
	private void CheckForUpdates(bool automatic)
	{
		System.Collections.Generic.List<GeneralService.UpdateChecker.VersionInfo> versions;
		try
		{
			versions = new GeneralService.UpdateChecker().GetLatestVersionsInfo(Application.ProductName, Application.ProductVersion);
		}
		catch (Exception ex)
		{
			if (!automatic)
			{
				MessageBox.Show(this, ex.Message, AppResources.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			return;
		}
		if (versions.Count == 0)
		{
			if (!automatic)
			{
				MessageBox.Show(this, "This is the latest version.", AppResources.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			return;
		}
		using (UpdateForm form = new UpdateForm(versions, automatic))
		{
			form.ShowDialog(this);
			if (form.DontRemind)
			{
				actionEngine.SetCheckForUpdates(false);
			}
		}
	}

	private void HelpClick(object sender, EventArgs e)
	{
		Help.ShowHelp(this, helpProvider.HelpNamespace);
	}

	#endregion
}
