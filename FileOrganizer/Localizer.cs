using System.Resources;

/// <summary>
/// Looks up the plain texts of the watcher list (Localizer.resx) by their dotted keys.
/// </summary>
public static class Localizer
{
	private static readonly ResourceManager resources = new ResourceManager("Localizer", typeof(Localizer).Assembly);

	public static string GetString(string key)
	{
		return resources.GetString(key);
	}
}
