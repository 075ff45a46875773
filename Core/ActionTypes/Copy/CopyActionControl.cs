/*
 * Lets a user edit a CopyAction's target folder and its options before they are written back to
 * the action. The constructor runs InitializeComponent, loads the action into the controls while
 * isInitializing suppresses change handling, then arms validation for new actions only. Later
 * edits raise ActionControlModified and set mustValidate. IsValid then runs ValidateDirectory
 * once, caches the result and shows any error. A host subscribes to the event, polls IsValid and
 * calls SaveChanges to copy control state into the action.
 */
using System;
using System.Windows.Forms;
using Interfaces;

namespace Core.ActionTypes.Copy
{
	/// <summary>
	/// Editor panel for a copy or move action: fields are filled from the action on construction
	/// and written back only in SaveChanges.
	/// </summary>
	public class CopyActionControl : UserControl, IActionControl
	{
		/// <summary>
		/// Backing delegate for the explicit event accessors below. It is null while nobody is
		/// subscribed, which OnControlModified checks.
		/// </summary>
		EventHandler actionControlModified;

		CopyAction action;
		/// <summary>
		/// Cached validation result. It starts true, so a saved action whose path is never
		/// rechecked reports valid.
		/// </summary>
		bool isValid = true;
		/// <summary>
		/// Set by edits and by the browse button. Cleared by IsValid once it has validated.
		/// </summary>
		bool mustValidate;
		/// <summary>
		/// Stays true while PopulateForm sets controls, so their change events neither raise
		/// ActionControlModified nor update the error display.
		/// </summary>
		bool isInitializing = true;

		#region Designer Generated
		private System.ComponentModel.IContainer components;
		private HelperTextBox.HelperTextBox textFolderMove;
		private Label labelFolder;
		private Button buttonBrowse;
		private Panel panelSource;
		private Panel panelDetails;
		private PictureBox pictureBoxAdvanced;
		private CheckBox checkBoxCreateFolderIfNeeded;
		private Label labelDestinationFileExists;
		private CheckBox checkBoxMoveToNextAction;
		private PictureBox pictureBoxMoveInvalid;
		private ToolTip toolTips;
		private Panel panelNoDestFile;
		private RadioButton radioButtonNoneFile;
		private RadioButton radioButtonOverwriteFile;
		private RadioButton radioButtonRenameFile;
		private Label labelNoDestFile;
		private CheckBox checkBoxContinueToNextActionIfFails;
		private Label label1;
		private HelperTextBox.QuickDynamicNameAccessLabel variableAccessLabel;
		private GroupBox groupBoxNoDestFolder;
		private Panel panelNoDestFolder;
		private RadioButton radioButtonNoneFolder;
		private RadioButton radioButtonCopyFilesFolder;
		private RadioButton radioButtonRenameFolder;
		private Label label3;
		private Label labelSubFolderWarning;
		private CheckBox checkBoxCopySubFolders;
		#endregion

		public CopyActionControl(CopyAction action)
		{
			InitializeComponent();
			this.action = action;
			this.PopulateForm();
			// Set after PopulateForm so the TextChanged fired by filling the folder box cannot
			// mark a saved action for revalidation; only a new action is validated on first
			// IsValid.
			mustValidate = action.IsNew;
			isInitializing = false;
		}

		/// <summary>
		/// Pushes each action setting into its control. Change events fired here only cache state,
		/// because isInitializing is still true.
		/// </summary>
		private void PopulateForm()
		{
			radioButtonOverwriteFile.Checked = (action.OverwriteFile == CopyAction.DestinationFileExistsAction.Overwrite);
			radioButtonRenameFile.Checked = (action.OverwriteFile == CopyAction.DestinationFileExistsAction.Rename);
			radioButtonNoneFile.Checked = (action.OverwriteFile == CopyAction.DestinationFileExistsAction.DoNothing);
			// If OverwriteFolder matches none of the three values, all three buttons end up
			// unchecked. SaveChanges would then store DoNothing.
			radioButtonCopyFilesFolder.Checked = (action.OverwriteFolder == CopyAction.DestinationFolderExistsAction.CopyFiles);
			radioButtonRenameFolder.Checked = (action.OverwriteFolder == CopyAction.DestinationFolderExistsAction.Rename);
			radioButtonNoneFolder.Checked = (action.OverwriteFolder == CopyAction.DestinationFolderExistsAction.DoNothing);
			checkBoxCopySubFolders.Checked = action.CopySubFolders;
			// Subfolder copying and passing the new file on are unavailable for a move.
			checkBoxCopySubFolders.Enabled = (!action.Move);

			textFolderMove.Text = action.TargetFolder;
			// The text is assigned on the line before, so if this differs from the designer
			// default (checked), its CheckedChanged validates the real path. That result is cached
			// before the constructor overrides mustValidate.
			checkBoxCreateFolderIfNeeded.Checked = action.CreateFolder;
			checkBoxMoveToNextAction.Checked = action.MoveNewFileToNextAction;
			checkBoxMoveToNextAction.Enabled = (!action.Move);
			checkBoxContinueToNextActionIfFails.Checked = action.ContinueToNextActionIfFails;
		}

