/*
 * Handles the image-resize action type by turning an ImageResizeAction's settings into bytes and
 * rebuilding an action from them. BytesToWrite and Read use a BinaryWriter and BinaryReader over a
 * MemoryStream, and both must follow the same field order. The class also supplies a constant
 * identifier, a display name, an editing control and fresh actions.
 */
using System;
using Interfaces;
using System.IO;

namespace Core.ActionTypes.ImageResize
{
    public class ImageResizeActionType : IActionType
    {
        #region IActionType Members

        public ImageResizeActionType()
        {

        }

        public Guid ID
        {
            // A new Guid is parsed from the same literal on every get, so every call returns an
            // equal value.
            get { return (new Guid("{C9DCEC2A-F07B-4e0e-8B2B-C0AA051C4FB0}")); }
        }

        public byte[] BytesToWrite(IAction action)
        {
            ImageResizeAction resizeAction = action as ImageResizeAction;
            // Any other action type gives null instead of an exception.
            if (resizeAction == null) return (null);

            MemoryStream ms = new MemoryStream();
            BinaryWriter bw = new BinaryWriter(ms);

            // BinaryWriter writes no field tags, so this order must match Read exactly.
            bw.Write(resizeAction.ContinueToNextActionIfFails);
            bw.Write(resizeAction.MoveNewFileToNextAction);

            bw.Write(resizeAction.Width);
            bw.Write(resizeAction.Height);
            bw.Write(resizeAction.MaintainAspectRatio);
            // Enums are stored as 16-bit values, and Read casts them back.
            bw.Write((short)resizeAction.ResizeUnit);
            // BinaryWriter.Write(string) throws on null, so TargetFolder must be set.
            bw.Write(resizeAction.TargetFolder);
            
            bw.Write((short)resizeAction.Codec);
            bw.Write(resizeAction.Quality);
            return(ms.ToArray());
        }

        public IAction Read(byte[] bytesToRead)
        {
            BinaryReader br = new BinaryReader(new MemoryStream(bytesToRead));

            // The layout is bool, bool, int, int, bool, short, string, short, int. Truncated input
            // throws EndOfStreamException.
            ImageResizeAction resizeAction = new ImageResizeAction(this);

            resizeAction.ContinueToNextActionIfFails = br.ReadBoolean();
            resizeAction.MoveNewFileToNextAction = br.ReadBoolean();
            resizeAction.Width = br.ReadInt32();
            resizeAction.Height = br.ReadInt32();
            resizeAction.MaintainAspectRatio = br.ReadBoolean();
            resizeAction.ResizeUnit = (ImageResizeAction.ResizeUnits)br.ReadInt16();
            resizeAction.TargetFolder = br.ReadString();
            resizeAction.Codec = (ImageResizeAction.Codecs)br.ReadInt16();
            resizeAction.Quality = br.ReadInt32();

            return (resizeAction);
        }

        public string Name
        {
            get { return ("Resize Image"); }
        }

        public string Description
        {
            get { return ("Resize Image"); }
        }

        public IActionControl GetControl(IAction action)
        {
            ImageResizeAction resizeAction = action as ImageResizeAction;
            if (resizeAction != null) return (new ImageResizeActionControl(resizeAction));
            return null;
        }

        public IAction CreateAction()
        {
            return new ImageResizeAction(this, true);
        }

        #endregion
    }
}
