using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Common;
using Common.Entities;
using Core;
using Core.ActionTypes.Delete;
using Core.ActionTypes.Facebook;
using Core.ActionTypes.ImageResize;
using Xunit;

namespace FileOrganizer.Tests
{
    public class WizardTests : IDisposable
    {
        private static readonly string PatternName = new Guid(-1590895588, 0, 0, new byte[8]).ToString();
        private static readonly string AppData = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "FileOrganizer");
        private static readonly string Service = Path.Combine(AppData, "Facebook");
        private readonly string dir = Path.Combine(Path.GetTempPath(), "wizard-" + Guid.NewGuid().ToString("N"));
        private Func<bool> handled = () => true;

        public WizardTests()
        {
            // Every test starts from no saved settings and no process data, and leaves none.
            Dispose();
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            foreach (string folder in new[] { IO.Folder, Service, dir })
            {
                if (Directory.Exists(folder))
                {
                    Directory.Delete(folder, true);
                }
            }
        }

        private static T Get<T>(Form page, string field)
        {
            for (Type type = page.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo info = type.GetField(field, BindingFlags.Instance | BindingFlags.NonPublic);
                if (info != null)
                {
                    return (T)info.GetValue(page);
                }
            }
            throw new MissingFieldException(page.GetType().Name, field);
        }

