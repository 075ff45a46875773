/*
 * Reuses the delete action's 6-byte record and its editor control, but sets Recycle on every
 * DeleteAction it creates, reads or opens an editor for. The Recycle flag is never part of the
 * written bytes, so this type supplies it on Read instead of the data.
 */
using System;
using System.IO;
using System.Text;

using Interfaces;

namespace Core.ActionTypes.Delete
{
    public class RecycleActionType : IActionType
    {
        #region IActionType Members

        public Guid ID
        {
            // The ID, name and description come from LocalizedStrings by numeric key, not from a
            // Strings resource.
            get { return new Guid(LocalizedStrings.GetString(-1910260899)); }
        }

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
            BinaryReader br = new BinaryReader(new MemoryStream(bytesToRead));

            DeleteAction Action = new DeleteAction(this);

            Action.DeleteMode = (DeleteAction.DeleteModes)br.ReadInt32();
            Action.DeleteContainingFolderWhenEmpty = br.ReadBoolean();
            Action.ContinueToNextActionIfFails = br.ReadBoolean();
            // The record has no slot for this flag, so it is set here after the stored fields are
            // read.
            Action.Recycle = true;

            return Action;
        }

        public string Name
        {
            get { return LocalizedStrings.GetString(-1910269810); }
        }

        public string Description
        {
            get { return LocalizedStrings.GetString(-1910261112); }
        }

        public IActionControl GetControl(IAction action)
        {
            DeleteAction Action = action as DeleteAction;
            if (Action != null)
            {
                // The flag is set on the caller's own action before the control is built. An
                // action passed in with Recycle false is therefore changed in place.
                Action.Recycle = true;
                return new DeleteActionControl(Action);
            }
            else
            {
                return null;
            }
        }

        public IAction CreateAction()
        {
            DeleteAction Action = new DeleteAction(this);
            Action.Recycle = true;
            return Action;
        }

        #endregion
    }
}
