/*
 * Turns a matching dynamic-name key into the year of the file's last access time, as a decimal
 * string. Other keys throw in Replace.
 */
using System;
using System.IO;
namespace Core.DynamicNamesFeatures
{
  public class DynamicDateAccessedYear : DynamicName
  {
    public DynamicDateAccessedYear()
    {
    }
    public override string FullName
    {
      get
      {
        return LocalizedStrings.GetString(-1910253673);
      }
    }
    public override string Description
    {
      get
      {
        return LocalizedStrings.GetString(-1910253702);
      }
    }
    public override string Replace(string key, string fileName)
    {
      if (!this.IsMatching(key))
        throw new Exception(string.Format(LocalizedStrings.GetString(-1910269157), key));
      // For a file that does not exist, FileInfo reports a fixed default time rather than
      // throwing, so a missing file still yields a year.
      return new FileInfo(fileName).LastAccessTime.Year.ToString();
    }
  }
}
