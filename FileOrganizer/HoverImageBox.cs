using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// A PictureBox that swaps in a hover background while the pointer is over it. It can also place a
/// MessagePanel popup on the owning form.
/// </summary>
internal sealed class HoverImageBox : PictureBox
{
	private Image originalBackground;

	private MessagePanel popupPanel;

	private Image hoverImage;

	private bool popupEnabled;

	private string popupText;

	private Point popupOffset;

	private Size popupSize;

	private bool relativeOffset;

	public HoverImageBox()
	{
		base.MouseEnter += OnMouseEnterHandler;
		base.MouseLeave += OnMouseLeaveHandler;
		SetPopupEnabled(true);
	}

	private void OnMouseLeaveHandler(object sender, EventArgs e)
	{
		if (originalBackground != null)
		{
			BackgroundImage = originalBackground;
		}
		HidePopup();
	}

	private void OnMouseEnterHandler(object sender, EventArgs e)
	{
		if (GetHoverImage() != null)
		{
			// The current background is remembered only when a hover image exists. Leave restores
			// it only if something was remembered.
			originalBackground = BackgroundImage;
			BackgroundImage = GetHoverImage();
		}
		ShowPopup();
	}

	public Image GetHoverImage()
	{
		return hoverImage;
	}

	public void SetHoverImage(Image image)
	{
		hoverImage = image;
	}

	public bool IsPopupEnabled()
	{
		return popupEnabled;
	}

	public void SetPopupEnabled(bool enabled)
	{
		popupEnabled = enabled;
	}

	public string GetPopupText()
	{
		return popupText;
	}

	public void SetPopupText(string text)
	{
		popupText = text;
	}

	public Point GetPopupOffset()
	{
		return popupOffset;
	}

	public void SetPopupOffset(Point offset)
	{
		popupOffset = offset;
	}

	public Size GetPopupSize()
	{
		return popupSize;
	}

	public void SetPopupSize(Size size)
	{
		popupSize = size;
	}

	public bool UsesRelativeOffset()
	{
		return relativeOffset;
	}

	public void SetRelativeOffset(bool relative)
	{
		relativeOffset = relative;
	}

	/// <summary>
	/// The panel is created once, on first use. Size, location and text are read at that moment, so
	/// later setter calls do not affect a panel that already exists.
	/// </summary>
	private MessagePanel GetPopupPanel()
	{
		if (popupPanel == null)
		{
			popupPanel = new MessagePanel();
			popupPanel.Size = GetPopupSize();
			// With a relative offset, the offset is added to this control's location: (100,50)
			// plus (10,-20) gives (110,30). Otherwise the offset is used as the absolute location.
			popupPanel.Location = (UsesRelativeOffset() ? new Point(base.Location.X + GetPopupOffset().X, base.Location.Y + GetPopupOffset().Y) : GetPopupOffset());
			popupPanel.SetMessage(GetPopupText());
		}
		return popupPanel;
	}

	private void ShowPopup()
	{
		if (!IsPopupEnabled() || string.IsNullOrEmpty(GetPopupText()))
		{
			return;
		}
		Form form = FindForm();
		if (form != null)
		{
			form.Controls.Add(GetPopupPanel());
			GetPopupPanel().BringToFront();
		}
	}

	private void HidePopup()
	{
		if (!string.IsNullOrEmpty(GetPopupText()))
		{
			Form form = FindForm();
			if (form != null)
			{
				form.Controls.Remove(popupPanel);
			}
		}
	}
}