        private static void Click(Control control)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
        }

        private static void Next(Form page)
        {
            Click(Get<PictureBox>(page, "nextPictureBox"));
        }

        private static void Back(Form page)
        {
            Click(Get<PictureBox>(page, "backPictureBox"));
        }

        private Action<Form> Folder(bool watch, bool now)
        {
            return page =>
            {
                Get<TextBox>(page, "keyTextBox").Text = dir;
                Get<CheckBox>(page, "firstCheckBox").Checked = watch;
                Get<CheckBox>(page, "secondCheckBox").Checked = now;
                Next(page);
            };
        }

        private static Action<Form> Mode(bool addNew)
        {
            return page =>
            {
                Get<RadioButton>(page, addNew ? "addNewRadioButton" : "replaceRadioButton").Checked = true;
                Next(page);
            };
        }

        private static Action<Form> Keep(bool keep)
        {
            return page =>
            {
                Get<CheckBox>(page, "keepCheckBox").Checked = keep;
                Next(page);
            };
        }

        private static Action<Form> Album(string album)
        {
            return page =>
            {
                Get<TextBox>(page, "albumTextBox").Text = album;
                Next(page);
            };
        }

        private static Action<Form> Resize(string mode, int value)
        {
            return page =>
            {
                Get<RadioButton>(page, mode).Checked = true;
                Get<NumericUpDown>(page, "valueUpDown").Value = value;
                Next(page);
            };
        }

        /// <summary>
        /// Starts the wizard from MainForm's wizard button and answers each page as it comes with
        /// the next answer. Returns the pages in the order they came; a page beyond the answers is
        /// cancelled, and the whole run is bounded in time. MainForm stays open until the files
        /// the test waits for are handled.
        /// </summary>
        private List<string> RunWizard(params Action<Form>[] answers)
        {
            List<string> pages = new List<string>();
            Form answered = null;
            DateTime end = DateTime.Now.AddSeconds(60);
            using (MainForm main = new MainForm(false))
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                main.Show();
                timer.Tick += delegate
                {
                    Form page = Application.OpenForms.OfType<GradientForm>().LastOrDefault(f => f.Visible);
                    if (page == null || page == answered)
                    {
                        return;
                    }
                    answered = page;
                    pages.Add(page.GetType().Name);
                    if (pages.Count > answers.Length || DateTime.Now > end)
                    {
                        page.Close();
                        return;
                    }
                    answers[pages.Count - 1](page);
                };
                timer.Start();
                Click(Get<Control>(main, "wizardButton"));
                timer.Stop();
                while (!handled() && DateTime.Now < end)
                {
                    Application.DoEvents();
                    Thread.Sleep(50);
                }
                main.Close();
            }
            return pages;
        }

        private static FilePattern Pattern(ActionEngine engine)
        {
            return engine.Settings.Patterns.Single(p => p.Name == PatternName);
        }

        [Fact]
        public void ANewPatternAndItsWatcherAreSavedAndANewEngineReadsThemBack()
        {
            List<string> pages = RunWizard(Folder(true, false), page =>
            {
                Assert.False(Get<Panel>(page, "modePanel").Enabled);
                Next(page);
            }, Keep(true), Album("Trip"), Resize("percentageRadioButton", 50), Next);

            Assert.Equal(new[] { "LicenseKeyForm", "ModeSelectForm", "ChooseActionsPage", "ChooseWatcherPage", "CachePolicyForm", "MessageForm" }, pages);
            ActionEngine engine = new ActionEngine();
            FilePattern pattern = Pattern(engine);
            Assert.Equal(new[] { RuleTypeFactory.FilePath, RuleTypeFactory.FileExtension, RuleTypeFactory.FileSize }, pattern.Rules.Select(r => r.RuleType.ID.ToString()));
            Assert.Equal(new[] { "Does Not Contain", "Contains", "Greater-Than" }, pattern.Rules.Select(r => r.Predicate));
            Assert.True(pattern.IsMatching(Path.Combine(dir, "a.jpg"), engine.RuleTypeManager));
            ImageResizeAction resize = Assert.IsType<ImageResizeAction>(pattern.Actions[0]);
            Assert.Equal(ImageResizeAction.ResizeUnits.Percents, resize.ResizeUnit);
            Assert.Equal(50, resize.Width);
            Assert.Equal(50, resize.Height);
            Assert.Equal("Trip", Assert.IsType<FacebookUploadImageAction>(pattern.Actions[1]).TargetAlbum);
            Assert.Equal(2, pattern.Actions.Count);
            FolderWatcher watcher = engine.Settings.FolderWatchers.Single();
            Assert.Equal(dir, watcher.Path);
            Assert.Equal(FolderWatcher.ScanModes.Continuously, watcher.ScanMode);
            Assert.Equal(new[] { pattern.Id }, watcher.PatternsId);
        }

        [Fact]
        public void BackReturnsToTheEarlierPageSkippingTheOriginalsPageWithoutAWatchedFolder()
        {
            List<string> pages = RunWizard(Folder(true, false), Next, Keep(true), Back, Back, Back, Folder(false, false), Next, Back, Next, Album("Trip"), Resize("dontResizeRadioButton", 1), Next);

            Assert.Equal(new[] { "LicenseKeyForm", "ModeSelectForm", "ChooseActionsPage", "ChooseWatcherPage", "ChooseActionsPage", "ModeSelectForm", "LicenseKeyForm", "ModeSelectForm", "ChooseWatcherPage", "ModeSelectForm", "ChooseWatcherPage", "CachePolicyForm", "MessageForm" }, pages);
            ActionEngine engine = new ActionEngine();
            FilePattern pattern = Pattern(engine);
            Assert.Single(pattern.Rules);
            Assert.IsType<FacebookUploadImageAction>(pattern.Actions.Single());
            Assert.Empty(engine.Settings.FolderWatchers);
        }

        [Fact]
        public void TheFolderPageStaysWhileTheWatchedFolderDoesNotExist()
        {
            List<string> pages = RunWizard(page =>
            {
                // Watched by default, with no folder.
                Next(page);
                if (page.DialogResult == DialogResult.None)
                {
                    page.Close();
                }
            });

            Assert.Equal(new[] { "LicenseKeyForm" }, pages);
        }

        [Fact]
        public void BackOnTheResizePageThenNextSavesOnePatternWithTheChosenResize()
        {
            RunWizard(Folder(false, false), Next, Album("Trip"), Back, Album("Trip"), Resize("squareRadioButton", 800), Next);

            Assert.Equal(800, Assert.IsType<ImageResizeAction>(Pattern(new ActionEngine()).Actions[0]).Width);
        }

        [Fact]
        public void RunAgainReplacesThePatternInPlaceOrAddsANewOneToTheSameWatcher()
        {
            RunWizard(Folder(true, false), Next, Keep(false), Album("Trip"), Resize("squareRadioButton", 800), Next);
            FilePattern first = Pattern(new ActionEngine());
            DeleteAction delete = Assert.IsType<DeleteAction>(first.Actions[2]);
            Assert.True(delete.Recycle);
            Assert.Equal(DeleteAction.DeleteModes.FileOnly, delete.DeleteMode);
            ImageResizeAction resize = Assert.IsType<ImageResizeAction>(first.Actions[0]);
            Assert.Equal(ImageResizeAction.ResizeUnits.Pixels, resize.ResizeUnit);
            Assert.Equal(800, resize.Height);

            RunWizard(Folder(true, false), page =>
            {
                Assert.True(Get<Panel>(page, "modePanel").Enabled);
                Mode(false)(page);
            }, Keep(true), Album("Other"), Resize("dontResizeRadioButton", 1), Next);
            ActionEngine engine = new ActionEngine();
            FilePattern replaced = Pattern(engine);
            Assert.Equal(first.Id, replaced.Id);
            Assert.Equal(3, replaced.Rules.Count);
            Assert.Equal("Other", Assert.IsType<FacebookUploadImageAction>(replaced.Actions.Single()).TargetAlbum);

            RunWizard(Folder(true, false), Mode(true), Keep(true), Album("New"), Resize("dontResizeRadioButton", 1), Next);
            engine = new ActionEngine();
            List<FilePattern> patterns = engine.Settings.Patterns.Where(p => p.Name == PatternName).ToList();
            Assert.Equal(2, patterns.Count);
            Assert.Equal(patterns.Select(p => p.Id), engine.Settings.FolderWatchers.Single().PatternsId);
        }

        [Fact]
        public void CancelOnAPageSavesNothing()
        {
            List<string> pages = RunWizard(Folder(true, true), Next, Keep(false));

            Assert.Equal(new[] { "LicenseKeyForm", "ModeSelectForm", "ChooseActionsPage", "ChooseWatcherPage" }, pages);
            Assert.False(File.Exists(Path.Combine(IO.Folder, "Settings.xml")));
            Assert.Empty(new ActionEngine().Settings.Patterns.Where(p => p.Name == PatternName));
        }

        [Fact]
        public void WatchNowUploadsAPhotoAlreadyInTheFolder()
        {
            // What an earlier sign-in leaves: the service's account and the token the program kept.
            Directory.CreateDirectory(Service);
            File.WriteAllLines(Path.Combine(Service, "account"), new[] { "token-1", "Jane Roe" });
            File.WriteAllText(Path.Combine(AppData, "FacebookAccessToken"), "token-1");
            File.WriteAllBytes(Path.Combine(dir, "a.jpg"), new byte[] { 0xFF, 0xD8, 1, 2, 3 });

            // The engine saves the file's process data last, once its actions are logged.
            handled = () => File.Exists(Path.Combine(IO.Folder, "ProcessData.xml"));
            RunWizard(Folder(true, true), Next, Keep(true), Album("Now"), Resize("dontResizeRadioButton", 1), Next);

            string album = Path.Combine(Service, "Now");
            Assert.Single(Directory.GetFiles(album));
            Assert.True(File.Exists(Path.Combine(dir, "a.jpg")));
        }
    }
}
