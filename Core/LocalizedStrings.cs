using System;

namespace Core
{
    /// <summary>
    /// Stand-in for the program's hidden string table, whose data is not part of the source.
    /// Each id gives a placeholder that names it: the id as the first group of a GUID, the rest
    /// zero, so a value the code parses as an id is still a unique, stable GUID.
    /// </summary>
    internal static class LocalizedStrings
    {
        public static string GetString(int id)
        {
            return new Guid(id, 0, 0, new byte[8]).ToString();
        }
    }
}
