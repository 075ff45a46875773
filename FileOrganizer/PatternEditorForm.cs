/*
 * Lets the user edit a caller-supplied list of FilePattern objects. Each pattern gets a
 * PatternEditor that is paired with a PatternItemControl in ptsMain, each holding the other in its
 * Tag. Selecting an item shows its editor in pnlOptions, and any edit flags the item as modified
 * and enables Apply. Ok and Apply call IsPatternValid, which saves every editor. Only when all of
 * them succeed does it refill the caller's list in display order and set the saved flag.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using Common;
using Common.Entities;
using Hygeia.Controls;

public sealed partial class PatternEditorForm : Form
{
	#region Data

	/// <summary>
	/// This is the caller's own list; IsPatternValid clears and refills it in place, so the caller
	/// sees the result through the same reference.
	/// </summary>
	List<FilePattern> patterns;
	TypeManager manager;

	/// <summary>
	/// Set to true after a successful validation and read through GetSaved; nothing here sets it
	/// back to false.
	/// </summary>
	bool success;

	System.Windows.Forms.HelpProvider helpProvider = new HelpProvider();

	#endregion

	#region Ctors

	public PatternEditorForm(List<FilePattern> patternList, TypeManager typeManager)
	{
		// Must run first, because LoadOptions needs ptsMain and the hint labels to exist.
		InitializeComponent();

		this.patterns = patternList;
		this.manager = typeManager;

		InitializeControlsHelp();

		LoadOptions();
	}

	~PatternEditorForm()
	{
		foreach (PatternItemControl pView in ptsMain.GetItems())
			((PatternEditor)pView.Tag).RemoveChanged(new EventHandler(Editor_Changed));
	}

	#endregion

	public bool GetSaved()
	{
		return success;
	}

	private void SetSaved(bool value)
	{
		success = value;
	}

	#region UI-related

	private void InitializeControlsHelp()
	{
		helpProvider.HelpNamespace = StringResolver.ResolveString(-1590909057);

		helpProvider.SetHelpNavigator(this, HelpNavigator.Topic);
	}

	/// <summary>
	/// Any edit enables Apply. When the sender is a PatternEditor paired with an item, the item's
	/// caption follows the editor's name and stays marked modified until the next successful save.
	/// </summary>
	void Editor_Changed(object sender, EventArgs e)
	{
		btApply.Enabled = true;
		PatternEditor editor = sender as PatternEditor;
		if (editor == null)
			return;

		PatternItemControl patternView = editor.Tag as PatternItemControl;
		if (patternView == null)
			return;

		patternView.PatternName = editor.GetName();
		patternView.ModifiedAppearence = true;
	}
	#endregion

	/// <summary>
	/// AddNewPattern selects each item as it is added, so the first item is selected again
	/// afterwards. An empty list shows the hint labels instead.
	/// </summary>
	void LoadOptions()
	{
		foreach (FilePattern p in patterns)
			AddNewPattern(new PatternEditor(p, manager));

		if (ptsMain.GetItems().Count == 0)
		{
			lbEmptyHint.Visible = true;
			lbPreview.Visible = true;
		}
		else
		{
			ptsMain.SelectItem(ptsMain.GetItems()[0]);
			lbEmptyHint.Visible = false;
			lbPreview.Visible = false;
		}
	}

	/// <summary>
	/// The two-way Tag link is what the rest of the form uses to get from an item to its editor and
	/// back. Selecting the new item raises ptsMain's selection event, which shows this editor.
	/// </summary>
	void AddNewPattern(PatternEditor editor)
	{
		if (String.IsNullOrEmpty(editor.GetPattern().Name))
			editor.GetPattern().Name = String.Format(AppResources.NewPatternInitialName());

		PatternItemControl patternView = new PatternItemControl(editor.GetPattern().Name);

		editor.AddChanged(new EventHandler(Editor_Changed));
		patternView.Tag = editor;
		editor.Tag = patternView;
		ptsMain.AddItem(patternView);
		ptsMain.SelectItem(patternView);
	}

	void OnOkClick(object sender, EventArgs e)
	{
		if (!IsPatternValid())
			return;

		DialogResult = DialogResult.Yes;
		this.Close();
	}

	void OnApplyClick(object sender, EventArgs e)
	{
		// The result is ignored because a failure has already been reported and the caller's list
		// was left untouched; Apply is disabled in both cases.
		IsPatternValid();

		btApply.Enabled = false;
	}

	void OnCancelClick(object sender, EventArgs e)
	{
		DialogResult = DialogResult.Cancel;
		this.Close();
	}

	private void OnPatternsMenuOpening(object sender, CancelEventArgs e)
	{
		bool patternSelected = (ptsMain.GetSelectedItem() != null);
		menuRemove.Enabled = patternSelected;
		menuDuplicate.Enabled = patternSelected;
	}

	private void OnAddPatternClick(object sender, EventArgs e)
	{
		AddPattern();
	}

	private void OnRemovePatternClick(object sender, EventArgs e)
	{
		try
		{
			RemovePattern();
		}
		catch
		{
			MessageBox.Show(StringResolver.ResolveString(-1590896453));
		}
	}

	private void OnDuplicatePatternClick(object sender, EventArgs e)
	{
		try
		{
			DuplicatePattern();
		}
		catch
		{
			MessageBox.Show(StringResolver.ResolveString(-1590896413));
		}
	}

	/// <summary>
	/// The Tag pairing means at most one item matches the editor.
	/// </summary>
	void SelectItem(PatternEditor editor)
	{
		foreach (PatternItemControl pView in ptsMain.GetItems())
			if (pView.Tag == editor)
				ptsMain.SelectItem(pView);
	}

	private void AddPattern()
	{
		FilePattern newPattern = new FilePattern();
		newPattern.Name = GenerateUniquePatternName();
		PatternEditor newEditor = new PatternEditor(newPattern, manager);
		AddNewPattern(newEditor);

		lbEmptyHint.Visible = ptsMain.GetItems().Count == 0;
		btApply.Enabled = true;
	}

	string GenerateUniquePatternName()
	{
		return GenerateUniquePatternName(AppResources.NewPatternInitialName());
	}

	/// <summary>
	/// Candidates are gathered by a case-insensitive prefix match and then compared exactly.
	/// Example: with "New" and "New(1)" present, "New" is taken and "New(1)" is taken, so the
	/// method returns "New(2)".
	/// </summary>
	string GenerateUniquePatternName(String patternName)
	{
		List<string> pres = new List<string>();
		foreach (PatternItemControl pv in ptsMain.GetItems())
		{
			if (pv.PatternName.StartsWith(patternName, true, null))
				pres.Add(pv.PatternName);
		}
		if (!pres.Exists(pname => pname == patternName))
			return patternName;

		for (int i = 0; i < pres.Count; i++)
		{
			string pnameCand = String.Format("{0}({1})", patternName, i + 1);
			if (!pres.Exists(pname => pname == pnameCand))
				return pnameCand;
		}

		return "Too many patterns of this kind. Please rename one first.";
	}

	private void DuplicatePattern()
	{
		// With nothing selected this dereference throws, and OnDuplicatePatternClick catches it
		// and shows a message. A copy of "A" is named "A(1)", then "A(2)".
		PatternEditor sourceEditor = (ptsMain.GetSelectedItem().Tag as PatternEditor);
		FilePattern newPattern = (FilePattern)sourceEditor.GetPattern().Clone();

		newPattern.Name = GenerateUniquePatternName(newPattern.Name);
		PatternEditor newEditor = new PatternEditor(newPattern, manager);
		AddNewPattern(newEditor);

		lbEmptyHint.Visible = ptsMain.GetItems().Count == 0;
		btApply.Enabled = true;
	}

	private void RemovePattern()
	{
		PatternItemControl selected = ptsMain.GetSelectedItem();
		if (selected == null)
			return;

		// RemoveItem asks for confirmation first. If the user declines, the item stays listed, so
		// the Contains check below keeps its change handler attached.
		ptsMain.RemoveItem(selected);

		PatternEditor editor = selected.Tag as PatternEditor;
		if (editor != null && !ptsMain.GetItems().Contains(selected))
			editor.RemoveChanged(new EventHandler(Editor_Changed));

		btApply.Enabled = true;

		UpdatePatternOptionVisibility();
	}

	void UpdatePatternOptionVisibility()
	{
		bool isEmpty = ptsMain.GetItems().Count == 0;
		lbEmptyHint.Visible = isEmpty;
		lbPreview.Visible = isEmpty;
		if (isEmpty)
		{
			// Removes the last shown editor and puts the preview label back.
			pnlOptions.Controls.Clear();
			pnlOptions.Controls.Add(lbPreview);
		}
	}

	void ShowEditor(PatternEditor editor)
	{
		pnlOptions.Controls.Clear();
		pnlOptions.Controls.Add(editor);
		editor.Dock = DockStyle.Fill;
	}

	private void OnPatternSelected(object sender, EventArgs e)
	{
		if (ptsMain.GetSelectedItem() == null)
			return;

		ShowEditor((PatternEditor)ptsMain.GetSelectedItem().Tag);
	}

	#region Validation

	/// <summary>
	/// Saves every editor and records one "-name: message" line for each failure, remembering the
	/// first failing editor. On any failure the form selects that editor, stays open because
	/// DialogResult is set to None, and leaves the caller's list unchanged.
	/// </summary>
	bool IsPatternValid()
	{
		StringBuilder errMsg = new StringBuilder();
		PatternEditor invalidEditor = null;
		foreach (PatternItemControl pView in ptsMain.GetItems())
		{
			PatternEditor editor = (PatternEditor)pView.Tag;
			try
			{
				editor.Save();

				pView.ModifiedAppearence = false;
			}
			catch (Exception err)
			{
				errMsg.Append(String.Format("-{0}: {1}\r\n", editor.GetPattern().Name, err.Message));
				if (invalidEditor == null)
					invalidEditor = editor;
			}
		}
		if (!String.IsNullOrEmpty(errMsg.ToString()))
		{
			errMsg.Insert(0, StringResolver.ResolveString(-1590896557));
			MessageBox.Show(errMsg.ToString(), StringResolver.ResolveString(-1590896232), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			SelectItem(invalidEditor);
			DialogResult = DialogResult.None;
			return false;
		}

		// The list is rebuilt from ptsMain's order, so any drag or move reordering carries over
		// into the saved list.
		patterns.Clear();
		foreach (PatternItemControl pView in ptsMain.GetItems())
		{
			PatternEditor editor = (PatternEditor)pView.Tag;
			patterns.Add(editor.GetPattern());
		}

		SetSaved(true);

		return true;
	}

	#endregion

	/// <summary>
	/// The Delete key uses the same confirmed removal as the menu.
	/// </summary>
	void OnKeyDown(object sender, KeyEventArgs e)
	{
		if (e.KeyCode == Keys.Delete)
			RemovePattern();
	}

	void OnCreatePatternClick(object sender, EventArgs e)
	{
		AddPattern();
	}

	/// <summary>
	/// ptsMain has already removed the item before it raises this event.
	/// </summary>
	void OnPatternRemoved(object sender, EventArgs e)
	{
		UpdatePatternOptionVisibility();
		btApply.Enabled = true;
	}

	protected override void OnPaintBackground(PaintEventArgs e)
	{
		Rectangle bounds = new Rectangle(0, 0, ClientSize.Width, ClientSize.Height);

		// Fills the whole client area with a vertical theme gradient in place of the plain
		// BackColor.
		using (LinearGradientBrush brush = new LinearGradientBrush(
			   bounds, ThemeColors.GradientBegin,
			   ThemeColors.GradientEnd, LinearGradientMode.Vertical))
		{
			e.Graphics.FillRectangle(brush, bounds);
		}
	}
}
