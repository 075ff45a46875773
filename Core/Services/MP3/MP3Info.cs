using System;

namespace Core.Services.MP3
{
    /// <summary>
    /// The tag fields of an audio file, read with TagLib#. A file TagLib# cannot read as audio has
    /// no tag; a missing file throws.
    /// </summary>
    public class MP3Info
    {
        private readonly string _fileName;

        public MP3Info(string fileName)
        {
            _fileName = fileName;
            Title = Artist = Album = Genre = Year = String.Empty;
            Track = -1;
        }

        public bool HasTag { get; private set; }

        public string Title { get; private set; }

        public string Artist { get; private set; }

        public string Album { get; private set; }

        public string Genre { get; private set; }

        public string Year { get; private set; }

        /// <summary>
        /// -1 when the tag holds no track number.
        /// </summary>
        public int Track { get; private set; }

        public void ReadAll()
        {
            TagLib.File file;
            try
            {
                file = TagLib.File.Create(_fileName, TagLib.ReadStyle.None);
            }
            catch (TagLib.UnsupportedFormatException)
            {
                return;
            }
            catch (TagLib.CorruptFileException)
            {
                return;
            }

            using (file)
            {
                TagLib.Tag tag = file.Tag;
                HasTag = file.TagTypesOnDisk != TagLib.TagTypes.None;
                Title = tag.Title ?? String.Empty;
                Artist = tag.JoinedPerformers ?? String.Empty;
                Album = tag.Album ?? String.Empty;
                Genre = tag.JoinedGenres ?? String.Empty;
                Year = tag.Year == 0 ? String.Empty : tag.Year.ToString();
                Track = tag.Track == 0 ? -1 : (int)tag.Track;
            }
        }
    }
}
