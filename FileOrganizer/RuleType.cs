using Core;

/// <summary>
/// The IDs of the registered rule types the setup wizard builds its pattern from.
/// </summary>
public static class RuleType
{
	public const string ExcludeHostFilesDirectory = RuleTypeFactory.FilePath;

	public const string FileExtensions = RuleTypeFactory.FileExtension;

	public const string FileSize = RuleTypeFactory.FileSize;
}
