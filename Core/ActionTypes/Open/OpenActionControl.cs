using System;
using System.Windows.Forms;

namespace Core.ActionTypes.Open
{
    /// <summary>
    /// User control for editing open actions.
    /// </summary>
    public partial class OpenActionControl : UserControl, Interfaces.IActionControl
    {
        /// <summary>
        /// Contructor. Initializes a new instance of the OpenActionControl
        /// class.
        /// </summary>
        public OpenActionControl(OpenAction action)
        {
            InitializeComponent();
            actionToEdit = action;
            // SetValues raises the change handlers while initializing is still false, before the
            // field is assigned.
            SetValues();
            // Note that initializing false is the state in which handlers do raise
            // ActionControlModified and update the error icon.
            initializing = false;
        }

        private OpenAction actionToEdit;
        private bool initializing;

        void SetValues()
        {
            // Whether a command line is stored decides the mode. When empty, the file opens with
            // its default program. When set, it opens through the chosen application in
            // Application.
            if (HasCommandLine(actionToEdit))
            {
                chkOpenWith.Checked = false;
                txtApp.Text = actionToEdit.Application;
            }
            else
            {
                chkOpenWith.Checked = true;
            }

            chkContinue.Checked = actionToEdit.ContinueToNextActionIfFails;
        }

        private bool HasCommandLine(OpenAction action)
        {
            return !string.IsNullOrEmpty(action.Commandline);
        }

        #region IActionControl Members

        /// <summary>
        /// Returns the control that implements this interface.
        /// </summary>
        public UserControl UserControl
        {
            get { return this; }
        }

        /// <summary>
        /// Event raised when the user control modifies the values
        /// in the control.
        /// </summary>
        public event EventHandler ActionControlModified;

        void OnModified()
        {
            if (ActionControlModified == null) return;

            ActionControlModified.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Determines whether there are any validity issues in the
        /// current settings.
        /// </summary>
        /// <returns>True if valid, false otherwise.</returns>
        public bool IsValid()
        {
            string message;
            bool valid = IsValid(out message);

            // The error icon and tooltip are updated only while initializing is false, which is the
            // case after construction.
            if (!initializing)
            {
                errImg.Visible = !valid;
                toolTip.SetToolTip(errImg, message);
            }

            return valid;
        }

        private bool IsValid(out string message)
        {
            message = string.Empty;

            // The default-program mode has no application to check, so it is always valid.
            if (chkOpenWith.Checked) return true;

            return actionToEdit.IsValid(txtApp.Text, string.Empty, out message);
        }

        /// <summary>
        /// Saves the settings to the action object.
        /// </summary>
        public void SaveChanges()
        {
            // Both modes store START_MENU_CMD. In default mode it is the program itself. In
            // chosen-program mode it goes into Commandline, which is what SetValues tests on
            // reload.
            if (chkOpenWith.Checked)
            {
                actionToEdit.Application = Resources.Open.START_MENU_CMD;
                actionToEdit.Commandline = string.Empty;
            }
            else
            {
                actionToEdit.Application = txtApp.Text;
                actionToEdit.Commandline = Resources.Open.START_MENU_CMD;
            }
            
            actionToEdit.ContinueToNextActionIfFails = chkContinue.Checked;
        }

        #endregion

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                ofd.FileName = txtApp.Text;
                ofd.CheckFileExists = true;
                ofd.Multiselect = false;

                if (ofd.ShowDialog() != DialogResult.OK) return;

                txtApp.Text = ofd.FileName;
            }
        }

        private void txtApp_TextChanged(object sender, EventArgs e)
        {
            IsValid();

            if (!initializing)
            {
                OnModified();
            }
        }

        private void chkOpenWith_CheckedChanged(object sender, EventArgs e)
        {
            // The application picker is shown only when the file is not opened with its default
            // program.
            pnlCommandline.Visible = !chkOpenWith.Checked;

            if (!initializing)
            {
                OnModified();
            }
        }

        private void chkContinue_CheckedChanged(object sender, EventArgs e)
        {
            if (!initializing)
            {
                OnModified();
            }
        }
    }
}
