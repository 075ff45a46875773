/*
 * Turns a matching dynamic-name key into the day of the month on which the given file was created.
 * Replace throws for keys that fail IsMatching.
 */
using System;
using System.IO;
namespace Core.DynamicNamesFeatures
{
  public class DynamicDateCreationDay : DynamicName
  {
    public DynamicDateCreationDay()
    {
    }
    public override string FullName
    {
      get
      {
        return LocalizedStrings.GetString(-1910264653);
      }
    }
    public override string Description
    {
      get
      {
        return LocalizedStrings.GetString(-1910264629);
      }
    }
    public override string Replace(string key, string fileName)
    {
      if (!this.IsMatching(key))
        throw new Exception(string.Format(LocalizedStrings.GetString(-1910269157), key));
      // The creation time is read in local time through a new FileInfo, so a null or invalid path
      // throws here.
      return new FileInfo(fileName).CreationTime.Day.ToString();
    }
  }
}
