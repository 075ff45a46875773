namespace Common.BuiltIn.Actions.AddToIgnore
{
    partial class AddToIgnoreActionControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel = new System.Windows.Forms.Panel();
            this.continueIfFailsCheckBox = new System.Windows.Forms.CheckBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.AutoSize = true;
            this.panel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel.Controls.Add(this.continueIfFailsCheckBox);
            this.panel.Location = new System.Drawing.Point(3, 2);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(145, 23);
            this.panel.TabIndex = 0;
            // 
            // continueIfFailsCheckBox
            // 
            this.continueIfFailsCheckBox.AutoSize = true;
            this.continueIfFailsCheckBox.Checked = true;
            this.continueIfFailsCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.continueIfFailsCheckBox.Location = new System.Drawing.Point(13, 3);
            this.continueIfFailsCheckBox.Name = "continueIfFailsCheckBox";
            this.continueIfFailsCheckBox.Size = new System.Drawing.Size(129, 17);
            this.continueIfFailsCheckBox.TabIndex = 2;
            this.continueIfFailsCheckBox.Text = "Continue if action fails";
            this.toolTip.SetToolTip(this.continueIfFailsCheckBox, "Continue with the next action when this action fails.");
            this.continueIfFailsCheckBox.UseVisualStyleBackColor = true;
            this.continueIfFailsCheckBox.CheckedChanged += new System.EventHandler(this.modificationHappened);
            // 
            // AddToIgnoreActionControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.panel);
            this.Name = "AddToIgnoreActionControl";
            this.Size = new System.Drawing.Size(151, 28);
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.CheckBox continueIfFailsCheckBox;
    }
}
