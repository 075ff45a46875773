using System.IO;
using System.Windows.Forms;

public static class Utility
{
	/// <summary>
	/// The help file lies beside the program.
	/// </summary>
	public static string GetHtmlHelpFile()
	{
		return Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), Application.ProductName + ".chm");
	}
}
