namespace Core.ActionTypes.Rename
{
    partial class RenameActionControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.NewNameTb = new Core.HelperTextBox.HelperTextBox();
            this.NewNameL = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.quickDynamicNameAccessLabel1 = new Core.HelperTextBox.QuickDynamicNameAccessLabel();
            this.InvalidPb = new System.Windows.Forms.PictureBox();
            this.OptionsPb = new System.Windows.Forms.PictureBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.ContinueRb = new System.Windows.Forms.RadioButton();
            this.FailRb = new System.Windows.Forms.RadioButton();
            this.DoNotRenameRb = new System.Windows.Forms.RadioButton();
            this.label6 = new System.Windows.Forms.Label();
            this.ContinueActionCb = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.DoNothingRb = new System.Windows.Forms.RadioButton();
            this.RenameOldRb = new System.Windows.Forms.RadioButton();
            this.RenameRb = new System.Windows.Forms.RadioButton();
            this.label3 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.InvalidL = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.InvalidPb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OptionsPb)).BeginInit();
            this.panel2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // NewNameTb
            // 
            this.NewNameTb.AcceptsReturn = true;
            this.NewNameTb.Location = new System.Drawing.Point(79, 6);
            this.NewNameTb.Name = "NewNameTb";
            this.NewNameTb.Size = new System.Drawing.Size(424, 20);
            this.NewNameTb.TabIndex = 1;
            this.NewNameTb.TextChanged += new System.EventHandler(this.NewNameTb_TextChanged);
            this.NewNameTb.Leave += new System.EventHandler(this.NewNameTb_Leave);
            // 
            // NewNameL
            // 
            this.NewNameL.AutoSize = true;
            this.NewNameL.Location = new System.Drawing.Point(3, 9);
            this.NewNameL.Name = "NewNameL";
            this.NewNameL.Size = new System.Drawing.Size(62, 13);
            this.NewNameL.TabIndex = 0;
            this.NewNameL.Text = "New Name:";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.quickDynamicNameAccessLabel1);
            this.panel1.Controls.Add(this.InvalidL);
            this.panel1.Controls.Add(this.InvalidPb);
            this.panel1.Controls.Add(this.OptionsPb);
            this.panel1.Controls.Add(this.NewNameTb);
            this.panel1.Controls.Add(this.NewNameL);
            this.panel1.Location = new System.Drawing.Point(3, 2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(555, 50);
            this.panel1.TabIndex = 0;
            // 
            // quickDynamicNameAccessLabel1
            // 
            this.quickDynamicNameAccessLabel1.AutoSize = true;
            this.quickDynamicNameAccessLabel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.quickDynamicNameAccessLabel1.BackColor = System.Drawing.Color.Transparent;
            this.quickDynamicNameAccessLabel1.Location = new System.Drawing.Point(504, 6);
            this.quickDynamicNameAccessLabel1.Name = "quickDynamicNameAccessLabel1";
            this.quickDynamicNameAccessLabel1.Size = new System.Drawing.Size(20, 20);
            this.quickDynamicNameAccessLabel1.TabIndex = 23;
            this.quickDynamicNameAccessLabel1.WriteToTextBox = this.NewNameTb;
            // 
            // InvalidPb
            // 
            this.InvalidPb.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.InvalidPb.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.InvalidPb.Image = ResourceImages.GetErrorBitmap();
            this.InvalidPb.Location = new System.Drawing.Point(532, 7);
            this.InvalidPb.Margin = new System.Windows.Forms.Padding(0);
            this.InvalidPb.Name = "InvalidPb";
            this.InvalidPb.Size = new System.Drawing.Size(20, 20);
            this.InvalidPb.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.InvalidPb.TabIndex = 19;
            this.InvalidPb.TabStop = false;
            this.InvalidPb.Visible = false;
            // 
            // OptionsPb
            // 
            this.OptionsPb.Cursor = System.Windows.Forms.Cursors.Hand;
            this.OptionsPb.Image = ResourceImages.GetExpandBitmap();
            this.OptionsPb.Location = new System.Drawing.Point(508, 30);
            this.OptionsPb.Name = "OptionsPb";
            this.OptionsPb.Size = new System.Drawing.Size(16, 16);
            this.OptionsPb.TabIndex = 15;
            this.OptionsPb.TabStop = false;
            this.toolTip1.SetToolTip(this.OptionsPb, "Click here for rename options");
            this.OptionsPb.Click += new System.EventHandler(this.OptionsPb_Click);
            // 
            // panel2
            // 
            this.panel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel2.BackColor = System.Drawing.SystemColors.Control;
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Controls.Add(this.label6);
            this.panel2.Controls.Add(this.ContinueActionCb);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Location = new System.Drawing.Point(3, 56);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(555, 95);
            this.panel2.TabIndex = 1;
            this.panel2.Visible = false;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.ContinueRb);
            this.panel4.Controls.Add(this.FailRb);
            this.panel4.Controls.Add(this.DoNotRenameRb);
            this.panel4.Location = new System.Drawing.Point(79, 68);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(386, 23);
            this.panel4.TabIndex = 5;
            // 
            // ContinueRb
            // 
            this.ContinueRb.AutoSize = true;
            this.ContinueRb.Checked = true;
            this.ContinueRb.Location = new System.Drawing.Point(0, 3);
            this.ContinueRb.Name = "ContinueRb";
            this.ContinueRb.Size = new System.Drawing.Size(67, 17);
            this.ContinueRb.TabIndex = 1;
            this.ContinueRb.TabStop = true;
            this.ContinueRb.Text = "Co&ntinue";
            this.toolTip1.SetToolTip(this.ContinueRb, "Continue processing with the next action without attempting to rename.");
            this.ContinueRb.UseVisualStyleBackColor = true;
            // 
            // FailRb
            // 
            this.FailRb.AutoSize = true;
            this.FailRb.Location = new System.Drawing.Point(239, 3);
            this.FailRb.Name = "FailRb";
            this.FailRb.Size = new System.Drawing.Size(73, 17);
            this.FailRb.TabIndex = 0;
            this.FailRb.Text = "&Fail";
            this.toolTip1.SetToolTip(this.FailRb, "Fail");
            this.FailRb.UseVisualStyleBackColor = true;
            // 
            // DoNotRenameRb
            // 
            this.DoNotRenameRb.AutoSize = true;
            this.DoNotRenameRb.Location = new System.Drawing.Point(116, 3);
            this.DoNotRenameRb.Name = "DoNotRenameRb";
            this.DoNotRenameRb.Size = new System.Drawing.Size(88, 17);
            this.DoNotRenameRb.TabIndex = 2;
            this.DoNotRenameRb.Text = "&Do not rename";
            this.toolTip1.SetToolTip(this.DoNotRenameRb, "Will not rename the file and continue to the next action.");
            this.DoNotRenameRb.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(76, 52);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(408, 13);
            this.label6.TabIndex = 4;
            this.label6.Text = "If you have chosen the destination filename as %DynamicName%, and the DynamicName" +
                " is not present for this file";
            // 
            // ContinueActionCb
            // 
            this.ContinueActionCb.AutoSize = true;
            this.ContinueActionCb.Checked = true;
            this.ContinueActionCb.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ContinueActionCb.Location = new System.Drawing.Point(79, 5);
            this.ContinueActionCb.Name = "ContinueActionCb";
            this.ContinueActionCb.Size = new System.Drawing.Size(129, 17);
            this.ContinueActionCb.TabIndex = 2;
            this.ContinueActionCb.Text = "Continue to next action";
            this.toolTip1.SetToolTip(this.ContinueActionCb, "If this action fails, determines whether or not the next action will be performed" +
                    ".");
            this.ContinueActionCb.UseVisualStyleBackColor = true;
            this.ContinueActionCb.CheckedChanged += new System.EventHandler(this.IfExistsRb_CheckedChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(76, 28);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(45, 13);
            this.label4.TabIndex = 3;
            this.label4.Text = "on error:";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.DoNothingRb);
            this.panel3.Controls.Add(this.RenameOldRb);
            this.panel3.Controls.Add(this.RenameRb);
            this.panel3.Location = new System.Drawing.Point(183, 24);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(282, 23);
            this.panel3.TabIndex = 3;
            // 
            // DoNothingRb
            // 
            this.DoNothingRb.AutoSize = true;
            this.DoNothingRb.Checked = true;
            this.DoNothingRb.Location = new System.Drawing.Point(0, 3);
            this.DoNothingRb.Name = "DoNothingRb";
            this.DoNothingRb.Size = new System.Drawing.Size(77, 17);
            this.DoNothingRb.TabIndex = 1;
            this.DoNothingRb.TabStop = true;
            this.DoNothingRb.Text = "&Do not rename";
            this.toolTip1.SetToolTip(this.DoNothingRb, "&Do not rename");
            this.DoNothingRb.UseVisualStyleBackColor = true;
            this.DoNothingRb.CheckedChanged += new System.EventHandler(this.IfExistsRb_CheckedChanged);
            // 
            // RenameOldRb
            // 
            this.RenameOldRb.AutoSize = true;
            this.RenameOldRb.Location = new System.Drawing.Point(165, 2);
            this.RenameOldRb.Name = "RenameOldRb";
            this.RenameOldRb.Size = new System.Drawing.Size(82, 17);
            this.RenameOldRb.TabIndex = 0;
            this.RenameOldRb.Text = "R&ename";
            this.toolTip1.SetToolTip(this.RenameOldRb, "R&ename");
            this.RenameOldRb.UseVisualStyleBackColor = true;
            this.RenameOldRb.CheckedChanged += new System.EventHandler(this.IfExistsRb_CheckedChanged);
            // 
            // RenameRb
            // 
            this.RenameRb.AutoSize = true;
            this.RenameRb.Location = new System.Drawing.Point(88, 3);
            this.RenameRb.Name = "RenameRb";
            this.RenameRb.Size = new System.Drawing.Size(65, 17);
            this.RenameRb.TabIndex = 2;
            this.RenameRb.Text = "Rename";
            this.toolTip1.SetToolTip(this.RenameRb, "Rename the output file by adding \'(2)\' to the name");
            this.RenameRb.UseVisualStyleBackColor = true;
            this.RenameRb.CheckedChanged += new System.EventHandler(this.IfExistsRb_CheckedChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 6);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(46, 13);
            this.label3.TabIndex = 1;
            this.label3.Text = "Options";
            // 
            // InvalidL
            // 
            this.InvalidL.AutoEllipsis = true;
            this.InvalidL.ForeColor = System.Drawing.Color.Red;
            this.InvalidL.Location = new System.Drawing.Point(3, 29);
            this.InvalidL.Name = "InvalidL";
            this.InvalidL.Size = new System.Drawing.Size(499, 14);
            this.InvalidL.TabIndex = 22;
            this.InvalidL.Text = "label5";
            this.InvalidL.Visible = false;
            // 
            // RenameActionControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "RenameActionControl";
            this.Size = new System.Drawing.Size(561, 154);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.InvalidPb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OptionsPb)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Core.HelperTextBox.HelperTextBox NewNameTb;
        private System.Windows.Forms.Label NewNameL;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox OptionsPb;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox ContinueActionCb;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.RadioButton ContinueRb;
        private System.Windows.Forms.RadioButton DoNotRenameRb;
        private System.Windows.Forms.RadioButton FailRb;
        private System.Windows.Forms.PictureBox InvalidPb;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.RadioButton RenameOldRb;
        private System.Windows.Forms.RadioButton RenameRb;
        private System.Windows.Forms.RadioButton DoNothingRb;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label InvalidL;
        private Core.HelperTextBox.QuickDynamicNameAccessLabel quickDynamicNameAccessLabel1;
    }
}
