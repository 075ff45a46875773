/*
 * Resolves tags such as "<File Name>" or "<File Name(Prefix(x))>" into concrete text for one file,
 * and validates paths and names that contain tags. The constructor fills a fixed, ordered list of
 * tag objects and a list of operations, and also indexes the operations by lower-cased name. A tag
 * string is split into a bare name, which picks the first DynamicName whose IsMatching accepts it,
 * and a parenthesised, semicolon-separated list of instructions. The tag's value is computed
 * first, then each instruction's operation is applied in turn. ReplaceTokens and ReplacePathTokens
 * locate tags with TagRegex. The IsValid methods run a pattern check, then TryValidateTag confirms
 * each tag, operation name and argument list.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.IO;

namespace Core.DynamicNamesFeatures
{
    public class DynamicNamesService
    {
        /// <summary>
        /// Tags in lookup order. Only Initialize fills this list.
        /// </summary>
        private readonly List<DynamicName> _dynamicNames = new List<DynamicName>();
        private readonly List<CommandBase> _operations = new List<CommandBase>();
        /// <summary>
        /// Holds the same objects as _operations, keyed by lower-cased Name. Both must be filled
        /// together, because GetOperations lists from the list while lookups use the dictionary.
        /// </summary>
        private readonly Dictionary<string, CommandBase> _operationsDict = new Dictionary<string, CommandBase>();

        public DynamicNamesService()
        {
            Initialize();
        }

        /// <summary>
        /// Lookup walks this list in order and the first match wins, so two tags with the same
        /// Name would shadow each other.
        /// </summary>
        private void Initialize()
        {
            _dynamicNames.Add(new DynamicFileName());
            _dynamicNames.Add(new DynamicFullFileName());
            _dynamicNames.Add(new DynamicFileExtension());
            _dynamicNames.Add(new DynamicFileFolder());
            _dynamicNames.Add(new DynamicFileFolderName());
            _dynamicNames.Add(new DateTimeDynamicName());
            _dynamicNames.Add(new FileCreationTimeName());
            _dynamicNames.Add(new DynamicGuid());
            _dynamicNames.Add(new FileTimeDynamicName());
            _dynamicNames.Add(new DynamicDateNowDay());
            _dynamicNames.Add(new DynamicDateNowMonth());
            _dynamicNames.Add(new DynamicDateNowYear());
            _dynamicNames.Add(new DynamicDateCreationDay());
            _dynamicNames.Add(new DynamicDateCreationMonth());
            _dynamicNames.Add(new DynamicDateCreationYear());
            _dynamicNames.Add(new DynamicDateAccessedDay());
            _dynamicNames.Add(new DynamicDateAccessedMonth());
            _dynamicNames.Add(new DynamicDateAccessedYear());
            _dynamicNames.Add(new DynamicDateModifiedDay());
            _dynamicNames.Add(new DynamicDateModifiedMonth());
            _dynamicNames.Add(new DynamicDateModifiedYear());
            _dynamicNames.Add(new DynamicMp3Album());
            _dynamicNames.Add(new DynamicMp3Artist());
            _dynamicNames.Add(new DynamicMp3Title());
            _dynamicNames.Add(new DynamicMp3Genre());
            _dynamicNames.Add(new DynamicMp3Track());
            _dynamicNames.Add(new DynamicMp3Year());
            _dynamicNames.Add(new DynamicExifDate());
            _dynamicNames.Add(new DynamicExifMaker());
            _dynamicNames.Add(new DynamicExifModel());

            _operations.Add(new ReplaceCommand());
            _operations.Add(new RemoveCommand());
            _operations.Add(new RegexNameProvider());
            _operations.Add(new RegexExtractCommand());
            _operations.Add(new SuffixCommand());
            _operations.Add(new PrefixCommand());
            _operations.Add(new EmptyCommand());

            foreach (CommandBase op in _operations)
            {
                // Operation names are keyed in lower case so lookups are case-insensitive; a
                // duplicate name would throw here.
                _operationsDict.Add(op.Name.ToLower(), op);
            }
        }

        /// <summary>
        /// Matches "&lt;", then one or more non-"&gt;" characters, then either the first "&gt;" or
        /// a lazily matched parenthesised group. For "&lt;File Name(Prefix(x))&gt;" the greedy run
        /// stops before "&gt;", so the whole tag is matched.
        /// </summary>
        public static string TagRegex
        {
            get
            {
                //sample: <file>
                return @"(<[^>]+(>|\(.*?\)))"; 
            }
        }

        /// <summary>
        /// Requires a root such as "C:\" or "/". Each later segment is either a tag or a run of
        /// characters without &lt;&gt;:"/\|?* and may end in a separator. The tail is optional, so
        /// "C:\" alone matches.
        /// </summary>
        private static string GetValidDirectoryRegex()
        {
            return String.Format(@"^([a-zA-Z]:\\|/)((({0}|[^<>:""/\\|?*]+)[\\/]?)+)?$", TagRegex);
        }

        private static string GetValidFileNameRegex()
        {
            // The segment rule is the same as for directories, but the root is optional and an
            // optional final ".ext" may contain the listed punctuation. The doubled braces are
            // String.Format escapes that become literal braces in the pattern.
            return String.Format(@"^([a-zA-Z]:\\|/)?((({0}|[^<>:""/\\|?*]+)[\\/]?)+)(\.([a-zA-Z0-9%^\{{\}}\'\-_!#£$£%&()@~¬`;\[\]=+,\.]+))?$", TagRegex);
        }

        /// <summary>
        /// Returns the live list in the order Initialize added the operations.
        /// </summary>
        internal IEnumerable<CommandBase> GetOperations()
        {
            return _operations;
        }

        public IEnumerable<DynamicName> Tags
        {
            get
            {
                return _dynamicNames;
            }
        }

        /// <summary>
        /// Checks run in order: tag name, then each instruction's name, then its arguments. The
        /// first failure sets message and returns false. For example, "&lt;File Name(Nope(1))&gt;"
        /// passes the name check and fails with "No such operation: Nope."
        /// </summary>
        internal bool TryValidateTag(string tag, out string message)
        {
            string tagName = ExtractTagName(tag);
            bool isValid = false;
            foreach (DynamicName dn in _dynamicNames)
            {
                if (dn.IsMatching(tagName))
                {
                    isValid = true;
                    break;
                }
            }

            if(!isValid)
            {
                message = string.Format("A tag called {0} doesn't exist. Please make sure you entered the correct data and try again.", tagName); 
                return false;
            }

            // A tag with no "(" yields an empty list, so a plain tag is valid once its name
            // matches.
            List<ParsedCommand> instructions = ExtractInstructions(tag);
            CommandBase op;
            foreach (ParsedCommand instruction in instructions)
            {
                if (!_operationsDict.TryGetValue(instruction.GetCommandName().ToLower(), out op))
                {
                    message = string.Format("No such operation: {0}.", instruction.GetCommandName());
                    return false;
                }

                if (!op.IsValidInstruction(instruction.GetArguments(), out message))
                {
                    return false;
                }
            }

            message = string.Empty;
            return true;
        }

        /// <summary>
        /// throwOnEmptyData tests the raw tag value before any instruction runs. An instruction
        /// that later empties the value does not trigger the exception.
        /// </summary>
        internal string ReplaceTag(string tag, string fileName, bool throwOnEmptyData)
        {
            List<ParsedCommand> instructions = ExtractInstructions(tag);
            string tagName = ExtractTagName(tag);

            foreach (DynamicName dn in _dynamicNames)
            {
                if (dn.IsMatching(tagName))
                {
                    // The tag's value is computed first, then each operation is applied in the
                    // order written.
                    string rep = dn.Replace(tagName, fileName);
                    
                    if (throwOnEmptyData && string.IsNullOrEmpty(rep))
                    {
                        throw new MissingDataExtractorValueException(string.Format("Data retrieved from {0} is not sufficient for this task.", dn.FullName));
                    }

                    foreach (ParsedCommand instruction in instructions)
                    {
                        rep = Replace(rep, instruction);
                    }

                    return rep;
                }
            }

            //should never come here
            return string.Empty;
        }

        /// <summary>
        /// open is the first "(" and close is the last ")". For "&lt;File
        /// Name(Prefix(a);Suffix(b))&gt;" the inner text "Prefix(a);Suffix(b)" splits into two
        /// instructions. Using the last ")" keeps nested argument parentheses intact.
        /// </summary>
        private List<ParsedCommand> ExtractInstructions(string tag)
        {
            List<ParsedCommand> list = new List<ParsedCommand>();
            //find operation "tag(op(2))";
            int open = tag.IndexOf('(');
            if (open == -1)
            {
                return list;
            }

            int close = tag.LastIndexOf(')');
            // With no closing parenthesis the argument list runs up to the first '>'.
            if (close == -1)
            {
                close = tag.IndexOf('>');
            }

            // open > close happens when the only ")" or ">" comes before the first "(". No
            // instructions are returned in that case.
            if (close == -1 || open > close)
            {
                //invalid operation
                return list;
            }

            // Escaped semicolons are hidden behind a placeholder so the split below only breaks on
            // unescaped ones; they are restored with the backslash.
            string strInstructions = tag.Substring(open + 1, close - open - 1).Replace("\\;", "XXX__SEMICOLLON__XXX");
            string[] extractedInstructions = strInstructions.Split(';');

            foreach (string segment in extractedInstructions)
            {
                string instruction = segment.Replace("XXX__SEMICOLLON__XXX", "\\;");
                // Blank segments, such as from a trailing ';', are skipped.
                if (!String.IsNullOrEmpty(instruction.Trim(' ')))
                {
                    list.Add(new ParsedCommand(instruction));
                }
            }

            return list;
        }

        /// <summary>
        /// Takes everything before the first "(" except the first character and trailing spaces. A
        /// tag with no "(" is returned unchanged, brackets included, which IsMatching strips
        /// anyway.
        /// </summary>
        private string ExtractTagName(string tag)
        {
            int open = tag.IndexOf('(');
            if (open == -1)
            {
                return tag;
            }

            // Rebuilds the bare tag, e.g. "<File Name (Prefix(x))" becomes "<File Name>".
            return "<" + tag.Substring(1, open - 1).TrimEnd(' ') + ">";
        }

        /// <summary>
        /// ReplaceTag does no validation of its own, so an unknown operation name is only caught
        /// here. It surfaces as a plain Exception naming the operation.
        /// </summary>
        private string Replace(string data, ParsedCommand instruction)
        {
            CommandBase op;
            try
            {
                // The dictionary indexer throws KeyNotFoundException for a missing name, and the
                // catch rewraps it.
                op = _operationsDict[instruction.GetCommandName().ToLower()];
            }
            catch
            {
                throw new Exception(string.Format("Invalid instruction name {0}.", instruction.GetCommandName()));
            }

            return op.Apply(data, instruction.GetArguments());
        }

        /// <summary>
        /// Matches are found once, on the original input. Tag-like text inside an inserted value is
        /// not resolved as a new tag, but a later match's Replace can still change it if the text
        /// is identical.
        /// </summary>
        public string ReplaceTokens(string stringToConvert, string fileName)
        {
            string newString = stringToConvert;

            Regex rex = new Regex(TagRegex);
            MatchCollection matches = rex.Matches(stringToConvert);

            foreach (Match match in matches)
            {
                // false lets a tag resolve to empty text here instead of throwing.
                string rep = ReplaceTag(match.Value, fileName, false);
                // Replace swaps every copy of the match text, so a tag repeated in the string is
                // resolved more than once with the same result.
                newString = newString.Replace(match.Value, rep);
            }

            return newString;
        }

        /// <summary>
        /// forceNoEmptyDataExtractors is passed on as throwOnEmptyData, so with true an empty tag
        /// value aborts the whole path.
        /// </summary>
        public string ReplacePathTokens(string pathToConvert, string fileName, bool forceNoEmptyDataExtractors = false)
        {
            string newString = pathToConvert;

            Regex rex = new Regex(TagRegex);
            MatchCollection matches = rex.Matches(newString);

            foreach (Match match in matches)
            {
                string rep = ReplaceTag(match.Value, fileName, forceNoEmptyDataExtractors);
                // Characters illegal in paths are trimmed from both ends of each value so tag data
                // cannot add separators at the edges.
                rep = rep.Trim('/', '\\', '*', '?', ':', '"', '<', '>', '|');
                newString = newString.Replace(match.Value, rep);
            }

            //fix some common mistakes:
            bool startsWithNetworkData = newString.StartsWith(@"\\"); //yes, that means \\192.168.0.2
            // Trailing backslashes are removed, so "C:\Out\" becomes "C:\Out".
            newString = newString.TrimEnd('\\');
            newString.TrimStart('\\');

            // One pass replaces non-overlapping pairs only, so four backslashes become two after
            // the first pass and one after the second.
            while (newString.Contains(@"\\")) //replace all double slashes if any
            {
                newString = newString.Replace(@"\\", @"\");
            }

            // Puts one backslash back in front of the collapsed "\server\share" to restore the
            // leading "\\".
            if (startsWithNetworkData)
            {
                newString = String.Format(@"\{0}", newString);
            }

            return newString;
        }

        /// <summary>
        /// Checks run in order: the character pattern, then existence, then each tag. Existence is
        /// checked only when there are no tags and creating the directory is not allowed.
        /// </summary>
        public bool IsValidDirectory(string targetFolder, bool allowCreateDirectory, out string message)
        {
            Regex rex = new Regex(GetValidDirectoryRegex());
            // A trailing backslash is appended because the pattern expects each segment to end
            // with one.
            string folderWithBackslash = targetFolder.EndsWith(@"\") ? targetFolder : String.Format(@"{0}\", targetFolder);
            if (!rex.IsMatch(folderWithBackslash))
            {
                message = "Directory name contains invalid characters";
                return false;
            }

            rex = new Regex(TagRegex);
            MatchCollection matches = rex.Matches(targetFolder);
            // Existence is checked only for literal paths; folders containing tags are not known
            // until files are processed.
            if (matches.Count == 0 && !allowCreateDirectory && !Directory.Exists(targetFolder))
            {
                message = "The target directory doesn't exist";
                return false;
            }

            foreach (Match match in matches)
            {
                if (!TryValidateTag(match.Value, out message))
                {
                    return false;
                }
            }

            message = string.Empty;
            return true;
        }

        /// <summary>
        /// The pattern check is followed by tag validation. The file's existence is never checked.
        /// </summary>
        public bool IsValidFile(string fileName, out string message)
        {
            Regex rex = new Regex(GetValidFileNameRegex());
            if (!rex.IsMatch(fileName))
            {
                message = "File name doesn't match %DRIVE%:\\%PATH%\\%FILE_NAME%.%EXTENSION%";
                return false;
            }

            //at the same time, the user can have tags in it
            return IsValidText(fileName, out message);
        }

        /// <summary>
        /// Text with no tags is always valid. Otherwise the first tag that fails TryValidateTag
        /// supplies the returned message.
        /// </summary>
        public bool IsValidText(string text, out string message)
        {
            Regex rex = new Regex(TagRegex);
            MatchCollection matches = rex.Matches(text);

            foreach (Match match in matches)
            {
                if (!TryValidateTag(match.Value, out message))
                {
                    return false;
                }
            }

            message = string.Empty;
            return true;
        }

        /// <summary>
        /// Lookup ignores case and returns null when no operation has that name. A null opName
        /// throws at ToLower.
        /// </summary>
        internal CommandBase FindOperationByName(string opName)
        {
            CommandBase op;
            _operationsDict.TryGetValue(opName.ToLower(), out op);
            return op;
        }
    }
}
