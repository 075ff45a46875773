namespace Core.ActionTypes.ProcessOtherFile
{
    partial class ProcessOtherFileActionControl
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.quickDynamicNameAccessLabel1 = new Core.HelperTextBox.QuickDynamicNameAccessLabel();
            this.FilenameTb = new Core.HelperTextBox.HelperTextBox();
            this.InvalidL = new System.Windows.Forms.Label();
            this.InvalidPb = new System.Windows.Forms.PictureBox();
            this.BrowseB = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.InvalidPb)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.quickDynamicNameAccessLabel1);
            this.panel1.Controls.Add(this.InvalidL);
            this.panel1.Controls.Add(this.InvalidPb);
            this.panel1.Controls.Add(this.BrowseB);
            this.panel1.Controls.Add(this.FilenameTb);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Location = new System.Drawing.Point(2, 2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(555, 50);
            this.panel1.TabIndex = 0;
            // 
            // quickDynamicNameAccessLabel1
            // 
            this.quickDynamicNameAccessLabel1.AutoSize = true;
            this.quickDynamicNameAccessLabel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.quickDynamicNameAccessLabel1.BackColor = System.Drawing.Color.Transparent;
            this.quickDynamicNameAccessLabel1.Location = new System.Drawing.Point(429, 6);
            this.quickDynamicNameAccessLabel1.Name = "quickDynamicNameAccessLabel1";
            this.quickDynamicNameAccessLabel1.Size = new System.Drawing.Size(20, 20);
            this.quickDynamicNameAccessLabel1.TabIndex = 22;
            this.quickDynamicNameAccessLabel1.WriteToTextBox = this.FilenameTb;
            // 
            // FilenameTb
            // 
            this.FilenameTb.AcceptsReturn = true;
            this.FilenameTb.Location = new System.Drawing.Point(87, 6);
            this.FilenameTb.Name = "FilenameTb";
            this.FilenameTb.Size = new System.Drawing.Size(341, 20);
            this.FilenameTb.TabIndex = 1;
            this.FilenameTb.TextChanged += new System.EventHandler(this.FilenameTb_TextChanged);
            // 
            // InvalidL
            // 
            this.InvalidL.AutoEllipsis = true;
            this.InvalidL.ForeColor = System.Drawing.Color.Red;
            this.InvalidL.Location = new System.Drawing.Point(6, 30);
            this.InvalidL.Name = "InvalidL";
            this.InvalidL.Size = new System.Drawing.Size(546, 14);
            this.InvalidL.TabIndex = 21;
            this.InvalidL.Text = "label2";
            this.InvalidL.Visible = false;
            // 
            // InvalidPb
            // 
            this.InvalidPb.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.InvalidPb.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.InvalidPb.Image = ResourceImages.GetErrorBitmap();
            this.InvalidPb.Location = new System.Drawing.Point(531, 5);
            this.InvalidPb.Margin = new System.Windows.Forms.Padding(0);
            this.InvalidPb.Name = "InvalidPb";
            this.InvalidPb.Size = new System.Drawing.Size(20, 20);
            this.InvalidPb.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.InvalidPb.TabIndex = 19;
            this.InvalidPb.TabStop = false;
            this.InvalidPb.Visible = false;
            // 
            // BrowseB
            // 
            this.BrowseB.Location = new System.Drawing.Point(454, 4);
            this.BrowseB.Name = "BrowseB";
            this.BrowseB.Size = new System.Drawing.Size(75, 23);
            this.BrowseB.TabIndex = 2;
            this.BrowseB.Text = "Browse";
            this.BrowseB.UseVisualStyleBackColor = true;
            this.BrowseB.Click += new System.EventHandler(this.BrowseB_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(78, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Filename to use";
            // 
            // ProcessOtherFileActionControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.panel1);
            this.Name = "ProcessOtherFileActionControl";
            this.Size = new System.Drawing.Size(560, 55);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.InvalidPb)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox InvalidPb;
        private System.Windows.Forms.Button BrowseB;
        private Core.HelperTextBox.HelperTextBox FilenameTb;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label InvalidL;
        private Core.HelperTextBox.QuickDynamicNameAccessLabel quickDynamicNameAccessLabel1;
    }
}
