/*
 * Describes a rule that matches a file by when it was last handled, and tests such a rule against
 * one file. The operator picks one of three kinds of value. "within" and "exceeded at least" take
 * a whole count plus a time unit, "never" takes no value, and the other four take a calendar date.
 * IsValid checks a typed value against that choice. IsMatching looks up the file's handling record
 * and compares its time with the rule's value, and a missing record counts as never handled.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Common.Entities;
using Interfaces;

namespace Common.BuiltIn.Rules
{
    public class LastHandledRuleType : IRuleType
    {
        private readonly Guid _id;
        private readonly string _name;
        private readonly string _description;
        /// <summary>
        /// Operator strings are matched by exact, case-sensitive comparison everywhere in the
        /// class, so the text added in the constructor must agree with the literals in
        /// GetValueType, IsMatching, IsValid and IsUnitMatching.
        /// </summary>
        private List<String> _operators = new List<string>();
        private List<string> _units = new List<string>();

        public LastHandledRuleType()
        {
            _operators.Add("equal to");
            _operators.Add("not equal to");
            _operators.Add("greater than");
            _operators.Add("less than");
            _operators.Add("within");
            _operators.Add("exceeded at least");
            _operators.Add("never");

            _units.Add("hours");
            _units.Add("days");
            _units.Add("weeks");
            _units.Add("months");
            _units.Add("years");

            // A fixed Guid, so every instance reports the same ID.
            _id = new Guid("87e63910-4fc2-11e1-91fc-001fe2875b24");
            _name = "Last handled";
            _description = "Compares current date with last time file has been handled.";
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
            get
            {
                return "Dates & Times";
            }
        }

        /// <summary>
        /// Returns the class's own list, not a copy.
        /// </summary>
        public ICollection<string> Operators
        {
            get { return _operators; }
        }

        public ValueTypes GetValueType(string predicate)
        {
            if (IsUnitMatching(predicate))
            {
                return ValueTypes.Time; //date per day hours etc
            }
            if (predicate == "never")
            {
                return ValueTypes.Boolean;
            }
            return ValueTypes.Date; //standard date selection for dates
        }

        /// <summary>
        /// No operator offers a fixed list of choices, so this always returns null.
        /// </summary>
        public ICollection<string> GetPossibleValues(string predicate)
        {
            return null;
        }

        public ICollection<string> GetUnits(string predicate)
        {
            // Units are offered only for the two count-based operators; every other operator gets
            // null.
            return IsUnitMatching(predicate) ? _units : null;
        }

        public bool IsMatching(Rule rule, FileInfo file)
        {
            try
            {
                var filePath = file.FullName;
                // Records are kept under the file's short name and hold its full path.
                var records = IO.ReadProcessData(Path.GetFileName(filePath));
                var data = records.Find(f => f.FileName == filePath);
                // For "never", only whether a record exists matters, and rule.Value is not read.
                if (rule.Predicate == "never")
                {
                    return data == null;
                }

                // DateTime.MinValue marks a file with no record. Each comparison below tests for
                // it first, so a never-handled file satisfies "not equal to" and "exceeded at
                // least" and fails the others.
                var date = (data == null) ? DateTime.MinValue : data.ProcessDateTime;

                if (IsUnitMatching(rule.Predicate))
                {
                    // A value that is not an integer throws here, and the catch below turns that
                    // into a non-match.
                    var value = int.Parse(rule.Value);
                    // Elapsed time runs from the recorded handling time to DateTime.Now.
                    var elapsedUnits = GetElapsedUnits(rule.Unit, DateTime.Now - date);
                    switch (rule.Predicate)
                    {
                        case "within":
                            {
                                // Example: a file handled 10 days ago, with unit "weeks", gives
                                // Ceiling(10 / 7.0) = 2, so "within 2" matches and "within 1" does
                                // not.
                                return (date != DateTime.MinValue) && (elapsedUnits <= value);
                            }
                        case "exceeded at least":
                            {
                                return (date == DateTime.MinValue) || (elapsedUnits > value);
                            }
                    }
                }
                else
                {
                    // Only the calendar day of the rule's value is kept, and the record's time is
                    // cut to its day too, so a file handled at any hour of that day counts as
                    // equal to it.
                    var value = DateTime.Parse(rule.Value).Date;
                    switch (rule.Predicate)
                    {
                        case "equal to":
                            {
                                return (date != DateTime.MinValue) && (DateTime.Compare(date.Date, value) == 0);
                            }
                        case "not equal to":
                            {
                                return (date == DateTime.MinValue) || (DateTime.Compare(date.Date, value) != 0);
                            }
                        case "greater than":
                            {
                                return (date != DateTime.MinValue) && (date.Date > value);
                            }
                        case "less than":
                            {
                                return (date != DateTime.MinValue) && (date.Date < value);
                            }
                    }
                }
            }
            catch
            {
                //something went wrong
            }
            // Reached on any exception and on any operator that the switches do not handle, so
            // both read as no match.
            return false;
        }

        /// <summary>
        /// Converts a span into a whole count. Hours and days are truncated, while weeks, months
        /// and years divide the whole days by 7, 30 and 365 and round up. For example, 31 days
        /// gives 2 months and 30 days gives 1, and a unit not listed gives 0.
        /// </summary>
        private int GetElapsedUnits(string unit, TimeSpan time)
        {
            switch (unit)
            {
                case "hours":
                    {
                        return (int)time.TotalHours;
                    }
                case "days":
                    {
                        return (int)Math.Ceiling(time.Days * 1.0);
                    }
                case "weeks":
                    {
                        return (int)Math.Ceiling(time.Days / 7.0);
                    }
                case "months":
                    {
                        return (int)Math.Ceiling(time.Days / 30.0);
                    }
                case "years":
                    {
                        return (int)Math.Ceiling(time.Days / 365.0);
                    }
            }
            return 0;
        }

        public bool IsValid(string ruleOperator, string value, MatchLevels patternMatchLevel, out string errorMessage)
        {
            // Validation follows the same three-way split as GetValueType: a whole number for the
            // count operators, anything for "never", and a parseable date otherwise.
            errorMessage = string.Empty;
            int intValue;
            if (IsUnitMatching(ruleOperator))
            {
                return int.TryParse(value, out intValue);
            }
            if (ruleOperator == "never")
            {
                return true;
            }
            DateTime date;
            if (DateTime.TryParse(value, out date))
            {
                return true;
            }
            errorMessage = "Value is not valid";
            return false;
        }

        /// <summary>
        /// The two operators that measure elapsed time in units rather than comparing against a
        /// date.
        /// </summary>
        private bool IsUnitMatching(string predicate)
        {
            return (predicate == "within" || predicate == "exceeded at least");
        }
    }
}
