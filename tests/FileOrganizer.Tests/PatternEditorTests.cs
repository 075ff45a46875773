using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Common;
using Common.Entities;
using Core.ActionTypes.Copy;
using Core.ActionTypes.Delete;
using Core.ActionTypes.Unpack;
using Hygeia.Controls;
using Interfaces;
using Xunit;

namespace FileOrganizer.Tests
{
	/// <summary>
	/// The pattern editor as the program opens it: on the engine's patterns and type manager, shown,
	/// and worked through its own buttons. A timer answers the message boxes it opens.
	/// </summary>
	public class PatternEditorTests : IDisposable
	{
		const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
		readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
		readonly ActionEngine engine = new ActionEngine();
		readonly List<string> messages = new List<string>();
		PatternEditorForm form;

		public PatternEditorTests()
		{
			form = Open(engine);
		}

		public void Dispose()
		{
			form.Dispose();
			engine.Dispose();
			Directory.Delete(dir, true);
			IO.WriteSettings(new Settings(), IO.SettingTypes.All, new TypeManager());
		}

		static PatternEditorForm Open(ActionEngine actionEngine)
		{
			PatternEditorForm editorForm = new PatternEditorForm(actionEngine.Settings.Patterns, actionEngine.RuleTypeManager);
			editorForm.Show();
			return editorForm;
		}

		static object Get(object o, string field)
		{
			return o.GetType().GetField(field, Private).GetValue(o);
		}

		static void Click(object control)
		{
			typeof(Control).GetMethod("OnClick", Private).Invoke(control, new object[] { EventArgs.Empty });
		}

		static void Click(Control row, string button)
		{
			Click(row.Controls.OfType<Button>().Single(b => b.Text == button));
		}

		/// <summary>Clicks while the timer answers the message boxes that open.</summary>
		void Click(object control, DialogResult answer)
		{
			using (Timer timer = new Timer { Interval = 50 })
			{
				timer.Tick += delegate
				{
					foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
					{
						messages.Add((string)Get(f, "msgbox_text"));
						f.DialogResult = answer;
					}
				};
				timer.Start();
				Click(control);
			}
		}

		PatternListControl List()
		{
			return (PatternListControl)Get(form, "ptsMain");
		}

		PatternEditor AddPattern(string name)
		{
			// The list's Add pattern menu item adds a pattern and selects it.
			((ToolStripMenuItem)Get(form, "menuAdd")).PerformClick();
			PatternEditor editor = (PatternEditor)List().GetSelectedItem().Tag;
			((TextBox)Get(editor, "textBoxName")).Text = name;
			return editor;
		}

		static List<RuleEditorControl> Rules(PatternEditor editor)
		{
			return (List<RuleEditorControl>)Get(editor, "ruleControls");
		}

		static List<ActionRow> Actions(PatternEditor editor)
		{
			return (List<ActionRow>)Get(editor, "actionControls");
		}

		static RuleEditorControl AddRule(PatternEditor editor, string type, string op, string value)
		{
			Click(Get(editor, "dropDownPictureBoxRules"));
			RuleEditorControl row = Rules(editor).Last();
			ComboBox field = (ComboBox)Get(row, "fieldNameComboBox");
			field.SelectedItem = field.Items.Cast<IRuleType>().Single(t => t.Name == type);
			((ComboBox)Get(row, "predicateComboBox")).SelectedItem = op;
			((TextBox)Get(row, "specificationTextBox")).Text = value;
			return row;
		}

		static void JoinWithOr(RuleEditorControl row, bool or)
		{
			((ComboBox)Get(row, "booleanOperatorComboBox")).SelectedIndex = or ? 1 : 0;
		}

		static ActionRow AddAction<T>(PatternEditor editor) where T : IActionType
		{
			Click(Get(editor, "dropDownPictureBoxActions"));
			ActionRow row = Actions(editor).Last();
			ComboBox types = (ComboBox)Get(row, "typeComboBox");
			types.SelectedItem = types.Items.OfType<T>().Single();
			return row;
		}

