partial class PatternListControl
{
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components;

    #region Component Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
		this.components = new System.ComponentModel.Container();
		this.pnlPatternParent = new System.Windows.Forms.FlowLayoutPanel();
		this.pnlControlArea = new System.Windows.Forms.Panel();
		this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
		this.pbDeleteButton = new HoverImageBox();
		this.ttHelper = new System.Windows.Forms.ToolTip(this.components);
		this.pnlControlArea.SuspendLayout();
		this.tableLayoutPanel1.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.pbDeleteButton)).BeginInit();
		this.SuspendLayout();
		// 
		// pnlPatternParent
		// 
		this.pnlPatternParent.AllowDrop = true;
		this.pnlPatternParent.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
        | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right));
		this.pnlPatternParent.AutoScroll = true;
		this.pnlPatternParent.BackColor = System.Drawing.Color.White;
		this.pnlPatternParent.Location = new System.Drawing.Point(0, 0);
		this.pnlPatternParent.Name = "pnlPatternParent";
		this.pnlPatternParent.Size = new System.Drawing.Size(341, 222);
		this.pnlPatternParent.TabIndex = 0;
		this.pnlPatternParent.DragDrop += new System.Windows.Forms.DragEventHandler(this.OnDragDrop);
		this.pnlPatternParent.DragOver += new System.Windows.Forms.DragEventHandler(this.OnDragOver);
		// 
		// pnlControlArea
		// 
		this.pnlControlArea.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right));
		this.pnlControlArea.BackColor = System.Drawing.SystemColors.Control;
		this.pnlControlArea.Controls.Add(this.tableLayoutPanel1);
		this.pnlControlArea.Location = new System.Drawing.Point(0, 221);
		this.pnlControlArea.Name = "pnlControlArea";
		this.pnlControlArea.Size = new System.Drawing.Size(341, 30);
		this.pnlControlArea.TabIndex = 1;
		// 
		// tableLayoutPanel1
		// 
		this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
        | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right));
		this.tableLayoutPanel1.ColumnCount = 1;
		this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
		this.tableLayoutPanel1.Controls.Add(this.pbDeleteButton, 0, 0);
		this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 0);
		this.tableLayoutPanel1.Name = "tableLayoutPanel1";
		this.tableLayoutPanel1.RowCount = 1;
		this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
		this.tableLayoutPanel1.Size = new System.Drawing.Size(335, 30);
		this.tableLayoutPanel1.TabIndex = 1;
		// 
		// pbDeleteButton
		// 
		this.pbDeleteButton.Anchor = System.Windows.Forms.AnchorStyles.None;
		this.pbDeleteButton.SetHoverImage(AppResources.DeleteIcon());
		this.pbDeleteButton.BackgroundImage = AppResources.DeleteIconBack();
		this.pbDeleteButton.Cursor = System.Windows.Forms.Cursors.Hand;
		this.pbDeleteButton.Location = new System.Drawing.Point(155, 3);
		this.pbDeleteButton.Name = "pbDeleteButton";
		this.pbDeleteButton.Size = new System.Drawing.Size(24, 24);
		this.pbDeleteButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
		this.pbDeleteButton.SetPopupText(null);
		this.pbDeleteButton.SetPopupEnabled(true);
		this.pbDeleteButton.SetRelativeOffset(false);
		this.pbDeleteButton.SetPopupOffset(new System.Drawing.Point(0, 0));
		this.pbDeleteButton.SetPopupSize(new System.Drawing.Size(0, 0));
		this.pbDeleteButton.TabIndex = 0;
		this.pbDeleteButton.TabStop = false;
		this.ttHelper.SetToolTip(this.pbDeleteButton, "Delete selected pattern");
		this.pbDeleteButton.Click += new System.EventHandler(this.OnDeleteClick);
		// 
		// PatternListControl
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.AutoScroll = true;
		this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		this.BackColor = System.Drawing.Color.White;
		this.Controls.Add(this.pnlControlArea);
		this.Controls.Add(this.pnlPatternParent);
		this.Name = "PatternItemsStack";
		this.Size = new System.Drawing.Size(341, 257);
		this.pnlControlArea.ResumeLayout(false);
		this.tableLayoutPanel1.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.pbDeleteButton)).EndInit();
		this.ResumeLayout(false);

    }

    #endregion

	private System.Windows.Forms.FlowLayoutPanel pnlPatternParent;
	private System.Windows.Forms.Panel pnlControlArea;
	private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
	private HoverImageBox pbDeleteButton;
	private System.Windows.Forms.ToolTip ttHelper;
}
