using System;
using System.IO;
using Interfaces;

namespace Core.ActionTypes.LaunchApp
{
    /// <summary>Class used to define the LaunchApp action type.</summary>
    public class LaunchAppActionType : IActionType
    {
        #region IActionType Members
        /// <summary> Creates a new instance of the LaunchAppActionType. </summary>
        public LaunchAppActionType() { }

        /// <summary>
        /// GUID for the action type.
        /// </summary>
        public Guid ID
        {
            get { return new Guid(Resources.LaunchApp.LAUNCH_ID); }
        }

        /// <summary>
        /// Returns the array of bytes that will be written
        /// to disk to save this action.
        /// </summary>
        /// <param name="action">Action to save.</param>
        /// <returns>Array of bytes to write to disk.</returns>
        public byte[] BytesToWrite(IAction action)
        {
            // A null result tells the caller this type does not handle the given action.
            LaunchAppAction launchAction = action as LaunchAppAction;
            if (launchAction == null) return null;

            MemoryStream ms = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(ms);

            // Field order here must match Read exactly. BinaryWriter throws on a null string, so
            // Application and Commandline must be non-null.
            writer.Write(launchAction.Application);
            writer.Write(launchAction.Commandline);
            writer.Write(launchAction.ContinueToNextActionIfFails);
            writer.Write(launchAction.HideCommandWindow);

            return ms.ToArray();
        }

        /// <summary>
        /// Reads an array of bytes from disk and creates an action
        /// instance.
        /// </summary>
        /// <param name="bytesToRead">Array of bytes to convert to an action.</param>
        /// <returns>An IAction implementation.</returns>
        public IAction Read(byte[] bytesToRead)
        {
            // Reads fields in the order BytesToWrite wrote them. Too few bytes make BinaryReader
            // throw EndOfStreamException.
            BinaryReader reader = new BinaryReader(new MemoryStream(bytesToRead));

            // The resulting action is not marked new, so its editor skips validation until a text
            // box changes.
            var result = new LaunchAppAction(this);
            result.Application = reader.ReadString();
            result.Commandline = reader.ReadString();
            result.ContinueToNextActionIfFails = reader.ReadBoolean();
            result.HideCommandWindow = reader.ReadBoolean();

            return result;
        }

        /// <summary>
        /// Name of the action type.
        /// </summary>
        public string Name
        {
            get { return Resources.LaunchApp.NAME; }
        }

        /// <summary>
        /// Description of the action type.
        /// </summary>
        public string Description
        {
            get { return Resources.LaunchApp.DESCRIPTION; }
        }

        /// <summary>
        /// Returns the editing interface to edit the action.
        /// </summary>
        /// <param name="action">Action to edit.</param>
        /// <returns>An edit control for the user to edit the action.</returns>
        public IActionControl GetControl(IAction action)
        {
            LaunchAppAction launchAction = action as LaunchAppAction;
            if (launchAction == null) return null;

            return new LaunchAppActionControl(launchAction);
        }

        /// <summary>
        /// Creates a new action.
        /// </summary>
        public IAction CreateAction()
        {
            // The true flag marks the action as new, so its editor validates it on first display.
            return new LaunchAppAction(this, true);
        }

        #endregion
    }
}
