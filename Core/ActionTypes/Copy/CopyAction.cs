/*
 * Copies or moves one file or one folder into a target folder, whose path is resolved through
 * DynamicNamesService using the input path. DoAction validates the target, builds the destination
 * path and refuses to copy onto the source. It then hands off to CopyOrMoveFile or
 * CopyOrMoveDirectory, and the folder path calls CopyOrMoveFile once per file. Callers and the
 * copy loops share the ActionArgs State to pause or stop, and the loops report PercentComplete,
 * Message and OutputFile through the same object. When a destination already exists, the
 * OverwriteFile or OverwriteFolder setting decides what happens, and IterateRename picks a free
 * "-Copy(n)" name.
 */
using System;
using System.IO;
using System.Text;
using System.Threading;
using Core.DynamicNamesFeatures;
using Core.Services;
using Interfaces;

namespace Core.ActionTypes.Copy {
    public class CopyAction : BaseAction, IAction {
        /// <summary>
        /// When the destination file exists, Overwrite matches no case in the switch, so the stream
        /// copy truncates it with FileMode.Create. Rename sends the file to a free name from
        /// IterateRename. DoNothing fails with an "already exists" message.
        /// </summary>
        public enum DestinationFileExistsAction {
            Overwrite,
            Rename,
            DoNothing
        }

        /// <summary>
        /// CopyFiles merges into an existing folder, and each file inside still follows
        /// OverwriteFile.
        /// </summary>
        public enum DestinationFolderExistsAction {
            CopyFiles,
            Rename,
            DoNothing
        }

        #region declarations
        private readonly IActionType _ActionType;

        private string _TargetFolder;

        /// <summary>
        /// With no initializer this starts at CopyFiles, the first enum member.
        /// </summary>
        private DestinationFolderExistsAction _OverwriteFolder;

        private bool _CopySubFolders = true;

        /// <summary>
        /// Existing files are left untouched and reported as failures unless this is changed.
        /// </summary>
        private DestinationFileExistsAction _OverwriteFile = DestinationFileExistsAction.DoNothing;

        private bool _Move;

        private bool _CreateFolder = true;

        /// <summary>
        /// When true, ActionArgs.OutputFile is set to the new file or folder path on success.
        /// </summary>
        private bool _MoveNewFileToNextAction = true;
        private bool _IsNew;
        private bool _ContinueToNextActionIfFails = true;
        #endregion

        #region constructors
        public CopyAction(IActionType at)
            : this(at, false) {}

        public CopyAction(IActionType at, bool isNew) {
            _ActionType = at;
            IsNew = isNew;
        }

        #endregion

        #region properties

        public bool IsNew {
            get { return _IsNew; }
            set { _IsNew = value; }
        }

        /// <summary>
        /// Resolved from the ServiceLocator on every access rather than stored.
        /// </summary>
        private DynamicNamesService dynamicNames {
            get { return ServiceLocator.Resolve<DynamicNamesService>(); }
        }

        public bool Move {
            get { return _Move; }
            set { _Move = value; }
        }

        public bool ContinueToNextActionIfFails {
            get { return _ContinueToNextActionIfFails; }
            set { _ContinueToNextActionIfFails = value; }
        }

        public DestinationFileExistsAction OverwriteFile {
            get { return _OverwriteFile; }
            set { _OverwriteFile = value; }
        }

        public DestinationFolderExistsAction OverwriteFolder {
            get { return _OverwriteFolder; }
            set { _OverwriteFolder = value; }
        }

