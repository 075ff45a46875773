/*
 * Runs a configured executable once per input file, with a command line whose tokens are expanded
 * by DynamicNamesService, obtained from ServiceLocator on every access. DoAction checks that the
 * executable file exists, replaces tokens using the input file, starts the process without waiting
 * for it, and records what it ran. IsValid checks the same executable path and each
 * brace-delimited tag in the command line.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using Core.DynamicNamesFeatures;
using Core.Services;
using Interfaces;

namespace Core.ActionTypes.LaunchApp
{
    public class LaunchAppAction : BaseAction, IAction
    {
        private bool _isNew = false;
        private IActionType _actionType;
        private bool _continueToNextActionIfFails = true;
        private string _application;
        private string _commandLine;
        private bool _hideCommandWindow;

        public LaunchAppAction(IActionType at) : this(at, false) {}

        public LaunchAppAction(IActionType at, bool isNew)
        {
            _actionType = at;
            IsNew = isNew;
        }

        /// <summary>
        /// Resolved again on each access rather than cached.
        /// </summary>
        DynamicNamesService DynamicNames { get { return ServiceLocator.Resolve<DynamicNamesService>(); } }

        #region IAction Members

        public IActionType ActionType
        {
            get { return _actionType; }
        }

        public bool ContinueToNextActionIfFails
        {
            get { return _continueToNextActionIfFails; }
            set { _continueToNextActionIfFails = value; }
        }

        public string Application
        {
            get { return _application; }
            set { _application = value; }
        }

        public string Commandline
        {
            get { return _commandLine; }
            set { _commandLine = value; }
        }

        public bool HideCommandWindow
        {
            get { return _hideCommandWindow; }
            set { _hideCommandWindow = value; }
        }

        public bool IsNew
        {
            get { return _isNew; }
            set { _isNew = value; }
        }

        /// <summary>
        /// Reports a missing executable by setting State to Fail and throwing. On the success path
        /// it returns true.
        /// </summary>
        public bool DoAction(string inputFile, ActionArgs actionArgs)
        {
            if (_application == null || !File.Exists(_application))
            {
                actionArgs.State = ActionState.Fail;
                throw (new Exception("The application to run is not configured."));
            }

            var args = DynamicNames.ReplaceTokens(_commandLine, inputFile);
            var p = new ProcessStartInfo(_application, args)
            {
                WindowStyle = _hideCommandWindow ? ProcessWindowStyle.Hidden : ProcessWindowStyle.Normal
            };

            // Disposing only releases the Process object; the started program keeps running and
            // its exit is not awaited.
            using (Process.Start(p)) { }

            // A null command line would show as an empty argument part.
            actionArgs.Message = string.Format("Ran {0} {1}", _application, args ?? string.Empty);

            return true;
        }

        /// <summary>
        /// Same check as the three-argument overload, with the message discarded.
        /// </summary>
        public bool IsValid()
        {
            string ignore;
            return IsValid(_application, _commandLine, out ignore);
        }

        /// <summary>
        /// The application must be a non-empty path to an existing file. The lazy regex then takes
        /// each brace pair separately: "{a} x {b}" yields "{a}" and "{b}". Each is passed with its
        /// braces to TryValidateTag, and the first failure returns that message. A null command
        /// line counts as empty and passes.
        /// </summary>
        public bool IsValid(string application, string commandLine, out string message)
        {
            if (string.IsNullOrEmpty(application) || !File.Exists(application))
            {
                message = "The application to run is missing.";
                return false;
            }

            var rulesRegex = new Regex("\\{(.*?)\\}");
            MatchCollection matches = rulesRegex.Matches(commandLine ?? string.Empty);
            foreach (Match match in matches)
            {
                if (!DynamicNames.TryValidateTag(match.Value, out message))
                    return false;
            }

            message = string.Empty;
            return true;
        }

        #endregion
    }
}
