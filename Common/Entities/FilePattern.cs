using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Interfaces;

namespace Common.Entities
{
    /// <summary>
    /// A file pattern is a grouping of rules all seeking to identify a group of files that belong to the same dataset.
    /// The rules are matched against metadata describing those files and values within the file itself.
    /// </summary>
    [Serializable]
    public class FilePattern : ICloneable
    {
        /// <summary>
        /// A file pattern is a grouping of rules all seeking to identify a group of files that belong to the same dataset.
        /// The rules are matched against metadata describing those files and values within the file itself.
        /// </summary>
        public FilePattern()
        {
            _id = Guid.NewGuid();
        }

        /// <summary>
        /// A file pattern is a grouping of rules all seeking to identify a group of files that belong to the same dataset.
        /// The rules are matched against metadata describing those files and values within the file itself.
        /// </summary>
        public FilePattern(Guid id)
        {
            _id = id;
        }

        //private field variables
        private List<Rule> _rules = new List<Rule>();
        private List<IAction> _actions = new List<IAction>();
        private string _name = string.Empty;
        private string _defaultPath = string.Empty;
        private Guid _id;

        #region properties

        public event EventHandler NameChanged;

        /// <summary>
        /// The Id of the file pattern.
        /// </summary>
        public Guid Id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// The set of rules that evaluate if a file belongs to this pattern.
        /// </summary>
        public List<Rule> Rules
        {
            get { return _rules; }
            set
            {
                _rules = value;
            }
        }

        /// <summary>
        /// The actions that can be taken against a file if it is determined to meet the pattern.
        /// </summary>
        public List<IAction> Actions
        {
            get { return _actions; }
            set { _actions = value; }
        }

        /// <summary>
        /// The name of the file pattern.
        /// </summary>
        public string Name
        {
            get { return _name; }
            set
            {
                _name = value;
                // Raised on every assignment, even when the name is unchanged.
                OnNameChanged();
            }
        }

        public MatchLevels MatchLevel { get; set; }

        private void OnNameChanged()
        {
            if (NameChanged != null)
            {
                NameChanged(this, new EventArgs());
            }
        }
        #endregion


        /// <summary>
        /// Tests the file name to see if the pattern meets the rules.
        /// </summary>
        /// <param name="fileName">The file that needs to be tested.</param>
        /// <param name="ruleTypeManager"></param>
        /// <returns>True if the rules evaluate to true, false otherwise.</returns>
        public bool IsMatching(string fileName, TypeManager ruleTypeManager)
        {
            // A pattern with no rules never matches.
            if (_rules.Count == 0) return false;
            // The first rule's operator is forced to None so that a leading OR cannot return true
            // before any rule is tested; this changes the stored rule.
            _rules[0].BooleanOperator = BooleanOperator.None;
            var matching = true;
            foreach (var rule in _rules)
            {
                // Rules are ANDed within a group and groups are ORed. Reaching an OR while the
                // previous group still holds means a match, so later rules are skipped. For "A AND
                // B OR C" with A and B true, C is never tested.
                if (matching && rule.BooleanOperator == BooleanOperator.OR) return true;
                // An OR starts a new group, so the failure of the previous group is discarded.
                if (rule.BooleanOperator == BooleanOperator.OR) matching = true;
                // Once a group has failed, the && skips the remaining rules of that group.
                matching = matching && (rule.RuleType.IsMatching(rule, new FileInfo(fileName)));
            }

            return matching;
        }

        /// <summary>
        /// Returns the name of the file pattern.
        /// </summary>
        /// <returns>The name of the file pattern.</returns>
        public override string ToString()
        {
            return _name;
        }

        #region ICloneable Members

        /// <summary>
        /// Creates a deep copy of the file pattern.
        /// </summary>
        /// <returns>A copy of the file pattern.</returns>
        public object Clone()
        {
            // The copy keeps the same Id, and its NameChanged has no handlers because event
            // subscribers are not copied.
            var copy = new FilePattern(_id)
                           {
                               Actions = new List<IAction>(_actions.Select(action => (IAction) action.Clone()))
                           };
            copy.Name = _name;
            copy.MatchLevel = MatchLevel;
            copy.Rules = new List<Rule>(_rules.Select(rule => (Rule) rule.Clone()));
            return copy;
        }
        #endregion
    }
}
