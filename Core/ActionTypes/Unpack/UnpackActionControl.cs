/*
 * Edits an unpack action: the constructor copies the action's settings into checkboxes and a
 * folder text box, user edits raise ActionControlModified, and the values go back to the action
 * only when SaveChanges is called. The "%SameAsInput%" marker in TargetDirectory maps to the
 * same-as-input checkbox, which hides the custom-folder panel while checked. Validation is lazy:
 * edits set needsToValidate, and IsValid recomputes once, updates the error icon and label, then
 * returns the cached isValid until the next edit. isCreating makes the change handlers do nothing
 * while the constructor fills in the controls.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Interfaces;

namespace Core.ActionTypes.Unpack
{
    /// <summary>
    /// Unpack action control.
    /// </summary>
    public class UnpackActionControl : UserControl, IActionControl
    {
        #region Fields

        /// <summary>
        /// <see cref="ActionControlModified"/>
        /// </summary>
        private EventHandler actionControlModified;
        
        /// <summary>
        /// Specifies whether the controls are being instantiated.
        /// </summary>
        private bool isCreating = true;

        /// <summary>
        /// Specifies whether the configuration is valid.
        /// </summary>
        private bool isValid = true;

        /// <summary>
        /// Specifies whether the configuration should be validated.
        /// </summary>
        private bool needsToValidate;

        /// <summary>
        /// The action being configured.
        /// </summary>
        private UnpackAction action;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Panel panel1;

        private System.Windows.Forms.PictureBox picErrors;

        private System.Windows.Forms.ToolTip toolTip;

        private System.Windows.Forms.CheckBox chkContinueToNextActionIfFails;

        private System.Windows.Forms.Button btnBrowseFolder;

        private Core.HelperTextBox.HelperTextBox txtbxTargetFolder;

        private System.Windows.Forms.CheckBox chkTargetIsSameAsInput;

        private System.Windows.Forms.Label lblTargetFolder;

        private System.Windows.Forms.Panel panelCustomTarget;

        private System.Windows.Forms.CheckBox chkCreateFolderIfNoneExists;

        private System.Windows.Forms.CheckBox chkOverwrite;

        private System.Windows.Forms.Label lblErrors;

        /// <summary>
        /// InitializeComponent points this label's WriteToTextBox at txtbxTargetFolder.
        /// </summary>
        private Core.HelperTextBox.QuickDynamicNameAccessLabel quickDynamicNameAccessLabel;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="UnpackActionControl"/> class.
        /// </summary>
        /// <param name="action">
        /// The action.
        /// </param>
        public UnpackActionControl(UnpackAction action)
        {
            // The controls must exist before RefreshUIValues assigns their values.
            this.InitializeComponent();
            this.action = action;
            // Setting Checked and Text here fires the change handlers, but they return at once
            // because isCreating is still true, so no modified event is raised for loaded values.
            this.RefreshUIValues();
            // A freshly created action is checked on the first IsValid call, so an empty folder
            // gets flagged right away. A loaded action keeps the initial isValid of true until the
            // user edits something.
            this.needsToValidate = action.IsNew;
            // Cleared last, so only edits made after construction raise events and update the
            // error display.
            this.isCreating = false;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Disposes the objects that need to be disposed.
        /// </summary>
        /// <param name="disposing">Specifies whether we are disposing the objects.</param>
        protected override void Dispose(bool disposing)
        {
            // components owns the tooltip, so disposing it releases the tooltip too.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// This method is required for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.chkOverwrite = new System.Windows.Forms.CheckBox();
            this.panelCustomTarget = new System.Windows.Forms.Panel();
            this.quickDynamicNameAccessLabel = new Core.HelperTextBox.QuickDynamicNameAccessLabel();
            this.txtbxTargetFolder = new Core.HelperTextBox.HelperTextBox();
            this.lblErrors = new System.Windows.Forms.Label();
            this.chkCreateFolderIfNoneExists = new System.Windows.Forms.CheckBox();
            this.lblTargetFolder = new System.Windows.Forms.Label();
            this.btnBrowseFolder = new System.Windows.Forms.Button();
            this.chkTargetIsSameAsInput = new System.Windows.Forms.CheckBox();
            this.chkContinueToNextActionIfFails = new System.Windows.Forms.CheckBox();
            this.picErrors = new System.Windows.Forms.PictureBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.panel1.SuspendLayout();
            this.panelCustomTarget.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picErrors)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.AutoSize = true;
            this.panel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel1.Controls.Add(this.chkOverwrite);
            this.panel1.Controls.Add(this.panelCustomTarget);
            this.panel1.Controls.Add(this.chkTargetIsSameAsInput);
            this.panel1.Controls.Add(this.chkContinueToNextActionIfFails);
            this.panel1.Controls.Add(this.picErrors);
            this.panel1.Location = new System.Drawing.Point(3, 2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(555, 96);
            this.panel1.TabIndex = 0;
            // 
            // chkOverwrite
            // 
            this.chkOverwrite.AutoSize = true;
            this.chkOverwrite.Location = new System.Drawing.Point(189, 7);
            this.chkOverwrite.Name = "chkOverwrite";
            this.chkOverwrite.Size = new System.Drawing.Size(71, 17);
            this.chkOverwrite.TabIndex = 1;
            this.chkOverwrite.Text = "Overwrite";
            this.toolTip.SetToolTip(this.chkOverwrite, "Do we overwrite the file if already exists?");
            this.chkOverwrite.UseVisualStyleBackColor = true;
            this.chkOverwrite.CheckedChanged += new System.EventHandler(this.OptionCheckedChanged);
            // 
            // panelCustomTarget
            // 
            this.panelCustomTarget.Controls.Add(this.quickDynamicNameAccessLabel);
            this.panelCustomTarget.Controls.Add(this.lblErrors);
            this.panelCustomTarget.Controls.Add(this.chkCreateFolderIfNoneExists);
            this.panelCustomTarget.Controls.Add(this.lblTargetFolder);
            this.panelCustomTarget.Controls.Add(this.btnBrowseFolder);
            this.panelCustomTarget.Controls.Add(this.txtbxTargetFolder);
            this.panelCustomTarget.Location = new System.Drawing.Point(13, 24);
            this.panelCustomTarget.Name = "panelCustomTarget";
            this.panelCustomTarget.Size = new System.Drawing.Size(515, 69);
            this.panelCustomTarget.TabIndex = 3;
            this.panelCustomTarget.Visible = false;
            // 
            // quickDynamicNameAccessLabel
            // 
            this.quickDynamicNameAccessLabel.AutoSize = true;
            this.quickDynamicNameAccessLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.quickDynamicNameAccessLabel.BackColor = System.Drawing.Color.Transparent;
            this.quickDynamicNameAccessLabel.Location = new System.Drawing.Point(416, 5);
            this.quickDynamicNameAccessLabel.Name = "quickDynamicNameAccessLabel";
            this.quickDynamicNameAccessLabel.Size = new System.Drawing.Size(20, 20);
            this.quickDynamicNameAccessLabel.TabIndex = 24;
            this.quickDynamicNameAccessLabel.WriteToTextBox = this.txtbxTargetFolder;
            // 
            // txtbxTargetFolder
            // 
            this.txtbxTargetFolder.AcceptsReturn = true;
            this.txtbxTargetFolder.BackColor = System.Drawing.SystemColors.Window;
            this.txtbxTargetFolder.Location = new System.Drawing.Point(68, 5);
            this.txtbxTargetFolder.Name = "txtbxTargetFolder";
            this.txtbxTargetFolder.Size = new System.Drawing.Size(346, 20);
            this.txtbxTargetFolder.TabIndex = 1;
            this.txtbxTargetFolder.TextChanged += new System.EventHandler(this.AnyValueChanged);
            // 
            // lblErrors
            // 
            this.lblErrors.AutoEllipsis = true;
            this.lblErrors.ForeColor = System.Drawing.Color.Red;
            this.lblErrors.Location = new System.Drawing.Point(7, 50);
            this.lblErrors.Name = "lblErrors";
            this.lblErrors.Size = new System.Drawing.Size(446, 14);
            this.lblErrors.TabIndex = 23;
            this.lblErrors.Text = "This is a multi-line tooltip. This should be two lines to show the multi-line abi" +
    "lity.";
            this.lblErrors.Visible = false;
            // 
            // chkCreateFolderIfNoneExists
            // 
            this.chkCreateFolderIfNoneExists.AutoSize = true;
            this.chkCreateFolderIfNoneExists.Location = new System.Drawing.Point(68, 31);
            this.chkCreateFolderIfNoneExists.Name = "chkCreateFolderIfNoneExists";
            this.chkCreateFolderIfNoneExists.Size = new System.Drawing.Size(86, 17);
            this.chkCreateFolderIfNoneExists.TabIndex = 4;
            this.chkCreateFolderIfNoneExists.Text = "Create folder";
            this.toolTip.SetToolTip(this.chkCreateFolderIfNoneExists, "Create the folder specified above if it does not exist.");
            this.chkCreateFolderIfNoneExists.UseVisualStyleBackColor = true;
            this.chkCreateFolderIfNoneExists.CheckedChanged += new System.EventHandler(this.AnyValueChanged);
            // 
            // lblTargetFolder
            // 
            this.lblTargetFolder.AutoSize = true;
            this.lblTargetFolder.Location = new System.Drawing.Point(7, 8);
            this.lblTargetFolder.Name = "lblTargetFolder";
            this.lblTargetFolder.Size = new System.Drawing.Size(55, 13);
            this.lblTargetFolder.TabIndex = 0;
            this.lblTargetFolder.Text = "Directory:";
            // 
            // btnBrowseFolder
            // 
            this.btnBrowseFolder.Location = new System.Drawing.Point(437, 3);
            this.btnBrowseFolder.Name = "btnBrowseFolder";
            this.btnBrowseFolder.Size = new System.Drawing.Size(75, 23);
            this.btnBrowseFolder.TabIndex = 2;
            this.btnBrowseFolder.Text = "Browse...";
            this.btnBrowseFolder.UseVisualStyleBackColor = true;
            this.btnBrowseFolder.Click += new System.EventHandler(this.BtnBrowseClick);
            // 
            // chkTargetIsSameAsInput
            // 
            this.chkTargetIsSameAsInput.AutoSize = true;
            this.chkTargetIsSameAsInput.Checked = true;
            this.chkTargetIsSameAsInput.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkTargetIsSameAsInput.Location = new System.Drawing.Point(13, 7);
            this.chkTargetIsSameAsInput.Name = "chkTargetIsSameAsInput";
            this.chkTargetIsSameAsInput.Size = new System.Drawing.Size(134, 17);
            this.chkTargetIsSameAsInput.TabIndex = 0;
            this.chkTargetIsSameAsInput.Text = "The same as input file.";
            this.toolTip.SetToolTip(this.chkTargetIsSameAsInput, "The target will be the same as the input file and the \r\ninput file will be change" +
        "d (will end up in this directory).");
            this.chkTargetIsSameAsInput.UseVisualStyleBackColor = true;
            this.chkTargetIsSameAsInput.CheckedChanged += new System.EventHandler(this.ChkTargetIsSameAsInputCheckedChanged);
            // 
            // chkContinueToNextActionIfFails
            // 
            this.chkContinueToNextActionIfFails.AutoSize = true;
            this.chkContinueToNextActionIfFails.Checked = true;
            this.chkContinueToNextActionIfFails.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkContinueToNextActionIfFails.Location = new System.Drawing.Point(315, 7);
            this.chkContinueToNextActionIfFails.Name = "chkContinueToNextActionIfFails";
            this.chkContinueToNextActionIfFails.Size = new System.Drawing.Size(129, 17);
            this.chkContinueToNextActionIfFails.TabIndex = 2;
            this.chkContinueToNextActionIfFails.Text = "Continue on fail action";
            this.toolTip.SetToolTip(this.chkContinueToNextActionIfFails, "Uncheck if you want the batching to stop on this acction if it fails.");
            this.chkContinueToNextActionIfFails.UseVisualStyleBackColor = true;
            this.chkContinueToNextActionIfFails.CheckedChanged += new System.EventHandler(this.OptionCheckedChanged);
            // 
            // picErrors
            // 
            this.picErrors.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picErrors.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.picErrors.Image = ResourceImages.GetErrorBitmap();
            this.picErrors.Location = new System.Drawing.Point(528, 6);
            this.picErrors.Margin = new System.Windows.Forms.Padding(0);
            this.picErrors.Name = "picErrors";
            this.picErrors.Size = new System.Drawing.Size(20, 20);
            this.picErrors.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picErrors.TabIndex = 20;
            this.picErrors.TabStop = false;
            this.picErrors.Visible = false;
            // 
            // UnpackActionControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.panel1);
            this.Name = "UnpackActionControl";
            this.Size = new System.Drawing.Size(561, 101);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panelCustomTarget.ResumeLayout(false);
            this.panelCustomTarget.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picErrors)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Refreshes the UI with the values of the model object.
        /// </summary>
        private void RefreshUIValues()
        {
            // Any other value, including an empty string, is treated as a custom folder path.
            var isTargetSameAsInput = this.action.TargetDirectory == "%SameAsInput%";
            // In same-as-input mode the text box is left blank, so the marker string never appears
            // as a folder path.
            this.txtbxTargetFolder.Text = isTargetSameAsInput ? string.Empty : this.action.TargetDirectory;
            this.chkTargetIsSameAsInput.Checked = isTargetSameAsInput;
            // Visibility is set directly here because ChkTargetIsSameAsInputCheckedChanged returns
            // early during construction.
            this.panelCustomTarget.Visible = !this.chkTargetIsSameAsInput.Checked;
            this.chkOverwrite.Checked = this.action.Overwrite;
            this.chkCreateFolderIfNoneExists.Checked = this.action.CreateFolder;
            this.chkContinueToNextActionIfFails.Checked = this.action.ContinueToNextActionIfFails;
        }
        
        /// <summary>
        /// Gets the user control.
        /// </summary>
        public UserControl UserControl
        {
            get { return this; }
        }

        /// <summary>
        /// Occurs when the action control has modified the configuration.
        /// </summary>
        public event EventHandler ActionControlModified
        {
            add { this.actionControlModified += value; }
            remove { this.actionControlModified -= value; }
        }

        /// <summary>
        /// Raises the action control modified event.
        /// </summary>
        private void RaiseActionControlModified()
        {
            if (this.actionControlModified != null)
            {
                this.actionControlModified(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Specifies whether the configuration is valid,
        /// if not this method will update the UI tu put the appropriate message.
        /// </summary>
        /// <returns>
        /// True if valid.
        /// </returns>
        public bool IsValid()
        {
            // With no edit since the last check, the cached result is returned and the error
            // display is left as it is.
            if (!this.needsToValidate)
            {
                return this.isValid;
            }

            string message;
            // When the settings are valid, message is empty, so the label and tooltip below are
            // cleared.
            this.isValid = IsValidSettings(out message);
            if (!this.isCreating)
            {
                // The error icon and label are shown or hidden only after construction. A check
                // that runs during construction still stores its result in isValid.
                this.picErrors.Visible = !this.isValid;
                this.lblErrors.Visible = !this.isValid;
                this.lblErrors.Text = message;
                this.toolTip.SetToolTip(this.picErrors, message);
            }

            // Reset so repeated IsValid calls from the host reuse the result instead of checking
            // the folder again.
            this.needsToValidate = false;
            return this.isValid;
        }

        /// <summary>
        /// Check whether the UI values are valid.
        /// </summary>
        /// <param name="message">
        /// The message.
        /// </param>
        /// <returns>
        /// True if valid.
        /// </returns>
        private bool IsValidSettings(out string message)
        {
            message = string.Empty;

            // Same-as-input needs no folder check, because DoAction takes the folder from each
            // input file's path when it runs.
            if (this.chkTargetIsSameAsInput.Checked)
            {
                return true;
            }

            // The unsaved text box and checkbox values are checked, not the action's stored ones,
            // so errors show before SaveChanges.
            return this.action.IsValid(this.txtbxTargetFolder.Text, this.chkCreateFolderIfNoneExists.Checked, out message);
        }
        
        /// <summary>
        /// Saves the changes on the action.
        /// </summary>
        public void SaveChanges()
        {
            // Writes the marker back when the checkbox is checked, so any text still in the hidden
            // text box is dropped.
            this.action.TargetDirectory = this.chkTargetIsSameAsInput.Checked ? "%SameAsInput%" : this.txtbxTargetFolder.Text;
            this.action.Overwrite = this.chkOverwrite.Checked;
            this.action.CreateFolder = this.chkCreateFolderIfNoneExists.Checked;
            this.action.ContinueToNextActionIfFails = this.chkContinueToNextActionIfFails.Checked;
            // Clearing IsNew means a control built later for this action will not force validation
            // when it opens.
            this.action.IsNew = false;
        }

        /// <summary>
        /// Button browse for the target folders of the controls.
        /// </summary>
        /// <param name="sender">Invoked by.</param>
        /// <param name="e">Arguments.</param>
        private void BtnBrowseClick(object sender, EventArgs e)
        {
            using (var dlg = new FolderBrowserDialog())
            {
                // The dialog opens at the current text. On cancel the text box is left unchanged.
                dlg.SelectedPath = this.txtbxTargetFolder.Text;
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // Setting Text fires TextChanged, so AnyValueChanged raises the modified event
                    // and revalidates.
                    this.txtbxTargetFolder.Text = dlg.SelectedPath;
                }
            }
        }

        /// <summary>
        /// Any relevant values changed.
        /// </summary>
        /// <param name="sender">
        /// Invoked by.
        /// </param>
        /// <param name="e">
        /// Arguments.
        /// </param>
        private void AnyValueChanged(object sender, EventArgs e)
        {
            // Also covers TextChanged and CheckedChanged fired while the constructor is filling
            // the controls.
            if (this.isCreating)
            {
                return;
            }

            // A text or create-folder edit marks the settings for revalidation, tells listeners,
            // and then refreshes the error display at once.
            this.needsToValidate = true;
            // isCreating is false at this point, so every edit raises the modified event.
            if (!this.isCreating)
            {
                this.RaiseActionControlModified();
            }

            // Runs after listeners are told of the change and shows the new error state at once,
            // because needsToValidate is now set.
            this.IsValid();
        }

        /// <summary>
        /// The event for the target changed.
        /// </summary>
        /// <param name="sender">
        /// Who invoked.
        /// </param>
        /// <param name="e">
        /// Arguments.
        /// </param>
        private void ChkTargetIsSameAsInputCheckedChanged(object sender, EventArgs e)
        {
            if (this.isCreating)
            {
                return;
            }

            this.needsToValidate = true;
            // Checking the box hides the folder text box, browse button and create-folder box.
            // Unchecking shows them again.
            this.panelCustomTarget.Visible = !this.chkTargetIsSameAsInput.Checked;
            if (!this.isCreating)
            {
                this.RaiseActionControlModified();
            }

            // Switching to same-as-input clears any folder error, because IsValidSettings returns
            // true in that mode.
            this.IsValid();
        }

        /// <summary>
        /// An option check box changed.
        /// </summary>
        /// <param name="sender">
        /// Invoked by.
        /// </param>
        /// <param name="e">
        /// Arguments.
        /// </param>
        private void OptionCheckedChanged(object sender, EventArgs e)
        {
            // Overwrite and continue-on-fail changes only raise the modified event. The create-folder
            // box goes to AnyValueChanged instead, since it decides whether a missing folder is valid.
            if (!this.isCreating)
            {
                this.RaiseActionControlModified();
            }
        }
        #endregion
    }
}
