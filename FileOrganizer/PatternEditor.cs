/*
 * Edits one FilePattern in a WinForms control: its name, its match level (equal, contains or
 * regex) and ordered lists of rule rows and action rows. The constructor builds the layout, and
 * Initialize then adds one row for each existing rule and action. Handlers for each row's
 * insert-below, delete and move events keep the row lists in the same order as the flow panels'
 * children. In each flow panel the add-button container panel stays as the last child. Adding,
 * deleting and editing rows, renaming and changing the match level raise the changed event. Save
 * validates the editor, has each row write back, and then rebuilds the pattern's rules and actions
 * in editor order.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using System.Threading;
using Interfaces;
using Common.Entities;
using Common;

public sealed class PatternEditor : UserControl
{
	private IContainer components;
	private TextBox textBoxName;
	private Label label1;
	private Label label2;
	private FlowLayoutPanel flowLayoutPanel;
	private Panel containerPanel;
	private GroupBox groupBox1;
	private FlowLayoutPanel actionsFlowLayoutPanel;
	private Panel actionsContainerPanel;
	private GroupBox groupBox4;
	private Label labelActions;
	private HoverImageBox dropDownPictureBoxActions;
	private HoverImageBox dropDownPictureBoxRules;
	private Label label6;
	private GroupBox groupBoxActions;
	private TabControl tabControl;
	private TabPage tabPageRules;
	private TabPage tabPageActions;
	private Label matchPattern;
	private SplitContainer splitContainer1;
	private Panel panel1;
	private RadioButton rbRx;
	private RadioButton rbPart;
	private RadioButton rbExact;
	private Label label5;
	/// <summary>
	/// The pattern being edited. Its name, match level and rule and action lists are rewritten only
	/// by Save.
	/// </summary>
	private FilePattern filePattern;
	private TypeManager typeManager;
	/// <summary>
	/// Kept in the same order as the rule rows in flowLayoutPanel. The panel's last child is always
	/// containerPanel, so a row's list index equals its child index.
	/// </summary>
	private List<RuleEditorControl> ruleControls;
	/// <summary>
	/// Kept in the same order as the action rows in actionsFlowLayoutPanel, which always ends with
	/// actionsContainerPanel.
	/// </summary>
	private List<ActionRow> actionControls;
	/// <summary>
	/// Backing delegate for the change notification. It changes only through AddChanged and
	/// RemoveChanged and is null when no handler is attached.
	/// </summary>
	private EventHandler changed;
	
	public PatternEditor(FilePattern filePattern, TypeManager typeManager)
	{
		// InitializeComponent must run first so the panels exist, and the lists must exist before
		// Initialize adds rows to them.
		this.InitializeComponent();
		this.ruleControls = new List<RuleEditorControl>();
		this.actionControls = new List<ActionRow>();
		this.filePattern = filePattern;
		this.typeManager = typeManager;
		this.Initialize();
	}
	
	protected override void Dispose(bool disposing)
	{
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}
	
	private void InitializeComponent()
	{
		this.label2 = new Label();
		this.textBoxName = new TextBox();
		this.flowLayoutPanel = new FlowLayoutPanel();
		this.containerPanel = new Panel();
		this.label6 = new Label();
		this.groupBox4 = new GroupBox();
		this.dropDownPictureBoxRules = new HoverImageBox();
		this.groupBox1 = new GroupBox();
		this.actionsFlowLayoutPanel = new FlowLayoutPanel();
		this.actionsContainerPanel = new Panel();
		this.labelActions = new Label();
		this.groupBoxActions = new GroupBox();
		this.dropDownPictureBoxActions = new HoverImageBox();
		this.tabControl = new TabControl();
		this.tabPageRules = new TabPage();
		this.label5 = new Label();
		this.panel1 = new Panel();
		this.rbRx = new RadioButton();
		this.rbPart = new RadioButton();
		this.rbExact = new RadioButton();
		this.matchPattern = new Label();
		this.tabPageActions = new TabPage();
		this.label1 = new Label();
		this.flowLayoutPanel.SuspendLayout();
		this.containerPanel.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.dropDownPictureBoxRules)).BeginInit();
		this.actionsFlowLayoutPanel.SuspendLayout();
		this.actionsContainerPanel.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.dropDownPictureBoxActions)).BeginInit();
		this.tabControl.SuspendLayout();
		this.tabPageRules.SuspendLayout();
		this.panel1.SuspendLayout();
		this.tabPageActions.SuspendLayout();
		this.SuspendLayout();
		// 
		// label2
		// 
		this.label2.BackColor = Color.Transparent;
		this.label2.Font = new Font("Arial", 8.25f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(177)));
		this.label2.ForeColor = SystemColors.ControlDarkDark;
		this.label2.Location = new Point(4, 13);
		this.label2.Name = "label2";
		this.label2.Size = new Size(596, 14);
		this.label2.TabIndex = 2;
		this.label2.Text = "Here you can define any number of rules to match a file against.";
		this.label2.TextAlign = ContentAlignment.MiddleCenter;
		// 
		// textBoxName
		// 
		this.textBoxName.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
					| AnchorStyles.Right)));
		this.textBoxName.Location = new Point(9, 24);
		this.textBoxName.Name = "textBoxName";
		this.textBoxName.Size = new Size(696, 20);
		this.textBoxName.TabIndex = 1;
		this.textBoxName.TextChanged += new EventHandler(this.TextBoxName_TextChanged);
		// 
		// flowLayoutPanel
		// 
		this.flowLayoutPanel.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
					| AnchorStyles.Left) 
					| AnchorStyles.Right)));
		this.flowLayoutPanel.AutoScroll = true;
		this.flowLayoutPanel.Controls.Add(this.containerPanel);
		this.flowLayoutPanel.Location = new Point(3, 29);
		this.flowLayoutPanel.Name = "flowLayoutPanel";
		this.flowLayoutPanel.Size = new Size(684, 505);
		this.flowLayoutPanel.TabIndex = 1;
		// 
		// containerPanel
		// 
		this.containerPanel.AllowDrop = true;
		this.containerPanel.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
					| AnchorStyles.Right)));
		this.containerPanel.BackColor = Color.Transparent;
		this.containerPanel.Controls.Add(this.label2);
		this.containerPanel.Controls.Add(this.groupBox4);
		this.containerPanel.Controls.Add(this.dropDownPictureBoxRules);
		this.containerPanel.Controls.Add(this.groupBox1);
		this.containerPanel.Location = new Point(3, 3);
		this.containerPanel.Name = "containerPanel";
		this.containerPanel.Size = new Size(651, 37);
		this.containerPanel.TabIndex = 0;
		// 
		// label6
		// 
		this.label6.AutoSize = true;
		this.label6.Location = new Point(3, 11);
		this.label6.Name = "label6";
		this.label6.Size = new Size(398, 13);
		this.label6.TabIndex = 0;
		this.label6.Text = "That have any of the following rules (If you do not define any rule it is ignored)";
		// 
		// groupBox4
		// 
		this.groupBox4.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
					| AnchorStyles.Right)));
		this.groupBox4.Location = new Point(4, -6);
		this.groupBox4.Name = "groupBox4";
		this.groupBox4.Size = new Size(643, 10);
		this.groupBox4.TabIndex = 1;
		this.groupBox4.TabStop = false;
		// 
		// dropDownPictureBoxRules
		// 
		this.dropDownPictureBoxRules.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
		this.dropDownPictureBoxRules.SetHoverImage(AppResources.GetDownHoverImage());
		this.dropDownPictureBoxRules.BackgroundImage = AppResources.GetDownImage();
		this.dropDownPictureBoxRules.BackgroundImageLayout = ImageLayout.Stretch;
		this.dropDownPictureBoxRules.Cursor = Cursors.Hand;
		this.dropDownPictureBoxRules.Location = new Point(629, 10);
		this.dropDownPictureBoxRules.Name = "dropDownPictureBoxRules";
		this.dropDownPictureBoxRules.Size = new Size(20, 20);
		this.dropDownPictureBoxRules.SizeMode = PictureBoxSizeMode.StretchImage;
		this.dropDownPictureBoxRules.SetPopupText(null);
		this.dropDownPictureBoxRules.SetPopupEnabled(true);
		this.dropDownPictureBoxRules.SetRelativeOffset(false);
		this.dropDownPictureBoxRules.SetPopupOffset(new Point(0, 0));
		this.dropDownPictureBoxRules.SetPopupSize(new Size(0, 0));
		this.dropDownPictureBoxRules.TabIndex = 11;
		this.dropDownPictureBoxRules.TabStop = false;
		this.dropDownPictureBoxRules.Click += new EventHandler(this.AddRuleButton_Click);
		// 
		// groupBox1
		// 
		this.groupBox1.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
					| AnchorStyles.Right)));
		this.groupBox1.Location = new Point(0, -17);
		this.groupBox1.Name = "groupBox1";
		this.groupBox1.Size = new Size(647, 10);
		this.groupBox1.TabIndex = 0;
		this.groupBox1.TabStop = false;
		// 
		// actionsFlowLayoutPanel
		// 
		this.actionsFlowLayoutPanel.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
					| AnchorStyles.Left) 
					| AnchorStyles.Right)));
		this.actionsFlowLayoutPanel.AutoScroll = true;
		this.actionsFlowLayoutPanel.Controls.Add(this.actionsContainerPanel);
		this.actionsFlowLayoutPanel.Location = new Point(0, 32);
		this.actionsFlowLayoutPanel.Name = "actionsFlowLayoutPanel";
		this.actionsFlowLayoutPanel.Size = new Size(681, 502);
		this.actionsFlowLayoutPanel.TabIndex = 9;
		// 
		// actionsContainerPanel
		// 
		this.actionsContainerPanel.AllowDrop = true;
		this.actionsContainerPanel.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
					| AnchorStyles.Right)));
		this.actionsContainerPanel.BackColor = Color.Transparent;
		this.actionsContainerPanel.Controls.Add(this.groupBoxActions);
		this.actionsContainerPanel.Controls.Add(this.dropDownPictureBoxActions);
		this.actionsContainerPanel.Controls.Add(this.labelActions);
		this.actionsContainerPanel.Location = new Point(3, 3);
		this.actionsContainerPanel.Name = "actionsContainerPanel";
		this.actionsContainerPanel.Size = new Size(648, 42);
		this.actionsContainerPanel.TabIndex = 0;
		// 
		// labelActions
		// 
		this.labelActions.Font = new Font("Arial", 8.25f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(177)));
		this.labelActions.ForeColor = SystemColors.ControlDarkDark;
		this.labelActions.Location = new Point(3, 15);
		this.labelActions.Name = "labelActions";
		this.labelActions.Size = new Size(598, 20);
		this.labelActions.TabIndex = 1;
		this.labelActions.Text = "Here you can define unlimited number of actions you want to perform on the matche" +
			"d file";
		this.labelActions.TextAlign = ContentAlignment.MiddleCenter;
		// 
		// groupBoxActions
		// 
		this.groupBoxActions.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
					| AnchorStyles.Right)));
		this.groupBoxActions.Location = new Point(0, -4);
		this.groupBoxActions.Name = "groupBoxActions";
		this.groupBoxActions.Size = new Size(643, 10);
		this.groupBoxActions.TabIndex = 0;
		this.groupBoxActions.TabStop = false;
		// 
		// dropDownPictureBoxActions
		// 
		this.dropDownPictureBoxActions.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
		this.dropDownPictureBoxActions.SetHoverImage(AppResources.GetDownHoverImage());
		this.dropDownPictureBoxActions.BackgroundImage = AppResources.GetDownImage();
		this.dropDownPictureBoxActions.BackgroundImageLayout = ImageLayout.Stretch;
		this.dropDownPictureBoxActions.Cursor = Cursors.Hand;
		this.dropDownPictureBoxActions.Location = new Point(626, 15);
		this.dropDownPictureBoxActions.Name = "dropDownPictureBoxActions";
		this.dropDownPictureBoxActions.Size = new Size(20, 20);
		this.dropDownPictureBoxActions.SizeMode = PictureBoxSizeMode.StretchImage;
		this.dropDownPictureBoxActions.SetPopupText(null);
		this.dropDownPictureBoxActions.SetPopupEnabled(true);
		this.dropDownPictureBoxActions.SetRelativeOffset(false);
		this.dropDownPictureBoxActions.SetPopupOffset(new Point(0, 0));
		this.dropDownPictureBoxActions.SetPopupSize(new Size(0, 0));
		this.dropDownPictureBoxActions.TabIndex = 12;
		this.dropDownPictureBoxActions.TabStop = false;
		this.dropDownPictureBoxActions.Click += new EventHandler(this.AddActionButton_Click);
		// 
		// tabControl
		// 
		this.tabControl.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
					| AnchorStyles.Left) 
					| AnchorStyles.Right)));
		this.tabControl.Controls.Add(this.tabPageRules);
		this.tabControl.Controls.Add(this.tabPageActions);
		this.tabControl.Location = new Point(9, 50);
		this.tabControl.Name = "tabControl";
		this.tabControl.Padding = new Point(0, 0);
		this.tabControl.SelectedIndex = 0;
		this.tabControl.Size = new Size(696, 559);
		this.tabControl.TabIndex = 2;
		// 
		// tabPageRules
		// 
		this.tabPageRules.Controls.Add(this.panel1);
		this.tabPageRules.Controls.Add(this.label5);
		this.tabPageRules.Controls.Add(this.flowLayoutPanel);
		this.tabPageRules.Controls.Add(this.matchPattern);
		this.tabPageRules.Location = new Point(4, 22);
		this.tabPageRules.Margin = new Padding(0);
		this.tabPageRules.Name = "tabPageRules";
		this.tabPageRules.Size = new Size(688, 533);
		this.tabPageRules.TabIndex = 0;
		this.tabPageRules.Text = "Rules";
		this.tabPageRules.UseVisualStyleBackColor = true;
		// 
		// label5
		// 
		this.label5.AutoSize = true;
		this.label5.Location = new Point(450, 10);
		this.label5.Name = "label5";
		this.label5.Size = new Size(40, 13);
		this.label5.TabIndex = 3;
		this.label5.Text = "That have any of the following rules [Empty Rules Ignored]";
		// 
		// panel1
		// 
		this.panel1.Controls.Add(this.rbRx);
		this.panel1.Controls.Add(this.rbPart);
		this.panel1.Controls.Add(this.rbExact);
		this.panel1.Location = new Point(496, 3);
		this.panel1.Name = "panel1";
		this.panel1.Size = new Size(170, 26);
		this.panel1.TabIndex = 0;
		// 
		// rbRx
		// 
		this.rbRx.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
		this.rbRx.AutoSize = true;
		this.rbRx.Location = new Point(119, 5);
		this.rbRx.Name = "rbRx";
		this.rbRx.Size = new Size(47, 17);
		this.rbRx.TabIndex = 2;
		this.rbRx.TabStop = true;
		this.rbRx.Text = "Regex";
		this.rbRx.UseVisualStyleBackColor = true;
		this.rbRx.CheckedChanged += new EventHandler(this.MatchLevel_CheckedChanged);
		// 
		// rbPart
		// 
		this.rbPart.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
		this.rbPart.AutoSize = true;
		this.rbPart.Location = new Point(54, 5);
		this.rbPart.Name = "rbPart";
		this.rbPart.Size = new Size(59, 17);
		this.rbPart.TabIndex = 1;
		this.rbPart.TabStop = true;
		this.rbPart.Text = "Contains";
		this.rbPart.UseVisualStyleBackColor = true;
		this.rbPart.CheckedChanged += new EventHandler(this.MatchLevel_CheckedChanged);
		// 
		// rbExact
		// 
		this.rbExact.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
		this.rbExact.AutoSize = true;
		this.rbExact.Location = new Point(2, 5);
		this.rbExact.Name = "rbExact";
		this.rbExact.Size = new Size(46, 17);
		this.rbExact.TabIndex = 0;
		this.rbExact.TabStop = true;
		this.rbExact.Text = "Equal";
		this.rbExact.UseVisualStyleBackColor = true;
		this.rbExact.CheckedChanged += new EventHandler(this.MatchLevel_CheckedChanged);
		// 
		// matchPattern
		// 
		this.matchPattern.AutoSize = true;
		this.matchPattern.Location = new Point(3, 10);
		this.matchPattern.Name = "matchPattern";
		this.matchPattern.Size = new Size(259, 13);
		this.matchPattern.TabIndex = 2;
		this.matchPattern.Text = "Match file against the file name using this method and pattern";
		// 
		// tabPageActions
		// 
		this.tabPageActions.Controls.Add(this.actionsFlowLayoutPanel);
		this.tabPageActions.Controls.Add(this.label6);
		this.tabPageActions.Location = new Point(4, 22);
		this.tabPageActions.Margin = new Padding(0);
		this.tabPageActions.Name = "tabPageActions";
		this.tabPageActions.Size = new Size(688, 533);
		this.tabPageActions.TabIndex = 0;
		this.tabPageActions.Text = "Actions";
		this.tabPageActions.UseVisualStyleBackColor = true;
		// 
		// label1
		// 
		this.label1.ForeColor = Color.White;
		this.label1.Location = new Point(6, 2);
		this.label1.Margin = new Padding(0);
		this.label1.Name = "label1";
		this.label1.Size = new Size(641, 19);
		this.label1.TabIndex = 0;
		this.label1.Text = "Pattern Name";
		// 
		// PatternEditor
		// 
		this.AutoScaleDimensions = new SizeF(6f, 13f);
		this.AutoScaleMode = AutoScaleMode.Font;
		this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		this.BackColor = Color.Transparent;
		this.Controls.Add(this.label1);
		this.Controls.Add(this.tabControl);
		this.Controls.Add(this.textBoxName);
		this.MaximumSize = new Size(750, 1500);
		this.Name = "FilePatternEditor";
		this.Size = new Size(709, 609);
		this.flowLayoutPanel.ResumeLayout(false);
		this.containerPanel.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.dropDownPictureBoxRules)).EndInit();
		this.actionsFlowLayoutPanel.ResumeLayout(false);
		this.actionsContainerPanel.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.dropDownPictureBoxActions)).EndInit();
		this.tabControl.ResumeLayout(false);
		this.tabPageRules.ResumeLayout(false);
		this.tabPageRules.PerformLayout();
		this.panel1.ResumeLayout(false);
		this.panel1.PerformLayout();
		this.tabPageActions.ResumeLayout(false);
		this.tabPageActions.PerformLayout();
		this.ResumeLayout(false);
		this.PerformLayout();
	}
	
	/// <summary>
	/// Adds a handler without a lock. It combines the handler with the delegate it read, and
	/// CompareExchange stores the result only if the field still holds that delegate; otherwise it
	/// retries with the newer value.
	/// </summary>
	public void AddChanged(EventHandler handler)
	{
		EventHandler previous;
		EventHandler current = this.changed;
		do
		{
			previous = current;
			EventHandler combined = (EventHandler)Delegate.Combine(previous, handler);
			current = Interlocked.CompareExchange<EventHandler>(
				ref this.changed, combined, previous);
		} while (current != previous);
	}
	
	/// <summary>
	/// Same retry loop as AddChanged, using Delegate.Remove. Removing a handler that was never
	/// added leaves the delegate as it was, and removing the last handler leaves null.
	/// </summary>
	public void RemoveChanged(EventHandler handler)
	{
		EventHandler previous;
		EventHandler current = this.changed;
		do
		{
			previous = current;
			EventHandler removed = (EventHandler)Delegate.Remove(previous, handler);
			current = Interlocked.CompareExchange<EventHandler>(
				ref this.changed, removed, previous);
		} while (current != previous);
	}
	
	public FilePattern GetPattern()
	{
		// Returns the same instance that was passed to the constructor. It reflects the editor's
		// contents only after Save.
		return this.filePattern;
	}
	
	private void Initialize()
	{
		this.textBoxName.Text = this.filePattern.Name;
		// Setting the radio buttons raises MatchLevel_CheckedChanged while ruleControls is still
		// empty. If the stored level matches none of the three, no button is checked.
		this.rbExact.Checked = this.filePattern.MatchLevel == MatchLevels.EXACT;
		this.rbPart.Checked = this.filePattern.MatchLevel == MatchLevels.PARTIAL;
		this.rbRx.Checked = this.filePattern.MatchLevel == MatchLevels.REGEX;
		
		foreach (Rule r in this.filePattern.Rules)
		{
			// Count-1 is the index just before containerPanel, so each row is appended after the
			// earlier ones. For example, after two rules Controls.Count is 3, so the third rule
			// goes to position 2.
			this.AddRuleControl(r, flowLayoutPanel.Controls.Count-1);
		}
		foreach (IAction a in this.filePattern.Actions)
		{
			this.AddActionControl(a, actionsFlowLayoutPanel.Controls.Count-1);
		}
	}
	
	private void RuleControl_Changed(object sender, EventArgs e)
	{
		if (this.changed != null)
		{
			this.changed(this, EventArgs.Empty);
		}
	}
	
	private void AddRuleControl(Rule rule, int position)
	{
		RuleEditorControl ruleControl = new RuleEditorControl(rule, this, this.typeManager);
		ruleControl.AddRuleRemoved(new RuleChangedHandler(this.RuleControl_DeleteRuleEvent));
		ruleControl.AddRuleAdded(new RuleChangedHandler(this.RuleControl_InsertRuleBelowEvent));
		ruleControl.AddChanged(new EventHandler(this.RuleControl_Changed));
		ruleControl.AddRuleMovedUp(new EditorActionHandler(this.RuleControl_MoveUpEvent));
		ruleControl.AddRuleMovedDown(new EditorActionHandler(this.RuleControl_MoveDownEvent));
		// Only the first rule is marked as the first row. A rule taking slot 0 clears that on the
		// previous first rule, which at this point is still ruleControls[0].
		if (position == 0)
		{
			if (this.ruleControls.Count > 0)
			{
				this.ruleControls[0].SetFirstRow(false);
			}
			ruleControl.SetFirstRow(true);
		}
		this.ruleControls.Insert(position, ruleControl);
		// Controls.Add puts the row after containerPanel. The next two lines move the row to
		// position and then push containerPanel back to the last index.
		this.flowLayoutPanel.Controls.Add(ruleControl);
		this.flowLayoutPanel.Controls.SetChildIndex(ruleControl, position);
		this.flowLayoutPanel.Controls.SetChildIndex(this.containerPanel, flowLayoutPanel.Controls.Count-1);
	}
	
	private void RuleControl_InsertRuleBelowEvent(RuleEditorControl sender, Rule rule)
	{
		// The new row goes directly below the row that asked for it.
		int position = this.ruleControls.IndexOf(sender) + 1;
		this.AddRuleControl(rule, position);
		if (this.changed != null)
		{
			this.changed(this, EventArgs.Empty);
		}
	}
	
	private void RuleControl_DeleteRuleEvent(RuleEditorControl sender, Rule rule)
	{
		this.ruleControls.Remove(sender);
		// Unsubscribing with newly built delegates works because delegates compare equal when
		// their target and method match.
		sender.RemoveRuleRemoved(new RuleChangedHandler(this.RuleControl_DeleteRuleEvent));
		sender.RemoveRuleAdded(new RuleChangedHandler(this.RuleControl_InsertRuleBelowEvent));
		sender.RemoveChanged(new EventHandler(this.RuleControl_Changed));
		sender.RemoveRuleMovedUp(new EditorActionHandler(this.RuleControl_MoveUpEvent));
		sender.RemoveRuleMovedDown(new EditorActionHandler(this.RuleControl_MoveDownEvent));
		if (this.ruleControls.Count > 0)
		{
			// Whichever rule is now first is marked as the first row. Re-applying this to an
			// unchanged first rule has no effect.
			this.ruleControls[0].SetFirstRow(true);
		}
		// The deleted row's Rule stays in filePattern until Save rebuilds the Rules list.
		this.flowLayoutPanel.Controls.Remove(sender);
		sender.Dispose();
		this.flowLayoutPanel.Controls.SetChildIndex(this.containerPanel, flowLayoutPanel.Controls.Count-1);
		if (this.changed != null)
		{
			this.changed(this, EventArgs.Empty);
		}
	}
	
	private void RuleControl_MoveUpEvent(RuleEditorControl sender)
	{
		// The child index equals the list index because the rule rows come before containerPanel.
		int position = this.flowLayoutPanel.Controls.GetChildIndex(sender);
		if (position <= 0)
		{
			return;
		}
		
		int newPosition = position - 1;
		//swap them
		this.flowLayoutPanel.Controls.SetChildIndex(sender, newPosition);
		// ruleControls is not updated yet, so ruleControls[0] is still the old first row. For
		// example, a sender at position 1 moves to 0, the old first row is cleared, and then the
		// sender is marked.
		if (newPosition == 0)
		{
			this.ruleControls[0].SetFirstRow(false);
			sender.SetFirstRow(true);
		}
		this.ruleControls.Remove(sender);
		this.ruleControls.Insert(newPosition, sender);
	}
	
	private void RuleControl_MoveDownEvent(RuleEditorControl sender)
	{
		int position = this.flowLayoutPanel.Controls.GetChildIndex(sender);
		// Count-2 is the last rule row. With three rules Count is 4, so a row at position 2 stays
		// where it is.
		if (position >= flowLayoutPanel.Controls.Count -2)
		{
			return;
		}
		int newPosition = position + 1;
		//swap them
		this.flowLayoutPanel.Controls.SetChildIndex(sender, newPosition);
		this.ruleControls.Remove(sender);
		this.ruleControls.Insert(newPosition, sender);
		// The list is already reordered, so ruleControls[0] is now the row that was second.
		if (position == 0)
		{
			this.ruleControls[0].SetFirstRow(true);
			sender.SetFirstRow(false);
		}
	}
	
	private void AddActionControl(IAction action, int position)
	{
		ActionRow actionControl = new ActionRow(action, this.typeManager);
    	actionControl.AddDeleteActionEvent(new ActionRowHandler(this.ActionControl_DeleteActionEvent));
    	actionControl.AddCheckChangedEvent(new EventHandler(this.ActionControl_CheckChanged));
    	actionControl.AddInsertActionBelowEvent(new ActionRowHandler( this.ActionControl_InsertActionBelowEvent));
    	actionControl.AddMoveUpEvent(new ActionRowHandler( this.ActionControl_MoveUpEvent));
		actionControl.AddMoveDownEvent(new ActionRowHandler( this.ActionControl_MoveDownEvent));
    	// Uses the same positioning as AddRuleControl but has no first-row marking.
    	this.actionControls.Insert(position, actionControl);
		this.actionsFlowLayoutPanel.Controls.Add(actionControl);
		this.actionsFlowLayoutPanel.Controls.SetChildIndex(actionControl, position);
		this.actionsFlowLayoutPanel.Controls.SetChildIndex(this.actionsContainerPanel, actionsFlowLayoutPanel.Controls.Count-1);
	}
	
	private void ActionControl_CheckChanged(object source, EventArgs e)
	{
		if (this.changed != null)
		{
			this.changed(this, EventArgs.Empty);
		}
	}
	
	private void ActionControl_InsertActionBelowEvent(ActionRow sender)
	{
		int position = this.actionControls.IndexOf(sender) + 1;
		// The inserted action is a new action of the same ActionType as the sender's action.
		this.AddActionControl(sender.GetAction().ActionType.CreateAction(), position);
		if (this.changed != null)
		{
			this.changed(this, EventArgs.Empty);
		}
	}
	
	private void ActionControl_DeleteActionEvent(ActionRow sender)
	{
		this.actionControls.Remove(sender);
		sender.RemoveDeleteActionEvent(new ActionRowHandler(this.ActionControl_DeleteActionEvent));
		sender.RemoveInsertActionBelowEvent(new ActionRowHandler(this.ActionControl_InsertActionBelowEvent));
		sender.RemoveCheckChangedEvent(new EventHandler(this.ActionControl_CheckChanged));
		sender.RemoveMoveUpEvent(new ActionRowHandler(this.ActionControl_MoveUpEvent));
		sender.RemoveMoveDownEvent(new ActionRowHandler(this.ActionControl_MoveDownEvent));
		this.actionsFlowLayoutPanel.Controls.Remove(sender);
		sender.Dispose();
		this.actionsFlowLayoutPanel.Controls.SetChildIndex(this.actionsContainerPanel, actionsFlowLayoutPanel.Controls.Count-1);
		if (this.changed != null)
		{
			this.changed(this, EventArgs.Empty);
		}
	}
	
	private void ActionControl_MoveUpEvent(ActionRow sender)
	{
		// Position 0 is already the top, so the row is left alone.
		int position = this.actionsFlowLayoutPanel.Controls.GetChildIndex(sender);
		if (position > 0)
		{
			this.actionsFlowLayoutPanel.Controls.SetChildIndex(sender, position-1);
			this.actionControls.Remove(sender);
			this.actionControls.Insert(position-1, sender);
		}
	}
	
	private void ActionControl_MoveDownEvent(ActionRow sender)
	{
		int position = this.actionsFlowLayoutPanel.Controls.GetChildIndex(sender);
		// Count-2 is the last action, because actionsContainerPanel sits after it.
		if (position < actionsFlowLayoutPanel.Controls.Count-2)
		{
			this.actionsFlowLayoutPanel.Controls.SetChildIndex(sender, position+1);
			this.actionControls.Remove(sender);
			this.actionControls.Insert(position+1, sender);
		}
	}
	
	public void Save()
	{
		string error;
		// If validation fails, Save throws before anything is written, and the exception carries
		// the message from IsOK.
		if (!this.IsOK(out error))
		{
			throw new Exception(error);
		}
		// Each row writes its edits into its own rule or action object before CopyToPattern
		// collects those objects.
		foreach (RuleEditorControl ruleControl in this.ruleControls)
		{
			ruleControl.ApplyToRule();
		}
		foreach (ActionRow actionControl in this.actionControls)
		{
			actionControl.SaveAction();
		}
		// Copies the name, match level and current editor order into filePattern.
		this.CopyToPattern();
		if (this.filePattern.Rules.Count > 0)
		{
			// The first rule in the final order is given BooleanOperator NOTHING, so a rule moved
			// to the top does not keep the operator it had before.
			this.filePattern.Rules[0].BooleanOperator = BooleanOperator.NOTHING;
		}
	}
	
	/// <summary>
	/// Stops at the first failure, checking the name first, then rules, then actions. It switches
	/// to the tab that holds the failing row and focuses that row. Empty rule and action lists
	/// pass.
	/// </summary>
	private bool IsOK(out string error)
	{
		error = string.Empty;
		if (this.textBoxName.Text.Length == 0)
		{
			error = "File Pattern does not have a name!";
			return false;
		}
		foreach (RuleEditorControl ruleControl in this.ruleControls)
		{
			if (!ruleControl.TryValidate(out error))
			{
				if (this.tabControl != null)
				{
					this.tabControl.SelectedIndex = 0;
				}
				ruleControl.Focus();
				return false;
			}
		}
		foreach (ActionRow actionControl in this.actionControls)
		{
			if (!actionControl.IsOK(out error))
			{
				if (this.tabControl != null)
				{
					this.tabControl.SelectedIndex = 1;
				}
				actionControl.Focus();
				return false;
			}
		}
		return true;
	}
	
	public MatchLevels GetMatchLevel()
	{
		// If no button is checked, the result falls through to REGEX.
		if (this.rbExact.Checked)
		{
			return MatchLevels.EXACT;
		}
		else if (this.rbPart.Checked)
		{
			return MatchLevels.PARTIAL;
		}
		else
		{
			return MatchLevels.REGEX;
		}
	}
	
	/// <summary>
	/// Clears and refills both lists, so deleted rows drop out and the pattern follows the editor's
	/// current order.
	/// </summary>
	private void CopyToPattern()
	{
		this.filePattern.Name = this.textBoxName.Text;
		this.filePattern.Rules.Clear();
		this.filePattern.MatchLevel = this.GetMatchLevel();
		foreach(RuleEditorControl ruleControl in this.ruleControls)
		{
			this.filePattern.Rules.Add(ruleControl.GetRule());
		}
		this.filePattern.Actions.Clear();
		foreach (ActionRow actionControl in this.actionControls)
		{
			this.filePattern.Actions.Add(actionControl.GetAction());
		}
	}
	
	private void AddRuleButton_Click(object sender, EventArgs e)
	{
		// ruleControls.Count is the slot just before containerPanel. With no rules it is 0, so the
		// new rule is marked as the first row.
		this.AddRuleControl(new Rule(), this.ruleControls.Count);
		
		if (this.changed != null)
		{
			this.changed(this, EventArgs.Empty);
		}
	}
	
	private void AddActionButton_Click(object sender, EventArgs e)
	{
		// Passes a null action to ActionRow and appends the row at the end.
		this.AddActionControl(null, this.actionControls.Count);
		if (this.changed != null)
		{
			this.changed(this, EventArgs.Empty);
		}
	}
	
	private void TextBoxName_TextChanged(object sender, EventArgs e)
	{
		if (this.changed != null)
		{
			this.changed(this, EventArgs.Empty);
		}
	}

    public string GetName()
    {
        return this.textBoxName.Text;
    }
	
	/// <summary>
	/// Switching buttons raises CheckedChanged on both the button that was unchecked and the one
	/// that was checked, so one switch raises changed twice. Each rule row then re-runs its
	/// validation display.
	/// </summary>
	private void MatchLevel_CheckedChanged(object sender, EventArgs e)
	{
		if (this.changed != null)
		{
			this.changed(this, EventArgs.Empty);
		}
		this.ruleControls.ForEach(ruleControl=>ruleControl.ValidateAndShowError());
	}
}
