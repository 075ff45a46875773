using System;
using System.IO;
using Interfaces;

namespace Core.ActionTypes.AddToPlaylist
{
    /// <summary>
    /// Appends the file to a playlist (.m3u, one path a line).
    /// </summary>
    public class AddToPlaylistAction : BaseAction, IAction
    {
        private readonly IActionType actionType;

        public AddToPlaylistAction(IActionType actionType)
        {
            this.actionType = actionType;
            PlayListFileName = string.Empty;
        }

        public IActionType ActionType
        {
            get { return actionType; }
        }

        public string PlayListFileName { get; set; }

        public bool ContinueToNextActionIfFails { get; set; }

        public bool DoAction(string inputFile, ActionArgs actionArgs)
        {
            File.AppendAllText(PlayListFileName, inputFile + Environment.NewLine);
            actionArgs.Message = string.Format("Added to the playlist {0}.", PlayListFileName);
            return true;
        }

        /// <summary>
        /// The playlist may not exist yet, but its folder must.
        /// </summary>
        internal bool IsValid(string playListFileName, out string message)
        {
            if (string.IsNullOrEmpty(playListFileName) || !Directory.Exists(Path.GetDirectoryName(playListFileName)))
            {
                message = "Choose a playlist file in a folder that exists.";
                return false;
            }

            message = string.Empty;
            return true;
        }
    }
}
