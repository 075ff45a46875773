/*
 * Turns a delete action into a fixed six-byte record and back, and supplies its editor control and
 * new instances. BytesToWrite and Read must keep the same field order, because the record has no
 * field tags.
 */
using System;
using System.IO;

using Interfaces;

namespace Core.ActionTypes.Delete
{
    public class DeleteActionType : IActionType
    {
        #region IActionType Members

        public Guid ID
        {
            // The GUID is parsed from the string resource on every access. A resource that is not
            // in GUID format makes new Guid throw FormatException.
            get { return new Guid(Strings.ActionTypeID); }
        }

        /// <summary>
        /// Layout is the delete mode as a 4-byte little-endian int, then two one-byte booleans, 6
        /// bytes in all. An action of any other type yields null instead of bytes.
        /// </summary>
        public byte[] BytesToWrite(IAction action)
        {
            DeleteAction DelAction = action as DeleteAction;

            if (DelAction == null)
            {
                return null;
            }
            else
            {
                MemoryStream ms = new MemoryStream();
                BinaryWriter bw = new BinaryWriter(ms);

                bw.Write((int)DelAction.DeleteMode);
                bw.Write(DelAction.DeleteContainingFolderWhenEmpty);
                bw.Write(DelAction.ContinueToNextActionIfFails);

                return ms.ToArray();
            }
        }
        
        public IAction Read(byte[] bytesToRead)
        {
            // Fields are read in the order BytesToWrite wrote them. An array shorter than 6 bytes
            // makes a read throw EndOfStreamException.
            BinaryReader br = new BinaryReader(new MemoryStream(bytesToRead));

            DeleteAction Action = new DeleteAction(this);

            Action.DeleteMode = (DeleteAction.DeleteModes)br.ReadInt32();
            Action.DeleteContainingFolderWhenEmpty = br.ReadBoolean();
            Action.ContinueToNextActionIfFails = br.ReadBoolean();

            return Action;
        }

        public string Name
        {
            get { return Strings.ActionTypeName; }
        }

        public string Description
        {
            get { return Strings.ActionTypeDescription; }
        }

        public IActionControl GetControl(IAction action)
        {
            DeleteAction Action = action as DeleteAction;
            if (Action != null)
            {
                return new DeleteActionControl(Action);
            }
            else
            {
                return null;
            }
        }

        public IAction CreateAction()
        {
            return new DeleteAction(this);
        }

        #endregion
    }
}
