/*
 * Turns a matching dynamic-name key into the year of the file's last write time, in local time.
 * The key is validated first.
 */
using System;
using System.IO;
namespace Core.DynamicNamesFeatures
{
  public class DynamicDateModifiedYear : DynamicName
  {
    public DynamicDateModifiedYear()
    {
    }
    public override string FullName
    {
      get
      {
        return LocalizedStrings.GetString(-1910253625);
      }
    }
    public override string Description
    {
      get
      {
        return LocalizedStrings.GetString(-1910249039);
      }
    }
    public override string Replace(string key, string fileName)
    {
      // The key is validated before any file access, so a bad key fails even when fileName is null
      // or names nothing.
      if (!this.IsMatching(key))
        throw new Exception(string.Format(LocalizedStrings.GetString(-1910269157), key));
      return new FileInfo(fileName).LastWriteTime.Year.ToString();
    }
  }
}
