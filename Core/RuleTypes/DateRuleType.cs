/*
 * Evaluates date rules against a file. A delegate given to the constructor pulls one DateTime from
 * the file. For the two age operators, the time since that date becomes a whole count of the
 * rule's unit and is compared with a number; for the other operators it is compared with a parsed
 * date. IsValid checks a value by the same age-or-date split, and any error during matching yields
 * false instead of throwing.
 */
using System;
using System.Collections.Generic;
using Interfaces;
using System.IO;

namespace Core.RuleTypes
{
	public class DateRuleType : IRuleType
	{
		/// <summary>
		/// Represents a rule that applies to a date associated with a file.
		/// </summary>
		/// <param name="id">The globally unique identifier for this rule type.</param>
		/// <param name="name">The name of this rule.</param>
		/// <param name="desc">The description of this rule.</param>
		/// <param name="dateToAnalyze">The delegate that gets extracts the proper date for a given file.</param>
		public DateRuleType(Guid id,string name, string desc, DateToAnalyze dateToAnalyze)
		{
			// These strings must match the case labels in IsMatching and the names tested by IsAge
			// exactly.
			this.operators.Add("Equals");
			this.operators.Add("Not Equal");
			this.operators.Add("After");
			this.operators.Add("Before");
			this.operators.Add("Before Age");
			this.operators.Add("After Age");
			// Unit labels are the cases ConvertAmoutOfTimeToInt switches on; an unlisted unit
			// counts as 0.
			this.units.Add("Hours");
			this.units.Add("Days");
			this.units.Add("Weeks");
			this.units.Add("Months");
			this.units.Add("Years");
			this.id = id;
			this.name = name;
			this.desc = desc;
			this.dateToAnalyze = dateToAnalyze;
		}

		readonly Guid id;
		readonly string name;
		readonly string desc;
		DateToAnalyze dateToAnalyze;
		List<string> operators = new List<string>();
		List<string> units = new List<string>();

		#region IRuleType Members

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
			get { return desc; }
		}
		public string Category { get { return "Date"; } }

		public ICollection<string> Operators
		{
			get { return operators; }
		}

		public ValueTypes GetValueType(string predicate)
		{
			if (IsAge(predicate))
			{
				return ValueTypes.Number;
			}
			else
			{
				return ValueTypes.Date;
			}
		}

		public ICollection<string> GetPossibleValues(string predicate)
		{
			return null;
		}

		public ICollection<string> GetUnits(string predicate)
		{
			if (IsAge(predicate))
				return units;
			else
				return null;
		}

		public bool IsMatching(Rule rule, FileInfo file)
		{
			// A directory that exists still passes, so folders can be dated too.
			if (!file.Exists && !Directory.Exists(file.FullName))
			{
				return false;
			}
			DateTime dateToCheck;
			int quantity;
			int difference;
			DateTime checkDate;

			try
			{
				if (dateToAnalyze == null)
					return false;
				dateToCheck = dateToAnalyze(file);

				if (IsAge(rule.Predicate))
				{
					quantity = int.Parse(rule.Value);
					// Age runs from the file's date to now; a file dated 10 days ago with unit
					// Weeks gives ceil(10 / 7) = 2.
					difference = ConvertAmoutOfTimeToInt(rule.Unit, DateTime.Now - dateToCheck);
					switch (rule.Predicate)
					{
						// Before Age means no older than the quantity: that 2-week age makes
						// "Before Age 2" true and "After Age 2" false.
						case "Before Age":
							return difference <= quantity;
						case "After Age":
							return difference > quantity;
					}
				}
				else
				{
					checkDate = DateTime.Parse(rule.Value);
					switch (rule.Predicate)
					{
						// The comparison is to the tick, so a value parsed without a time equals
						// only a file date at exactly midnight.
						case "Equals":
							return DateTime.Compare(dateToCheck, checkDate) == 0;
						case "Not Equal":
							return DateTime.Compare(dateToCheck, checkDate) != 0;
						case "After":
							return dateToCheck > checkDate;
						case "Before":
							return dateToCheck < checkDate;
					}
				}
			}
			catch { }
			return false;
		}

		/// <summary>
		/// Converts the <see cref="TimeSpan"/> into and int given a unit of measurement for the return value.
		/// </summary>
		int ConvertAmoutOfTimeToInt(string measure, TimeSpan amount)
		{
			switch (measure)			
			{
				case "Hours":
					return (int)amount.TotalHours;
				// Days is the whole-day part of the span, so 47 hours counts as 1 day. The week,
				// month and year cases round that count up, using 30-day months and 365-day years.
				case "Days":
					return (int)Math.Ceiling((double)amount.Days);
				case "Weeks":
					return (int)Math.Ceiling(amount.Days / 7d);
				case "Months":
					return (int)Math.Ceiling(amount.Days / 30d);
				case "Years":
					return (int)Math.Ceiling(amount.Days / 365d);
			}
			return 0;
		}

		public bool IsValid(string ruleOperator, string value, MatchLevels patternMatchLevel, out string errorMessage)
		{
			errorMessage = string.Empty;
			int age;
			if (IsAge(ruleOperator))
			{
				// Age values must be integers, and the pattern match level is not consulted.
				return int.TryParse(value, out age);
			}
			else
			{
				DateTime result;
				if (DateTime.TryParse(value, out result))
					return true;
				else
				{
					errorMessage = "Not a valid date.";
					return false;
				}
			}
		}

		bool IsAge(string anOperator)
		{
			return anOperator == "Before Age" || anOperator == "After Age";
		}

		#endregion
	}
}
