using System;
using System.Windows.Forms;
using Interfaces;

namespace Common.BuiltIn.Actions.AddToIgnore
{
    public partial class AddToIgnoreActionControl : UserControl, IActionControl
    {
        #region Private Fields
        AddToIgnoreAction addToIgnoreAction;
        /// <summary>
        /// Stays true while the checkbox is filled from the model, so that initial load does not
        /// count as a user edit.
        /// </summary>
        bool loading = true;
        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="AddToIgnoreActionControl"/> class.
        /// </summary>
        /// <param name="action">The action.</param>
        public AddToIgnoreActionControl(AddToIgnoreAction action)
        {
            this.InitializeComponent();
            this.addToIgnoreAction = action;
            // Must run before loading is cleared; the CheckedChanged it fires would otherwise
            // report a modification.
            RefreshFromModel();
            loading = false;
        }
        #endregion

        #region Private Helpers

        /// <summary>
        /// Refreshes from model.
        /// </summary>
        private void RefreshFromModel()
        {
            // The designer checks this box by default, so the model's value has to overwrite it.
            this.continueIfFailsCheckBox.Checked = addToIgnoreAction.ContinueToNextActionIfFails;
        }

        #endregion
        #region IActionControl Members

        /// <summary>
        /// Gets the user control which represents the action and is shown in the ActionMGR.
        /// </summary>
        /// <value>The user control.</value>
        public UserControl UserControl
        {
            get { return this; }
        }

        #region ActionControlModified

        /// <summary>
        /// Occurs when [action control modified].
        /// </summary>
        public event EventHandler ActionControlModified;

        void OnActionControlModified()
        {
            if (ActionControlModified != null)
            {
                ActionControlModified(this, EventArgs.Empty);
            }
        }
        #endregion

        /// <summary>
        /// Call this method to determine of the action is properly configured.
        /// </summary>
        /// <returns>
        /// 	<c>true</c> if this instance is valid; otherwise, <c>false</c>.
        /// </returns>
        public bool IsValid()
        {
            return true;
        }

        /// <summary>
        /// Saves the changes made in the action control and updates the action.
        /// </summary>
        public void SaveChanges()
        {
            // The action only changes when SaveChanges is called; toggling the box only raises
            // ActionControlModified.
            addToIgnoreAction.ContinueToNextActionIfFails = this.continueIfFailsCheckBox.Checked;
        }
        #endregion


        /// <summary>
        /// Wired to CheckedChanged; it only notifies listeners and leaves the action untouched.
        /// </summary>
        private void modificationHappened(object sender, EventArgs e)
        {
            if (!loading)
            {
                OnActionControlModified();
            }
        }
    }
}
