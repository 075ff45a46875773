using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Common;
using Common.Entities;
using Common.BuiltIn.Rules;
using Core.ActionTypes.Delete;
using Interfaces;
using Xunit;

namespace FileOrganizer.Tests
{
    /// <summary>
    /// The watcher list and its settings dialog, created as the program creates them. A timer
    /// answers each modal window they open: message boxes with answer, the settings dialog with
    /// fill followed by its OK button, the list (opened from the main window) with onList.
    /// </summary>
    public class WatcherFormTests : IDisposable
    {
        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
        readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
        readonly List<FolderWatcher> folders = new List<FolderWatcher>();
        readonly List<FilePattern> patterns = new List<FilePattern> { new FilePattern { Name = "Pictures" }, new FilePattern { Name = "Music" } };
        readonly List<string> messages = new List<string>();
        readonly List<Form> forms = new List<Form>();
        DialogResult answer = DialogResult.OK;
        Action<WatchSettingsForm> fill = w => { };
        Action<FolderWatcherListForm> onList = l => { };

        public WatcherFormTests()
        {
            // Every test starts from no saved settings or process data, and leaves none.
            ClearSettings();
        }

        public void Dispose()
        {
            forms.ForEach(f => f.Dispose());
            Directory.Delete(dir, true);
            ClearSettings();
        }

        static void ClearSettings()
        {
            if (Directory.Exists(IO.Folder))
                Directory.Delete(IO.Folder, true);
        }

        static object Get(object o, string field)
        {
            return o.GetType().GetField(field, Private).GetValue(o);
        }

        static void Call(object o, string method, params object[] args)
        {
            o.GetType().GetMethod(method, Private).Invoke(o, args);
        }

        static void Check(WatchSettingsForm w, string box, bool value)
        {
            object control = Get(w, box);
            control.GetType().GetProperty("Checked").SetValue(control, value);
        }

        void Run(FolderWatcherListForm list, string handler)
        {
            Run(() => Call(list, handler, list, EventArgs.Empty));
        }

