using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Interfaces;

namespace Core.ActionTypes.Wait
{
    /// <summary>
    /// Wait action control.
    /// </summary>
    public class WaitActionControl : UserControl, IActionControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="WaitActionControl"/> class.
        /// </summary>
        /// <param name="action">
        /// The action.
        /// </param>
        public WaitActionControl(WaitAction action)
        {
            this.InitializeComponent();
            this.action = action;
            // The combo box must be filled before RefreshUIValues selects the stored measure by
            // name.
            this.RefreshTimeMeasures();
            this.RefreshUIValues();
            // Cleared last, so the value and selection set above do not raise
            // ActionControlModified.
            this.isCreating = false;
        }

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
        /// The action being configured.
        /// </summary>
        private WaitAction action;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Panel panel1;

        private System.Windows.Forms.PictureBox picErrors;

        private System.Windows.Forms.ToolTip toolTip;

        private System.Windows.Forms.CheckBox chkContinueToNextActionIfFails;

        private System.Windows.Forms.Label lblTimeout;

        private System.Windows.Forms.NumericUpDown numTimeout;

        private System.Windows.Forms.ComboBox timeMeasureCombobox;

        #endregion


        /// <summary>
        /// Fills the time measure combobox with the available time measures.
        /// </summary>
        private void RefreshTimeMeasures()
        {
            // The items are the enum names, which SaveChanges parses back with Enum.Parse.
            // Renaming an enum member changes the saved and displayed text together.
            foreach (var timeMeasure in Enum.GetNames(typeof(WaitAction.TimeMeasures)))
            {
                this.timeMeasureCombobox.Items.Add(timeMeasure);
            }
        }

        /// <summary>
        /// Refreshes the UI values.
        /// </summary>
        private void RefreshUIValues()
        {
            // The NumericUpDown throws if the stored timeout lies outside its 1 to 9999999 range.
            this.numTimeout.Value = this.action.Timeout;
            this.chkContinueToNextActionIfFails.Checked = this.action.ContinueToNextActionIfFails;
            this.timeMeasureCombobox.SelectedItem = this.action.TimeMeasure.ToString();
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
            // The up-down range and the fixed drop-down list limit what can be entered, so no
            // further check is made.
            return true;
        }

        /// <summary>
        /// Saves the changes on the action.
        /// </summary>
        public void SaveChanges()
        {
            this.action.Timeout = this.numTimeout.Value;
            this.action.ContinueToNextActionIfFails = this.chkContinueToNextActionIfFails.Checked;
            this.action.TimeMeasure = (WaitAction.TimeMeasures)Enum.Parse(typeof(WaitAction.TimeMeasures), this.timeMeasureCombobox.SelectedItem.ToString());
        }
        /// <summary>
        /// The timeout value changed.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void NumTimeoutValueChanged(object sender, EventArgs e)
        {
            if (!this.isCreating)
            {
                this.RaiseActionControlModified();
            }
        }

        /// <summary>
        /// The time measure combobox selected index changed.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void TimeMeasureComboboxSelectedIndexChanged(object sender, EventArgs e)
        {
            if (!this.isCreating)
            {
                this.RaiseActionControlModified();
            }
        }

        /// <summary>
        /// The chk continue to next action if fails checked changed.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void ChkContinueToNextActionIfFailsCheckedChanged(object sender, EventArgs e)
        {
            if (!this.isCreating)
            {
                this.RaiseActionControlModified();
            }
        }

        /// <summary>
        /// Disposes the objects that need to be disposed.
        /// </summary>
        /// <param name="disposing">Specifies whether we are disposing the objects.</param>
        protected override void Dispose(bool disposing)
        {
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
            this.timeMeasureCombobox = new System.Windows.Forms.ComboBox();
            this.numTimeout = new System.Windows.Forms.NumericUpDown();
            this.lblTimeout = new System.Windows.Forms.Label();
            this.chkContinueToNextActionIfFails = new System.Windows.Forms.CheckBox();
            this.picErrors = new System.Windows.Forms.PictureBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTimeout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picErrors)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.AutoSize = true;
            this.panel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel1.Controls.Add(this.timeMeasureCombobox);
            this.panel1.Controls.Add(this.numTimeout);
            this.panel1.Controls.Add(this.lblTimeout);
            this.panel1.Controls.Add(this.chkContinueToNextActionIfFails);
            this.panel1.Controls.Add(this.picErrors);
            this.panel1.Location = new System.Drawing.Point(3, 2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(555, 53);
            this.panel1.TabIndex = 0;
            // 
            // timeMeasureCombobox
            // 
            this.timeMeasureCombobox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.timeMeasureCombobox.FormattingEnabled = true;
            this.timeMeasureCombobox.Location = new System.Drawing.Point(186, 5);
            this.timeMeasureCombobox.Name = "timeMeasureCombobox";
            this.timeMeasureCombobox.Size = new System.Drawing.Size(121, 21);
            this.timeMeasureCombobox.TabIndex = 2;
            this.timeMeasureCombobox.SelectedIndexChanged += new System.EventHandler(this.TimeMeasureComboboxSelectedIndexChanged);
            // 
            // numTimeout
            // 
            this.numTimeout.Location = new System.Drawing.Point(60, 6);
            this.numTimeout.Maximum = new decimal(new int[] { 9999999, 0, 0, 0 });
            this.numTimeout.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numTimeout.Name = "numTimeout";
            this.numTimeout.Size = new System.Drawing.Size(120, 20);
            this.numTimeout.TabIndex = 1;
            this.numTimeout.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numTimeout.ValueChanged += new System.EventHandler(this.NumTimeoutValueChanged);
            // 
            // lblTimeout
            // 
            this.lblTimeout.AutoSize = true;
            this.lblTimeout.Location = new System.Drawing.Point(10, 8);
            this.lblTimeout.Name = "label3";
            this.lblTimeout.Size = new System.Drawing.Size(44, 13);
            this.lblTimeout.TabIndex = 0;
            this.lblTimeout.Text = "Timeout:";
            // 
            // chkContinueToNextActionIfFails
            // 
            this.chkContinueToNextActionIfFails.AutoSize = true;
            this.chkContinueToNextActionIfFails.Checked = true;
            this.chkContinueToNextActionIfFails.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkContinueToNextActionIfFails.Location = new System.Drawing.Point(13, 33);
            this.chkContinueToNextActionIfFails.Name = "chkContinueToNextActionIfFails";
            this.chkContinueToNextActionIfFails.Size = new System.Drawing.Size(129, 17);
            this.chkContinueToNextActionIfFails.TabIndex = 3;
            this.chkContinueToNextActionIfFails.Text = "Continue on fail action";
            this.toolTip.SetToolTip(this.chkContinueToNextActionIfFails, "Uncheck if you want the batching to stop on this acction if it fails.");
            this.chkContinueToNextActionIfFails.UseVisualStyleBackColor = true;
            this.chkContinueToNextActionIfFails.CheckedChanged += new System.EventHandler(this.ChkContinueToNextActionIfFailsCheckedChanged);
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
            // WaitActionControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.panel1);
            this.Name = "WaitActionControl";
            this.Size = new System.Drawing.Size(561, 58);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTimeout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picErrors)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
