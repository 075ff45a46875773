/*
 * Maps bracketed placeholder tags such as "<File Name>", "<EXIF Model>" or "<MP3 Artist>" to text
 * taken from one file path. Each concrete class supplies a FullName in angle brackets and a
 * Replace that first checks the key with IsMatching, then computes its value from the path string,
 * from EXIF data or from MP3 tag data. The abstract base derives Name by stripping the brackets
 * from FullName, and matching compares that Name with the stripped key, ignoring case. A key that
 * doesn't match throws. The EXIF tags turn any read failure into an empty string. The MP3 tags
 * build MP3Info and call ReadAll outside any guard, so failures there reach the caller. The path
 * tags let FileInfo and Path exceptions pass through.
 */
using System;
using Core.DynamicNamesFeatures.Commands;
using System.IO;
using Core.Services.EXIF;

namespace Core.DynamicNamesFeatures
{
    /// <summary>
    /// Yields the EXIF date part only, e.g. "2005:12:21 17:18:03" becomes "2005-12-21", which is
    /// valid in file names.
    /// </summary>
    public class DynamicExifDate : DynamicName
    {
        /// <summary>
        /// FullName is the form users type and see. Name and IsMatching are both derived from it,
        /// so editing this text changes which keys resolve to this tag.
        /// </summary>
        public override string FullName
        {
            get
            {
                return "<EXIF Date>";
            }
        }

        public override string Description
        {
            get
            {
                return "EXIF Date";
            }
        }

        /// <summary>
        /// Any extractor failure, such as a non-image file, yields an empty string rather than an
        /// exception.
        /// </summary>
        public override string Replace(string key, string fileName)
        {
            // The key check comes before any file access. A key meant for another tag therefore
            // fails fast with an exception instead of producing an empty value.
            if (!IsMatching(key))
            {
                throw new Exception(String.Format("<{0}> tag doesn't have a replacemente rule assigned to it.", key));
            }

            try
            {
                EXIFextractor extractor = new EXIFextractor(fileName, String.Empty, String.Empty);

                string rawDate = extractor.GetData("D");
                // An empty or null date returns early, so Split below only ever runs on a
                // non-empty string.
                if (String.IsNullOrEmpty(rawDate))
                {
                    return String.Empty;
                }

                //this can be fixed on EXIFExtractor, which does not return a correct <EXIF Date>
                //It returns strings like: 2005:12:21 17:18:03, should disconsider the hour
                return rawDate.Split(' ')[0].Replace(':', '-');
            }
            catch
            {
                // The bare catch covers the Split and Replace step as well as building the
                // extractor and reading the field.
                return String.Empty;
            }
        }
    }

    /// <summary>
    /// Like the other EXIF tags, read errors become an empty string.
    /// </summary>
    public class DynamicExifMaker : DynamicName
    {
        public override string FullName
        {
            get
            {
                return "<EXIF Maker>";
            }
        }

        public override string Description
        {
            get
            {
                return "EXIF Maker";
            }
        }

        /// <summary>
        /// GetData may itself return an empty value when the field is absent; callers treat that
        /// like a failure.
        /// </summary>
        public override string Replace(string key, string fileName)
        {
            if (!IsMatching(key))
            {
                throw new Exception(String.Format("<{0}> tag doesn't have a replacemente rule assigned to it.", key));
            }

            try
            {
                // Each call builds its own extractor from the path. Nothing is cached, so
                // resolving both Maker and Model for one file constructs two extractors.
                return new EXIFextractor(fileName, String.Empty, String.Empty).GetData("Maker");
            }
            catch
            {
                // As in DynamicExifDate, any exception from construction or lookup becomes an
                // empty string.
                return String.Empty;
            }
        }
    }

    /// <summary>
    /// Same shape as DynamicExifMaker. Only FullName, Description and the field key passed to
    /// GetData differ.
    /// </summary>
    public class DynamicExifModel : DynamicName
    {

        public override string FullName
        {
            get
            {
                return "<EXIF Model>";
            }
        }

        public override string Description
        {
            get
            {
                return "EXIF Model";
            }
        }

        public override string Replace(string key, string fileName)
        {
            if (!IsMatching(key))
            {
                throw new Exception(String.Format("<{0}> tag doesn't have a replacemente rule assigned to it.", key));
            }

            try
            {
                // Unlike DynamicExifDate, the value is neither checked nor reformatted, so
                // whatever GetData returns, null included, goes straight back to the caller.
                return new EXIFextractor(fileName, String.Empty, String.Empty).GetData("Model");
            }
            catch
            {
                return String.Empty;
            }
        }
    }

    /// <summary>
    /// Path-only tags never read the file's contents. They work on the path string, and FileInfo
    /// throws on an empty or malformed path; none of these classes catches that.
    /// </summary>
    public class DynamicFileExtension : DynamicName
    {
        public override string FullName
        {
            get
            {
                return "<File Extension>";
            }
        }

        public override string Description
        {
            get
            {
                return "File's Extension i.e.: .txt";
            }
        }

