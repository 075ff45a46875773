using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Threading;
using Core;
using Core.ActionTypes.AddToPlaylist;
using Core.ActionTypes.Ask;
using Core.ActionTypes.Copy;
using Core.ActionTypes.Delete;
using Core.ActionTypes.ImageResize;
using Core.ActionTypes.LaunchApp;
using Core.ActionTypes.Open;
using Core.ActionTypes.ProcessOtherFile;
using Core.ActionTypes.Rename;
using Core.ActionTypes.Unpack;
using Core.ActionTypes.Wait;
using Core.DynamicNamesFeatures;
using Core.Services;
using ICSharpCode.SharpZipLib.Zip;
using Interfaces;
using Xunit;

namespace FileOrganizer.Tests
{
    public class ActionTests : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), "actions-" + Guid.NewGuid().ToString("N"));

        public ActionTests()
        {
            Directory.CreateDirectory(dir);
            ServiceLocator.Register(new DynamicNamesService());
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        private static IList<IActionType> Types()
        {
            return new List<IActionType>(new ActionTypeFactory().ActionTypes);
        }

        private static IActionType ProcessOtherFileType()
        {
            return Types().Single(t => t.CreateAction() is ProcessOtherFileAction);
        }

        private static T Type<T>()
        {
            return (T)Types().Single(t => t.GetType() == typeof(T));
        }

        private string NewFile(string name)
        {
            string file = Path.Combine(dir, name);
            File.WriteAllText(file, name);
            return file;
        }

        private static bool Run(IAction action, string file, out ActionArgs args)
        {
            args = new ActionArgs(action, file, file);
            return action.DoAction(file, args);
        }

        [Fact]
        public void DeleteRemovesTheFileAndTheEmptyFolder()
        {
            string sub = Directory.CreateDirectory(Path.Combine(dir, "sub")).FullName;
            string file = Path.Combine(sub, "a.txt");
            File.WriteAllText(file, "a");
            DeleteAction action = (DeleteAction)Type<DeleteActionType>().CreateAction();
            action.DeleteContainingFolderWhenEmpty = true;
            ActionArgs args;

            Assert.True(Run(action, file, out args));
            Assert.False(Directory.Exists(sub));
        }

        [Fact]
        public void DeleteContainingFolderRemovesItWithItsFiles()
        {
            string sub = Directory.CreateDirectory(Path.Combine(dir, "sub")).FullName;
            File.WriteAllText(Path.Combine(sub, "b.txt"), "b");
            string file = Path.Combine(sub, "a.txt");
            File.WriteAllText(file, "a");
            DeleteAction action = (DeleteAction)Type<DeleteActionType>().CreateAction();
            action.DeleteMode = DeleteAction.DeleteModes.ContainingFolder;
            ActionArgs args;

            Assert.True(Run(action, file, out args));
            Assert.False(Directory.Exists(sub));
            Assert.True(Directory.Exists(dir));
        }

        [Fact]
        public void RecycleTakesTheFileAway()
        {
            string file = NewFile("a.txt");
            IAction action = Type<RecycleActionType>().CreateAction();
            ActionArgs args;

            Assert.True(((DeleteAction)action).Recycle);
            Assert.True(Run(action, file, out args));
            Assert.False(File.Exists(file));
        }

        [Fact]
        public void WaitWaitsAndStopsWhenAsked()
        {
            WaitAction action = (WaitAction)Type<WaitActionType>().CreateAction();
            action.Timeout = 1;
            action.TimeMeasure = WaitAction.TimeMeasures.Seconds;
            ActionArgs args;
            DateTime start = DateTime.Now;

            Assert.True(Run(action, "a.txt", out args));
            Assert.True(DateTime.Now - start >= TimeSpan.FromSeconds(1));

            action.Timeout = 30;
            args = new ActionArgs(action, "a.txt", "a.txt");
            ActionArgs stopped = args;
            var stop = new System.Threading.Timer(s => stopped.State = ActionState.Stop, null, 500, -1);
            start = DateTime.Now;
            Assert.False(action.DoAction("a.txt", args));
            Assert.True(DateTime.Now - start < TimeSpan.FromSeconds(5));
            stop.Dispose();
        }

        /// <summary>
        /// Answers the next AskProceed dialog once it shows, typing a reason first.
        /// </summary>
        private static void Answer(string button, string reason)
        {
            EventHandler idle = null;
            idle = (s, e) =>
            {
                AskProceed form = Application.OpenForms.OfType<AskProceed>().FirstOrDefault(f => f.Visible);
                if (form == null) return;
                Application.Idle -= idle;
                form.Controls.OfType<TextBox>().Single().Text = reason;
                form.Controls.OfType<Button>().Single(b => b.Text == button).PerformClick();
            };
            Application.Idle += idle;
        }

        [Fact]
        public void AskGoesOnOnYesAndStopsWithTheReasonOnNo()
        {
            IAction action = Type<AskActionType>().CreateAction();
            ActionArgs args;

            Answer("Yes", "");
            Assert.True(Run(action, "a.txt", out args));

            Answer("No", "not this one");
            Assert.False(Run(action, "a.txt", out args));
            Assert.Equal("not this one", args.Message);
        }

        [Fact]
        public void AddToPlaylistAppendsOnePathALine()
        {
            string playlist = Path.Combine(dir, "list.m3u");
            AddToPlaylistAction action = (AddToPlaylistAction)Type<AddToPlaylistActionType>().CreateAction();
            action.PlayListFileName = playlist;
            ActionArgs args;

            Assert.True(Run(action, NewFile("a.mp3"), out args));
            Assert.True(Run(action, NewFile("b.mp3"), out args));
            Assert.Equal(new[] { Path.Combine(dir, "a.mp3"), Path.Combine(dir, "b.mp3") }, File.ReadAllLines(playlist));
        }

        [Fact]
        public void CopyToAFolderWithEachChoiceWhenTheFileExists()
        {
            string file = NewFile("a.txt");
            string target = Path.Combine(dir, "out");
            CopyAction action = (CopyAction)Type<CopyActionType>().CreateAction();
            action.TargetFolder = target;
            ActionArgs args;

            Assert.True(Run(action, file, out args));
            Assert.Equal("a.txt", File.ReadAllText(Path.Combine(target, "a.txt")));
            Assert.True(File.Exists(file));

            File.WriteAllText(file, "changed");
            action.OverwriteFile = CopyAction.DestinationFileExistsAction.DoNothing;
            Assert.False(Run(action, file, out args));
            Assert.Equal("a.txt", File.ReadAllText(Path.Combine(target, "a.txt")));

            action.OverwriteFile = CopyAction.DestinationFileExistsAction.Rename;
            Assert.True(Run(action, file, out args));
            Assert.Equal("changed", File.ReadAllText(Path.Combine(target, "a-Copy(2).txt")));

            action.OverwriteFile = CopyAction.DestinationFileExistsAction.Overwrite;
            Assert.True(Run(action, file, out args));
            Assert.Equal("changed", File.ReadAllText(Path.Combine(target, "a.txt")));

            Assert.Throws<Exception>(() => Run(action, Path.Combine(dir, "missing.txt"), out args));
            Assert.Equal("changed", File.ReadAllText(Path.Combine(target, "a.txt")));
            Assert.False(File.Exists(Path.Combine(target, "missing.txt")));

            action.TargetFolder = dir;
            Assert.False(Run(action, file, out args));
            Assert.Equal("changed", File.ReadAllText(file));

            string folder = Directory.CreateDirectory(Path.Combine(dir, "folder")).FullName;
            File.WriteAllText(Path.Combine(folder, "b.txt"), "b");
            action.TargetFolder = target;
            action.OverwriteFolder = CopyAction.DestinationFolderExistsAction.CopyFiles;
            action.OverwriteFile = CopyAction.DestinationFileExistsAction.DoNothing;
            Assert.True(Run(action, folder, out args));
            Assert.Equal("b", File.ReadAllText(Path.Combine(target, "folder", "b.txt")));
            Assert.False(Run(action, folder, out args));
        }

        [Fact]
        public void MoveToATokenFolderHandsTheNewFileOn()
        {
            string file = NewFile("a.txt");
            CopyAction action = (CopyAction)Type<MoveActionType>().CreateAction();
            action.TargetFolder = Path.Combine(dir, "<File Name>");
            ActionArgs args;

            Assert.True(Run(action, file, out args));
            Assert.False(File.Exists(file));
            Assert.Equal(Path.Combine(dir, "a", "a.txt"), args.OutputFile.Replace('\\', '/'));
            Assert.True(File.Exists(args.OutputFile));

            action.TargetFolder = "out";
            Assert.Throws<Exception>(() => Run(action, NewFile("b.txt"), out args));
        }

        [Fact]
        public void RenameWithATokenAndWhenTheNameIsTaken()
        {
            RenameAction action = (RenameAction)Type<RenameActionType>().CreateAction();
            action.NewName = "<File Name>.bak";
            ActionArgs args;

            Assert.True(Run(action, NewFile("a.txt"), out args));
            Assert.True(File.Exists(Path.Combine(dir, "a.bak")));
            Assert.True(File.Exists(args.OutputFile));

            Assert.False(Run(action, NewFile("a.txt"), out args));
            Assert.True(File.Exists(Path.Combine(dir, "a.txt")));

            action.DestinationExists = RenameAction.DestinationExistsAction.Rename;
            Assert.True(Run(action, Path.Combine(dir, "a.txt"), out args));
            Assert.True(File.Exists(Path.Combine(dir, "a (2).bak")));

            action.DestinationExists = RenameAction.DestinationExistsAction.RenameOld;
            action.NewName = "<File Name>.txt";
            Assert.False(Run(action, NewFile("c.txt"), out args));
            Assert.True(File.Exists(Path.Combine(dir, "c.txt")));
        }

        /// <summary>
        /// A shell script that leaves "ran" beside itself, plus an argument when given one.
        /// </summary>
        private string NewScript(string name)
        {
            string file = Path.Combine(dir, name);
            File.WriteAllText(file, "#!/bin/sh\necho ran $1 > \"$0.ran\"\n");
            Process.Start("chmod", "+x \"" + file + "\"").WaitForExit();
            return file;
        }

        private static string WaitForText(string file)
        {
            for (int i = 0; i < 100 && !File.Exists(file); i++) Thread.Sleep(100);
            Thread.Sleep(100);
            return File.ReadAllText(file).Trim();
        }

        [Fact]
        public void OpenRunsTheFileItselfOrWithTheChosenProgram()
        {
            OpenAction action = (OpenAction)Type<OpenActionType>().CreateAction();
            action.Application = "<File>";
            action.Commandline = "";
            ActionArgs args;
            Assert.True(action.IsValid());

            string script = NewScript("a.sh");
            Assert.True(Run(action, script, out args));
            Assert.Equal("ran", WaitForText(script + ".ran"));

            action.Application = "/bin/sh";
            action.Commandline = "<File>";
            script = NewScript("b c.sh");
            Assert.True(Run(action, script, out args));
            Assert.Equal("ran", WaitForText(script + ".ran"));

            action.Application = Path.Combine(dir, "missing");
            Assert.Throws<Exception>(() => Run(action, script, out args));
            Assert.Equal(ActionState.FatalError, args.State);
        }

        [Fact]
        public void LaunchAppPassesTheFileOnItsCommandLine()
        {
            string script = NewScript("launch.sh");
            LaunchAppAction action = (LaunchAppAction)Type<LaunchAppActionType>().CreateAction();
            action.Application = script;
            action.Commandline = "<File Name>";
            ActionArgs args;

            Assert.True(Run(action, NewFile("a.txt"), out args));
            Assert.Equal("ran a", WaitForText(script + ".ran"));

            action.Application = Path.Combine(dir, "missing");
            Assert.Throws<Exception>(() => Run(action, NewFile("b.txt"), out args));
        }

        [Fact]
        public void ImageResizeScalesButTheHiddenMimeTableFindsNoEncoder()
        {
            string png = Path.Combine(dir, "a.png");
            using (Bitmap bitmap = new Bitmap(40, 20)) bitmap.Save(png, ImageFormat.Png);
            ImageResizeAction action = (ImageResizeAction)Type<ImageResizeActionType>().CreateAction();
            ActionArgs args;

            using (Image image = Image.FromFile(png))
            using (Image resized = action.ResizeImage(image, 20, 10, false))
                Assert.Equal(new Size(20, 10), resized.Size);

            Exception ex = Assert.Throws<Exception>(() => Run(action, png, out args));
            Assert.Equal(new Guid(-1910263562, 0, 0, new byte[8]).ToString(), ex.Message);

            // The editor shows the saved unit and codec, and keeps a height-only percent choice.
            action.ResizeUnit = ImageResizeAction.ResizeUnits.Pixels;
            action.Codec = ImageResizeAction.Codecs.JPEG;
            action.Width = action.Height = 200;
            IActionControl control = action.ActionType.GetControl(action);
            Assert.Equal("Pixels", Field<ComboBox>(control, "cboResizeUnit").Text);
            Assert.Equal("Jpeg", Field<ComboBox>(control, "cboCodec").Text);
            control.SaveChanges();
            Assert.Equal(200, action.Height);
            action.ResizeUnit = ImageResizeAction.ResizeUnits.Percents;
            action.Width = 0;
            action.Height = 50;
            control = action.ActionType.GetControl(action);
            Assert.True(Field<RadioButton>(control, "rdoPercentOfHeight").Checked);

            // That choice saves the width as 0, and a run still sizes the image and gets to the encoder.
            control.SaveChanges();
            ex = Assert.Throws<Exception>(() => Run(action, png, out args));
            Assert.Equal(new Guid(-1910263562, 0, 0, new byte[8]).ToString(), ex.Message);
        }

        [Fact]
        public void UnpackExtractsAZipKeepingExistingFilesUnlessOverwriting()
        {
            string source = Directory.CreateDirectory(Path.Combine(dir, "src")).FullName;
            File.WriteAllText(Path.Combine(source, "a.txt"), "zipped");
            string zip = Path.Combine(dir, "a.zip");
            new FastZip().CreateZip(zip, source, true, "");
            Directory.Delete(source, true);
            UnpackAction action = (UnpackAction)Type<UnpackActionType>().CreateAction();
            action.TargetDirectory = Path.Combine(dir, "<File Name>");
            ActionArgs args;

            Assert.True(Run(action, zip, out args));
            Assert.Equal("zipped", File.ReadAllText(Path.Combine(dir, "a", "a.txt")));

            action.TargetDirectory = "%SameAsInput%";
            File.WriteAllText(Path.Combine(dir, "a.txt"), "kept");
            Assert.True(Run(action, zip, out args));
            Assert.Equal("kept", File.ReadAllText(Path.Combine(dir, "a.txt")));
            action.Overwrite = true;
            Assert.True(Run(action, zip, out args));
            Assert.Equal("zipped", File.ReadAllText(Path.Combine(dir, "a.txt")));
        }

        [Fact]
        public void ProcessOtherFileSwitchesTheNextActionsOnlyToAFileThatExists()
        {
            string other = NewFile("a.log");
            ProcessOtherFileAction action = (ProcessOtherFileAction)ProcessOtherFileType().CreateAction();
            action.NextFileToProcess = Path.Combine(dir, "<File Name>.log");
            ActionArgs args;

            Assert.True(Run(action, NewFile("a.txt"), out args));
            Assert.Equal(other, args.OutputFile);

            Assert.False(Run(action, NewFile("b.txt"), out args));
            Assert.Equal(Path.Combine(dir, "b.txt"), args.OutputFile);

            action.NextFileToProcess = Path.Combine(dir, "caf\u00e9.log");
            Assert.Equal(action.NextFileToProcess, ((ProcessOtherFileAction)action.ActionType.Read(action.ActionType.BytesToWrite(action))).NextFileToProcess);
        }

        /// <summary>
        /// Gives each settable property of the action a value other than its default (but Move,
        /// which the copy and move types fix themselves).
        /// </summary>
        private static void SetValues(IAction action)
        {
            int i = 1;
            foreach (PropertyInfo p in action.GetType().GetProperties().Where(p => p.CanWrite && p.Name != "Move"))
            {
                Type t = p.PropertyType;
                if (t == typeof(bool)) p.SetValue(action, !(bool)p.GetValue(action));
                else if (t == typeof(string)) p.SetValue(action, "value" + i);
                else if (t.IsEnum) p.SetValue(action, Enum.GetValues(t).Cast<object>().Last());
                else if (t.IsPrimitive || t == typeof(decimal)) p.SetValue(action, Convert.ChangeType(i, t));
                i++;
            }
        }

        [Fact]
        public void EveryActionReadsBackWhatItWrote()
        {
            foreach (IActionType type in Types())
            {
                IAction action = type.CreateAction();
                SetValues(action);
                byte[] bytes = type.BytesToWrite(action);

                IAction read = type.Read(bytes);

                Assert.Same(type, read.ActionType);
                Assert.True(bytes.SequenceEqual(type.BytesToWrite(read)), type.GetType().Name);
            }
        }

        [Fact]
        public void EveryEditorOpensAndSaves()
        {
            foreach (IActionType type in Types())
            {
                IAction action = type.CreateAction();
                IActionControl control = type.GetControl(action);
                using (Form form = new Form())
                {
                    form.Controls.Add(control.UserControl);
                    form.Show();
                    Application.DoEvents();
                    control.SaveChanges();
                }
            }
        }

        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        [Fact]
        public void EditorsRefuseAnEmptyTargetAndSaveAGoodOne()
        {
            // Action type, its target box, a check box that hides the box, a good target, the property it goes to.
            var cases = new[]
            {
                Tuple.Create((IActionType)Type<CopyActionType>(), "textFolderMove", (string)null, dir, "TargetFolder"),
                Tuple.Create((IActionType)Type<MoveActionType>(), "textFolderMove", (string)null, dir, "TargetFolder"),
                Tuple.Create((IActionType)Type<RenameActionType>(), "NewNameTb", (string)null, "<File Name>.bak", "NewName"),
                Tuple.Create((IActionType)Type<OpenActionType>(), "txtApp", "chkOpenWith", "/bin/sh", "Application"),
                Tuple.Create((IActionType)Type<LaunchAppActionType>(), "txtApp", (string)null, "/bin/sh", "Application"),
                Tuple.Create((IActionType)Type<UnpackActionType>(), "txtbxTargetFolder", "chkTargetIsSameAsInput", dir, "TargetDirectory"),
                Tuple.Create(ProcessOtherFileType(), "FilenameTb", (string)null, NewFile("a.txt"), "NextFileToProcess"),
                Tuple.Create((IActionType)Type<ImageResizeActionType>(), "txtTargetFolder", "chkOriginalFileNotNeeded", dir, "TargetFolder"),
                Tuple.Create((IActionType)Type<AddToPlaylistActionType>(), "textFile", (string)null, Path.Combine(dir, "list.m3u"), "PlayListFileName")
            };
            foreach (var c in cases)
            {
                IAction action = c.Item1.CreateAction();
                IActionControl control = c.Item1.GetControl(action);
                using (Form form = new Form())
                {
                    form.Controls.Add(control.UserControl);
                    form.Show();
                    if (c.Item3 != null) Field<CheckBox>(control, c.Item3).Checked = false;
                    TextBox box = Field<TextBox>(control, c.Item2);

                    box.Text = "";
                    Assert.False(control.IsValid(), c.Item1.GetType().Name);
                    box.Text = c.Item4;
                    Assert.True(control.IsValid(), c.Item1.GetType().Name);
                    control.SaveChanges();
                    Assert.Equal(c.Item4, action.GetType().GetProperty(c.Item5).GetValue(action));
                }
            }

            // Checking the option that makes the entered folder acceptable clears the error at once.
            IAction resize = Type<ImageResizeActionType>().CreateAction();
            IActionControl resizeControl = resize.ActionType.GetControl(resize);
            Field<CheckBox>(resizeControl, "chkOriginalFileNotNeeded").Checked = false;
            Field<TextBox>(resizeControl, "txtTargetFolder").Text = "";
            Assert.False(resizeControl.IsValid());
            Field<CheckBox>(resizeControl, "chkOriginalFileNotNeeded").Checked = true;
            Assert.True(resizeControl.IsValid());
            IAction unpack = Type<UnpackActionType>().CreateAction();
            IActionControl unpackControl = unpack.ActionType.GetControl(unpack);
            Field<CheckBox>(unpackControl, "chkTargetIsSameAsInput").Checked = false;
            Field<TextBox>(unpackControl, "txtbxTargetFolder").Text = Path.Combine(dir, "new");
            Field<CheckBox>(unpackControl, "chkCreateFolderIfNoneExists").Checked = false;
            Assert.False(unpackControl.IsValid());
            Field<CheckBox>(unpackControl, "chkCreateFolderIfNoneExists").Checked = true;
            Assert.True(unpackControl.IsValid());
        }

        [Fact]
        public void TokenButtonInsertsTheChosenTagAtTheCaret()
        {
            RenameAction action = (RenameAction)Type<RenameActionType>().CreateAction();
            IActionControl control = Type<RenameActionType>().GetControl(action);
            using (Form form = new Form())
            {
                form.Controls.Add(control.UserControl);
                form.Show();
                TextBox box = Field<TextBox>(control, "NewNameTb");
                box.Text = "x.bak";
                box.Select(1, 0);
                var tokens = Field<Core.HelperTextBox.QuickDynamicNameAccessLabel>(control, "quickDynamicNameAccessLabel1");

                tokens.Controls.OfType<Button>().Single().PerformClick();
                ContextMenuStrip menu = Field<ContextMenuStrip>(tokens, "menu");
                Assert.Equal(new DynamicNamesService().Tags.Count(), menu.Items.Count);
                menu.Items.Cast<ToolStripItem>().Single(item => item.Text == "<File Name>").PerformClick();

                Assert.Equal("x<File Name>.bak", box.Text);
                // A date tag's name has no brackets of its own; it is inserted as it is typed.
                string creationDay = new DynamicDateCreationDay().FullName;
                menu.Items.Cast<ToolStripItem>().Single(item => item.Text == creationDay).PerformClick();
                menu.Close();

                control.SaveChanges();
                string file = NewFile("a.txt");
                ActionArgs args;
                Assert.True(Run(action, file, out args));
                Assert.True(File.Exists(Path.Combine(dir, "xa" + File.GetCreationTime(args.OutputFile).Day + ".bak")));
            }
        }
    }
}
