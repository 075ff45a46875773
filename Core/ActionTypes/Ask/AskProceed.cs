using System.Drawing;
using System.Windows.Forms;

namespace Core.ActionTypes.Ask
{
    /// <summary>
    /// Asks whether the actions go on with a file; when answered No, Message holds the reason
    /// the user typed.
    /// </summary>
    public class AskProceed : Form
    {
        private readonly TextBox textMessage = new TextBox();

        public AskProceed(string inputFile)
        {
            Text = "Proceed?";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MinimizeBox = false;
            MaximizeBox = false;
            ClientSize = new Size(420, 130);

            Label label = new Label();
            label.Text = string.Format("Go on with the file {0}?\nReason if not (optional):", inputFile);
            label.AutoEllipsis = true;
            label.SetBounds(10, 10, 400, 40);
            textMessage.SetBounds(10, 55, 400, 20);

            Button yes = new Button();
            yes.Text = "Yes";
            yes.DialogResult = DialogResult.Yes;
            yes.SetBounds(250, 95, 75, 25);
            Button no = new Button();
            no.Text = "No";
            no.DialogResult = DialogResult.No;
            no.SetBounds(335, 95, 75, 25);

            Controls.AddRange(new Control[] { label, textMessage, yes, no });
            AcceptButton = yes;
            CancelButton = no;
        }

        public string Message
        {
            get { return textMessage.Text; }
        }
    }
}
