namespace Core.ActionTypes.LaunchApp
{
    partial class LaunchAppActionControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.txtApp = new System.Windows.Forms.TextBox();
            this.lblApp = new System.Windows.Forms.Label();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.qdnCmdLine = new Core.HelperTextBox.QuickDynamicNameAccessLabel();
            this.txtCmdLine = new Core.HelperTextBox.HelperTextBox();
            this.lblValidity = new System.Windows.Forms.Label();
            this.chkHideCommandWindow = new System.Windows.Forms.CheckBox();
            this.chkContinue = new System.Windows.Forms.CheckBox();
            this.errImg = new System.Windows.Forms.PictureBox();
            this.lblCmdLine = new System.Windows.Forms.Label();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.pnlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errImg)).BeginInit();
            this.SuspendLayout();
            // 
            // txtApp
            // 
            this.txtApp.BackColor = System.Drawing.SystemColors.Window;
            this.txtApp.Location = new System.Drawing.Point(106, 6);
            this.txtApp.Name = "txtApp";
            this.txtApp.ReadOnly = true;
            this.txtApp.Size = new System.Drawing.Size(338, 20);
            this.txtApp.TabIndex = 1;
            this.txtApp.TextChanged += new System.EventHandler(this.txtApp_TextChanged);
            // 
            // lblApp
            // 
            this.lblApp.AutoSize = true;
            this.lblApp.Location = new System.Drawing.Point(3, 9);
            this.lblApp.Name = "lblApp";
            this.lblApp.Size = new System.Drawing.Size(46, 13);
            this.lblApp.TabIndex = 0;
            this.lblApp.Text = "";
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.qdnCmdLine);
            this.pnlMain.Controls.Add(this.lblValidity);
            this.pnlMain.Controls.Add(this.chkHideCommandWindow);
            this.pnlMain.Controls.Add(this.chkContinue);
            this.pnlMain.Controls.Add(this.errImg);
            this.pnlMain.Controls.Add(this.lblCmdLine);
            this.pnlMain.Controls.Add(this.txtCmdLine);
            this.pnlMain.Controls.Add(this.btnBrowse);
            this.pnlMain.Controls.Add(this.txtApp);
            this.pnlMain.Controls.Add(this.lblApp);
            this.pnlMain.Location = new System.Drawing.Point(3, 2);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(555, 96);
            this.pnlMain.TabIndex = 0;
            // 
            // qdnCmdLine
            // 
            this.qdnCmdLine.AutoSize = true;
            this.qdnCmdLine.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.qdnCmdLine.BackColor = System.Drawing.Color.Transparent;
            this.qdnCmdLine.Location = new System.Drawing.Point(446, 35);
            this.qdnCmdLine.Name = "qdnCmdLine";
            this.qdnCmdLine.Size = new System.Drawing.Size(20, 20);
            this.qdnCmdLine.TabIndex = 23;
            this.qdnCmdLine.WriteToTextBox = this.txtCmdLine;
            // 
            // txtCmdLine
            // 
            this.txtCmdLine.AcceptsReturn = true;
            this.txtCmdLine.Location = new System.Drawing.Point(106, 35);
            this.txtCmdLine.Name = "txtCmdLine";
            this.txtCmdLine.Size = new System.Drawing.Size(338, 20);
            this.txtCmdLine.TabIndex = 4;
            this.txtCmdLine.TextChanged += new System.EventHandler(this.txtCmdLine_TextChanged);
            this.txtCmdLine.Leave += new System.EventHandler(this.txtCmdLine_Leave);
            // 
            // lblValidity
            // 
            this.lblValidity.AutoEllipsis = true;
            this.lblValidity.ForeColor = System.Drawing.Color.Red;
            this.lblValidity.Location = new System.Drawing.Point(6, 81);
            this.lblValidity.Name = "lblValidity";
            this.lblValidity.Size = new System.Drawing.Size(539, 14);
            this.lblValidity.TabIndex = 22;
            this.lblValidity.Text = "";
            this.lblValidity.Visible = false;
            // 
            // chkHideCommandWindow
            // 
            this.chkHideCommandWindow.AutoSize = true;
            this.chkHideCommandWindow.ForeColor = System.Drawing.Color.DarkRed;
            this.chkHideCommandWindow.Location = new System.Drawing.Point(355, 61);
            this.chkHideCommandWindow.Name = "chkHideCommandWindow";
            this.chkHideCommandWindow.Size = new System.Drawing.Size(89, 17);
            this.chkHideCommandWindow.TabIndex = 21;
            this.chkHideCommandWindow.Text = "";
            this.toolTip.SetToolTip(this.chkHideCommandWindow, "");
            this.chkHideCommandWindow.UseVisualStyleBackColor = true;
            this.chkHideCommandWindow.CheckedChanged += new System.EventHandler(this.chkBoxes_CheckedChanged);
            // 
            // chkContinue
            // 
            this.chkContinue.AutoSize = true;
            this.chkContinue.Checked = true;
            this.chkContinue.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkContinue.Location = new System.Drawing.Point(106, 61);
            this.chkContinue.Name = "chkContinue";
            this.chkContinue.Size = new System.Drawing.Size(129, 17);
            this.chkContinue.TabIndex = 6;
            this.chkContinue.Text = "";
            this.toolTip.SetToolTip(this.chkContinue, "");
            this.chkContinue.UseVisualStyleBackColor = true;
            this.chkContinue.CheckedChanged += new System.EventHandler(this.chkBoxes_CheckedChanged);
            // 
            // errImg
            // 
            this.errImg.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.errImg.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.errImg.Image = ResourceImages.GetErrorBitmap();
            this.errImg.Location = new System.Drawing.Point(528, 6);
            this.errImg.Margin = new System.Windows.Forms.Padding(0);
            this.errImg.Name = "errImg";
            this.errImg.Size = new System.Drawing.Size(20, 20);
            this.errImg.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.errImg.TabIndex = 20;
            this.errImg.TabStop = false;
            this.errImg.Visible = false;
            // 
            // lblCmdLine
            // 
            this.lblCmdLine.AutoSize = true;
            this.lblCmdLine.Location = new System.Drawing.Point(3, 38);
            this.lblCmdLine.Name = "lblCmdLine";
            this.lblCmdLine.Size = new System.Drawing.Size(76, 13);
            this.lblCmdLine.TabIndex = 3;
            this.lblCmdLine.Text = "";
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(450, 3);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(75, 23);
            this.btnBrowse.TabIndex = 2;
            this.btnBrowse.Text = "";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // LaunchAppActionControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.pnlMain);
            this.Name = "LaunchAppActionControl";
            this.Size = new System.Drawing.Size(561, 101);
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errImg)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TextBox txtApp;
        private System.Windows.Forms.Label lblApp;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.Label lblCmdLine;
        private Core.HelperTextBox.HelperTextBox txtCmdLine;
        private System.Windows.Forms.PictureBox errImg;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.CheckBox chkContinue;
        private System.Windows.Forms.CheckBox chkHideCommandWindow;
        private System.Windows.Forms.Label lblValidity;
        private Core.HelperTextBox.QuickDynamicNameAccessLabel qdnCmdLine;
    }
}
