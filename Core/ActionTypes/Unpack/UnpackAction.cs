using System;
using Core.DynamicNamesFeatures;
using Core.Services;
using ICSharpCode.SharpZipLib.Zip;
using Interfaces;

namespace Core.ActionTypes.Unpack
{
    /// <summary>
    /// Unpack action class that represents an extract zip action.
    /// </summary>
    public class UnpackAction : BaseAction, IAction
    {
        #region Private Variables

        /// <summary>
        /// The action type.
        /// </summary>
        private readonly IActionType actionType;

        /// <summary>
        /// The target directory.
        /// </summary>
        private string targetDirectory = string.Empty;

        /// <summary>
        /// Specified whether the OS will continue to the next action if fails.
        /// </summary>
        private bool continueToNextActionIfFails = true;

        /// <summary>
        /// Specifies whether the target folder will be created if does not exists.
        /// </summary>
        private bool createFolder = true;

        /// <summary>
        /// Specifies whether file will be overwritten if already exists.
        /// </summary>
        private bool overwrite;

        /// <summary>
        /// Specifies whether this action was just created.
        /// </summary>
        private bool isNew;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="UnpackAction"/> class.
        /// </summary>
        /// <param name="at">The action type.</param>
        public UnpackAction(IActionType at) : this(at, false)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UnpackAction"/> class.
        /// </summary>
        /// <param name="at">
        /// The at.
        /// </param>
        /// <param name="isNew">
        /// Specifies whether this action was just created.
        /// </param>
        public UnpackAction(IActionType at, bool isNew)
        {
            this.actionType = at;
            // The single-argument constructor passes false, so actions loaded from saved bytes
            // start out not new and their panel skips validation on open.
            this.IsNew = isNew;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets a value indicating whether this action was just created.
        /// </summary>
        public bool IsNew
        {
            get
            {
                return this.isNew;
            }

            set
            {
                this.isNew = value;
            }
        }

        /// <summary>
        /// Gets a value indicating the action type that this action belongs to.
        /// </summary>
        public IActionType ActionType
        {
            get
            {
                return this.actionType;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the OS will continue to the next action if fails.
        /// </summary>
        public bool ContinueToNextActionIfFails
        {
            get
            {
                return this.continueToNextActionIfFails;
            }

            set
            {
                this.continueToNextActionIfFails = value;
            }
        }

        /// <summary>
        /// Gets or sets the target directory.
        /// </summary>
        public string TargetDirectory
        {
            get
            {
                return this.targetDirectory;
            }

            set
            {
                this.targetDirectory = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the target folder will be created if does not exists.
        /// </summary>
        public bool CreateFolder
        {
            get
            {
                return this.createFolder;
            }

            set
            {
                this.createFolder = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether file will be overwritten if already exists.
        /// </summary>
        public bool Overwrite
        {
            get
            {
                return this.overwrite;
            }

            set
            {
                this.overwrite = value;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Gets the dynamic names service.
        /// </summary>
        /// <returns>
        /// The dynamic names service.
        /// </returns>
        private DynamicNamesService GetDynamicNamesService()
        {
            return ServiceLocator.Resolve<DynamicNamesService>();
        }

        /// <summary>
        /// Does the unpack action.
        /// </summary>
        /// <param name="inputFile">The input file.</param>
        /// <param name="actionArgs">The action args with which you can specify action state, progress percentage and message.</param>
        /// <returns>
        /// True if the action was successful.
        /// </returns>
        public bool DoAction(string inputFile, ActionArgs actionArgs)
        {
            // The input file is passed on unchanged as the output, so the next action still works
            // on the archive and not on the extracted files.
            actionArgs.OutputFile = inputFile;
            // "%SameAsInput%" (the editor's same-as-input choice) is the input file's folder; tokens
            // are resolved against the current input file, so one setting can yield a different
            // folder for each file in the batch.
            var targetDir = this.targetDirectory == "%SameAsInput%" ? System.IO.Path.GetDirectoryName(inputFile)
                : this.GetDynamicNamesService().ReplacePathTokens(this.targetDirectory, inputFile, false);
            // The folder check runs before extraction, so a missing folder with CreateFolder off
            // fails the action without opening the archive.
            if (!System.IO.Directory.Exists(targetDir))
            {
                if (this.createFolder)
                {
                    System.IO.Directory.CreateDirectory(targetDir);
                }
                else
                {
                    // This exception is thrown outside the try block below, so it reaches the
                    // caller with its own message and is not wrapped as an extraction error.
                    throw new Exception(string.Format("The specified directory \"{0}\" does not exist.", targetDir));
                }
            }

            try
            {
                var fastZip = new FastZip();
                // Overwrite off maps to FastZip.Overwrite.Never, so entries that already exist are
                // left in place without failing the action. A null confirm callback and empty file
                // and directory filters extract every entry, and the final true keeps the
                // archive's folder structure.
                fastZip.ExtractZip(inputFile, targetDir, this.overwrite ? FastZip.Overwrite.Always : FastZip.Overwrite.Never, null, string.Empty, string.Empty, true);
            }
            catch (Exception ex)
            {
                // Only the message of the inner error is kept, so its type and stack trace are
                // lost to the caller.
                throw new Exception(string.Format("Extracting failed with the following error: \"{0}\".", ex.Message));
            }

            // Every failure is raised as an exception, so this method never returns false.
            return true;
        }

        /// <summary>
        /// Specifies whether the action has valid configuration.
        /// </summary>
        /// <returns>
        /// <value>True if it has valid configuration.</value>
        /// </returns>
        public bool IsValid()
        {
            var errorMessage = string.Empty;
            // The stored, unresolved target string is checked here, not the folder that DoAction
            // resolves for each file.
            return this.IsValid(this.targetDirectory, this.createFolder, out errorMessage);
        }

        /// <summary>
        /// Specifies whether the action has valid configuration.
        /// </summary>
        /// <param name="targetFolder">The target folder to check.</param>
        /// <param name="allowCreateFolder">Specifies whether we allow the directory to be created if does not exist.</param>
        /// <param name="message">The message, if the configuraion is not valid.</param>
        /// <returns>True if the configuration is valid.</returns>
        public bool IsValid(string targetFolder, bool allowCreateFolder, out string message)
        {
            // Validation is delegated to the dynamic names service, which is resolved fresh on
            // every call.
            return this.GetDynamicNamesService().IsValidDirectory(targetFolder, allowCreateFolder, out message);
        }

        #endregion
    }
}
