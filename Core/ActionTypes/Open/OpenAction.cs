using System;
using System.Diagnostics;
using System.IO;
using Core.DynamicNamesFeatures;
using Core.Services;
using Interfaces;

namespace Core.ActionTypes.Open
{
    /// <summary>
    /// Open a file.
    /// </summary>
    public class OpenAction : BaseAction, IAction
    {
        #region Init

        private IActionType actionType;
        private string application;
        private string commandline;
        private bool continueFlag = true;

        /// <summary>
        /// Constructor.
        /// </summary>
        public OpenAction(IActionType at)
        {
            actionType = at;
        }

        private DynamicNamesService dnManager()
        {
            return ServiceLocator.Resolve<DynamicNamesService>();
        }

        #endregion

        #region IAction Members

        /// <summary>
        /// Returns the IActionType that defines this object.
        /// </summary>
        public IActionType ActionType
        {
            get { return actionType; }
        }

        /// <summary>
        /// Gets or sets the flag that determines whether the process
        /// should continue to the next action/file or whether it
        /// should stop processing this file.
        /// </summary>
        public bool ContinueToNextActionIfFails
        {
            get { return continueFlag; }
            set { continueFlag = value; }
        }

        /// <summary>
        /// Gets or sets the location of the application.
        /// </summary>
        public string Application
        {
            get { return application; }
            set { application = value; }
        }

        /// <summary>
        /// Gets or sets the commandline to pass to the application.
        /// </summary>
        public string Commandline
        {
            get { return commandline; }
            set { commandline = value; }
        }

        /// <summary>
        /// Executes the action.
        /// </summary>
        /// <param name="inputFile">The full path to the file to
        /// execute the action on.</param>
        /// <param name="actionArgs">Object used to convey detailed settings
        /// about the actions to subsequent actions.</param>
        /// <returns>A true/false flag indicating whether the processing of
        /// the applied actions should continue. Note that a successful execution
        /// of the action must return true. False will cause the processing
        /// to stop with subsequent actions.</returns>
        public bool DoAction(string inputFile, ActionArgs actionArgs)
        {
            // Tokens in both the target and the command line are resolved against the current
            // input file before launch.
            string resolvedCommand = dnManager().ReplaceTokens(application, inputFile);
            string resolvedCmdLine = dnManager().ReplaceTokens(
                commandline, inputFile);
            // The command line is the file's path, quoted so that a path with spaces reaches the
            // chosen program as one argument.
            if (!string.IsNullOrEmpty(resolvedCmdLine))
            {
                resolvedCmdLine = "\"" + resolvedCmdLine + "\"";
            }

            // A directory passes this check here, but IsValid accepts only an existing file.
            if (resolvedCommand == null ||
                (!File.Exists(resolvedCommand) &&
                !Directory.Exists(resolvedCommand)))
            {
                // State is set before throwing, so the caller can see a fatal error as well as the
                // exception.
                actionArgs.State = ActionState.FatalError;
                throw new Exception(Resources.Open.FILE_NOT_FOUND);
            }

            // Process.Start uses the shell, so a document or folder opens with its associated
            // program. The process is not waited for, so its handle is released at once.
            using (Process.Start(resolvedCommand, resolvedCmdLine)) { }

            actionArgs.Message = Resources.Open.OPENED;
            return true;
        }

        /// <summary>
        /// Validates that the IAction configuration is valid.
        /// </summary>
        public bool IsValid()
        {
            string unimportant;
            // The default-program mode, with no command line, keeps the file token as its program,
            // so as in the editor there is no application to check.
            return string.IsNullOrEmpty(commandline) || IsValid(application, commandline, out unimportant);
        }

        /// <summary>
        /// Validates that the application and commandline are valid.
        /// </summary>
        /// <param name="application">Application to attempt to open.</param>
        /// <param name="commandLine">Commandline to apply.</param>
        /// <param name="message">Message indicating validity or invalidity.</param>
        /// <returns>True if valid, false otherwise.</returns>
        public bool IsValid(string application, string commandLine, out string message)
        {
            // Only a literal existing file passes. Unlike DoAction, tokens are not resolved here
            // and directories are rejected. The commandLine argument is not checked.
            if (string.IsNullOrEmpty(application) || !File.Exists(application))
            {
                message = Resources.Open.CHOOSE_AN_APP;
                return false;
            }

            message = string.Empty;
            return true;
        }
        #endregion
    }
}
