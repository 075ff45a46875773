using System;
using System.Collections.Generic;
using System.IO;
using Core.RuleTypes;
using Interfaces;

namespace Core
{
    /// <summary>
    /// Holds one instance of each rule kind of Core, with the IDs, names and values they compare.
    /// The IDs are fixed: saved patterns name their rules by them.
    /// </summary>
    public class RuleTypeFactory
    {
        public const string FileName = "5d0f3a52-8c1e-4b7a-9f26-1e4c7b3a9d01";
        public const string FileExtension = "5d0f3a52-8c1e-4b7a-9f26-1e4c7b3a9d02";
        public const string FilePath = "5d0f3a52-8c1e-4b7a-9f26-1e4c7b3a9d03";
        public const string FolderName = "5d0f3a52-8c1e-4b7a-9f26-1e4c7b3a9d04";
        public const string FileSize = "5d0f3a52-8c1e-4b7a-9f26-1e4c7b3a9d05";
        public const string FileAttributes = "5d0f3a52-8c1e-4b7a-9f26-1e4c7b3a9d06";
        public const string DateCreated = "5d0f3a52-8c1e-4b7a-9f26-1e4c7b3a9d07";
        public const string DateModified = "5d0f3a52-8c1e-4b7a-9f26-1e4c7b3a9d08";
        public const string DateAccessed = "5d0f3a52-8c1e-4b7a-9f26-1e4c7b3a9d09";
        public const string Title = "5d0f3a52-8c1e-4b7a-9f26-1e4c7b3a9d0a";
        public const string Artist = "5d0f3a52-8c1e-4b7a-9f26-1e4c7b3a9d0b";
        public const string Album = "5d0f3a52-8c1e-4b7a-9f26-1e4c7b3a9d0c";
        public const string Genre = "5d0f3a52-8c1e-4b7a-9f26-1e4c7b3a9d0d";

        private readonly List<IRuleType> ruleTypes = new List<IRuleType>();

        public RuleTypeFactory()
        {
            ruleTypes.Add(new StringComparisonRuleType(new Guid(FileName), "Name", "Compares the file name without its extension.", MatchLevels.On, file => Path.GetFileNameWithoutExtension(file.Name)));
            ruleTypes.Add(new StringComparisonRuleType(new Guid(FileExtension), "Extension", "Compares the file extension, without its dot.", MatchLevels.Equal, file => file.Extension.TrimStart('.')));
            ruleTypes.Add(new StringComparisonRuleType(new Guid(FilePath), "Path", "Compares the full path of the file.", MatchLevels.Equal, file => file.FullName));
            ruleTypes.Add(new StringComparisonRuleType(new Guid(FolderName), "Folder", "Compares the name of the folder that holds the file.", MatchLevels.Equal, file => Path.GetFileName(Path.GetDirectoryName(file.FullName))));
            ruleTypes.Add(new SizeRuleType(new Guid(FileSize)));
            ruleTypes.Add(new KindRuleType());
            ruleTypes.Add(new FilePropertyRuleType(new Guid(FileAttributes), "Attributes", "Checks the read-only, hidden, archive and compressed attributes."));
            ruleTypes.Add(new DateRuleType(new Guid(DateCreated), "Date created", "Compares the date the file was created.", file => file.CreationTime));
            ruleTypes.Add(new DateRuleType(new Guid(DateModified), "Date modified", "Compares the date the file was last written.", file => file.LastWriteTime));
            ruleTypes.Add(new DateRuleType(new Guid(DateAccessed), "Date accessed", "Compares the date the file was last opened.", file => file.LastAccessTime));
            ruleTypes.Add(new HasTagRule());
            ruleTypes.Add(new TagRule(new Guid(Title), "Title", "Compares the MP3 title tag.", info => info.Title));
            ruleTypes.Add(new TagRule(new Guid(Artist), "Artist", "Compares the MP3 artist tag.", info => info.Artist));
            ruleTypes.Add(new TagRule(new Guid(Album), "Album", "Compares the MP3 album tag.", info => info.Album));
            ruleTypes.Add(new TagRule(new Guid(Genre), "Genre", "Compares the MP3 genre tag.", info => info.Genre));
            ruleTypes.Add(new TrackRule());
            ruleTypes.Add(new YearRule());
        }

        public ICollection<IRuleType> RuleTypes
        {
            get { return ruleTypes; }
        }
    }
}
