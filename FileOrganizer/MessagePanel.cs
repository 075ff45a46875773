using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// The popup HoverImageBox places on its form: a bordered panel showing one message.
/// </summary>
public class MessagePanel : Panel
{
	private readonly Label messageLabel = new Label();

	public MessagePanel()
	{
		BorderStyle = BorderStyle.FixedSingle;
		BackColor = SystemColors.Info;
		messageLabel.Dock = DockStyle.Fill;
		messageLabel.ForeColor = SystemColors.InfoText;
		Controls.Add(messageLabel);
	}

	public void SetMessage(string message)
	{
		messageLabel.Text = message;
	}
}
