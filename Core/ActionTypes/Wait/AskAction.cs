using System;
using Core.ActionTypes.Ask;
using Interfaces;

namespace Core.ActionTypes.Wait
{
    /// <summary>
    /// Ask action used to suspend the execution of the application until user makes a decision.
    /// </summary>
    public class AskAction : BaseAction, IAction
    {
        #region Enumerations

        /// <summary>
        /// The time measures for the timeout.
        /// </summary>
        public enum TimeMeasures
        {
            /// <summary>
            /// In seconds.
            /// </summary>
            Seconds = 0,

            /// <summary>
            /// In minutes.
            /// </summary>
            Minutes = 1,

            /// <summary>
            /// In hours.
            /// </summary>
            Hours = 2
        }

        #endregion

        #region Private Variables

        /// <summary>
        /// The action type.
        /// </summary>
        private readonly IActionType actionType;

        /// <summary>
        /// Specified whether the OS will continue to the next action if fails.
        /// </summary>
        private bool continueToNextActionIfFails;
        
        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="AskAction"/> class.
        /// </summary>
        /// <param name="at">The action type.</param>
        public AskAction(IActionType at)
        {
            this.actionType = at;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets a value indicating the action type that this action belongs to.
        /// </summary>
        public IActionType ActionType
        {
            get { return this.actionType; }
        }

        /// <summary>
        /// Gets a value indicating whether the OS will continue to the next action if fails.
        /// </summary>
        public bool ContinueToNextActionIfFails
        {
            // There is no setter and the field is never assigned, so this is always false and a
            // "no" answer fails the step.
            get { return this.continueToNextActionIfFails; }
        }

        /// <summary>
        /// Gets a value indicating whether this action can pause and resume.
        /// </summary>
        /// <value>Can pause and resume.</value>
        public override bool CanPauseAndResume
        {
            // Pause, progress and stop are turned off because the step blocks on a modal dialog
            // until the user answers.
            get { return false; }
        }

        /// <summary>
        /// Gets a value indicating whether this action can show progress.
        /// </summary>
        /// <value>Can show progress.</value>
        public override bool CanShowProgress
        {
            get { return false; }
        }

        /// <summary>
        /// Gets a value indicating whether this action can stop.
        /// </summary>
        /// <value>Can stop.</value>
        public override bool CanStop
        {
            get { return false; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Does the ask action.
        /// </summary>
        /// <param name="inputFile">The input file.</param>
        /// <param name="actionArgs">The action args with which you can specify action state, progress percentage and message.</param>
        /// <returns>
        /// True if the action was successful.
        /// </returns>
        public bool DoAction(string inputFile, ActionArgs actionArgs)
        {
            try
            {
                // The state is set to Running before the dialog opens, so the pipeline shows the
                // step as active while it waits.
                actionArgs.State = ActionState.Running;

                using (var askProceed = new AskProceed(inputFile))
                {
                    // ShowDialog blocks the calling thread until the user closes the dialog.
                    var result = askProceed.ShowDialog();

                    switch (result)
                    {
                        // Only Yes counts as success; every other result, including closing the
                        // dialog, fails the step.
                        case System.Windows.Forms.DialogResult.Yes:
                            actionArgs.Message = "User answered Yes.";
                            return true;
                        default:
                            // A message entered in the dialog is used in place of the default "no"
                            // text.
                            actionArgs.Message = string.IsNullOrEmpty(askProceed.Message) ? "User answered no." : askProceed.Message;
                            return false;
                    }
                }
            }
            catch (Exception ex)
            {
                // An error while showing the dialog is reported as a failed step and not thrown.
                actionArgs.Message = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Specifies whether the action has valid configuration.
        /// </summary>
        /// <returns>
        /// <value>True if it has valid configuration.</value>
        /// </returns>
        public bool IsValid()
        {
            return true;
        }
        #endregion
    }
}
