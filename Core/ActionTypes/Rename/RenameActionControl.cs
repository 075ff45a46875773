/*
 * Edits a RenameAction: LoadData copies the action's settings into the text box, the two radio
 * groups and the check box, and SaveChanges writes them back and clears IsNew. The typed name is
 * checked through the action's TryValidateFile. The result is cached and re-checked only after the
 * text changes or, for a new action, on the first check. Edits made after construction raise
 * ActionControlModified so the parent can refresh.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Core.DynamicNamesFeatures;
using Core.Services;
using Interfaces;

namespace Core.ActionTypes.Rename
{
    public partial class RenameActionControl : UserControl, IActionControl
    {
        private RenameAction _action;
        private bool _initializing = true;
        private bool _validated = true;
        /// <summary>
        /// Set when the name must be checked again; IsValid clears it after each check.
        /// </summary>
        private bool validate;


        public RenameActionControl(RenameAction action)
        {
            InitializeComponent();
            _action = action;
            LoadData();
            // An existing action counts as valid until edited, while a new one is checked on the
            // first IsValid call. _initializing stays true through LoadData, so the TextChanged
            // and CheckedChanged events that LoadData triggers are ignored.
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
            this.RenameOldRb.Checked = _action.DestinationExists == RenameAction.DestinationExistsAction.RenameOld;
            this.RenameRb.Checked = _action.DestinationExists == RenameAction.DestinationExistsAction.Rename;
            this.DoNothingRb.Checked = _action.DestinationExists == RenameAction.DestinationExistsAction.DoNothing;
            this.ContinueRb.Checked = _action.MissingDataExtractorAction ==
                                      RenameAction.MissingDataExtractorActions.Continue;
            this.DoNotRenameRb.Checked = _action.MissingDataExtractorAction ==
                               RenameAction.MissingDataExtractorActions.DoNotRename;
            this.FailRb.Checked = _action.MissingDataExtractorAction ==
                               RenameAction.MissingDataExtractorActions.FailAction;
            this.NewNameTb.Text = _action.NewName;
            this.ContinueActionCb.Checked = _action.ContinueToNextActionIfFails;
        }

        /// <summary>
        /// Gets the UserControl
        /// </summary>
        public UserControl UserControl
        {
            get { return this; }
        }

        /// <summary>
        /// Returns whether or not the data entered in the UserControl is valid
        /// </summary>
        /// <returns>true if the data is valid, false otherwise</returns>
        public bool IsValid()
        {
            // Returns the cached result, so calls from the Leave handler or the parent do not
            // reach the dynamic-name service again until the text changes.
            if (!validate)
                return _validated;

            string reason;
            _validated = IsValidNewName(out reason);

            // The error icon, label and tooltip change only once construction has finished.
            if (!_initializing)
            {
                this.InvalidPb.Visible = !_validated;
                this.InvalidL.Visible = !_validated;
                this.InvalidL.Text = reason;
                this.toolTip1.SetToolTip(this.InvalidPb, reason);
            }
            validate = false;
            return _validated;
        }

        private bool IsValidNewName(out string reason)
        {
            return _action.TryValidateFile(this.NewNameTb.Text, out reason);
        }

        /// <summary>
        /// Saves the changes in the UserControl to the IAction
        /// </summary>
        public void SaveChanges()
        {
            // If neither of the first two radio buttons in a group is checked, that group's last
            // option is saved as the fallback.
            _action.DestinationExists =
                (RenameOldRb.Checked
                     ? RenameAction.DestinationExistsAction.RenameOld
                     : RenameRb.Checked
                           ? RenameAction.DestinationExistsAction.Rename
                           : RenameAction.DestinationExistsAction.DoNothing);
            _action.MissingDataExtractorAction =
                (ContinueRb.Checked
                     ? RenameAction.MissingDataExtractorActions.Continue
                     : DoNotRenameRb.Checked
                           ? RenameAction.MissingDataExtractorActions.DoNotRename
                           : RenameAction.MissingDataExtractorActions.FailAction);
            _action.NewName = NewNameTb.Text;
            _action.ContinueToNextActionIfFails = ContinueActionCb.Checked;
            _action.IsNew = false;
        }

        #endregion


        /// <summary>
        /// Shows or hides the options panel and swaps the icon to match its state.
        /// </summary>
        private void OptionsPb_Click(object sender, EventArgs e)
        {
            panel2.Visible = !panel2.Visible;
            OptionsPb.Image = (panel2.Visible ? ResourceImages.GetCollapseBitmap() : ResourceImages.GetExpandBitmap());
        }

        private void NewNameTb_Leave(object sender, EventArgs e)
        {
            IsValid();
        }

        private void NewNameTb_TextChanged(object sender, EventArgs e)
        {
            if (_initializing)
                return;
            validate = true;
            IsValid();
            if(!_initializing)
                OnModified();
        }

        /// <summary>
        /// Also wired to the continue-to-next-action check box, so any of these edits after loading
        /// marks the control as modified.
        /// </summary>
        private void IfExistsRb_CheckedChanged(object sender, EventArgs e)
        {
            if (!_initializing)
                OnModified();
        }
    }
}
