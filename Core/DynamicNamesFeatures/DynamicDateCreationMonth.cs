/*
 * Turns a matching dynamic-name key into the month, 1 to 12, in which the given file was created.
 * The key check runs first.
 */
using System;
using System.IO;
namespace Core.DynamicNamesFeatures
{
  public class DynamicDateCreationMonth : DynamicName
  {
    public DynamicDateCreationMonth()
    {
    }
    public override string FullName
    {
      get
      {
        return LocalizedStrings.GetString(-1910255489);
      }
    }
    public override string Description
    {
      get
      {
        return LocalizedStrings.GetString(-1910246715);
      }
    }
    public override string Replace(string key, string fileName)
    {
      // A key rejected by the inherited IsMatching becomes an exception whose message is a
      // localized template formatted with that key.
      if (!this.IsMatching(key))
        throw new Exception(string.Format(LocalizedStrings.GetString(-1910269157), key));
      return new FileInfo(fileName).CreationTime.Month.ToString();
    }
  }
}
