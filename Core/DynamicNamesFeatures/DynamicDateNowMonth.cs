/*
 * Turns a matching dynamic-name key into the current month number, 1 to 12, from the local clock
 * at call time. Other keys throw.
 */
using System;
namespace Core.DynamicNamesFeatures
{
  public class DynamicDateNowMonth : DynamicName
  {
    public DynamicDateNowMonth()
    {
    }
    public override string FullName
    {
      get
      {
        return LocalizedStrings.GetString(-1910262170);
      }
    }
    public override string Description
    {
      get
      {
        return LocalizedStrings.GetString(-1910262149);
      }
    }
    public override string Replace(string key, string fileName)
    {
      if (!this.IsMatching(key))
        throw new Exception(string.Format(LocalizedStrings.GetString(-1910269157), key));
      // There is no leading zero, so November gives "11" but February gives "2".
      return DateTime.Now.Month.ToString();
    }
  }
}
