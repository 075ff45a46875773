/*
 * Edits one ImageResizeAction through a WinForms panel. The constructor builds the controls,
 * copies the action's values into them, and only then sets _loaded. From that point the change
 * handlers raise ActionControlModified. Edits to the target folder options mark the control for
 * revalidation, and IsValid shows or hides the error label and icon. ConfigureByResizeUnit keeps
 * the width, height and percent-side inputs consistent with the aspect-ratio lock and the chosen
 * unit. SaveChanges writes every control back to the action.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Core.HelperTextBox;
using Interfaces;

namespace Core.ActionTypes.ImageResize
{
    public class ImageResizeActionControl : UserControl, IActionControl
    {
        private IContainer components;
        private HelperTextBox.HelperTextBox txtTargetFolder;
        private Label label3;
        private Panel panelMainArea;
        private PictureBox picError;
        private ToolTip tipBottom;
        private CheckBox chkContinueIfFails;
        private Label lblError;
        private QuickDynamicNameAccessLabel dynamicNamesLabel1;
        private Label label4;
        private Label label6;
        private NumericUpDown numHeight;
        private NumericUpDown numWidth;
        private CheckBox chkLockAspectRatio;
        private ComboBox cboResizeUnit;
        private Panel panelPercentSide;
        private RadioButton rdoPercentOfHeight;
        private RadioButton rdoPercentOfWidth;
        private Button btnBrowse;
        private CheckBox chkOriginalFileNotNeeded;
        private Panel panelPathOptions;
        private CheckBox chkMoveToNextAction;
        private TrackBar tbrQuality;
        private ComboBox cboCodec;
        private Label label2;
        private Label lblCodec;
        private Label label1;
        private Label label5;

        /// <summary>
        /// Stays false while the constructor populates the controls, so handlers fired by those
        /// assignments neither raise ActionControlModified nor touch the error display.
        /// </summary>
        private bool _loaded;
        private ImageResizeAction _action;
        /// <summary>
        /// When false, IsValid returns the cached _valid without checking again. Target-folder
        /// edits and the Browse button set it.
        /// </summary>
        private bool _mustValidate = false;
        private bool _valid = true;

        /// <summary>
        /// PopulateFields must run before _loaded is set, or filling the controls would report the
        /// action as modified. A new action starts with _mustValidate true, so the first IsValid
        /// call checks it.
        /// </summary>
        public ImageResizeActionControl(ImageResizeAction action)
        {
            InitializeComponent();
            this._action = action;
            PopulateFields();
            this._mustValidate = action.IsNew;
            _loaded = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label3 = new System.Windows.Forms.Label();
            this.panelMainArea = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblCodec = new System.Windows.Forms.Label();
            this.tbrQuality = new System.Windows.Forms.TrackBar();
            this.cboCodec = new System.Windows.Forms.ComboBox();
            this.chkMoveToNextAction = new System.Windows.Forms.CheckBox();
            this.panelPathOptions = new System.Windows.Forms.Panel();
            this.txtTargetFolder = new Core.HelperTextBox.HelperTextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.dynamicNamesLabel1 = new Core.HelperTextBox.QuickDynamicNameAccessLabel();
            this.chkOriginalFileNotNeeded = new System.Windows.Forms.CheckBox();
            this.panelPercentSide = new System.Windows.Forms.Panel();
            this.rdoPercentOfHeight = new System.Windows.Forms.RadioButton();
            this.rdoPercentOfWidth = new System.Windows.Forms.RadioButton();
            this.cboResizeUnit = new System.Windows.Forms.ComboBox();
            this.chkLockAspectRatio = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.numWidth = new System.Windows.Forms.NumericUpDown();
            this.numHeight = new System.Windows.Forms.NumericUpDown();
            this.chkContinueIfFails = new System.Windows.Forms.CheckBox();
            this.lblError = new System.Windows.Forms.Label();
            this.picError = new System.Windows.Forms.PictureBox();
            this.tipBottom = new System.Windows.Forms.ToolTip(this.components);
            this.panelMainArea.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbrQuality)).BeginInit();
            this.panelPathOptions.SuspendLayout();
            this.panelPercentSide.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picError)).BeginInit();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 6);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(73, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "Target folder:";
            // 
            // panelMainArea
            // 
            this.panelMainArea.Controls.Add(this.label5);
            this.panelMainArea.Controls.Add(this.label1);
            this.panelMainArea.Controls.Add(this.label2);
            this.panelMainArea.Controls.Add(this.lblCodec);
            this.panelMainArea.Controls.Add(this.tbrQuality);
            this.panelMainArea.Controls.Add(this.cboCodec);
            this.panelMainArea.Controls.Add(this.chkMoveToNextAction);
            this.panelMainArea.Controls.Add(this.panelPathOptions);
            this.panelMainArea.Controls.Add(this.chkOriginalFileNotNeeded);
            this.panelMainArea.Controls.Add(this.panelPercentSide);
            this.panelMainArea.Controls.Add(this.cboResizeUnit);
            this.panelMainArea.Controls.Add(this.chkLockAspectRatio);
            this.panelMainArea.Controls.Add(this.label6);
            this.panelMainArea.Controls.Add(this.label4);
            this.panelMainArea.Controls.Add(this.numWidth);
            this.panelMainArea.Controls.Add(this.numHeight);
            this.panelMainArea.Controls.Add(this.chkContinueIfFails);
            this.panelMainArea.Controls.Add(this.lblError);
            this.panelMainArea.Controls.Add(this.picError);
            this.panelMainArea.Location = new System.Drawing.Point(3, 2);
            this.panelMainArea.Name = "panelMainArea";
            this.panelMainArea.Size = new System.Drawing.Size(555, 194);
            this.panelMainArea.TabIndex = 0;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Location = new System.Drawing.Point(481, 84);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(29, 13);
            this.label5.TabIndex = 12;
            this.label5.Text = "Best";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(365, 84);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(27, 13);
            this.label1.TabIndex = 11;
            this.label1.Text = "Low";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(307, 62);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(42, 13);
            this.label2.TabIndex = 9;
            this.label2.Text = "Quality";
            // 
            // lblCodec
            // 
            this.lblCodec.AutoSize = true;
            this.lblCodec.Location = new System.Drawing.Point(307, 36);
            this.lblCodec.Name = "lblCodec";
            this.lblCodec.Size = new System.Drawing.Size(42, 13);
            this.lblCodec.TabIndex = 7;
            this.lblCodec.Text = "Codec";
            // 
            // tbrQuality
            // 
            this.tbrQuality.AutoSize = false;
            this.tbrQuality.BackColor = System.Drawing.Color.White;
            this.tbrQuality.Location = new System.Drawing.Point(368, 62);
            this.tbrQuality.Maximum = 100;
            this.tbrQuality.Minimum = 5;
            this.tbrQuality.Name = "tbrQuality";
            this.tbrQuality.Size = new System.Drawing.Size(138, 22);
            this.tbrQuality.TabIndex = 10;
            this.tbrQuality.TickFrequency = 12;
            this.tbrQuality.Value = 100;
            this.tbrQuality.ValueChanged += new System.EventHandler(this.tbrQuality_ValueChanged);
            // 
            // cboCodec
            // 
            this.cboCodec.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCodec.FormattingEnabled = true;
            this.cboCodec.Items.AddRange(new object[] {
            "Original",
            "Jpeg",
            "Bitmap",
            "GIF",
            "Png",
            "Tiff"});
            this.cboCodec.Location = new System.Drawing.Point(368, 33);
            this.cboCodec.Name = "cboCodec";
            this.cboCodec.Size = new System.Drawing.Size(138, 21);
            this.cboCodec.TabIndex = 8;
            this.cboCodec.SelectedIndexChanged += new System.EventHandler(this.cboCodec_SelectedIndexChanged);
            // 
            // chkMoveToNextAction
            // 
            this.chkMoveToNextAction.AutoSize = true;
            this.chkMoveToNextAction.Checked = true;
            this.chkMoveToNextAction.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkMoveToNextAction.Location = new System.Drawing.Point(7, 149);
            this.chkMoveToNextAction.Name = "chkMoveToNextAction";
            this.chkMoveToNextAction.Size = new System.Drawing.Size(159, 17);
            this.chkMoveToNextAction.TabIndex = 15;
            this.chkMoveToNextAction.Text = "Move new file to next action";
            this.tipBottom.SetToolTip(this.chkMoveToNextAction, "If OFF, location of the original file will be used in following actions.");
            this.chkMoveToNextAction.UseVisualStyleBackColor = true;
            this.chkMoveToNextAction.CheckedChanged += new System.EventHandler(this.option_CheckedChanged);
            // 
            // panelPathOptions
            // 
            this.panelPathOptions.Controls.Add(this.label3);
            this.panelPathOptions.Controls.Add(this.txtTargetFolder);
            this.panelPathOptions.Controls.Add(this.btnBrowse);
            this.panelPathOptions.Controls.Add(this.dynamicNamesLabel1);
            this.panelPathOptions.Location = new System.Drawing.Point(21, 113);
            this.panelPathOptions.Name = "panelPathOptions";
            this.panelPathOptions.Size = new System.Drawing.Size(519, 30);
            this.panelPathOptions.TabIndex = 14;
            // 
            // txtTargetFolder
            // 
            this.txtTargetFolder.AcceptsReturn = true;
            this.txtTargetFolder.Location = new System.Drawing.Point(82, 3);
            this.txtTargetFolder.Name = "txtTargetFolder";
            this.txtTargetFolder.Size = new System.Drawing.Size(328, 20);
            this.txtTargetFolder.TabIndex = 1;
            this.txtTargetFolder.TextChanged += new System.EventHandler(this.action_ControlChanged);
            this.txtTargetFolder.Leave += new System.EventHandler(this.txtTargetFolder_Leave);
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(431, 1);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(75, 23);
            this.btnBrowse.TabIndex = 3;
            this.btnBrowse.Text = "Browse...";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // dynamicNamesLabel1
            // 
            this.dynamicNamesLabel1.AutoSize = true;
            this.dynamicNamesLabel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.dynamicNamesLabel1.BackColor = System.Drawing.Color.Transparent;
            this.dynamicNamesLabel1.Location = new System.Drawing.Point(410, 3);
            this.dynamicNamesLabel1.Name = "dynamicNamesLabel1";
            this.dynamicNamesLabel1.Size = new System.Drawing.Size(20, 20);
            this.dynamicNamesLabel1.TabIndex = 2;
            this.dynamicNamesLabel1.WriteToTextBox = this.txtTargetFolder;
            // 
            // chkOriginalFileNotNeeded
            // 
            this.chkOriginalFileNotNeeded.AutoSize = true;
            this.chkOriginalFileNotNeeded.Location = new System.Drawing.Point(6, 90);
            this.chkOriginalFileNotNeeded.Name = "chkOriginalFileNotNeeded";
            this.chkOriginalFileNotNeeded.Size = new System.Drawing.Size(228, 17);
            this.chkOriginalFileNotNeeded.TabIndex = 13;
            this.chkOriginalFileNotNeeded.Text = "Save in target folder with the same filename";
            this.chkOriginalFileNotNeeded.UseVisualStyleBackColor = true;
            this.chkOriginalFileNotNeeded.CheckedChanged += new System.EventHandler(this.chkOriginalFileNotNeeded_CheckedChanged);
            // 
            // panelPercentSide
            // 
            this.panelPercentSide.Controls.Add(this.rdoPercentOfHeight);
            this.panelPercentSide.Controls.Add(this.rdoPercentOfWidth);
            this.panelPercentSide.Location = new System.Drawing.Point(4, 34);
            this.panelPercentSide.Name = "panelPercentSide";
            this.panelPercentSide.Size = new System.Drawing.Size(18, 46);
            this.panelPercentSide.TabIndex = 1;
            this.panelPercentSide.Visible = false;
            // 
            // rdoPercentOfHeight
            // 
            this.rdoPercentOfHeight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.rdoPercentOfHeight.AutoSize = true;
            this.rdoPercentOfHeight.Location = new System.Drawing.Point(3, 28);
            this.rdoPercentOfHeight.Name = "rdoPercentOfHeight";
            this.rdoPercentOfHeight.Size = new System.Drawing.Size(14, 13);
            this.rdoPercentOfHeight.TabIndex = 1;
            this.rdoPercentOfHeight.UseVisualStyleBackColor = true;
            this.rdoPercentOfHeight.CheckedChanged += new System.EventHandler(this.rdoPercentSide_CheckedChanged);
            // 
            // rdoPercentOfWidth
            // 
            this.rdoPercentOfWidth.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.rdoPercentOfWidth.AutoSize = true;
            this.rdoPercentOfWidth.Checked = true;
            this.rdoPercentOfWidth.Location = new System.Drawing.Point(3, 2);
            this.rdoPercentOfWidth.Name = "rdoPercentOfWidth";
            this.rdoPercentOfWidth.Size = new System.Drawing.Size(14, 13);
            this.rdoPercentOfWidth.TabIndex = 0;
            this.rdoPercentOfWidth.TabStop = true;
            this.rdoPercentOfWidth.UseVisualStyleBackColor = true;
            this.rdoPercentOfWidth.CheckedChanged += new System.EventHandler(this.rdoPercentSide_CheckedChanged);
            // 
            // cboResizeUnit
            // 
            this.cboResizeUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboResizeUnit.FormattingEnabled = true;
            this.cboResizeUnit.Items.AddRange(new object[] {
            "Percent",
            "Pixels"});
            this.cboResizeUnit.Location = new System.Drawing.Point(184, 59);
            this.cboResizeUnit.Name = "cboResizeUnit";
            this.cboResizeUnit.Size = new System.Drawing.Size(86, 21);
            this.cboResizeUnit.TabIndex = 6;
            this.cboResizeUnit.SelectedIndexChanged += new System.EventHandler(this.cboResizeUnit_SelectedIndexChanged);
            // 
            // chkLockAspectRatio
            // 
            this.chkLockAspectRatio.AutoSize = true;
            this.chkLockAspectRatio.Location = new System.Drawing.Point(6, 10);
            this.chkLockAspectRatio.Name = "chkLockAspectRatio";
            this.chkLockAspectRatio.Size = new System.Drawing.Size(124, 17);
            this.chkLockAspectRatio.TabIndex = 0;
            this.chkLockAspectRatio.Text = "Maintain aspect ratio";
            this.chkLockAspectRatio.UseVisualStyleBackColor = true;
            this.chkLockAspectRatio.CheckedChanged += new System.EventHandler(this.chkLockAspectRatio_CheckedChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(23, 62);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(41, 13);
            this.label6.TabIndex = 4;
            this.label6.Text = "Height:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(23, 36);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(38, 13);
            this.label4.TabIndex = 2;
            this.label4.Text = "Width:";
            // 
            // numWidth
            // 
            this.numWidth.Location = new System.Drawing.Point(92, 34);
            this.numWidth.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.numWidth.Name = "numWidth";
            this.numWidth.Size = new System.Drawing.Size(86, 20);
            this.numWidth.TabIndex = 3;
            this.numWidth.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numWidth.ValueChanged += new System.EventHandler(this.numWidth_ValueChanged);
            // 
            // numHeight
            // 
            this.numHeight.Location = new System.Drawing.Point(92, 60);
            this.numHeight.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.numHeight.Name = "numHeight";
            this.numHeight.Size = new System.Drawing.Size(86, 20);
            this.numHeight.TabIndex = 5;
            this.numHeight.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numHeight.ValueChanged += new System.EventHandler(this.numHeight_ValueChanged);
            // 
            // chkContinueIfFails
            // 
            this.chkContinueIfFails.AutoSize = true;
            this.chkContinueIfFails.Checked = true;
            this.chkContinueIfFails.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkContinueIfFails.Location = new System.Drawing.Point(310, 149);
            this.chkContinueIfFails.Name = "chkContinueIfFails";
            this.chkContinueIfFails.Size = new System.Drawing.Size(129, 17);
            this.chkContinueIfFails.TabIndex = 16;
            this.chkContinueIfFails.Text = "Continue if problems";
            this.tipBottom.SetToolTip(this.chkContinueIfFails, "If the action fails, OFF = stop, ON = continue.\r\nOn = no popups or stopping (gre" +
        "at for running unattended).");
            this.chkContinueIfFails.UseVisualStyleBackColor = true;
            this.chkContinueIfFails.CheckedChanged += new System.EventHandler(this.option_CheckedChanged);
            // 
            // lblError
            // 
            this.lblError.AutoEllipsis = true;
            this.lblError.ForeColor = System.Drawing.Color.Red;
            this.lblError.Location = new System.Drawing.Point(3, 169);
            this.lblError.Name = "lblError";
            this.lblError.Size = new System.Drawing.Size(534, 14);
            this.lblError.TabIndex = 17;
            this.lblError.Text = "(Error)";
            this.lblError.Visible = false;
            // 
            // picError
            // 
            this.picError.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picError.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.picError.Image = ResourceImages.GetErrorBitmap();
            this.picError.Location = new System.Drawing.Point(530, 5);
            this.picError.Margin = new System.Windows.Forms.Padding(0);
            this.picError.Name = "picError";
            this.picError.Size = new System.Drawing.Size(20, 20);
            this.picError.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picError.TabIndex = 19;
            this.picError.TabStop = false;
            this.picError.Visible = false;
            // 
            // ImageResizeActionControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.panelMainArea);
            this.Name = "ImageResizeActionControl";
            this.Size = new System.Drawing.Size(561, 199);
            this.panelMainArea.ResumeLayout(false);
            this.panelMainArea.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbrQuality)).EndInit();
            this.panelPathOptions.ResumeLayout(false);
            this.panelPathOptions.PerformLayout();
            this.panelPercentSide.ResumeLayout(false);
            this.panelPercentSide.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picError)).EndInit();
            this.ResumeLayout(false);
        }

        public event EventHandler ActionControlModified;

        private void action_Modified()
        {
            // With no subscribers there is nothing to notify.
            if (ActionControlModified == null) return;
            ActionControlModified(this, EventArgs.Empty);
        }

        #region IActionControl Members

        /// <summary>
        /// Compares the combo index with the enum value, so the item order "Percent", "Pixels" in
        /// InitializeComponent must follow the ResizeUnits numbering.
        /// </summary>
        bool unitIsPixels
        {
            get { return cboResizeUnit.SelectedIndex == (int)ImageResizeAction.ResizeUnits.Pixels; }
        }

        bool unitIsPercent
        {
            get { return cboResizeUnit.SelectedIndex == (int)ImageResizeAction.ResizeUnits.Percents; }
        }

        /// <summary>
        /// Fills the controls from the action. A stored Width of 0 in locked-percent mode means the
        /// height side was chosen; for example Width 0 and Height 50 selects the height radio for
        /// 50%. NumericUpDown rejects values outside 0 to 99999, and the quality TrackBar rejects
        /// values outside 5 to 100.
        /// </summary>
        void PopulateFields()
        {
            chkContinueIfFails.Checked = _action.ContinueToNextActionIfFails;
            cboResizeUnit.SelectedIndex = (int)_action.ResizeUnit;
            chkLockAspectRatio.Checked = _action.MaintainAspectRatio;
            // Same index-to-enum dependency as the resize unit: the cboCodec item order must
            // follow the Codecs values.
            cboCodec.SelectedIndex = (int) _action.Codec;
            tbrQuality.Value = _action.Quality;
            numWidth.Value = _action.Width;
            numHeight.Value = _action.Height;
            panelPercentSide.Visible =
                chkLockAspectRatio.Checked && _action.ResizeUnit == ImageResizeAction.ResizeUnits.Percents;
            rdoPercentOfHeight.Checked =
                panelPercentSide.Visible && _action.Width == 0;
            rdoPercentOfWidth.Checked = !rdoPercentOfHeight.Checked;
            // A null or empty TargetFolder means saving beside the original under the same
            // filename, so the path panel is disabled.
            chkOriginalFileNotNeeded.Checked = string.IsNullOrEmpty(_action.TargetFolder);
            panelPathOptions.Enabled = !chkOriginalFileNotNeeded.Checked;
            txtTargetFolder.Text = _action.TargetFolder;
            chkContinueIfFails.Checked = _action.ContinueToNextActionIfFails;
            chkMoveToNextAction.Checked = _action.MoveNewFileToNextAction;
        }

        public UserControl UserControl
        {
            get { return this; }
        }

        /// <summary>
        /// Checks again only when flagged. The error widgets are updated only after loading, and
        /// the flag is then cleared so later calls reuse the result.
        /// </summary>
        public bool IsValid()
        {
            if (!_mustValidate) return _valid;

            string message;
            _valid = ValidateFields(out message);
            if (_loaded)
            {
                picError.Visible = !_valid;
                lblError.Visible = !_valid;
                lblError.Text = message;
                tipBottom.SetToolTip(picError, message);
            }
            _mustValidate = false;
            return _valid;
        }

        bool ValidateFields(out string message)
        {
            // Passes null when the same-filename option is on, leaving the action to decide what
            // that means.
            return _action.IsValidFolderPath(chkOriginalFileNotNeeded.Checked ? null : txtTargetFolder.Text, out message);
        }

        /// <summary>
        /// Inverse of PopulateFields. In locked-percent mode the unchosen side is stored as 0. For
        /// example, percent unit, lock on, height radio selected, width box 80 and height box 50
        /// give Width 0 and Height 50. Otherwise both values are stored as entered.
        /// </summary>
        public void SaveChanges()
        {
            _action.ContinueToNextActionIfFails = chkContinueIfFails.Checked;
            _action.ResizeUnit = (ImageResizeAction.ResizeUnits)cboResizeUnit.SelectedIndex;
            _action.MaintainAspectRatio = chkLockAspectRatio.Checked;
            _action.Codec = (ImageResizeAction.Codecs)cboCodec.SelectedIndex;
            _action.Quality = tbrQuality.Value;
            _action.Width = panelPercentSide.Visible && !rdoPercentOfWidth.Checked ? 0 : (int)numWidth.Value;
            _action.Height = panelPercentSide.Visible && !rdoPercentOfHeight.Checked ? 0 : (int)numHeight.Value;
            // An empty string stands for the same-filename option, matching the IsNullOrEmpty
            // check on load.
            _action.TargetFolder = chkOriginalFileNotNeeded.Checked ? string.Empty : txtTargetFolder.Text;
            _action.ContinueToNextActionIfFails = chkContinueIfFails.Checked;
            _action.MoveNewFileToNextAction = chkMoveToNextAction.Checked;
            // Cleared so a control built later for this action does not force validation on its
            // first IsValid call.
            _action.IsNew = false;
        }

        #endregion

        /// <summary>
        /// Leaving the box recomputes validity only if an edit or browse set _mustValidate.
        /// </summary>
        private void txtTargetFolder_Leave(object sender, EventArgs e)
        {
            IsValid();
        }

        /// <summary>
        /// Sets the flag first so IsValid actually checks the folder again instead of returning the
        /// cached result.
        /// </summary>
        private void action_ControlChanged(object sender, EventArgs e)
        {
            if (_loaded)
            {
                _mustValidate = true;
                IsValid();   // don't do this within action_Modified to avoid logical recursion
                if (_loaded)
                {
                    action_Modified();
                }
            }
        }

        private void option_CheckedChanged(object sender, EventArgs e)
        {
            if (_loaded)
            {
                action_Modified();
            }
        }

        private void cboResizeUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_loaded)
            {
                action_Modified();
            }
            // Runs even during loading, so the enabled and visible states match the populated
            // values.
            ConfigureByResizeUnit();
        }

        private void chkLockAspectRatio_CheckedChanged(object sender, EventArgs e)
        {
            if (_loaded)
            {
                action_Modified();
            }
            ConfigureByResizeUnit();
        }

          /// <summary>
          /// Decides which inputs are usable. With the lock on and Pixels selected, height is
          /// forced to equal width and both stay enabled. With the lock on and Percent selected,
          /// the side radios appear and only the chosen side is enabled. With the lock off, both
          /// are enabled and the radios are hidden.
          /// </summary>
          void ConfigureByResizeUnit()
        {
            var percentSideIsVisible = false;
            var enableWidth = true;
            var enableHeight = true;

            if (chkLockAspectRatio.Checked)
            {
                if (unitIsPixels)
                {
                    numHeight.Value = numWidth.Value;
                }
                else if (unitIsPercent)
                {
                    percentSideIsVisible = true;
                    enableWidth = rdoPercentOfWidth.Checked;
                    enableHeight = rdoPercentOfHeight.Checked;
                }
            }
            panelPercentSide.Visible = percentSideIsVisible;
            numWidth.Enabled = enableWidth;
            numHeight.Enabled = enableHeight;
        }

        /// <summary>
        /// With the lock on and Pixels selected, width is mirrored into height. The height handler
        /// then writes the same value back, and NumericUpDown does not raise ValueChanged for an
        /// unchanged value, so the loop stops.
        /// </summary>
        private void numWidth_ValueChanged(object sender, EventArgs e)
        {
            if (_loaded)
            {
                action_Modified();
            }
            if (chkLockAspectRatio.Checked && unitIsPixels)
            {
                numHeight.Value = numWidth.Value;
            }
        }

        private void numHeight_ValueChanged(object sender, EventArgs e)
        {
            if (_loaded)
            {
                action_Modified();
            }
            if (chkLockAspectRatio.Checked && unitIsPixels)
            {
                numWidth.Value = numHeight.Value;
            }
        }

        private void rdoPercentSide_CheckedChanged(object sender, EventArgs e)
        {
            if (_loaded)
            {
                action_Modified();
            }
            ConfigureByResizeUnit();
        }

        private void chkOriginalFileNotNeeded_CheckedChanged(object sender, EventArgs e)
        {
            // Validates and reports the change first, then enables the path panel only when a
            // separate target folder is wanted. While loading, only the panel toggle takes effect.
            action_ControlChanged(sender, e);
            panelPathOptions.Enabled = !chkOriginalFileNotNeeded.Checked;
        }

        private void cboCodec_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_loaded)
            {
                action_Modified();
            }
        }

        /// <summary>
        /// The slider runs from 5 to 100 and only reports the change; the value is read in
        /// SaveChanges.
        /// </summary>
        private void tbrQuality_ValueChanged(object sender, EventArgs e)
        {
            if (_loaded)
            {
                action_Modified();
            }
        }

        /// <summary>
        /// The dialog opens at the current text. On OK the chosen path replaces the text, and the
        /// flag makes the next IsValid check it.
        /// </summary>
        void btnBrowse_Click(object sender, EventArgs e)
        {
            // Show the FolderBrowserDialog.
            using (var folderBrowserDialog = new FolderBrowserDialog())
            {
                folderBrowserDialog.Description = string.Format("Pick a target folder for files to be resized.");
                folderBrowserDialog.SelectedPath = txtTargetFolder.Text;
                if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
                {
                    txtTargetFolder.Text = folderBrowserDialog.SelectedPath;
                    _mustValidate = true;
                }
            }
        }
    }
}
