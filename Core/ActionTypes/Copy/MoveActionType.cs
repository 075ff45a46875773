/*
 * Presents the same CopyAction under a move-only type with its own ID and name, and reuses
 * CopyActionControl for editing. Its saved form is shorter than the copy type's: it leaves out
 * CopySubFolders and MoveNewFileToNextAction. Read sets those two, along with Move, to true
 * instead of loading them. CreateAction sets the same three flags, so new and reloaded actions of
 * this type agree on them.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.IO;
using Interfaces;

namespace Core.ActionTypes.Copy
{
    public class MoveActionType : IActionType
    {
        public MoveActionType()
        {
            
        }
        #region IActionType Members

        public Guid ID
        {
            get
            {
                return new Guid("3191AB8E-D114-4bee-9AB8-D9ED9F758003");
            }
        }
        
        /// <summary>
        /// Writes six fields only: the string, Move, two 16-bit enum values, CreateFolder and
        /// ContinueToNextActionIfFails. For TargetFolder "C:\Out" that comes to 7 + 1 + 4 + 2 = 14
        /// bytes, and Read depends on this exact order.
        /// </summary>
        public byte[] BytesToWrite(IAction action)
        {
            if (action is CopyAction == false)
                return null;

            var ca = (CopyAction)action;
            var ms = new MemoryStream();
            var bw = new BinaryWriter(ms);
            bw.Write(ca.TargetFolder);
            bw.Write(ca.Move);
            bw.Write((short)ca.OverwriteFile);
            bw.Write((short)ca.OverwriteFolder);
            bw.Write(ca.CreateFolder);
            bw.Write(ca.ContinueToNextActionIfFails);
            return ms.ToArray();
        }

        public IAction Read(byte[] bytesToRead)
        {
            var br = new BinaryReader(new MemoryStream(bytesToRead));
            // Built with the single-argument constructor, unlike CreateAction.
            CopyAction ca = new CopyAction(this);
            ca.TargetFolder = br.ReadString();
            ca.Move = br.ReadBoolean();
            ca.OverwriteFile = (CopyAction.DestinationFileExistsAction)br.ReadInt16();
            ca.OverwriteFolder= (CopyAction.DestinationFolderExistsAction)br.ReadInt16();
            ca.CreateFolder = br.ReadBoolean();
            ca.ContinueToNextActionIfFails = br.ReadBoolean();
            // The stored Move bool was still read above so that the following fields line up; its
            // value is then replaced here.
            ca.Move = true;  // always move
            ca.CopySubFolders = true;
            ca.MoveNewFileToNextAction = true;
            return ca;
        }

        public string Name
        {
            get { return "Move"; }
        }

        public string Description
        {
            get { return "Moves files to a folder."; }
        }

        public IActionControl GetControl(IAction action)
        {
            if (action is CopyAction == false)
                return null;

            return new CopyActionControl(action as CopyAction);
        }

        /// <summary>
        /// These three flags match the values Read forces, so a fresh action and a reloaded one
        /// look the same.
        /// </summary>
        public IAction CreateAction()
        {
            var ret = new CopyAction(this, true);
            ret.Move = true;  
            ret.MoveNewFileToNextAction = true;
            ret.CopySubFolders = true;
            return ret;
        }

        #endregion
    }
}
