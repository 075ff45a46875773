/*
 * Turns a matching dynamic-name key into today's day of the month, taken from the local clock at
 * the moment Replace runs. Other keys throw.
 */
using System;
namespace Core.DynamicNamesFeatures
{
  public class DynamicDateNowDay : DynamicName
  {
    public DynamicDateNowDay()
    {
    }
    public override string FullName
    {
      get
      {
        return LocalizedStrings.GetString(-1910255527);
      }
    }
    public override string Description
    {
      get
      {
        return LocalizedStrings.GetString(-1910246260);
      }
    }
    public override string Replace(string key, string fileName)
    {
      if (!this.IsMatching(key))
        throw new Exception(string.Format(LocalizedStrings.GetString(-1910246878), key));
      // The day is unpadded, so the seventh gives "7". Calls made on either side of midnight can
      // return different days.
      return DateTime.Now.Day.ToString();
    }
  }
}
