using System;
using System.IO;
using System.Windows.Forms;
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
            if (Directory.Exists(Service))
            {
                Directory.Delete(Service, true);
            }
            Directory.CreateDirectory(Service);
            File.WriteAllLines(Path.Combine(Service, "account"), new[] { "token-1", "Jane Roe" });
            File.WriteAllText(Path.Combine(AppData, "FacebookAccessToken"), "token-1");
            Directory.CreateDirectory(dir);
            ServiceLocator.Register(new DynamicNamesService());
            ServiceLocator.Register(new FacebookService());
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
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
        public void UploadCreatesTheAlbumAndStoresTheImageUnderItsFileName()
        {
            string image = NewImage("beach.jpg");
            ActionArgs args;

            Assert.True(Run(NewAction("Holiday", string.Empty, true), image, out args));

            Assert.Equal(File.ReadAllBytes(image), File.ReadAllBytes(Path.Combine(Service, "Holiday", "beach.jpg")));
            Assert.Contains("Holiday", args.Message);
            Assert.Contains("Jane Roe", args.Message);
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
            Assert.Contains("No Such Tag", control.Controls.Find("missingActionLabel1", true)[0].Text);
        }
    }
}
