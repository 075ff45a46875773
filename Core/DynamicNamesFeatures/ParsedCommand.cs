using System;
using System.Collections.Generic;

namespace Core.DynamicNamesFeatures
{
    /// <summary>
    /// One instruction of a tag, written name(argument\;argument): the arguments are split on
    /// the escaped semicolon, since a plain one ends the instruction.
    /// </summary>
    internal class ParsedCommand
    {
        private readonly string _name;
        private readonly List<string> _arguments = new List<string>();

        public ParsedCommand(string instruction)
        {
            int open = instruction.IndexOf('(');
            int close = instruction.LastIndexOf(')');
            if (open == -1 || close < open)
            {
                _name = instruction.Trim();
                return;
            }

            _name = instruction.Substring(0, open).Trim();
            string arguments = instruction.Substring(open + 1, close - open - 1);
            if (arguments.Length > 0)
            {
                _arguments.AddRange(arguments.Split(new string[] { "\\;" }, StringSplitOptions.None));
            }
        }

        public string GetCommandName()
        {
            return _name;
        }

        public List<string> GetArguments()
        {
            return _arguments;
        }
    }
}
