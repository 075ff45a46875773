using System;

/// <summary>
/// Stand-in for the vendor's activation server and billing service, which can't be reached from
/// here: activation is always refused and the licence is never paid for.
/// </summary>
public static class LicenseService
{
	/// <summary>
	/// The program that opens web links: xdg-open on Linux and other Unix systems, the shell elsewhere.
	/// </summary>
	public static string GetDefaultBrowserPath()
	{
		return Environment.OSVersion.Platform == PlatformID.Unix ? "xdg-open" : "explorer.exe";
	}

	public static void Activate(string customerName, string activationCode)
	{
		if (string.IsNullOrEmpty(customerName))
		{
			throw new ArgumentException("Enter the name the licence is registered to.");
		}
		throw new InvalidOperationException("The activation server cannot be reached, so the code was not accepted.");
	}

	public static void GetLicense()
	{
		throw new InvalidOperationException("No payment has been recorded for this copy.");
	}
}
