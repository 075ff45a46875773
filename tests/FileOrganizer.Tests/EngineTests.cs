using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Common;
using Common.Entities;
using Core;
using Core.ActionTypes.Copy;
using Interfaces;
using Xunit;

namespace FileOrganizer.Tests
{
    public class EngineTests : IDisposable
    {
        static readonly Guid CopyTypeId = new Guid("4B58FC7A-33C3-4b39-BA51-2265B8228758");
        static readonly Guid AddToIgnoreTypeId = new Guid("5F0E60FB-A2D7-41d4-9EBB-7B2DFA057A93");
        static readonly Guid LastHandledTypeId = new Guid("87e63910-4fc2-11e1-91fc-001fe2875b24");

        readonly string root = Path.Combine(Path.GetTempPath(), "engine-" + Guid.NewGuid());
        readonly string watched;
        readonly string target;
        readonly List<string> started = new List<string>();
        readonly List<string> completed = new List<string>();
        readonly List<string> failed = new List<string>();

        public EngineTests()
        {
            // Every test starts from no saved settings, log or process data, and leaves none.
            ClearSettings();
            watched = Directory.CreateDirectory(Path.Combine(root, "in")).FullName;
            target = Path.Combine(root, "out");
        }

        public void Dispose()
        {
            Directory.Delete(root, true);
            ClearSettings();
        }

        static void ClearSettings()
        {
            if (Directory.Exists(IO.Folder))
                Directory.Delete(IO.Folder, true);
        }

        ActionEngine NewEngine()
        {
            ActionEngine engine = new ActionEngine();
            engine.ActionStarted += (s, e) => { lock (started) started.Add(e.InputFileName); };
            engine.ActionCompleted += (s, e) => { lock (completed) completed.Add(e.InputFileName); };
            engine.ActionFailed += (s, e) => { lock (failed) failed.Add(e.InputFileName); };
            return engine;
        }

        static CopyAction Copy(ActionEngine engine, string folder)
        {
            CopyAction copy = (CopyAction)engine.RuleTypeManager.GetActionType(CopyTypeId).CreateAction();
            copy.TargetFolder = folder;
            copy.CreateFolder = true;
            return copy;
        }

        static Rule NewRule(ActionEngine engine, string ruleTypeId, BooleanOperator booleanOperator, string predicate, string value, string unit = null)
        {
            return new Rule { RuleType = engine.RuleTypeManager.GetRuleType(new Guid(ruleTypeId)), BooleanOperator = booleanOperator, Predicate = predicate, Value = value, Unit = unit };
        }

        /// <summary>
        /// A pattern for .txt files running the given actions, added to the engine's settings.
        /// </summary>
        static FilePattern AddTxtPattern(ActionEngine engine, params IAction[] actions)
        {
            FilePattern pattern = new FilePattern { Name = "Text files", MatchLevel = MatchLevels.EXACT };
            pattern.Rules.Add(NewRule(engine, RuleTypeFactory.FileExtension, BooleanOperator.None, "Equals", "txt"));
            pattern.Actions.AddRange(actions);
            engine.Settings.Patterns.Add(pattern);
            return pattern;
        }

        string NewFile(string folder, string name)
        {
            string file = Path.Combine(folder, name);
            File.WriteAllText(file, name);
            return file;
        }

        static bool WaitFor(Func<bool> condition)
        {
            DateTime end = DateTime.Now.AddSeconds(20);
            while (!condition())
            {
                if (DateTime.Now > end)
                    return false;
                Thread.Sleep(100);
            }
            return true;
        }

