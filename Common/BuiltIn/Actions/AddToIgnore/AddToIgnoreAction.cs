using System;
using System.Windows.Forms;
using Interfaces;
using Common.Entities;

using Core.ActionTypes;

namespace Common.BuiltIn.Actions.AddToIgnore
{
    /// <summary>
    /// Adds its input path to the engine's ignore list so later scans skip it.
    /// </summary>
    public class AddToIgnoreAction : BaseAction, IAction
    {
        Interfaces.IActionType type;
        private readonly ActionEngine actionEngine;
        private bool continueIfFails;

        public AddToIgnoreAction(Interfaces.IActionType type, ActionEngine actionEngine)
        {
            this.type = type;
            this.actionEngine = actionEngine;
        }

        /// <summary>
        /// Gets the action type.
        /// </summary>
        /// <value>The type.</value>
        public IActionType ActionType
        {
            get { return type; }
        }
        /// <summary>
        /// Gets a value indicating whether [continue to next action if fails].
        /// </summary>
        /// <value>
        ///         <c>true</c> if [continue to next action if fails]; otherwise, <c>false</c>.
        /// </value>
        public bool ContinueToNextActionIfFails
        {
            get { return continueIfFails; }
            set { continueIfFails = value; }
        }
        /// <summary>
        /// Does the action.
        /// </summary>
        /// <param name="inputFile">The input file.</param>
        /// <param name="actionArgs">The action args.</param>
        /// <returns></returns>
        public bool DoAction(string inputFile, ActionArgs actionArgs)
        {
            try
            {
                actionArgs.State = ActionState.Executing;
                // Adding is a no-op when the path is already ignored, so repeated runs still
                // succeed.
                actionEngine.AddToIgnoreList(new IgnoredItem(inputFile, true));
                return true;
            }
            catch (Exception ex)
            {
                actionArgs.Message = ex.Message;
                return false;
            }
        }
        /// <summary>
        /// Determines whether this action is valid.
        /// </summary>
        /// <returns>
        /// 	<c>true</c> if this instance is valid; otherwise, <c>false</c>.
        /// </returns>
        public bool IsValid()
        {
            return true;
        }
    }
}
