/*
 * Turns a matching dynamic-name key into the day of the month on which the given file was last
 * accessed. Any other key makes Replace throw before the file is read.
 */
using System;
using System.IO;
namespace Core.DynamicNamesFeatures
{
  public class DynamicDateAccessedDay : DynamicName
  {
    public DynamicDateAccessedDay()
    {
    }
    public override string FullName
    {
      get
      {
        return LocalizedStrings.GetString(-1910274672);
      }
    }
    public override string Description
    {
      get
      {
        return LocalizedStrings.GetString(-1910274648);
      }
    }
    public override string Replace(string key, string fileName)
    {
      if (!this.IsMatching(key))
        throw new Exception(string.Format(LocalizedStrings.GetString(-1910269157), key));
      // This is local time with no padding, so the fifth gives "5", not "05".
      return new FileInfo(fileName).LastAccessTime.Day.ToString();
    }
  }
}