        [Fact]
        public void SavedSettingsAreReadBackByANewEngine()
        {
            ActionEngine engine = NewEngine();
            Assert.True(engine.Settings.IsNew);
            FilePattern pattern = AddTxtPattern(engine, Copy(engine, target));
            pattern.Rules.Add(NewRule(engine, RuleTypeFactory.FileSize, BooleanOperator.Or, "Greater-Than", "2", "KB"));
            FolderWatcher watcher = new FolderWatcher(watched, true) { ScanMode = FolderWatcher.ScanModes.Monday | FolderWatcher.ScanModes.Friday, MaxProcessingThreads = 3 };
            watcher.PatternsId.Add(pattern.Id);
            engine.Settings.FolderWatchers.Add(watcher);
            engine.Settings.IgnoredItems.Add(new IgnoredItem(Path.Combine(watched, "skip"), false));
            engine.Settings.WaitForLock = 5;
            IO.WriteSettings(engine.Settings, IO.SettingTypes.All, engine.RuleTypeManager);

            Settings read = NewEngine().Settings;

            Assert.Empty(IO.Errors);
            Assert.Equal(5, read.WaitForLock);
            FilePattern readPattern = read.Patterns.Single();
            Assert.Equal(new object[] { pattern.Id, pattern.Name, pattern.MatchLevel }, new object[] { readPattern.Id, readPattern.Name, readPattern.MatchLevel });
            Assert.Equal(pattern.Rules.Select(r => string.Join("|", r.RuleType.ID, r.BooleanOperator, r.Predicate, r.Value, r.Unit)),
                readPattern.Rules.Select(r => string.Join("|", r.RuleType.ID, r.BooleanOperator, r.Predicate, r.Value, r.Unit)));
            IAction readAction = readPattern.Actions.Single();
            Assert.Equal(CopyTypeId, readAction.ActionType.ID);
            Assert.Equal(pattern.Actions[0].ActionType.BytesToWrite(pattern.Actions[0]), readAction.ActionType.BytesToWrite(readAction));
            FolderWatcher readWatcher = read.FolderWatchers.Single();
            Assert.Equal(new object[] { watched, true, watcher.ScanMode, 3, pattern.Id },
                new object[] { readWatcher.Path, readWatcher.Recursive, readWatcher.ScanMode, readWatcher.MaxProcessingThreads, readWatcher.PatternsId.Single() });
            Assert.Equal(Path.Combine(watched, "skip"), read.IgnoredItems.Single(i => i.IsFolder).Name);

            // A copy of a pattern keeps its match level.
            readPattern.MatchLevel = MatchLevels.PARTIAL;
            Assert.Equal(MatchLevels.PARTIAL, ((FilePattern)readPattern.Clone()).MatchLevel);
        }

        [Fact]
        public void ActionOfAnUnknownTypeIsLeftOutAndReportedByInitialize()
        {
            ActionEngine engine = NewEngine();
            AddTxtPattern(engine, Copy(engine, target));
            IO.WriteSettings(engine.Settings, IO.SettingTypes.All, engine.RuleTypeManager);
            string settingsFile = Path.Combine(IO.Folder, "Settings.xml");
            File.WriteAllText(settingsFile, File.ReadAllText(settingsFile).Replace(CopyTypeId.ToString(), Guid.Empty.ToString()));

            ActionEngine reading = NewEngine();
            List<string> errors = new List<string>();
            reading.ErrorOccured += (s, e) => errors.Add(e.GetException().Message);
            reading.Initialize();

            Assert.Empty(reading.Settings.Patterns.Single().Actions);
            Assert.Contains("Text files", errors.Single());
            reading.Dispose();
        }

        [Fact]
        public void FileDroppedInAContinuouslyWatchedFolderIsCopiedLoggedAndRecorded()
        {
            ActionEngine engine = NewEngine();
            AddTxtPattern(engine, Copy(engine, target));
            FolderWatcher watcher = new FolderWatcher(watched, false) { ScanOnStart = false };
            engine.Settings.FolderWatchers.Add(watcher);
            engine.Initialize();
            // Watchers unloaded and then loaded again raise events again.
            FolderWatcherEngine reloaded = new FolderWatcherEngine();
            List<string> found = new List<string>();
            reloaded.FileFound += (name, fw) => { lock (found) found.Add(name); };
            reloaded.UnloadWatchers();
            reloaded.LoadWatchingSettings(engine.Settings.FolderWatchers);

            // Written beside the folder and moved in whole, so the engine never reads it half written.
            string file = Path.Combine(watched, "dropped.txt");
            File.Move(NewFile(root, "dropped.txt"), file);

            Assert.True(WaitFor(() => File.Exists(Path.Combine(target, "dropped.txt")) && completed.Count == 1));
            Assert.Equal(0, watcher.Processing);
            Assert.Equal(new[] { file }, started);
            Assert.True(WaitFor(() => IO.ReadProcessData("dropped.txt").Any(d => d.FileName == file)));
            Assert.Contains(file, File.ReadAllText(IO.LogFile));
            Assert.True(WaitFor(() => { lock (found) return found.Contains(file); }));
            reloaded.UnloadWatchers();

            // A scan skips the handled file until it is written to again.
            engine.PerformActiveWatch(false);
            Thread.Sleep(1500);
            Assert.Single(started);
            File.SetLastWriteTime(file, DateTime.Now.AddMinutes(1));
            engine.PerformActiveWatch(false);
            Assert.True(WaitFor(() => started.Count == 2));
            engine.Dispose();
        }

        [Fact]
        public void InitializeScansTheFoldersMarkedScanOnStartAndCheckNowScansTheRest()
        {
            string other = Directory.CreateDirectory(Path.Combine(root, "other")).FullName;
            string onStart = NewFile(watched, "first.txt");
            string later = NewFile(other, "second.txt");
            ActionEngine engine = NewEngine();
            AddTxtPattern(engine, Copy(engine, target));
            engine.Settings.FolderWatchers.Add(new FolderWatcher(watched, false) { ScanMode = FolderWatcher.ScanModes.Disabled });
            engine.Settings.FolderWatchers.Add(new FolderWatcher(other, false) { ScanMode = FolderWatcher.ScanModes.Disabled, ScanOnStart = false });

            engine.Initialize();
            Assert.True(WaitFor(() => completed.Count == 1));
            Thread.Sleep(1000);
            Assert.Equal(new[] { onStart }, completed);

            engine.PerformActiveWatch(false);
            Assert.True(WaitFor(() => File.Exists(Path.Combine(target, "second.txt"))));
            Assert.Contains(later, completed);
            engine.Dispose();
        }

