using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Common;
using Common.Entities;
using GeneralService;
using Microsoft.Win32;
using Xunit;

namespace FileOrganizer.Tests
{
    public class DialogTests
    {
        private const string RunKey = @"Software\Microsoft\Windows\CurrentVersion\Run";

        private static T Get<T>(object form, string field)
        {
            return (T)form.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        /// <summary>
        /// Runs the action and closes the first form of the given type it opens, returning what
        /// read takes from that form; pumps messages for a while if the form comes later.
        /// </summary>
        private static string CloseDialog(string typeName, Func<Form, string> read, Action action)
        {
            string text = null;
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                foreach (Form open in Application.OpenForms)
                {
                    if (open.GetType().Name == typeName)
                    {
                        timer.Stop();
                        text = read(open);
                        open.Close();
                        return;
                    }
                }
            };
            timer.Start();
            action();
            for (int i = 0; i < 100 && text == null; i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(50);
            }
            timer.Dispose();
            return text;
        }

        private static string CloseMessageBox(Action action)
        {
            return CloseDialog("MessageBoxForm", box => Get<string>(box, "msgbox_text"), action);
        }

        /// <summary>
        /// The Run key's values; the engine names its value after the product of the assembly
        /// that asks, which under the test runner is not the program's.
        /// </summary>
        private static string[] RunValues()
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(RunKey))
            {
                return Array.ConvertAll(key.GetValueNames(), name => (string)key.GetValue(name));
            }
        }

        [Fact]
        public void SettingsChangedAndAnIgnoredItemRemovedAreSavedReadBackAndWriteTheRunKey()
        {
            // Mono keeps the machine hive under MONO_REGISTRY_PATH; run-tests.sh points it at a
            // temporary folder, so the real one is never touched.
            string store = Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH");
            Assert.True(store != null && store.StartsWith(Path.GetTempPath()), "MONO_REGISTRY_PATH must be a temporary folder");
            ActionEngine engine = new ActionEngine();
            engine.Settings.IgnoredItems.Add(new IgnoredItem("first.tmp", true));
            engine.Settings.IgnoredItems.Add(new IgnoredItem("second", false));
            using (SettingsForm form = new SettingsForm(engine.Settings))
            {
                form.Show();
                using (Form list = (Form)form.GetType().GetMethod("CreateIgnoredItemsForm", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, null))
                {
                    list.Show();
                    ListBox listBox = (ListBox)list.Controls[0];
                    listBox.SetSelected(0, true);
                    ((Button)list.Controls[1]).PerformClick();
                    Assert.Equal("second", ((IgnoredItem)Assert.Single(listBox.Items)).Name);
                }
                Assert.Equal(2, engine.Settings.IgnoredItems.Count);
                Get<CheckBox>(form, "runAtStartupCheckBox").Checked = true;
                Get<CheckBox>(form, "showNotificationsCheckBox").Checked = false;
                Get<CheckBox>(form, "updatesCheckBox").Checked = false;
                Get<CheckBox>(form, "applyToExistingFilesCheckBox").Checked = false;
                Get<CheckBox>(form, "allowIgnoreCheckBox").Checked = false;
                Get<CheckBox>(form, "showHintsCheckBox").Checked = false;
                Get<NumericUpDown>(form, "waitForLockUpDown").Value = 5;
                Get<Button>(form, "okButton").PerformClick();
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
            engine.SaveSettings(IO.SettingTypes.Settings | IO.SettingTypes.IgnoredItems);
            Assert.EndsWith("\" /tray", Assert.Single(RunValues()));

            Settings read = new ActionEngine().Settings;
            Assert.Equal(Settings.Notification.None, read.NotificationType);
            Assert.False(read.CheckForUpdates || read.ApplyRulesOnExistingFiles || read.AllowIgnore || read.ShowHints);
            Assert.Equal(5, read.WaitForLock);
            Assert.Equal("second", Assert.Single(read.IgnoredItems).Name);

            using (SettingsForm form = new SettingsForm(engine.Settings))
            {
                form.Show();
                Get<CheckBox>(form, "runAtStartupCheckBox").Checked = false;
                Get<Button>(form, "okButton").PerformClick();
            }
            engine.SaveSettings(IO.SettingTypes.Settings | IO.SettingTypes.IgnoredItems);
            Assert.Empty(RunValues());
            Assert.False(new ActionEngine().Settings.LaunchOnStartup);
            IO.WriteSettings(new Settings(), IO.SettingTypes.All, new TypeManager());
        }

        [Fact]
        public void ResetShowsTheDefaultsAndNotificationsMapToTheirFlags()
        {
            Settings settings = new Settings { NotificationType = Settings.Notification.OnDiscover | Settings.Notification.OnFailure, WaitForLock = 2, ShowHints = false };
            using (SettingsForm form = new SettingsForm(settings))
            {
                form.Show();
                Assert.True(Get<CheckBox>(form, "showNotificationsCheckBox").Checked);
                Assert.True(Get<CheckBox>(form, "notifyOnDiscoverCheckBox").Checked);
                form.GetType().GetMethod("ResetLinkClicked", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, null });
                Assert.Equal(30, Get<NumericUpDown>(form, "waitForLockUpDown").Value);
                Assert.Equal(2, settings.WaitForLock);
                Get<CheckBox>(form, "notifyOnDiscoverCheckBox").Checked = false;
                Get<Button>(form, "okButton").PerformClick();
            }
            Assert.Equal(Settings.Notification.OnSuccess | Settings.Notification.OnWarning | Settings.Notification.OnFailure, settings.NotificationType);
            Assert.Equal(30, settings.WaitForLock);
            Assert.True(settings.ShowHints);
        }

        /// <summary>
        /// Under the test runner Utility.GetHtmlHelpFile() names the runner's folder and product, so
        /// the same path is made here from the program's.
        /// </summary>
        [Fact]
        public void HelpFileBesideTheProgramIsACompiledHelpHoldingItsPage()
        {
            Assembly program = typeof(MainForm).Assembly;
            string name = program.GetCustomAttribute<AssemblyProductAttribute>().Product + ".chm";
            string chm = System.Text.Encoding.ASCII.GetString(File.ReadAllBytes(Path.Combine(Path.GetDirectoryName(program.Location), name)));
            Assert.StartsWith("ITSF", chm);
            Assert.Contains("/FileOrganizer.html", chm);
        }

        [Fact]
        public void AboutShowsAnEvaluationAndItsTrialDay()
        {
            AboutForm about = AboutForm.GetInstance();
            Assert.Equal("Evaluation version", Get<Label>(about, "licenseLabel").Text);
            Assert.Equal(string.Format("Day {0} of your 30-day trial.", LicenseDetails.EvalDays), Get<Label>(about, "trialLabel").Text);
        }

        [Fact]
        public void LicenceCountsTrialDaysFromTheFirstStartAndEnds()
        {
            string firstStart = Path.Combine(IO.Folder, "FirstStart");
            Assert.Equal(1, LicenseDetails.EvalDays);
            File.WriteAllText(firstStart, DateTime.Today.AddDays(-4).ToString("yyyy-MM-dd"));
            using (LicenseForm form = new LicenseForm())
            {
                Assert.Equal("Day 5 of your 30-day trial.", Get<Label>(form, "lbBuyDesc").Text);
            }
            File.WriteAllText(firstStart, DateTime.Today.AddDays(-30).ToString("yyyy-MM-dd"));
            using (LicenseForm form = new LicenseForm())
            {
                Assert.Equal("Your trial has ended.", Get<Label>(form, "lbBuyDesc").Text);
            }
            File.Delete(firstStart);
        }

        private static T Open<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().Single();
        }

        private static void Click(MainForm main, string handler)
        {
            typeof(MainForm).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(main, new object[] { null, EventArgs.Empty });
        }

        /// <summary>
        /// Starts the program as Program.Main does, from a fresh settings folder, and runs one step
        /// every half second from its message loop, as a user's clicks come; the last step should
        /// end it. Message boxes are closed and their texts kept. False when the program has not
        /// ended after 30 seconds. A step's exception is kept with the texts.
        /// </summary>
        private static bool RunProgram(List<string> messages, params Action<MainForm>[] steps)
        {
            if (Directory.Exists(IO.Folder))
                Directory.Delete(IO.Folder, true);
            IO.WriteSettings(new Settings { CheckForUpdates = false }, IO.SettingTypes.All, new TypeManager());
            int tick = 0;
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += delegate
                {
                    MainForm main = Application.OpenForms.OfType<MainForm>().FirstOrDefault();
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                    if (box != null)
                    {
                        messages.Add(Get<string>(box, "msgbox_text"));
                        box.Close();
                    }
                    else if (++tick % 5 == 0 && tick / 5 <= steps.Length)
                        main.BeginInvoke((MethodInvoker)delegate
                        {
                            try { steps[tick / 5 - 1](main); }
                            catch (Exception e) { messages.Add(e.ToString()); }
                        });
                    else if (tick == 300)
                        Application.Exit();
                };
                timer.Start();
                typeof(MainForm).Assembly.GetType("Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { new string[0] });
            }
            IO.WriteSettings(new Settings(), IO.SettingTypes.All, new TypeManager());
            return tick < 300;
        }

        [Fact]
        public void ProgramStartRecordsTheFirstStartAndAboutClosesThreeTimesBeforeExit()
        {
            bool firstStart = false;
            int shown = 0;
            Action<MainForm> about = main => Click(main, "AboutClick");
            Action<MainForm> close = main =>
            {
                shown += Open<AboutForm>().Visible ? 1 : 0;
                Get<Button>(Open<AboutForm>(), "closeButton").PerformClick();
            };
            List<string> messages = new List<string>();
            Assert.True(RunProgram(messages,
                main => firstStart = File.Exists(Path.Combine(IO.Folder, "FirstStart")),
                about, close, about, close, about, close,
                main => Click(main, "ExitClick")));
            Assert.Empty(messages);
            Assert.True(firstStart);
            Assert.Equal(3, shown);
        }

        /// <summary>
        /// The licence and the pattern editor, shown over the main window, keep their window after
        /// an entry they refuse.
        /// </summary>
        [Fact]
        public void LicenceAndPatternEditorStayOpenAfterARefusedEntry()
        {
            List<string> messages = new List<string>();
            List<bool> open = new List<bool>();
            Assert.True(RunProgram(messages,
                main => Click(main, "LicenseClick"),
                main =>
                {
                    Get<TextBox>(Open<LicenseForm>(), "tbActivationCode").Text = "ANY-CODE-1234";
                    Get<Button>(Open<LicenseForm>(), "btnActivate").PerformClick();
                },
                main =>
                {
                    open.Add(Open<LicenseForm>().Visible);
                    Get<TextBox>(Open<LicenseForm>(), "tbCustName").Text = "Someone";
                    Get<Button>(Open<LicenseForm>(), "btnActivate").PerformClick();
                },
                main =>
                {
                    open.Add(Open<LicenseForm>().Visible);
                    Get<Button>(Open<LicenseForm>(), "btnBuyNow").PerformClick();
                },
                main => Click(main, "PatternsClick"),
                main =>
                {
                    // The Add pattern menu item adds a pattern, whose name is then cleared.
                    PatternListControl list = Get<PatternListControl>(Open<PatternEditorForm>(), "ptsMain");
                    Get<ToolStripMenuItem>(Open<PatternEditorForm>(), "menuAdd").PerformClick();
                    Get<TextBox>(list.GetSelectedItem().Tag, "textBoxName").Text = "";
                    Get<Button>(Open<PatternEditorForm>(), "btOk").PerformClick();
                },
                main =>
                {
                    open.Add(Open<PatternEditorForm>().Visible);
                    Get<Button>(Open<PatternEditorForm>(), "btCancel").PerformClick();
                },
                main => Click(main, "ExitClick")));
            Assert.Equal(new[] { true, true, true }, open);
            Assert.Equal(4, messages.Count);
            Assert.Contains("name", messages[0]);
            Assert.Contains("not accepted", messages[1]);
            Assert.Contains("No payment", messages[2]);
        }

        private static readonly string Feed = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "fileorganizer-updates.xml");

        private static void WriteFeed(string newest)
        {
            File.WriteAllText(Feed, "<Products>"
                + "<Product Version=\"0.9.0\" UpgradeFile=\"http://127.0.0.1/old.zip\"><Fix Description=\"Old fix\"/></Product>"
                + "<Product Version=\"1.0.0\" UpgradeFile=\"http://127.0.0.1/same.zip\"/>"
                + newest
                + "</Products>");
        }

        [Fact]
        public void UpdateCheckListsOnlyNewerVersionsFromTheFeed()
        {
            WriteFeed("<Product Version=\"1.2.0\" UpgradeFile=\"http://127.0.0.1/new.zip\"><Fix Description=\"Copy keeps dates\"/><EnhancedFeature Description=\"Faster scans\"/></Product>");
            try
            {
                List<UpdateChecker.VersionInfo> versions = new UpdateChecker().GetLatestVersionsInfo("FileOrganizer", "1.0.0");
                Assert.Equal("http://127.0.0.1/new.zip", Assert.Single(versions).UpgradeFile);
                using (UpdateForm form = new UpdateForm(versions, false))
                {
                    string changes = Get<TextBox>(form, "changesTextBox").Text;
                    Assert.Contains("1.2.0", changes);
                    Assert.Contains("Copy keeps dates", changes);
                    Assert.Contains("Faster scans", changes);
                    Assert.DoesNotContain("Old fix", changes);
                }
                WriteFeed("<Product Version=\"1.10.0\" UpgradeFile=\"http://127.0.0.1/ten.zip\"/>");
                Assert.Equal("1.10.0", Assert.Single(new UpdateChecker().GetLatestVersionsInfo("FileOrganizer", "1.9.0")).Version);

                File.WriteAllText(Feed, "this is not a feed");
                Assert.ThrowsAny<System.Xml.XmlException>(() => new UpdateChecker().GetLatestVersionsInfo("FileOrganizer", "1.0.0"));
            }
            finally
            {
                File.Delete(Feed);
            }
        }

        /// <summary>
        /// At start the program shows what is newer and takes "don't remind me"; its updates
        /// item then says when nothing is newer and shows the error of a feed it can't read.
        /// </summary>
        [Fact]
        public void MainFormChecksAtStartAndFromItsUpdatesItem()
        {
            IO.WriteSettings(new Settings(), IO.SettingTypes.All, new TypeManager());
            WriteFeed("<Product Version=\"1.2.0\" UpgradeFile=\"http://127.0.0.1/new.zip\"><Fix Description=\"Copy keeps dates\"/></Product>");
            MainForm main = new MainForm(false);
            try
            {
                string changes = CloseDialog("UpdateForm", update =>
                {
                    Get<CheckBox>(update, "dontRemindCheckBox").Checked = true;
                    return Get<TextBox>(update, "changesTextBox").Text;
                }, main.Show);
                Assert.Contains("Copy keeps dates", changes);
                Assert.False(Get<ActionEngine>(main, "actionEngine").Settings.CheckForUpdates);

                WriteFeed(string.Empty);
                Assert.Equal("This is the latest version.", CloseMessageBox(() => Click(main, "UpdatesClick")));
                File.Delete(Feed);
                Assert.Contains("fileorganizer-updates.xml", CloseMessageBox(() => Click(main, "UpdatesClick")));
            }
            finally
            {
                main.Close();
                main.Dispose();
                File.Delete(Feed);
                IO.WriteSettings(new Settings(), IO.SettingTypes.All, new TypeManager());
            }
        }
    }
}