		#region IActionControl Members
		public UserControl UserControl
		{
			get { return this; }
		}

		public event EventHandler ActionControlModified
		{
			add
			{
				this.actionControlModified += value;
			}
			remove
			{
				this.actionControlModified -= value;
			}
		}

		void OnControlModified()
		{
			// Guards against raising the event with no subscribers.
			if (this.actionControlModified != null)
				this.actionControlModified(this, EventArgs.Empty);
		}

		/// <summary>
		/// Returns the cached result unless something marked the input as changed; validation then
		/// runs once and clears the flag.
		/// </summary>
		public bool IsValid()
		{
			// Nothing changed since the last check, so the cached value is returned and the error
			// display is left as it is.
			if (!mustValidate)
				return isValid;
			
			string error;
			this.isValid = IsValidInternal(out error);
			// During construction only the result is cached; the error icon and label stay hidden.
			if (!isInitializing)
			{
				pictureBoxMoveInvalid.Visible = !this.isValid;
				label1.Visible = !this.isValid;
				label1.Text = error;
				// The tooltip on the error icon repeats the same message as the red label.
				toolTips.SetToolTip(pictureBoxMoveInvalid, error);
			}

			mustValidate = false;
			return this.isValid;
		}

		private bool IsValidInternal(out string error)
		{
			// Checks the current, unsaved text and checkbox state, not the action's stored
			// TargetFolder and CreateFolder.
			return action.ValidateDirectory(textFolderMove.Text, checkBoxCreateFolderIfNeeded.Checked, out error);
		}

		private void buttonBrowseFolder_Click(object sender, EventArgs e)
		{
			using (FolderBrowserDialog fb = new FolderBrowserDialog())
			{
                // The dialog caption names the operation, using the move word when action.Move is
                // true and the copy word otherwise.
                fb.Description = string.Format(Resources.CopyActionControl_PleaseSelect0FolderMessage,
                                                            this.action.Move ? Resources.CopyActionControl_MoveStringMethod : Resources.CopyActionControl_CopyStringMethod);
				// Opens the browser at the folder currently typed, so the user starts from their
				// last entry.
				fb.SelectedPath = textFolderMove.Text;
				if (fb.ShowDialog() == DialogResult.OK)
				{
					textFolderMove.Text = fb.SelectedPath;
					// Sets the flag after the text change so the next IsValid call rechecks even
					// if TextChanged already consumed it.
					mustValidate = true;
				}
			}
		}

		public void SaveChanges()
		{
			// Radio buttons map back to enum values; if none is checked the choice falls to
			// DoNothing.
			action.OverwriteFile = ((radioButtonOverwriteFile.Checked) ? CopyAction.DestinationFileExistsAction.Overwrite
				: (radioButtonRenameFile.Checked) ? CopyAction.DestinationFileExistsAction.Rename
				: CopyAction.DestinationFileExistsAction.DoNothing);

			action.OverwriteFolder = ((radioButtonCopyFilesFolder.Checked) ? CopyAction.DestinationFolderExistsAction.CopyFiles
				: (radioButtonRenameFolder.Checked) ? CopyAction.DestinationFolderExistsAction.Rename
				: CopyAction.DestinationFolderExistsAction.DoNothing);

			action.CopySubFolders = checkBoxCopySubFolders.Checked;
			// The path is stored as typed; SaveChanges does not call IsValid itself.
			action.TargetFolder = textFolderMove.Text;
			action.CreateFolder = checkBoxCreateFolderIfNeeded.Checked;
			action.MoveNewFileToNextAction = checkBoxMoveToNextAction.Checked;
			action.ContinueToNextActionIfFails = checkBoxContinueToNextActionIfFails.Checked;
			// After saving, the action is no longer new, so a control built from it later starts
			// with the cached valid state.
			action.IsNew = false;
		}
		#endregion

