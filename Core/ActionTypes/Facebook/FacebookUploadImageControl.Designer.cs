using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

using Core.HelperTextBox;

namespace Core.ActionTypes.Facebook
{
    public partial class FacebookUploadImageControl
    {
        private IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.useLastEXIFDateCheckBox = new System.Windows.Forms.CheckBox();
            this.labelImageDescription = new System.Windows.Forms.Label();
            this.quickDynamicNameAccessLabel1 = new QuickDynamicNameAccessLabel();
            this.textBoxImageDescription = new Core.HelperTextBox.HelperTextBox();
            this.descriptionCheckBox = new System.Windows.Forms.CheckBox();
            this.skipIfImageExistsCheckBox = new System.Windows.Forms.CheckBox();
            this.quickDynamicNameAccessLabel = new QuickDynamicNameAccessLabel();
            this.albumNameHelperTextBox = new Core.HelperTextBox.HelperTextBox();
            this.errorLabel = new System.Windows.Forms.Label();
            this.errorImage = new System.Windows.Forms.PictureBox();
            this.createAlbumCheckBox = new System.Windows.Forms.CheckBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorImage)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(73, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Target album:";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.useLastEXIFDateCheckBox);
            this.panel1.Controls.Add(this.labelImageDescription);
            this.panel1.Controls.Add(this.quickDynamicNameAccessLabel1);
            this.panel1.Controls.Add(this.textBoxImageDescription);
            this.panel1.Controls.Add(this.descriptionCheckBox);
            this.panel1.Controls.Add(this.skipIfImageExistsCheckBox);
            this.panel1.Controls.Add(this.quickDynamicNameAccessLabel);
            this.panel1.Controls.Add(this.errorLabel);
            this.panel1.Controls.Add(this.errorImage);
            this.panel1.Controls.Add(this.createAlbumCheckBox);
            this.panel1.Controls.Add(this.albumNameHelperTextBox);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Location = new System.Drawing.Point(3, 2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(555, 124);
            this.panel1.TabIndex = 0;
            // 
            // useLastEXIFDateCheckBox
            // 
            this.useLastEXIFDateCheckBox.AutoSize = true;
            this.useLastEXIFDateCheckBox.Checked = true;
            this.useLastEXIFDateCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.useLastEXIFDateCheckBox.Location = new System.Drawing.Point(214, 32);
            this.useLastEXIFDateCheckBox.Name = "useLastEXIFDateCheckBox";
            this.useLastEXIFDateCheckBox.Size = new System.Drawing.Size(152, 17);
            this.useLastEXIFDateCheckBox.TabIndex = 4;
            this.useLastEXIFDateCheckBox.Text = "Date if no EXIF, else oldest";
            this.toolTip1.SetToolTip(this.useLastEXIFDateCheckBox, "When EXIF does not exist as last option Current/Oldest\r\nCurrent = image is uploade" +
                    "d with current time\r\nOldest = image is uploaded with the date of the oldest image" +
                    "");
            this.useLastEXIFDateCheckBox.UseVisualStyleBackColor = true;
            this.useLastEXIFDateCheckBox.CheckedChanged += new System.EventHandler(this.EXIFDateChanged);
            // 
            // labelImageDescription
            // 
            this.labelImageDescription.AutoSize = true;
            this.labelImageDescription.Location = new System.Drawing.Point(76, 81);
            this.labelImageDescription.Name = "labelImageDescription";
            this.labelImageDescription.Size = new System.Drawing.Size(63, 13);
            this.labelImageDescription.TabIndex = 7;
            this.labelImageDescription.Text = "copy descr:";
            // 
            // quickDynamicNameAccessLabel1
            // 
            this.quickDynamicNameAccessLabel1.AutoSize = true;
            this.quickDynamicNameAccessLabel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.quickDynamicNameAccessLabel1.BackColor = System.Drawing.Color.Transparent;
            this.quickDynamicNameAccessLabel1.Location = new System.Drawing.Point(509, 78);
            this.quickDynamicNameAccessLabel1.Name = "quickDynamicNameAccessLabel1";
            this.quickDynamicNameAccessLabel1.Size = new System.Drawing.Size(20, 20);
            this.quickDynamicNameAccessLabel1.TabIndex = 9;
            this.quickDynamicNameAccessLabel1.WriteToTextBox = this.textBoxImageDescription;
            // 
            // textBoxImageDescription
            // 
            this.textBoxImageDescription.AcceptsReturn = true;
            this.textBoxImageDescription.Location = new System.Drawing.Point(145, 78);
            this.textBoxImageDescription.Name = "textBoxImageDescription";
            this.textBoxImageDescription.Size = new System.Drawing.Size(361, 20);
            this.textBoxImageDescription.TabIndex = 8;
            this.textBoxImageDescription.TextChanged += new System.EventHandler(this.textBoxImageDescription_TextChanged);
            // 
            // descriptionCheckBox
            // 
            this.descriptionCheckBox.AutoSize = true;
            this.descriptionCheckBox.Checked = true;
            this.descriptionCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.descriptionCheckBox.Location = new System.Drawing.Point(79, 55);
            this.descriptionCheckBox.Name = "descriptionCheckBox";
            this.descriptionCheckBox.Size = new System.Drawing.Size(225, 17);
            this.descriptionCheckBox.TabIndex = 6;
            this.descriptionCheckBox.Text = "Copy image filename to image description";
            this.toolTip1.SetToolTip(this.descriptionCheckBox, "If checked, the name (without the extension) \r\nwill be copied to the image descr" +
                    "iption");
            this.descriptionCheckBox.UseVisualStyleBackColor = true;
            this.descriptionCheckBox.CheckedChanged += new System.EventHandler(this.descriptionCheckBox_CheckedChanged);
            // 
            // skipIfImageExistsCheckBox
            // 
            this.skipIfImageExistsCheckBox.AutoSize = true;
            this.skipIfImageExistsCheckBox.Checked = true;
            this.skipIfImageExistsCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.skipIfImageExistsCheckBox.Location = new System.Drawing.Point(400, 32);
            this.skipIfImageExistsCheckBox.Name = "skipIfImageExistsCheckBox";
            this.skipIfImageExistsCheckBox.Size = new System.Drawing.Size(129, 17);
            this.skipIfImageExistsCheckBox.TabIndex = 5;
            this.skipIfImageExistsCheckBox.Text = "Skip if image exists";
            this.toolTip1.SetToolTip(this.skipIfImageExistsCheckBox, "If checked, check if the image already exitst based \r\non the image description i" +
                    "n the specific album");
            this.skipIfImageExistsCheckBox.UseVisualStyleBackColor = true;
            this.skipIfImageExistsCheckBox.CheckedChanged += new System.EventHandler(this.skipIfImageExistsCheckBox_CheckedChanged);
            // 
            // quickDynamicNameAccessLabel
            // 
            this.quickDynamicNameAccessLabel.AutoSize = true;
            this.quickDynamicNameAccessLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.quickDynamicNameAccessLabel.BackColor = System.Drawing.Color.Transparent;
            this.quickDynamicNameAccessLabel.Location = new System.Drawing.Point(509, 6);
            this.quickDynamicNameAccessLabel.Name = "quickDynamicNameAccessLabel";
            this.quickDynamicNameAccessLabel.Size = new System.Drawing.Size(20, 20);
            this.quickDynamicNameAccessLabel.TabIndex = 2;
            this.quickDynamicNameAccessLabel.WriteToTextBox = this.albumNameHelperTextBox;
            // 
            // albumNameHelperTextBox
            // 
            this.albumNameHelperTextBox.AcceptsReturn = true;
            this.albumNameHelperTextBox.Location = new System.Drawing.Point(79, 6);
            this.albumNameHelperTextBox.Name = "albumNameHelperTextBox";
            this.albumNameHelperTextBox.Size = new System.Drawing.Size(427, 20);
            this.albumNameHelperTextBox.TabIndex = 1;
            this.albumNameHelperTextBox.TextChanged += new System.EventHandler(this.albumNameHelperTextBox_TextChanged);
            this.albumNameHelperTextBox.Leave += new System.EventHandler(this.textBoxUploadToAlbum_Leave);
            // 
            // errorLabel
            // 
            this.errorLabel.AutoEllipsis = true;
            this.errorLabel.ForeColor = System.Drawing.Color.Red;
            this.errorLabel.Location = new System.Drawing.Point(3, 101);
            this.errorLabel.Name = "errorLabel";
            this.errorLabel.Size = new System.Drawing.Size(549, 14);
            this.errorLabel.TabIndex = 10;
            this.errorLabel.Text = "label2";
            this.errorLabel.Visible = false;
            // 
            // errorImage
            // 
            this.errorImage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.errorImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.errorImage.Image = ResourceImages.GetErrorBitmap();
            this.errorImage.Location = new System.Drawing.Point(532, 6);
            this.errorImage.Margin = new System.Windows.Forms.Padding(0);
            this.errorImage.Name = "errorImage";
            this.errorImage.Size = new System.Drawing.Size(20, 20);
            this.errorImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.errorImage.TabIndex = 19;
            this.errorImage.TabStop = false;
            this.errorImage.Visible = false;
            // 
            // createAlbumCheckBox
            // 
            this.createAlbumCheckBox.AutoSize = true;
            this.createAlbumCheckBox.Checked = true;
            this.createAlbumCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.createAlbumCheckBox.Location = new System.Drawing.Point(79, 32);
            this.createAlbumCheckBox.Name = "createAlbumCheckBox";
            this.createAlbumCheckBox.Size = new System.Drawing.Size(88, 17);
            this.createAlbumCheckBox.TabIndex = 3;
            this.createAlbumCheckBox.Text = "Create album";
            this.toolTip1.SetToolTip(this.createAlbumCheckBox, "If the album does not exist, \r\nunchecking this will skip adding \r\nimages when th" +
                    "e album is not found");
            this.createAlbumCheckBox.UseVisualStyleBackColor = true;
            this.createAlbumCheckBox.CheckedChanged += new System.EventHandler(this.createAlbumCheckBox_CheckedChanged);
            // 
            // FacebookUploadImageControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.panel1);
            this.Name = "FacebookUploadImageControl";
            this.Size = new System.Drawing.Size(561, 129);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorImage)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion


        private Core.HelperTextBox.HelperTextBox albumNameHelperTextBox;
        private Label label1;
        private Panel panel1;
        private QuickDynamicNameAccessLabel quickDynamicNameAccessLabel;
        private ToolTip toolTip1;
        private CheckBox createAlbumCheckBox;
        private Label errorLabel;
        private CheckBox skipIfImageExistsCheckBox;
        private PictureBox errorImage;
        private Label labelImageDescription;
        private QuickDynamicNameAccessLabel quickDynamicNameAccessLabel1;
        private Core.HelperTextBox.HelperTextBox textBoxImageDescription;
        private CheckBox descriptionCheckBox;
        private CheckBox useLastEXIFDateCheckBox;
    }
}
