/*
 * Describes the built-in add-to-ignore action. It creates actions, their editing control and their
 * stored form, and ties each action to the engine given at construction. The stored form is one
 * boolean written with BinaryWriter, which Read expects back in the same layout.
 */
using System;
using Interfaces;
using System.IO;
using Common.Entities;
using Core.ActionTypes;
using Core;

namespace Common.BuiltIn.Actions.AddToIgnore
{
    public class AddToIgnoreActionType : IActionType
    {
        private readonly ActionEngine actionEngine;

        public AddToIgnoreActionType(ActionEngine actionEngine) {
            this.actionEngine = actionEngine;
        }
        #region IActionType Members

        public Guid ID
        {
            get { return new Guid("5F0E60FB-A2D7-41d4-9EBB-7B2DFA057A93"); }
        }

        /// <summary>
        /// Returns null for actions of any other type; otherwise returns one byte holding the
        /// continue flag.
        /// </summary>
        public byte[] BytesToWrite(IAction action)
        {
            AddToIgnoreAction addToIgnoreAction = action as AddToIgnoreAction;
            if (addToIgnoreAction == null)
                return null;

            MemoryStream ms = new MemoryStream();
            BinaryWriter bw = new BinaryWriter(ms);
            bw.Write(addToIgnoreAction.ContinueToNextActionIfFails);

            return ms.ToArray();
        }

        public IAction Read(byte[] bytesToRead)
        {
            // Reads the flag from the first byte. An empty array makes ReadBoolean throw.
            BinaryReader br = new BinaryReader(new MemoryStream(bytesToRead));
            AddToIgnoreAction addToIgnoreAction = new AddToIgnoreAction(this, actionEngine);
            addToIgnoreAction.ContinueToNextActionIfFails = br.ReadBoolean();
            return addToIgnoreAction;
        }

        public string Name
        {
            get { return "Add To Ignore Folder"; }
        }

        public string Description
        {
            get { return "Sets a directory ignore when it matches the set pattern."; }
        }

        /// <summary>
        /// Returns null for actions of any other type.
        /// </summary>
        public IActionControl GetControl(IAction action)
        {
            AddToIgnoreAction addToIgnoreAction = action as AddToIgnoreAction;
            if (addToIgnoreAction != null)
            {
                return new AddToIgnoreActionControl(addToIgnoreAction);
            }
            return null;
        }

        public IAction CreateAction()
        {
            return new AddToIgnoreAction(this, actionEngine);
        }



        #endregion
    }
}
