/*
 * Writes a Facebook upload action as two length-prefixed strings followed by three one-byte
 * booleans, and reads it back in the same order. It also supplies the editor control and new
 * actions.
 */
using System;
using System.IO;

using Interfaces;

namespace Core.ActionTypes.Facebook
{
    public class FacebookUploadImageType : IActionType
    {
        public FacebookUploadImageType()
        {

        }


        #region IActionType Members

        public Guid ID
        {
            get { return new Guid(Strings.ActionTypeID); }
        }

        /// <summary>
        /// BinaryWriter prefixes each string with its UTF-8 byte length as a 7-bit encoded integer.
        /// For example, album "Trip" with an empty description gives 1+4, then 1, then 3 bytes, 9
        /// in all. Both strings must be non-null, because BinaryWriter.Write(string) throws
        /// ArgumentNullException on null.
        /// </summary>
        public byte[] BytesToWrite(IAction action)
        {
            FacebookUploadImageAction uploadImageAction = action as FacebookUploadImageAction;

            if (uploadImageAction == null)
            {
                return null;
            }
            else
            {
                MemoryStream ms = new MemoryStream();
                BinaryWriter bw = new BinaryWriter(ms);

                bw.Write(uploadImageAction.TargetAlbum);
                bw.Write(uploadImageAction.ImageDescription);
                bw.Write(uploadImageAction.CreateAlbum);
                bw.Write(uploadImageAction.SkipIfImageExists);
                bw.Write(uploadImageAction.ContinueToNextActionIfFails);

                return ms.ToArray();
            }
        }

        /// <summary>
        /// Field order must match BytesToWrite exactly, and a truncated array throws
        /// EndOfStreamException. The action is built with the single-argument constructor, unlike
        /// in CreateAction.
        /// </summary>
        public IAction Read(byte[] bytesToRead)
        {
            BinaryReader br = new BinaryReader(new MemoryStream(bytesToRead));

            FacebookUploadImageAction action = new FacebookUploadImageAction(this);


            action.TargetAlbum = br.ReadString();
            action.ImageDescription= br.ReadString();
            action.CreateAlbum = br.ReadBoolean();
            action.SkipIfImageExists = br.ReadBoolean();
            action.ContinueToNextActionIfFails = br.ReadBoolean();

            return action;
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
            FacebookUploadImageAction uploadImageAction = action as FacebookUploadImageAction;
            if (uploadImageAction == null)
            {
                return null;
            }

            return new FacebookUploadImageControl(uploadImageAction);
        }

        public IAction CreateAction()
        {
            // The extra true argument is passed only here, for newly created actions.
            return new FacebookUploadImageAction(this, true);
        }

        #endregion
    }
}
