/*
 * Turns a matching dynamic-name key into the current local year as a digit string. Keys that fail
 * the inherited IsMatching throw.
 */
using System;
namespace Core.DynamicNamesFeatures
{
  public class DynamicDateNowYear : DynamicName
  {
    public DynamicDateNowYear()
    {
    }
    public override string FullName
    {
      get
      {
        return LocalizedStrings.GetString(-1910255510);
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
        throw new Exception(string.Format(LocalizedStrings.GetString(-1910269157), key));
      // DateTime.Now is read on each call, so the result is not cached and follows the machine's
      // clock.
      return DateTime.Now.Year.ToString();
    }
  }
}
