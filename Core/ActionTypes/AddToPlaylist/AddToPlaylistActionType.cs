/*
 * Describes the add-to-playlist action kind: it creates and edits such actions and turns them into
 * bytes and back. BytesToWrite and Read share one layout, a length-prefixed playlist file name
 * followed by a one-byte continue-on-failure flag, so the two must change together.
 */
using System;
using System.IO;
using Interfaces;

namespace Core.ActionTypes.AddToPlaylist
{
    public class AddToPlaylistActionType : IActionType
	{
		public AddToPlaylistActionType()
		{
		}

		public Guid ID
		{
            // A new Guid is parsed from localized text on every read.
            get { return new Guid(LocalizedStrings.GetString(-1910248216)); }
		}

		public byte[] BytesToWrite(IAction action)
		{
			AddToPlaylistAction playlistAction = action as AddToPlaylistAction;
			if (playlistAction == null) return null;
			MemoryStream ms = new MemoryStream();
			BinaryWriter writer = new BinaryWriter(ms);
			writer.Write(playlistAction.PlayListFileName);
            writer.Write(playlistAction.ContinueToNextActionIfFails);
			return ms.ToArray();
		}

		public IAction Read(byte[] bytesToRead)
		{
			// Fields are read in the order BytesToWrite writes them; a shorter array makes
			// ReadString or ReadBoolean throw EndOfStreamException.
			BinaryReader reader = new BinaryReader(new MemoryStream(bytesToRead));
            AddToPlaylistAction item = new AddToPlaylistAction(this);
            item.PlayListFileName = reader.ReadString();
            item.ContinueToNextActionIfFails = reader.ReadBoolean();
			return item;
		}

		public string Name
		{
            get { return LocalizedStrings.GetString(-1910248425); }
		}

		public string Description
		{
            get { return LocalizedStrings.GetString(-1910248403); }
		}

		public IActionControl GetControl(IAction action)
		{
			// Any other action gets null, as in BytesToWrite.
			if (action is AddToPlaylistAction) return new AddToPlaylistActionControl((AddToPlaylistAction) action);
			return null;
		}

		public IAction CreateAction()
		{
            return new AddToPlaylistAction(this);
		}
	}
}