        /// <summary>Runs the action while the timer answers the windows it opens.</summary>
        void Run(Action action)
        {
            HashSet<Form> seen = new HashSet<Form>();
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                timer.Tick += delegate
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (!f.Modal || !f.Visible || !seen.Add(f))
                            continue;
                        WatchSettingsForm w = f as WatchSettingsForm;
                        if (f is FolderWatcherListForm)
                            f.BeginInvoke(new Action(() => onList((FolderWatcherListForm)f)));
                        else if (w != null)
                            w.BeginInvoke(new Action(delegate
                            {
                                fill(w);
                                Call(w, "OkButtonClick", w, EventArgs.Empty);
                                // A refused dialog stays open: close it as the user would.
                                if (w.DialogResult == DialogResult.None)
                                    w.DialogResult = DialogResult.Cancel;
                            }));
                        else
                        {
                            messages.Add((string)Get(f, "msgbox_text"));
                            f.DialogResult = answer;
                        }
                    }
                };
                timer.Start();
                action();
            }
        }

        FolderWatcherListForm NewList()
        {
            FolderWatcherListForm list = new FolderWatcherListForm(folders, patterns);
            list.Show();
            forms.Add(list);
            return list;
        }

        static string[] Row(FolderWatcherListForm list, int index)
        {
            ListViewItem item = ((ListView)Get(list, "lvwFolders")).Items[index];
            return item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).Concat(new[] { item.ImageIndex.ToString() }).ToArray();
        }

        [Fact]
        public void AddedContinuousWatcherIsSavedAndListedWithItsEvents()
        {
            fill = w =>
            {
                ((TextBox)Get(w, "_textBoxPath")).Text = dir;
                Check(w, "_checkBoxRecursive", true);
                Check(w, "_checkBoxTrackRenames", true);
                Check(w, "_checkBoxTrackDeletions", true);
                Check(w, "_checkBoxScanOnStart", true);
            };
            FolderWatcherListForm list = NewList();
            Run(list, "btnAdd_Click");

            Assert.Equal(new[] { dir, "Automatic", "Included", "New, Renamed, Deleted", "0" }, Row(list, 0));
            Assert.Empty(folders);
            Call(list, "btnOK_Click", list, EventArgs.Empty);

            Assert.Equal(DialogResult.Yes, list.DialogResult);
            FolderWatcher fw = Assert.Single(folders);
            Assert.Equal(dir, fw.Path);
            Assert.True(fw.Recursive && fw.Enabled && fw.ScanOnStart && fw.TrackNew && fw.TrackRenamed && fw.TrackDeleted);
            // The mode the engine watches live, for every pattern.
            Assert.Equal(FolderWatcher.ScanModes.Continuously, fw.ScanMode);
            Assert.Empty(fw.PatternsId);
            Assert.Empty(messages);
        }

        [Fact]
        public void ScheduledDisabledAndPatternChoicesAreSaved()
        {
            fill = w =>
            {
                ((TextBox)Get(w, "_textBoxPath")).Text = dir;
                Check(w, "_radioButtonScanModes", true);
                ((CheckBox)Get(w, "_checkBoxScanAll")).CheckState = CheckState.Checked;
                Check(w, "_checkBoxScanOnStart", true);
                Check(w, "_checkBoxAnyPattern", false);
                ((CheckedListBox)Get(w, "_checkedListBoxPatterns")).SetItemChecked(0, false);
            };
            FolderWatcherListForm list = NewList();
            Run(list, "btnAdd_Click");
            Call(list, "btnOK_Click", list, EventArgs.Empty);
            FolderWatcher daily = Assert.Single(folders);
            Assert.Equal(FolderWatcher.ScanModes.Daily, daily.ScanMode);
            Assert.False(daily.ScanOnStart);
            Assert.Equal(new[] { patterns[1].Id }, daily.PatternsId);

            fill = w =>
            {
                Check(w, "_radioButtonScanModes", true);
                ((CheckBox)Get(w, "_checkBoxScanAll")).CheckState = CheckState.Unchecked;
                Check(w, "_checkBoxScanAttribute", true);
                Check(w, "_checkBoxScanSize", true);
            };
            list = NewList();
            Assert.Equal("Daily", Row(list, 0)[1]);
            ((ListView)Get(list, "lvwFolders")).Items[0].Selected = true;
            Run(list, "mnuProperties_Click");
            Assert.Equal(FolderWatcher.ScanModes.Monday | FolderWatcher.ScanModes.Sunday, daily.ScanMode);

            fill = w => Check(w, "_radioButtonDisabled", true);
            ((ListView)Get(list, "lvwFolders")).Items[0].Selected = true;
            Run(list, "mnuProperties_Click");
            Assert.False(daily.Enabled);
            Assert.Equal(FolderWatcher.ScanModes.None, daily.ScanMode);
            Assert.Equal(new[] { dir, "Manual", "", "New", "1" }, Row(list, 0));
            Assert.Empty(messages);

            // Cancel on the list puts back what the watcher held before these edits.
            Call(list, "btnCancel_Click", list, EventArgs.Empty);
            Assert.True(daily.Enabled);
            Assert.Equal(FolderWatcher.ScanModes.Daily, daily.ScanMode);

            // So does closing the list by its close box.
            list = NewList();
            ((ListView)Get(list, "lvwFolders")).Items[0].Selected = true;
            Run(list, "mnuProperties_Click");
            Assert.False(daily.Enabled);
            list.Close();
            Assert.True(daily.Enabled);
        }

        [Fact]
        public void SecondWatcherOnTheSamePathAsksFirst()
        {
            folders.Add(new FolderWatcher(dir, false));
            FolderWatcherListForm list = NewList();

            // Editing a watcher without changing its path asks nothing.
            fill = w => Check(w, "_checkBoxRecursive", true);
            ((ListView)Get(list, "lvwFolders")).Items[0].Selected = true;
            Run(list, "mnuProperties_Click");
            Assert.Empty(messages);
            Assert.True(folders[0].Recursive);

            fill = w => ((TextBox)Get(w, "_textBoxPath")).Text = dir;

            answer = DialogResult.No;
            Run(list, "btnAdd_Click");
            Assert.Equal(new[] { StringResolver.ResolveString(-1590907577) }, messages);
            Assert.Equal(1, ((ListView)Get(list, "lvwFolders")).Items.Count);

            answer = DialogResult.Yes;
            Run(list, "btnAdd_Click");
            Assert.Equal(2, ((ListView)Get(list, "lvwFolders")).Items.Count);
        }

        [Theory]
        [InlineData("missing folder", -1590907470)]
        [InlineData("no track event", -1590907780)]
        [InlineData("no pattern", -1590907408)]
        public void RefusedWatcherShowsItsMessageAndIsNotAdded(string fault, int message)
        {
            fill = w =>
            {
                ((TextBox)Get(w, "_textBoxPath")).Text = fault == "missing folder" ? Path.Combine(dir, "missing") : dir;
                if (fault == "no track event")
                    Check(w, "_checkBoxTrackNew", false);
                if (fault == "no pattern")
                {
                    Check(w, "_checkBoxAnyPattern", false);
                    ((CheckedListBox)Get(w, "_checkedListBoxPatterns")).SetItemChecked(0, false);
                    ((CheckedListBox)Get(w, "_checkedListBoxPatterns")).SetItemChecked(1, false);
                }
            };
            FolderWatcherListForm list = NewList();
            Run(list, "btnAdd_Click");
            Call(list, "btnOK_Click", list, EventArgs.Empty);

            Assert.Equal(new[] { StringResolver.ResolveString(message) }, messages);
            Assert.Equal(DialogResult.Cancel, list.DialogResult);
            Assert.Empty(folders);
        }

        [Fact]
        public void AFileInTheFolderOfAWatcherEditedAwayIsPassedOver()
        {
            folders.Add(new FolderWatcher(dir, false));
            FolderWatcherEngine engine = new FolderWatcherEngine();
            List<FolderWatcher> found = new List<FolderWatcher>();
            engine.FileFound += (file, fw) => found.Add(fw);
            engine.LoadWatchingSettings(folders);
            FolderWatcherListForm list = NewList();
            fill = w => ((TextBox)Get(w, "_textBoxPath")).Text = Path.GetTempPath();
            ((ListView)Get(list, "lvwFolders")).Items[0].Selected = true;
            Run(list, "mnuProperties_Click");
            Call(list, "btnOK_Click", list, EventArgs.Empty);

            Thread.Sleep(1000);
            File.WriteAllText(Path.Combine(dir, "a.txt"), "a");
            Thread.Sleep(2000);
            engine.UnloadWatchers();
            Assert.Empty(found);
        }

        [Fact]
        public void RemoveAsksAndTakesEffectOnOk()
        {
            FolderWatcher kept = new FolderWatcher(dir, false);
            FolderWatcher removed = new FolderWatcher(Path.GetTempPath(), false);
            folders.AddRange(new[] { kept, removed });
            FolderWatcherListForm list = NewList();
            ListView view = (ListView)Get(list, "lvwFolders");

            answer = DialogResult.No;
            view.Items[1].Selected = true;
            Run(list, "mnuRemove_Click");
            Assert.Equal(2, view.Items.Count);

            answer = DialogResult.Yes;
            view.Items[1].Selected = true;
            Run(list, "mnuRemove_Click");
            string question = Localizer.GetString("FolderSettings.ConfirmRemove");
            Assert.Equal(new[] { question, question }, messages);
            Assert.Equal(1, view.Items.Count);
            Assert.Equal(2, folders.Count);

            Call(list, "btnOK_Click", list, EventArgs.Empty);
            Assert.Equal(DialogResult.Yes, list.DialogResult);
            Assert.Equal(new[] { kept }, folders);
        }
        [Fact]
        public void WatchersAddedFromTheMainFormAreSavedAndOnlyTheEnabledOneIsWatched()
        {
            string off = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            try
            {
                // Saved settings: one pattern that deletes every file never handled.
                using (ActionEngine engine = new ActionEngine())
                {
                    FilePattern pattern = new FilePattern { Name = "New files" };
                    pattern.Rules.Add(new Rule { RuleType = new LastHandledRuleType(), Predicate = "never" });
                    pattern.Actions.Add(new DeleteActionType().CreateAction());
                    engine.Settings.Patterns.Add(pattern);
                    IO.WriteSettings(engine.Settings, IO.SettingTypes.All, engine.RuleTypeManager);
                }
                // One file is in the disabled folder when the watchers are reloaded, one comes later.
                string handled = Path.Combine(dir, "a.txt");
                string skipped = Path.Combine(off, "b.txt");
                string dropped = Path.Combine(off, "c.txt");
                File.WriteAllText(skipped, "b");

                MainForm main = new MainForm(false);
                forms.Add(main);
                main.Show();
                onList = list =>
                {
                    fill = w => ((TextBox)Get(w, "_textBoxPath")).Text = dir;
                    Call(list, "btnAdd_Click", list, EventArgs.Empty);
                    fill = w =>
                    {
                        ((TextBox)Get(w, "_textBoxPath")).Text = off;
                        Check(w, "_radioButtonDisabled", true);
                    };
                    Call(list, "btnAdd_Click", list, EventArgs.Empty);
                    Call(list, "btnOK_Click", list, EventArgs.Empty);
                };
                Run(() => typeof(Control).GetMethod("OnClick", Private).Invoke(Get(main, "foldersButton"), new object[] { EventArgs.Empty }));

                List<FolderWatcher> saved = IO.ReadGeneralSettings(new TypeManager()).FolderWatchers;
                Assert.Equal(new[] { dir + " 128 True", off + " 0 False" }, saved.Select(w => w.Path + " " + (int)w.ScanMode + " " + w.Enabled));
                File.WriteAllText(handled, "a");
                File.WriteAllText(dropped, "c");
                for (int i = 0; i < 600 && File.Exists(handled); i++)
                {
                    Application.DoEvents();
                    Thread.Sleep(100);
                }
                Thread.Sleep(500);
                Assert.False(File.Exists(handled));
                Assert.True(File.Exists(skipped) && File.Exists(dropped));
            }
            finally
            {
                Directory.Delete(off, true);
            }
        }
    }
}
