using System;

/// <summary>
/// Stand-in for the program's hidden string table, whose data is not part of the source.
/// Each id gives a placeholder that names it: the id as the first group of a GUID, the rest zero.
/// </summary>
public static class StringResolver
{
	public static string ResolveString(int id)
	{
		return new Guid(id, 0, 0, new byte[8]).ToString();
	}
}
