using System.Drawing;

/// <summary>
/// The two colours of the forms' vertical background gradient.
/// The forms draw white text on it, from their own blue (72, 123, 200) down.
/// </summary>
public static class ThemeColors
{
	public static Color GradientBegin
	{
		get { return Color.FromArgb(72, 123, 200); }
	}

	public static Color GradientEnd
	{
		get { return Color.FromArgb(36, 78, 150); }
	}
}
