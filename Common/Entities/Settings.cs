/*
 * Holds the application's saved settings: the file patterns, folder watchers, ignored items and
 * actions, plus flags for notifications, startup, updates and hints. A new instance starts with
 * every switch on, notifications set to Always and WaitForLock at 30. The copy constructor carries
 * the values over, and ShouldNotify tests the notification flags.
 */
using System;
using System.Collections.Generic;
using Interfaces;

namespace Common.Entities
{
    [Serializable]
    public class Settings
    {
        private Notification _notificationType;
        private int _waitForLock;
        private bool _launchOnStartup;
        private bool _applyRulesOnExistingFiles;
        private bool _allowIgnore;

        private List<FilePattern> _patterns = new List<FilePattern>();
        private List<FolderWatcher> _folderWatchers = new List<FolderWatcher>();
        private List<IgnoredItem> _ignoredItems = new List<IgnoredItem>();
        
        private List<IActionType> _actions = new List<IActionType>();

        /// <summary>
        /// Bit flags; Always combines all four, giving 15.
        /// </summary>
        [Flags]
        public enum Notification
        {
            None = 0,
            OnDiscover = 1,
            OnSuccess = 2,
            OnWarning = 4,
            OnFailure = 8,
            Always = OnDiscover | OnSuccess | OnWarning | OnFailure
        }

        public Settings(bool isNew = false)
        {
            _waitForLock = 30;
            _notificationType = Notification.Always;
            _launchOnStartup = true;
            _applyRulesOnExistingFiles = true;
            _allowIgnore = true;
            CheckForUpdates = true;
            ShowHints = true;
            IsNew = isNew;
        }

        /// <summary>
        /// Copies the plain values, but the Patterns, FolderWatchers and IgnoredItems lists are
        /// shared with gs, so adding or removing entries through either object changes both.
        /// Actions is not copied, and the new instance keeps its own empty list.
        /// </summary>
        public Settings(Settings gs)
        {
            _waitForLock = gs.WaitForLock;
            _notificationType = gs.NotificationType;
            _launchOnStartup = gs.LaunchOnStartup;
            _applyRulesOnExistingFiles = gs.ApplyRulesOnExistingFiles;
            _allowIgnore = gs._allowIgnore;
            CheckForUpdates = gs.CheckForUpdates;
            ShowHints = gs.ShowHints;

            _patterns = gs.Patterns;
            _folderWatchers = gs.FolderWatchers;
            IsNew = gs.IsNew;
            _ignoredItems = gs.IgnoredItems;
        }

        /// <summary>
        /// Set from the constructor argument, which defaults to false, and carried over by the copy
        /// constructor.
        /// </summary>
        public bool IsNew { get; set; }

        public List<IgnoredItem> IgnoredItems
        {
            get
            {
                return _ignoredItems;
            }
            set
            {
                _ignoredItems = value;
            }
        }

        public bool AllowIgnore
        {
            get
            {
                return _allowIgnore;
            }
            set
            {
                _allowIgnore = value;
            }
        }

        public int WaitForLock
        {
            get
            {
                return _waitForLock;
            }
            set
            {
                _waitForLock = value;
            }
        }

        public Notification NotificationType
        {
            get
            {
                return _notificationType;
            }
            set
            {
                _notificationType = value;
            }
        }

        public List<FilePattern> Patterns
        {
            get
            {
                return _patterns;
            }
            set
            {
                _patterns = value;
            }
        }

        public List<FolderWatcher> FolderWatchers
        {
            get
            {
                return _folderWatchers;
            }
            set
            {
                _folderWatchers = value;
            }
        }

        public List<IActionType> Actions
        {
            get
            {
                return _actions;
            }
            set
            {
                _actions = value;
            }
        }

        public bool LaunchOnStartup
        {
            get
            {
                return _launchOnStartup;
            }
            set
            {
                _launchOnStartup = value;
            }
        }

        public bool ApplyRulesOnExistingFiles
        {
            get
            {
                return _applyRulesOnExistingFiles;
            }
            set
            {
                _applyRulesOnExistingFiles = value;
            }
        }

        public bool CheckForUpdates
        {
            get;
            set;
        }

        /// <summary>
        /// True only when every bit of the argument is set. For example, with OnSuccess | OnFailure
        /// (10), ShouldNotify(OnSuccess) gives 10 &amp; 2 = 2, which is true, while
        /// ShouldNotify(Always) gives 10 &amp; 15 = 10, which is false. Passing None is always
        /// true, since x &amp; 0 is 0.
        /// </summary>
        public bool ShouldNotify(Notification notification)
        {
            return (_notificationType & notification) == notification;
        }

        public bool ShowHints
        {
            get;
            set;
        }
    }
}