        public override string Replace(string key, string fileName)
        {
            if (!IsMatching(key))
            {
                throw new Exception("Invalid or missing argument (<file>).");
            }

            // Extension includes the leading dot, e.g. "song.mp3" gives ".mp3"; a name without a
            // dot gives an empty string.
            return new FileInfo(fileName).Extension;
        }
    }

    /// <summary>
    /// Yields the whole parent path. DynamicFileFolderName yields only its last segment.
    /// </summary>
    public class DynamicFileFolder : DynamicName
    {
        public override string FullName
        {
            get
            {
                return "<File Folder>";
            }
        }

        public override string Description
        {
            get
            {
                return "File's directory i.e: c:\\Windows\\testfile";
            }
        }

        public override string Replace(string key, string fileName)
        {
            if (!IsMatching(key))
            {
                throw new Exception("Invalid or missing argument (<file>).");
            }

            // Returns null for a root path such as "C:\", since it has no parent directory.
            return Path.GetDirectoryName(fileName);
        }
    }

    /// <summary>
    /// Returns the last directory segment of the path rather than the full folder path.
    /// </summary>
    public class DynamicFileFolderName : DynamicName
    {
        public override string FullName
        {
            get
            {
                return "<File Folder Name>";
            }
        }

        public override string Description
        {
            get
            {
                return "File's folder name i.e: testfile";
            }
        }

        /// <summary>
        /// FileInfo does not need the file to exist, so planned paths work too. A bare name such as
        /// "a.txt" resolves against the current directory, giving that directory's name.
        /// </summary>
        public override string Replace(string key, string fileName)
        {
            if (!IsMatching(key))
            {
                throw new Exception("Invalid or missing argument (<file>).");
            }

            // For "c:\Windows\testfile\a.txt" this yields "testfile".
            return new FileInfo(fileName).Directory.Name;
        }
    }

    /// <summary>
    /// Yields the file name without its directory or last extension.
    /// </summary>
    public class DynamicFileName : DynamicName
    {
        public override string FullName
        {
            get
            {
                return "<File Name>";
            }
        }

        public override string Description
        {
            get
            {
                return "File's Name withouth Extention i.e.: test";
            }
        }

        /// <summary>
        /// For "c:\Windows\test.txt" this gives "test". A name made only of an extension, such as
        /// ".config", gives an empty string.
        /// </summary>
        public override string Replace(string key, string fileName)
        {
            if (!IsMatching(key))
            {
                throw new Exception("Invalid or missing argument (<file>).");
            }

            // Only the last extension is dropped: "a.tar.gz" gives "a.tar".
            return Path.GetFileNameWithoutExtension(fileName);
        }
    }

    /// <summary>
    /// FullName "&lt;File&gt;" strips to "File". That is a separate Name from "File Name", because
    /// matching compares whole names, not prefixes.
    /// </summary>
    public class DynamicFullFileName : DynamicName
    {
        public override string FullName
        {
            get
            {
                return "<File>";
            }
        }

        public override string Description
        {
            get
            {
                return "File's full path i.e: c:\\Windows\\test.txt";
            }
        }

        public override string Replace(string key, string fileName)
        {
            if (!IsMatching(key))
            {
                throw new Exception("Invalid or missing argument (<file>).");
            }

            // The input path is returned unchanged, so it is only as absolute as the caller's
            // argument.
            return fileName;
        }
    }

    /// <summary>
    /// Every MP3 tag class follows one pattern: construct MP3Info for the path, call ReadAll, then
    /// return a single property. Only the property read sits inside the try.
    /// </summary>
    public class DynamicMp3Album : DynamicName
    {
        public override string FullName
        {
            get
            {
                return "<MP3 Album>";
            }
        }

        public override string Description
        {
            get
            {
                return "Retrieves a MP3's Album";
            }
        }

        public override string Replace(string key, string fileName)
        {
            if (!IsMatching(key))
            {
                throw new Exception(String.Format("<{0}> tag doesn't have a replacemente rule assigned to it.", key));
            }

            // ReadAll runs outside the try, so a failure reading the file still throws to the
            // caller; only the property read is guarded.
            Services.MP3.MP3Info mp3Info = new Services.MP3.MP3Info(fileName);
            mp3Info.ReadAll();

            try
            {
                // A null Album is returned as is. Only an exception from the getter is turned into
                // an empty string.
                return mp3Info.Album;
            }
            catch
            {
                return String.Empty;
            }
        }
    }

    public class DynamicMp3Artist : DynamicName
    {
        public override string FullName
        {
            get
            {
                return "<MP3 Artist>";
            }
        }

        public override string Description
        {
            get
            {
                return "Retrieves a MP3's Artist";
            }
        }