		static ActionRow AddCopy(PatternEditor editor, string target)
		{
			ActionRow row = AddAction<CopyActionType>(editor);
			((Control)Get(Get(row, "actionControl"), "textFolderMove")).Text = target;
			return row;
		}

		string NewFile(string name)
		{
			string path = Path.Combine(dir, name);
			File.WriteAllText(path, name);
			return path;
		}

		[Fact]
		public void EditedPatternIsSavedAndComesBackInANewEngineAndEditor()
		{
			PatternEditor editor = AddPattern("Texts");
			((RadioButton)Get(editor, "rbPart")).Checked = true;
			AddRule(editor, "Name", "Starts With", "notes");
			JoinWithOr(AddRule(editor, "Name", "Contains", "report"), true);
			AddCopy(editor, dir);
			AddAction<DeleteActionType>(editor);

			Click(Get(form, "btOk"), DialogResult.OK);
			Assert.Empty(messages);

			Assert.Equal(DialogResult.Yes, form.DialogResult);
			Assert.True(form.GetSaved());
			engine.SaveSettings(IO.SettingTypes.Patterns);
			using (ActionEngine reloaded = new ActionEngine())
			{
				FilePattern pattern = reloaded.Settings.Patterns.Single();
				Assert.Equal("Texts", pattern.Name);
				Assert.Equal(MatchLevels.PARTIAL, pattern.MatchLevel);
				Assert.Equal(new[] { "Name Starts With notes None", "Name Contains report Or" },
					pattern.Rules.Select(r => r.RuleType.Name + " " + r.Predicate + " " + r.Value + " " + r.BooleanOperator));
				Assert.Equal(dir, ((CopyAction)pattern.Actions[0]).TargetFolder);
				Assert.IsType<DeleteAction>(pattern.Actions[1]);

				using (PatternEditorForm again = Open(reloaded))
				{
					PatternItemControl item = ((PatternListControl)Get(again, "ptsMain")).GetItems().Single();
					Assert.Equal("Texts", item.PatternName);
					PatternEditor shown = (PatternEditor)item.Tag;
					Assert.Equal(2, Rules(shown).Count);
					Assert.Equal(2, Actions(shown).Count);
				}
			}
		}

		[Fact]
		public void RulesMoveDeleteAndJoinWithAndOr()
		{
			PatternEditor editor = AddPattern("Pictures");
			AddRule(editor, "Name", "Contains", "zzz");
			AddRule(editor, "Extension", "Equals", "jpg");
			RuleEditorControl png = AddRule(editor, "Extension", "Equals", "png");
			Click(Get(png, "moveUpButton"));
			Click(Get(Rules(editor)[0], "moveDownButton"));
			Click(Get(Rules(editor)[1], "removeRowButton"));
			JoinWithOr(Rules(editor)[1], true);

			Click(Get(form, "btApply"), DialogResult.OK);

			FilePattern pattern = engine.Settings.Patterns.Single();
			Assert.Equal(new[] { "png None", "jpg Or" }, pattern.Rules.Select(r => r.Value + " " + r.BooleanOperator));
			Assert.True(pattern.IsMatching(NewFile("a.jpg"), engine.RuleTypeManager));
			Assert.False(pattern.IsMatching(NewFile("a.txt"), engine.RuleTypeManager));
			Assert.False(((Button)Get(form, "btApply")).Enabled);

			JoinWithOr(Rules(editor)[1], false);
			Click(Get(form, "btApply"), DialogResult.OK);
			Assert.False(pattern.IsMatching(NewFile("b.jpg"), engine.RuleTypeManager));
		}

