using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

public partial class GradientForm : Form
{
	private IContainer components;

	private Panel buttonPanel;

	private PictureBox logoPictureBox;

	private PictureBox backPictureBox;

	private PictureBox nextPictureBox;

	public GradientForm()
	{
		InitializeComponent();
	}

	/// <summary>
	/// Fills the whole client area with a vertical theme gradient. The brush is created on each
	/// paint and disposed in the finally block, so its GDI+ handle is released even if the fill
	/// throws.
	/// </summary>
	protected override void OnPaintBackground(PaintEventArgs e)
	{
		Rectangle bounds = new Rectangle(0, 0, base.ClientSize.Width, base.ClientSize.Height);
		LinearGradientBrush linearGradientBrush = new LinearGradientBrush(bounds, ThemeColors.GradientBegin, ThemeColors.GradientEnd, LinearGradientMode.Vertical);
		try
		{
			e.Graphics.FillRectangle(linearGradientBrush, bounds);
		}
		finally
		{
			if (linearGradientBrush != null)
			{
				linearGradientBrush.Dispose();
			}
		}
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}
}
