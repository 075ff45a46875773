/*
 * Defines the "Open" action type. It creates OpenAction instances, hands them to an
 * OpenActionControl for editing, and turns them into bytes and back. BytesToWrite and Read must
 * use the same field order: application, command line, then the continue-on-failure flag.
 */
using System;
using Interfaces;
using System.IO;

namespace Core.ActionTypes.Open
{
    public class OpenActionType : IActionType
    {
        public OpenActionType()
        {

        }

        public Guid ID
        {
            // Built from a fixed string, so every call returns the same value.
            get { return new Guid("78CFFC1D-926E-44a8-9BB8-9E6AEA6FFB39"); }
        }

        public byte[] BytesToWrite(IAction action)
        {
            OpenAction openAction = action as OpenAction;

            // Any action that is not an OpenAction yields null instead of throwing.
            if (openAction == null)
            {
                return null;
            }

            MemoryStream ms = new MemoryStream();
            BinaryWriter bw = new BinaryWriter(ms);

            // BinaryWriter writes each string with a length prefix, which is how ReadString in
            // Read finds where each one ends.
            bw.Write(openAction.Application);
            bw.Write(openAction.Commandline);
            bw.Write(openAction.ContinueToNextActionIfFails);

            return ms.ToArray();
        }

        public IAction Read(byte[] bytesToRead)
        {
            BinaryReader br = new BinaryReader(new MemoryStream(bytesToRead));

            // The action gets a reference back to this type.
            OpenAction action = new OpenAction(this);

            action.Application = br.ReadString();
            action.Commandline = br.ReadString();
            action.ContinueToNextActionIfFails = br.ReadBoolean();

            return action;
        }

        public string Name
        {
            get { return "Open"; }
        }

        public string Description
        {
            get { return "Opens a file, directory, document, or application"; }
        }

        public IActionControl GetControl(IAction action)
        {
            OpenAction openAction = action as OpenAction;

            if (openAction == null)
            {
                return null;
            }

            return new OpenActionControl(openAction);
        }

        public IAction CreateAction()
        {
            return new OpenAction(this);
        }
    }
}