        public override string Replace(string key, string fileName)
        {
            if (!IsMatching(key))
            {
                throw new Exception(String.Format("<{0}> tag doesn't have a replacemente rule assigned to it.", key));
            }

            // Each MP3 tag builds its own MP3Info and calls ReadAll. Using several MP3 tags in one
            // name repeats that work once per tag.
            Services.MP3.MP3Info mp3Info = new Services.MP3.MP3Info(fileName);
            mp3Info.ReadAll();

            try
            {
                return mp3Info.Artist;
            }
            catch
            {
                return String.Empty;
            }
        }
    }

    public class DynamicMp3Genre : DynamicName
    {
        public override string FullName
        {
            get
            {
                return "<MP3 Genre>";
            }
        }

        public override string Description
        {
            get
            {
                return "Retrieves a MP3's Genre";
            }
        }

        public override string Replace(string key, string fileName)
        {
            if (!IsMatching(key))
            {
                throw new Exception(String.Format("<{0}> tag doesn't have a replacemente rule assigned to it.", key));
            }

            Services.MP3.MP3Info mp3Info = new Services.MP3.MP3Info(fileName);
            mp3Info.ReadAll();

            try
            {
                return mp3Info.Genre;
            }
            catch
            {
                return String.Empty;
            }
        }
    }

    public class DynamicMp3Title : DynamicName
    {
        public override string FullName
        {
            get
            {
                return "<MP3 Title>";
            }
        }

        public override string Description
        {
            get
            {
                return "Retrieves a MP3's Title";
            }
        }

        public override string Replace(string key, string fileName)
        {
            if (!IsMatching(key))
            {
                throw new Exception(String.Format("<{0}> tag doesn't have a replacemente rule assigned to it.", key));
            }

            Services.MP3.MP3Info mp3Info = new Services.MP3.MP3Info(fileName);
            mp3Info.ReadAll();

            try
            {
                return mp3Info.Title;
            }
            catch
            {
                return String.Empty;
            }
        }
    }

    public class DynamicMp3Track : DynamicName
    {
        public override string FullName
        {
            get
            {
                return "<MP3 Track>";
            }
        }

        public override string Description
        {
            get
            {
                return "Retrieves a MP3's Track";
            }
        }

        public override string Replace(string key, string fileName)
        {
            if (!IsMatching(key))
            {
                throw new Exception(String.Format("<{0}> tag doesn't have a replacemente rule assigned to it.", key));
            }

            // Unlike the other MP3 tags, this one has no try at all. Any exception from
            // construction, ReadAll or the Track check reaches the caller.
            Services.MP3.MP3Info mp3Info = new Services.MP3.MP3Info(fileName);
            mp3Info.ReadAll();

            // -1 marks a missing track number and maps to an empty string so it never appears in a
            // name.
            if (mp3Info.Track == -1)
            {
                return String.Empty;
            }

            // Formatted with the default integer format, so track 7 gives "7", not "07".
            return mp3Info.Track.ToString();
        }
    }

    public class DynamicMp3Year : DynamicName
    {
        public override string FullName
        {
            get
            {
                return "<MP3 Year>";
            }
        }

        public override string Description
        {
            get
            {
                return "Retrieves a MP3's Year";
            }
        }

        public override string Replace(string key, string fileName)
        {
            if (!IsMatching(key))
            {
                throw new Exception(String.Format("<{0}> tag doesn't have a replacemente rule assigned to it.", key));
            }

            Services.MP3.MP3Info mp3Info = new Services.MP3.MP3Info(fileName);
            mp3Info.ReadAll();

            try
            {
                // Year is returned as the property holds it, with no parsing or validation.
                return mp3Info.Year;
            }
            catch
            {
                return String.Empty;
            }
        }
    }

    /// <summary>
    /// Base for every tag; a tag matches when the key equals Name, ignoring case and the angle
    /// brackets.
    /// </summary>
    public abstract class DynamicName : IHelper
    {
        /// <summary>
        /// Because both sides are stripped, "&lt;File Name&gt;", "File Name" and "file name" all
        /// match. Inner spaces still count, so "FileName" does not. The method is virtual, so a
        /// subclass can widen matching.
        /// </summary>
        public virtual bool IsMatching(string key)
        {
            // Passing true to String.Compare ignores case using the current culture's rules.
            return String.Compare(Name, Strip(key), true) == 0;
        }

        /// <summary>
        /// Receives a key that has passed IsMatching, plus the file path. It returns the text that
        /// replaces the tag, which may be empty.
        /// </summary>
        public abstract string Replace(string key, string fileName);

        public abstract string FullName
        {
            get;
        }

        public abstract string Description
        {
            get;
        }

        protected DynamicName()
        {
        }

        /// <summary>
        /// Recomputed from FullName on every read. This is the value that IsMatching and the
        /// service's tag lookups compare against.
        /// </summary>
        public string Name
        {
            get
            {
                return Strip(FullName);
            }
        }

        /// <summary>
        /// Removes every angle bracket, so "&lt;File Name&gt;" becomes "File Name".
        /// </summary>
        public static string Strip(string name)
        {
            // A null name throws NullReferenceException here, so IsMatching(null) throws rather
            // than returning false.
            return name.Replace("<", String.Empty).Replace(">", String.Empty);
        }
    }
}
