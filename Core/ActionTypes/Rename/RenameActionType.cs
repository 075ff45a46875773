/*
 * Describes the Rename action type: its fixed ID and display names, how it creates new actions and
 * their edit controls, and a binary form of the action's settings.
 */
using System;
using System.IO;
using Interfaces;

namespace Core.ActionTypes.Rename
{
    public class RenameActionType : IActionType
    {
        public RenameActionType()
        {
        }

        #region IActionType Members

        public Guid ID
        {
            get { return new Guid("739FF884-263E-497c-B5AA-E1BAE8029EF6"); }
        }

        /// <summary>
        /// Writes a length-prefixed name string, DestinationExists as an Int16, the continue flag
        /// as a bool, then MissingDataExtractorAction as an Int16. Read must take them in exactly
        /// this order. Returns null for any action that is not a RenameAction.
        /// </summary>
        public byte[] BytesToWrite(IAction action)
        {
            var raction = action as RenameAction;
            if (raction == null)
                return null;
            var ms = new MemoryStream();
            var bw = new BinaryWriter(ms);
            bw.Write(raction.NewName);
            bw.Write((Int16)raction.DestinationExists);
            bw.Write(raction.ContinueToNextActionIfFails);
            bw.Write((Int16)raction.MissingDataExtractorAction);
            return ms.ToArray();
        }

        public IAction Read(byte[] bytesToRead)
        {
            // Uses the one-argument constructor, so actions read back are not new. Any property
            // that is not stored keeps its constructor default.
            var br = new BinaryReader(new System.IO.MemoryStream(bytesToRead));
            return new RenameAction(this)
                          {
                              NewName = br.ReadString(),
                              DestinationExists = (RenameAction.DestinationExistsAction)br.ReadInt16(),
                              ContinueToNextActionIfFails = br.ReadBoolean(),
                              MissingDataExtractorAction = (RenameAction.MissingDataExtractorActions)br.ReadInt16()
                          };
        }

        public string Name
        {
            get { return "Rename"; }
        }

        public string Description
        {
            get { return "Rename the file to another name"; }
        }

        public IActionControl GetControl(IAction action)
        {
            var raction = action as RenameAction;
            if (raction != null)
                return new RenameActionControl(raction);
            return null;
        }

        /// <summary>
        /// Marked new, so its control checks the name on the first IsValid call.
        /// </summary>
        public IAction CreateAction()
        {
            return new RenameAction(this, true);
        }

        #endregion
    }
}
