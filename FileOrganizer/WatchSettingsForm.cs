/*
 * A modal dialog that edits one FolderWatcher. The constructor copies the watcher's path,
 * recursion, pattern ids, mode and tracking flags into the controls. When the dialog is shown, it
 * decides whether the "any pattern" state applies. OK runs VerifyInfo, which may also ask the
 * registered change handlers, and only then does SetInfo write the controls back into the same
 * watcher object. The seven scan-mode boxes and the three-state "All modes" box keep each other in
 * step through _checkBoxes and the _updatingScanAll flag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Common.Entities;

public sealed class WatchSettingsForm : Form
{
	/// <summary>
	/// Invoked directly in VerifyInfo. With several handlers attached, the multicast call returns
	/// only the last handler's bool.
	/// </summary>
	private event WatchChangeHandler _onWatchChange;

	private FolderWatcher _folderWatcher;
	private List<FilePattern> _filePatterns;
	/// <summary>
	/// True only while ScanModeCheckBoxCheckedChanged recomputes the "All modes" box. This lets the
	/// Indeterminate state it sets survive, rather than being reset to Unchecked as a user click
	/// would be.
	/// </summary>
	private bool _updatingScanAll;

	private IContainer _components = null;
	private Button _buttonFolder;
	private Label _labelPath;
	private TextBox _textBoxPath;
	private Button _buttonOK;
	private Button _buttonCancel;
	private CheckBox _checkBoxRecursive;
	private CheckedListBox _checkedListBoxPatterns;
	private Label _labelAnyPattern;
	private CheckBox _checkBoxAnyPattern;
	private Label _labelDoesNotExist;
	private Panel _panelFolderSettings;
	private FlowLayoutPanel _flowLayoutPanelMain;
	private Label _labelTrackMode;
	private Panel _panelScanModeOptions;
	private RadioButton _radioButtonScanModes;
	private RadioButton _radioButtonContinuous;
	private FlowLayoutPanel _flowLayoutPanelOptions;
	private Panel _panelScanModeGrey;
	private Panel _panelScanModesMain;
	private CheckBox _checkBoxScanLastWriteTime;
	private CheckBox _checkBoxScanSize;
	private CheckBox _checkBoxScanDirectoryName;
	private CheckBox _checkBoxScanFileName;
	private CheckBox _checkBoxScanAttribute;
	private CheckBox _checkBoxScanLastAccessTime;
	private CheckBox _checkBoxScanCreateTime;
	private RadioButton _radioButtonDisabled;
	private Panel _panelContinuousMain;
	private Panel _panelContinuousOptions;
	private CheckBox _checkBoxTrackNew;
	private CheckBox _checkBoxTrackRenames;
	private CheckBox _checkBoxTrackDeletions;
	private CheckBox _checkBoxScanOnStart;
	private Label _labelNewScanMode;
	private Panel _panelButtons;
	private ToolTip _toolTip;
	private CheckBox _checkBoxScanAll;

	/// <summary>
	/// Shows the mode and tracking options by passing true for showFolderProperties.
	/// </summary>
	public WatchSettingsForm(FolderWatcher folderWatcher, List<FilePattern> filePatterns)
		: this(folderWatcher, filePatterns, true)
	{
	}

	public WatchSettingsForm(FolderWatcher folderWatcher, List<FilePattern> filePatterns, bool showFolderProperties)
	{
		this.InitializeComponent();
		// This list must exist before InitControls runs. Ticking scan boxes there fires
		// ScanModeCheckBoxCheckedChanged, which reads _checkBoxes.
		_checkBoxes = new List<CheckBox>(new[]
		{
			this._checkBoxScanLastWriteTime,
			this._checkBoxScanCreateTime,
			this._checkBoxScanLastAccessTime,
			this._checkBoxScanAttribute,
			this._checkBoxScanFileName,
			this._checkBoxScanDirectoryName,
			this._checkBoxScanSize
		});

		this._folderWatcher = folderWatcher;
		this._filePatterns = filePatterns;

		// When this panel is hidden, its controls keep their designer or InitControls values.
		// SetInfo still reads those values.
		this._flowLayoutPanelOptions.Visible = showFolderProperties;

		this.InitControls();
	}

	public void AddChangeHandler(WatchChangeHandler handler)
	{
		this._onWatchChange += handler;
	}

	public void RemoveChangeHandler(WatchChangeHandler handler)
	{
		this._onWatchChange -= handler;
	}

	#region Methods

	private void InitControls()
	{
		this._textBoxPath.Text = this._folderWatcher.Path;
		this._checkBoxRecursive.Checked = this._folderWatcher.Recursive;
		this._checkBoxScanOnStart.Checked = this._folderWatcher.ScanOnStart;

		// With no patterns at all, the list and its label are disabled and the hint label is
		// shown. The "any" box is disabled but can still be checked from code in
		// BuildDialog_Shown.
		Boolean hasPatterns = this._filePatterns.Count > 0;
		this._checkBoxAnyPattern.Enabled = hasPatterns;
		if (!hasPatterns)
		{
			this._checkedListBoxPatterns.Enabled = false;
			this._labelAnyPattern.Enabled = false;
			this._labelDoesNotExist.Visible = true;
		}

		this.InitPatternsBox();

		this._checkBoxTrackNew.Checked = this._folderWatcher.TrackNew;
		this._checkBoxTrackRenames.Checked = this._folderWatcher.TrackRenamed;
		this._checkBoxTrackDeletions.Checked = this._folderWatcher.TrackDeleted;
		// Enabled == false wins over any ScanMode value. OnlyNew maps to the Continuous radio, and
		// every other mode maps to the per-flag boxes. For example, ScanMode = CreateTime | Size
		// ticks "Created" and "File size" only, and the "All modes" box then shows Indeterminate.
		if (!this._folderWatcher.Enabled)
			this._radioButtonDisabled.Checked = true;
		else if (this._folderWatcher.ScanMode == FolderWatcher.ScanModes.OnlyNew)
			this._radioButtonContinuous.Checked = true;
		else
		{
			this._radioButtonScanModes.Checked = true;

			this._checkBoxScanAttribute.Checked = (this._folderWatcher.ScanMode & FolderWatcher.ScanModes.AttributeOrRight) == FolderWatcher.ScanModes.AttributeOrRight;
			this._checkBoxScanLastAccessTime.Checked = (this._folderWatcher.ScanMode & FolderWatcher.ScanModes.LastAccessTime) == FolderWatcher.ScanModes.LastAccessTime;
			this._checkBoxScanCreateTime.Checked = (this._folderWatcher.ScanMode & FolderWatcher.ScanModes.CreateTime) == FolderWatcher.ScanModes.CreateTime;
			this._checkBoxScanLastWriteTime.Checked = (this._folderWatcher.ScanMode & FolderWatcher.ScanModes.LastWriteTime) == FolderWatcher.ScanModes.LastWriteTime;
			this._checkBoxScanFileName.Checked = (this._folderWatcher.ScanMode & FolderWatcher.ScanModes.FileName) == FolderWatcher.ScanModes.FileName;
			this._checkBoxScanDirectoryName.Checked = (this._folderWatcher.ScanMode & FolderWatcher.ScanModes.DirectoryName) == FolderWatcher.ScanModes.DirectoryName;
			this._checkBoxScanSize.Checked = (this._folderWatcher.ScanMode & FolderWatcher.ScanModes.Size) == FolderWatcher.ScanModes.Size;
		}
	}

	/// <summary>
	/// An item is ticked when its Id appears in the watcher's PatternsId. An empty PatternsId ticks
	/// nothing, and BuildDialog_Shown reads that as "any pattern".
	/// </summary>
	private void InitPatternsBox()
	{
		this._checkedListBoxPatterns.Items.Clear();
		foreach (FilePattern filePattern in this._filePatterns)
			this._checkedListBoxPatterns.Items.Add(filePattern, this._folderWatcher.PatternsId.Contains(filePattern.Id));
	}

	#endregion

	#region EventHandling

	/// <summary>
	/// The browser opens at whatever path is currently typed. The text box changes only when the
	/// user confirms.
	/// </summary>
	private void FolderBrowseButtonClick(Object sender, EventArgs e)
	{
		using (FolderBrowserDialog fbd = new FolderBrowserDialog())
		{
			fbd.Description = AppResources.GetFolderBrowserDescription();
			fbd.SelectedPath = this._textBoxPath.Text;
			if (fbd.ShowDialog() == DialogResult.OK)
				this._textBoxPath.Text = fbd.SelectedPath;
		}
	}

	private void OkButtonClick(Object sender, EventArgs e)
	{
		if (this.VerifyInfo())
		{
			this.SetInfo();
			this.DialogResult = DialogResult.OK;
			return;
		}
		// Setting None keeps the modal dialog open after a failed check, so the user can correct
		// the input.
		this.DialogResult = DialogResult.None;
	}

	/// <summary>
	/// Checks run in order and stop at the first failure, focusing the control to correct.
	/// Continuous mode needs at least one tracking box, the path must exist as a directory, and
	/// either "any pattern" or at least one listed pattern must be ticked. Last, the handlers see
	/// the watcher still unmodified plus the proposed path, mode and flags. A true result asks the
	/// user to confirm, and "No" aborts.
	/// </summary>
	private Boolean VerifyInfo()
	{
		if (this._radioButtonContinuous.Checked
			&& !this._checkBoxTrackNew.Checked && !this._checkBoxTrackRenames.Checked && !this._checkBoxTrackDeletions.Checked)
		{
			MessageBox.Show(StringResolver.ResolveString(-1590907780), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			this._checkBoxTrackNew.Focus();
			return false;
		}

		if (!System.IO.Directory.Exists(this._textBoxPath.Text))
		{
			MessageBox.Show(StringResolver.ResolveString(-1590907470), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			this._textBoxPath.Focus();
			return false;
		}

		if (!this._checkBoxAnyPattern.Checked && this._checkedListBoxPatterns.CheckedItems.Count == 0)
		{
			MessageBox.Show(StringResolver.ResolveString(-1590907408), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			this._checkedListBoxPatterns.Focus();
			return false;
		}

		if (this._onWatchChange != null && this._onWatchChange(this._folderWatcher, this._textBoxPath.Text, this.GetScanMode(), this._checkBoxTrackNew.Checked, this._checkBoxTrackRenames.Checked, this._checkBoxTrackDeletions.Checked))
		{
			if (MessageBox.Show(StringResolver.ResolveString(-1590907577), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
			{
				this._textBoxPath.Focus();
				return false;
			}
		}

		return true;
	}

	private void SetInfo()
	{
		// Runs only after VerifyInfo succeeds, so the path written here was found to exist.
		this._folderWatcher.Path = this._textBoxPath.Text;
		this._folderWatcher.Recursive = this._checkBoxRecursive.Checked;
		this._folderWatcher.Enabled = !this._radioButtonDisabled.Checked;
		// Scan-on-start is kept only for Continuous mode. In the other modes it is stored as
		// false, whatever the box shows.
		this._folderWatcher.ScanOnStart = this._checkBoxScanOnStart.Checked && this._radioButtonContinuous.Checked;
		// A fresh list replaces the old ids. It stays empty when "any pattern" is checked, and
		// that empty list is what BuildDialog_Shown later reads back as "any pattern".
		this._folderWatcher.PatternsId = new List<Guid>();
		this._folderWatcher.ScanMode = this.GetScanMode();
		this._folderWatcher.TrackNew = this._checkBoxTrackNew.Checked;
		this._folderWatcher.TrackRenamed = this._checkBoxTrackRenames.Checked;
		this._folderWatcher.TrackDeleted = this._checkBoxTrackDeletions.Checked;

		if (this._checkBoxAnyPattern.Checked == false)
		{
			foreach (FilePattern filePattern in this._checkedListBoxPatterns.CheckedItems)
			{
				this._folderWatcher.PatternsId.Add(filePattern.Id);
			}
		}
	}

	/// <summary>
	/// Disabled and Continuous return fixed values. Otherwise the flags are OR-ed from Disabled
	/// upward, so ticking "Created" and "File size" yields CreateTime | Size. With no box ticked,
	/// the result is ScanModes.Disabled.
	/// </summary>
	private FolderWatcher.ScanModes GetScanMode()
	{
		if (this._radioButtonDisabled.Checked)
			return FolderWatcher.ScanModes.Disabled;
		if (this._radioButtonContinuous.Checked)
			return FolderWatcher.ScanModes.OnlyNew;

		FolderWatcher.ScanModes value = FolderWatcher.ScanModes.Disabled;
		value |= (this._checkBoxScanAttribute.Checked ? FolderWatcher.ScanModes.AttributeOrRight : FolderWatcher.ScanModes.Disabled);
		value |= (this._checkBoxScanLastAccessTime.Checked ? FolderWatcher.ScanModes.LastAccessTime : FolderWatcher.ScanModes.Disabled);
		value |= (this._checkBoxScanCreateTime.Checked ? FolderWatcher.ScanModes.CreateTime : FolderWatcher.ScanModes.Disabled);
		value |= (this._checkBoxScanLastWriteTime.Checked ? FolderWatcher.ScanModes.LastWriteTime : FolderWatcher.ScanModes.Disabled);
		value |= (this._checkBoxScanFileName.Checked ? FolderWatcher.ScanModes.FileName : FolderWatcher.ScanModes.Disabled);
		value |= (this._checkBoxScanDirectoryName.Checked ? FolderWatcher.ScanModes.DirectoryName : FolderWatcher.ScanModes.Disabled);
		value |= (this._checkBoxScanSize.Checked ? FolderWatcher.ScanModes.Size : FolderWatcher.ScanModes.Disabled);
		return value;
	}

	private void CancelButtonClick(Object sender, EventArgs e)
	{
		// The Cancel button also carries DialogResult.Cancel and is the form's CancelButton, so
		// Esc closes the dialog the same way.
		this.Close();
	}

	private void AnyPatternCheckedChanged(Object sender, EventArgs e)
	{
		// Checking "any" ticks every item and locks the list. Unchecking only unlocks it and
		// leaves the items ticked.
		this._checkedListBoxPatterns.Enabled = (this._checkBoxAnyPattern.Checked == false);
		if (this._checkBoxAnyPattern.Checked)
		{
			for (Int32 i = 0; i < this._checkedListBoxPatterns.Items.Count; i++)
			{
				this._checkedListBoxPatterns.SetItemChecked(i, true);
			}
		}
	}

	private void BuildDialog_Shown(Object sender, EventArgs e)
	{
		// No stored ids means "any pattern".
		Boolean setAllCheckStatus = this._folderWatcher.PatternsId.Count == 0;

		// Stored ids exist, but none of them matched an item in the list. The user is told, and
		// the dialog falls back to "any pattern".
		if (!setAllCheckStatus && this._checkedListBoxPatterns.CheckedItems.Count == 0)
		{
			MessageBox.Show(StringResolver.ResolveString(-1590907348), AppResources.AsteriskedProductName(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			setAllCheckStatus = true;
		}

		this._checkedListBoxPatterns.Enabled = !setAllCheckStatus;
		// This assignment fires AnyPatternCheckedChanged, which ticks every item when the value is
		// true.
		this._checkBoxAnyPattern.Checked = setAllCheckStatus;
	}

	private void BuildDialog_ScanModeChecked(Object sender, EventArgs e)
	{
		this._panelScanModesMain.Visible = this._radioButtonScanModes.Checked;
	}

	private void BuildDialog_ContinuousModeChecked(Object sender, EventArgs e)
	{
		this._panelContinuousMain.Visible = this._radioButtonContinuous.Checked;
	}

	/// <summary>
	/// Paints a vertical gradient over the whole client area. The transparent panels let it show
	/// through.
	/// </summary>
	protected override void OnPaintBackground(PaintEventArgs e)
	{
		// Set the background
		Rectangle rect = new Rectangle(0, 0, this.ClientSize.Width, this.ClientSize.Height);
		using (System.Drawing.Drawing2D.LinearGradientBrush gbrush = new System.Drawing.Drawing2D.LinearGradientBrush(rect, ThemeColors.GradientBegin, ThemeColors.GradientEnd, System.Drawing.Drawing2D.LinearGradientMode.Vertical))
		{
			e.Graphics.FillRectangle(gbrush, rect);
		}
	}

	private void ScanModeCheckBoxCheckedChanged(Object sender, EventArgs e)
	{
		_updatingScanAll = true;
		this.UpdateCheckAllCheckState();
		_updatingScanAll = false;
	}

	/// <summary>
	/// All seven ticked gives Checked, none ticked gives Unchecked, and a mix gives Indeterminate.
	/// Each assignment re-enters CheckBoxScanAllCheckStateChanged.
	/// </summary>
	private void UpdateCheckAllCheckState()
	{
		//we want to work out what state of CheckAll should be based on the check state of other boxes
		var allBoxes = _checkBoxes;
		if (allBoxes.TrueForAll(cb => cb.Checked))
		{
			this._checkBoxScanAll.CheckState = CheckState.Checked;
		}
		else if (allBoxes.TrueForAll(cb => !cb.Checked))
		{
			this._checkBoxScanAll.CheckState = CheckState.Unchecked;
		}
		else
		{
			this._checkBoxScanAll.CheckState = CheckState.Indeterminate;
		}
	}

	/// <summary>
	/// A user click on a three-state box cycles Checked, Indeterminate, Unchecked. Because a user
	/// click reaches Indeterminate with the flag false, that step is replaced by Unchecked. So a
	/// click on Checked clears every box.
	/// </summary>
	private void CheckBoxScanAllCheckStateChanged(Object sender, EventArgs e)
	{
		if (_checkBoxScanAll.CheckState == CheckState.Checked)
		{
			// Trace from Unchecked: ticking the first box makes the set mixed, so "All modes" goes
			// to Indeterminate under the flag and nothing else happens. Ticking the seventh box
			// sets it back to Checked, and the nested ForEach finds every box already ticked,
			// which raises no further events.
			_checkBoxes.ForEach(cb => cb.Checked = true);
		}
		else if (_checkBoxScanAll.CheckState == CheckState.Unchecked)
		{
			_checkBoxes.ForEach(cb => cb.Checked = false);
		}
		else
		{
			//the indeterminate state is only set internally, so skip it when the user cycles through
			if (!_updatingScanAll)
			{
				this._checkBoxScanAll.CheckState = CheckState.Unchecked;
			}
		}
	}

	/// <summary>
	/// Clean up any resources being used.
	/// </summary>
	protected override void Dispose(Boolean disposing)
	{
		// _components holds the tooltip created in InitializeComponent.
		if (disposing && (this._components != null))
		{
			this._components.Dispose();
		}
		base.Dispose(disposing);
	}

	#region Windows Form Designer generated code

	/// <summary>
	/// Required method for Designer support - do not modify
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
	{
		this._components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WatchSettingsForm));
		this._labelDoesNotExist = new System.Windows.Forms.Label();
		this._checkBoxAnyPattern = new System.Windows.Forms.CheckBox();
		this._labelAnyPattern = new System.Windows.Forms.Label();
		this._checkBoxRecursive = new System.Windows.Forms.CheckBox();
		this._checkedListBoxPatterns = new System.Windows.Forms.CheckedListBox();
		this._buttonFolder = new System.Windows.Forms.Button();
		this._labelPath = new System.Windows.Forms.Label();
		this._textBoxPath = new System.Windows.Forms.TextBox();
		this._buttonOK = new System.Windows.Forms.Button();
		this._buttonCancel = new System.Windows.Forms.Button();
		this._panelFolderSettings = new System.Windows.Forms.Panel();
		this._flowLayoutPanelMain = new System.Windows.Forms.FlowLayoutPanel();
		this._flowLayoutPanelOptions = new System.Windows.Forms.FlowLayoutPanel();
		this._panelScanModeOptions = new System.Windows.Forms.Panel();
		this._panelScanModeGrey = new System.Windows.Forms.Panel();
		this._radioButtonDisabled = new System.Windows.Forms.RadioButton();
		this._radioButtonScanModes = new System.Windows.Forms.RadioButton();
		this._radioButtonContinuous = new System.Windows.Forms.RadioButton();
		this._labelNewScanMode = new System.Windows.Forms.Label();
		this._panelScanModesMain = new System.Windows.Forms.Panel();
		this._checkBoxScanAll = new System.Windows.Forms.CheckBox();
		this._checkBoxScanLastWriteTime = new System.Windows.Forms.CheckBox();
		this._checkBoxScanSize = new System.Windows.Forms.CheckBox();
		this._checkBoxScanDirectoryName = new System.Windows.Forms.CheckBox();
		this._checkBoxScanFileName = new System.Windows.Forms.CheckBox();
		this._checkBoxScanAttribute = new System.Windows.Forms.CheckBox();
		this._checkBoxScanLastAccessTime = new System.Windows.Forms.CheckBox();
		this._checkBoxScanCreateTime = new System.Windows.Forms.CheckBox();
		this._panelContinuousMain = new System.Windows.Forms.Panel();
		this._panelContinuousOptions = new System.Windows.Forms.Panel();
		this._checkBoxTrackDeletions = new System.Windows.Forms.CheckBox();
		this._checkBoxTrackRenames = new System.Windows.Forms.CheckBox();
		this._checkBoxTrackNew = new System.Windows.Forms.CheckBox();
		this._checkBoxScanOnStart = new System.Windows.Forms.CheckBox();
		this._labelTrackMode = new System.Windows.Forms.Label();
		this._panelButtons = new System.Windows.Forms.Panel();
		this._toolTip = new System.Windows.Forms.ToolTip(this._components);
		this._panelFolderSettings.SuspendLayout();
		this._flowLayoutPanelMain.SuspendLayout();
		this._flowLayoutPanelOptions.SuspendLayout();
		this._panelScanModeOptions.SuspendLayout();
		this._panelScanModeGrey.SuspendLayout();
		this._panelScanModesMain.SuspendLayout();
		this._panelContinuousMain.SuspendLayout();
		this._panelContinuousOptions.SuspendLayout();
		this._panelButtons.SuspendLayout();
		this.SuspendLayout();
		// 
		// _labelDoesNotExist
		// 
		this._labelDoesNotExist.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right);
		this._labelDoesNotExist.BackColor = System.Drawing.Color.White;
		this._labelDoesNotExist.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
		this._labelDoesNotExist.ForeColor = System.Drawing.SystemColors.ActiveBorder;
		this._labelDoesNotExist.ImeMode = System.Windows.Forms.ImeMode.NoControl;
		this._labelDoesNotExist.Location = new System.Drawing.Point(11, 108);
		this._labelDoesNotExist.Name = "_labelDoesNotExist";
		this._labelDoesNotExist.Size = new System.Drawing.Size(420, 41);
		this._labelDoesNotExist.TabIndex = 7;
		this._labelDoesNotExist.Text = "Please add patterns to the list first if you would like to limit this watcher to " +
"files of certain pattern only.";
		this._labelDoesNotExist.Visible = false;
		// 
		// _checkBoxAnyPattern
		// 
		this._checkBoxAnyPattern.ForeColor = System.Drawing.Color.White;
		this._checkBoxAnyPattern.Location = new System.Drawing.Point(8, 69);
		this._checkBoxAnyPattern.Name = "_checkBoxAnyPattern";
		this._checkBoxAnyPattern.Size = new System.Drawing.Size(275, 17);
		this._checkBoxAnyPattern.TabIndex = 4;
		this._checkBoxAnyPattern.Text = "On&ly detect files that match one or more of the following patterns:";
		this._checkBoxAnyPattern.UseVisualStyleBackColor = true;
		this._checkBoxAnyPattern.CheckedChanged += new System.EventHandler(this.AnyPatternCheckedChanged);
		// 
		// _labelAnyPattern
		// 
		this._labelAnyPattern.AutoSize = true;
		this._labelAnyPattern.ForeColor = System.Drawing.Color.White;
		this._labelAnyPattern.Location = new System.Drawing.Point(6, 91);
		this._labelAnyPattern.Name = "_labelAnyPattern";
		this._labelAnyPattern.Size = new System.Drawing.Size(357, 13);
		this._labelAnyPattern.TabIndex = 5;
		this._labelAnyPattern.Text = "&Any other files will be ignored by this folder watcher and the Hygeia program (i" +
".e. they won\'t be imported).";
		// 
		// _checkBoxRecursive
		// 
		this._checkBoxRecursive.ForeColor = System.Drawing.Color.White;
		this._checkBoxRecursive.Location = new System.Drawing.Point(8, 44);
		this._checkBoxRecursive.Name = "_checkBoxRecursive";
		this._checkBoxRecursive.Size = new System.Drawing.Size(121, 24);
		this._checkBoxRecursive.TabIndex = 3;
		this._checkBoxRecursive.Text = "Include sub&folders";
		this._checkBoxRecursive.UseVisualStyleBackColor = true;
		// 
		// _checkedListBoxPatterns
		// 
		this._checkedListBoxPatterns.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
        | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
		this._checkedListBoxPatterns.CheckOnClick = true;
		this._checkedListBoxPatterns.FormattingEnabled = true;
		this._checkedListBoxPatterns.Location = new System.Drawing.Point(8, 106);
		this._checkedListBoxPatterns.Name = "_checkedListBoxPatterns";
		this._checkedListBoxPatterns.Size = new System.Drawing.Size(426, 184);
		this._checkedListBoxPatterns.TabIndex = 6;
		// 
		// _buttonFolder
		// 
		this._buttonFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
		this._buttonFolder.Location = new System.Drawing.Point(356, 20);
		this._buttonFolder.Name = "_buttonFolder";
		this._buttonFolder.Size = new System.Drawing.Size(75, 23);
		this._buttonFolder.TabIndex = 2;
		this._buttonFolder.Text = "B&rowse...";
		this._buttonFolder.UseVisualStyleBackColor = true;
		this._buttonFolder.Click += new System.EventHandler(this.FolderBrowseButtonClick);
		// 
		// _labelPath
		// 
		this._labelPath.AutoSize = true;
		this._labelPath.ForeColor = System.Drawing.Color.White;
		this._labelPath.Location = new System.Drawing.Point(6, 5);
		this._labelPath.Name = "_labelPath";
		this._labelPath.Size = new System.Drawing.Size(88, 13);
		this._labelPath.TabIndex = 0;
		this._labelPath.Text = "Path to &watch:";
		// 
		// _textBoxPath
		// 
		this._textBoxPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
		this._textBoxPath.Location = new System.Drawing.Point(9, 22);
		this._textBoxPath.Name = "_textBoxPath";
		this._textBoxPath.Size = new System.Drawing.Size(341, 20);
		this._textBoxPath.TabIndex = 1;
		// 
		// _buttonOK
		// 
		this._buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
		this._buttonOK.Location = new System.Drawing.Point(282, 4);
		this._buttonOK.Name = "_buttonOK";
		this._buttonOK.Size = new System.Drawing.Size(75, 23);
		this._buttonOK.TabIndex = 0;
		this._buttonOK.Text = "OK";
		this._buttonOK.UseVisualStyleBackColor = true;
		this._buttonOK.Click += new System.EventHandler(this.OkButtonClick);
		// 
		// _buttonCancel
		// 
		this._buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
		this._buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this._buttonCancel.Location = new System.Drawing.Point(360, 4);
		this._buttonCancel.Name = "_buttonCancel";
		this._buttonCancel.Size = new System.Drawing.Size(75, 23);
		this._buttonCancel.TabIndex = 1;
		this._buttonCancel.Text = "Cancel";
		this._buttonCancel.UseVisualStyleBackColor = true;
		this._buttonCancel.Click += new System.EventHandler(this.CancelButtonClick);
		// 
		// _panelFolderSettings
		// 
		this._panelFolderSettings.BackColor = System.Drawing.Color.Transparent;
		this._panelFolderSettings.Controls.Add(this._checkBoxRecursive);
		this._panelFolderSettings.Controls.Add(this._labelDoesNotExist);
		this._panelFolderSettings.Controls.Add(this._checkedListBoxPatterns);
		this._panelFolderSettings.Controls.Add(this._checkBoxAnyPattern);
		this._panelFolderSettings.Controls.Add(this._labelAnyPattern);
		this._panelFolderSettings.Controls.Add(this._labelPath);
		this._panelFolderSettings.Controls.Add(this._textBoxPath);
		this._panelFolderSettings.Controls.Add(this._buttonFolder);
		this._panelFolderSettings.Location = new System.Drawing.Point(3, 3);
		this._panelFolderSettings.Name = "_panelFolderSettings";
		this._panelFolderSettings.Size = new System.Drawing.Size(435, 293);
		this._panelFolderSettings.TabIndex = 0;
		// 
		// _flowLayoutPanelMain
		// 
		this._flowLayoutPanelMain.AutoSize = true;
		this._flowLayoutPanelMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		this._flowLayoutPanelMain.BackColor = System.Drawing.Color.Transparent;
		this._flowLayoutPanelMain.Controls.Add(this._panelFolderSettings);
		this._flowLayoutPanelMain.Controls.Add(this._flowLayoutPanelOptions);
		this._flowLayoutPanelMain.Controls.Add(this._panelButtons);
		this._flowLayoutPanelMain.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
		this._flowLayoutPanelMain.Location = new System.Drawing.Point(2, 1);
		this._flowLayoutPanelMain.Name = "_flowLayoutPanelMain";
		this._flowLayoutPanelMain.Size = new System.Drawing.Size(441, 510);
		this._flowLayoutPanelMain.TabIndex = 0;
		// 
		// _flowLayoutPanelOptions
		// 
		this._flowLayoutPanelOptions.AutoSize = true;
		this._flowLayoutPanelOptions.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		this._flowLayoutPanelOptions.BackColor = System.Drawing.Color.Transparent;
		this._flowLayoutPanelOptions.Controls.Add(this._panelScanModeOptions);
		this._flowLayoutPanelOptions.Controls.Add(this._panelScanModesMain);
		this._flowLayoutPanelOptions.Controls.Add(this._panelContinuousMain);
		this._flowLayoutPanelOptions.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
		this._flowLayoutPanelOptions.Location = new System.Drawing.Point(3, 302);
		this._flowLayoutPanelOptions.Name = "_flowLayoutPanelOptions";
		this._flowLayoutPanelOptions.Size = new System.Drawing.Size(434, 169);
		this._flowLayoutPanelOptions.TabIndex = 0;
		// 
		// _panelScanModeOptions
		// 
		this._panelScanModeOptions.BackColor = System.Drawing.Color.Transparent;
		this._panelScanModeOptions.Controls.Add(this._panelScanModeGrey);
		this._panelScanModeOptions.Controls.Add(this._labelNewScanMode);
		this._panelScanModeOptions.Location = new System.Drawing.Point(3, 3);
		this._panelScanModeOptions.Name = "_panelScanModeOptions";
		this._panelScanModeOptions.Size = new System.Drawing.Size(428, 28);
		this._panelScanModeOptions.TabIndex = 0;
		// 
		// _panelScanModeGrey
		// 
		this._panelScanModeGrey.BackColor = System.Drawing.Color.Transparent;
		this._panelScanModeGrey.Controls.Add(this._radioButtonDisabled);
		this._panelScanModeGrey.Controls.Add(this._radioButtonScanModes);
		this._panelScanModeGrey.Controls.Add(this._radioButtonContinuous);
		this._panelScanModeGrey.Location = new System.Drawing.Point(75, 3);
		this._panelScanModeGrey.Name = "_panelScanModeGrey";
		this._panelScanModeGrey.Size = new System.Drawing.Size(304, 20);
		this._panelScanModeGrey.TabIndex = 1;
		// 
		// _radioButtonDisabled
		// 
		this._radioButtonDisabled.AutoSize = true;
		this._radioButtonDisabled.ForeColor = System.Drawing.Color.White;
		this._radioButtonDisabled.Location = new System.Drawing.Point(210, 2);
		this._radioButtonDisabled.Name = "_radioButtonDisabled";
		this._radioButtonDisabled.Size = new System.Drawing.Size(60, 17);
		this._radioButtonDisabled.TabIndex = 2;
		this._radioButtonDisabled.Text = "Dis&abled";
		this._toolTip.SetToolTip(this._radioButtonDisabled, StringResolver.ResolveString(-1590910583));
		this._radioButtonDisabled.UseVisualStyleBackColor = true;
		// 
		// _radioButtonScanModes
		// 
		this._radioButtonScanModes.AutoSize = true;
		this._radioButtonScanModes.ForeColor = System.Drawing.Color.White;
		this._radioButtonScanModes.Location = new System.Drawing.Point(103, 2);
		this._radioButtonScanModes.Name = "_radioButtonScanModes";
		this._radioButtonScanModes.Size = new System.Drawing.Size(70, 17);
		this._radioButtonScanModes.TabIndex = 1;
		this._radioButtonScanModes.Text = "New o&nly";
		this._toolTip.SetToolTip(this._radioButtonScanModes, "Anything new that is dropped into the folder or sub folder is detected");
		this._radioButtonScanModes.UseVisualStyleBackColor = true;
		this._radioButtonScanModes.CheckedChanged += new System.EventHandler(this.BuildDialog_ScanModeChecked);
		// 
		// _radioButtonContinuous
		// 
		this._radioButtonContinuous.AutoSize = true;
		this._radioButtonContinuous.Checked = true;
		this._radioButtonContinuous.ForeColor = System.Drawing.Color.White;
		this._radioButtonContinuous.Location = new System.Drawing.Point(3, 2);
		this._radioButtonContinuous.Name = "_radioButtonContinuous";
		this._radioButtonContinuous.Size = new System.Drawing.Size(85, 17);
		this._radioButtonContinuous.TabIndex = 0;
		this._radioButtonContinuous.TabStop = true;
		this._radioButtonContinuous.Text = "Continuo&us";
		this._toolTip.SetToolTip(this._radioButtonContinuous, "Files in this folder are continuously initially checked, then tracked");
		this._radioButtonContinuous.UseVisualStyleBackColor = true;
		this._radioButtonContinuous.CheckedChanged += new System.EventHandler(this.BuildDialog_ContinuousModeChecked);
		// 
		// _labelNewScanMode
		// 
		this._labelNewScanMode.AutoSize = true;
		this._labelNewScanMode.ForeColor = System.Drawing.Color.White;
		this._labelNewScanMode.Location = new System.Drawing.Point(4, 7);
		this._labelNewScanMode.Name = "_labelNewScanMode";
		this._labelNewScanMode.Size = new System.Drawing.Size(35, 13);
		this._labelNewScanMode.TabIndex = 0;
		this._labelNewScanMode.Text = "Mode:";
		// 
		// _panelScanModesMain
		// 
		this._panelScanModesMain.BackColor = System.Drawing.Color.Transparent;
		this._panelScanModesMain.Controls.Add(this._checkBoxScanAll);
		this._panelScanModesMain.Controls.Add(this._checkBoxScanLastWriteTime);
		this._panelScanModesMain.Controls.Add(this._checkBoxScanSize);
		this._panelScanModesMain.Controls.Add(this._checkBoxScanDirectoryName);
		this._panelScanModesMain.Controls.Add(this._checkBoxScanFileName);
		this._panelScanModesMain.Controls.Add(this._checkBoxScanAttribute);
		this._panelScanModesMain.Controls.Add(this._checkBoxScanLastAccessTime);
		this._panelScanModesMain.Controls.Add(this._checkBoxScanCreateTime);
		this._panelScanModesMain.Location = new System.Drawing.Point(3, 37);
		this._panelScanModesMain.Name = "_panelScanModesMain";
		this._panelScanModesMain.Size = new System.Drawing.Size(428, 70);
		this._panelScanModesMain.TabIndex = 1;
		this._panelScanModesMain.Visible = false;
		// 
		// _checkBoxScanAll
		// 
		this._checkBoxScanAll.AutoSize = true;
		this._checkBoxScanAll.ForeColor = System.Drawing.Color.White;
		this._checkBoxScanAll.Location = new System.Drawing.Point(75, 49);
		this._checkBoxScanAll.Name = "_checkBoxScanAll";
		this._checkBoxScanAll.Size = new System.Drawing.Size(120, 17);
		this._checkBoxScanAll.TabIndex = 7;
		this._checkBoxScanAll.Text = "All modes";
		this._checkBoxScanAll.ThreeState = true;
		this._checkBoxScanAll.UseVisualStyleBackColor = true;
		this._checkBoxScanAll.CheckStateChanged += CheckBoxScanAllCheckStateChanged;
		// 
		// _checkBoxScanLastWriteTime
		// 
		this._checkBoxScanLastWriteTime.AutoSize = true;
		this._checkBoxScanLastWriteTime.ForeColor = System.Drawing.Color.White;
		this._checkBoxScanLastWriteTime.Location = new System.Drawing.Point(218, 26);
		this._checkBoxScanLastWriteTime.Name = "_checkBoxScanLastWriteTime";
		this._checkBoxScanLastWriteTime.Size = new System.Drawing.Size(62, 17);
		this._checkBoxScanLastWriteTime.TabIndex = 6;
		this._checkBoxScanLastWriteTime.Text = "Modify";
		this._checkBoxScanLastWriteTime.UseVisualStyleBackColor = true;
		this._checkBoxScanLastWriteTime.CheckedChanged += new System.EventHandler(this.ScanModeCheckBoxCheckedChanged);
		// 
		// _checkBoxScanSize
		// 
		this._checkBoxScanSize.AutoSize = true;
		this._checkBoxScanSize.ForeColor = System.Drawing.Color.White;
		this._checkBoxScanSize.Location = new System.Drawing.Point(145, 26);
		this._checkBoxScanSize.Name = "_checkBoxScanSize";
		this._checkBoxScanSize.Size = new System.Drawing.Size(68, 17);
		this._checkBoxScanSize.TabIndex = 5;
		this._checkBoxScanSize.Text = "File size";
		this._checkBoxScanSize.UseVisualStyleBackColor = true;
		this._checkBoxScanSize.CheckedChanged += new System.EventHandler(this.ScanModeCheckBoxCheckedChanged);
		// 
		// _checkBoxScanDirectoryName
		// 
		this._checkBoxScanDirectoryName.AutoSize = true;
		this._checkBoxScanDirectoryName.ForeColor = System.Drawing.Color.White;
		this._checkBoxScanDirectoryName.Location = new System.Drawing.Point(75, 26);
		this._checkBoxScanDirectoryName.Name = "_checkBoxScanDirectoryName";
		this._checkBoxScanDirectoryName.Size = new System.Drawing.Size(54, 17);
		this._checkBoxScanDirectoryName.TabIndex = 4;
		this._checkBoxScanDirectoryName.Text = "Folder";
		this._checkBoxScanDirectoryName.UseVisualStyleBackColor = true;
		this._checkBoxScanDirectoryName.CheckedChanged += new System.EventHandler(this.ScanModeCheckBoxCheckedChanged);
		// 
		// _checkBoxScanFileName
		// 
		this._checkBoxScanFileName.AutoSize = true;
		this._checkBoxScanFileName.ForeColor = System.Drawing.Color.White;
		this._checkBoxScanFileName.Location = new System.Drawing.Point(300, 3);
		this._checkBoxScanFileName.Name = "_checkBoxScanFileName";
		this._checkBoxScanFileName.Size = new System.Drawing.Size(70, 17);
		this._checkBoxScanFileName.TabIndex = 3;
		this._checkBoxScanFileName.Text = "File name";
		this._checkBoxScanFileName.UseVisualStyleBackColor = true;
		this._checkBoxScanFileName.CheckedChanged += new System.EventHandler(this.ScanModeCheckBoxCheckedChanged);
		// 
		// _checkBoxScanAttribute
		// 
		this._checkBoxScanAttribute.AutoSize = true;
		this._checkBoxScanAttribute.ForeColor = System.Drawing.Color.White;
		this._checkBoxScanAttribute.Location = new System.Drawing.Point(218, 3);
		this._checkBoxScanAttribute.Name = "_checkBoxScanAttribute";
		this._checkBoxScanAttribute.Size = new System.Drawing.Size(83, 17);
		this._checkBoxScanAttribute.TabIndex = 2;
		this._checkBoxScanAttribute.Text = "Permissions";
		this._checkBoxScanAttribute.UseVisualStyleBackColor = true;
		this._checkBoxScanAttribute.CheckedChanged += new System.EventHandler(this.ScanModeCheckBoxCheckedChanged);
		// 
		// _checkBoxScanLastAccessTime
		// 
		this._checkBoxScanLastAccessTime.AutoSize = true;
		this._checkBoxScanLastAccessTime.ForeColor = System.Drawing.Color.White;
		this._checkBoxScanLastAccessTime.Location = new System.Drawing.Point(145, 3);
		this._checkBoxScanLastAccessTime.Name = "_checkBoxScanLastAccessTime";
		this._checkBoxScanLastAccessTime.Size = new System.Drawing.Size(67, 17);
		this._checkBoxScanLastAccessTime.TabIndex = 1;
		this._checkBoxScanLastAccessTime.Text = "Accessed";
		this._checkBoxScanLastAccessTime.UseVisualStyleBackColor = true;
		this._checkBoxScanLastAccessTime.CheckedChanged += new System.EventHandler(this.ScanModeCheckBoxCheckedChanged);
		// 
		// _checkBoxScanCreateTime
		// 
		this._checkBoxScanCreateTime.AutoSize = true;
		this._checkBoxScanCreateTime.ForeColor = System.Drawing.Color.White;
		this._checkBoxScanCreateTime.Location = new System.Drawing.Point(75, 3);
		this._checkBoxScanCreateTime.Name = "_checkBoxScanCreateTime";
		this._checkBoxScanCreateTime.Size = new System.Drawing.Size(64, 17);
		this._checkBoxScanCreateTime.TabIndex = 0;
		this._checkBoxScanCreateTime.Text = "Created";
		this._checkBoxScanCreateTime.UseVisualStyleBackColor = true;
		this._checkBoxScanCreateTime.CheckedChanged += new System.EventHandler(this.ScanModeCheckBoxCheckedChanged);
		// 
		// _panelContinuousMain
		// 
		this._panelContinuousMain.BackColor = System.Drawing.Color.Transparent;
		this._panelContinuousMain.Controls.Add(this._panelContinuousOptions);
		this._panelContinuousMain.Controls.Add(this._checkBoxScanOnStart);
		this._panelContinuousMain.Controls.Add(this._labelTrackMode);
		this._panelContinuousMain.Location = new System.Drawing.Point(3, 113);
		this._panelContinuousMain.Name = "_panelContinuousMain";
		this._panelContinuousMain.Size = new System.Drawing.Size(428, 53);
		this._panelContinuousMain.TabIndex = 2;
		// 
		// _panelContinuousOptions
		// 
		this._panelContinuousOptions.BackColor = System.Drawing.Color.Transparent;
		this._panelContinuousOptions.Controls.Add(this._checkBoxTrackDeletions);
		this._panelContinuousOptions.Controls.Add(this._checkBoxTrackRenames);
		this._panelContinuousOptions.Controls.Add(this._checkBoxTrackNew);
		this._panelContinuousOptions.Location = new System.Drawing.Point(67, 3);
		this._panelContinuousOptions.Name = "_panelContinuousOptions";
		this._panelContinuousOptions.Size = new System.Drawing.Size(304, 21);
		this._panelContinuousOptions.TabIndex = 3;
		// 
		// _checkBoxTrackDeletions
		// 
		this._checkBoxTrackDeletions.AutoSize = true;
		this._checkBoxTrackDeletions.ForeColor = System.Drawing.Color.White;
		this._checkBoxTrackDeletions.Location = new System.Drawing.Point(210, 3);
		this._checkBoxTrackDeletions.Name = "_checkBoxTrackDeletions";
		this._checkBoxTrackDeletions.Size = new System.Drawing.Size(84, 17);
		this._checkBoxTrackDeletions.TabIndex = 2;
		this._checkBoxTrackDeletions.Text = "Track &Deletes";
		this._toolTip.SetToolTip(this._checkBoxTrackDeletions, "Tracks if any files are deleted from the source folder");
		this._checkBoxTrackDeletions.UseVisualStyleBackColor = true;
		// 
		// _checkBoxTrackRenames
		// 
		this._checkBoxTrackRenames.AutoSize = true;
		this._checkBoxTrackRenames.ForeColor = System.Drawing.Color.White;
		this._checkBoxTrackRenames.Location = new System.Drawing.Point(103, 3);
		this._checkBoxTrackRenames.Name = "_checkBoxTrackRenames";
		this._checkBoxTrackRenames.Size = new System.Drawing.Size(93, 17);
		this._checkBoxTrackRenames.TabIndex = 1;
		this._checkBoxTrackRenames.Text = "Track C&hanges";
        this._toolTip.SetToolTip(this._checkBoxTrackRenames, "Tracks if any files have changed since a snapshot was taken");
		this._checkBoxTrackRenames.UseVisualStyleBackColor = true;
		// 
		// _checkBoxTrackNew
		// 
		this._checkBoxTrackNew.AutoSize = true;
		this._checkBoxTrackNew.Checked = true;
		this._checkBoxTrackNew.CheckState = System.Windows.Forms.CheckState.Checked;
		this._checkBoxTrackNew.ForeColor = System.Drawing.Color.White;
		this._checkBoxTrackNew.Location = new System.Drawing.Point(8, 3);
		this._checkBoxTrackNew.Name = "_checkBoxTrackNew";
		this._checkBoxTrackNew.Size = new System.Drawing.Size(69, 17);
		this._checkBoxTrackNew.TabIndex = 0;
		this._checkBoxTrackNew.Text = "Track &New";
        this._toolTip.SetToolTip(this._checkBoxTrackNew, "Tracks if any new files are added to the folder");
		this._checkBoxTrackNew.UseVisualStyleBackColor = true;
		// 
		// _checkBoxScanOnStart
		// 
		this._checkBoxScanOnStart.AutoSize = true;
		this._checkBoxScanOnStart.ForeColor = System.Drawing.Color.White;
		this._checkBoxScanOnStart.Location = new System.Drawing.Point(75, 36);
		this._checkBoxScanOnStart.Name = "_checkBoxScanOnStart";
		this._checkBoxScanOnStart.Size = new System.Drawing.Size(173, 17);
		this._checkBoxScanOnStart.TabIndex = 0;
		this._checkBoxScanOnStart.Text = "Scan for &New files when Started";
		this._checkBoxScanOnStart.UseVisualStyleBackColor = true;
		// 
		// _labelTrackMode
		// 
		this._labelTrackMode.AutoSize = true;
		this._labelTrackMode.ForeColor = System.Drawing.Color.White;
		this._labelTrackMode.Location = new System.Drawing.Point(4, 7);
		this._labelTrackMode.Name = StringResolver.ResolveString(-1590912117);
		this._labelTrackMode.Size = new System.Drawing.Size(48, 13);
		this._labelTrackMode.TabIndex = 2;
		this._labelTrackMode.Text = StringResolver.ResolveString(-1590909835);
		// 
		// _panelButtons
		// 
		this._panelButtons.BackColor = System.Drawing.Color.Transparent;
		this._panelButtons.Controls.Add(this._buttonCancel);
		this._panelButtons.Controls.Add(this._buttonOK);
		this._panelButtons.Location = new System.Drawing.Point(3, 477);
		this._panelButtons.Name = "_panelButtons";
		this._panelButtons.Size = new System.Drawing.Size(435, 30);
		this._panelButtons.TabIndex = 1;
		// 
		// BuildWatcherDialog
		// 
		this.AcceptButton = this._buttonOK;
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.AutoSize = true;
		this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(72)))), ((int)(((byte)(123)))), ((int)(((byte)(200)))));
		this.CancelButton = this._buttonCancel;
		this.ClientSize = new System.Drawing.Size(445, 489);
		this.Controls.Add(this._flowLayoutPanelMain);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "BuildWatcherDialog";
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = "Watch Trigger Setup";
		this.Shown += new System.EventHandler(this.BuildDialog_Shown);
		this._panelFolderSettings.ResumeLayout(false);
		this._panelFolderSettings.PerformLayout();
		this._flowLayoutPanelMain.ResumeLayout(false);
		this._flowLayoutPanelMain.PerformLayout();
		this._flowLayoutPanelOptions.ResumeLayout(false);
		this._panelScanModeOptions.ResumeLayout(false);
		this._panelScanModeOptions.PerformLayout();
		this._panelScanModeGrey.ResumeLayout(false);
		this._panelScanModeGrey.PerformLayout();
		this._panelScanModesMain.ResumeLayout(false);
		this._panelScanModesMain.PerformLayout();
		this._panelContinuousMain.ResumeLayout(false);
		this._panelContinuousMain.PerformLayout();
		this._panelContinuousOptions.ResumeLayout(false);
		this._panelContinuousOptions.PerformLayout();
		this._panelButtons.ResumeLayout(false);
		this.ResumeLayout(false);
		this.PerformLayout();

	}
	#endregion
	/// <summary>
	/// The seven per-flag scan boxes, excluding "All modes". UpdateCheckAllCheckState and
	/// CheckBoxScanAllCheckStateChanged treat this list as the whole set.
	/// </summary>
	private List<CheckBox> _checkBoxes;

	#endregion
}
