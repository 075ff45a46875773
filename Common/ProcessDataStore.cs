using System.Collections.Generic;
using Common.Entities;

namespace Common
{
    /// <summary>
    /// Reads the records of handled files, kept by IO under each file's short name.
    /// </summary>
    public static class ProcessDataStore
    {
        public static List<ProcessData> ReadProcessInfo(string fileName)
        {
            return IO.FolderWatcherScan(fileName);
        }
    }
}
