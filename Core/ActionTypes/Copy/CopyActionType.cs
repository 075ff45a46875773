/*
 * Describes the copy/move action kind to the host: a fixed ID, a display name and a description,
 * an editor control, new actions, and a binary save format. BytesToWrite and Read must stay in
 * step, because Read takes the same eight fields in the same order that BytesToWrite writes them.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.IO;
using Interfaces;

namespace Core.ActionTypes.Copy
{
    public class CopyActionType : IActionType
    {
        public CopyActionType()
        {
            
        }
        #region IActionType Members

        public Guid ID
        {
            get
            {
                // A constant, so every call returns the same identifier.
                return new Guid("4B58FC7A-33C3-4b39-BA51-2265B8228758");
            }
        }
        
        /// <summary>
        /// Returns null for any action that is not a CopyAction. The layout is a length-prefixed
        /// string, one bool, two 16-bit enum values, then four bools; with TargetFolder "C:\Out"
        /// that is 7 + 1 + 4 + 4 = 16 bytes.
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
            bw.Write(ca.CopySubFolders);
            bw.Write(ca.CreateFolder);
            bw.Write(ca.ContinueToNextActionIfFails);
            bw.Write(ca.MoveNewFileToNextAction);
            return ms.ToArray();
        }

        /// <summary>
        /// Rebuilds a CopyAction bound to this type. The enum casts accept any stored short without
        /// checking that it is a defined member.
        /// </summary>
        public IAction Read(byte[] bytesToRead)
        {
            var br = new BinaryReader(new MemoryStream(bytesToRead));
            CopyAction ca = new CopyAction(this);
            ca.TargetFolder = br.ReadString();
            ca.Move = br.ReadBoolean();
            ca.OverwriteFile = (CopyAction.DestinationFileExistsAction)br.ReadInt16();
            ca.OverwriteFolder= (CopyAction.DestinationFolderExistsAction)br.ReadInt16();
            ca.CopySubFolders = br.ReadBoolean();
            ca.CreateFolder = br.ReadBoolean();
            ca.ContinueToNextActionIfFails = br.ReadBoolean();
            ca.MoveNewFileToNextAction = br.ReadBoolean();
            return ca;
        }

        public string Name
        {
            get { return "Copy / Move"; }
        }

        public string Description
        {
            get { return "Copies or Moves files to a folder."; }
        }

        /// <summary>
        /// Actions that are not CopyAction get no control.
        /// </summary>
        public IActionControl GetControl(IAction action)
        {
            if (action is CopyAction == false)
                return null;

            return new CopyActionControl(action as CopyAction);
        }

        public IAction CreateAction()
        {
            return new CopyAction(this, true);
        }

        #endregion
    }
}
