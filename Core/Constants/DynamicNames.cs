/*
 * Holds placeholder tokens, each a readable label in angle brackets. They are grouped by where
 * their data comes from: parts of a file path, MP3 tags, the current date, the file's creation,
 * modification and access dates, and EXIF photo data. Being const, the strings are compiled into
 * every caller.
 */
namespace Core.Constants
{
    public class DynamicNames
    {
        /// <summary>
        /// Path parts cover the folder path, the folder name alone, the full file, its name and its
        /// extension.
        /// </summary>
        public const string DNS_FileFolder = "<File Folder>";
        public const string DNS_FileFolderShort = "<File Folder Name>";
        public const string DNS_FullFileName = "<File>";
        public const string DNS_FileName = "<File Name>";
        public const string DNS_FileExt = "<File Extension>";

        /// <summary>
        /// MP3 tag fields.
        /// </summary>
        public const string DNS_MP3Title = "<MP3 Title>";
        public const string DNS_MP3Artist = "<MP3 Artist>";
        public const string DNS_MP3Album = "<MP3 Album>";
        public const string DNS_MP3Genre = "<MP3 Genre>";
        public const string DNS_MP3Year = "<MP3 Year>";
        public const string DNS_MP3Track = "<MP3 Track>";

        /// <summary>
        /// Each date group has one full-date token followed by separate day, month and year tokens.
        /// </summary>
        public const string DNS_Now = "<Now>";
        public const string DNS_NowDay = "<Date Now d>";
        public const string DNS_NowMonth = "<Date Now m>";
        public const string DNS_NowYear = "<Date Now y>";

        public const string DNS_Created = "<Created>";
        public const string DNS_CreationDay = "<Date Creation d>";
        public const string DNS_CreationMonth = "<Date Creation m>";
        public const string DNS_CreationYear = "<Date Creation y>";

        public const string DNS_Modified = "<Modified>";
        public const string DNS_ModificationDay = "<Date Modified d>";
        public const string DNS_ModificationMonth = "<Date Modified m>";
        public const string DNS_ModificationYear = "<Date Modified y>";

        /// <summary>
        /// The field is named LastAccess, but its token reads "&lt;Accessed&gt;".
        /// </summary>
        public const string DNS_LastAccess = "<Accessed>";
        public const string DNS_AccessedDay = "<Date Accessed d>";
        public const string DNS_AccessedMonth = "<Date Accessed m>";
        public const string DNS_AccessedYear = "<Date Accessed y>";

        /// <summary>
        /// Camera date, maker and model read from EXIF data.
        /// </summary>
        public const string DNS_EXIF_Date = "<EXIF Date>";
        public const string DNS_EXIF_Maker = "<EXIF Maker>";
        public const string DNS_EXIF_Model = "<EXIF Model>";
    }
}
