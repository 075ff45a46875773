using System;
using System.IO;
using Common;
using Core;
using Interfaces;
using Xunit;

namespace FileOrganizer.Tests
{
    /// <summary>
    /// Each rule type as ActionEngine registers it, on files the test makes.
    /// </summary>
    public class RuleTypeTests : IDisposable
    {
        readonly string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "rules-" + Guid.NewGuid(), "docs")).FullName;
        readonly TypeManager types = new ActionEngine().RuleTypeManager;

        public void Dispose()
        {
            foreach (string file in Directory.GetFiles(folder))
                File.SetAttributes(file, FileAttributes.Normal);
            Directory.Delete(Path.GetDirectoryName(folder), true);
        }

        FileInfo NewFile(string name, int size = 10)
        {
            string file = Path.Combine(folder, name);
            File.WriteAllBytes(file, new byte[size]);
            return new FileInfo(file);
        }

        bool Matches(string ruleTypeId, string predicate, string value, FileInfo file, string unit = null)
        {
            return types.GetRuleType(new Guid(ruleTypeId)).IsMatching(new Rule { Predicate = predicate, Value = value, Unit = unit }, file);
        }

        bool IsValid(string ruleTypeId, string predicate, string value, MatchLevels level = MatchLevels.EXACT)
        {
            string message;
            return types.GetRuleType(new Guid(ruleTypeId)).IsValid(predicate, value, level, out message);
        }

        [Fact]
        public void NameExtensionPathAndFolderRulesCompareTheirText()
        {
            FileInfo file = NewFile("Report.final.TXT");

            Assert.True(Matches(RuleTypeFactory.FileName, "Equals", "report.final", file));
            Assert.False(Matches(RuleTypeFactory.FileName, "Contains", "draft", file));
            Assert.True(Matches(RuleTypeFactory.FileName, "Is Like", "rep.*", file));
            Assert.True(Matches(RuleTypeFactory.FileExtension, "Equals", "txt", file));
            Assert.False(Matches(RuleTypeFactory.FileExtension, "Equals", "log", file));
            Assert.True(Matches(RuleTypeFactory.FilePath, "Starts With", folder, file));
            Assert.False(Matches(RuleTypeFactory.FilePath, "Does Not Contain", "docs", file));
            Assert.True(Matches(RuleTypeFactory.FolderName, "Equals", "docs", file));
            Assert.False(Matches(RuleTypeFactory.FolderName, "Ends With", "x", file));

            Assert.True(IsValid(RuleTypeFactory.FileName, "Contains", "report", MatchLevels.PARTIAL));
            Assert.False(IsValid(RuleTypeFactory.FileName, "Contains", "a/b"));
            Assert.False(IsValid(RuleTypeFactory.FileExtension, "Equals", "txt", MatchLevels.PARTIAL));
        }

        [Fact]
        public void SizeRuleComparesInTheChosenUnit()
        {
            FileInfo file = NewFile("data.bin", 2048);

            Assert.True(Matches(RuleTypeFactory.FileSize, "Greater-Than", "1", file, "KB"));
            Assert.False(Matches(RuleTypeFactory.FileSize, "Less-Than", "1", file, "KB"));
            Assert.True(Matches(RuleTypeFactory.FileSize, "Equals", "2048", file, "Bytes"));
            // A file removed before its rules run matches no size rule.
            Assert.False(Matches(RuleTypeFactory.FileSize, "Greater-Than", "0", new FileInfo(Path.Combine(folder, "gone.bin")), "Bytes"));
            Assert.True(IsValid(RuleTypeFactory.FileSize, "Equals", "5"));
            Assert.False(IsValid(RuleTypeFactory.FileSize, "Equals", "five"));
            Assert.False(IsValid(RuleTypeFactory.FileSize, "Equals", "5", MatchLevels.REGEX));
        }

        [Fact]
        public void KindRuleKnowsImagesAndDocuments()
        {
            IRuleType kind = types.GetRuleType(new Guid("C9DD495B-7579-4cd7-B09F-E54AE9410258"));
            FileInfo image = NewFile("photo.png");
            string message;

            Assert.True(kind.IsMatching(new Rule { Predicate = "Is", Value = "Image" }, image));
            Assert.False(kind.IsMatching(new Rule { Predicate = "Is Not", Value = "Image" }, image));
            Assert.True(kind.IsMatching(new Rule { Predicate = "Is", Value = "Document" }, NewFile("notes.txt")));
            Assert.True(kind.IsValid("Is", "Image", new Common.Entities.FilePattern().MatchLevel, out message));
            Assert.False(kind.IsValid("Is", "Spaceship", MatchLevels.EXACT, out message));
        }

        [Fact]
        public void AttributesRuleReadsTheFileAttributes()
        {
            FileInfo file = NewFile("locked.txt");
            file.IsReadOnly = true;

            Assert.True(Matches(RuleTypeFactory.FileAttributes, "Is Read-Only", "Yes", file));
            Assert.False(Matches(RuleTypeFactory.FileAttributes, "Is Read-Only", "No", file));
            Assert.True(Matches(RuleTypeFactory.FileAttributes, "Is Read-Only", "Either", file));
            Assert.False(IsValid(RuleTypeFactory.FileAttributes, "Is Hidden", "Maybe"));
        }

        [Fact]
        public void DateRulesCompareCreatedModifiedAndAccessedDates()
        {
            FileInfo file = NewFile("old.txt");
            File.SetLastWriteTime(file.FullName, new DateTime(2020, 1, 1));
            File.SetLastAccessTime(file.FullName, new DateTime(2020, 6, 1));
            file.Refresh();

            Assert.True(Matches(RuleTypeFactory.DateModified, "Before", "2021-01-01", file));
            Assert.False(Matches(RuleTypeFactory.DateModified, "After", "2021-01-01", file));
            Assert.True(Matches(RuleTypeFactory.DateModified, "After Age", "1", file, "Years"));
            Assert.True(Matches(RuleTypeFactory.DateAccessed, "After", "2020-03-01", file));
            Assert.False(Matches(RuleTypeFactory.DateAccessed, "Before", "2020-03-01", file));
            Assert.True(Matches(RuleTypeFactory.DateCreated, "Equals", file.CreationTime.ToString("o"), file));
            Assert.False(Matches(RuleTypeFactory.DateCreated, "After", DateTime.Now.AddDays(1).ToString("o"), file));
            Assert.False(IsValid(RuleTypeFactory.DateCreated, "After", "not a date"));
        }

        [Fact]
        public void Mp3RulesReadTheTags()
        {
            FileInfo song = NewFile("song.mp3", 0);
            using (FileStream stream = song.OpenWrite())
            {
                // Ten silent MPEG-1 layer III frames, 128 kbit/s at 44.1 kHz.
                for (int i = 0; i < 10; i++)
                {
                    byte[] frame = new byte[417];
                    frame[0] = 0xFF; frame[1] = 0xFB; frame[2] = 0x90; frame[3] = 0x64;
                    stream.Write(frame, 0, frame.Length);
                }
            }
            using (TagLib.File tagged = TagLib.File.Create(song.FullName))
            {
                tagged.Tag.Title = "Morning Song";
                tagged.Tag.Performers = new[] { "The Band" };
                tagged.Tag.Album = "Daybreak";
                tagged.Tag.Genres = new[] { "Jazz" };
                tagged.Tag.Track = 3;
                tagged.Tag.Year = 2001;
                tagged.Save();
            }
            song.Refresh();
            FileInfo untagged = NewFile("plain.mp3");

            Assert.True(Matches("00000000-0000-0000-0000-000000000003", "=", "Tag", song));
            Assert.False(Matches("00000000-0000-0000-0000-000000000003", "=", "Tag", untagged));
            Assert.False(Matches("00000000-0000-0000-0000-000000000003", "!=", "Tag", new FileInfo(Path.Combine(folder, "gone.mp3"))));
            Assert.True(Matches(RuleTypeFactory.Title, "contains", "morning", song));
            Assert.True(Matches(RuleTypeFactory.Artist, "=", "the band", song));
            Assert.True(Matches(RuleTypeFactory.Album, "starts with", "Day", song));
            Assert.False(Matches(RuleTypeFactory.Genre, "=", "Rock", song));
            Assert.True(Matches("00000000-0000-0000-0000-000000000002", "=", "3", song));
            Assert.True(Matches("00000000-0000-0000-0000-000000000001", ">", "2000", song));
            Assert.False(Matches("00000000-0000-0000-0000-000000000001", "<", "2000", song));
            Assert.False(IsValid("00000000-0000-0000-0000-000000000002", "=", "third"));
        }
    }
}
