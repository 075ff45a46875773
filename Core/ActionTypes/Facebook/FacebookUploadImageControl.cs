/*
 * Edits a FacebookUploadImageAction: the constructor copies the action into the controls, edits
 * raise ActionControlModified, and SaveChanges copies the controls back onto the action. The
 * validation result is cached in _isValid. It is recomputed only when _checkIfValid is set, which
 * happens for new actions and after the album text, description text, description checkbox or date
 * checkbox changes. _initializingControl stays true while the constructor fills the controls, so
 * the change events fired by that filling neither report a change nor re-validate.
 */
using System;
using System.Windows.Forms;

using Core.HelperTextBox;

using Interfaces;

namespace Core.ActionTypes.Facebook
{
    public partial class FacebookUploadImageControl : UserControl, IActionControl
    {
        private FacebookUploadImageAction action;
        /// <summary>
        /// Starts true, so an existing action that has not been edited counts as valid without
        /// running validation.
        /// </summary>
        private bool _isValid = true;
        private bool _checkIfValid;
        private bool _initializingControl = true;
        #region IActionControl Members

        public FacebookUploadImageControl(FacebookUploadImageAction action)
        {
            InitializeComponent();

            this.action = action;
            FillGUIFromAction();
            // Set after the controls are filled. A new action is validated on its first IsValid
            // call, while an existing one is not validated until something changes.
            _checkIfValid = action.IsNew;
            _initializingControl = false;
        }

        private void FillGUIFromAction()
        {
            albumNameHelperTextBox.Text = action.TargetAlbum;
            createAlbumCheckBox.Checked = action.CreateAlbum;

            // The checkbox is checked exactly when the stored description is null or empty. The
            // text box and its label are enabled only in the opposite case.
            descriptionCheckBox.Checked = string.IsNullOrEmpty(action.ImageDescription);
            textBoxImageDescription.Text = action.ImageDescription;
            textBoxImageDescription.Enabled = !string.IsNullOrEmpty(action.ImageDescription);
            quickDynamicNameAccessLabel1.Enabled = !string.IsNullOrEmpty(action.ImageDescription);

            useLastEXIFDateCheckBox.Checked = action.SkipIfImageExists;
            skipIfImageExistsCheckBox.Checked = action.ContinueToNextActionIfFails;
        }

        public UserControl UserControl
        {
            get { return this; }
        }

        public event EventHandler ActionControlModified;

        private void OnActionControlModified()
        {
            if (ActionControlModified == null)
            {
                return;
            }

            ActionControlModified(this, EventArgs.Empty);
        }

        /// <summary>
        /// Returns the cached result unless a change set _checkIfValid. Otherwise it re-validates,
        /// shows or hides the error icon and label with the message, and clears the flag so that
        /// later calls return the cached value.
        /// </summary>
        public bool IsValid()
        {
            if (!_checkIfValid)
            {
                return _isValid;
            }

            string msg;
            _isValid = IsValid(out msg);
            if (!_initializingControl)
            {
                this.errorImage.Visible = !_isValid;

                errorLabel.Visible = !_isValid;
                errorLabel.Text = msg;
                this.toolTip1.SetToolTip(this.errorImage, msg);
            }
            _checkIfValid = false;
            return _isValid;
        }

        private bool IsValid(out string msg)
        {
            // When the description checkbox is checked, null is passed as the description, so any
            // text left in the disabled box is ignored.
            return action.AreNamesValid(albumNameHelperTextBox.Text, descriptionCheckBox.Checked ? null : textBoxImageDescription.Text, out msg);
        }

        public void SaveChanges()
        {
            action.TargetAlbum = albumNameHelperTextBox.Text;
            action.CreateAlbum = createAlbumCheckBox.Checked;

            // A checked box stores an empty string, which FillGUIFromAction turns back into a
            // checked box.
            action.ImageDescription = descriptionCheckBox.Checked ? string.Empty : textBoxImageDescription.Text;
            action.SkipIfImageExists = useLastEXIFDateCheckBox.Checked;

            action.ContinueToNextActionIfFails = skipIfImageExistsCheckBox.Checked;

            // Once saved, the action is no longer new, so a control built for it later does not
            // force validation at start.
            action.IsNew = false;
        }

        #endregion

        /// <summary>
        /// Album creation does not feed validation, so this handler only reports the change.
        /// </summary>
        private void createAlbumCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (_initializingControl)
            {
                return;
            }

            OnActionControlModified();
        }
        private void textBoxUploadToAlbum_Leave(object sender, EventArgs e)
        {
            // Leaving the album box re-validates only if an edit set _checkIfValid. Otherwise the
            // cached result stands.
            IsValid();
        }

        private void skipIfImageExistsCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (_initializingControl)
            {
                return;
            }

            OnActionControlModified();
        }

        private void descriptionCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (_initializingControl)
            {
                return;
            }

            // The description text and its helper label are usable only while the checkbox is
            // unchecked, which matches FillGUIFromAction.
            textBoxImageDescription.Enabled = !descriptionCheckBox.Checked;
            quickDynamicNameAccessLabel1.Enabled = !descriptionCheckBox.Checked;

            _checkIfValid = true;

            if (!_initializingControl)
            {
                OnActionControlModified();
            }
            IsValid();
        }

        private void textBoxImageDescription_TextChanged(object sender, EventArgs e)
        {
            if (_initializingControl)
            {
                return;
            }

            _checkIfValid = true;

            if (!_initializingControl)
            {
                OnActionControlModified();
            }
            IsValid();
        }

        private void albumNameHelperTextBox_TextChanged(object sender, EventArgs e)
        {
            if (_initializingControl)
            {
                return;
            }

            _checkIfValid = true;

            if (!_initializingControl)
            {
                OnActionControlModified();
            }
            IsValid();
        }

        private void EXIFDateChanged(object sender, EventArgs e)
        {
            if (_initializingControl)
            {
                return;
            }

            _checkIfValid = true;

            if (!_initializingControl)
            {
                OnActionControlModified();
            }
            IsValid();
        }
    }
}