        [Fact]
        public void FailingActionRaisesActionFailedAndStopsTheChainUnlessAllowedToContinue()
        {
            ActionEngine engine = NewEngine();
            CopyAction failing = Copy(engine, Path.Combine(root, "<No Such Tag>"));
            failing.ContinueToNextActionIfFails = false;
            AddTxtPattern(engine, failing, Copy(engine, target));
            engine.Initialize();
            string file = NewFile(watched, "fails.txt");
            FolderWatcher watcher = new FolderWatcher(watched, false);

            Assert.True(engine.TryPerformAction(file, watcher));
            Assert.Equal(new[] { file }, failed);
            Assert.False(File.Exists(Path.Combine(target, "fails.txt")));
            Assert.Empty(IO.ReadProcessData("fails.txt"));

            failing.ContinueToNextActionIfFails = true;
            Assert.True(engine.TryPerformAction(file, watcher));
            Assert.Equal(2, failed.Count);
            Assert.True(File.Exists(Path.Combine(target, "fails.txt")));
            Assert.Contains("\tError\t", File.ReadAllText(IO.LogFile));
            engine.Dispose();
        }

        [Fact]
        public void AddToIgnoreActionMakesTheEngineSkipTheFileAfterwards()
        {
            ActionEngine engine = NewEngine();
            IAction addToIgnore = engine.RuleTypeManager.GetActionType(AddToIgnoreTypeId).CreateAction();
            AddTxtPattern(engine, addToIgnore);
            string file = NewFile(watched, "ignore.txt");
            FolderWatcher watcher = new FolderWatcher(watched, false);

            Assert.True(engine.TryPerformAction(file, watcher));
            Assert.Equal(file, engine.Settings.IgnoredItems.Single().Name);
            Assert.False(engine.TryPerformAction(file, watcher));
            Assert.Single(started);
        }

        [Fact]
        public void PatternJoinsRulesWithAndInsideGroupsAndOrBetweenThem()
        {
            ActionEngine engine = NewEngine();
            FilePattern pattern = AddTxtPattern(engine);
            pattern.Rules.Add(NewRule(engine, RuleTypeFactory.FileName, BooleanOperator.And, "Starts With", "a"));
            pattern.Rules.Add(NewRule(engine, RuleTypeFactory.FileExtension, BooleanOperator.Or, "Equals", "log"));

            Assert.True(pattern.IsMatching(NewFile(watched, "apple.txt"), engine.RuleTypeManager));
            Assert.False(pattern.IsMatching(NewFile(watched, "banana.txt"), engine.RuleTypeManager));
            Assert.True(pattern.IsMatching(NewFile(watched, "banana.log"), engine.RuleTypeManager));
        }

        [Fact]
        public void LastHandledRuleSeesTheFileTheEngineHandled()
        {
            ActionEngine engine = NewEngine();
            AddTxtPattern(engine, Copy(engine, target));
            string handled = NewFile(watched, "handled.txt");
            string other = NewFile(watched, "other.txt");
            engine.TryPerformAction(handled, new FolderWatcher(watched, false));
            IRuleType lastHandled = engine.RuleTypeManager.GetRuleType(LastHandledTypeId);

            Assert.True(lastHandled.IsMatching(new Rule { Predicate = "within", Value = "1", Unit = "hours" }, new FileInfo(handled)));
            Assert.False(lastHandled.IsMatching(new Rule { Predicate = "never" }, new FileInfo(handled)));
            Assert.True(lastHandled.IsMatching(new Rule { Predicate = "never" }, new FileInfo(other)));
            Assert.False(lastHandled.IsMatching(new Rule { Predicate = "within", Value = "1", Unit = "hours" }, new FileInfo(other)));
            // A date value matches any time on that day.
            Assert.True(lastHandled.IsMatching(new Rule { Predicate = "equal to", Value = DateTime.Today.AddHours(12).ToString() }, new FileInfo(handled)));
            Assert.False(lastHandled.IsMatching(new Rule { Predicate = "not equal to", Value = DateTime.Today.ToString() }, new FileInfo(handled)));

            // A file handled with no watcher may use every pattern.
            Assert.True(engine.TryPerformAction(other, null));
            Assert.False(lastHandled.IsMatching(new Rule { Predicate = "never" }, new FileInfo(other)));
        }
    }
}
