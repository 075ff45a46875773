/*
 * Renames a file or directory to a name built from a dynamic-name template, and decides what to do
 * when the target already exists or when a template value is missing. DoAction first checks the
 * stored template through the DynamicNamesService. It then resolves the template against the input
 * path with GetNewOutputFileName and moves the input. When DestinationExists asks for it, it first
 * moves an existing destination aside or picks a numbered free name. The result goes into the
 * ActionArgs message and output file: false means a skipped rename, and an exception means an
 * invalid template or a failed move.
 */
using System;
using System.IO;
using Core.DynamicNamesFeatures;
using Core.Services;
using Interfaces;

namespace Core.ActionTypes.Rename
{
    public class RenameAction : BaseAction, IAction
    {
        private IActionType _ActionType;

        /// <summary>
        /// RenameActionType stores this value as an Int16, so the numeric order of these members is
        /// part of the saved format. Reordering or inserting members changes how saved actions read
        /// back.
        /// </summary>
        public enum DestinationExistsAction
        {
            RenameOld,
            Rename,
            DoNothing,
        }

        /// <summary>
        /// Also stored as an Int16, so the same ordering rule applies. DoNotRename turns a
        /// MissingDataExtractorValueException into a skipped rename, and FailAction lets it
        /// propagate.
        /// </summary>
        public enum MissingDataExtractorActions
        {
            Continue,
            DoNotRename,
            FailAction
        }

        /// <summary>
        /// Not new: RenameActionType uses this overload when it rebuilds an action from saved
        /// bytes.
        /// </summary>
        public RenameAction(IActionType at) : this(at, false) { }
        private bool _isNew;
        private MissingDataExtractorActions _missingDataExtractorAction;
        /// <summary>
        /// Defaults to FailAction, so a missing template value ends the action with an exception
        /// unless the setting is changed.
        /// </summary>
        public RenameAction(IActionType at, bool isNew)
        {
            _ActionType = at;
            this.MissingDataExtractorAction = MissingDataExtractorActions.FailAction;

            this.IsNew = isNew;
        }

        public bool IsNew { get { return _isNew; } set { _isNew = value; } }

        /// <summary>
        /// Determines if the action should continue to the next action if this action fails
        /// </summary>
        private bool _continueToNextActionIfFails = true;
        public bool ContinueToNextActionIfFails
        {
            get { return _continueToNextActionIfFails; }
            set { _continueToNextActionIfFails = value; }
        }

        /// <summary>
        /// Determines what action the RenameAction should do if the destination filename already exists
        /// </summary>
        private DestinationExistsAction _destinationExists = DestinationExistsAction.DoNothing;
        public DestinationExistsAction DestinationExists
        {
            get { return _destinationExists; }
            set { _destinationExists = value; }
        }

        public MissingDataExtractorActions MissingDataExtractorAction
        {
            get { return _missingDataExtractorAction; }
            set { _missingDataExtractorAction = value; }
        }

        /// <summary>
        /// Determines whether or not to process the renamed file as the next file for processing. If false,
        /// it will process the input file
        /// </summary>
        private bool _processNewFileNext = true;
        public bool MoveNewFileToNextAction
        {
            get { return _processNewFileNext; }
            set { _processNewFileNext = value; }
        }

        private string _newName = string.Empty;
        public string NewName
        {
            get { return _newName; }
            set { _newName = value; }
        }

        public IActionType ActionType
        {
            get { return _ActionType; }
        }

        /// <summary>
        /// Checks the stored template, not the text being edited. TryValidateFile is the shared
        /// check that the edit control uses for its text box.
        /// </summary>
        internal bool HasValidNewName() { string s; return TryValidateFile(_newName, out s); }
        internal bool TryValidateFile(string name, out string reason)
        { return GetDynamicNamesService().IsValidFile(name, out reason); }

