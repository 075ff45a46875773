using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Common;
using Common.Entities;
using Common.Entities.Actions;
using Core;
using Core.ActionTypes.Facebook;
using Core.DynamicNamesFeatures;
using Core.Services;
using Core.Services.FacebookServices;
using Interfaces;
using Xunit;

namespace FileOrganizer.Tests
{
    public class FacebookTests : IDisposable
    {
        private static readonly string AppData = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "FileOrganizer");
        private static readonly string Service = Path.Combine(AppData, "Facebook");
        private readonly string dir = Path.Combine(Path.GetTempPath(), "facebook-" + Guid.NewGuid().ToString("N"));

        public FacebookTests()
        {
            // What an earlier sign-in leaves: the service's account and the token the program kept.
            Dispose();
            Directory.CreateDirectory(Service);
            File.WriteAllLines(Path.Combine(Service, "account"), new[] { "token-1", "Jane Roe" });
            File.WriteAllText(Path.Combine(AppData, "FacebookAccessToken"), "token-1");
            Directory.CreateDirectory(dir);
            ServiceLocator.Register(new DynamicNamesService());
            ServiceLocator.Register(new FacebookService());
        }

        public void Dispose()
        {
            // Nothing saved here is left to other tests.
            foreach (string folder in new[] { dir, AppData, IO.Folder })
            {
                if (Directory.Exists(folder))
                {
                    Directory.Delete(folder, true);
                }
            }
        }

        private string NewImage(string name)
        {
            string file = Path.Combine(dir, name);
            File.WriteAllBytes(file, new byte[] { 0xFF, 0xD8, 1, 2, 3 });
            return file;
        }

        private static FacebookUploadImageAction NewAction(string album, string description, bool skip)
        {
            var action = (FacebookUploadImageAction)new FacebookUploadImageType().CreateAction();
            action.TargetAlbum = album;
            action.ImageDescription = description;
            action.SkipIfImageExists = skip;
            return action;
        }

        private static bool Run(IAction action, string file, out ActionArgs args)
        {
            args = new ActionArgs(action, file, file);
            return action.DoAction(file, args);
        }

        [Fact]
        public void ASavedUploadPatternRunByTheEngineCreatesTheAlbumWithTheImage()
        {
            string image = NewImage("beach.jpg");
            ActionEngine engine = new ActionEngine();
            FilePattern pattern = new FilePattern { Name = "Images", MatchLevel = MatchLevels.EXACT };
            pattern.Rules.Add(new Rule { RuleType = engine.RuleTypeManager.GetRuleType(new Guid(RuleTypeFactory.FileExtension)), Predicate = "Equals", Value = "jpg" });
            var upload = (FacebookUploadImageAction)engine.RuleTypeManager.GetActionType(new Guid(ActionType.UploadFacebookImage)).CreateAction();
            upload.TargetAlbum = "Holiday";
            pattern.Actions.Add(upload);
            engine.Settings.Patterns.Add(pattern);
            FolderWatcher watcher = new FolderWatcher(dir, false) { ScanMode = FolderWatcher.ScanModes.Disabled };
            watcher.PatternsId.Add(pattern.Id);
            engine.Settings.FolderWatchers.Add(watcher);
            IO.WriteSettings(engine.Settings, IO.SettingTypes.All, engine.RuleTypeManager);

            ActionEngine started = new ActionEngine();
            bool completed = false;
            started.ActionCompleted += (s, e) => completed = true;
            started.Initialize();

            string stored = Path.Combine(Service, "Holiday", "beach.jpg");
            for (int i = 0; i < 200 && !completed; i++)
            {
                Thread.Sleep(100);
            }
            started.Dispose();
            Assert.True(completed);
            Assert.Equal(File.ReadAllBytes(image), File.ReadAllBytes(stored));
            Assert.Contains("Jane Roe", File.ReadAllText(IO.LogFile));

            // Without leave to create it, a missing album is not made and the image is skipped.
            FacebookUploadImageAction noCreate = NewAction("Other", string.Empty, true);
            noCreate.CreateAlbum = false;
            ActionArgs args;
            Assert.False(Run(noCreate, image, out args));
            Assert.StartsWith("Skipped", args.Message);
            Assert.False(Directory.Exists(Path.Combine(Service, "Other")));
        }

        [Fact]
        public void AnImageAlreadyInTheAlbumIsSkippedOnlyWhenAsked()
        {
            string image = NewImage("beach.jpg");
            ActionArgs args;
            Run(NewAction("Holiday", string.Empty, true), image, out args);

            Assert.False(Run(NewAction("Holiday", string.Empty, true), image, out args));
            Assert.StartsWith("Skipped", args.Message);

            Assert.True(Run(NewAction("Holiday", string.Empty, false), image, out args));
            Assert.StartsWith("Uploaded", args.Message);
        }

        [Fact]
        public void TokensInTheAlbumAndDescriptionComeFromTheFile()
        {
            string image = NewImage("beach.jpg");
            ActionArgs args;

            Run(NewAction("<File Name> album", "<File Name> at noon", true), image, out args);

            Assert.True(File.Exists(Path.Combine(Service, "beach album", "beach at noon.jpg")));
        }

        [Fact]
        public void TheLoginDialogReadsTheTokenFromTheServicesAnswer()
        {
            using (Login login = new Login())
            {
                Uri url = (Uri)typeof(Login).GetMethod("GetLoginUrl", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(login, null);
                typeof(Login).GetMethod("webBrowser1_Navigated", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(login, new object[] { login, new WebBrowserNavigatedEventArgs(url) });

                Assert.Equal("token-1", login.FbAuthResults?.AccessToken);
                Assert.True(login._shouldClose);

                // Signing in again on the same dialog starts with no close pending.
                bool closePending = true;
                login.Shown += (s, e) => { closePending = login._shouldClose; login.Close(); };
                login.DoLogin();
                Assert.False(closePending);
            }
        }

        [Fact]
        public void ATokenWrittenByHandWithANewlineIsAccepted()
        {
            File.WriteAllText(Path.Combine(AppData, "FacebookAccessToken"), "token-1\n");
            Task<string> name = Task.Run(() => new FacebookService().GetLoggedInUserName());

            Assert.True(name.Wait(5000));
            Assert.Equal("Jane Roe", name.Result);
        }

        [Fact]
        public void AFolderIsRefused()
        {
            ActionArgs args;
            Assert.Throws<Exception>(() => Run(NewAction("Holiday", string.Empty, true), dir, out args));
        }

        [Fact]
        public void TheEditorRejectsAnAlbumNameWithAnUnknownTag()
        {
            var action = (FacebookUploadImageAction)new FacebookUploadImageType().CreateAction();
            var control = (FacebookUploadImageControl)action.ActionType.GetControl(action);

            control.Controls.Find("albumNameHelperTextBox", true)[0].Text = "<No Such Tag>";

            Assert.False(control.IsValid());
            Assert.Contains("No Such Tag", control.Controls.Find("errorLabel", true)[0].Text);
        }
    }
}
