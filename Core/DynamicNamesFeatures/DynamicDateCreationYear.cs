/*
 * Turns a matching dynamic-name key into the year the given file was created, read in local time.
 * Keys that do not match throw.
 */
using System;
using System.IO;
namespace Core.DynamicNamesFeatures
{
  public class DynamicDateCreationYear : DynamicName
  {
    public DynamicDateCreationYear()
    {
    }
    public override string FullName
    {
      get
      {
        return LocalizedStrings.GetString(-1910273399);
      }
    }
    public override string Description
    {
      get
      {
        return LocalizedStrings.GetString(-1910273375);
      }
    }
    public override string Replace(string key, string fileName)
    {
      if (!this.IsMatching(key))
        throw new Exception(string.Format(LocalizedStrings.GetString(-1910269157), key));
      // Int32.ToString gives digits only, so a four-digit year yields exactly four characters.
      return new FileInfo(fileName).CreationTime.Year.ToString();
    }
  }
}
