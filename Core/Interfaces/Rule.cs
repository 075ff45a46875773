using System;
using System.Globalization;

namespace Interfaces
{
    /// <summary>
    /// One condition of a file pattern: a rule type, its operator, value and unit, and how it
    /// joins the rule before it.
    /// </summary>
    public class Rule : ICloneable
    {
        public IRuleType RuleType { get; set; }

        public BooleanOperator BooleanOperator { get; set; }

        public string Predicate { get; set; }

        public string Value { get; set; }

        public string Unit { get; set; }

        public DateTime DateTimeValue
        {
            get
            {
                DateTime value;
                return DateTime.TryParse(Value, out value) ? value : DateTime.Now;
            }
        }

        public double NumericValue
        {
            get
            {
                double value;
                return double.TryParse(Value, NumberStyles.Any, CultureInfo.CurrentCulture, out value) ? value : 0;
            }
        }

        public object Clone()
        {
            return MemberwiseClone();
        }
    }
}
