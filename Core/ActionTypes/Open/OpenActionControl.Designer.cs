namespace Core.ActionTypes.Open
{
    partial class OpenActionControl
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
            this.pnlMain = new System.Windows.Forms.Panel();
            this.pnlCommandline = new System.Windows.Forms.Panel();
            this.lblApplication = new System.Windows.Forms.Label();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.txtApp = new System.Windows.Forms.TextBox();
            this.chkOpenWith = new System.Windows.Forms.CheckBox();
            this.chkContinue = new System.Windows.Forms.CheckBox();
            this.errImg = new System.Windows.Forms.PictureBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.pnlMain.SuspendLayout();
            this.pnlCommandline.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errImg)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.AutoSize = true;
            this.pnlMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlMain.Controls.Add(this.pnlCommandline);
            this.pnlMain.Controls.Add(this.chkOpenWith);
            this.pnlMain.Controls.Add(this.chkContinue);
            this.pnlMain.Controls.Add(this.errImg);
            this.pnlMain.Location = new System.Drawing.Point(3, 2);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(555, 55);
            this.pnlMain.TabIndex = 0;
            // 
            // pnlCommandline
            // 
            this.pnlCommandline.Controls.Add(this.lblApplication);
            this.pnlCommandline.Controls.Add(this.btnBrowse);
            this.pnlCommandline.Controls.Add(this.txtApp);
            this.pnlCommandline.Location = new System.Drawing.Point(13, 24);
            this.pnlCommandline.Name = "pnlCommandline";
            this.pnlCommandline.Size = new System.Drawing.Size(515, 28);
            this.pnlCommandline.TabIndex = 2;
            this.pnlCommandline.Visible = false;
            // 
            // lblApplication
            // 
            this.lblApplication.AutoSize = true;
            this.lblApplication.Location = new System.Drawing.Point(7, 8);
            this.lblApplication.Name = "lblApplication";
            this.lblApplication.Size = new System.Drawing.Size(145, 13);
            this.lblApplication.TabIndex = 0;
            this.lblApplication.Text = "";
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(437, 3);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(75, 23);
            this.btnBrowse.TabIndex = 2;
            this.btnBrowse.Text = "";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // txtApp
            // 
            this.txtApp.BackColor = System.Drawing.SystemColors.Window;
            this.txtApp.Location = new System.Drawing.Point(157, 5);
            this.txtApp.Name = "txtApp";
            this.txtApp.ReadOnly = true;
            this.txtApp.Size = new System.Drawing.Size(274, 20);
            this.txtApp.TabIndex = 1;
            this.txtApp.TextChanged += new System.EventHandler(this.txtApp_TextChanged);
            // 
            // chkOpenWith
            // 
            this.chkOpenWith.AutoSize = true;
            this.chkOpenWith.Checked = true;
            this.chkOpenWith.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkOpenWith.Location = new System.Drawing.Point(13, 7);
            this.chkOpenWith.Name = "chkOpenWith";
            this.chkOpenWith.Size = new System.Drawing.Size(152, 17);
            this.chkOpenWith.TabIndex = 0;
            this.chkOpenWith.Text = "";
            this.toolTip.SetToolTip(this.chkOpenWith, "");
            this.chkOpenWith.UseVisualStyleBackColor = true;
            this.chkOpenWith.CheckedChanged += new System.EventHandler(this.chkOpenWith_CheckedChanged);
            // 
            // chkContinue
            // 
            this.chkContinue.AutoSize = true;
            this.chkContinue.Checked = true;
            this.chkContinue.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkContinue.Location = new System.Drawing.Point(275, 7);
            this.chkContinue.Name = "chkContinue";
            this.chkContinue.Size = new System.Drawing.Size(129, 17);
            this.chkContinue.TabIndex = 1;
            this.chkContinue.Text = "";
            this.toolTip.SetToolTip(this.chkContinue, "");
            this.chkContinue.UseVisualStyleBackColor = true;
            this.chkContinue.CheckedChanged += new System.EventHandler(this.chkContinue_CheckedChanged);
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
            // OpenActionControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.pnlMain);
            this.Name = "OpenActionControl";
            this.Size = new System.Drawing.Size(561, 60);
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            this.pnlCommandline.ResumeLayout(false);
            this.pnlCommandline.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errImg)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.PictureBox errImg;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.CheckBox chkContinue;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.TextBox txtApp;
        private System.Windows.Forms.CheckBox chkOpenWith;
        private System.Windows.Forms.Label lblApplication;
        private System.Windows.Forms.Panel pnlCommandline;
    }
}
