public sealed partial class ActionProgressPanel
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
    	this._progressBar = new System.Windows.Forms.ProgressBar();
    	this._lblTitle = new System.Windows.Forms.Label();
    	this._lblAction = new System.Windows.Forms.Label();
    	this._lblFilename = new System.Windows.Forms.Label();
    	this._lblPath = new System.Windows.Forms.Label();
    	this._lnkStop = new System.Windows.Forms.LinkLabel();
    	this._lnkPause = new System.Windows.Forms.LinkLabel();
    	this._lnkResume = new System.Windows.Forms.LinkLabel();
    	this._lnkRemove = new System.Windows.Forms.LinkLabel();
    	this.SuspendLayout();
    	// 
    	// _progressBar
    	// 
    	this._progressBar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
    	this._progressBar.Location = new System.Drawing.Point(356, 5);
    	this._progressBar.Name = "_progressBar";
    	this._progressBar.Size = new System.Drawing.Size(219, 15);
    	this._progressBar.TabIndex = 5;
    	// 
    	// _lblTitle
    	// 
    	this._lblTitle.Location = new System.Drawing.Point(62, 5);
    	this._lblTitle.Name = "_lblTitle";
    	this._lblTitle.Size = new System.Drawing.Size(139, 15);
    	this._lblTitle.TabIndex = 1;
    	this._lblTitle.Text = "x";
    	// 
    	// _lblAction
    	// 
    	this._lblAction.Location = new System.Drawing.Point(3, 5);
    	this._lblAction.Name = "_lblAction";
    	this._lblAction.Size = new System.Drawing.Size(53, 15);
    	this._lblAction.TabIndex = 0;
    	this._lblAction.Text = "Action:";
    	// 
    	// _lblFilename
    	// 
    	this._lblFilename.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
    	            | System.Windows.Forms.AnchorStyles.Right)));
    	this._lblFilename.Location = new System.Drawing.Point(62, 27);
    	this._lblFilename.Name = "_lblFilename";
    	this._lblFilename.Size = new System.Drawing.Size(386, 13);
    	this._lblFilename.TabIndex = 7;
    	this._lblFilename.Text = "x";
    	// 
    	// _lblPath
    	// 
    	this._lblPath.AutoSize = true;
    	this._lblPath.Location = new System.Drawing.Point(3, 27);
    	this._lblPath.Name = "_lblPath";
    	this._lblPath.Size = new System.Drawing.Size(26, 13);
    	this._lblPath.TabIndex = 6;
    	this._lblPath.Text = "File:";
    	// 
    	// _lnkStop
    	// 
    	this._lnkStop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
    	this._lnkStop.AutoSize = true;
    	this._lnkStop.Location = new System.Drawing.Point(298, 5);
    	this._lnkStop.Name = "_lnkStop";
    	this._lnkStop.Size = new System.Drawing.Size(40, 13);
    	this._lnkStop.TabIndex = 4;
    	this._lnkStop.TabStop = true;
    	this._lnkStop.Text = "Cancel";
    	this._lnkStop.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._LnkStopLinkClicked);
    	// 
    	// _lnkPause
    	// 
    	this._lnkPause.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
    	this._lnkPause.AutoSize = true;
    	this._lnkPause.Location = new System.Drawing.Point(229, 5);
    	this._lnkPause.Name = "_lnkPause";
    	this._lnkPause.Size = new System.Drawing.Size(49, 13);
    	this._lnkPause.TabIndex = 2;
    	this._lnkPause.TabStop = true;
    	this._lnkPause.Text = "Suspend";
    	this._lnkPause.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._LnkPauseClick);
    	// 
    	// _lnkResume
    	// 
    	this._lnkResume.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
    	this._lnkResume.AutoSize = true;
    	this._lnkResume.Location = new System.Drawing.Point(232, 5);
    	this._lnkResume.Name = "_lnkResume";
    	this._lnkResume.Size = new System.Drawing.Size(46, 13);
    	this._lnkResume.TabIndex = 3;
    	this._lnkResume.TabStop = true;
    	this._lnkResume.Text = "Resume";
    	this._lnkResume.Visible = false;
    	this._lnkResume.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._LnkResumeClicked);
    	// 
    	// _lnkRemove
    	// 
    	this._lnkRemove.AutoSize = true;
    	this._lnkRemove.Location = new System.Drawing.Point(469, 27);
    	this._lnkRemove.Name = "_lnkRemove";
    	this._lnkRemove.Size = new System.Drawing.Size(104, 13);
    	this._lnkRemove.TabIndex = 8;
    	this._lnkRemove.TabStop = true;
    	this._lnkRemove.Text = "Remove from Queue";
    	this._lnkRemove.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._LnkRemoveClicked);
    	// 
    	// ActionProgressPanel
    	// 
    	this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
    	this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    	this.BackColor = System.Drawing.Color.White;
    	this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
    	this.Controls.Add(this._lnkRemove);
    	this.Controls.Add(this._lnkResume);
    	this.Controls.Add(this._lnkPause);
    	this.Controls.Add(this._lnkStop);
    	this.Controls.Add(this._lblPath);
    	this.Controls.Add(this._lblFilename);
    	this.Controls.Add(this._lblTitle);
    	this.Controls.Add(this._lblAction);
    	this.Controls.Add(this._progressBar);
    	this.Name = "ActionProgressUi";
    	this.Size = new System.Drawing.Size(589, 48);
    	this.ResumeLayout(false);
    	this.PerformLayout();
    }
    private System.Windows.Forms.LinkLabel _lnkRemove;
    private System.Windows.Forms.LinkLabel _lnkResume;
    private System.Windows.Forms.LinkLabel _lnkPause;
    private System.Windows.Forms.LinkLabel _lnkStop;
    private System.Windows.Forms.Label _lblPath;
    private System.Windows.Forms.Label _lblFilename;
    private System.Windows.Forms.Label _lblTitle;
    private System.Windows.Forms.Label _lblAction;
    private System.Windows.Forms.ProgressBar _progressBar;


    #endregion
}
