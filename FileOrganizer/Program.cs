using System;
using System.Windows.Forms;

internal static class Program
{
	/// <summary>
	/// /tray, which the start-up Run key passes, starts the program minimized to the tray.
	/// </summary>
	[STAThread]
	private static void Main(string[] args)
	{
		Application.EnableVisualStyles();
		Application.SetCompatibleTextRenderingDefault(false);
		// The trial counts from the first start: reading the day records it.
		_ = LicenseDetails.EvalDays;
		Application.Run(new MainForm(Array.Exists(args, delegate(string arg) { return string.Equals(arg, "/tray", StringComparison.OrdinalIgnoreCase); })));
	}
}
