using System;
using System.Drawing;
using System.Windows.Forms;
using Common;
using Interfaces;

public delegate void ActionRowHandler(ActionRow sender);

/// <summary>
/// One action of a pattern: a list of the action types, the chosen type's editor under it, and
/// buttons to insert a row below, delete the row and move it. A null action starts a new row with
/// the first type's new action.
/// </summary>
public class ActionRow : UserControl
{
	private IAction action;
	private IActionControl actionControl;
	private readonly TypeManager typeManager;
	private bool loading = true;
	private ComboBox typeComboBox;
	private Label descriptionLabel;
	private Panel controlPanel;
	private ToolTip toolTip = new ToolTip();
	private ActionRowHandler deleteAction;
	private ActionRowHandler insertActionBelow;
	private ActionRowHandler moveUp;
	private ActionRowHandler moveDown;
	private EventHandler checkChanged;

	public ActionRow(IAction action, TypeManager typeManager)
	{
		this.typeManager = typeManager;
		this.action = action;
		InitializeComponent();
		foreach (IActionType type in typeManager.GetActionTypes())
		{
			typeComboBox.Items.Add(type);
			if (action != null && type.ID == action.ActionType.ID)
				typeComboBox.SelectedItem = type;
		}
		if (action == null)
			typeComboBox.SelectedIndex = 0;
		ShowControl();
		loading = false;
	}

	private void InitializeComponent()
	{
		typeComboBox = new ComboBox();
		typeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		typeComboBox.DisplayMember = "Name";
		typeComboBox.Location = new Point(6, 6);
		typeComboBox.Size = new Size(180, 21);
		typeComboBox.SelectedIndexChanged += TypeComboBox_SelectedIndexChanged;
		descriptionLabel = new Label();
		descriptionLabel.AutoEllipsis = true;
		descriptionLabel.ForeColor = SystemColors.ControlDarkDark;
		descriptionLabel.Location = new Point(290, 9);
		descriptionLabel.Size = new Size(355, 16);
		controlPanel = new Panel();
		controlPanel.Location = new Point(0, 32);
		controlPanel.Size = new Size(650, 0);
		Controls.Add(typeComboBox);
		Controls.Add(descriptionLabel);
		Controls.Add(controlPanel);
		AddButton("^", "Move up", 192, delegate { Raise(moveUp); });
		AddButton("v", "Move down", 216, delegate { Raise(moveDown); });
		AddButton("+", "Add new action under", 240, delegate { Raise(insertActionBelow); });
		AddButton("x", "Delete this action", 264, delegate { Raise(deleteAction); });
		AutoScaleDimensions = new SizeF(6f, 13f);
		AutoScaleMode = AutoScaleMode.Font;
		BorderStyle = BorderStyle.FixedSingle;
		Size = new Size(650, 34);
	}

	private void AddButton(string text, string tip, int x, EventHandler click)
	{
		Hygeia.Controls.PatternItemControl.AddButton(this, toolTip, text, tip, new Point(x, 5), click);
	}

	private void Raise(ActionRowHandler handler)
	{
		if (handler != null)
			handler(this);
	}

	/// <summary>
	/// Choosing another type replaces the action with a new one of that type.
	/// </summary>
	private void TypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
	{
		IActionType type = (IActionType)typeComboBox.SelectedItem;
		if (action != null && action.ActionType.ID == type.ID)
			return;
		action = type.CreateAction();
		if (loading)
			return;
		ShowControl();
		OnCheckChanged(this, EventArgs.Empty);
	}

	private void ShowControl()
	{
		if (actionControl != null)
			actionControl.ActionControlModified -= OnCheckChanged;
		controlPanel.Controls.Clear();
		descriptionLabel.Text = action.ActionType.Description;
		actionControl = action.ActionType.GetControl(action);
		if (actionControl != null)
		{
			actionControl.ActionControlModified += OnCheckChanged;
			actionControl.UserControl.SizeChanged += ActionControl_SizeChanged;
			controlPanel.Controls.Add(actionControl.UserControl);
			actionControl.UserControl.Location = new Point(0, 0);
		}
		ActionControl_SizeChanged(this, EventArgs.Empty);
	}

	/// <summary>
	/// The row is as tall as its action's editor, also when the editor grows or shrinks later.
	/// </summary>
	private void ActionControl_SizeChanged(object sender, EventArgs e)
	{
		controlPanel.Height = actionControl == null ? 0 : actionControl.UserControl.Height;
		Height = controlPanel.Bottom + 2;
	}

	private void OnCheckChanged(object sender, EventArgs e)
	{
		if (checkChanged != null)
			checkChanged(this, EventArgs.Empty);
	}

	public IAction GetAction()
	{
		return action;
	}

	/// <summary>
	/// Writes the editor's fields into the action.
	/// </summary>
	public void SaveAction()
	{
		if (actionControl != null)
			actionControl.SaveChanges();
	}

	public bool IsOK(out string error)
	{
		error = string.Empty;
		if (actionControl == null || actionControl.IsValid())
			return true;
		error = String.Format("{0}: the action's settings are not valid.", action.ActionType.Name);
		return false;
	}

	public void AddDeleteActionEvent(ActionRowHandler handler) { deleteAction += handler; }

	public void RemoveDeleteActionEvent(ActionRowHandler handler) { deleteAction -= handler; }

	public void AddInsertActionBelowEvent(ActionRowHandler handler) { insertActionBelow += handler; }

	public void RemoveInsertActionBelowEvent(ActionRowHandler handler) { insertActionBelow -= handler; }

	public void AddMoveUpEvent(ActionRowHandler handler) { moveUp += handler; }

	public void RemoveMoveUpEvent(ActionRowHandler handler) { moveUp -= handler; }

	public void AddMoveDownEvent(ActionRowHandler handler) { moveDown += handler; }

	public void RemoveMoveDownEvent(ActionRowHandler handler) { moveDown -= handler; }

	public void AddCheckChangedEvent(EventHandler handler) { checkChanged += handler; }

	public void RemoveCheckChangedEvent(EventHandler handler) { checkChanged -= handler; }
}
