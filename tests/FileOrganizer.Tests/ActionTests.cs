using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Core.ActionTypes.AddToPlaylist;
using Core.ActionTypes.Ask;
using Core.ActionTypes.Delete;
using Core.ActionTypes.Wait;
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
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        private static IList<IActionType> Types()
        {
            return new List<IActionType>
            {
                new DeleteActionType(), new RecycleActionType(), new WaitActionType(),
                new AskActionType(), new AddToPlaylistActionType()
            };
        }

        private static T Type<T>()
        {
            return Types().OfType<T>().Single();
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

        /// <summary>
        /// Gives each settable property of the action a value other than its default.
        /// </summary>
        private static void SetValues(IAction action)
        {
            int i = 1;
            foreach (PropertyInfo p in action.GetType().GetProperties().Where(p => p.CanWrite))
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
                Assert.Equal(bytes, type.BytesToWrite(read));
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

        [Fact]
        public void PlaylistEditorChecksTheFolderAndSavesTheFile()
        {
            AddToPlaylistAction action = (AddToPlaylistAction)Type<AddToPlaylistActionType>().CreateAction();
            IActionControl control = Type<AddToPlaylistActionType>().GetControl(action);
            TextBox box = control.UserControl.Controls.OfType<TextBox>().Single();

            Assert.False(control.IsValid());
            box.Text = Path.Combine(dir, "missing", "list.m3u");
            Assert.False(control.IsValid());
            box.Text = Path.Combine(dir, "list.m3u");
            Assert.True(control.IsValid());
            control.SaveChanges();
            Assert.Equal(box.Text, action.PlayListFileName);
        }
    }
}
