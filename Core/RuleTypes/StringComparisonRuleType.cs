/*
 * Compares a string taken from each file by a supplied delegate with a rule's text. It uses either
 * plain equality and substring tests or a regular expression that must cover the whole string.
 * Both sides are lowercased first, so the plain comparisons ignore case. The match level given at
 * construction limits which pattern levels IsValid accepts, and any exception while matching
 * yields false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Interfaces;
using System.IO;
using System.Text.RegularExpressions;

namespace Core.RuleTypes
{
	/// <summary>
	/// Defines a type of rule that works on the string representation of something.
	/// </summary>
	public class StringComparisonRuleType : IRuleType
	{
		/// <summary>
		/// Creates a new instance of <see cref="StringComparisonRuleType"/>
		/// </summary>
		/// <param name="id">The globally unique identifier for this rule type.</param>
		/// <param name="name">The name of this rule.</param>
		/// <param name="description">The description of this rule.</param>
		/// <param name="matchLevel">The level of the pattern matching this rule supports.</param>
		/// <param name="stringToAnalyse">The delegate used to get the proper string representation for analysis.</param>
		public StringComparisonRuleType(Guid id, string name, string description, MatchLevels matchLevel, StringToAnalyze stringToAnalyse)
		{
			this.operators.Add("Equals");
			this.operators.Add("Not Equal");
			this.operators.Add("Contains");
			this.operators.Add("Does Not Contain");
			this.operators.Add("Starts With");
			this.operators.Add("Does Not Start With");
			this.operators.Add("Ends With");
			this.operators.Add("Does Not End With");
			this.operators.Add("Is Like");
			this.stringToAnalyze = stringToAnalyse;
			this.id = id;
			this.name = name;
			this.description = description;
			this.matchLevel = matchLevel;
		}

		List<string> operators = new List<string>();
		StringToAnalyze stringToAnalyze;
		Guid id;
		string name;
		string description;
		MatchLevels matchLevel;


		#region IRuleType Members

		public ICollection<string> Operators
		{
			get { return operators; }
		}

		public string Category { get { return "Name"; } }

		public ValueTypes GetValueType(string predicate)
		{
			return ValueTypes.Unlimited;
		}

		public ICollection<string> GetPossibleValues(string predicate)
		{
			return null;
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
			try
			{
				// Without a delegate, every file is a non-match.
				if (stringToAnalyze == null)
					return false;

				// ToLower uses the current culture; a null from the delegate or a null rule value
				// throws here and is caught below as false.
				string stringToCheck = stringToAnalyze(file).ToLower();
				string pattern = rule.Value.ToLower();

				switch (rule.Predicate)
				{
					case "Equals":
						return string.Compare(pattern, stringToCheck, true) == 0;
					case "Not Equal":
						return string.Compare(pattern, stringToCheck, true) != 0;
					case "Contains":
						return stringToCheck.Contains(pattern);
					case "Does Not Contain":
						return !stringToCheck.Contains(pattern);
					case "Starts With":
						return stringToCheck.StartsWith(pattern);
					case "Does Not Start With":
						return !stringToCheck.StartsWith(pattern);
					case "Ends With":
						return stringToCheck.EndsWith(pattern);
					case "Does Not End With":
						return !stringToCheck.EndsWith(pattern);
					case "Is Like":
						// The expression is rebuilt from the lowercased value on each call, and an
						// invalid pattern throws and is caught as false.
						Regex regex = new Regex(pattern);
						Match m = regex.Match(stringToCheck);
						// Only the first match is checked, and it must span the whole string:
						// "a.*" on "abc" matches "abc" (length 3, true), while "b" on "abc"
						// matches only "b" (length 1, false).
						return m.Success && m.Value.Length == stringToCheck.Length;
					default:
						return false;
				}
			}
			catch { return false; }
		}

		/// <summary>
		/// Allows only letters, digits and . * _ ( ) -, with null or empty allowed. For example,
		/// "report_v2.txt" passes and "my file" fails on the space.
		/// </summary>
		bool PatternIsValid(string value)
		{
			if (string.IsNullOrEmpty(value))
				return true;
			Regex r = new Regex("^[a-zA-Z0-9.*_()\\-]*$");
			return r.IsMatch(value);
		}

		public bool IsValid(string ruleOperator, string value, MatchLevels patternMatchLevel, out string errorMessage)
		{
			// A type built with level On accepts any pattern level; otherwise the rule's level
			// must equal the type's own, and the message wording depends on whether that level is
			// Exclusive.
			if (matchLevel != MatchLevels.On && patternMatchLevel != matchLevel)
			{
				errorMessage = "Setting " + (matchLevel == MatchLevels.Exclusive ? "other to something other than equals doesn't make sense." : "this to something other than equals doesn't make sense.");
				return false;
			}

			// "Is Like" values skip the character check, so regular expression syntax such as
			// brackets or backslashes is allowed; it is parsed only when matching.
			if (ruleOperator == "Is Like" || PatternIsValid(value))
			{
				errorMessage = string.Empty;
				return true;
			}

			errorMessage = "Invalid Pattern.";
			return false;
		}

		#endregion
	}
}
