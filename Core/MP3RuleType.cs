using System;
using System.Collections.Generic;

namespace Core
{
    /// <summary>
    /// What the MP3 tag rules share: their identity, the "MP3" category and the operators each
    /// subclass adds. They take no units.
    /// </summary>
    public abstract class MP3RuleType
    {
        protected List<string> _operators = new List<string>();
        private readonly Guid _id;
        private readonly string _name;
        private readonly string _description;

        protected MP3RuleType(Guid id, string name, string description)
        {
            _id = id;
            _name = name;
            _description = description;
        }

        public Guid ID
        {
            get { return _id; }
        }

        public string Name
        {
            get { return _name; }
        }

        public string Description
        {
            get { return _description; }
        }

        public string Category
        {
            get { return "MP3"; }
        }

        public ICollection<string> Operators
        {
            get { return _operators; }
        }

        public ICollection<string> GetUnits(string predicate)
        {
            return null;
        }
    }
}
