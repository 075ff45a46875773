/*
 * Sorts a file into one kind by its extension, then answers whether a rule's "Is" or "Is Not"
 * holds for that kind. IsMatching maps the rule's value to one of the private extension tests and
 * applies the operator to the result. Each test compares FileInfo.Extension, ignoring case,
 * against a fixed list; the file's contents are never read, so a renamed file is judged by its new
 * extension. IsValid limits values to the option list and rejects patterned match levels for every
 * value except "Any".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Interfaces;
using System.IO;

namespace Core.RuleTypes
{
	/// <summary>
	/// Determines if a file matches a kind.
	/// </summary>
	public class KindRuleType : IRuleType
	{
		/// <summary>
		/// Needs no arguments because the id, name and description are fixed fields, unlike the
		/// other rule types, which receive them from the caller.
		/// </summary>
		public KindRuleType()
		{
			this.operators.Add("Is");
			this.operators.Add("Is Not");
			// These must match the case labels in IsMatching exactly; a different spelling or case
			// falls to the default branch.
			this.possibleValues.Add("Any");
			this.possibleValues.Add("Audio");
			this.possibleValues.Add("Document");
			this.possibleValues.Add("Executable");
			this.possibleValues.Add("Image");
			this.possibleValues.Add("Other");
			this.possibleValues.Add("Video");
		}

		List<string> operators = new List<string>();
		List<string> possibleValues = new List<string>();
		/// <summary>
		/// Every instance reports this same fixed ID.
		/// </summary>
		Guid id = new Guid("C9DD495B-7579-4cd7-B09F-E54AE9410258");
		string name = "Kind";
		string description = "Determines the specific kind of file: Image, Document, Audio, Video, or Executable.";
		#region IRuleType Members
		public ICollection<string> Operators
		{
			get { return operators; }
		}

		public string Category { get { return "File Properties"; } }

		public ValueTypes GetValueType(string predicate)
		{
			return ValueTypes.DiscreteOptions;
		}

		public ICollection<string> GetPossibleValues(string predicate)
		{
			return possibleValues;
		}


		public ICollection<string> GetUnits(string predicate)
		{
			return null;
		}

		public Guid ID
		{
			get { return id; }
		}
		public string Name
		{
			get { return name; }
		}
		public string Description
		{
			get { return description; }
		}

		public bool IsMatching(Rule rule, FileInfo file)
		{
			// Starts false so that an unrecognized value counts as not of the kind.
			bool fileIsOfKind = false;

			switch (rule.Value)
			{
				case "Any":
					fileIsOfKind = true;
					break;
				case "Audio":
					fileIsOfKind = IsAudio(file);
					break;
				case "Document":
					fileIsOfKind = IsDocument(file);
					break;
				case "Executable":
					fileIsOfKind = IsExecutable(file);
					break;
				case "Image":
					fileIsOfKind = IsImage(file);
					break;
				case "Other":
					fileIsOfKind = IsOther(file);
					break;
				case "Video":
					fileIsOfKind = IsVideo(file);
					break;
				// An unknown value leaves the flag false, so "Is" rejects every file and "Is Not"
				// accepts every file.
				default:
					break;
			}

			// Example: for photo.JPG with value Image, IsImage returns true, so "Is" gives true
			// and "Is Not" gives false. Any other predicate returns false.
			if (rule.Predicate == "Is" && fileIsOfKind)
				return true;
			if (rule.Predicate == "Is Not" && !fileIsOfKind)
				return true;
			return false;
		}

		public bool IsValid(string ruleOperator, string value, MatchLevels patternMatchLevel, out string errorMessage)
		{
			// When the level is anything but Equal, only "Any" gets past this check. For example,
			// level On with value "Audio" is rejected here before the option list is consulted.
			if (patternMatchLevel != MatchLevels.Equal && value != "Any")
			{
				errorMessage = "'Is' and 'Is Not' work with any kind, but patterns make them useless.";
				return false;
			}
			// Membership is case-sensitive, since List.Contains uses default string equality.
			if (possibleValues.Contains(value))
			{
				errorMessage = string.Empty;
				return true;
			}
			else
			{
				errorMessage = "Kind Not Recognized.";
				return false;
			}
		}
		#endregion

		#region private methods
		/// <summary>
		/// Includes playlist formats such as .m3u and .pls. Because .mp2 is also in IsVideo, such a
		/// file is both Audio and Video, and "Is Not" is false for either kind.
		/// </summary>
		private bool IsAudio(FileInfo file)
		{
			// Extension includes the leading dot, and the ignore-case flag lets song.MP3 match. A
			// file with no extension has an empty Extension and matches nothing here.
			return string.Compare(file.Extension, ".aiff", true) == 0 ||
					string.Compare(file.Extension, ".m3u", true) == 0 ||
					string.Compare(file.Extension, ".m4u", true) == 0 ||
					string.Compare(file.Extension, ".mid", true) == 0 ||
					string.Compare(file.Extension, ".mp2", true) == 0 ||
					string.Compare(file.Extension, ".mp3", true) == 0 ||
					string.Compare(file.Extension, ".mpa", true) == 0 ||
					string.Compare(file.Extension, ".mpga", true) == 0 ||
					string.Compare(file.Extension, ".ogg", true) == 0 ||
					string.Compare(file.Extension, ".pls", true) == 0 ||
					string.Compare(file.Extension, ".ra", true) == 0 ||
					string.Compare(file.Extension, ".ram", true) == 0 ||
					string.Compare(file.Extension, ".rmi", true) == 0 ||
					string.Compare(file.Extension, ".snd", true) == 0 ||
					string.Compare(file.Extension, ".wav", true) == 0 ||
					string.Compare(file.Extension, ".wax", true) == 0 ||
					string.Compare(file.Extension, ".wm", true) == 0 ||
					string.Compare(file.Extension, ".wma", true) == 0 ||
					string.Compare(file.Extension, ".aif", true) == 0 ||
					string.Compare(file.Extension, ".au", true) == 0 ||
					string.Compare(file.Extension, ".m3url", true) == 0 ||
					string.Compare(file.Extension, ".ramx", true) == 0 ||
					string.Compare(file.Extension, ".sd2", true) == 0 ||
					string.Compare(file.Extension, ".wv", true) == 0 ||
					string.Compare(file.Extension, ".aac", true) == 0 ||
					string.Compare(file.Extension, ".mka", true) == 0;
		}

		/// <summary>
		/// Besides office and text formats, this list treats archives (.zip, .7z, .tar, .gz),
		/// source code (.cs, .java, .py) and scripts (.bat, .sh) as documents. Only the last
		/// dot-separated part counts, so data.tar.gz is judged by .gz alone and lands here.
		/// </summary>
		private bool IsDocument(FileInfo file)
		{
			// Some entries overlap other kinds: .eps and .ps also match IsImage, and .py and .xls
			// also match IsExecutable, so one file can satisfy several kinds.
			return string.Compare(file.Extension, ".7z", true) == 0 ||
					string.Compare(file.Extension, ".arc", true) == 0 ||
					string.Compare(file.Extension, ".asp", true) == 0 ||
					string.Compare(file.Extension, ".bat", true) == 0 ||
					string.Compare(file.Extension, ".bz2", true) == 0 ||
					string.Compare(file.Extension, ".bzip2", true) == 0 ||
					string.Compare(file.Extension, ".c", true) == 0 ||
					string.Compare(file.Extension, ".cab", true) == 0 ||
					string.Compare(file.Extension, ".cc", true) == 0 ||
					string.Compare(file.Extension, ".cgi", true) == 0 ||
					string.Compare(file.Extension, ".chm", true) == 0 ||
					string.Compare(file.Extension, ".cpp", true) == 0 ||
					string.Compare(file.Extension, ".cs", true) == 0 ||
					string.Compare(file.Extension, ".css", true) == 0 ||
					string.Compare(file.Extension, ".csv", true) == 0 ||
					string.Compare(file.Extension, ".cxx", true) == 0 ||
					string.Compare(file.Extension, ".diff", true) == 0 ||
					string.Compare(file.Extension, ".doc", true) == 0 ||
					string.Compare(file.Extension, ".dot", true) == 0 ||
					string.Compare(file.Extension, ".eps", true) == 0 ||
					string.Compare(file.Extension, ".gz", true) == 0 ||
					string.Compare(file.Extension, ".ini", true) == 0 ||
					string.Compare(file.Extension, ".java", true) == 0 ||
					string.Compare(file.Extension, ".js", true) == 0 ||
					string.Compare(file.Extension, ".lhz", true) == 0 ||
					string.Compare(file.Extension, ".log", true) == 0 ||
					string.Compare(file.Extension, ".m", true) == 0 ||
					string.Compare(file.Extension, ".pdf", true) == 0 ||
					string.Compare(file.Extension, ".php", true) == 0 ||
					string.Compare(file.Extension, ".pl", true) == 0 ||
					string.Compare(file.Extension, ".properties", true) == 0 ||
					string.Compare(file.Extension, ".ps", true) == 0 ||
					string.Compare(file.Extension, ".py", true) == 0 ||
					string.Compare(file.Extension, ".rar", true) == 0 ||
					string.Compare(file.Extension, ".rtf", true) == 0 ||
					string.Compare(file.Extension, ".sh", true) == 0 ||
					string.Compare(file.Extension, ".sitx", true) == 0 ||
					string.Compare(file.Extension, ".tar", true) == 0 ||
					string.Compare(file.Extension, ".tex", true) == 0 ||
					string.Compare(file.Extension, ".txt", true) == 0 ||
					string.Compare(file.Extension, ".vcf", true) == 0 ||
					string.Compare(file.Extension, ".vcs", true) == 0 ||
					string.Compare(file.Extension, ".wpd", true) == 0 ||
					string.Compare(file.Extension, ".wri", true) == 0 ||
					string.Compare(file.Extension, ".w2k", true) == 0 ||
					string.Compare(file.Extension, ".xhtml", true) == 0 ||
					string.Compare(file.Extension, ".xml", true) == 0 ||
					string.Compare(file.Extension, ".xbm", true) == 0 ||
					string.Compare(file.Extension, ".xls", true) == 0 ||
					string.Compare(file.Extension, ".xlt", true) == 0 ||
					string.Compare(file.Extension, ".z", true) == 0 ||
					string.Compare(file.Extension, ".zip", true) == 0;
		}


		/// <summary>
		/// Covers binaries, libraries, disk images and several script and archive formats.
		/// </summary>
		private bool IsExecutable(FileInfo file)
		{
			// The || chain stops at the first extension that matches; the order changes only how
			// many comparisons run, not the result.
			return string.Compare(file.Extension, ".a", true) == 0 ||
					string.Compare(file.Extension, ".app", true) == 0 ||
					string.Compare(file.Extension, ".axd", true) == 0 ||
					string.Compare(file.Extension, ".bsh", true) == 0 ||
					string.Compare(file.Extension, ".com", true) == 0 ||
					string.Compare(file.Extension, ".cmd", true) == 0 ||
					string.Compare(file.Extension, ".cpgz", true) == 0 ||
					string.Compare(file.Extension, ".cpi", true) == 0 ||
					string.Compare(file.Extension, ".cpio", true) == 0 ||
					string.Compare(file.Extension, ".cpi.gz", true) == 0 ||
					string.Compare(file.Extension, ".dll", true) == 0 ||
					string.Compare(file.Extension, ".dmg", true) == 0 ||
					string.Compare(file.Extension, ".exe", true) == 0 ||
					string.Compare(file.Extension, ".hex", true) == 0 ||
					string.Compare(file.Extension, ".hqx", true) == 0 ||
					string.Compare(file.Extension, ".jar", true) == 0 ||
					string.Compare(file.Extension, ".jsp", true) == 0 ||
					string.Compare(file.Extension, ".lib", true) == 0 ||
					string.Compare(file.Extension, ".lzx", true) == 0 ||
					string.Compare(file.Extension, ".macbinary", true) == 0 ||
					string.Compare(file.Extension, ".mar", true) == 0 ||
					string.Compare(file.Extension, ".phtml", true) == 0 ||
					string.Compare(file.Extension, ".py", true) == 0 ||
					string.Compare(file.Extension, ".sav", true) == 0 ||
					string.Compare(file.Extension, ".s7z", true) == 0 ||
					string.Compare(file.Extension, ".so", true) == 0 ||
					string.Compare(file.Extension, ".srpm", true) == 0 ||
					string.Compare(file.Extension, ".token", true) == 0 ||
					string.Compare(file.Extension, ".tgz", true) == 0 ||
					string.Compare(file.Extension, ".vbs", true) == 0 ||
					string.Compare(file.Extension, ".war", true) == 0 ||
					string.Compare(file.Extension, ".xls", true) == 0;
		}

		/// <summary>
		/// Spans raster, vector and raw camera formats.
		/// </summary>
		private bool IsImage(FileInfo file)
		{
			// Each entry is compared as a whole string, so .jpeg and .jpg need separate entries
			// for both to match.
			return string.Compare(file.Extension, ".ai", true) == 0 ||
							string.Compare(file.Extension, ".cdr", true) == 0 ||
							string.Compare(file.Extension, ".bmp", true) == 0 ||
							string.Compare(file.Extension, ".eps", true) == 0 ||
							string.Compare(file.Extension, ".gif", true) == 0 ||
							string.Compare(file.Extension, ".jpeg", true) == 0 ||
							string.Compare(file.Extension, ".jpg", true) == 0 ||
							string.Compare(file.Extension, ".png", true) == 0 ||
							string.Compare(file.Extension, ".psp", true) == 0 ||
							string.Compare(file.Extension, ".pspimage", true) == 0 ||
							string.Compare(file.Extension, ".ps", true) == 0 ||
							string.Compare(file.Extension, ".pict", true) == 0 ||
							string.Compare(file.Extension, ".rif", true) == 0 ||
							string.Compare(file.Extension, ".tiff", true) == 0 ||
							string.Compare(file.Extension, ".tom", true) == 0 ||
							string.Compare(file.Extension, ".odf", true) == 0 ||
							string.Compare(file.Extension, ".raw", true) == 0 ||
							string.Compare(file.Extension, ".svg", true) == 0 ||
							string.Compare(file.Extension, ".psd", true) == 0 ||
							string.Compare(file.Extension, ".drw", true) == 0 ||
							string.Compare(file.Extension, ".dng", true) == 0 ||
							string.Compare(file.Extension, ".ptx", true) == 0 ||
							string.Compare(file.Extension, ".emf", true) == 0 ||
							string.Compare(file.Extension, ".pns", true) == 0 ||
							string.Compare(file.Extension, ".ico", true) == 0;
		}

		/// <summary>
		/// "Other" is decided by a single literal extension, not by exclusion from the other kinds,
		/// so a file missing from every list is not Other.
		/// </summary>
		private bool IsOther(FileInfo file)
		{
			return string.Compare(file.Extension, ".=ft", true) == 0;
		}

		/// <summary>
		/// Includes container formats such as .mkv, .mp4 and .avi, and .mp2, which is shared with
		/// IsAudio.
		/// </summary>
		private bool IsVideo(FileInfo file)
		{
			// The comparison ignores case as in the other helpers, so clip.MKV and clip.mkv both
			// match.
			return string.Compare(file.Extension, ".asf", true) == 0 ||
					string.Compare(file.Extension, ".asx", true) == 0 ||
					string.Compare(file.Extension, ".avi", true) == 0 ||
					string.Compare(file.Extension, ".dat", true) == 0 ||
					string.Compare(file.Extension, ".flv", true) == 0 ||
					string.Compare(file.Extension, ".lsf", true) == 0 ||
					string.Compare(file.Extension, ".lsx", true) == 0 ||
					string.Compare(file.Extension, ".mng", true) == 0 ||
					string.Compare(file.Extension, ".mov", true) == 0 ||
					string.Compare(file.Extension, ".mp2v", true) == 0 ||
					string.Compare(file.Extension, ".mpe", true) == 0 ||
					string.Compare(file.Extension, ".mpeg", true) == 0 ||
					string.Compare(file.Extension, ".mpeg2", true) == 0 ||
					string.Compare(file.Extension, ".mpg", true) == 0 ||
					string.Compare(file.Extension, ".mpg1", true) == 0 ||
					string.Compare(file.Extension, ".mpg2", true) == 0 ||
					string.Compare(file.Extension, ".mpv2", true) == 0 ||
					string.Compare(file.Extension, ".qt", true) == 0 ||
					string.Compare(file.Extension, ".mp2", true) == 0 ||
					string.Compare(file.Extension, ".ogv", true) == 0 ||
					string.Compare(file.Extension, ".swf", true) == 0 ||
					string.Compare(file.Extension, ".swfl", true) == 0 ||
					string.Compare(file.Extension, ".wmv", true) == 0 ||
					string.Compare(file.Extension, ".wmx", true) == 0 ||
					string.Compare(file.Extension, ".api", true) == 0 ||
					string.Compare(file.Extension, ".m2u", true) == 0 ||
					string.Compare(file.Extension, ".m2v", true) == 0 ||
					string.Compare(file.Extension, ".m4p", true) == 0 ||
					string.Compare(file.Extension, ".m1v", true) == 0 ||
					string.Compare(file.Extension, ".m4v", true) == 0 ||
					string.Compare(file.Extension, ".mpb", true) == 0 ||
					string.Compare(file.Extension, ".rv", true) == 0 ||
					string.Compare(file.Extension, ".viv", true) == 0 ||
					string.Compare(file.Extension, ".vob", true) == 0 ||
					string.Compare(file.Extension, ".mp4", true) == 0 ||
					string.Compare(file.Extension, ".wvx", true) == 0 ||
					string.Compare(file.Extension, ".xvid", true) == 0 ||
					string.Compare(file.Extension, ".mkv", true) == 0;
		}
		#endregion
	}
}
