using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections.ObjectModel;
using Hygeia.Controls;

/// <summary>
/// Handles pattern items displayed in a reorderable stack.
/// </summary>	
public sealed partial class PatternListControl : UserControl
{
	#region Data

	/// <summary>
	/// Mirrors the order of pnlPatternParent.Controls. It must be rebuilt after any reordering,
	/// because callers read the order from here.
	/// </summary>
	private List<PatternItemControl> items = new List<PatternItemControl>();
	PatternItemControl selectedItem;

	private EventHandler itemSelected;
	private EventHandler removeClicked;
	private EventHandler createClicked;
	private EventHandler duplicateClicked;

	/// <summary>
	/// The item highlighted during a drag, so its white background can be restored.
	/// </summary>
	private PatternItemControl lastTarget;

	#endregion

	#region Ctors
	/// <summary>
	/// Default constructor.
	/// </summary>
	public PatternListControl()
	{
		InitializeComponent();
	}

	#endregion

	#region Disposal

	protected override void Dispose(bool disposing)
	{
		if (disposing && (components != null))
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	#endregion
	#region Event API

	/// <summary>
	/// Event signals that an item in the list was selected through the GUI.
	/// </summary>
	public  void AddItemSelectedHandler(EventHandler value)
	{ 
		this.itemSelected += value; 
	}
	/// <summary>
	/// <see cref="AddItemSelectedHandler"/>
	/// </summary>
	public void RemoveItemSelectedHandler( EventHandler value ) 
	{ 
		this.itemSelected -= value; 
	}
	

	/// <summary>
	/// Event triggered on remove button click.
	/// </summary>
	public  void AddRemoveClickedHandler( EventHandler value ) 
	{ 
		this.removeClicked += value; 
	}
	/// <summary>
	/// <see cref="AddRemoveClickedHandler"/>
	/// </summary>
	public  void RemoveRemoveClickedHandler( EventHandler value ) 
	{ 
		this.removeClicked -= value; 
	}
	

	/// <summary>
	/// Event triggered on Create-button click
	/// </summary>
	public  void AddCreateClickedHandler( EventHandler value )
	{
		this.createClicked += value; 
	}
	/// <summary>
	/// <see cref="AddCreateClickedHandler"/>
	/// </summary>
	public  void RemoveCreateClickedHandler( EventHandler value )
	{
		this.createClicked -= value; 
	}


	/// <summary>
	/// Event triggered when duplicate has been clicked on an item.
	/// </summary>
	public  void AddDuplicateHandler( EventHandler value ) 
	{ 
		this.duplicateClicked += value; 
	}
	/// <summary>
	/// <see cref="AddDuplicateHandler"/>
	/// </summary>
	public  void RemoveDuplicateHandler( EventHandler value ) 
	{ 
		this.duplicateClicked -= value; 
	}
	#endregion

	#region Properties

	/// <summary>
	/// The items displayed in the stack. Read-only.
	/// </summary>
	public ReadOnlyCollection<PatternItemControl> GetItems()
	{
		return items.AsReadOnly();
	}

	/// <summary>
	/// The currently selected item.
	/// </summary>
	public PatternItemControl GetSelectedItem()
	{
		return selectedItem;
	}
	#endregion

	#region Event reactions
	/// <summary>
	/// Assign events to signal change in a pattern item control.
	/// </summary>
	/// <param name="item"></param>
	private void SetupItemSelection(PatternItemControl item)
	{
		// Detaching first stops handlers being attached twice when an item is set up again.
		// Removing a handler that is not attached has no effect.
		item.ItemSelected -= new EventHandler(OnItemSelected);
		item.RemoveClicked -= new EventHandler(OnRemovePatternClick);
		item.MoveUpClicked -= new EventHandler(OnMoveUpClick);
		item.MoveDownClicked -= new EventHandler(OnMoveDownClick);
		item.DuplicateClicked -= new EventHandler(OnDuplicatePatternClick);

		item.ItemSelected += new EventHandler(OnItemSelected);
		item.RemoveClicked += new EventHandler(OnRemovePatternClick);
		item.MoveUpClicked += new EventHandler(OnMoveUpClick);
		item.MoveDownClicked += new EventHandler(OnMoveDownClick);
		item.DuplicateClicked += new EventHandler(OnDuplicatePatternClick);
	}
	
	private void OnDuplicatePatternClick(object sender, EventArgs e)
	{
		if (duplicateClicked == null)
			return;

		duplicateClicked(this, e);
	}
	
	/// <summary>
	/// removeClicked is raised whether or not the user confirmed the removal.
	/// </summary>
	private void OnRemovePatternClick(object sender, EventArgs e)
	{
		RemoveItem( (PatternItemControl)sender );

		if ( removeClicked != null )
			removeClicked( this, new EventArgs() );
	}
	
	private void OnItemSelected(object sender, EventArgs e)
	{
		SelectItem((PatternItemControl)sender);
	}
	
	private void OnMoveUpClick(object sender, EventArgs e)
	{
		PatternItemControl src = (PatternItemControl)sender;

		// An item at index 0 gives -1, meaning it is already at the top.
		int newIndex = pnlPatternParent.Controls.GetChildIndex(src) - 1;
		
		if(newIndex == -1)
			return;

		pnlPatternParent.Controls.SetChildIndex(src, Math.Max(newIndex, 0));
		
		SetupLocallyCachedItems();
		return;
	}
	
	private void OnMoveDownClick(object sender, EventArgs e)
	{
		PatternItemControl src = (PatternItemControl)sender;
		// An item at the last index gives Count, meaning it is already at the bottom.
		int newIndex = pnlPatternParent.Controls.GetChildIndex(src) + 1;
		
		int max = pnlPatternParent.Controls.Count-1;
		
		if(newIndex == max+1 )
			return;

		pnlPatternParent.Controls.SetChildIndex(src, Math.Min(newIndex, max));
		
		SetupLocallyCachedItems();
		return;
	}
	
	private void OnCreateClick(object sender, EventArgs e)
	{
		if (createClicked != null)
			createClicked(this, new EventArgs());
	}

	/// <summary>
	/// The button under the list removes the selected item as the item's own remove button does.
	/// </summary>
	private void OnDeleteClick(object sender, EventArgs e)
	{
		if (selectedItem != null)
			OnRemovePatternClick(selectedItem, e);
	}
	#endregion

	#region Members

	/// <summary>
	/// Stores pattern item controls internally
	/// so that they can quickly be extracted.
	/// </summary>
	private void SetupLocallyCachedItems()
	{
		items.Clear();
		foreach (Control c in pnlPatternParent.Controls)
			items.Add((PatternItemControl)c);
	}

	/// <summary>
	/// Displays the internal list of items.
	/// </summary>
	private void SetupVisibleControls()
	{
		pnlPatternParent.Controls.Clear();
		foreach (PatternItemControl item in items)
		{
			pnlPatternParent.Controls.Add(item);
			SetupItemSelection(item);
		}
	}

	/// <summary>
	/// Clears all items from the stack control.
	/// </summary>
	public void ClearAllItems()
	{
		items.Clear();
		selectedItem = null;
		SetupVisibleControls();
	}

	/// <summary>
	/// Reselecting the current item raises nothing. Passing null clears every item's Selected flag
	/// and still raises itemSelected.
	/// </summary>
	public void SelectItem(PatternItemControl item)
	{
		if (selectedItem == item)
			return;

		selectedItem = item;

		foreach (PatternItemControl c in items)
		{ 
			c.Selected = (c == item);
		}

		if(itemSelected != null)
			itemSelected(this, new EventArgs());
	}

	/// <summary>
	/// Appends a new pattern item control to the stack
	/// </summary>
	public void AddItem(PatternItemControl item)
	{
		items.Add(item);
		pnlPatternParent.Controls.Add(item);
		SetupItemSelection(item);
	}

	/// <summary>
	/// Removes a pattern item control from the stack
	/// </summary>
	public void RemoveItem(PatternItemControl item)
	{
		// Answering No leaves the list unchanged.
		if (MessageBox.Show("Are you sure you want to remove the selected pattern?", AppResources.RemoveTitle(), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
			return;

		items.Remove(item);
		// The index is read before removal, because GetChildIndex throws for a control that is not
		// a child.
		int idx = pnlPatternParent.Controls.GetChildIndex(item);
		pnlPatternParent.Controls.Remove(item);

		if (selectedItem != item)
			return;

		// The item that moved into the freed slot is selected, or the new last item if the removed
		// one was last. Example: removing index 2 of 3 selects index 1.
		int ctlCount = pnlPatternParent.Controls.Count;
		if (ctlCount > 0)
		{
			if (idx == ctlCount)
				idx--;
			SelectItem((PatternItemControl)(pnlPatternParent.Controls[idx]));
		}
		else
		{
			SelectItem(null);
		}
	}

	/// <summary>
	/// Only drags carrying a PatternItemControl are accepted. The hovered item turns Linen and the
	/// previous one turns white again, except a selected item, which keeps its colour.
	/// </summary>
	private void OnDragOver(object sender, DragEventArgs e)
	{
		PatternItemControl data = e.Data.GetData(typeof(PatternItemControl)) as PatternItemControl;
		if (data == null)
			return;

		e.Effect = DragDropEffects.Move;

		System.Drawing.Point pos = pnlPatternParent.PointToClient(new Point(e.X, e.Y));
		PatternItemControl target = pnlPatternParent.GetChildAtPoint(pos) as PatternItemControl;

		if (lastTarget != null && lastTarget.Selected == false)
			lastTarget.BackColor = Color.White;

		lastTarget = target;

		if (target != null && target.Selected == false)
			target.BackColor = Color.Linen;
		
		return;
	}

	private void OnDragDrop(object sender, DragEventArgs e)
	{
		// The highlight is cleared before any early return, so an ignored drop leaves no coloured
		// item.
		if (lastTarget != null && lastTarget.Selected == false)
			lastTarget.BackColor = Color.White;

		PatternItemControl pattern = e.Data.GetData(typeof(PatternItemControl)) as PatternItemControl;
		if (pattern == null)
			return;

		Point p = pnlPatternParent.PointToClient(new Point(e.X, e.Y));
		Control target = pnlPatternParent.GetChildAtPoint(p);

		if (target == null)
			return;

		// The dragged item takes the target's position and the items in between shift by one. A
		// drop on empty space does nothing.
		int targetIndex = pnlPatternParent.Controls.GetChildIndex(target);

		if (targetIndex < 0)
			targetIndex = 0;
		else if (targetIndex > pnlPatternParent.Controls.Count - 1)
			targetIndex = pnlPatternParent.Controls.Count - 1;

		pnlPatternParent.Controls.SetChildIndex(pattern, targetIndex);

		SetupLocallyCachedItems();

		return;
	}

	#endregion

}
