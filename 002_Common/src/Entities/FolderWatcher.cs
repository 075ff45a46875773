using System;
using System.Collections.Generic;
using System.IO;

namespace Common.Entities
{
    /// <summary>
    /// Settings for one watched folder, serializable so it can be stored inside Settings.
    /// </summary>
    [Serializable]
    public class FolderWatcher
    {
        private bool _recursive;
        private int _processing;
        private string _path = string.Empty;
        private bool _enabled = true;
        private bool _isNew = true;
        private List<Guid> _patternsId = new List<Guid>();
        private ScanModes _scanMode = ScanModes.Continuously;
        private bool _scanOnStart = true;
        private object _lock = new object();

        /// <summary>
        /// Flags, so days combine, e.g. Monday | Friday = 17. The engine only creates a live
        /// watcher when ScanMode equals exactly Continuously.
        /// </summary>
        [Flags]
        public enum ScanModes
        {
            None = 0,
            Monday = 1,
            Tuesday = 2,
            Wednesday = 4,
            Thursday = 8,
            Friday = 16,
            Saturday = 32,
            Sunday = 64,
            Continuously = 128
        }

        /// <summary>
        /// A new watcher tracks created files only.
        /// </summary>
        public FolderWatcher()
        {
            TrackNew = true;
            TrackRenamed = false;
            TrackDeleted = false;
        }

        public FolderWatcher(string path, bool recursive)
            : this()
        {
            _path = path;
            _recursive = recursive;
        }

        public string Path
        {
            get
            {
                return _path;
            }
            set
            {
                _path = value;
            }
        }

        public bool Recursive
        {
            get
            {
                return _recursive;
            }
            set
            {
                _recursive = value;
            }
        }

        public bool Enabled
        {
            get
            {
                return _enabled;
            }
            set
            {
                _enabled = value;
            }
        }

        public bool IsNew
        {
            get
            {
                return _isNew;
            }
            set
            {
                _isNew = value;
            }
        }

        /// <summary>
        /// True only when a path is set and the directory exists at the time of the call, so each
        /// read checks the disk.
        /// </summary>
        public bool IsLegal
        {
            get
            {
                return (!string.IsNullOrEmpty(_path) && Directory.Exists(_path));
            }
        }

        public List<Guid> PatternsId
        {
            get
            {
                return _patternsId;
            }
            set
            {
                _patternsId = value;
            }
        }

        public ScanModes ScanMode
        {
            get
            {
                return _scanMode;
            }
            set
            {
                _scanMode = value;
            }
        }

        public bool ScanOnStart
        {
            get
            {
                return _scanOnStart;
            }
            set
            {
                _scanOnStart = value;
            }
        }

        /// <summary>
        /// Count of handlings in progress for this folder; each get and set takes the lock so other
        /// threads see the current value.
        /// </summary>
        public int Processing
        {
            get
            {
                lock (_lock)
                {
                    return _processing;
                }
            }
            set
            {
                lock (_lock)
                {
                    _processing = value;
                }
            }
        }

        public bool IsProcessing
        {
            get
            {
                // Any positive count means the folder is busy.
                return (Processing > 0);
            }
        }

        public bool TrackNew
        {
            get;
            set;
        }

        public bool TrackRenamed
        {
            get;
            set;
        }

        public bool TrackDeleted
        {
            get;
            set;
        }
    }
}
