/*
 * Runs file handling for watched folders. Paths come from the folder watcher engine's FileFound
 * event (ActiveFileWatch) and from whole-directory scans (ActiveWatch), which run at start-up,
 * every hour and on demand. Each path goes to a thread-pool worker as a WatchRequest.
 * TryPerformAction picks the first settings pattern that matches the path and runs that pattern's
 * actions in order, passing each action's output file to the next. A watcher's Processing counter
 * is raised before an item is queued and lowered when a worker picks it up. Stored process data
 * holds the last handling time per full path, so scans skip files not written since.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using Common.Entities;
using Core;
using Core.Services;
using Common.BuiltIn;
using Interfaces;
using Core.DynamicNamesFeatures;

namespace Common
{
    /// <summary>
    /// Owns the type registry, the settings and the folder watcher engine. Initialize must be
    /// called after construction to start watching. Dispose saves pending changes and sets Exit.
    /// </summary>
    public class ActionEngine : IDisposable
    {
        #region Private Variables

        /// <summary>
        /// The same manager is passed to IO when settings are read and written and to patterns when
        /// they match files. The constructor registers all types before reading settings, so the
        /// reader sees every type.
        /// </summary>
        readonly TypeManager ruleTypeManager = new TypeManager();
        readonly FolderWatcherEngine folderWatcherEngine = new FolderWatcherEngine();
        Settings settings;
        /// <summary>
        /// Set by AddToIgnoreList and SetCheckForUpdates and cleared by SaveSettings. Dispose saves
        /// all settings only while it is true.
        /// </summary>
        private bool saveNeeded = false;
        /// <summary>
        /// A Windows Forms timer, so Tick is raised on the thread that runs the message loop.
        /// </summary>
        readonly System.Windows.Forms.Timer doEveryHour = new System.Windows.Forms.Timer();
        
        /// <summary>
        /// Shared cache for InstallationDir, filled on its first read.
        /// </summary>
        static string installationDir = null;
        /// <summary>
        /// Holds the actions executing right now. The add and remove helpers lock on this object,
        /// so other readers need the same lock.
        /// </summary>
        NotifyCollection<ActionArgs> currentActions = new NotifyCollection<ActionArgs>();

        #endregion

        #region Constructor
        public ActionEngine()
        {
            ServiceLocator.Register(new DynamicNamesService());
            ServiceLocator.Register(new Core.Services.FacebookServices.FacebookService());

            RegisterActionTypes();
            RegisterRuleTypes();
            settings = IO.ReadGeneralSettings(ruleTypeManager) ?? new Settings(true);
            // Caps the pool at 50 worker and 50 I/O threads, which bounds how many queued files
            // are handled at the same time.
            System.Threading.ThreadPool.SetMaxThreads(50, 50);
        }

        #endregion
        /// <summary>
        /// Occors when an loading error
        /// </summary>
        public event EventHandler<System.IO.ErrorEventArgs> ErrorOccured;

        /// <summary>
        /// Loading errors are dropped without notice when no handler is attached.
        /// </summary>
        void OnError(System.IO.ErrorEventArgs e)
        {
            if (ErrorOccured == null)//if no error handlers are attached
                return;
            ErrorOccured(this, e);
        }

        #region Public Properties

        #region Instance Members

        #region RuleTypeManager

        /// <summary>
        /// Gets the type manager.
        /// </summary>
        /// <value>The type manager.</value>
        public TypeManager RuleTypeManager
        {
            get { return ruleTypeManager; }
        }

        #endregion
        
        #region CurrentActions

        /// <summary>
        /// The setter replaces the collection, and with it the object that the add and remove
        /// helpers lock on.
        /// </summary>
        public NotifyCollection<ActionArgs> CurrentActions {
            get { return currentActions; }
            set { currentActions = value; }
        }

        #endregion

        #region Settings

        /// <summary>
        /// Gets or sets the settings.
        /// </summary>
        /// <value>The settings.</value>
        public Settings Settings
        {
            get { return settings; }
            set { settings = value; }
        }

        #endregion

        #endregion

        #endregion

        #region Private implementation
        /// <summary>
        /// Registers the rule types.
        /// </summary>
        private void RegisterRuleTypes()
        {
            // The Last handled rule type is added ahead of every factory-made rule type.
            ruleTypeManager.AddRuleType(new BuiltIn.Rules.LastHandledRuleType());
            foreach (IRuleType ruleType in new RuleTypeFactory().RuleTypes)
                ruleTypeManager.AddRuleType(ruleType);
        }
        /// <summary>
        /// Registers the action types.
        /// </summary>
        private void RegisterActionTypes() {
            // The built-in add-to-ignore type is given this engine so that its actions can add
            // entries to the ignored items list.
            ruleTypeManager.AddActionType(new BuiltIn.Actions.AddToIgnore.AddToIgnoreActionType(this));
            foreach (IActionType actionType in new ActionTypeFactory().ActionTypes)
                ruleTypeManager.AddActionType(actionType);
        }

        #endregion

        #region Initialize

        /// <summary>
        /// Initializes this Action Engine
        /// </summary>
        public void Initialize()
        {
            
            // Does nothing once the engine has exited.
            if (Exit)
                return;

            //Check to see if there were any errors loading the actions.
            if (IO.Errors.Count > 0)
            {
                // Joins every action-loading error from IO into one message and raises a single
                // error event for all of them.
                System.Text.StringBuilder errorMessage = new StringBuilder();
                errorMessage.AppendLine("The following Actions could not be loaded:");
                foreach (string errorMsg in IO.Errors)
                {
                    errorMessage.AppendLine(errorMsg);
                }
                OnError(new System.IO.ErrorEventArgs(new Exception(errorMessage.ToString())));
            }
            //Set up event watchers for folder watcher
            folderWatcherEngine.FileFound += new FileFoundEventHandler(ActiveFileWatch);
            // loadOnly=true skips the existing-file scan and the settings save that
            // ReloadWatchingSettings would otherwise do, because CheckStartup scans right after.
            ReloadWatchingSettings(true);
            //Report the errors that occurred while loading the folder watchers
            CheckForErrors();
            //Scan the folder watchers that are set to scan on start or apply today
            CheckStartup();

            // Initialize our Timer object.  Every hour the folder watchers that apply today are scanned
            this.doEveryHour.Enabled = true;
            this.doEveryHour.Interval = 3600000; // (Milliseconds for 1Hour)
            // The tick's handler ignores its arguments and rescans the watchers that apply today.
            this.doEveryHour.Tick += new EventHandler(DoEveryHour_Tick);
        }

        /// <summary>
        /// Reports all folder watcher loading errors as one exception in one event. Nothing is
        /// raised when the list is empty or no handler is attached.
        /// </summary>
        private void CheckForErrors()
        {
            //Check to see if there were any errors loading the FolderWatcher events.
            if (folderWatcherEngine.Errors.Count > 0)
            {
                System.Text.StringBuilder errorMessage = new StringBuilder();
                foreach (string errorMsg in folderWatcherEngine.Errors)
                {
                    errorMessage.AppendLine(errorMsg);
                }
                if (ErrorOccured != null)
                {
                    ErrorOccured(this, new System.IO.ErrorEventArgs(new Exception(errorMessage.ToString())));
                }
            }
        }

        #region ActionStarted, ActionCompleted and ActionFailed events
        /// <summary>
        /// For each path that matches a pattern, TryPerformAction raises ActionStarted before the
        /// first action, then exactly one of ActionCompleted, ActionCompletedWarning or
        /// ActionFailed.
        /// </summary>
        public event EventHandler<FileHandlingMessageEventArgs> ActionStarted;
        public event EventHandler<FileHandlingMessageEventArgs> ActionCompleted;
        public event EventHandler<FileHandlingMessageEventArgs> ActionCompletedWarning;

        public event EventHandler<FileHandlingMessageEventArgs> ActionFailed;
        #endregion

        /// <summary>
        /// Returns false only when the path is ignored or no pattern matches; it returns true even
        /// when actions failed. Actions run in pattern order. A failed action (a false return or an
        /// exception) stops the chain unless its ContinueToNextActionIfFails is set. An action left
        /// in the Exited state always stops the chain.
        /// </summary>
        public bool TryPerformAction(string fileName, FolderWatcher fw)
        {
            //Check to see if the file has been or needs to be ignored.
            if (settings.AllowIgnore)
            {
                // Ignored items match by exact, case-sensitive comparison with the full path
                // passed in.
                if (settings.IgnoredItems.Exists(delegate(Entities.IgnoredItem ignoredItem) { return ignoredItem.Name == fileName; }))
                    return false;
            }

            // Anything that is not an existing directory is treated as a file, including a path
            // that no longer exists.
            bool isNotFolder = !Directory.Exists(fileName);
            if (isNotFolder)
            {
                WaitForLock(fileName);
            }

            FilePattern fp = TryGetPatternToUse(fileName, fw, isNotFolder);
            if (fp == null)
                return false;

            // A copy, so changes to the pattern's action list while actions run do not disturb the
            // loop.
            List<Interfaces.IAction> actionsList = new List<IAction>(fp.Actions);

            // Keeps the decision of the last action that ran. After the loop it decides whether
            // the handling time is saved.
            bool continueIfFails = false;
            string originalFileName = fileName;
            // One id ties together every log entry written for this file.
            Guid operationId = Guid.NewGuid();
            OnActionStarted(fp, fileName);

            bool anyActionWarned = false;
            bool anyActionFailed = false;

            foreach (IAction action in actionsList)
            {
                string oldFileName = fileName;

                // Reset for each action, so a successful action always lets the loop go on.
                continueIfFails = true;
                LogMessage.LogType logType = LogMessage.LogType.Success;
                ActionArgs actionArgs = new ActionArgs(action, fileName, originalFileName);
                try
                {
                    CurrentActions_Add(actionArgs);
                    if (action.DoAction(fileName, actionArgs))
                    {
                        // Later actions and the completion events use the output path. For
                        // example, after a move action they see the file's new location.
                        fileName = actionArgs.OutputFile;
                    }
                    else
                    {
                        // A false return counts only as a warning. The overall outcome is a
                        // failure only when some action threw.
                        logType = LogMessage.LogType.Warning;
                        anyActionWarned = true;
                        continueIfFails = action.ContinueToNextActionIfFails;
                    }
                }
                catch (Exception ex)
                {
                    actionArgs.Message = ex.Message;
                    logType = LogMessage.LogType.Error;
                    anyActionFailed = true;
                    continueIfFails = action.ContinueToNextActionIfFails;
                }
                // An action that left itself in the Exited state gets this message in place of its
                // own and ends the chain whatever its continue setting.
                if (actionArgs.State == ActionState.Exited)
                {
                    actionArgs.Message = string.Format("Action stopped Processing file: {0}", fileName);
                }

                CurrentActions_Remove(actionArgs);
                // Logged under the path the action received, not the path it produced.
                IO.LogAction(new LogMessage(action.ActionType.Name, actionArgs.Message, fp.Name, logType, DateTime.Now, oldFileName, operationId));
                if (!continueIfFails || actionArgs.State == ActionState.Exited)
                    break;
            }

            // Failure takes precedence over warnings. For example, actions that return true, then
            // false, then throw (all set to continue) end in ActionFailed, not
            // ActionCompletedWarning.
            if (!anyActionWarned && !anyActionFailed)
            {
                OnActionCompleted(fp, originalFileName, fileName);
            }
            else if (anyActionFailed)
            {
                OnActionFailed(fp, originalFileName, fileName);
            }
            else
            {
                OnActionCompletedWarning(fp, originalFileName, fileName);
            }

            // The time is recorded under the original path unless the last action that ran failed
            // without ContinueToNextActionIfFails. An unrecorded file is handled again by the next
            // scan.
            if (continueIfFails)
                FolderWatcher_UpdateLastProcess(originalFileName, fp);
            return true;
        }

        #region Helper methods for adding or removing files from the CurrentActions to be handled
        private void CurrentActions_Remove(ActionArgs item)
        {
            lock (currentActions)
            {
                currentActions.Remove(item);
            }
        }
        private void CurrentActions_Add(ActionArgs item)
        {
            lock (currentActions)
            {
                currentActions.Add(item);
            }
        }

        /// <summary>
        /// Keeps one record per full path. An existing record only gets a new time, while a new
        /// record also stores the pattern id. Other records that share the short name stay in the
        /// list. Errors from reading as well as saving are swallowed.
        /// </summary>
        private void FolderWatcher_UpdateLastProcess(string fileName, FilePattern fp)
        {
            //Save the latest process time so that it doesn't process old files the next time the
            //system starts.
            try
            {
                DateTime LastProcessDateTime = DateTime.Now;
                string fileShort = Path.GetFileName(fileName);
                // Process data is stored under the file's short name, the key the Last handled
                // rule reads it by; ActiveWatch reads every record and matches the full path.
                List<ProcessData> records = IO.ReadProcessData(fileShort);
                ProcessData myProcessData = records.Find(delegate(ProcessData processData) { return processData.FileName == fileName; });
                if (myProcessData == null)
                {
                    myProcessData = new ProcessData();
                    myProcessData.FileName = fileName;
                    myProcessData.PatternId = fp.Id;
                    myProcessData.ProcessDateTime = LastProcessDateTime;
                    records.Add(myProcessData);
                }
                else
                {
                    myProcessData.ProcessDateTime = LastProcessDateTime;
                }

                IO.SaveProcessData(fileShort, records);
            }
            catch
            {
                //There was an exception thrown by save if the file was open when we try to save it
                //just ignore it and next time the file needs to be process it should be save then.
            }
        }

        /// <summary>
        /// Tries once per second to open the file for exclusive reading, for up to
        /// settings.WaitForLock minutes. For example, 2 allows at most 120 tries, and 0 or less
        /// allows none. It returns early when the file vanishes, on any error other than an
        /// IOException, or when the engine exits. After a timeout the caller goes on anyway.
        /// </summary>
        private void WaitForLock(string fileName)
        {
            int waitTime = 0;
            if (File.Exists(fileName))
            {
                while (waitTime < (settings.WaitForLock * 60))
                {
                    if (Exit)
                        break;
                    try
                    {
                        // FileShare.None throws an IOException while any other handle is open on
                        // the file, which is how a file still being written is detected.
                        File.Open(fileName, FileMode.Open, FileAccess.Read, FileShare.None).Close();
                    }
                    catch (FileNotFoundException)
                    {
                        return;
                    }
                    catch (IOException)
                    {
                        Thread.Sleep(1000);
                        waitTime++;
                        continue;
                    }
                    catch (Exception)
                    {
                        return;
                    }
                    return;
                }
            }
        }



        private void OnActionCompletedWarning(FilePattern fp, string originalFileName, string fileName)
        {
            if (ActionCompletedWarning != null)
            {
                ActionCompletedWarning(this, new FileHandlingMessageEventArgs(fp, originalFileName, fileName));
            }
        }
        private void OnActionCompleted(FilePattern fp, string originalFileName, string fileName)
        {
            if (ActionCompleted != null)
            {
                ActionCompleted(this, new FileHandlingMessageEventArgs(fp, originalFileName, fileName));
            }
        }

        private void OnActionFailed(FilePattern fp, string originalFileName, string fileName)
        {
            if (ActionFailed != null)
            {
                ActionFailed(this, new FileHandlingMessageEventArgs(fp, originalFileName, fileName));
            }
        }

        private void OnActionStarted(FilePattern fp, string originalFileName)
        {
            if (ActionStarted != null)
            {
                ActionStarted(this, new FileHandlingMessageEventArgs(fp, originalFileName, null));
            }
        }
        #endregion

        #endregion

        #region Public Methods

        #region InstallationDir

        /// <summary>
        /// Gets the installation dir.
        /// </summary>
        /// <value>The installation dir.</value>
        public static string InstallationDir
        {
            get
            {
                // Reads InstallPath from the application's key under HKEY_LOCAL_MACHINE. If the
                // key or value is missing or empty, it falls back to the executable's folder. The
                // result is cached, so later registry changes are not seen.
                if (string.IsNullOrEmpty(installationDir))
                {
                    string value = string.Empty;
                    Microsoft.Win32.RegistryKey dropItKey = Microsoft.Win32.Registry.LocalMachine;

                    dropItKey = dropItKey.OpenSubKey(@"Software\Drop-It", false);

                    if (dropItKey != null)
                    {
                        value = dropItKey.GetValue("InstallPath", string.Empty).ToString();
                    }
                    if (string.IsNullOrEmpty(value))
                    {
                        value = Path.GetDirectoryName(Application.ExecutablePath);
                    }

                    installationDir = value;
                }
                return installationDir;
            }
        }

        #endregion

        public void Enable(bool enabled)
        {
            folderWatcherEngine.Enable(enabled);
        }

        #region FilePattern TryGetPatternToUse(string fileName, FolderWatcher fw, bool isNotFolder)

        /// <summary>
        /// Tries the get pattern to use.
        /// </summary>
        /// <param name="fileName">Name of the file.</param>
        /// <param name="fw">The fw.</param>
        /// <returns></returns>
        private FilePattern TryGetPatternToUse(string fileName, FolderWatcher fw, bool isNotFolder) {
            // The first match wins, so pattern order in the settings decides precedence.
            // IgnorePattern patterns are skipped for folders and IgnorePatternForFolders patterns
            // are skipped for files. A watcher with a non-empty PatternsId list limits matching to
            // those ids; a null watcher or an empty list allows every pattern.
            foreach (FilePattern fp in settings.Patterns)
            {
                if ((fp.MatchLevel == MatchLevels.IgnorePattern && !isNotFolder) ||
                    (fp.MatchLevel == MatchLevels.IgnorePatternForFolders && isNotFolder))
                    continue;
                //Check to see if the pattern applies to the current FolderWatcher
                if (fw != null && fw.PatternsId.Count > 0 && !fw.PatternsId.Contains(fp.Id))
                    continue;
                if (fp.IsMatching(fileName, ruleTypeManager))
                    return fp;
            }
            return null;
        }

        #endregion

        /// <summary>
        /// Scans the folder watchers that apply today.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The event data.</param>
        private void DoEveryHour_Tick(object sender, EventArgs e)
        {
            // Only watchers whose ScanMode contains today's day flag are rescanned. Each scan
            // starts its own thread, so the timer's thread is not held.
            List<FolderWatcher> fws = settings.FolderWatchers.FindAll(delegate(FolderWatcher fw) { return IsApplicableToday(fw); });

            foreach (FolderWatcher fw in fws)
            {
                ActiveWatch(fw);
            }
        }

        private bool IsApplicableToday(FolderWatcher fw)
        {
            FolderWatcher.ScanModes scanDay = GetScanModeFromDayOfWeek(DateTime.Now.DayOfWeek);
            // True when today's flag is set in ScanMode. For example, a mode with Monday and
            // Friday set applies on a Friday.
            return ((fw.ScanMode & scanDay) == scanDay);
        }

        private FolderWatcher.ScanModes GetScanModeFromDayOfWeek(DayOfWeek dayOfWeek)
        {
            switch (dayOfWeek)
            {
                case DayOfWeek.Sunday:
                    return FolderWatcher.ScanModes.Sunday;
                case DayOfWeek.Monday:
                    return FolderWatcher.ScanModes.Monday;
                case DayOfWeek.Tuesday:
                    return FolderWatcher.ScanModes.Tuesday;
                case DayOfWeek.Wednesday:
                    return FolderWatcher.ScanModes.Wednesday;
                case DayOfWeek.Thursday:
                    return FolderWatcher.ScanModes.Thursday;
                case DayOfWeek.Friday:
                    return FolderWatcher.ScanModes.Friday;
                case DayOfWeek.Saturday:
                    return FolderWatcher.ScanModes.Saturday;
            }
            // Reached only for values outside the seven DayOfWeek members.
            return FolderWatcher.ScanModes.None;
        }

        /// <summary>
        /// Counts the slot on the watcher before queuing, so a later limit check in ActiveWatch
        /// sees it. WaitAndHandle gives the slot back.
        /// </summary>
        private void QueueDelayedHandling(string fileName, FolderWatcher fw)
        {
            if (fw != null)
                Interlocked.Increment(ref fw.Processing);
            ThreadPool.QueueUserWorkItem(new WaitCallback(WaitAndHandle), new WatchRequest(fileName, fw));
        }

        /// <summary>
        /// Gives back the slot counted by ActiveWatch or ActiveFileWatch before handling.
        /// </summary>
        private void DoSingleItemHandling(object state)
        {
            WatchRequest request = (WatchRequest)state;
            if (request.FolderWatcher != null)
            {
                // The slot is released before handling starts, so Processing counts items that are
                // waiting in the pool, not items still running.
                Interlocked.Decrement(ref request.FolderWatcher.Processing);
            }
            TryPerformAction(request.FileName, request.FolderWatcher);
        }

        private void WaitAndHandle(object state)
        {
            // Brief pause for files queued after the watcher's thread limit was passed; then the
            // slot counted when queuing is given back, as DoSingleItemHandling does.
            Thread.Sleep(20);
            WatchRequest request = (WatchRequest)state;
            if (request.FolderWatcher != null)
                Interlocked.Decrement(ref request.FolderWatcher.Processing);
            TryPerformAction(request.FileName, request.FolderWatcher);
        }

        /// <summary>
        /// Activates the watch and starts to monitor the directory which is marked to watched all files was created or changed since last process
        /// </summary>
        /// <param name="newOnly">if set to <c>true</c> [new only].</param>
        public void PerformActiveWatch(bool newOnly)
        {

            // With newOnly set, only watchers flagged IsNew are scanned; otherwise every watcher
            // is scanned, each on its own thread.
            foreach (FolderWatcher fw in settings.FolderWatchers)
            {
                if (fw.IsNew || !newOnly)
                {
                    ActiveWatch(fw);
                }
            }
        }



        void CheckStartup()
        {
            // A watcher that both scans on start and applies today is still scanned only once.
            foreach (FolderWatcher fw in settings.FolderWatchers)
            {
                if (fw.ScanOnStart || IsApplicableToday(fw))
                {
                    ActiveWatch(fw);
                }
            }
        }

        /// <summary>
        /// Actives the watch and starts to monitor the directory which is marked in the settings
        /// </summary>
        public void ActiveWatch(FolderWatcher fw)
        {
            // The scan runs on a new foreground thread, so this method returns at once. The thread
            // ends after every file has been queued or skipped.
            Thread thread = new Thread(delegate()
            {
                // Exit and Enabled are checked once when the thread starts, not for each file.
                if (Exit || !fw.Enabled)
                    return;
                //process matched directories 
                DirectoryInfo di = new DirectoryInfo(fw.Path);

                SearchOption searchOption = fw.Recursive ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly;

                FileInfo[] files = new FileInfo[] { };

                try
                {
                    // Lists files only, including those in subfolders when Recursive is set, so
                    // folders are never queued by a scan.
                    files = di.GetFiles("*.*", searchOption);
                }
                catch
                {
                    //Needed to handle the scenario that a FolderWatch path is a DRIVE that doesn't exist
                }

                // Read once for the whole scan: every record, each matched below by its full path.
                List<ProcessData> records = IO.ReadProcessData(null);

                foreach (FileInfo fi in files)
                {
                    // Each file takes a slot first. A skipped file gives it back below; a queued
                    // file gives it back when its worker starts.
                    Interlocked.Increment(ref fw.Processing);
                    FileInfo fiFile = new FileInfo(fi.FullName);
                    ProcessData match = records.Find(delegate(ProcessData processData) { return fiFile.FullName == processData.FileName; });

                    // A file is handled when it has no record or was written after its recorded
                    // time. For example, recorded 10:00 and written 10:05 means queued; written
                    // 09:55 means skipped.
                    if (match == null || fiFile.LastWriteTime > match.ProcessDateTime)
                    {
                        // Over the watcher's limit (0 means no limit), the file still goes to the
                        // pool, but through WaitAndHandle's short pause. For example, a limit of 3
                        // with Processing at 4 after this file's increment takes the delayed path.
                        if (fw.MaxProcessingThreads > 0 && fw.Processing > fw.MaxProcessingThreads)
                        {
                            ThreadPool.QueueUserWorkItem(new WaitCallback(WaitAndHandle), new WatchRequest(fi.FullName, fw));
                        }
                        else
                        {
                            ThreadPool.QueueUserWorkItem(new WaitCallback(DoSingleItemHandling), new WatchRequest(fi.FullName, fw));
                        }

                    }
                    else
                    {
                        // The guard stops a decrement when the counter is already zero, as it is
                        // after ActiveFileWatch resets it.
                        if (fw.Processing > 0)
                            Interlocked.Decrement(ref fw.Processing);
                    }
                }
            });
            thread.Name = string.Format("Action Engine ({0})", fw.Path);
            thread.Start();
        }

        /// <summary>
        /// Handles FileFound events. After exit it resets the watcher's counter and throws to the
        /// caller instead of queuing. Otherwise it counts a slot and queues the file, without the
        /// limit check that ActiveWatch applies.
        /// </summary>
        public void ActiveFileWatch(string fileName, FolderWatcher fw)
        {
            if (Exit)
            {
                if (fw != null)
                {
                    fw.Processing = 0;
                }
                throw new Exception("The action engine has exited.");
            }
            if (fw != null)
                Interlocked.Increment(ref fw.Processing);
            ThreadPool.QueueUserWorkItem(new WaitCallback(DoSingleItemHandling), new WatchRequest(fileName, fw));
        }

        #region Exit

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="ActionEngine"/> is exit.
        /// </summary>
        /// <value><c>true</c> if exit; otherwise, <c>false</c>.</value>
        public bool Exit { get; set; }

        #endregion

        #region SaveSettings

        /// <summary>
        /// Saves the settings.
        /// </summary>
        /// <param name="settingTypes">The setting types.</param>
        public void SaveSettings(IO.SettingTypes settingTypes)
        {
            // The start-up entry is changed only when All or Settings is requested. The Run key is
            // opened read-only first and reopened writable only when a value must be added or
            // deleted. Any registry failure, including a missing Run key, shows a message box, and
            // saving still goes on.
            if ((settingTypes & IO.SettingTypes.All) == IO.SettingTypes.All || (settingTypes & IO.SettingTypes.Settings) == IO.SettingTypes.Settings)
            {
                try
                {
                    Microsoft.Win32.RegistryKey runKey = Microsoft.Win32.Registry.LocalMachine;
                    runKey = runKey.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run", false);
                    if (runKey.GetValue(Application.ProductName) == null)
                    {
                        if (settings.LaunchOnStartup)
                        {

                            runKey.Close();
                            runKey = Microsoft.Win32.Registry.LocalMachine;
                            runKey = runKey.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run", true);
                            // The quoted executable path followed by /tray is the command that
                            // Windows runs at logon.
                            runKey.SetValue(Application.ProductName, "\"" + Application.ExecutablePath + "\" /tray", Microsoft.Win32.RegistryValueKind.String);
                        }
                    }
                    else if (!settings.LaunchOnStartup)
                    {
                        runKey.Close();
                        runKey = Microsoft.Win32.Registry.LocalMachine;
                        runKey = runKey.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run", true);
                        runKey.DeleteValue(Application.ProductName);

                    }
                    runKey.Close();
                }
                catch
                {
                    MessageBox.Show(Strings.RegistryErrorMessage, Strings.WarningMessage, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }

            // Written even when the registry step failed; saveNeeded is cleared only after this
            // call returns.
            IO.WriteSettings(settings, settingTypes, RuleTypeManager);

            saveNeeded = false;
        }

        #endregion

        #region ReloadWatchingSettings

        /// <summary>
        /// Reloads the watching settings.
        /// </summary>
        public void ReloadWatchingSettings(bool loadOnly = false)
        {
            // Always reloads the watchers into the folder watcher engine. Unless loadOnly is set,
            // it then scans the watchers flagged IsNew when existing files are to be handled, and
            // saves the folder watcher settings.
            folderWatcherEngine.LoadWatchingSettings(Settings.FolderWatchers);
            if (loadOnly)
                return;
            if (Settings.ApplyRulesOnExistingFiles)
            {
                PerformActiveWatch(true);
            }
            SaveSettings(IO.SettingTypes.FolderWatchers);
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            // Pending changes are saved first. The watchers then stop raising files, the hourly
            // handler is detached, and Exit is set, which new scans, ActiveFileWatch and lock
            // waits check. The 200 ms sleep gives running threads a moment to see Exit; work
            // already queued is not waited for.
            if (saveNeeded)
                SaveSettings(IO.SettingTypes.All);
            folderWatcherEngine.FileFound -= new FileFoundEventHandler(ActiveFileWatch);
            folderWatcherEngine.UnloadWatchers();
            doEveryHour.Tick -= new EventHandler(DoEveryHour_Tick);
            Exit = true;
            Thread.Sleep(200);
        }

        #endregion

        #region AddToIgnoreList
        /// <summary>
        /// Adds to ignore list.
        /// </summary>
        /// <param name="ignoredItem">The ignored item.</param>
        public void AddToIgnoreList(IgnoredItem ignoredItem)
        {
            //Check to see if this item is already in the ignoredItems collection.
            if (Settings.IgnoredItems.Find(delegate(IgnoredItem ii) { return ii.Name == ignoredItem.Name; }) != null)
                return;

            //Add
            Settings.IgnoredItems.Add(ignoredItem);
            // Duplicate names return early, so the flag is set only when an item is added. The
            // list is written at the next SaveSettings or at Dispose.
            saveNeeded = true;
        }
        #endregion

        #region SetCheckForUpdates
        /// <summary>
        /// Sets the check for updates.
        /// </summary>
        /// <param name="checkForUpdates">if set to <c>true</c> [check for updates].</param>
        public void SetCheckForUpdates(bool checkForUpdates) {
            Settings.CheckForUpdates = checkForUpdates;
            // Only marks the settings as changed; nothing is written until SaveSettings or
            // Dispose.
            saveNeeded = true;
        }

        #endregion
        #endregion

    }
}

#region WatchRequest

/// <summary>
/// Carries a path and its watcher (null when there is none) as the single state object that the
/// thread pool passes to the worker callbacks.
/// </summary>
internal sealed class WatchRequest
{
    private FolderWatcher folderWatcher;
    private string fileName;
    private bool handled;

    public WatchRequest(string fileName, FolderWatcher folderWatcher)
    {
        this.folderWatcher = folderWatcher;
        this.fileName = fileName;
    }

    public FolderWatcher FolderWatcher
    {
        get { return folderWatcher; }
    }

    public string FileName
    {
        get { return fileName; }
    }
}
#endregion
