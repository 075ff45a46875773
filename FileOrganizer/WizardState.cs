/// <summary>
/// What the setup wizard's pages choose: how an existing pattern is treated, the watched folder,
/// the resize, the album and whether the original stays.
/// </summary>
public sealed class WizardState
{
	private bool patternExists;

	private PatternMode replacingPattern = PatternMode.ReplaceExistingPattern;

	private bool watchFolder = true;

	private bool watchFolderNow;

	private string watchingFolderPath = string.Empty;

	private CacheMode resizeImage = CacheMode._DontResize;

	private decimal resizeValue = 50;

	private string targetAlbum = string.Empty;

	private bool keepSourceFile = true;

	public bool GetPatternExists()
	{
		return patternExists;
	}

	public void SetPatternExists(bool exists)
	{
		patternExists = exists;
	}

	public PatternMode GetReplacingPattern()
	{
		return replacingPattern;
	}

	public void SetReplacingPattern(PatternMode mode)
	{
		replacingPattern = mode;
	}

	public bool GetWatchFolder()
	{
		return watchFolder;
	}

	public void SetWatchFolder(bool watch)
	{
		watchFolder = watch;
	}

	public bool GetWatchFolderNow()
	{
		return watchFolderNow;
	}

	public void SetWatchFolderNow(bool watchNow)
	{
		watchFolderNow = watchNow;
	}

	public string GetWatchingFolderPath()
	{
		return watchingFolderPath;
	}

	public void SetWatchingFolderPath(string path)
	{
		watchingFolderPath = path;
	}

	public CacheMode GetResizeImage()
	{
		return resizeImage;
	}

	public void SetResizeImage(CacheMode mode)
	{
		resizeImage = mode;
	}

	public decimal GetResizeValue()
	{
		return resizeValue;
	}

	public void SetResizeValue(decimal value)
	{
		resizeValue = value;
	}

	public string GetTargetAlbum()
	{
		return targetAlbum;
	}

	public void SetTargetAlbum(string album)
	{
		targetAlbum = album;
	}

	public bool GetKeepSourceFile()
	{
		return keepSourceFile;
	}

	public void SetKeepSourceFile(bool keep)
	{
		keepSourceFile = keep;
	}
}

/// <summary>
/// What the wizard does with a pattern of its name that already exists.
/// </summary>
public enum PatternMode
{
	ReplaceExistingPattern,
	EditExistingPattern
}

/// <summary>
/// How the wizard's pattern resizes an image: not at all, to fit a square of the resize value in
/// pixels, or to the resize value in percent.
/// </summary>
public enum CacheMode
{
	_DontResize,
	_Square,
	_Percentage
}
