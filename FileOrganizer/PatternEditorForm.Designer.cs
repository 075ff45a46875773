partial class PatternEditorForm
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

	#region Windows Form Designer generated code

	/// <summary>
	/// Required method for Designer support - do not modify
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PatternEditorForm));
		this.pnlOptions = new System.Windows.Forms.Panel();
		this.lbPreview = new System.Windows.Forms.Label();
		this.lbEmptyHint = new System.Windows.Forms.Label();
		this.cmsPatterns = new System.Windows.Forms.ContextMenuStrip(this.components);
		this.menuAdd = new System.Windows.Forms.ToolStripMenuItem();
		this.menuDuplicate = new System.Windows.Forms.ToolStripMenuItem();
		this.menuSeparator = new System.Windows.Forms.ToolStripSeparator();
		this.menuRemove = new System.Windows.Forms.ToolStripMenuItem();
		this.imageList = new System.Windows.Forms.ImageList(this.components);
		this.btCancel = new System.Windows.Forms.Button();
		this.btOk = new System.Windows.Forms.Button();
		this.btApply = new System.Windows.Forms.Button();
		this.pnlControlArea = new System.Windows.Forms.Panel();
		this.ptsMain = new PatternListControl();
		this.pnlOptions.SuspendLayout();
		this.cmsPatterns.SuspendLayout();
		this.pnlControlArea.SuspendLayout();
		this.SuspendLayout();
		// 
		// pnlOptions
		// 
		resources.ApplyResources(this.pnlOptions, StringResolver.ResolveString(-1590896217));
		this.pnlOptions.BackColor = System.Drawing.Color.Transparent;
		this.pnlOptions.Controls.Add(this.lbPreview);
		this.pnlOptions.Name = StringResolver.ResolveString(-1590896217);
		// 
		// lbPreview
		// 
		resources.ApplyResources(this.lbPreview, StringResolver.ResolveString(-1590896182));
		this.lbPreview.ForeColor = System.Drawing.Color.White;
		this.lbPreview.Name = StringResolver.ResolveString(-1590896182);
		// 
		// lbEmptyHint
		// 
		resources.ApplyResources(this.lbEmptyHint, StringResolver.ResolveString(-1590896165));
		this.lbEmptyHint.BackColor = System.Drawing.Color.White;
		this.lbEmptyHint.ForeColor = System.Drawing.SystemColors.ActiveBorder;
		this.lbEmptyHint.Name = StringResolver.ResolveString(-1590896165);
		// 
		// cmsPatterns
		// 
		this.cmsPatterns.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.menuAdd,
			this.menuDuplicate,
			this.menuSeparator,
			this.menuRemove});
		this.cmsPatterns.Name = StringResolver.ResolveString(-1590911160);
		resources.ApplyResources(this.cmsPatterns, StringResolver.ResolveString(-1590911160));
		this.cmsPatterns.Opening += new System.ComponentModel.CancelEventHandler(this.OnPatternsMenuOpening);
		// 
		// menuAdd
		// 
		this.menuAdd.Name = StringResolver.ResolveString(-1590896145);
		resources.ApplyResources(this.menuAdd, StringResolver.ResolveString(-1590896145));
		this.menuAdd.Click += new System.EventHandler(this.OnAddPatternClick);
		// 
		// menuDuplicate
		// 
		this.menuDuplicate.Name = StringResolver.ResolveString(-1590896374);
		resources.ApplyResources(this.menuDuplicate, StringResolver.ResolveString(-1590896374));
		this.menuDuplicate.Click += new System.EventHandler(this.OnDuplicatePatternClick);
		// 
		// menuSeparator
		// 
		this.menuSeparator.Name = StringResolver.ResolveString(-1590914610);
		resources.ApplyResources(this.menuSeparator, StringResolver.ResolveString(-1590914610));
		// 
		// menuRemove
		// 
		this.menuRemove.Name = StringResolver.ResolveString(-1590896341);
		resources.ApplyResources(this.menuRemove, StringResolver.ResolveString(-1590896341));
		this.menuRemove.Click += new System.EventHandler(this.OnRemovePatternClick);
		// 
		// imageList
		// 
		this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(StringResolver.ResolveString(-1590896331))));
		this.imageList.TransparentColor = System.Drawing.Color.Transparent;
		this.imageList.Images.SetKeyName(0, StringResolver.ResolveString(-1590896298));
		// 
		// btCancel
		// 
		resources.ApplyResources(this.btCancel, StringResolver.ResolveString(-1590915946));
		this.btCancel.DialogResult = System.Windows.Forms.DialogResult.OK;
		this.btCancel.Name = StringResolver.ResolveString(-1590915946);
		this.btCancel.UseVisualStyleBackColor = true;
		this.btCancel.Click += new System.EventHandler(this.OnCancelClick);
		// 
		// btOk
		// 
		resources.ApplyResources(this.btOk, StringResolver.ResolveString(-1590915913));
		this.btOk.Name = StringResolver.ResolveString(-1590915913);
		this.btOk.UseVisualStyleBackColor = true;
		this.btOk.Click += new System.EventHandler(this.OnOkClick);
		// 
		// btApply
		// 
		resources.ApplyResources(this.btApply, StringResolver.ResolveString(-1590896263));
		this.btApply.Name = StringResolver.ResolveString(-1590896263);
		this.btApply.UseVisualStyleBackColor = true;
		this.btApply.Click += new System.EventHandler(this.OnApplyClick);
		// 
		// pnlControlArea
		// 
		resources.ApplyResources(this.pnlControlArea, "pnlControlArea");
		this.pnlControlArea.BackColor = System.Drawing.Color.White;
		this.pnlControlArea.Controls.Add(this.btApply);
		this.pnlControlArea.Controls.Add(this.btCancel);
		this.pnlControlArea.Controls.Add(this.btOk);
		this.pnlControlArea.Name = "pnlControlArea";
		// 
		// ptsMain
		// 
		resources.ApplyResources(this.ptsMain, StringResolver.ResolveString(-1590895985));
		this.ptsMain.BackColor = System.Drawing.Color.White;
		this.ptsMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.ptsMain.ContextMenuStrip = this.cmsPatterns;
		this.ptsMain.Name = StringResolver.ResolveString(-1590895985);
		this.ptsMain.AddItemSelectedHandler(new System.EventHandler(this.OnPatternSelected));
		this.ptsMain.AddCreateClickedHandler(new System.EventHandler(this.OnCreatePatternClick));
		this.ptsMain.AddRemoveClickedHandler(new System.EventHandler(this.OnPatternRemoved));
		this.ptsMain.AddDuplicateHandler(new System.EventHandler(this.OnDuplicatePatternClick));
		// 
		// PatternEditorForm
		// 
		this.AcceptButton = this.btOk;
		resources.ApplyResources(this, StringResolver.ResolveString(-1590913478));
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.BackColor = System.Drawing.Color.FromArgb(72, 123, 200);
		this.CancelButton = this.btCancel;
		this.Controls.Add(this.pnlControlArea);
		this.Controls.Add(this.lbEmptyHint);
		this.Controls.Add(this.ptsMain);
		this.Controls.Add(this.pnlOptions);
		this.DoubleBuffered = true;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = StringResolver.ResolveString(-1590895979);
		this.ShowInTaskbar = false;
		this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
		this.pnlOptions.ResumeLayout(false);
		this.pnlOptions.PerformLayout();
		this.cmsPatterns.ResumeLayout(false);
		this.pnlControlArea.ResumeLayout(false);
		this.ResumeLayout(false);
		this.PerformLayout();
	}

	#endregion

	private System.Windows.Forms.Button btCancel;
	private System.Windows.Forms.ImageList imageList;
	private System.Windows.Forms.Button btOk;
	private System.Windows.Forms.ContextMenuStrip cmsPatterns;
	private System.Windows.Forms.ToolStripMenuItem menuAdd;
	private System.Windows.Forms.ToolStripSeparator menuSeparator;
	private System.Windows.Forms.ToolStripMenuItem menuRemove;
	private System.Windows.Forms.Label lbEmptyHint;
	private System.Windows.Forms.Panel pnlOptions;
	private PatternListControl ptsMain;
	private System.Windows.Forms.Button btApply;
	private System.Windows.Forms.Label lbPreview;
	private System.Windows.Forms.Panel pnlControlArea;
	private System.Windows.Forms.ToolStripMenuItem menuDuplicate;
}
