/*
 * Holds the settings for one watched folder: its path, whether subfolders count, which file events
 * to follow, how it is scanned and which patterns apply, plus a live count of handlings in
 * progress. The class is marked serializable, and every setting has a default. A new instance
 * watches continuously, is enabled and new, scans on start and tracks only new files.
 * FolderWatcherEngine reads Path, Recursive, Enabled, ScanMode and the Track flags to build a
 * FileSystemWatcher for it.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Common.Entities
{
    [Serializable]
    public class FolderWatcher
    {
        private bool _recursive;
        private string _path = string.Empty;
        private bool _enabled = true;
        private bool _isNew = true;
        private List<Guid> _patternsId = new List<Guid>();
        private ScanModes _scanMode = ScanModes.Continuously;
        private bool _scanOnStart = true;

        /// <summary>
        /// A flags enum in which many names share a bit. OnlyNew, Routine and Automatic all equal
        /// Continuously (128), and the seven file-attribute names reuse the Monday to Sunday bits,
        /// so a stored value cannot tell an alias from its twin. Daily is the seven day bits
        /// together, 127.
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
            Continuously = 128,
            Disabled = None,
            OnlyNew = Continuously,
            Routine = Continuously,
            Automatic = Continuously,
            AttributeOrRight = Monday,
            LastAccessTime = Tuesday,
            CreateTime = Wednesday,
            LastWriteTime = Thursday,
            FileName = Friday,
            DirectoryName = Saturday,
            Size = Sunday,
            Daily = Monday | Tuesday | Wednesday | Thursday | Friday | Saturday | Sunday,
            Manual = 256,
            OnAccess = 512,
            Monthly = 1024,
            Weekly = 2048,
            Hourly = 4096,
            OnStartup = 8192
        }

        /// <summary>
        /// Only new-file events are tracked by default; renames and deletions must be turned on.
        /// </summary>
        public FolderWatcher()
        {
            TrackNew = true;
            TrackRenamed = false;
            TrackDeleted = false;
        }

        /// <summary>
        /// Chains to the parameterless constructor so the tracking defaults apply here too.
        /// </summary>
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
        /// Checks the disk on every read, so the result can change between calls as the folder
        /// appears or disappears; an empty or null path is never legal.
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
        /// Count of handlings in progress for this folder; a field, so Interlocked can change it
        /// for all threads at once.
        /// </summary>
        public int Processing;

        /// <summary>
        /// Most handlings of this folder at once; 0 means no limit.
        /// </summary>
        public int MaxProcessingThreads { get; set; }

        /// <summary>
        /// Reads the Processing field as it stands, so it is true while the count is above zero.
        /// </summary>
        public bool IsProcessing
        {
            get
            {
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
