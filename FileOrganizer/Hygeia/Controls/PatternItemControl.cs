using System;
using System.Drawing;
using System.Windows.Forms;

namespace Hygeia.Controls
{
	/// <summary>
	/// One pattern in a PatternListControl: its name and buttons to move, duplicate and remove it.
	/// Clicking selects it; dragging it hands the item itself to the list's drop handling.
	/// </summary>
	public class PatternItemControl : UserControl
	{
		private Label nameLabel;
		private Button upButton;
		private Button downButton;
		private Button duplicateButton;
		private Button removeButton;
		private ToolTip toolTip = new ToolTip();
		private bool selected;
		private bool modified;
		private Point dragStart;

		public event EventHandler ItemSelected;
		public event EventHandler RemoveClicked;
		public event EventHandler MoveUpClicked;
		public event EventHandler MoveDownClicked;
		public event EventHandler DuplicateClicked;

		public PatternItemControl(string patternName)
		{
			nameLabel = new Label();
			nameLabel.AutoEllipsis = true;
			nameLabel.TextAlign = ContentAlignment.MiddleLeft;
			nameLabel.Location = new Point(4, 2);
			nameLabel.Size = new Size(200, 24);
			nameLabel.MouseDown += OnItemMouseDown;
			nameLabel.MouseMove += OnItemMouseMove;
			removeButton = AddButton("x", "Remove", 290, delegate { Raise(RemoveClicked); });
			duplicateButton = AddButton("+", "Duplicate", 266, delegate { Raise(DuplicateClicked); });
			downButton = AddButton("v", "Move down", 242, delegate { Raise(MoveDownClicked); });
			upButton = AddButton("^", "Move up", 218, delegate { Raise(MoveUpClicked); });
			Controls.Add(nameLabel);
			Size = new Size(315, 28);
			BackColor = Color.White;
			MouseDown += OnItemMouseDown;
			MouseMove += OnItemMouseMove;
			PatternName = patternName;
		}

		private Button AddButton(string text, string tip, int x, EventHandler click)
		{
			return AddButton(this, toolTip, text, tip, new Point(x, 3), click);
		}

		/// <summary>
		/// A small flat button with a tool tip, as the list item and the action row use.
		/// </summary>
		internal static Button AddButton(Control parent, ToolTip toolTip, string text, string tip, Point location, EventHandler click)
		{
			Button button = new Button();
			button.Text = text;
			button.FlatStyle = FlatStyle.Flat;
			button.Location = location;
			button.Size = new Size(22, 22);
			button.Click += click;
			toolTip.SetToolTip(button, tip);
			parent.Controls.Add(button);
			return button;
		}

		private void Raise(EventHandler handler)
		{
			if (handler != null)
				handler(this, EventArgs.Empty);
		}

		public string PatternName
		{
			get { return nameLabel.Text; }
			set { nameLabel.Text = value; }
		}

		/// <summary>
		/// A selected item is highlighted; the list clears the others.
		/// </summary>
		public bool Selected
		{
			get { return selected; }
			set
			{
				selected = value;
				BackColor = value ? Color.LightSteelBlue : Color.White;
			}
		}

		/// <summary>
		/// Shows the name in italics while the pattern holds unsaved changes.
		/// </summary>
		public bool ModifiedAppearence
		{
			get { return modified; }
			set
			{
				modified = value;
				nameLabel.Font = new Font(Font, value ? FontStyle.Italic : FontStyle.Regular);
			}
		}

		private void OnItemMouseDown(object sender, MouseEventArgs e)
		{
			dragStart = e.Location;
			Raise(ItemSelected);
		}

		private void OnItemMouseMove(object sender, MouseEventArgs e)
		{
			if (e.Button != MouseButtons.Left)
				return;
			Size drag = SystemInformation.DragSize;
			if (Math.Abs(e.X - dragStart.X) > drag.Width || Math.Abs(e.Y - dragStart.Y) > drag.Height)
				DoDragDrop(this, DragDropEffects.Move);
		}
	}
}
