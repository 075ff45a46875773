using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Common;
using Common.BuiltIn.Rules;
using Common.Entities;
using Core.ActionTypes.Wait;
using Core.ActionTypes.Copy;
using Interfaces;
using Xunit;

namespace FileOrganizer.Tests
{
    public class MainFormTests : IDisposable
    {
        readonly string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        readonly string target;
        MainForm form;

        /// <summary>
        /// Writes settings as a user would leave them: one watched folder, one pattern for files
        /// never handled that waits two seconds and moves the file to a target folder.
        /// </summary>
        public MainFormTests()
        {
            target = Path.Combine(folder, "target");
            Directory.CreateDirectory(target);
            using (ActionEngine engine = new ActionEngine())
            {
                engine.Settings = new Settings();
                engine.Settings.CheckForUpdates = false;
                FilePattern pattern = new FilePattern();
                pattern.Name = "New files";
                pattern.Rules.Add(new Rule { RuleType = new LastHandledRuleType(), Predicate = "never" });
                WaitAction wait = (WaitAction)new WaitActionType().CreateAction();
                wait.Timeout = 2;
                wait.TimeMeasure = WaitAction.TimeMeasures.Seconds;
                pattern.Actions.Add(wait);
                CopyAction move = (CopyAction)new MoveActionType().CreateAction();
                move.TargetFolder = target;
                pattern.Actions.Add(move);
                engine.Settings.Patterns.Add(pattern);
                engine.Settings.FolderWatchers.Add(new FolderWatcher(folder, false));
                IO.WriteSettings(engine.Settings, IO.SettingTypes.All, engine.RuleTypeManager);
            }
        }

        /// <summary>
        /// As Program.Main does: /tray gives true.
        /// </summary>
        void Start(bool tray)
        {
            form = new MainForm(tray);
            form.Show();
        }

        public void Dispose()
        {
            form.Close();
            form.Dispose();
            Directory.Delete(folder, true);
            IO.WriteSettings(new Settings(), IO.SettingTypes.All, new TypeManager());
        }

        Control Find(string name)
        {
            return form.Controls.Find(name, true)[0];
        }

        bool WaitFor(Func<bool> condition, int seconds)
        {
            DateTime deadline = DateTime.Now.AddSeconds(seconds);
            while (!condition() && DateTime.Now < deadline)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
            return condition();
        }

        bool HasProgressPanel()
        {
            foreach (Control control in Find("statusPanel").Controls)
                if (control is ActionProgressPanel)
                    return true;
            return false;
        }

        [Fact]
        public void DroppedFileShowsItsProgressAndReachesTheCounts()
        {
            Start(false);
            File.WriteAllText(Path.Combine(folder, "dropped.txt"), "x");

            Assert.True(WaitFor(HasProgressPanel, 20));
            Assert.True(WaitFor(() => Find("countLabel").Text.StartsWith("Handled 1,"), 20));
            Assert.Equal("Handled 1, skipped 0, failed 0, pending 0", Find("countLabel").Text);
            Assert.False(HasProgressPanel());
            Assert.True(File.Exists(Path.Combine(target, "dropped.txt")));
        }

        [Fact]
        public void RemoveFromQueueEndsTheWaitAndTheFileIsNotMoved()
        {
            Start(false);
            File.WriteAllText(Path.Combine(folder, "removed.txt"), "x");
            Assert.True(WaitFor(HasProgressPanel, 20));
            Control panel = Find("statusPanel").Controls.OfType<ActionProgressPanel>().First();
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                // Answers Yes to the confirmation box.
                timer.Tick += delegate { Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList().ForEach(f => f.DialogResult = DialogResult.Yes); };
                timer.Start();
                panel.GetType().GetMethod("_LnkRemoveClicked", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(panel, new object[] { null, null });
            }

            Assert.True(WaitFor(() => Find("countLabel").Text.EndsWith("pending 0"), 5));
            Assert.False(File.Exists(Path.Combine(target, "removed.txt")));
        }

        [Fact]
        public void AutoBoxStopsAndRestartsLiveWatchingAndCheckNowScans()
        {
            Start(false);
            // Mono starts a folder watcher on a thread of its own: it is let start before it is stopped.
            WaitFor(() => false, 1);
            ((CheckBox)Find("autoCheckBox")).Checked = false;
            File.WriteAllText(Path.Combine(folder, "later.txt"), "x");

            Assert.False(WaitFor(HasProgressPanel, 4));
            typeof(MainForm).GetMethod("CheckNowClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
            Assert.True(WaitFor(() => Find("countLabel").Text.StartsWith("Handled 1,"), 20));
            Assert.True(File.Exists(Path.Combine(target, "later.txt")));

            ((CheckBox)Find("autoCheckBox")).Checked = true;
            WaitFor(() => false, 1);
            File.WriteAllText(Path.Combine(folder, "live.txt"), "x");
            Assert.True(WaitFor(() => Find("countLabel").Text.StartsWith("Handled 2,"), 20));
        }
    
        [Fact]
        public void TrayStartStaysHiddenClosingHidesAndAltXEnds()
        {
            Start(true);
            Assert.True(WaitFor(() => !form.Visible, 5));

            form.Show();
            form.Close();
            Assert.False(form.IsDisposed);
            Assert.False(form.Visible);

            object[] args = { new Message(), Keys.Alt | Keys.X };
            Assert.True((bool)typeof(MainForm).GetMethod("ProcessCmdKey", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args));
            Assert.True(form.IsDisposed);
        }
    }
}