        public bool DoAction(string inputFile, ActionArgs actionArgs)
        {
            if (!HasValidNewName())
                throw new Exception("The name is not valid");

            actionArgs.State = ActionState.Running;
            // Anything that is not an existing directory is handled as a file, including a path
            // that does not exist.
            bool isFile = !Directory.Exists(inputFile);
            string outputFile = GetNewOutputFileName(inputFile);
            // The only source of null is the DoNotRename case in GetNewOutputFileName.
            if (outputFile==null)
            {
                actionArgs.Message = "Will not rename the file because the dynamic name does not exist";
                return false;
            }

            // Ordinal comparison of the full paths, so a change of letter case alone is not treated
            // as the same name.
            if (Path.GetFullPath(outputFile) == Path.GetFullPath(inputFile))
            {
                actionArgs.Message = String.Format("The destination file is the same as the source file. Will not rename");
                return false;
            }

            // A name differing only in letter case finds the input itself where the file system
            // ignores case, so it is not taken as an existing destination.
            if (!string.Equals(Path.GetFullPath(outputFile), Path.GetFullPath(inputFile), StringComparison.OrdinalIgnoreCase)
                && ((isFile && File.Exists(outputFile)) || (!isFile && Directory.Exists(outputFile))))
            {
                if (_destinationExists == DestinationExistsAction.DoNothing)
                {
                    actionArgs.Message = string.Format("Will not rename {0} to {1} because the destination already exists",
                                                       isFile ? "the file" : "the directory", outputFile);
                    return false;
                }

                if (_destinationExists == DestinationExistsAction.Rename)
                {
                    // The existing destination stays, and the input takes the first free numbered
                    // name instead.
                    outputFile = GetNextValidFilename(outputFile, isFile);
                }

                // The existing destination is moved to a numbered name first, so the input can
                // take the requested name. If this first move fails, the input is left where it
                // is.
                if (_destinationExists == DestinationExistsAction.RenameOld)
                {
                    string oldname = GetNextValidFilename(outputFile, isFile);
                    try
                    { MoveFile(outputFile, oldname, isFile); }
                    catch (Exception ex)
                    {
                        // The new exception carries the underlying error's message text inside its
                        // own message.
                        throw new Exception(String.Format("Could not rename the file/directory {0} to {1}: {2}", outputFile, oldname, ex.Message));
                    }
                }
            }
            // The final move, with failures wrapped the same way; ActionArgs.OutputFile is then
            // left unset.
            try { MoveFile(inputFile, outputFile, isFile); }
            catch (Exception ex)
            { throw new Exception(String.Format("Could not rename the file/directory {0} to {1}: {2}", inputFile, outputFile, ex.Message)); }

            actionArgs.Message = String.Format("Successfuly renamed {0}", inputFile);
            // Callers learn the real final path from this, and it can differ from the template
            // result when Rename picked a numbered name.
            actionArgs.OutputFile = outputFile;
            return true;
        }

        private void MoveFile(string inputFile, string outputFile, bool isFile)
        {
            if (isFile)
                File.Move(inputFile, outputFile);
            else
                Directory.Move(inputFile, outputFile);
        }

        /// <summary>
        /// The first candidate is the given name itself, which DoAction passes only when it exists,
        /// so numbering normally starts at 2. For example, with C:\out\report.txt taken, it tries
        /// C:\out\report (2).txt, then C:\out\report (3).txt, and returns the first path where no
        /// file exists (or no directory, when isFile is false).
        /// </summary>
        private string GetNextValidFilename(string oldFileName, bool isFile)
        {
            string origDir = Path.GetDirectoryName(oldFileName);
            string origFile = Path.GetFileNameWithoutExtension(oldFileName);
            string ext = Path.GetExtension(oldFileName);
            string newFileName = String.Format("{0}\\{1}{2}", origDir, origFile, ext);

            int i = 2;
            while ((isFile && File.Exists(newFileName))
                || (!isFile && Directory.Exists(newFileName)))
            {
                newFileName = String.Format("{0}\\{1} ({2}){3}", origDir, origFile, i, ext);
                i++;
            }

            return newFileName;
        }


        /// <summary>
        /// Resolves the template against the input and places the result in the input's own
        /// directory. For example, input C:\in\a.txt with a template that resolves to b.txt gives
        /// C:\in\b.txt. The third argument is false only for Continue.
        /// </summary>
        private string GetNewOutputFileName(string inputFile)
        {
            try
            {
                string newFile = GetDynamicNamesService().ReplacePathTokens(_newName, inputFile, !(MissingDataExtractorAction == MissingDataExtractorActions.Continue));
                return String.Format("{0}\\{1}", Path.GetDirectoryName(inputFile), newFile);
            }
            catch (MissingDataExtractorValueException)
            {
                // DoNotRename returns null, which DoAction reports as a skipped rename. Any other
                // setting rethrows to the caller.
                if (this.MissingDataExtractorAction == RenameAction.MissingDataExtractorActions.DoNotRename)
                    return null;
                throw;
            }
        }

        /// <summary>
        /// Resolved from the service locator on every call rather than cached.
        /// </summary>
        private DynamicNamesService GetDynamicNamesService()
        {
            return ServiceLocator.Resolve<DynamicNamesService>();
        }
    }
}
