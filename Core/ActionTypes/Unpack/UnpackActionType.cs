using System;
using System.IO;
using Core.DynamicNamesFeatures;
using Core.Services;
using Interfaces;

namespace Core.ActionTypes.Unpack
{
    /// <summary>
    /// Unpack action type that represent an extract zip action type.
    /// </summary>
    public class UnpackActionType : IActionType
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="UnpackActionType"/> class.
        /// </summary>
        public UnpackActionType()
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the action type ID.
        /// </summary>
        /// <value>The action type ID.</value>
        public Guid ID
        {
            // The fixed ID identifies this type in saved data, so changing it makes earlier saved
            // actions unreadable as unpack steps.
            get { return new Guid("6bcfaf77-1fc9-4696-9307-80f11763be72"); }
        }

        /// <summary>
        /// Gets the bytes that the app must write on disk when loading configuration.
        /// </summary>
        /// <param name="action">The action.</param>
        /// <returns>
        /// The bytes.
        /// </returns>
        public byte[] BytesToWrite(IAction action)
        {
            // Any other action type yields null instead of throwing.
            var unpackAction = action as UnpackAction;
            if (unpackAction == null)
            {
                return null;
            }

            var memoryStream = new MemoryStream();
            var writer = new BinaryWriter(memoryStream);
            // The field order is the saved format: a length-prefixed target string, then
            // overwrite, create-folder and continue-on-fail as one byte each. Read must use the
            // same order.
            writer.Write(unpackAction.TargetDirectory);
            writer.Write(unpackAction.Overwrite);
            writer.Write(unpackAction.CreateFolder);
            writer.Write(unpackAction.ContinueToNextActionIfFails);
            return memoryStream.ToArray();
        }

        /// <summary>
        /// Reads the specified bytes to read.
        /// </summary>
        /// <param name="bytesToRead">The bytes to read.</param>
        /// <returns>
        /// The action read from file.
        /// </returns>
        public IAction Read(byte[] bytesToRead)
        {
            // Short or malformed bytes make BinaryReader throw EndOfStreamException; nothing here
            // catches it.
            var reader = new BinaryReader(new MemoryStream(bytesToRead));
            // A loaded action is built as not new, so its panel skips validation on open.
            var action = new UnpackAction(this);
            action.TargetDirectory = reader.ReadString();
            action.Overwrite = reader.ReadBoolean();
            action.CreateFolder = reader.ReadBoolean();
            action.ContinueToNextActionIfFails = reader.ReadBoolean();
            return action;
        }

        /// <summary>
        /// Gets or sets the action type name.
        /// </summary>
        /// <value>The action type name.</value>
        public string Name
        {
            get { return "Unpack"; }
        }

        /// <summary>
        /// Gets or sets the descripiton.
        /// </summary>
        /// <value>The descripiton.</value>
        public string Description
        {
            get
            {
                return "Unpack the current file in the pipeline to the specified location.";
            }
        }

        /// <summary>
        /// Returns an instance of <see cref="IActionControl"/> for the given action.
        /// If the action is not valid, NULL shoud be returned, thus loosing the action in the pipeline.
        /// </summary>
        /// <param name="action">The action.</param>
        /// <returns>
        /// An instance of action control or NULL.
        /// </returns>
        public IActionControl GetControl(IAction action)
        {
            var theAction = action as UnpackAction;
            if (theAction != null)
            {
                return new UnpackActionControl(theAction);
            }
            
            // Returning null for another action type drops that action from the pipeline, as the
            // summary above states.
            return null;
        }

        /// <summary>
        /// Creates a new action.
        /// </summary>
        /// <returns>
        /// A new action.
        /// </returns>
        public IAction CreateAction()
        {
            // Only actions created here are marked new, so only they are validated when their
            // panel first opens.
            return new UnpackAction(this, true);
        }
        #endregion
    }
}
