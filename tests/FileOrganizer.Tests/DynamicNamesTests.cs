using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using Core.DynamicNamesFeatures;
using Core.Services;
using Xunit;

namespace FileOrganizer.Tests
{
    public class DynamicNamesTests : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "tokens-" + Guid.NewGuid().ToString("N"));
        readonly DynamicNamesService names;

        public DynamicNamesTests()
        {
            Directory.CreateDirectory(dir);
            // As ActionEngine registers it; the actions resolve it from the locator.
            ServiceLocator.Register(new DynamicNamesService());
            names = ServiceLocator.Resolve<DynamicNamesService>();
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        string MakeFile(string name, byte[] content)
        {
            string path = Path.Combine(dir, name);
            File.WriteAllBytes(path, content);
            return path;
        }

        [Fact]
        public void FileTagsWithCommandChains()
        {
            string file = MakeFile("My Song 12.txt", new byte[1]);

            Assert.Equal("xMy Tune 12_end", names.ReplaceTokens(@"<File Name(RE(Song\;Tune);PREFIX(x);SUFFIX(_end))>", file));
            Assert.Equal("My  12", names.ReplaceTokens(@"<File Name(SP(Song))>", file));
            Assert.Equal("Song", names.ReplaceTokens(@"<File Name(EXT([a-z]);REGEX(^y\;S))>", file));
            Assert.Equal("My Song ##", names.ReplaceTokens(@"<File Name(REGEX([0-9]\;#))>", file));
            Assert.Equal("[]", names.ReplaceTokens(@"[<File Name(EMPTY)>]", file));
            Assert.Equal("txt", names.ReplaceTokens(@"<File Extension(RE(.\;))>", file));
            Assert.Equal(dir, names.ReplaceTokens("<File Folder>", file));
            Assert.Equal(file, names.ReplaceTokens("<File>", file));
            Assert.Equal("tokens", names.ReplaceTokens("<File Folder Name(EXT(^[a-z]+))>", file));
        }

        [Fact]
        public void ReplacePathTokensBuildsOnePathFromTags()
        {
            string file = MakeFile("report.pdf", new byte[1]);

            Assert.Equal(@"C:\out\.pdf\report", names.ReplacePathTokens(@"C:\out\<File Extension>\\<File Name(SUFFIX(?))>\", file));
        }

        [Fact]
        public void DateAndGuidTags()
        {
            string file = MakeFile("a.txt", new byte[1]);
            DateTime created = File.GetCreationTime(file);

            Assert.Equal(created.ToString(), names.ReplaceTokens("<Created>", file));
            Guid guid;
            Assert.True(Guid.TryParse(names.ReplaceTokens("<GUID(SUFFIX(x))>", file).TrimEnd('x'), out guid));

            // The hidden tag names answer to their placeholder text.
            string creationDay = names.Tags.OfType<DynamicDateCreationDay>().Single().FullName;
            string nowYear = names.Tags.OfType<DynamicDateNowYear>().Single().FullName;
            Assert.Equal(created.Day + "-" + DateTime.Now.Year, names.ReplaceTokens("<" + creationDay + ">-<" + nowYear + ">", file));

            // {MP3Date} gives the current time, as its description says.
            Assert.Equal(DateTime.Now.Year.ToString(), names.ReplaceTokens("<{MP3Date}:yyyy>", file));
            Assert.Contains("current date", names.Tags.Single(t => t.FullName == "{MP3Date}").Description);
        }

        [Fact]
        public void Mp3Tags()
        {
            string song = MakeMp3("song.mp3", true);

            Assert.Equal("07 Tune by Band on Record (Rock, 1999)",
                names.ReplaceTokens(@"<MP3 Track(PREFIX(0))> <MP3 Title> by <MP3 Artist> on <MP3 Album> (<MP3 Genre>, <MP3 Year>)", song));

            string untagged = MakeMp3("untagged.mp3", false);
            Assert.Equal("", names.ReplaceTokens("<MP3 Track><MP3 Title>", untagged));
            string text = MakeFile("notes.txt", new byte[10]);
            Assert.Equal("", names.ReplaceTokens("<MP3 Title>", text));
            Assert.Throws<MissingDataExtractorValueException>(() => names.ReplacePathTokens(@"C:\out\<MP3 Title>", text, true));
        }

        [Fact]
        public void ExifTags()
        {
            string photo = MakeFile("photo.jpg", MakeJpeg("Maker", "Cam 1", "2005:12:21 17:18:03"));

            Assert.Equal(@"2005-12-21\Maker\xCam 1", names.ReplaceTokens(@"<EXIF Date>\<EXIF Maker>\<EXIF Model(PREFIX(x))>", photo));
            Assert.Equal("", names.ReplaceTokens("<EXIF Date><EXIF Model>", MakeFile("notes.txt", new byte[10])));
        }

        [Fact]
        public void ValidationRefusesUnknownTagsCommandsAndArgumentCounts()
        {
            string message;

            Assert.True(names.IsValidText(@"<File Name(RE(a\;b);prefix(x))> <GUID>", out message));
            Assert.False(names.IsValidText("<File Name> <Nope>", out message));
            Assert.Contains("A tag called <Nope> doesn't exist", message);
            Assert.False(names.IsValidText("<File Name(FOO(x))>", out message));
            Assert.Equal("No such operation: FOO.", message);
            Assert.False(names.IsValidText("<File Name(PREFIX(a\\;b))>", out message));
            Assert.StartsWith("PREFIX takes 1 parameter(s), not 2.", message);

            Assert.True(names.IsValidDirectory(@"C:\out\<File Extension(SUFFIX(s))>", false, out message));
            Assert.False(names.IsValidDirectory(@"C:\out\<Nope>", true, out message));
            Assert.Contains("A tag called <Nope> doesn't exist", message);
            Assert.False(names.IsValidDirectory(@"C:\out\<File Name(FOO)>", true, out message));
            Assert.Equal("No such operation: FOO.", message);
            Assert.False(names.IsValidDirectory(@"C:\out\a|b", true, out message));
            Assert.Equal("Directory name contains invalid characters", message);
        }

        /// <summary>
        /// A few silent MPEG-1 layer III frames (128 kbit/s, 44.1 kHz), tagged by TagLib# when asked.
        /// </summary>
        string MakeMp3(string name, bool tagged)
        {
            byte[] data = new byte[417 * 4];
            for (int i = 0; i < data.Length; i += 417)
            {
                data[i] = 0xFF; data[i + 1] = 0xFB; data[i + 2] = 0x90;
            }
            string path = MakeFile(name, data);
            if (tagged)
            {
                using (TagLib.File mp3 = TagLib.File.Create(path))
                {
                    mp3.Tag.Title = "Tune";
                    mp3.Tag.Performers = new[] { "Band" };
                    mp3.Tag.Album = "Record";
                    mp3.Tag.Genres = new[] { "Rock" };
                    mp3.Tag.Year = 1999;
                    mp3.Tag.Track = 7;
                    mp3.Save();
                }
            }
            return path;
        }

        /// <summary>
        /// A small JPEG with an EXIF block (APP1) holding Make, Model and DateTimeOriginal.
        /// </summary>
        static byte[] MakeJpeg(string maker, string model, string date)
        {
            byte[] jpeg;
            using (Bitmap bitmap = new Bitmap(8, 8))
            using (MemoryStream stream = new MemoryStream())
            {
                bitmap.Save(stream, ImageFormat.Jpeg);
                jpeg = stream.ToArray();
            }

            byte[][] texts = { Encoding.ASCII.GetBytes(maker + "\0"), Encoding.ASCII.GetBytes(model + "\0"), Encoding.ASCII.GetBytes(date + "\0") };
            MemoryStream tiff = new MemoryStream();
            BinaryWriter w = new BinaryWriter(tiff);
            int data = 8 + (2 + 3 * 12 + 4) + (2 + 12 + 4);
            w.Write(new byte[] { 0x49, 0x49, 0x2A, 0 });
            w.Write(8);
            w.Write((ushort)3);
            WriteAsciiEntry(w, 0x010F, texts[0].Length, data);
            WriteAsciiEntry(w, 0x0110, texts[1].Length, data + texts[0].Length);
            w.Write((ushort)0x8769); w.Write((ushort)4); w.Write(1); w.Write(8 + 2 + 3 * 12 + 4);
            w.Write(0);
            w.Write((ushort)1);
            WriteAsciiEntry(w, 0x9003, texts[2].Length, data + texts[0].Length + texts[1].Length);
            w.Write(0);
            foreach (byte[] text in texts)
            {
                w.Write(text);
            }

            int length = 2 + 6 + (int)tiff.Length;
            MemoryStream result = new MemoryStream();
            result.Write(jpeg, 0, 2);
            result.Write(new byte[] { 0xFF, 0xE1, (byte)(length >> 8), (byte)length, 0x45, 0x78, 0x69, 0x66, 0, 0 }, 0, 10);
            tiff.WriteTo(result);
            result.Write(jpeg, 2, jpeg.Length - 2);
            return result.ToArray();
        }

        static void WriteAsciiEntry(BinaryWriter w, int id, int count, int offset)
        {
            w.Write((ushort)id);
            w.Write((ushort)2);
            w.Write(count);
            w.Write(offset);
        }
    }
}
