/*
 * Builds a fixed set of action type objects for each factory and hands them out as one collection,
 * listing every kind of action this factory offers. The constructor fills the list and the
 * property only reads it.
 */
using System.Collections.Generic;
using Core.ActionTypes.AddToPlaylist;
using Core.ActionTypes.Copy;
using Core.ActionTypes.Delete;
using Core.ActionTypes.Facebook;
using Core.ActionTypes.ImageResize;
using Core.ActionTypes.LaunchApp;
using Core.ActionTypes.Open;
using Core.ActionTypes.Rename;
using Core.ActionTypes.Unpack;
using Core.ActionTypes.Wait;
using Interfaces;

namespace Core
{
    public class ActionTypeFactory : IActionTypeFactory
    {
        /// <summary>
        /// Kept in insertion order, so enumeration yields types in the order the constructor adds
        /// them.
        /// </summary>
        private readonly IList<IActionType> m_ActionTypes = new List<IActionType>();

        public ActionTypeFactory()
        {
            m_ActionTypes.Add(new CopyActionType());
            m_ActionTypes.Add(new MoveActionType());
            m_ActionTypes.Add(new RenameActionType());
            m_ActionTypes.Add(new DeleteActionType());
            m_ActionTypes.Add(new RecycleActionType());
            m_ActionTypes.Add(new FacebookUploadImageType());
            m_ActionTypes.Add(new OpenActionType());
            m_ActionTypes.Add(new LaunchAppActionType());
            m_ActionTypes.Add(new ImageResizeActionType());
            m_ActionTypes.Add(new WaitActionType());
            m_ActionTypes.Add(new UnpackActionType());
            m_ActionTypes.Add(new ProcessOtherFileActionType());
            m_ActionTypes.Add(new AskActionType());
            m_ActionTypes.Add(new AddToPlaylistActionType());
        }

        /// <summary>
        /// Returns the backing list itself rather than a copy, so changes made through this
        /// collection reach every later caller.
        /// </summary>
        public ICollection<IActionType> ActionTypes
        {
            get { return m_ActionTypes; }
        }
    }
}
