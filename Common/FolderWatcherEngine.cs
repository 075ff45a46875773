/*
 * Turns folder watcher settings into live FileSystemWatcher instances and reports their file
 * events through FileFound. LoadWatchingSettings must be called first. It disposes any previous
 * watchers, keeps the given list, builds one watcher for each legal folder set to scan
 * continuously, and records a message in Errors for each that fails. Each file event is matched
 * back to its FolderWatcher by path and passed on as a file name plus that FolderWatcher. Enable
 * pauses or resumes every built watcher at once.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Common.Entities;

namespace Common
{
    public class FolderWatcherEngine
    {
        private List<FolderWatcher> _folderWatcherList;
        private FileFoundEventHandler _fileFoundHandler;
        private List<string> _errors;
        private List<FileSystemWatcher> _fsWatcherList = new List<FileSystemWatcher>();

        public FolderWatcherEngine()
        {
        }

        /// <summary>
        /// Handlers are added and removed without a lock. Each pass builds a new delegate from the
        /// current one and swaps it in with CompareExchange only if no other thread changed the
        /// field meanwhile; otherwise it retries with the newer value.
        /// </summary>
        public event FileFoundEventHandler FileFound
        {
            add
            {
                FileFoundEventHandler handler = _fileFoundHandler;
                FileFoundEventHandler assumed;
                do
                {
                    assumed = handler;
                    handler = System.Threading.Interlocked.CompareExchange(ref _fileFoundHandler,
                        (FileFoundEventHandler)Delegate.Combine(assumed, value), assumed);
                } while (handler != assumed);
            }
            remove
            {
                FileFoundEventHandler handler = _fileFoundHandler;
                FileFoundEventHandler assumed;
                do
                {
                    assumed = handler;
                    handler = System.Threading.Interlocked.CompareExchange(ref _fileFoundHandler,
                        (FileFoundEventHandler)Delegate.Remove(assumed, value), assumed);
                } while (handler != assumed);
            }
        }

        /// <summary>
        /// Null until LoadWatchingSettings runs; each load replaces it with a fresh list.
        /// </summary>
        public List<String> Errors { get { return _errors; } }

        private void SetErrors(List<string> errors)
        {
            _errors = errors;
        }

        public void UnloadWatchers()
        {
            foreach (var watcher in _fsWatcherList)
            {
                watcher.Dispose();
            }
            _fsWatcherList.Clear();
        }

        public void LoadWatchingSettings(List<FolderWatcher> folderWatchers)
        {
            SetErrors(new List<String>());
            UnloadWatchers();
            _fsWatcherList = new List<FileSystemWatcher>();
            // The caller's list is kept by reference, so later edits to it are seen when events
            // are matched to folders.
            _folderWatcherList = folderWatchers;

            // Only a ScanMode of exactly 128 qualifies, meaning Continuously or one of its
            // aliases. Combined values get no watcher, and neither do folders that fail IsLegal.
            for (int i = 0; i < _folderWatcherList.Count; i++)
            {
                //Setup continuous scanning only, we are good with the rest
                if (_folderWatcherList[i].IsLegal && _folderWatcherList[i].ScanMode == FolderWatcher.ScanModes.Continuously)
                {
                    try
                    {
                        LoadFileSystemWatcher(_folderWatcherList[i]);
                    }
                    catch
                    {
                        Errors.Add(string.Format("Problem watching folder \"{0}\". Please try refreshing the folder watchers.", _folderWatcherList[i].Path));
                    }
                }
            }
        }

        private void LoadFileSystemWatcher(FolderWatcher folderWatcher)
        {
            var fsWatcher = new FileSystemWatcher(folderWatcher.Path);
            // BeginInit and EndInit hold off starting the watcher until all settings and handlers
            // are in place.
            fsWatcher.BeginInit();
            fsWatcher.IncludeSubdirectories = folderWatcher.Recursive;
            fsWatcher.EnableRaisingEvents = folderWatcher.Enabled;
            // Changed events are never subscribed, so edits to an existing file raise nothing.
            if (folderWatcher.TrackNew)
            {
                fsWatcher.Created += OnFileSystemEvent;
            }
            if (folderWatcher.TrackRenamed)
            {
                // Renamed passes RenamedEventArgs, which derives from FileSystemEventArgs, so the
                // same handler serves it, and FullPath is the new name.
                fsWatcher.Renamed += OnFileSystemEvent;
            }
            if (folderWatcher.TrackDeleted)
            {
                fsWatcher.Deleted += OnFileSystemEvent;
            }
            fsWatcher.EndInit();
            _fsWatcherList.Add(fsWatcher);
        }

        /// <summary>
        /// FileSystemWatcher raises events on thread-pool threads, so FileFound handlers run off
        /// the UI thread. The FolderWatcher is found by exact, case-sensitive path; if none
        /// matches, the event is passed over.
        /// </summary>
        private void OnFileSystemEvent(object sender, FileSystemEventArgs e)
        {
            var watcher = (FileSystemWatcher) sender;
            var folderWatcher = _folderWatcherList.Find(match => string.Equals(match.Path, watcher.Path));
            if (folderWatcher == null)
            {
                return;
            }
            RaiseFileFound(e.FullPath, folderWatcher);
        }

        private void RaiseFileFound(string fileName, FolderWatcher folderWatcher)
        {
            // Copied to a local first, so a handler removed on another thread between the null
            // check and the call cannot leave a null to invoke.
            FileFoundEventHandler handler = _fileFoundHandler;
            if (handler == null)
            {
                return;
            }

            handler(fileName, folderWatcher);

        }

        public void Enable(bool isEnabled)
        {
            // Sets every built watcher alike, including one created while its folder's Enabled was
            // false.
            _fsWatcherList.ForEach(watcher => watcher.EnableRaisingEvents = isEnabled);
        }
    }
}
