/*
 * Turns a matching dynamic-name key into the day of the month of the file's last write time. Keys
 * that fail IsMatching throw before the file is read.
 */
using System;
using System.IO;
namespace Core.DynamicNamesFeatures
{
  public class DynamicDateModifiedDay : DynamicName
  {
    public DynamicDateModifiedDay()
    {
    }
    public override string FullName
    {
      get
      {
        return LocalizedStrings.GetString(-1910268588);
      }
    }
    public override string Description
    {
      get
      {
        return LocalizedStrings.GetString(-1910268564);
      }
    }
    public override string Replace(string key, string fileName)
    {
      if (!this.IsMatching(key))
        throw new Exception(string.Format(LocalizedStrings.GetString(-1910269157), key));
      // The day is in local time and unpadded, so the ninth gives "9".
      return new FileInfo(fileName).LastWriteTime.Day.ToString();
    }
  }
}
