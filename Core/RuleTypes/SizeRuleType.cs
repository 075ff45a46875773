/*
 * Matches files by length against a whole-number value scaled by a unit, where KB, MB and GB are
 * powers of 1024. IsMatching turns away anything that is not an existing file or whose value is
 * not a number. IsValid rejects patterned match levels and non-numeric values.
 */
using System;
using System.Collections.Generic;
using Interfaces;
using System.IO;

namespace Core.RuleTypes
{
	public class SizeRuleType : IRuleType
	{
		public SizeRuleType(Guid id)
		{
			this.operators.Add("Equals");
			this.operators.Add("Greater-Than");
			this.operators.Add("Less-Than");
			this.units.Add("Bytes");
			this.units.Add("KB");
			this.units.Add("MB");
			this.units.Add("GB");
			this.id = id;
		}
		readonly Guid id ; 
		List<string> operators = new List<string>();
		List<string> units = new List<string>();
		string name = "Size";
		string description = "Determines if the file is of a certain size.";


		#region IRuleType Members

		public string Category { get { return "File Properties"; } }

		public ICollection<string> Operators
		{
			get { return operators; }
		}

		public ValueTypes GetValueType(string predicate)
		{
			return ValueTypes.Number;
		}

		public ICollection<string> GetPossibleValues(string predicate)
		{
			return null;
		}

		public ICollection<string> GetUnits(string predicate)
		{
			return units;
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


		/// <summary>
		/// Size matching needs the file's length, so directories and files that are gone are excluded
		/// first.
		/// </summary>
		public bool IsMatching(Rule rule, FileInfo file)
		{
			// this rule does not apply to directories, nor to a file removed before its rules run
			if (!file.Exists)
			{
				return false;
			}
			long size;
			// A value that is not a whole number matches no file instead of throwing.
			if (!long.TryParse(rule.Value, out size))
				return false;
			// "Bytes" and any unrecognized unit leave the multiplier at 1; GB is 1,073,741,824,
			// which is still within int range.
			int multiplier = 1;
			if (rule.Unit == "KB")
				multiplier = 1024;
			if (rule.Unit == "MB")
				multiplier = 1024 * 1024;
			if (rule.Unit == "GB")
				multiplier = 1024 * 1024 * 1024;

			switch (rule.Predicate)
			{
				case "Equals":
					// Equals divides and truncates, so it matches a whole range. A 1536-byte file
					// equals 1 KB (1536 / 1024 = 1), as does any length from 1024 to 2047.
					return file.Length / multiplier == (size);
				case "Greater-Than":
					// Greater-Than and Less-Than compare exact bytes, so that same 1536-byte file
					// is greater than 1 KB (1024).
					return file.Length > (size * multiplier);
				case "Less-Than":
					return file.Length < (size * multiplier);
				default:
					return false;
			}
		}

		public bool IsValid(string ruleOperator, string value, MatchLevels patternMatchLevel, out string errorMessage)
		{
			// Size rules accept only the Equal level.
			if (patternMatchLevel != MatchLevels.Equal)
			{
				errorMessage = "Pattern levels are not applicable to size rules";
				return false;
			}
			long result;
			if (long.TryParse(value, out result))
			{
				errorMessage = string.Empty;
				return true;
			}
			else
			{
				errorMessage = "Value is either too big or small or not a valid value";
				return false;
			}
		}
		#endregion
	}
}