		private void pictureBoxAdvanced_Click(object sender, EventArgs e)
		{
			panelDetails.Visible = !panelDetails.Visible;
			// The arrow image follows the panel's new visibility: collapse when it is shown,
			// expand when it is hidden.
			pictureBoxAdvanced.Image = (panelDetails.Visible) ? ResourceImages.GetCollapseBitmap() : ResourceImages.GetExpandBitmap();
		}

		/// <summary>
		/// Whether the folder may be created changes what ValidateDirectory accepts, so the path is
		/// rechecked.
		/// </summary>
		private void checkBoxCreateFolder_CheckedChanged(object sender, EventArgs e)
		{
			mustValidate = true;
			// During construction this caches the result only; afterwards it also refreshes the
			// error icon and label.
			IsValid();
			if (!isInitializing)
				OnControlModified();
		}

		private void textFolderMove_Leave(object sender, EventArgs e)
		{
			// Leaving the box revalidates only if mustValidate is still set. Otherwise the cached
			// result is returned unchanged.
			IsValid();
		}

		/// <summary>
		/// Every edit of the folder path marks the action as modified and revalidates at once, so
		/// the error label tracks typing.
		/// </summary>
		private void textFolderMove_TextChanged(object sender, EventArgs e)
		{
			if (isInitializing)
				return;
			// Arming mustValidate before IsValid makes every keystroke re-run ValidateDirectory.
			mustValidate = true;
			if (!isInitializing)
				OnControlModified();
			IsValid();
		}

		/// <summary>
		/// Shared by the plain checkboxes and all six radio buttons. Switching a radio choice fires
		/// CheckedChanged on both the old and the new button, so subscribers get two notifications.
		/// </summary>
		private void anyCkeckBox_CheckedChanged(object sender, EventArgs e)
		{
			if (!isInitializing)
				OnControlModified();
		}

