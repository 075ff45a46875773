/*
 * Turns a matching dynamic-name key into the month number of the file's last write time. Other
 * keys throw in Replace.
 */
using System;
using System.IO;
namespace Core.DynamicNamesFeatures
{
  public class DynamicDateModifiedMonth : DynamicName
  {
    public DynamicDateModifiedMonth()
    {
    }
    public override string FullName
    {
      get
      {
        return LocalizedStrings.GetString(-1910261620);
      }
    }
    public override string Description
    {
      get
      {
        return LocalizedStrings.GetString(-1910261596);
      }
    }
    public override string Replace(string key, string fileName)
    {
      if (!this.IsMatching(key))
        throw new Exception(string.Format(LocalizedStrings.GetString(-1910269157), key));
      // A missing file does not throw here. FileInfo supplies a default time, so a fixed default
      // month comes back.
      return new FileInfo(fileName).LastWriteTime.Month.ToString();
    }
  }
}