        public string TargetFolder {
            get { return _TargetFolder; }
            set {
                // Strips one trailing backslash, so "C:\Out\" becomes "C:\Out" and the later
                // "{0}\{1}" formats give a single separator. A null value throws, because EndsWith
                // is called on it.
                if (value.EndsWith(@"\")) {
                    _TargetFolder = value.Substring(0, value.Length - 1);
                } else {
                    _TargetFolder = value;
                }

            }
        }

        public bool CreateFolder {
            get { return _CreateFolder; }
            set { _CreateFolder = value; }
        }

        public bool MoveNewFileToNextAction {
            get { return _MoveNewFileToNextAction; }
            set { _MoveNewFileToNextAction = value; }
        }

        public IActionType ActionType {
            get { return _ActionType; }
        }

        public override bool CanPauseAndResume {
            get { return true; }
        }

        public override bool CanStop {
            get { return true; }
        }

        public override bool CanShowProgress {
            get { return true; }
        }

        public bool CopySubFolders {
            get { return _CopySubFolders; }
            set { _CopySubFolders = value; }
        }

        #endregion

        #region methods

        /// <summary>
        /// Only the result is used, and the broken-token text is dropped.
        /// </summary>
        internal bool ValidateTargetFolder() {
            string message;
            return ValidateDirectory(_TargetFolder, _CreateFolder, out message);
        }

        internal bool ValidateDirectory(string destinationFolder, bool createFolder, out string brokenTokens) {
            return dynamicNames.IsValidDirectory(destinationFolder, createFolder, out brokenTokens);
        }

        private string GetOverwriteFileActionText(bool isFile) {
            if (!isFile) {
                return "copy";
            }
            return "rename";
        }

        /// <summary>
        /// Throws if the target folder is invalid. Otherwise State is set to InProgress before any
        /// work, so a caller can later set it to Paused or Stopped.
        /// </summary>
        public bool DoAction(string inputFile, ActionArgs actionArgs) {
            if (!ValidateTargetFolder()) {
                throw new Exception(@"Cannot perform this action as the destination folder is invalid.");
            }
            actionArgs.State = ActionState.InProgress;
            // Any path that is not an existing directory is treated as a file, including a missing
            // one, which then fails in StartReadingFile or File.Move.
            bool isFile = !Directory.Exists(inputFile);
            // For example, target C:\Out and input C:\In\a.txt give C:\Out\a.txt.
            string destFileOrFolder = GetDestinationFileOrFolderName(inputFile);
            // The full paths are compared ignoring case, as the file system treats "C:\In\a.txt"
            // and "c:\in\A.txt" as one file, and a file copied onto itself loses its data.
            if (string.Equals(Path.GetFullPath(destFileOrFolder), Path.GetFullPath(inputFile), StringComparison.OrdinalIgnoreCase)) {

                actionArgs.Message =
                    string.Format(
                        @"We cannot {0} to the same file location. Please correct the file in the save path and then try again.",
                        GetOverwriteFileActionText(isFile));

                return false;
            }
            if (isFile) {
                return CopyOrMoveFile(inputFile, destFileOrFolder, _CreateFolder, actionArgs);
            }
            return CopyOrMoveDirectory(inputFile, destFileOrFolder, actionArgs);
        }

        private bool CopyOrMoveDirectory(string srcDir, string destDir, ActionArgs actionArgs) {
            if (Directory.Exists(destDir)) {
                switch (_OverwriteFolder) {
                    case DestinationFolderExistsAction.CopyFiles:
                        break;
                    case DestinationFolderExistsAction.DoNothing:
                        actionArgs.Message = string.Format(@"Folder ""{0}"" already exists.", destDir);
                        return false;
                    case DestinationFolderExistsAction.Rename:
                        // With isFile false, IterateRename tests Directory.Exists, so the folder
                        // gets a free name such as "Name-Copy(2)".
                        destDir = IterateRename(destDir, false);
                        break;
                }
            }

            // Makes sure the resolved target folder exists. The subfolders of destDir are created
            // per file, because CopyOrMoveFile is called with createDir true.
            string renamedDestFolder = dynamicNames.ReplacePathTokens(_TargetFolder, srcDir, false);

            if (!Directory.Exists(renamedDestFolder)) {
                if (!_CreateFolder) {
                    throw new Exception(
                        "Cannot perform this action as the destination folder does not exist, and we are not creating folders.");
                }
                Directory.CreateDirectory(renamedDestFolder);
            }

            var sb = new StringBuilder();

            // Only files are listed, so empty subfolders are not recreated. If there are no files,
            // the loop is skipped and the folder counts as done.
            string[] files = Directory.GetFiles(srcDir, "*", _CopySubFolders ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly);
            for (int i = 0; i < files.Length; i++) {
                // Spins without sleeping until another thread changes State, and uses CPU while
                // paused.
                while (actionArgs.State == ActionState.Paused) {
                }
                if (actionArgs.State == ActionState.Stopped || actionArgs.State == ActionState.Error) {
                    break; // break out of the for loop.
                }

                string file = files[i];
                try {
                    // Each file gets its own ActionArgs, so its messages and progress don't
                    // overwrite the folder's. Because the folder's State isn't shared with it, a
                    // stop takes effect only between files.
                    var copyActionArgs = new ActionArgs(null, String.Empty, String.Empty);

                    // This turns the absolute path into a path relative to srcDir. For example,
                    // srcDir C:\a and file C:\a\b\c.txt give "\b\c.txt", and after the trim that
                    // becomes "b\c.txt". The trim is needed because Path.Combine would treat a
                    // leading separator, "\" or "/", as rooted and drop destDir.
                    string subFile = file.Replace(srcDir, String.Empty);
                    // TrimStart removes any leading "\" or "/" left by the Replace.
                    subFile = subFile.TrimStart('\\', '/');
                    string newOutputFile = Path.Combine(destDir, subFile);

                    if (!CopyOrMoveFile(file, newOutputFile, true, copyActionArgs)) {
                        sb.AppendLine(copyActionArgs.Message);
                    }
                } catch (Exception ex) {
                    sb.AppendLine(ex.Message);
                }

                // For example, with 4 files the progress reads 25 after the first file and 100
                // after the last.
                double percentComplete = (((double)(i + 1) / files.Length) * 100);
                percentComplete = percentComplete > 100 ? 100 : percentComplete < 0 ? 0 : percentComplete;
                actionArgs.PercentComplete = percentComplete;
            }

            // On a stop, files already copied or moved stay where they are, and no message is set
            // here.
            if (actionArgs.State == ActionState.Stopped || actionArgs.State == ActionState.Error) {
                return false;
            }

            bool removedSrcDir = false;
            // Any per-file error returns the collected messages instead, and when moving it also
            // leaves the source folder in place.
            if (sb.Length > 0) {
                sb.Insert(0, @"Errors: " + Environment.NewLine);
                actionArgs.Message = sb.ToString();
                return false;
            }
            // When moving, CopyOrMoveFile has already moved or deleted each file, so this removes
            // what is left of the tree. A failed delete is ignored, and the message then says
            // "copied".
            if (_Move) {
                try {
                    Directory.Delete(srcDir, true);
                    removedSrcDir = true;
                } catch {}
            }

            #region message

            actionArgs.Message =
                string.Format("Folder \"{0}\" has been {1}. It is now here: \"{2}\"",
                              srcDir,
                              removedSrcDir ? "moved" : "copied",
                              destDir
                    );

            #endregion

            if (MoveNewFileToNextAction) {
                actionArgs.OutputFile = destDir;
            }
            return true;
        }

        /// <summary>
        /// Settles any clash with an existing destination first, then makes sure the destination
        /// folder exists. It then either streams the bytes or calls File.Move, and fills in
        /// actionArgs.Message.
        /// </summary>
        private bool CopyOrMoveFile(string srcFile, string destFile, bool createDir, ActionArgs actionArgs) {
            string copiedFileName = Path.GetFileName(srcFile);

            // this variable is so we don't have to keep calling File.Exists()
            bool destFileExists = false;
            // destFileExists stays true after a Rename too, which later forces the stream copy.
            if (File.Exists(destFile)) {
                destFileExists = true;
                switch (_OverwriteFile) {
                    case DestinationFileExistsAction.DoNothing:
                        actionArgs.Message = string.Format(@"File ""{0}"" already exists.", destFile);
                        return false;
                    case DestinationFileExistsAction.Rename:
                        destFile = IterateRename(destFile, true);
                        break;
                }
            }
            string destDir = Path.GetDirectoryName(destFile);

            if (!Directory.Exists(destDir)) {
                if (!createDir) {
                    throw new Exception(
                        "Cannot perform this action as the destination folder does not exist, and we are not creating folders.");
                }
                Directory.CreateDirectory(destDir);
            }
            // File.Move is used only when moving to a new name on the same root. For example,
            // C:\a.txt to C:\Out\a.txt is a rename, but C:\a.txt to D:\a.txt is a copy followed by
            // deleting the source. An existing destination also forces the copy path, because
            // File.Move throws when the destination exists.
            if (!_Move || destFileExists || Path.GetPathRoot(srcFile) != Path.GetPathRoot(destFile)) {
                // get the file to copy, before the destination is created or truncated
                using (FileStream file = StartReadingFile(srcFile, 50)) {
                    // if file is null, throw an error immediately.
                    if (file == null) {
                        // A null stream means the source was missing, or it stayed unopenable
                        // through all 50 attempts.
                        throw new Exception(string.Format(@"File ""{0}"" is either locked or missing.", srcFile));
                    }

                    // copy file to destination
                    using (var outputFileStream = new FileStream(destFile, FileMode.Create, FileAccess.Write)) {

                        // The 1280-byte chunks give regular points to check State and update
                        // progress.
                        var buffer = new byte[1280];

                        int bytesCopied = 0;
                        while (true) {

                            #region pause or stop
                            // This is the same busy wait as in the folder loop, checked before
                            // every chunk.
                            while (actionArgs.State == ActionState.Paused) {
                            }
                            if (actionArgs.State == ActionState.Stopped || actionArgs.State == ActionState.Error) {
                                // The partial destination file is removed after the streams are
                                // closed.
                                break; // break out of the while loop. This gets evaluated after the using block.
                            }
                            #endregion

                            #region copy loop
                            // read the old file
                            int read = file.Read(buffer, 0, 1280);

                            if (read == 0) {
                                break;// we are done copying.
                            }
                            // write the new file
                            outputFileStream.Write(buffer, 0, read);

                            bytesCopied += read;

                            // calculate percent complete
                            double percentComplete = (((double)bytesCopied) / ((double)file.Length)) * 100f;
                            percentComplete = percentComplete > 100 ? 100 : percentComplete < 0 ? 0 : percentComplete;

                            // return args
                            actionArgs.PercentComplete = percentComplete;
                            #endregion
                        }
                    }
                }
            } else {
                // move file to destination
                string srcDir = Path.GetDirectoryName(srcFile);
                try {
                    // Only UnauthorizedAccessException is rewrapped with a friendlier message, and
                    // other exceptions pass through as they are.
                    File.Move(srcFile, destFile);
                } catch (UnauthorizedAccessException ex) {
                    throw new Exception(@"We cannot perform the action because the file is locked for either reading or writing, so perhaps another program has the file open. Please close the file and try again.",
                                         ex);
                }
                actionArgs.Message = string.Format(
                    @"File ""{0}"" has been moved from ""{1}"" to ""{2}"" ",
                    copiedFileName,
                    srcDir,
                    destFile
                    );

                if (MoveNewFileToNextAction) {
                    actionArgs.OutputFile = destFile;
                }
                return true;
            }

            // Both streams are closed by now, so the partial copy can be deleted.
            if (actionArgs.State == ActionState.Stopped || actionArgs.State == ActionState.Error) {
                // delete the destination file here because we stopped in the middle of the copy.
                try {
                    File.Delete(destFile);
                } catch {
                    // don't worry if it fails. It's probably being used by another program.
                }
                actionArgs.Message =
                    "Operation Cancelled by user.";
                return false;
            }

            bool removedSrcFile = false;
            // Completes a cross-root or overwrite move by deleting the source. A failed delete is
            // ignored, and the message reports "copied, orig not removed".
            if (_Move) {
                try {
                    File.Delete(srcFile);

                    if (MoveNewFileToNextAction) {
                        actionArgs.OutputFile = destFile;
                    }

                    removedSrcFile = true;
                } catch {}
            }

            actionArgs.Message = string.Format(
                @"File ""{0}"" has been {1}, from ""{2}"" to ""{3}""",
                copiedFileName,
                _Move ? removedSrcFile ? "moved" : "copied, orig not removed" : "copied",
                Path.GetDirectoryName(srcFile),
                destFile
                );
            if (MoveNewFileToNextAction) {
                actionArgs.OutputFile = destFile;
            }
            return true;
        }

        /// <summary>
        /// Keeps the name when it is free, and otherwise tries "-Copy(2)", "-Copy(3)" and so on.
        /// For example, an existing C:\Out\a.txt leads to a check of C:\Out\a-Copy(2).txt. The loop
        /// has no upper bound.
        /// </summary>
        private string IterateRename(string destPath, bool isFile) {
            string dir = Path.GetDirectoryName(destPath);
            string name = Path.GetFileNameWithoutExtension(destPath);
            string extension = Path.GetExtension(destPath);
            string destFileName = String.Format(@"{0}\{1}{2}", dir, name, extension);

            int loopCount = 2;
            while ((isFile && File.Exists(destFileName)) || (!isFile && Directory.Exists(destFileName))) {
                destFileName = string.Format(@"{0}\{1}-Copy({2}){3}", dir, name, loopCount, extension);
                loopCount++;
            }
            return destFileName;
        }

        private string GetDestinationFileOrFolderName(string inputFile) {
            // Tokens in the target are resolved against the input path, so each input can land in
            // a different folder.
            string destDirectory = dynamicNames.ReplacePathTokens(_TargetFolder, inputFile, false);
            return string.Format(@"{0}\{1}", destDirectory, Path.GetFileName(inputFile));
        }

        /// <summary>
        /// Opens the source for reading and retries on any exception while the file exists. It
        /// returns null when the file is missing or every one of the retries attempts failed.
        /// </summary>
        private FileStream StartReadingFile(string path, int retries) {
            // loop until we have a file (we try n number of times before returning null)
            for (int i = 0; i < retries; i++) {
                // The wait grows by 3 seconds per attempt and is capped at 60 seconds. With 50
                // retries the worst case is 3+6+…+60 = 630 seconds, plus 30 waits of 60 seconds,
                // about 40 minutes in all, including a sleep after the final failure.
                try {
                    return new FileStream(path, FileMode.Open, FileAccess.Read);

                } catch {
                    // a missing file does not appear by waiting
                    if (!File.Exists(path)) {
                        return null;
                    }
                    // this means the file is locked, so we'll wait 3, 6, 9, etc seconds
                    Thread.Sleep(Math.Min(3000 * (i + 1), 60000));
                    continue;

                }
            }
            return null;
        }

        #endregion
    }
}
