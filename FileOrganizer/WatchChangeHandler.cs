using Common.Entities;

/// <summary>
/// Raised by WatchSettingsForm with the proposed values before they are saved; true means the
/// folder is already watched and the user is asked to confirm.
/// </summary>
public delegate bool WatchChangeHandler(FolderWatcher watcher, string folderPath, FolderWatcher.ScanModes scanMode, bool trackNew, bool trackRenamed, bool trackDeleted);
