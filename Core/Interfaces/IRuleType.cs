using System;
using System.Collections.Generic;
using System.IO;

namespace Interfaces
{
    /// <summary>
    /// A kind of rule: the operators it offers, the values it takes and how it matches a file.
    /// </summary>
    public interface IRuleType
    {
        Guid ID { get; }

        string Name { get; }

        string Description { get; }

        string Category { get; }

        ICollection<string> Operators { get; }

        ValueTypes GetValueType(string predicate);

        ICollection<string> GetPossibleValues(string predicate);

        ICollection<string> GetUnits(string predicate);

        bool IsMatching(Rule rule, FileInfo file);

        bool IsValid(string ruleOperator, string value, MatchLevels patternMatchLevel, out string errorMessage);
    }
}
