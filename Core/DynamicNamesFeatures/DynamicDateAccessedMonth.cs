/*
 * Turns a matching dynamic-name key into the month number of the file's last access time. Keys
 * that fail the inherited IsMatching make Replace throw.
 */
using System;
using System.IO;
namespace Core.DynamicNamesFeatures
{
  public class DynamicDateAccessedMonth : DynamicName
  {
    public DynamicDateAccessedMonth()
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
        return LocalizedStrings.GetString(-1910246677);
      }
    }
    public override string Replace(string key, string fileName)
    {
      if (!this.IsMatching(key))
        throw new Exception(string.Format(LocalizedStrings.GetString(-1910246878), key));
      // The month is 1 to 12 in local time with no leading zero, so March gives "3".
      return new FileInfo(fileName).LastAccessTime.Month.ToString();
    }
  }
}
