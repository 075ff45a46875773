using System.IO;
using Microsoft.VisualBasic.FileIO;
using Interfaces;

namespace Core.ActionTypes.Delete
{
	public class DeleteAction : BaseAction, IAction
	{
		/// <summary>
		/// DeleteFileMoveToRecycleBin shares FileOnly's value, so it follows the FileOnly branch of
		/// DoAction; recycling itself is chosen by Recycle.
		/// </summary>
		public enum DeleteModes { FileOnly, DeleteFileMoveToRecycleBin = FileOnly, ContainingFolder }

		IActionType actionType;
		DeleteModes deleteMode;
		bool deleteContainingFolderWhenEmpty;
		/// <summary>
		/// Selects the recycle bin over permanent deletion in both DeleteFile and DeleteFolder.
		/// </summary>
		bool recycle;
		bool continueToNextActionIfFails = true;

		public DeleteAction(IActionType at)
		{
			this.actionType = at;
		}

		public bool Recycle
		{
			get { return this.recycle; }
			set { this.recycle = value; }
		}

		public IActionType ActionType
		{
			get { return actionType; }
		}

		public bool DeleteContainingFolderWhenEmpty
		{
			get { return deleteContainingFolderWhenEmpty; }
			set { deleteContainingFolderWhenEmpty = value; }
		}

		public DeleteModes DeleteMode
		{
			get { return deleteMode; }
			set { deleteMode = value; }
		}

		public bool ContinueToNextActionIfFails
		{
			get { return continueToNextActionIfFails; }
			set { continueToNextActionIfFails = value; }
		}

		public bool DoAction(string inputFile, Interfaces.ActionArgs actionArgs)
		{
			// A path that is not an existing directory, including one that does not exist, is
			// handled as a file.
			bool fileOnly = !Directory.Exists(inputFile);
			string folder = Path.GetDirectoryName(inputFile);

			if (deleteMode == DeleteModes.FileOnly)
			{
				if (fileOnly)
				{
					DeleteFile(inputFile);
				}
				else
				{
					DeleteFolder(inputFile, true);
				}

				// The parent is checked only after the deletion, so it counts as empty when the
				// deleted item was its last entry.
				if (deleteContainingFolderWhenEmpty && 
					Directory.GetFiles(folder).Length == 0 && Directory.GetDirectories(folder).Length == 0)
				{
					DeleteFolder(folder, true);
				}
				actionArgs.Message = string.Format(Resources.THE_SELECTED_FILE_HAS_BEEN_SUCCESSFULLY_DELETED);
				return true;
			}
			else if (deleteMode == DeleteModes.ContainingFolder)
			{
				// Removes the parent folder together with inputFile and any siblings.
				DeleteFolder(folder, true);
				actionArgs.Message = string.Format(Resources.ENTIRE_FOLDER_WAS_DELETED_SUCCESSFULLY);
				return true;
			}
			// Reached only for an enum value outside the two handled ones; nothing is deleted.
			return false;
		}

		private void DeleteFile(string file)
		{
			if (Recycle)
			{
				// OnlyErrorDialogs shows UI only when the operation fails.
				FileSystem.DeleteFile(file, UIOption.OnlyErrorDialogs, RecycleOption.SendToRecycleBin);
			}
			else
			{
				File.Delete(file);
			}
		}

		private void DeleteFolder(string folder, bool recursive)
		{
			if (Recycle)
			{
				FileSystem.DeleteDirectory(folder, UIOption.OnlyErrorDialogs, RecycleOption.SendToRecycleBin);
			}
			else
			{
				// Recursive deletion is needed because folders reaching here may still hold
				// entries.
				Directory.Delete(folder, recursive);
			}
		}
	}
}
