using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Interfaces;

namespace Core.ActionTypes.Wait
{
    /// <summary>
    /// Ask action control.
    /// </summary>
    public class AskActionControl : UserControl, IActionControl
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
        /// The action being configured.
        /// </summary>
        private AskAction action;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Panel panel1;

        private System.Windows.Forms.ToolTip toolTip;

        private System.Windows.Forms.Label label3;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="AskActionControl"/> class.
        /// </summary>
        /// <param name="action">
        /// The action.
        /// </param>
        public AskActionControl(AskAction action)
        {
            this.InitializeComponent();
            this.action = action;
            // The control has no fields to load, so only the creating flag is cleared.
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
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.label3 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel1.Controls.Add(this.label3);
            this.panel1.Location = new System.Drawing.Point(3, 2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(489, 36);
            this.panel1.TabIndex = 0;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(11, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(468, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "The user will be asked about your decision and supplied with the message given.";
            // 
            // AskActionControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.panel1);
            this.Name = "AskActionControl";
            this.Size = new System.Drawing.Size(495, 41);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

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
        /// Saves the changes on the action.
        /// </summary>
        public void SaveChanges()
        {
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
            // There is nothing to check, so the panel is always valid.
            return true;
        }

        #endregion
    }
}
