/*
 * Describes the wait action kind to the rest of the program. It turns a WaitAction into bytes and
 * back, creates new WaitAction instances bound to this type, and supplies a WaitActionControl to
 * edit one. BytesToWrite and Read share a fixed field order, so the two must change together.
 */
using System;
using Interfaces;
using System.IO;

namespace Core.ActionTypes.Wait
{
    public class WaitActionType : IActionType
    {
        public Guid ID
        {
            // A new Guid is parsed from the same literal on each call, so every call returns an
            // equal value.
            get { return new Guid("8A262F08-0EF3-454E-B4F1-0AA7CDB879BF"); }
        }

        public byte[] BytesToWrite(IAction action)
        {
            // Any other IAction gives null rather than an exception.
            WaitAction wAction = action as WaitAction;
            if (wAction == null)
            {
                return null;
            }

            MemoryStream ms = new MemoryStream();
            BinaryWriter bw = new BinaryWriter(ms);

            // Read takes fields back in exactly this order: Timeout, then the flag, then
            // TimeMeasure as an int. Reordering either side corrupts stored data.
            bw.Write(wAction.Timeout);
            bw.Write(wAction.ContinueToNextActionIfFails);
            bw.Write((int)wAction.TimeMeasure);

            return ms.ToArray();
        }

        public IAction Read(byte[] bytesToRead)
        {
            // Input shorter than a 16-byte decimal, one boolean byte and a four-byte int makes a
            // read throw EndOfStreamException.
            BinaryReader br = new BinaryReader(new MemoryStream(bytesToRead));

            WaitAction wAction = new WaitAction(this);

            wAction.Timeout = br.ReadDecimal();
            wAction.ContinueToNextActionIfFails = br.ReadBoolean();
            // The cast accepts any int, including one that names no TimeMeasures member.
            wAction.TimeMeasure = (WaitAction.TimeMeasures)br.ReadInt32();

            return wAction;
        }

        public string Name
        {
            get { return "Wait Action"; }
        }

        public string Description
        {
            get { return "Sets the TaskFlow to wait while this thread sleeps for specified number of miliseconds."; }
        }

        public IActionControl GetControl(IAction action)
        {
            WaitAction wAction = action as WaitAction;

            if (wAction != null)
            {
                return new WaitActionControl(wAction);
            }

            return null;
        }

        public IAction CreateAction()
        {
            return new WaitAction(this);
        }
    }
}
