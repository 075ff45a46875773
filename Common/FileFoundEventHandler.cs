using Common.Entities;

namespace Common
{
    /// <summary>
    /// A watched folder reports a file.
    /// </summary>
    public delegate void FileFoundEventHandler(string fileName, FolderWatcher folderWatcher);
}
