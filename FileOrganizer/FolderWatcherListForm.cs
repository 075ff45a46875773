/*
 * Lists folder watchers and lets the user add, edit and remove them, keeping additions and
 * removals in pending lists until OK. The caller's list is changed only by btnOK_Click, which
 * removes the pending removals and appends the pending additions. Edits go straight to the listed
 * instances through WatchSettingsForm, so OnFormClosing copies saved values back unless the result
 * is Yes. FillListView rebuilds every row after each accepted change, skipping pending removals.
 * Both add and edit hand IsAlreadyWatched to the settings dialog to check for a duplicate path.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Common;
using Common.Entities;
using System.Windows.Forms;

/// <summary>
/// The caller reads DialogResult: Yes after OK with accepted changes, Cancel otherwise.
/// </summary>
public sealed class FolderWatcherListForm : Form
{
	/// <summary>
	/// The caller's list, kept by reference, so OK changes it in place.
	/// </summary>
	private List<FolderWatcher> _folders;
	/// <summary>
	/// Listed watchers marked for removal; AddFolderWatcherToListView skips these, and OK removes
	/// them from _folders.
	/// </summary>
	private List<FolderWatcher> _foldersToRemove = new List<FolderWatcher>();
	/// <summary>
	/// New watchers accepted in the settings dialog but not yet in _folders; removing one takes it
	/// out of here instead of marking it.
	/// </summary>
	private List<FolderWatcher> _foldersToAdd = new List<FolderWatcher>();
	/// <summary>
	/// Listed entries edited in this session, each with a copy of its values from before the first
	/// edit. Closing without OK writes these back.
	/// </summary>
	private Dictionary<FolderWatcher, FolderWatcher> _foldersBeforeEdit = new Dictionary<FolderWatcher, FolderWatcher>();
	private List<FilePattern> _filePatterns;
	
	/// <summary>
	/// Set by any accepted add, edit or removal; OK turns it into DialogResult.Yes.
	/// </summary>
	private bool _isDirty;
	private System.ComponentModel.IContainer components;
	private System.Windows.Forms.HelpProvider hlpproMain = new HelpProvider();
	private Label lblTitle;
	private System.Windows.Forms.Button btnOK;
	private System.Windows.Forms.Button btnCancel;
	private System.Windows.Forms.ListView lvwFolders;
	private System.Windows.Forms.ContextMenuStrip cmsMonitoredFolders;
	private System.Windows.Forms.ToolStripMenuItem mnuAdd;
	private System.Windows.Forms.ToolStripSeparator mnuDash;
	private System.Windows.Forms.ToolStripMenuItem mnuProperties;
	private System.Windows.Forms.ToolStripMenuItem mnuRemove;
	private System.Windows.Forms.ImageList imlStatus;
	private Label lblNoFolders;
	private System.Windows.Forms.TableLayoutPanel pnlFolders;
	private HoverImageBox btnAdd;
	private System.Windows.Forms.Panel pnlFrame;
	private System.Windows.Forms.Panel pnlForm;
	private ColumnHeader clhFolder;
	private ColumnHeader clhMode;
	private System.Windows.Forms.ColumnHeader clhSubfolders;
	private ColumnHeader clhEvents;
	
	/// <summary>
	/// filePatterns is only passed on to each settings dialog.
	/// </summary>
	public FolderWatcherListForm(List<FolderWatcher> folders, List<FilePattern> filePatterns)
	{
		InitializeComponent();

		DialogResult = DialogResult.None;
		
		_folders = folders;
		_filePatterns = filePatterns;

		SetHelp();
		FillListView();
	}
	
	private void SetHelp()
	{
		this.hlpproMain.HelpNamespace = Utility.GetHtmlHelpFile();
		this.hlpproMain.SetHelpNavigator(this, HelpNavigator.Topic);
	}

	/// <summary>
	/// Rows come from _folders first, then pending additions, so new watchers appear last. The
	/// empty label also shows when every watcher is pending removal.
	/// </summary>
	private void FillListView()
	{
		lvwFolders.Items.Clear();

		foreach (FolderWatcher fw in _folders)
			AddFolderWatcherToListView(fw);

		foreach (FolderWatcher fw in _foldersToAdd)
			AddFolderWatcherToListView(fw);

		lblNoFolders.Visible = lvwFolders.Items.Count == 0;
	}

	/// <summary>
	/// The row's Tag is the watcher itself, which EditFolder and RemoveFolder read back. Image 0 is
	/// used for enabled watchers and 1 for disabled ones, by their order in imlStatus.
	/// </summary>
	private void AddFolderWatcherToListView(FolderWatcher fw)
	{
		if (_foldersToRemove.Contains(fw))
			return;

		ListViewItem item = new ListViewItem(fw.Path);
		item.Tag = fw;
		item.ImageIndex = fw.Enabled ? 0 : 1;

		string scanmodeText = BuildScanModeString(fw.ScanMode);

		item.SubItems.Add(new ListViewItem.ListViewSubItem(item, scanmodeText));
		// The subfolder column has text only for recursive watchers.
		item.SubItems.Add(new ListViewItem.ListViewSubItem(item, fw.Recursive ? Localizer.GetString("FolderSettings.IncludeSubFoldersText") : string.Empty));
		
		string events = GetFolderWatcherEventsString(fw);
		item.SubItems.Add(new ListViewItem.ListViewSubItem(item, events));

		// The tooltip format gets path, scan mode text and event text as arguments 0, 1 and 2.
		item.ToolTipText = string.Format(Localizer.GetString("FolderSettings.FolderTooltip"), fw.Path, scanmodeText, events);

		lvwFolders.Items.Add(item);
	}

	/// <summary>
	/// Names the tracked events in fixed order new, renamed, deleted, joined with ", "; TrackNew
	/// and TrackDeleted give two names, and no tracked event gives an empty string.
	/// </summary>
	private string GetFolderWatcherEventsString(FolderWatcher fw)
	{
		List<string> eventTexts = new List<string>();

		if (fw.TrackNew)
			eventTexts.Add(Localizer.GetString("FolderSettings.TrackNewText"));

		if (fw.TrackRenamed)
			eventTexts.Add(Localizer.GetString("FolderSettings.TrackRenamedText"));

		if (fw.TrackDeleted)
			eventTexts.Add(Localizer.GetString("FolderSettings.TrackDeletedText"));

		return String.Join(", ", eventTexts.ToArray());
	}
	
	/// <summary>
	/// Automatic is matched as a whole value first, and zero is shown as Manual. Otherwise each set
	/// flag adds its name in the order below; Manual plus Daily gives the two texts joined with ",
	/// ". A value with none of the checked bits gives an empty string.
	/// </summary>
	private string BuildScanModeString(FolderWatcher.ScanModes scanMode)
	{
		if (scanMode == FolderWatcher.ScanModes.Automatic)
			return Localizer.GetString("FolderSettings.ScanModeAutomatic");
		
		if (scanMode == 0)
			return Localizer.GetString("FolderSettings.ScanModeManual");
		
		List<string> modeTexts = new List<string>();
		
		if ((scanMode & FolderWatcher.ScanModes.Manual) == FolderWatcher.ScanModes.Manual)
			modeTexts.Add(Localizer.GetString("FolderSettings.ScanModeManual"));
		
		if ((scanMode & FolderWatcher.ScanModes.OnAccess) == FolderWatcher.ScanModes.OnAccess)
			modeTexts.Add(Localizer.GetString("FolderSettings.ScanModeRealtime"));
		if ((scanMode & FolderWatcher.ScanModes.Monthly) == FolderWatcher.ScanModes.Monthly)
			modeTexts.Add(Localizer.GetString("FolderSettings.ScanModeMonthly"));
		if ((scanMode & FolderWatcher.ScanModes.Weekly) == FolderWatcher.ScanModes.Weekly)
			modeTexts.Add(Localizer.GetString("FolderSettings.ScanModeWeekly"));
		if ((scanMode & FolderWatcher.ScanModes.Daily) == FolderWatcher.ScanModes.Daily)
			modeTexts.Add(Localizer.GetString("FolderSettings.ScanModeDaily"));
		if ((scanMode & FolderWatcher.ScanModes.Hourly) == FolderWatcher.ScanModes.Hourly)
			modeTexts.Add(Localizer.GetString("FolderSettings.ScanModeHourly"));
		if ((scanMode & FolderWatcher.ScanModes.OnStartup) == FolderWatcher.ScanModes.OnStartup)
			modeTexts.Add(Localizer.GetString("FolderSettings.ScanModeStartup"));
		
		if (modeTexts.Count > 0)
			return String.Join(", ", modeTexts.ToArray());
		
		return String.Empty;
	}

	/// <summary>
	/// Removals never hold pending additions, because RemoveFolder drops those from _foldersToAdd
	/// instead. With no accepted change the result is Cancel, so OnFormClosing still writes any
	/// snapshots back.
	/// </summary>
	private void btnOK_Click(object sender, EventArgs e)
	{
		foreach (FolderWatcher folder in _foldersToRemove)
			_folders.Remove(folder);

		_folders.AddRange(_foldersToAdd);

		DialogResult = _isDirty ? DialogResult.Yes : DialogResult.Cancel;
			
		Close();
	}
	
	/// <summary>
	/// _folders stays untouched; OnFormClosing undoes in-place edits.
	/// </summary>
	private void btnCancel_Click(object sender, EventArgs e)
	{
		DialogResult = DialogResult.Cancel;
			
		Close();
	}

	/// <summary>
	/// Every close but OK's (Cancel, the close box) puts back the values the edited watchers had
	/// before this list's edits.
	/// </summary>
	protected override void OnFormClosing(FormClosingEventArgs e)
	{
		// Any result but Yes, the close box included, writes each snapshot back onto its watcher.
		if (DialogResult != DialogResult.Yes)
			foreach (KeyValuePair<FolderWatcher, FolderWatcher> edited in _foldersBeforeEdit)
				CopyFolder(edited.Value, edited.Key);

		base.OnFormClosing(e);
	}

	private void btnAdd_Click(object sender, EventArgs e)
	{
		AddFolder();
	}

	private void lvwFolders_MouseDoubleClick(object sender, MouseEventArgs e)
	{
		EditFolder();
	}

	/// <summary>
	/// The new watcher joins _foldersToAdd only if the dialog returns OK; otherwise it is dropped.
	/// </summary>
	private void AddFolder()
	{
		FolderWatcher fw = new FolderWatcher();

		using (WatchSettingsForm settingsForm = new WatchSettingsForm(fw, _filePatterns))
		{
			// Lets the dialog check the chosen path against listed and pending watchers.
			settingsForm.AddChangeHandler(new WatchChangeHandler(IsAlreadyWatched));

			if (settingsForm.ShowDialog(this) == DialogResult.OK)
			{
				_isDirty = true;
				_foldersToAdd.Add(fw);
				FillListView();
			}
		}
	}

	private void EditFolder()
	{
		// None or several selected rows do nothing.
		if (lvwFolders.SelectedItems.Count != 1)
			return;

		// The edit dialog gets the listed instance itself, not a copy. Its values from before the
		// first edit are kept for a close without OK.
		FolderWatcher fw = (FolderWatcher)lvwFolders.SelectedItems[0].Tag;
		// Only the first edit is saved, so repeated edits still restore the values from before the
		// first one.
		if (!_foldersBeforeEdit.ContainsKey(fw))
			_foldersBeforeEdit.Add(fw, CopyFolder(fw, new FolderWatcher()));

		using (WatchSettingsForm settingsForm = new WatchSettingsForm(fw, _filePatterns))
		{
			settingsForm.AddChangeHandler(new WatchChangeHandler(IsAlreadyWatched));

			if (settingsForm.ShowDialog(this) == DialogResult.OK)
			{
				_isDirty = true;
				FillListView();
			}
		}
	}

	/// <summary>
	/// Copies the values the settings dialog writes. The dialog gives an edited watcher a new
	/// pattern list, so the old list can be shared.
	/// </summary>
	private static FolderWatcher CopyFolder(FolderWatcher from, FolderWatcher to)
	{
		// Returns the target, so EditFolder can create and fill a snapshot in one expression.
		to.Path = from.Path;
		to.Recursive = from.Recursive;
		to.Enabled = from.Enabled;
		to.ScanOnStart = from.ScanOnStart;
		to.PatternsId = from.PatternsId;
		to.ScanMode = from.ScanMode;
		to.TrackNew = from.TrackNew;
		to.TrackRenamed = from.TrackRenamed;
		to.TrackDeleted = from.TrackDeleted;
		return to;
	}

	/// <summary>
	/// Asks once for the whole selection. A pending addition is simply dropped from _foldersToAdd;
	/// a watcher from _folders is marked for OK to remove.
	/// </summary>
	private void RemoveFolder()
	{
		if (MessageBox.Show(Localizer.GetString("FolderSettings.ConfirmRemove"), AppResources.ApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
			return;

		foreach (ListViewItem item in lvwFolders.SelectedItems)
		{
			_isDirty = true;
			
			FolderWatcher folder = (FolderWatcher)item.Tag;

			if (_foldersToAdd.Contains(folder))
				_foldersToAdd.Remove(folder);
			else
				_foldersToRemove.Add(folder);

			FillListView();	
		}
	}

	/// <summary>
	/// Properties needs exactly one selected row, as EditFolder does; Remove needs at least one.
	/// </summary>
	private void cmsMonitoredFolders_Opening(object sender, System.ComponentModel.CancelEventArgs e)
	{
		int selectedItemsCount = lvwFolders.SelectedItems.Count;

		mnuProperties.Enabled = selectedItemsCount == 1;
		mnuRemove.Enabled = selectedItemsCount > 0;
	}

	private void mnuAdd_Click(object sender, EventArgs e)
	{
		AddFolder();
	}

	private void mnuProperties_Click(object sender, EventArgs e)
	{
		EditFolder();
	}

	private void mnuRemove_Click(object sender, EventArgs e)
	{
		RemoveFolder();
	}

	/// <summary>
	/// Delete goes through the same confirmation as the menu.
	/// </summary>
	private void lvwFolders_KeyDown(object sender, KeyEventArgs e)
	{
		if (e.KeyCode == Keys.Delete)
			RemoveFolder();
	}

	#region checking for double watch

	// this is called from the folder settings form to check for existing watchers
	private bool IsAlreadyWatched(FolderWatcher watcher, string folderPath, FolderWatcher.ScanModes scanMode, bool trackNew, bool trackRenamed, bool trackDeleted)
	{
		// first check the watchers already in the list
		FolderWatcher folderInList = _folders.Find(delegate(FolderWatcher item) {
			// Paths are compared with exact, case-sensitive string equality. Returning true
			// reports a duplicate. The watcher being edited is not its own duplicate.
			return item != watcher && item.Path == folderPath;
		});

		// we found a matching watcher, so warn the user
		if (folderInList != null)
			return true;

		// then check the watchers added in this dialog
		folderInList = _foldersToAdd.Find(delegate(FolderWatcher item) {
			// The same test over pending additions, so two new watchers for one path are also
			// caught.
			return item != watcher && item.Path == folderPath;
		});

		// True reports a duplicate to the settings dialog.
		return folderInList != null;
	}

	#endregion

	/// <summary>
	/// Paints a vertical gradient from ThemeColors.GradientBegin to GradientEnd over the whole
	/// client area; the base method is not called.
	/// </summary>
	protected override void OnPaintBackground(PaintEventArgs e)
	{
		Rectangle gradientRectangle = new Rectangle(0, 0, this.ClientSize.Width, this.ClientSize.Height);
		using (System.Drawing.Drawing2D.LinearGradientBrush backBrush = new System.Drawing.Drawing2D.LinearGradientBrush(gradientRectangle, ThemeColors.GradientBegin, ThemeColors.GradientEnd, System.Drawing.Drawing2D.LinearGradientMode.Vertical))
		{
			// Fill the drawing region with our gradient
			e.Graphics.FillRectangle(backBrush, gradientRectangle);
		}
	}

	/// <summary>
	/// The designer container owns the context menu and the image list.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing && (components != null))
		{
			components.Dispose();
		}

		base.Dispose(disposing);
	}

	#region Windows Form Designer generated code

	/// <summary>
	/// imlStatus images are keyed in the order AddFolderWatcherToListView relies on, index 0 then
	/// 1. Cancel is the form's CancelButton, so Escape also goes through btnCancel_Click.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FolderWatcherListForm));
		this.lblTitle = new System.Windows.Forms.Label();
		this.lblNoFolders = new System.Windows.Forms.Label();
		this.lvwFolders = new System.Windows.Forms.ListView();
		this.clhFolder = new System.Windows.Forms.ColumnHeader();
		this.clhMode = new System.Windows.Forms.ColumnHeader();
		this.clhSubfolders = new System.Windows.Forms.ColumnHeader();
		this.cmsMonitoredFolders = new System.Windows.Forms.ContextMenuStrip(this.components);
		this.mnuAdd = new System.Windows.Forms.ToolStripMenuItem();
		this.mnuDash = new System.Windows.Forms.ToolStripSeparator();
		this.mnuProperties = new System.Windows.Forms.ToolStripMenuItem();
		this.mnuRemove = new System.Windows.Forms.ToolStripMenuItem();
		this.imlStatus = new System.Windows.Forms.ImageList(this.components);
		this.btnOK = new System.Windows.Forms.Button();
		this.btnCancel = new System.Windows.Forms.Button();
		this.btnAdd = new HoverImageBox();
		this.pnlFolders = new System.Windows.Forms.TableLayoutPanel();
		this.pnlFrame = new System.Windows.Forms.Panel();
		this.pnlForm = new System.Windows.Forms.Panel();
		this.clhEvents = new System.Windows.Forms.ColumnHeader();
		this.cmsMonitoredFolders.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.btnAdd)).BeginInit();
		this.pnlFolders.SuspendLayout();
		this.pnlForm.SuspendLayout();
		this.SuspendLayout();
		// 
		// lblTitle
		// 
		resources.ApplyResources(this.lblTitle, "lblTitle");
		this.lblTitle.BackColor = System.Drawing.Color.Transparent;
		this.lblTitle.ForeColor = System.Drawing.Color.White;
		this.lblTitle.Name = "lblTitle";
		// 
		// lblNoFolders
		// 
		resources.ApplyResources(this.lblNoFolders, "lblNoFolders");
		this.lblNoFolders.BackColor = System.Drawing.Color.White;
		this.lblNoFolders.ForeColor = System.Drawing.SystemColors.ActiveBorder;
		this.lblNoFolders.Name = "lblNoFolders";
		// 
		// lvwFolders
		// 
		resources.ApplyResources(this.lvwFolders, "lvwFolders");
		this.lvwFolders.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.lvwFolders.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
        this.clhFolder,
        this.clhMode,
        this.clhSubfolders,
        this.clhEvents});
		this.lvwFolders.ContextMenuStrip = this.cmsMonitoredFolders;
		this.lvwFolders.FullRowSelect = true;
		this.lvwFolders.Name = "lvwFolders";
		this.lvwFolders.SmallImageList = this.imlStatus;
		this.lvwFolders.UseCompatibleStateImageBehavior = false;
		this.lvwFolders.View = System.Windows.Forms.View.Details;
		this.lvwFolders.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lvwFolders_KeyDown);
		this.lvwFolders.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvwFolders_MouseDoubleClick);
		// 
		// clhFolder
		// 
		resources.ApplyResources(this.clhFolder, "clhFolder");
		// 
		// clhMode
		// 
		resources.ApplyResources(this.clhMode, "clhMode");
		// 
		// clhSubfolders
		// 
		resources.ApplyResources(this.clhSubfolders, "clhSubfolders");
		// 
		// cmsMonitoredFolders
		// 
		this.cmsMonitoredFolders.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.mnuAdd,
        this.mnuDash,
        this.mnuProperties,
        this.mnuRemove});
		this.cmsMonitoredFolders.Name = "cmsMonitoredFolders";
		resources.ApplyResources(this.cmsMonitoredFolders, "cmsMonitoredFolders");
		this.cmsMonitoredFolders.Opening += new System.ComponentModel.CancelEventHandler(this.cmsMonitoredFolders_Opening);
		// 
		// mnuAdd
		// 
		this.mnuAdd.Name = "mnuAdd";
		resources.ApplyResources(this.mnuAdd, "mnuAdd");
		this.mnuAdd.Click += new System.EventHandler(this.mnuAdd_Click);
		// 
		// mnuDash
		// 
		this.mnuDash.Name = "mnuDash";
		resources.ApplyResources(this.mnuDash, "mnuDash");
		// 
		// mnuProperties
		// 
		this.mnuProperties.Name = "mnuProperties";
		resources.ApplyResources(this.mnuProperties, "mnuProperties");
		this.mnuProperties.Click += new System.EventHandler(this.mnuProperties_Click);
		// 
		// mnuRemove
		// 
		this.mnuRemove.Name = "mnuRemove";
		resources.ApplyResources(this.mnuRemove, "mnuRemove");
		this.mnuRemove.Click += new System.EventHandler(this.mnuRemove_Click);
		// 
		// imlStatus
		// 
		this.imlStatus.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlStatus.ImageStream")));
		this.imlStatus.TransparentColor = System.Drawing.Color.Transparent;
		this.imlStatus.Images.SetKeyName(0, "open.ico");
		this.imlStatus.Images.SetKeyName(1, "no.ico");
		// 
		// btnOK
		// 
		resources.ApplyResources(this.btnOK, "btnOK");
		this.btnOK.Name = "btnOK";
		this.btnOK.UseVisualStyleBackColor = true;
		this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
		// 
		// btnCancel
		// 
		resources.ApplyResources(this.btnCancel, "btnCancel");
		this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.btnCancel.Name = "btnCancel";
		this.btnCancel.UseVisualStyleBackColor = true;
		this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
		// 
		// btnAdd
		// 
		resources.ApplyResources(this.btnAdd, "btnAdd");
		this.btnAdd.SetHoverImage(AppResources.AddSource32);
		this.btnAdd.BackgroundImage = AppResources.AddButtonBackground;
		this.btnAdd.Cursor = System.Windows.Forms.Cursors.Hand;
		this.btnAdd.Name = "btnAdd";
		this.btnAdd.SetPopupText(null);
		this.btnAdd.SetPopupEnabled(true);
		this.btnAdd.SetRelativeOffset(false);
		this.btnAdd.SetPopupOffset(new System.Drawing.Point(0, 0));
		this.btnAdd.SetPopupSize(new System.Drawing.Size(0, 0));
		this.btnAdd.TabStop = false;
		this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
		// 
		// pnlFolders
		// 
		resources.ApplyResources(this.pnlFolders, "pnlFolders");
		this.pnlFolders.BackColor = System.Drawing.SystemColors.Control;
		this.pnlFolders.Controls.Add(this.btnAdd, 0, 0);
		this.pnlFolders.Name = "pnlFolders";
		// 
		// pnlFrame
		// 
		resources.ApplyResources(this.pnlFrame, "pnlFrame");
		this.pnlFrame.BackColor = System.Drawing.Color.White;
		this.pnlFrame.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.pnlFrame.Name = "pnlFrame";
		// 
		// pnlForm
		// 
		resources.ApplyResources(this.pnlForm, "pnlForm");
		this.pnlForm.BackColor = System.Drawing.Color.White;
		this.pnlForm.Controls.Add(this.btnCancel);
		this.pnlForm.Controls.Add(this.btnOK);
		this.pnlForm.Name = "pnlForm";
		// 
		// clhEvents
		// 
		resources.ApplyResources(this.clhEvents, "clhEvents");
		// 
		// FolderWatcherListForm
		// 
		this.AcceptButton = this.btnOK;
		resources.ApplyResources(this, "$this");
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(72)))), ((int)(((byte)(123)))), ((int)(((byte)(200)))));
		this.CancelButton = this.btnCancel;
		this.Controls.Add(this.lblNoFolders);
		this.Controls.Add(this.pnlForm);
		this.Controls.Add(this.lblTitle);
		this.Controls.Add(this.pnlFolders);
		this.Controls.Add(this.lvwFolders);
		this.Controls.Add(this.pnlFrame);
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "FolderSettingsForm2";
		this.ShowInTaskbar = false;
		this.Tag = "";
		this.cmsMonitoredFolders.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.btnAdd)).EndInit();
		this.pnlFolders.ResumeLayout(false);
		this.pnlForm.ResumeLayout(false);
		this.ResumeLayout(false);

	}
	#endregion
}
