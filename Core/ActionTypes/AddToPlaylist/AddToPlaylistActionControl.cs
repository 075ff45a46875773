using System;
using System.Windows.Forms;
using Interfaces;

namespace Core.ActionTypes.AddToPlaylist
{
    /// <summary>
    /// Editor of an add-to-playlist action: the playlist file and whether a failure goes on.
    /// </summary>
    public class AddToPlaylistActionControl : UserControl, IActionControl
    {
        private readonly AddToPlaylistAction action;
        private readonly TextBox textFile = new TextBox();
        private readonly CheckBox checkContinue = new CheckBox();
        private readonly PictureBox errImg = new PictureBox();
        private readonly ToolTip toolTip = new ToolTip();

        public AddToPlaylistActionControl(AddToPlaylistAction action)
        {
            this.action = action;

            Label label = new Label();
            label.Text = "Playlist:";
            label.SetBounds(3, 6, 60, 20);
            textFile.SetBounds(66, 3, 340, 20);
            textFile.Text = action.PlayListFileName;
            textFile.TextChanged += new EventHandler(anyControl_Changed);
            Button buttonBrowse = new Button();
            buttonBrowse.Text = "Browse...";
            buttonBrowse.SetBounds(412, 2, 75, 23);
            buttonBrowse.Click += new EventHandler(buttonBrowse_Click);
            errImg.Image = ResourceImages.GetErrorBitmap();
            errImg.SetBounds(492, 5, 16, 16);
            checkContinue.Text = "Continue to the next action if this one fails";
            checkContinue.SetBounds(66, 30, 340, 20);
            checkContinue.Checked = action.ContinueToNextActionIfFails;
            checkContinue.CheckedChanged += new EventHandler(anyControl_Changed);

            Controls.AddRange(new Control[] { label, textFile, buttonBrowse, errImg, checkContinue });
            Size = new System.Drawing.Size(520, 55);
            IsValid();
        }

        public UserControl UserControl
        {
            get { return this; }
        }

        public event EventHandler ActionControlModified;

        public bool IsValid()
        {
            string message;
            bool valid = action.IsValid(textFile.Text, out message);
            errImg.Visible = !valid;
            toolTip.SetToolTip(errImg, message);
            return valid;
        }

        public void SaveChanges()
        {
            action.PlayListFileName = textFile.Text;
            action.ContinueToNextActionIfFails = checkContinue.Checked;
        }

        private void anyControl_Changed(object sender, EventArgs e)
        {
            IsValid();
            if (ActionControlModified != null) ActionControlModified(this, EventArgs.Empty);
        }

        private void buttonBrowse_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = "Playlists (*.m3u)|*.m3u";
                dialog.OverwritePrompt = false;
                dialog.FileName = textFile.Text;
                if (dialog.ShowDialog() == DialogResult.OK) textFile.Text = dialog.FileName;
            }
        }
    }
}