		protected override void Dispose(bool disposing)
		{
			// components owns the ToolTip created in InitializeComponent, so disposing it releases
			// the tooltips.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Designer Generated Code
		/// <summary>
		/// Builds the layout and wires each event handler. The details panel starts hidden, the
		/// error icon and label start invisible, and both None radio buttons start checked.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.labelFolder = new System.Windows.Forms.Label();
			this.buttonBrowse = new System.Windows.Forms.Button();
			this.panelSource = new System.Windows.Forms.Panel();
			this.variableAccessLabel = new Core.HelperTextBox.QuickDynamicNameAccessLabel();
			this.textFolderMove = new Core.HelperTextBox.HelperTextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.pictureBoxMoveInvalid = new System.Windows.Forms.PictureBox();
			this.pictureBoxAdvanced = new System.Windows.Forms.PictureBox();
			this.checkBoxMoveToNextAction = new System.Windows.Forms.CheckBox();
			this.checkBoxCreateFolderIfNeeded = new System.Windows.Forms.CheckBox();
			this.panelDetails = new System.Windows.Forms.Panel();
			this.groupBoxNoDestFolder = new System.Windows.Forms.GroupBox();
			this.checkBoxCopySubFolders = new System.Windows.Forms.CheckBox();
			this.panelNoDestFolder = new System.Windows.Forms.Panel();
			this.radioButtonNoneFolder = new System.Windows.Forms.RadioButton();
			this.radioButtonCopyFilesFolder = new System.Windows.Forms.RadioButton();
			this.radioButtonRenameFolder = new System.Windows.Forms.RadioButton();
			this.label3 = new System.Windows.Forms.Label();
			this.labelSubFolderWarning = new System.Windows.Forms.Label();
			this.checkBoxContinueToNextActionIfFails = new System.Windows.Forms.CheckBox();
			this.labelDestinationFileExists = new System.Windows.Forms.Label();
			this.panelNoDestFile = new System.Windows.Forms.Panel();
			this.radioButtonNoneFile = new System.Windows.Forms.RadioButton();
			this.radioButtonOverwriteFile = new System.Windows.Forms.RadioButton();
			this.radioButtonRenameFile = new System.Windows.Forms.RadioButton();
			this.labelNoDestFile = new System.Windows.Forms.Label();
			this.toolTips = new System.Windows.Forms.ToolTip(this.components);
			this.panelSource.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxMoveInvalid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxAdvanced)).BeginInit();
			this.panelDetails.SuspendLayout();
			this.groupBoxNoDestFolder.SuspendLayout();
			this.panelNoDestFolder.SuspendLayout();
			this.panelNoDestFile.SuspendLayout();
			this.SuspendLayout();
			// 
			// labelFolder
			// 
			this.labelFolder.AutoSize = true;
            this.labelFolder.Location = new System.Drawing.Point(3, 9);
			this.labelFolder.Name = "labelFolder";
			this.labelFolder.Size = new System.Drawing.Size(70, 13);
			this.labelFolder.TabIndex = 0;
            this.labelFolder.Text = Resources.CopyActionControlDesigner_CopyActionControl_labelFolder_Text;
			// 
			// buttonBrowse
			// 
			this.buttonBrowse.Location = new System.Drawing.Point(454, 4);
			this.buttonBrowse.Name = "buttonBrowse";
			this.buttonBrowse.Size = new System.Drawing.Size(75, 23);
			this.buttonBrowse.TabIndex = 3;
            this.buttonBrowse.Text = Resources.CopyActionControlDesigner_CopyActionControl_buttonBrowse_Text;
			this.buttonBrowse.UseVisualStyleBackColor = true;
			this.buttonBrowse.Click += new System.EventHandler(this.buttonBrowseFolder_Click);
			// 
			// panelSource
			// 
			this.panelSource.Controls.Add(this.variableAccessLabel);
			this.panelSource.Controls.Add(this.label1);
			this.panelSource.Controls.Add(this.pictureBoxMoveInvalid);
			this.panelSource.Controls.Add(this.pictureBoxAdvanced);
			this.panelSource.Controls.Add(this.buttonBrowse);
			this.panelSource.Controls.Add(this.textFolderMove);
			this.panelSource.Controls.Add(this.labelFolder);
			this.panelSource.Location = new System.Drawing.Point(3, 2);
			this.panelSource.Name = "panelSource";
			this.panelSource.Size = new System.Drawing.Size(555, 47);
			this.panelSource.TabIndex = 0;
			// 
			// dynamicNameAccessLabel
			// 
			this.variableAccessLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.variableAccessLabel.AutoSize = true;
			this.variableAccessLabel.BackColor = System.Drawing.Color.Transparent;
			this.variableAccessLabel.Location = new System.Drawing.Point(434, 6);
			this.variableAccessLabel.Name = "dynamicNameAccessLabel1";
			this.variableAccessLabel.Size = new System.Drawing.Size(20, 20);
			this.variableAccessLabel.TabIndex = 2;
			this.variableAccessLabel.WriteToTextBox = this.textFolderMove;
			// 
			// textMove
			// 
			this.textFolderMove.AcceptsReturn = true;
			this.textFolderMove.Location = new System.Drawing.Point(79, 6);
			this.textFolderMove.Name = "textMove";
			this.textFolderMove.Size = new System.Drawing.Size(355, 20);
			this.textFolderMove.TabIndex = 1;
			this.textFolderMove.TextChanged += new System.EventHandler(this.textFolderMove_TextChanged);
			this.textFolderMove.Leave += new System.EventHandler(this.textFolderMove_Leave);
			this.label1.AutoEllipsis = true;
			this.label1.ForeColor = System.Drawing.Color.Red;
			this.label1.Location = new System.Drawing.Point(3, 29);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(504, 14);
			this.label1.TabIndex = 4;
			this.label1.Text = Resources.CopyActionControlDesigner_CopyActionControl_label1_Text;
			this.label1.Visible = false;
			// 
			// pictureBoxMoveInvalid
			// 
			this.pictureBoxMoveInvalid.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
			this.pictureBoxMoveInvalid.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.pictureBoxMoveInvalid.Image = ResourceImages.GetErrorBitmap();
			this.pictureBoxMoveInvalid.Location = new System.Drawing.Point(532, 6);
			this.pictureBoxMoveInvalid.Margin = new System.Windows.Forms.Padding(0);
			this.pictureBoxMoveInvalid.Name = "pictureBoxMoveInvalid";
			this.pictureBoxMoveInvalid.Size = new System.Drawing.Size(20, 20);
			this.pictureBoxMoveInvalid.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureBoxMoveInvalid.TabIndex = 19;
			this.pictureBoxMoveInvalid.TabStop = false;
			this.pictureBoxMoveInvalid.Visible = false;
			// 
			// pictureBoxAdvanced
			// 
            this.pictureBoxAdvanced.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pictureBoxAdvanced.Image = ResourceImages.GetExpandBitmap();
			this.pictureBoxAdvanced.Location = new System.Drawing.Point(513, 30);
			this.pictureBoxAdvanced.Name = "pictureBoxAdvanced";
			this.pictureBoxAdvanced.Size = new System.Drawing.Size(16, 16);
			this.pictureBoxAdvanced.TabIndex = 15;
			this.pictureBoxAdvanced.TabStop = false;
            this.toolTips.SetToolTip(this.pictureBoxAdvanced, Resources.CopyActionControl_pictureBoxAdvanced_ToolTip);
			this.pictureBoxAdvanced.Click += new System.EventHandler(this.pictureBoxAdvanced_Click);
			// 
			// checkBoxMoveToNextAction
			// 
			this.checkBoxMoveToNextAction.AutoSize = true;
			this.checkBoxMoveToNextAction.Checked = true;
			this.checkBoxMoveToNextAction.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxMoveToNextAction.Location = new System.Drawing.Point(201, 5);
			this.checkBoxMoveToNextAction.Name = "checkBoxMoveToNextAction";
            this.checkBoxMoveToNextAction.Size = new System.Drawing.Size(159, 17);
			this.checkBoxMoveToNextAction.TabIndex = 2;
            this.checkBoxMoveToNextAction.Text = Resources.CopyActionControlDesigner_CopyActionControl_checkBoxMoveToNextAction_Text;
            this.toolTips.SetToolTip(this.checkBoxMoveToNextAction, Resources.CopyActionControl_checkBoxMoveToNextAction_ToolTip);
			this.checkBoxMoveToNextAction.UseVisualStyleBackColor = true;
			this.checkBoxMoveToNextAction.CheckedChanged += new System.EventHandler(this.anyCkeckBox_CheckedChanged);
			// 
			// checkBoxCreateFolderIfNeeded
			// 
			this.checkBoxCreateFolderIfNeeded.AutoSize = true;
			this.checkBoxCreateFolderIfNeeded.Checked = true;
			this.checkBoxCreateFolderIfNeeded.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxCreateFolderIfNeeded.Location = new System.Drawing.Point(79, 5);
			this.checkBoxCreateFolderIfNeeded.Name = "checkBoxCreateFolderIfNeeded";
            this.checkBoxCreateFolderIfNeeded.Size = new System.Drawing.Size(116, 17);
			this.checkBoxCreateFolderIfNeeded.TabIndex = 1;
            this.checkBoxCreateFolderIfNeeded.Text = Resources.CopyActionControlDesigner_CopyActionControl_checkBoxCreateFolderIfNeeded_Text;
            this.toolTips.SetToolTip(this.checkBoxCreateFolderIfNeeded, Resources.CopyActionControlDesigner_CopyActionControl_checkBoxCreateFolderIfNeeded_ToolTip);
			this.checkBoxCreateFolderIfNeeded.UseVisualStyleBackColor = true;
			this.checkBoxCreateFolderIfNeeded.CheckedChanged += new System.EventHandler(this.checkBoxCreateFolder_CheckedChanged);
			// 
			// panelDetails
			// 
			this.panelDetails.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.panelDetails.BackColor = System.Drawing.SystemColors.Control;
			this.panelDetails.Controls.Add(this.groupBoxNoDestFolder);
			this.panelDetails.Controls.Add(this.labelSubFolderWarning);
			this.panelDetails.Controls.Add(this.checkBoxContinueToNextActionIfFails);
			this.panelDetails.Controls.Add(this.labelDestinationFileExists);
			this.panelDetails.Controls.Add(this.panelNoDestFile);
			this.panelDetails.Controls.Add(this.labelNoDestFile);
			this.panelDetails.Controls.Add(this.checkBoxMoveToNextAction);
			this.panelDetails.Controls.Add(this.checkBoxCreateFolderIfNeeded);
			this.panelDetails.Location = new System.Drawing.Point(3, 50);
			this.panelDetails.Name = "panelDetails";
			this.panelDetails.Size = new System.Drawing.Size(555, 151);
			this.panelDetails.TabIndex = 1;
			this.panelDetails.Visible = false;
			// 
			// groupBoxNoDestFolder
			// 
			this.groupBoxNoDestFolder.Controls.Add(this.checkBoxCopySubFolders);
			this.groupBoxNoDestFolder.Controls.Add(this.panelNoDestFolder);
			this.groupBoxNoDestFolder.Controls.Add(this.label3);
			this.groupBoxNoDestFolder.Location = new System.Drawing.Point(72, 52);
			this.groupBoxNoDestFolder.Name = "groupBoxNoDestFolder";
			this.groupBoxNoDestFolder.Size = new System.Drawing.Size(460, 67);
			this.groupBoxNoDestFolder.TabIndex = 6;
			this.groupBoxNoDestFolder.TabStop = false;
            this.groupBoxNoDestFolder.Text = Resources.CopyActionControlDesigner_CopyActionControl_groupBoxNoDestFolder_Text;
			// 
			// checkBoxCopySubFolders
			// 
			this.checkBoxCopySubFolders.AutoSize = true;
			this.checkBoxCopySubFolders.Location = new System.Drawing.Point(111, 42);
			this.checkBoxCopySubFolders.Name = "checkBoxCopySubFolders";
            this.checkBoxCopySubFolders.Size = new System.Drawing.Size(104, 17);
			this.checkBoxCopySubFolders.TabIndex = 2;
            this.checkBoxCopySubFolders.Text = Resources.CopyActionControlDesigner_CopyActionControl_checkBoxCopySubFolders_Text;
			this.checkBoxCopySubFolders.UseVisualStyleBackColor = true;
			this.checkBoxCopySubFolders.CheckedChanged += new System.EventHandler(this.anyCkeckBox_CheckedChanged);
			// 
			// panelNoDestFolder
			// 
			this.panelNoDestFolder.Controls.Add(this.radioButtonNoneFolder);
			this.panelNoDestFolder.Controls.Add(this.radioButtonCopyFilesFolder);
			this.panelNoDestFolder.Controls.Add(this.radioButtonRenameFolder);
			this.panelNoDestFolder.Location = new System.Drawing.Point(111, 16);
			this.panelNoDestFolder.Name = "panelNoDestFolder";
			this.panelNoDestFolder.Size = new System.Drawing.Size(346, 23);
			this.panelNoDestFolder.TabIndex = 1;
			// 
			// radioButtonNoneFolder
			// 
			this.radioButtonNoneFolder.AutoSize = true;
			this.radioButtonNoneFolder.Checked = true;
			this.radioButtonNoneFolder.Location = new System.Drawing.Point(0, 3);
			this.radioButtonNoneFolder.Name = "radioButtonNoneFolder";
            this.radioButtonNoneFolder.Size = new System.Drawing.Size(77, 17);
			this.radioButtonNoneFolder.TabIndex = 0;
			this.radioButtonNoneFolder.TabStop = true;
            this.radioButtonNoneFolder.Text = Resources.CopyActionControl_None;
            this.toolTips.SetToolTip(this.radioButtonNoneFolder, Resources.CopyActionControl_None);
			this.radioButtonNoneFolder.UseVisualStyleBackColor = true;
			this.radioButtonNoneFolder.CheckedChanged += new System.EventHandler(this.anyCkeckBox_CheckedChanged);
			// 
			// radioButtonCopyFilesFolder
			// 
			this.radioButtonCopyFilesFolder.AutoSize = true;
			this.radioButtonCopyFilesFolder.Location = new System.Drawing.Point(162, 3);
			this.radioButtonCopyFilesFolder.Name = "radioButtonCopyFilesFolder";
            this.radioButtonCopyFilesFolder.Size = new System.Drawing.Size(89, 17);
			this.radioButtonCopyFilesFolder.TabIndex = 2;
            this.radioButtonCopyFilesFolder.Text = Resources.CopyActionControlDesigner_CopyActionControl_radioButtonCopyFilesFolder_Text;
            this.toolTips.SetToolTip(this.radioButtonCopyFilesFolder, Resources.CopyActionControlDesigner_CopyActionControl_radioButtonCopyFilesFolder_ToolTip);
			this.radioButtonCopyFilesFolder.UseVisualStyleBackColor = true;
			this.radioButtonCopyFilesFolder.CheckedChanged += new System.EventHandler(this.anyCkeckBox_CheckedChanged);
			// 
			// radioButtonRenameFolder
			// 
			this.radioButtonRenameFolder.AutoSize = true;
			this.radioButtonRenameFolder.Location = new System.Drawing.Point(88, 3);
			this.radioButtonRenameFolder.Name = "radioButtonRenameFolder";
            this.radioButtonRenameFolder.Size = new System.Drawing.Size(65, 17);
			this.radioButtonRenameFolder.TabIndex = 1;
            this.radioButtonRenameFolder.Text = Resources.CopyActionControlDesigner_CopyActionControl_radioButtonRenameFolder_Text;
            this.toolTips.SetToolTip(this.radioButtonRenameFolder, Resources.CopyActionControlDesigner_CopyActionControl_radioButtonRenameFolder_ToolTip);
			this.radioButtonRenameFolder.UseVisualStyleBackColor = true;
			this.radioButtonRenameFolder.CheckedChanged += new System.EventHandler(this.anyCkeckBox_CheckedChanged);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(6, 21);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(74, 13);
			this.label3.TabIndex = 0;
            this.label3.Text = Resources.CopyActionControl_WhenTargetFolderDoesntExist;
			// 
			// labelSubFolderWarning
			// 
            this.labelSubFolderWarning.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.labelSubFolderWarning.AutoSize = true;
			this.labelSubFolderWarning.ForeColor = System.Drawing.Color.Blue;
			this.labelSubFolderWarning.Location = new System.Drawing.Point(76, 127);
			this.labelSubFolderWarning.Name = "labelSubFolderWarning";
            this.labelSubFolderWarning.Size = new System.Drawing.Size(465, 13);
			this.labelSubFolderWarning.TabIndex = 7;
            this.labelSubFolderWarning.Text = Resources.CopyActionControlDesigner_CopyActionControl_labelSubFolderWarning_Text;
			// 
			// checkBoxContinueToNextActionIfFails
			// 
			this.checkBoxContinueToNextActionIfFails.AutoSize = true;
			this.checkBoxContinueToNextActionIfFails.Checked = true;
			this.checkBoxContinueToNextActionIfFails.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxContinueToNextActionIfFails.Location = new System.Drawing.Point(366, 5);
			this.checkBoxContinueToNextActionIfFails.Name = "checkBoxContinueToNextActionIfFails";
            this.checkBoxContinueToNextActionIfFails.Size = new System.Drawing.Size(129, 17);
			this.checkBoxContinueToNextActionIfFails.TabIndex = 3;
            this.checkBoxContinueToNextActionIfFails.Text = Resources.CopyActionControlDesigner_CopyActionControl_checkBoxContinueToNextActionIfFails_Text;
            this.toolTips.SetToolTip(this.checkBoxContinueToNextActionIfFails, Resources.CopyActionControlDesigner_CopyActionControl_checkBoxContinueToNextActionIfFails_ToolTip);
			this.checkBoxContinueToNextActionIfFails.UseVisualStyleBackColor = true;
			this.checkBoxContinueToNextActionIfFails.CheckedChanged += new System.EventHandler(this.anyCkeckBox_CheckedChanged);
			// 
			// labelDestinationFileExists
			// 
			this.labelDestinationFileExists.AutoSize = true;
			this.labelDestinationFileExists.Location = new System.Drawing.Point(76, 31);
			this.labelDestinationFileExists.Name = "labelDestinationFileExists";
			this.labelDestinationFileExists.Size = new System.Drawing.Size(61, 13);
			this.labelDestinationFileExists.TabIndex = 4;
            this.labelDestinationFileExists.Text = Resources.CopyActionControl_WhenTargetFileExists;
			// 
			// panelNoDestFile
			// 
			this.panelNoDestFile.Controls.Add(this.radioButtonNoneFile);
			this.panelNoDestFile.Controls.Add(this.radioButtonOverwriteFile);
			this.panelNoDestFile.Controls.Add(this.radioButtonRenameFile);
			this.panelNoDestFile.Location = new System.Drawing.Point(183, 26);
			this.panelNoDestFile.Name = "panelNoDestFile";
			this.panelNoDestFile.Size = new System.Drawing.Size(346, 23);
			this.panelNoDestFile.TabIndex = 5;
			// 
			// radioButtonNoneFile
			// 
			this.radioButtonNoneFile.AutoSize = true;
			this.radioButtonNoneFile.Checked = true;
			this.radioButtonNoneFile.Location = new System.Drawing.Point(0, 3);
			this.radioButtonNoneFile.Name = "radioButtonNoneFile";
            this.radioButtonNoneFile.Size = new System.Drawing.Size(77, 17);
			this.radioButtonNoneFile.TabIndex = 0;
			this.radioButtonNoneFile.TabStop = true;
            this.radioButtonNoneFile.Text = Resources.CopyActionControl_None;
            this.toolTips.SetToolTip(this.radioButtonNoneFile, Resources.CopyActionControl_None);
			this.radioButtonNoneFile.UseVisualStyleBackColor = true;
			this.radioButtonNoneFile.CheckedChanged += new System.EventHandler(this.anyCkeckBox_CheckedChanged);
			// 
			// radioButtonOverwriteFile
			// 
			this.radioButtonOverwriteFile.AutoSize = true;
			this.radioButtonOverwriteFile.Location = new System.Drawing.Point(162, 3);
			this.radioButtonOverwriteFile.Name = "radioButtonOverwriteFile";
            this.radioButtonOverwriteFile.Size = new System.Drawing.Size(70, 17);
			this.radioButtonOverwriteFile.TabIndex = 2;
            this.radioButtonOverwriteFile.Text = Resources.CopyActionControlDesigner_CopyActionControl_radioButtonOverwriteFile_Text;
            this.toolTips.SetToolTip(this.radioButtonOverwriteFile, Resources.CopyActionControlDesigner_CopyActionControl_radioButtonOverwriteFile_ToolTip);
			this.radioButtonOverwriteFile.UseVisualStyleBackColor = true;
			this.radioButtonOverwriteFile.CheckedChanged += new System.EventHandler(this.anyCkeckBox_CheckedChanged);
			// 
			// radioButtonRenameFile
			// 
			this.radioButtonRenameFile.AutoSize = true;
			this.radioButtonRenameFile.Location = new System.Drawing.Point(88, 3);
			this.radioButtonRenameFile.Name = "radioButtonRenameFile";
            this.radioButtonRenameFile.Size = new System.Drawing.Size(65, 17);
			this.radioButtonRenameFile.TabIndex = 1;
            this.radioButtonRenameFile.Text = Resources.CopyActionControlDesigner_CopyActionControl_radioButtonRenameFile_Text;
            this.toolTips.SetToolTip(this.radioButtonRenameFile, Resources.CopyActionControlDesigner_CopyActionControl_radioButtonRenameFile_ToolTip);
			this.radioButtonRenameFile.UseVisualStyleBackColor = true;
			this.radioButtonRenameFile.CheckedChanged += new System.EventHandler(this.anyCkeckBox_CheckedChanged);
			// 
			// labelNoDestFile
			// 
			this.labelNoDestFile.AutoSize = true;
			this.labelNoDestFile.Location = new System.Drawing.Point(3, 6);
			this.labelNoDestFile.Name = "labelNoDestFile";
			this.labelNoDestFile.Size = new System.Drawing.Size(46, 13);
			this.labelNoDestFile.TabIndex = 0;
            this.labelNoDestFile.Text = Resources.CopyActionControl_If;
			// 
			// CopyActionControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.Controls.Add(this.panelDetails);
			this.Controls.Add(this.panelSource);
			this.Name = "CopyActionControl";
			this.Size = new System.Drawing.Size(561, 204);
			this.panelSource.ResumeLayout(false);
			this.panelSource.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxMoveInvalid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxAdvanced)).EndInit();
			this.panelDetails.ResumeLayout(false);
			this.panelDetails.PerformLayout();
			this.groupBoxNoDestFolder.ResumeLayout(false);
			this.groupBoxNoDestFolder.PerformLayout();
			this.panelNoDestFolder.ResumeLayout(false);
			this.panelNoDestFolder.PerformLayout();
			this.panelNoDestFile.ResumeLayout(false);
			this.panelNoDestFile.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
