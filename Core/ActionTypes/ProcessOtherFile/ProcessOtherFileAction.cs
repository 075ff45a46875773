using System.IO;
using Core.DynamicNamesFeatures;
using Core.Services;
using Interfaces;

namespace Core.ActionTypes.ProcessOtherFile
{
    /// <summary>
    /// An action that allows the selection of a different file to process
    /// with subsequent actions. The new file will be used with all subsequent
    /// actions that have not already been run in the action chain.
    /// </summary>
    public class ProcessOtherFileAction : BaseAction, IAction
    {
        #region Init
        private IActionType actionType;
        /// <summary>
        /// Starts empty rather than null, so ValidatePaths and the path-token replacement get a
        /// string even before anything is assigned.
        /// </summary>
        private string fileToProcess = string.Empty;
        private bool isNew;

        /// <summary>
        /// Constructor. Initializes a new ProcessOtherFileAction.
        /// </summary>
        public ProcessOtherFileAction(IActionType actionType) : this(actionType, false) { }

        /// <summary>
        /// Constructor. Initializes a new ProcessOtherFileAction.
        /// </summary>
        public ProcessOtherFileAction(IActionType actionType, bool isNew)
        {
            this.actionType = actionType;
            this.IsNew = isNew;
        }

        private DynamicNamesService dnManager()
        {
            return ServiceLocator.Resolve<DynamicNamesService>();
        }

        #endregion

        #region IAction Members
        /// <summary>
        /// Gets or sets whether the action has been saved.
        /// </summary>
        public bool IsNew
        {
            get { return isNew; }
            set { isNew = value; }
        }

        /// <summary>
        /// Gets or sets the path to the file to process.
        /// </summary>
        public string NextFileToProcess
        {
            get { return fileToProcess; }
            set { fileToProcess = value; }
        }

        /// <summary>
        /// Returns the IActionType that defines this object.
        /// </summary>
        public IActionType ActionType
        {
            get { return actionType; }
        }

        /// <summary>
        /// Executes the action. Returns FALSE if the resolved file or directory
        /// does not exist. If it exists, the path is set in
        /// ActionArgs.OutputFile.
        /// </summary>
        /// <returns>Returns FALSE if the resolved file or directory
        /// does not exist. If it exists, the path is set in
        /// ActionArgs.OutputFile.</returns>
        public bool DoAction(string inputFile, ActionArgs actionArgs)
        {
            // The false argument is passed straight to ReplacePathTokens. Its meaning is defined
            // in DynamicNamesService.
            string resolvedFile = dnManager().ReplacePathTokens(
                fileToProcess, inputFile, false);

            bool fileTarget = File.Exists(resolvedFile);
            bool dirTarget = System.IO.Directory.Exists(resolvedFile);

            if (fileTarget || dirTarget)
            {
                // Setting OutputFile makes every later action in the chain work on this path
                // instead of the original input.
                actionArgs.OutputFile = resolvedFile;
                actionArgs.Message = string.Format(
                    Resources.ProcessOtherFile.FILE_SET,
                    dirTarget ? Resources.ProcessOtherFile.DIRECTORY : Resources.ProcessOtherFile.FILE, resolvedFile);
                return true;
            }

            // This path is reached only when neither a file nor a directory exists, so dirTarget
            // is always false and the message always names a file.
            actionArgs.Message = string.Format(
                Resources.ProcessOtherFile.FILE_NOT_SET, 
                dirTarget ? Resources.ProcessOtherFile.DIRECTORY : Resources.ProcessOtherFile.FILE, resolvedFile);
            return false;
        }

        /// <summary>
        /// Returns false to indicate that a failure of this action stops
        /// subsequent action execution.
        /// </summary>
        public bool ContinueToNextActionIfFails
        {
            // Fixed to false, because later actions would otherwise run on a target that was never
            // switched.
            get { return false; }
        }

        /// <summary>
        /// Validation depends on the text. If it contains tags, each tag must be known. If it has
        /// none, it must name an existing file or directory.
        /// </summary>
        internal bool ValidatePaths(string replacementText, out string message)
        {
            // A tag looks like &name;, where the name is one or more word characters. For example,
            // "C:\&folder;\a.txt" yields the single match "&folder;".
            System.Text.RegularExpressions.Regex regex =
                new System.Text.RegularExpressions.Regex(@"&\w+;");

            System.Text.RegularExpressions.MatchCollection matches =
                regex.Matches(replacementText);

            foreach (System.Text.RegularExpressions.Match match in matches)
            {
                // The first unknown tag ends validation with the service's message.
                if (!dnManager().TryValidateTag(match.Value, out message))
                    return false;
            }

            // Paths containing tags are not checked for existence, because they resolve only at
            // run time.
            if (matches.Count == 0)
            {
                if (string.IsNullOrEmpty(replacementText) ||
                    (!File.Exists(replacementText) && 
                    !Directory.Exists(replacementText)))
                {
                    message = Resources.ProcessOtherFile.FILE_DIR_DO_NOT_EXIST;
                    return false;
                }
            }

            message = string.Empty;
            return true;
        }
        #endregion
    }
}
