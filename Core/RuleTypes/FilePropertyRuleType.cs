/*
 * Matches files on four attribute flags, each rule pairing one attribute operator with a Yes, No
 * or Either value. IsMatching rejects a file only when the value demands a state the file lacks,
 * so Either accepts any file under a known operator. IsValid checks only that the value is one of
 * the three options.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Interfaces;
using System.IO;

namespace Core.RuleTypes
{
	public class FilePropertyRuleType : IRuleType
	{
		List<string> operators = new List<string>();
		List<string> possibleValues = new List<string>();
		Guid id;
		string name;
		string description;

		public FilePropertyRuleType(Guid id, string name, string description)
		{
			this.operators.Add("Is Read-Only");
			this.operators.Add("Is Hidden");
			this.operators.Add("Is Archive");
			this.operators.Add("Is Compressed");
			// IsValid accepts only these three strings, and IsMatching compares against "No" and
			// "Yes" literally and case-sensitively.
			this.possibleValues.Add("Either");
			this.possibleValues.Add("No");
			this.possibleValues.Add("Yes");
			this.id = id;
			this.name = name;
			this.description = description;
		}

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
			switch (rule.Predicate)
			{
				case "Is Read-Only":
					// Each case rules out only the contradicting state, and any other value falls
					// through to true. For example, a read-only file fails "No" but passes "Yes"
					// and "Either".
					if (rule.Value == "No" && file.IsReadOnly)
						return false;
					if (rule.Value == "Yes" && !file.IsReadOnly)
						return false;
					return true;

				case "Is Hidden":
					// Hidden and the flags after it are read by masking the Attributes bit field.
					if (rule.Value == "No" &&
						(file.Attributes & FileAttributes.Hidden) == FileAttributes.Hidden)
						return false;
					if (rule.Value == "Yes" && 
						(file.Attributes & FileAttributes.Hidden) != FileAttributes.Hidden)
						return false;
					return true;

				case "Is Archive":
					if (rule.Value == "No" &&
						(file.Attributes & FileAttributes.Archive) == FileAttributes.Archive)
						return false;
					if (rule.Value == "Yes" &&
						(file.Attributes & FileAttributes.Archive) != FileAttributes.Archive)
						return false;
					return true;

				case "Is Compressed":
					if (rule.Value == "No" &&
						(file.Attributes & FileAttributes.Compressed) == FileAttributes.Compressed)
						return false;
					if (rule.Value == "Yes" &&
						(file.Attributes & FileAttributes.Compressed) != FileAttributes.Compressed)
						return false;
					return true;
				// An operator that is not in the list never matches.
				default:
					return false;
			}
		}

		public bool IsValid(string ruleOperator, string value, MatchLevels patternMatchLevels, out string errorMessage)
		{
			// Only the value is checked here, not the operator.
			if (possibleValues.Contains(value))
			{
				errorMessage = string.Empty;
				return true;
			}
			else
			{
				errorMessage = "Invalid Option Selected";
				return false;
			}
		}

		#endregion
	}
}
