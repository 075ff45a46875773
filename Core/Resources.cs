namespace Core
{
    /// <summary>
    /// Texts of the action types and their editors.
    /// </summary>
    internal static class Resources
    {
        internal const string CopyActionControlDesigner_CopyActionControl_buttonBrowse_Text = "Browse...";
        internal const string CopyActionControlDesigner_CopyActionControl_checkBoxContinueToNextActionIfFails_Text = "Continue to the next action if this one fails";
        internal const string CopyActionControlDesigner_CopyActionControl_checkBoxContinueToNextActionIfFails_ToolTip = "Run the next action even when this one fails";
        internal const string CopyActionControlDesigner_CopyActionControl_checkBoxCopySubFolders_Text = "Copy subfolders";
        internal const string CopyActionControlDesigner_CopyActionControl_checkBoxCreateFolderIfNeeded_Text = "Create the folder if needed";
        internal const string CopyActionControlDesigner_CopyActionControl_checkBoxCreateFolderIfNeeded_ToolTip = "Create the target folder when it does not exist";
        internal const string CopyActionControlDesigner_CopyActionControl_checkBoxMoveToNextAction_Text = "Next action works on the new file";
        internal const string CopyActionControlDesigner_CopyActionControl_groupBoxNoDestFolder_Text = "Folders";
        internal const string CopyActionControlDesigner_CopyActionControl_label1_Text = "The folder is not valid";
        internal const string CopyActionControlDesigner_CopyActionControl_labelFolder_Text = "Folder:";
        internal const string CopyActionControlDesigner_CopyActionControl_labelSubFolderWarning_Text = "Subfolders are copied with all their files";
        internal const string CopyActionControlDesigner_CopyActionControl_radioButtonOverwriteFile_Text = "Overwrite";
        internal const string CopyActionControlDesigner_CopyActionControl_radioButtonOverwriteFile_ToolTip = "Replace the file in the target folder";
        internal const string CopyActionControlDesigner_CopyActionControl_radioButtonRenameFile_Text = "Rename";
        internal const string CopyActionControlDesigner_CopyActionControl_radioButtonRenameFile_ToolTip = "Give the new file a free name";
        internal const string CopyActionControlDesigner_CopyActionControl_radioButtonCopyFilesFolder_Text = "Copy files";
        internal const string CopyActionControlDesigner_CopyActionControl_radioButtonCopyFilesFolder_ToolTip = "Copy the files into the folder that exists";
        internal const string CopyActionControlDesigner_CopyActionControl_radioButtonRenameFolder_Text = "Rename";
        internal const string CopyActionControlDesigner_CopyActionControl_radioButtonRenameFolder_ToolTip = "Give the new folder a free name";
        internal const string CopyActionControl_CopyStringMethod = "copy";
        internal const string CopyActionControl_If = "If the target file exists:";
        internal const string CopyActionControl_MoveStringMethod = "move";
        internal const string CopyActionControl_None = "Do nothing";
        internal const string CopyActionControl_PleaseSelect0FolderMessage = "Please select the folder to {0} to.";
        internal const string CopyActionControl_WhenTargetFileExists = "When the target file exists:";
        internal const string CopyActionControl_WhenTargetFolderDoesntExist = "When the target folder exists:";
        internal const string CopyActionControl_checkBoxMoveToNextAction_ToolTip = "The next action gets the new file instead of the original";
        internal const string CopyActionControl_pictureBoxAdvanced_ToolTip = "Advanced options";
        internal const string ENTIRE_FOLDER_WAS_DELETED_SUCCESSFULLY = "The entire folder was deleted.";
        internal const string THE_SELECTED_FILE_HAS_BEEN_SUCCESSFULLY_DELETED = "The file was deleted.";

        internal static class Open
        {
            internal const string CHOOSE_AN_APP = "Choose an application.";
            internal const string FILE_NOT_FOUND = "The file to open was not found.";
            internal const string OPENED = "The file was opened.";
            internal const string START_MENU_CMD = "<File>";
        }

        internal static class LaunchApp
        {
            internal const string DESCRIPTION = "Launches an application with the file.";
            internal const string LAUNCH_ID = "6f1d2c52-8a53-4c41-9a3e-1b7d8e2f4a01";
            internal const string NAME = "Launch application";
        }

        internal static class ProcessOtherFile
        {
            internal const string DIRECTORY = "directory";
            internal const string FILE = "file";
            internal const string FILE_DIR_DO_NOT_EXIST = "The file or directory does not exist.";
            internal const string FILE_NOT_SET = "The {0} {1} was not found; the next actions were not switched to it.";
            internal const string FILE_SET = "The next actions work on the {0} {1}.";
        }
    }
}
