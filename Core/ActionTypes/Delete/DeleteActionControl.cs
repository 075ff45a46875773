/*
 * A WinForms panel that edits a DeleteAction's delete mode, its empty-folder flag and its
 * continue-on-failure flag. The constructor builds the controls and copies the action's values
 * into them through FillData. While that runs, loadingAction suppresses change notices. After
 * that, each user toggle raises ActionControlModified through a delegate field that is swapped
 * atomically. The input-files radio handler also enables the empty-folder checkbox, or locks it
 * on. The action itself changes only when the host calls SaveChanges, and IsValid accepts every
 * state.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Interfaces;
using Resources;

namespace Core.ActionTypes.Delete
{
    /// <summary>
    /// Settings panel for one DeleteAction; it edits the action only through SaveChanges, so
    /// toggling controls alone changes nothing on the action.
    /// </summary>
    public class DeleteActionControl : UserControl, IActionControl
    {
        private IContainer components;
        private Panel pnlControls;
        private PictureBox pImage;
        private ToolTip toolTip;
        private CheckBox chkContinueOnFailed;
        private CheckBox chkDelContaintingWhenEmpty;
        private Label lblFile;
        private Panel panel2;
        private RadioButton rdoContainingFolder;
        private RadioButton rdoFilesFromInput;
        /// <summary>
        /// The action being edited; FillData only reads it and SaveChanges only writes it.
        /// </summary>
        private DeleteAction deleteFileAction;
        /// <summary>
        /// Backing delegate for ActionControlModified, replaced only through the compare-and-swap
        /// loops in add and remove.
        /// </summary>
        private EventHandler fActionControlModified;
        /// <summary>
        /// Starts true so that checkbox and radio events raised while FillData loads values do not
        /// report a user modification.
        /// </summary>
        private bool loadingAction = true;

        /// <summary>
        /// FillData reads the action's properties right away, so a null action throws here.
        /// </summary>
        public DeleteActionControl(DeleteAction action)
        {
            this.InitializeComponent();
            deleteFileAction = action;
            // Must run before loadingAction is cleared, otherwise loading the saved values would
            // raise ActionControlModified.
            FillData();
            loadingAction = false;
        }

        /// <summary>
        /// components owns the tooltip, so disposing it also releases the ToolTip.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Only rdoFilesFromInput has a radio handler; because both radios share panel2, choosing
        /// either one fires that handler. Input files and continue-on-failure start checked, and
        /// the warning image starts hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlControls = new System.Windows.Forms.Panel();
            this.chkDelContaintingWhenEmpty = new System.Windows.Forms.CheckBox();
            this.lblFile = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.rdoContainingFolder = new System.Windows.Forms.RadioButton();
            this.rdoFilesFromInput = new System.Windows.Forms.RadioButton();
            this.chkContinueOnFailed = new System.Windows.Forms.CheckBox();
            this.pImage = new System.Windows.Forms.PictureBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.pnlControls.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pImage)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlControls
            // 
            this.pnlControls.AutoSize = true;
            this.pnlControls.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlControls.Controls.Add(this.chkDelContaintingWhenEmpty);
            this.pnlControls.Controls.Add(this.lblFile);
            this.pnlControls.Controls.Add( this.panel2 );
            this.pnlControls.Controls.Add(this.chkContinueOnFailed);
            this.pnlControls.Controls.Add(this.pImage);
            this.pnlControls.Location = new System.Drawing.Point(3, 2);
            this.pnlControls.Name = "pnlControls";
            this.pnlControls.Size = new System.Drawing.Size(555, 49);
            this.pnlControls.TabIndex = 0;
            // 
            // chkDelContaintingWhenEmpty
            // 
            this.chkDelContaintingWhenEmpty.AutoSize = true;
            this.chkDelContaintingWhenEmpty.Location = new System.Drawing.Point(58, 29);
            this.chkDelContaintingWhenEmpty.Name = "chkDelContaintingWhenEmpty";
            this.chkDelContaintingWhenEmpty.Size = new System.Drawing.Size(198, 17);
            this.chkDelContaintingWhenEmpty.TabIndex = 3;
            this.chkDelContaintingWhenEmpty.Text = "Delete containing folder if it is empty";
            this.chkDelContaintingWhenEmpty.UseVisualStyleBackColor = true;
            this.chkDelContaintingWhenEmpty.CheckedChanged += new System.EventHandler(this.anyCheckBox_CheckedChanged);
            // 
            // lblFile
            // 
            this.lblFile.AutoSize = true;
            this.lblFile.Location = new System.Drawing.Point(10, 8);
            this.lblFile.Name = "lblFile";
            this.lblFile.Size = new System.Drawing.Size(38, 13);
            this.lblFile.TabIndex = 0;
            this.lblFile.Text = "Delete";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.rdoContainingFolder);
            this.panel2.Controls.Add(this.rdoFilesFromInput);
            this.panel2.Location = new System.Drawing.Point(58, 5);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(198, 21);
            this.panel2.TabIndex = 1;
            // 
            // rdoContainingFolder
            // 
            this.rdoContainingFolder.AutoSize = true;
            this.rdoContainingFolder.Location = new System.Drawing.Point(91, 1); 
            this.rdoContainingFolder.Name = "rdoContainingFolder";
            this.rdoContainingFolder.Size = new System.Drawing.Size(104, 17);
            this.rdoContainingFolder.TabIndex = 1;
            this.rdoContainingFolder.Text = "Specified content";
            this.toolTip.SetToolTip(this.rdoContainingFolder, "Files configured in the \'Content\' module");
            this.rdoContainingFolder.UseVisualStyleBackColor = true;
            // 
            // rdoFilesFromInput
            // 
            this.rdoFilesFromInput.AutoSize = true;
            this.rdoFilesFromInput.Checked = true;
            this.rdoFilesFromInput.Location = new System.Drawing.Point(3, 1);
            this.rdoFilesFromInput.Name = "rdoFilesFromInput";
            this.rdoFilesFromInput.Size = new System.Drawing.Size(78, 17);
            this.rdoFilesFromInput.TabIndex = 0;
            this.rdoFilesFromInput.TabStop = true;
            this.rdoFilesFromInput.Text = "Input Files";
            this.toolTip.SetToolTip(this.rdoFilesFromInput, "Files from the Input (Object)");
            this.rdoFilesFromInput.UseVisualStyleBackColor = true;
            this.rdoFilesFromInput.CheckedChanged += new System.EventHandler(this.rdoFilesFromInput_CheckedChanged);
            // 
            // chkContinueOnFailed
            // 
            this.chkContinueOnFailed.AutoSize = true;
            this.chkContinueOnFailed.Checked = true;
            this.chkContinueOnFailed.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkContinueOnFailed.Location = new System.Drawing.Point(362, 7);
            this.chkContinueOnFailed.Name = "chkContinueOnFailed";
            this.chkContinueOnFailed.Size = new System.Drawing.Size(129, 17);
            this.chkContinueOnFailed.TabIndex = 2;
            this.chkContinueOnFailed.Text = "Continue if operation fails";
            this.toolTip.SetToolTip(this.chkContinueOnFailed, "Go to the next action if this operations fails");
            this.chkContinueOnFailed.UseVisualStyleBackColor = true;
            this.chkContinueOnFailed.CheckedChanged += new System.EventHandler(this.anyCheckBox_CheckedChanged);
            // 
            // pImage
            // 
            this.pImage.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pImage.Image = ResourceImages.GetErrorBitmap();
            this.pImage.Location = new System.Drawing.Point( 528, 6 );
            this.pImage.Margin = new System.Windows.Forms.Padding(0);
            this.pImage.Name = "warningTime";
            this.pImage.Size = new System.Drawing.Size(20, 20);
            this.pImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pImage.TabIndex = 20;
            this.pImage.TabStop = false;
            this.pImage.Visible = false;
            // 
            // DeleteActionControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.pnlControls);
            this.Name = "FileActionControl";
            this.Size = new System.Drawing.Size(561, 54);
            this.pnlControls.ResumeLayout(false);
            this.pnlControls.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pImage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private void FillData()
        {
            // The saved flag is set first, so that content mode, chosen below, forces it on and
            // locks it. Setting one radio button clears its sibling, so if DeleteMode is neither
            // value, both end up unchecked.
            chkDelContaintingWhenEmpty.Checked = deleteFileAction.DeleteContainingFolderWhenEmpty;
            // Trace for ContainingFolder: this line checks the content radio, which unchecks
            // rdoFilesFromInput. That runs its handler, which disables the empty-folder box and
            // sets it to true; the next line then sets an already false value. For FileOnly,
            // neither line changes the input radio, which starts checked, so the box stays
            // enabled.
            rdoContainingFolder.Checked = deleteFileAction.DeleteMode == DeleteAction.DeleteModes.ContainingFolder;
            rdoFilesFromInput.Checked = deleteFileAction.DeleteMode == DeleteAction.DeleteModes.FileOnly;
            chkContinueOnFailed.Checked = deleteFileAction.ContinueToNextActionIfFails;
            // In recycle mode the captions come from the resource cache; otherwise the hardcoded
            // delete wording stays.
            lblFile.Text = deleteFileAction.Recycle ? Captions.Cache.Core_DeleteActionControl_Recycle : "Delete";
            chkDelContaintingWhenEmpty.Text = deleteFileAction.Recycle ? Captions.Cache.Core_DeleteActionControl_EmptyFolderRecyclingOn : "Delete containing folder if it is empty";
        }

        #region Public Properties

        /// <summary>
        /// The control returns itself so the host can place it in its own layout.
        /// </summary>
        public UserControl UserControl { get { return this; } }

        public event EventHandler ActionControlModified
        {
            add
            {
                // Lock-free add: retries the combine until no other thread has swapped the
                // delegate in between.
                EventHandler initialHandler = this.fActionControlModified;
                EventHandler currentHandler;
                do
                {
                    currentHandler = initialHandler;
                    EventHandler newHandler = (EventHandler) Delegate.Combine(currentHandler, value);
                    // CompareExchange returns the value it found; if that is not currentHandler,
                    // another thread changed the field, and the loop retries with that newer
                    // value.
                    initialHandler = System.Threading.Interlocked.CompareExchange(ref this.fActionControlModified, newHandler, currentHandler);
                } while (initialHandler != currentHandler);
            }
            remove
            {
                // Same compare-and-swap loop as add; removing a handler that is not subscribed
                // leaves the list unchanged.
                EventHandler initialHandler = this.fActionControlModified;
                EventHandler currentHandler;
                do
                {
                    currentHandler = initialHandler;
                    EventHandler newHandler = (EventHandler) Delegate.Remove(currentHandler, value);
                    initialHandler = System.Threading.Interlocked.CompareExchange(ref this.fActionControlModified, newHandler, currentHandler);
                } while (initialHandler != currentHandler);
            }
        }

        private void OnFileActionControlModified()
        {
            // No subscribers means nothing to raise.
            if (this.fActionControlModified == null)
            {
                return;
            }
            this.fActionControlModified(this, EventArgs.Empty);
        }

        #endregion

        #region Public Methods
        public bool IsValid()
        {
            // No combination of these controls is rejected.
            return true;
        }

        /// <summary>
        /// Called by the host when it commits; until then, user edits stay in the controls only.
        /// </summary>
        public void SaveChanges()
        {
            // The panel shows a file-only and a containing-folder mode; any unchecked content
            // radio saves as FileOnly.
            deleteFileAction.DeleteMode = rdoContainingFolder.Checked ? DeleteAction.DeleteModes.ContainingFolder : DeleteAction.DeleteModes.FileOnly;
            deleteFileAction.DeleteContainingFolderWhenEmpty = chkDelContaintingWhenEmpty.Checked;
            deleteFileAction.ContinueToNextActionIfFails = chkContinueOnFailed.Checked;
        }

        #endregion

        #region Controls Events
        private void rdoFilesFromInput_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoFilesFromInput.Checked)
            {
                chkDelContaintingWhenEmpty.Enabled = true;
            } 
            else
            {
                // Content mode forces the empty-folder option on and locks it, so SaveChanges
                // always stores true for that mode.
                chkDelContaintingWhenEmpty.Enabled = false;
                // Setting Checked here also raises anyCheckBox_CheckedChanged if the box was
                // unchecked, so one user switch to content mode can raise ActionControlModified
                // twice.
                chkDelContaintingWhenEmpty.Checked = true;
            }

            // Enabling rules above still apply during loading; only the modification notice is
            // suppressed.
            if (loadingAction) 
                return;
            
            OnFileActionControlModified();
        }

        /// <summary>
        /// Shared handler for both checkboxes; it only signals a change.
        /// </summary>
        private void anyCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // This handler does no enabling logic; the radio handler alone controls whether the
            // empty-folder box is editable.
            if (!loadingAction)
                OnFileActionControlModified();
        }

        #endregion
    }
}
