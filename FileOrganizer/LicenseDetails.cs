using Common;
using System;
using System.Globalization;
using System.IO;

/// <summary>
/// Stand-in for the licence state the vendor's activation would keep: this copy is always an
/// evaluation, with a 30-day trial counted from the first start it records in the settings folder.
/// </summary>
public static class LicenseDetails
{
	public static bool Evaluation
	{
		get { return true; }
	}

	public static int TrialPeriod
	{
		get { return 30; }
	}

	/// <summary>
	/// The day of the trial, 1 on the first start. The first call records today as the first start.
	/// </summary>
	public static int EvalDays
	{
		get
		{
			string file = Path.Combine(IO.Folder, "FirstStart");
			if (!File.Exists(file))
			{
				Directory.CreateDirectory(IO.Folder);
				File.WriteAllText(file, DateTime.Today.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
			}
			DateTime firstStart = DateTime.ParseExact(File.ReadAllText(file).Trim(), "yyyy-MM-dd", CultureInfo.InvariantCulture);
			return (DateTime.Today - firstStart).Days + 1;
		}
	}

	/// <summary>
	/// An evaluation copy has no licence: every value comes back empty.
	/// </summary>
	public static void GetLicenseInfo(ref string licenseKey, ref string userName, ref DateTime expiration, ref string company)
	{
		licenseKey = string.Empty;
		userName = string.Empty;
		company = string.Empty;
		expiration = DateTime.MinValue;
	}
}