		static RuleEditorControl AddNumberRule(PatternEditor editor, string type, string op, int value, string unit)
		{
			RuleEditorControl row = AddRule(editor, type, op, "");
			((NumericUpDown)Get(row, "specificationNumericUpDown")).Value = value;
			((ComboBox)Get(row, "unitComboBox")).SelectedItem = unit;
			return row;
		}

		/// <summary>The rows' units are saved while the Actions tab is showing.</summary>
		[Fact]
		public void UnitsAndLastHandledRulesAreSavedWhicheverTabShows()
		{
			PatternEditor editor = AddPattern("Big");
			AddNumberRule(editor, "Size", "Greater-Than", 10, "KB");
			JoinWithOr(AddNumberRule(editor, "Last handled", "within", 1, "hours"), true);
			JoinWithOr(AddRule(editor, "Last handled", "never", ""), true);
			((TabControl)Get(editor, "tabControl")).SelectedIndex = 1;

			Click(Get(form, "btOk"), DialogResult.OK);
			Assert.Empty(messages);

			FilePattern pattern = engine.Settings.Patterns.Single();
			Assert.Equal(new[] { "Greater-Than 10 KB", "within 1 hours", "never  " },
				pattern.Rules.Select(r => r.Predicate + " " + r.Value + " " + r.Unit));
			File.WriteAllBytes(Path.Combine(dir, "small.txt"), new byte[2000]);
			Rule size = pattern.Rules[0];
			Assert.False(size.RuleType.IsMatching(size, new FileInfo(Path.Combine(dir, "small.txt"))));
		}

		[Fact]
		public void BadValueIsRefusedWithTheRuleMessageAndNothingIsSaved()
		{
			PatternEditor editor = AddPattern("Bad");
			RuleEditorControl row = AddRule(editor, "Name", "Contains", "a/b");

			Click(Get(form, "btOk"), DialogResult.OK);

			Assert.Equal("Invalid Pattern.", ((Label)Get(row, "infoLabel")).Text);
			Assert.Contains("Invalid Pattern.", messages.Single());
			Assert.Equal(DialogResult.None, form.DialogResult);
			Assert.False(form.GetSaved());
			Assert.Empty(engine.Settings.Patterns);
		}

		[Fact]
		public void ActionsChangeTypeMoveInsertAndDelete()
		{
			PatternEditor editor = AddPattern("Tidy");
			AddRule(editor, "Extension", "Equals", "log");
			AddCopy(editor, dir);
			ActionRow delete = AddAction<DeleteActionType>(editor);
			Click(delete, "^");
			Click(delete, "+");
			Click(delete, "x");
			// The Unpack row follows its editor's height, so the folder box shows once the box is unticked.
			ActionRow unpack = AddAction<UnpackActionType>(editor);
			CheckBox sameAsInput = (CheckBox)Get(Get(unpack, "actionControl"), "chkTargetIsSameAsInput");
			sameAsInput.Checked = true;
			int height = unpack.Height;
			sameAsInput.Checked = false;
			Assert.True(unpack.Height > height);
			((Control)Get(Get(unpack, "actionControl"), "txtbxTargetFolder")).Text = dir;

			Click(Get(form, "btOk"), DialogResult.OK);
			Assert.Empty(messages);

			Assert.Equal(new[] { typeof(DeleteAction), typeof(CopyAction), typeof(UnpackAction) },
				engine.Settings.Patterns.Single().Actions.Select(a => a.GetType()));
			Assert.Equal(dir, ((UnpackAction)engine.Settings.Patterns.Single().Actions.Last()).TargetDirectory);
		}

