using System;
using System.Windows.Forms;
using Interfaces;

namespace Core.ActionTypes.ProcessOtherFile
{
    public partial class ProcessOtherFileActionControl : UserControl, IActionControl
    {
        private ProcessOtherFileAction _action;
        /// <summary>
        /// Stays true until the constructor ends, so TextChanged raised while LoadData fills the
        /// text box neither validates nor raises ActionControlModified.
        /// </summary>
        private bool _initializing = true;
        private bool _validated = true;
        /// <summary>
        /// Set when the text changes; IsValid only re-runs the check while this is true and
        /// otherwise returns the cached _validated.
        /// </summary>
        private bool validate;

        public ProcessOtherFileActionControl(ProcessOtherFileAction action)
        {
            InitializeComponent();
            _action = action;
            LoadData();
            // Only a new action is checked on first IsValid; an existing one is taken as valid
            // until its text is edited.
            validate = action.IsNew;
            _initializing = false;
        }

        #region IActionControl Members

        /// <summary>
        /// Event to be raised when a property in the UserControl has been modified. This is used by
        /// the parent control to refresh the UI accordingly
        /// </summary>
        public event EventHandler ActionControlModified;
        private void OnModified()
        {
            if (this.ActionControlModified == null)
                return;
            this.ActionControlModified(this, EventArgs.Empty);
        }

        private void LoadData()
        {
            this.FilenameTb.Text = _action.NextFileToProcess;
        }

        private void BrowseB_Click(object sender, EventArgs e)
        {
            // CheckFileExists makes the dialog accept only an existing file; the typed text is
            // still checked by ValidatePaths.
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                ofd.FileName = this.FilenameTb.Text;
                ofd.CheckFileExists = true;
                ofd.Multiselect = false;
                if (ofd.ShowDialog() == DialogResult.OK)
                    this.FilenameTb.Text = ofd.FileName;
            }
        }

        private bool IsValidFile(out string reason)
        {
            return _action.ValidatePaths(this.FilenameTb.Text, out reason);
        }

        /// <summary>
        /// Returns whether or not the data entered in the UserControl is valid
        /// </summary>
        /// <returns>true if the data is valid, false otherwise</returns>
        public bool IsValid()
        {
            if (!validate)
                return _validated;

            string reason;
            _validated = IsValidFile(out reason);

            // While the constructor runs the indicators are left hidden, so the result is only
            // cached.
            if (!_initializing)
            {
                this.InvalidPb.Visible = !_validated;
                this.InvalidL.Visible = !_validated;
                this.InvalidL.Text = reason;
                this.toolTip1.SetToolTip(this.InvalidPb, reason);
            }
            // Cleared after checking so repeated IsValid calls reuse the result until the next
            // edit.
            validate = false;
            return _validated;
        }

        /// <summary>
        /// Saves the changes in the UserControl to the IAction
        /// </summary>
        public void SaveChanges()
        {
            _action.NextFileToProcess = this.FilenameTb.Text;
            // After the first save the control built for this action no longer validates on
            // construction.
            _action.IsNew = false;
        }

        /// <summary>
        /// Gets the UserControl
        /// </summary>
        public UserControl UserControl
        {
            get { return this; }
        }

        #endregion

        private void FilenameTb_TextChanged(object sender, EventArgs e)
        {
            if (_initializing)
                return;
            // Forces a fresh check of the new text before the parent is told of the change.
            validate = true;
            IsValid();
            if(!_initializing)
                OnModified();
        }
    }
}
