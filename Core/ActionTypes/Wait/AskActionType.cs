/*
 * Describes the ask action to the host, which reads its ID, name and description from
 * LocalizedStrings and uses it to create, save, load and edit AskAction instances.
 */
using System;
using System.Text;
using System.Windows.Forms;
using Interfaces;
using System.IO;

namespace Core.ActionTypes.Wait
{
    public class AskActionType : IActionType
    {
        public AskActionType()
        {
        }

        #region IActionType Members

        public Guid ID
        {
            // A new Guid is parsed from the looked-up string on each get.
            get { return new System.Guid(LocalizedStrings.GetString(-1910247066)); }
        }

        public byte[] BytesToWrite(IAction action)
        {
            AskAction a = action as AskAction;
            if (a == null)
                return null;

            // An AskAction is saved as zero bytes.
            return new MemoryStream().ToArray();
        }

        public IAction Read(byte[] bytesToRead)
        {
            // The bytes are ignored, matching the empty save, so loading gives a new AskAction.
            return new AskAction(this);
        }

        public string Name
        {
            get { return LocalizedStrings.GetString(-1910247275); }
        }

        public string Description
        {
            get { return LocalizedStrings.GetString(-1910247247); }
        }

        public IActionControl GetControl(IAction action)
        {
            AskAction a = action as AskAction;
            // Any other action type gets no control and null is returned.
            if (a != null)
                return new AskActionControl(a);

            return null;
        }

        public IAction CreateAction()
        {
            return new AskAction(this);
        }
        #endregion
    }
}