		[Fact]
		public void PatternsDuplicateRemoveWithConfirmationAndReorder()
		{
			AddRule(AddPattern("A"), "Extension", "Equals", "a");
			PatternItemControl a = List().GetSelectedItem();
			// A duplicate copies the pattern as last applied.
			Click(Get(form, "btApply"), DialogResult.OK);
			Click(a, "+");
			AddRule(AddPattern("B"), "Extension", "Equals", "b");
			PatternItemControl b = List().GetSelectedItem();

			Click(b.Controls.OfType<Button>().Single(x => x.Text == "x"), DialogResult.No);
			Assert.Equal(3, List().GetItems().Count);
			Click(b.Controls.OfType<Button>().Single(x => x.Text == "x"), DialogResult.Yes);
			// The button under the list removes the selected pattern.
			AddPattern("C");
			Click(Get(List(), "pbDeleteButton"), DialogResult.Yes);
			Click(a, "v");
			Assert.Equal(new[] { "A(1)", "A" }, List().GetItems().Select(i => i.PatternName));
			// Dropping the first item on the second puts it in the second's place.
			PatternItemControl first = List().GetItems()[0];
			System.Drawing.Point drop = a.PointToScreen(new System.Drawing.Point(5, 5));
			List().GetType().GetMethod("OnDragDrop", Private, null, new[] { typeof(object), typeof(DragEventArgs) }, null).Invoke(List(), new object[] { List(),
				new DragEventArgs(new DataObject(first), 0, drop.X, drop.Y, DragDropEffects.Move, DragDropEffects.Move) });

			Click(Get(form, "btOk"), DialogResult.OK);
			Assert.Equal(3, messages.Count);

			Assert.Equal(new[] { "A", "A(1)" }, engine.Settings.Patterns.Select(p => p.Name));
			Assert.Equal("a", engine.Settings.Patterns[1].Rules.Single().Value);

			// Opened again, the pattern shown is the one selected, so the delete button removes it.
			using (PatternEditorForm again = Open(engine))
			{
				PatternListControl list = (PatternListControl)Get(again, "ptsMain");
				Assert.Same(list.GetItems()[0], list.GetSelectedItem());
				Assert.Same(list.GetItems()[0].Tag, ((Panel)Get(again, "pnlOptions")).Controls[0]);
			}
		}

		[Fact]
		public void PatternMadeFromTheMainFormHandlesAFileDroppedIntoAWatchedFolder()
		{
			string watched = Directory.CreateDirectory(Path.Combine(dir, "in")).FullName;
			string copies = Directory.CreateDirectory(Path.Combine(dir, "out")).FullName;
			engine.Settings.FolderWatchers.Add(new FolderWatcher(watched, false));
			engine.SaveSettings(IO.SettingTypes.FolderWatchers);
			MainForm main = new MainForm(false);
			main.Show();
			using (Timer timer = new Timer { Interval = 50 })
			{
				// The editor is modal: it is filled in and confirmed once it shows.
				timer.Tick += delegate
				{
					PatternEditorForm shown = Application.OpenForms.OfType<PatternEditorForm>().FirstOrDefault(f => f.Modal && f.Visible);
					if (shown == null)
						return;
					timer.Stop();
					form.Dispose();
					form = shown;
					PatternEditor editor = AddPattern("Notes");
					AddRule(editor, "Extension", "Equals", "txt");
					AddCopy(editor, copies);
					Click(Get(form, "btOk"), DialogResult.OK);
				};
				timer.Start();
				typeof(MainForm).GetMethod("PatternsClick", Private).Invoke(main, new object[] { main, EventArgs.Empty });
			}
			File.WriteAllText(Path.Combine(watched, "note.txt"), "x");

			DateTime deadline = DateTime.Now.AddSeconds(20);
			while (!File.Exists(Path.Combine(copies, "note.txt")) && DateTime.Now < deadline)
			{
				Application.DoEvents();
				System.Threading.Thread.Sleep(50);
			}
			main.Close();
			main.Dispose();
			Assert.Empty(messages);
			Assert.True(File.Exists(Path.Combine(copies, "note.txt")));
			Assert.True(File.Exists(Path.Combine(watched, "note.txt")));
			using (ActionEngine reloaded = new ActionEngine())
				Assert.Equal("Notes", reloaded.Settings.Patterns.Single().Name);
		}
	}
}
