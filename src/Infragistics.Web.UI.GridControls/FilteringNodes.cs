using System;
using System.ComponentModel;
using System.Globalization;
using System.Text;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.GridControls
{
	#region Rules

	/// <summary>The rules of a text column's filter.</summary>
	public enum TextFilterRules
	{
		/// <summary>No filtering.</summary>
		All,
		/// <summary>The text is the value.</summary>
		Equals,
		/// <summary>The text is not the value.</summary>
		DoesNotEqual,
		/// <summary>The text starts with the value.</summary>
		BeginsWith,
		/// <summary>The text ends with the value.</summary>
		EndsWith,
		/// <summary>The text contains the value.</summary>
		Contains,
		/// <summary>The text does not contain the value.</summary>
		DoesNotContain,
		/// <summary>The cell is empty.</summary>
		IsNull,
		/// <summary>The cell is not empty.</summary>
		IsNotNull
	}

	/// <summary>The rules of a number column's filter.</summary>
	public enum NumericFilterRules
	{
		/// <summary>No filtering.</summary>
		All,
		/// <summary>The number is the value.</summary>
		Equals,
		/// <summary>The number is not the value.</summary>
		DoesNotEqual,
		/// <summary>The number is greater than the value.</summary>
		GreaterThan,
		/// <summary>The number is the value or greater.</summary>
		GreaterThanOrEqualTo,
		/// <summary>The number is less than the value.</summary>
		LessThan,
		/// <summary>The number is the value or less.</summary>
		LessThanOrEqualTo,
		/// <summary>The cell is empty.</summary>
		IsNull,
		/// <summary>The cell is not empty.</summary>
		IsNotNull
	}

	/// <summary>The rules of a date column's filter; they compare whole days.</summary>
	public enum DateTimeFilterRules
	{
		/// <summary>No filtering.</summary>
		All,
		/// <summary>The date is on the value's day.</summary>
		Equals,
		/// <summary>The date is not on the value's day.</summary>
		DoesNotEqual,
		/// <summary>The date is before the value's day.</summary>
		Before,
		/// <summary>The date is after the value's day.</summary>
		After,
		/// <summary>The cell is empty.</summary>
		IsNull,
		/// <summary>The cell is not empty.</summary>
		IsNotNull
	}

	/// <summary>The rules of a boolean column's filter.</summary>
	public enum BooleanFilterRules
	{
		/// <summary>No filtering.</summary>
		All,
		/// <summary>The value is true.</summary>
		True,
		/// <summary>The value is false.</summary>
		False,
		/// <summary>The cell is empty.</summary>
		IsNull,
		/// <summary>The cell is not empty.</summary>
		IsNotNull
	}

	#endregion

	#region FilteringNode

	/// <summary>
	/// The condition of a column filter: a rule (client property 0) and the value it compares with (client property 1).
	/// It writes itself as a filter expression in three forms: the DataView's RowFilter, a dynamic LINQ predicate and Entity SQL.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public abstract class FilteringNode : ObjectBase
	{
		#region Members

		/// <summary>The form of the expression.</summary>
		protected enum ExpressionForm
		{
			/// <summary>A DataView's RowFilter.</summary>
			DataView,
			/// <summary>A dynamic LINQ predicate.</summary>
			Linq,
			/// <summary>Entity SQL.</summary>
			Entity
		}

		/// <summary>The comparison a rule stands for.</summary>
		protected enum Comparison
		{
			/// <summary>No condition.</summary>
			None, Equal, NotEqual, Greater, GreaterOrEqual, Less, LessOrEqual, IsNull, IsNotNull, StartsWith, EndsWith, Contains, NotContains
		}

		#endregion

		#region Properties

		/// <summary>Gets the number of client properties: the rule and the value.</summary>
		protected override int PropCount
		{
			// Index 0 is the rule and index 1 is the value. Subclasses rely on both.
			get { return 2; }
		}

		/// <summary>
		/// Gets or sets the value the rule compares with.
		/// </summary>
		[DefaultValue(null)]
		[TypeConverter(typeof(StringConverter))]
		public object Value
		{
			get { return this.GetValue<object>(1, null); }
			set { this.SetValue(1, value); }
		}

		#endregion

		#region Expressions

		/// <summary>
		/// Returns the DataView RowFilter of the condition on the field; empty when the rule filters nothing.
		/// </summary>
		public string GetFilterRuleString(string field, bool excelStyle)
		{
			return this.BuildExpression(field, ExpressionForm.DataView, false);
		}

		/// <summary>
		/// Returns the dynamic LINQ predicate of the condition on the field; text compares ignore case unless caseSensitive.
		/// </summary>
		public string GetFilterRuleStringLQ(string field, bool caseSensitive)
		{
			return this.BuildExpression(field, ExpressionForm.Linq, caseSensitive);
		}

		/// <summary>
		/// Returns the Entity SQL condition on the field ("it" is the row).
		/// </summary>
		public string GetFilterRuleStringEntity(string field)
		{
			return this.BuildExpression(field, ExpressionForm.Entity, false);
		}

		/// <summary>
		/// Writes the condition of the rule in the form.
		/// </summary>
		protected abstract string BuildExpression(string field, ExpressionForm form, bool caseSensitive);

		/// <summary>
		/// Writes a comparison of the field with the literal (a string, a number, a date or a boolean) in the form.
		/// </summary>
		protected static string Compare(string field, Comparison comparison, object literal, ExpressionForm form, bool caseSensitive)
		{
			// The DataView form brackets the name and escapes ']', so field a]b becomes [a\]b].
			// Entity writes it.[field], and LINQ writes the bare name.
			string name = form == ExpressionForm.DataView ? "[" + field.Replace("]", "\\]") + "]" : (form == ExpressionForm.Entity ? "it.[" + field + "]" : field);
			switch (comparison)
			{
				case Comparison.None:
					return string.Empty;
				case Comparison.IsNull:
				case Comparison.IsNotNull:
					// LINQ compares with null. The DataView and Entity forms use IS NULL.
					if (form == ExpressionForm.Linq)
						return name + (comparison == Comparison.IsNull ? " == null" : " != null");
					return name + (comparison == Comparison.IsNull ? " IS NULL" : " IS NOT NULL");
				case Comparison.StartsWith:
				case Comparison.EndsWith:
				case Comparison.Contains:
				case Comparison.NotContains:
					// A null literal is written as empty text.
					return Like(name, comparison, Convert.ToString(literal, CultureInfo.InvariantCulture) ?? string.Empty, form, caseSensitive);
			}
			string op;
			switch (comparison)
			{
				case Comparison.Equal: op = form == ExpressionForm.Linq ? "==" : "="; break;
				case Comparison.NotEqual: op = form == ExpressionForm.Linq ? "!=" : "<>"; break;
				case Comparison.Greater: op = ">"; break;
				case Comparison.GreaterOrEqual: op = ">="; break;
				case Comparison.Less: op = "<"; break;
				// Only LessOrEqual reaches the default. None, the null tests and the text matches
				// returned above.
				default: op = "<="; break;
			}
			string value = Literal(literal, form);
			// Only the LINQ form ignores case, by lowering both sides of a string comparison. The
			// other forms write the comparison unchanged.
			if (form == ExpressionForm.Linq && !caseSensitive && literal is string)
				return name + ".ToLower() " + op + " " + value + ".ToLower()";
			return name + " " + op + " " + value;
		}

		private static string Like(string name, Comparison comparison, string text, ExpressionForm form, bool caseSensitive)
		{
			if (form == ExpressionForm.Linq)
			{
				string method = comparison == Comparison.StartsWith ? "StartsWith" : (comparison == Comparison.EndsWith ? "EndsWith" : "Contains");
				string target = caseSensitive ? name : name + ".ToLower()";
				// The value is lowered invariantly in code, while the field is lowered in the
				// predicate. NotContains becomes !Name.ToLower().Contains("ab").
				string value = Literal(caseSensitive ? text : text.ToLowerInvariant(), form);
				return (comparison == Comparison.NotContains ? "!" : string.Empty) + target + "." + method + "(" + value + ")";
			}
			StringBuilder pattern = new StringBuilder();
			foreach (char c in text)
			{
				// the wildcards and brackets of the value are matched as themselves
				if (form == ExpressionForm.DataView && (c == '*' || c == '%' || c == '[' || c == ']'))
					pattern.Append('[').Append(c).Append(']');
				else if (form == ExpressionForm.Entity && (c == '%' || c == '_' || c == '['))
					pattern.Append('[').Append(c).Append(']');
				else
					pattern.Append(c);
			}
			// For example, DataView Contains "50%" gives LIKE '*50[%]*', and Entity StartsWith
			// "a_b" gives LIKE 'a[_]b%'.
			string any = form == ExpressionForm.DataView ? "*" : "%";
			// StartsWith has no leading wildcard and EndsWith no trailing one. Contains and
			// NotContains have both.
			string start = comparison == Comparison.StartsWith ? string.Empty : any;
			string end = comparison == Comparison.EndsWith ? string.Empty : any;
			return name + (comparison == Comparison.NotContains ? " NOT LIKE " : " LIKE ") + Literal(start + pattern + end, form);
		}

		/// <summary>
		/// Writes the value as a literal of the form.
		/// </summary>
		protected static string Literal(object value, ExpressionForm form)
		{
			if (value is string)
			{
				string text = (string)value;
				if (form == ExpressionForm.Linq)
					return "\"" + text.Replace("\"", "\"\"") + "\"";
				// A single quote is doubled, so O'Neil becomes 'O''Neil'.
				return "'" + text.Replace("'", "''") + "'";
			}
			if (value is bool)
				return (bool)value ? "true" : "false";
			if (value is DateTime)
			{
				DateTime date = (DateTime)value;
				if (form == ExpressionForm.DataView)
					return date.ToString("#MM'/'dd'/'yyyy HH':'mm':'ss#", CultureInfo.InvariantCulture);
				if (form == ExpressionForm.Entity)
					return date.ToString("'DATETIME'\\'yyyy'-'MM'-'dd HH':'mm':'ss\\'", CultureInfo.InvariantCulture);
				return string.Format(CultureInfo.InvariantCulture, "DateTime({0},{1},{2},{3},{4},{5})", date.Year, date.Month, date.Day, date.Hour, date.Minute, date.Second);
			}
			// Numbers are written in the invariant culture, so decimal 1.5 is always "1.5",
			// whatever the page culture.
			return Convert.ToString(value, CultureInfo.InvariantCulture);
		}

		#endregion

		#region View state

		/// <summary>
		/// Saves the rule and the value whole: a condition made in code before tracking keeps them.
		/// </summary>
		protected override object SaveViewState()
		{
			// Everything is marked dirty so the rule and value are saved even if they were set
			// before tracking began.
			this.SetAllDirty();
			return base.SaveViewState();
		}

		#endregion
	}

	#endregion

	#region Rule nodes

	/// <summary>
	/// The condition of a text column.
	/// </summary>
	public class RuleTextNode : FilteringNode
	{
		/// <summary>Creates a condition that filters nothing.</summary>
		public RuleTextNode()
		{
		}

		/// <summary>Creates the condition.</summary>
		public RuleTextNode(TextFilterRules rule, string value)
		{
			this.Rule = rule;
			this.Value = value;
		}

		/// <summary>Gets or sets the rule.</summary>
		[DefaultValue(TextFilterRules.All)]
		public TextFilterRules Rule
		{
			get { return this.GetValue(0, TextFilterRules.All); }
			// Stored as int. GetValue returns it as the enum.
			set { this.SetValue(0, (int)value); }
		}

		/// <summary>Writes the condition of the rule in the form.</summary>
		protected override string BuildExpression(string field, ExpressionForm form, bool caseSensitive)
		{
			// Indexed by the rule's enum value, so this array must keep the order of
			// TextFilterRules. A value outside it throws IndexOutOfRangeException.
			Comparison[] map = { Comparison.None, Comparison.Equal, Comparison.NotEqual, Comparison.StartsWith, Comparison.EndsWith, Comparison.Contains, Comparison.NotContains, Comparison.IsNull, Comparison.IsNotNull };
			// A null value becomes "", so Equals without a value compares with ''.
			return Compare(field, map[(int)this.Rule], Convert.ToString(this.Value, CultureInfo.InvariantCulture) ?? string.Empty, form, caseSensitive);
		}
	}

	/// <summary>
	/// The condition of a number column.
	/// </summary>
	public class RuleNumberNode : FilteringNode
	{
		/// <summary>Creates a condition that filters nothing.</summary>
		public RuleNumberNode()
		{
		}

		/// <summary>Creates the condition.</summary>
		public RuleNumberNode(NumericFilterRules rule, decimal value)
		{
			this.Rule = rule;
			this.Value = value;
		}

		/// <summary>Gets or sets the rule.</summary>
		[DefaultValue(NumericFilterRules.All)]
		public NumericFilterRules Rule
		{
			get { return this.GetValue(0, NumericFilterRules.All); }
			set { this.SetValue(0, (int)value); }
		}

		/// <summary>Writes the condition of the rule in the form; the value is read as an invariant number.</summary>
		protected override string BuildExpression(string field, ExpressionForm form, bool caseSensitive)
		{
			// Must keep the order of NumericFilterRules.
			Comparison[] map = { Comparison.None, Comparison.Equal, Comparison.NotEqual, Comparison.Greater, Comparison.GreaterOrEqual, Comparison.Less, Comparison.LessOrEqual, Comparison.IsNull, Comparison.IsNotNull };
			Comparison comparison = map[(int)this.Rule];
			// The value is read only when compared. A null value becomes 0, and text that is not
			// an invariant number throws FormatException.
			object number = comparison == Comparison.None || comparison == Comparison.IsNull || comparison == Comparison.IsNotNull
				? null : (object)Convert.ToDecimal(this.Value, CultureInfo.InvariantCulture);
			return Compare(field, comparison, number, form, caseSensitive);
		}
	}

	/// <summary>
	/// The condition of a date column: it compares whole days.
	/// </summary>
	public class RuleDateNode : FilteringNode
	{
		/// <summary>Creates a condition that filters nothing.</summary>
		public RuleDateNode()
		{
		}

		/// <summary>Creates the condition.</summary>
		public RuleDateNode(DateTimeFilterRules rule, DateTime value)
		{
			this.Rule = rule;
			this.Value = value;
		}

		/// <summary>Gets or sets the rule.</summary>
		[DefaultValue(DateTimeFilterRules.All)]
		public DateTimeFilterRules Rule
		{
			get { return this.GetValue(0, DateTimeFilterRules.All); }
			set { this.SetValue(0, (int)value); }
		}

		/// <summary>Returns the value's day: a date, an invariant date string, or the client's "y~M~d~h~m~s~ms".</summary>
		private DateTime Day
		{
			get
			{
				object value = this.Value;
				if (value is DateTime)
					return ((DateTime)value).Date;
				string text = Convert.ToString(value, CultureInfo.InvariantCulture) ?? string.Empty;
				string[] parts = text.Split('~');
				// For the client's "~" form, only the first three parts (year, month, day) are
				// used. The time parts are ignored.
				if (parts.Length >= 3)
					return new DateTime(int.Parse(parts[0], CultureInfo.InvariantCulture), int.Parse(parts[1], CultureInfo.InvariantCulture), int.Parse(parts[2], CultureInfo.InvariantCulture));
				// Any other text is parsed as an invariant date, and its time is dropped.
				return DateTime.Parse(text, CultureInfo.InvariantCulture).Date;
			}
		}

		/// <summary>Writes the condition of the rule in the form.</summary>
		protected override string BuildExpression(string field, ExpressionForm form, bool caseSensitive)
		{
			switch (this.Rule)
			{
				case DateTimeFilterRules.IsNull:
					return Compare(field, Comparison.IsNull, null, form, caseSensitive);
				case DateTimeFilterRules.IsNotNull:
					return Compare(field, Comparison.IsNotNull, null, form, caseSensitive);
				case DateTimeFilterRules.Before:
					// Before means earlier than midnight at the start of the value's day.
					return Compare(field, Comparison.Less, this.Day, form, caseSensitive);
				case DateTimeFilterRules.After:
					// After starts at the next midnight, so the whole value day is excluded.
					return Compare(field, Comparison.GreaterOrEqual, this.Day.AddDays(1), form, caseSensitive);
				case DateTimeFilterRules.Equals:
				case DateTimeFilterRules.DoesNotEqual:
					string and = form == ExpressionForm.Linq ? " && " : " AND ";
					// Equals is the half-open range [day, day + 1). A value at 15:30 matches from
					// that day's 00:00 up to, but not including, the next day's 00:00.
					string within = Compare(field, Comparison.GreaterOrEqual, this.Day, form, caseSensitive) + and + Compare(field, Comparison.Less, this.Day.AddDays(1), form, caseSensitive);
					if (this.Rule == DateTimeFilterRules.Equals)
						return within;
					// DoesNotEqual negates the same range.
					return (form == ExpressionForm.Linq ? "!(" : "NOT (") + within + ")";
			}
			// All, and any value outside the enum, filter nothing.
			return string.Empty;
		}
	}

	/// <summary>
	/// The condition of a boolean column.
	/// </summary>
	public class RuleBoolNode : FilteringNode
	{
		/// <summary>Creates a condition that filters nothing.</summary>
		public RuleBoolNode()
		{
		}

		/// <summary>Creates the condition.</summary>
		public RuleBoolNode(BooleanFilterRules rule)
		{
			this.Rule = rule;
		}

		/// <summary>Gets or sets the rule.</summary>
		[DefaultValue(BooleanFilterRules.All)]
		public BooleanFilterRules Rule
		{
			get { return this.GetValue(0, BooleanFilterRules.All); }
			set { this.SetValue(0, (int)value); }
		}

		/// <summary>Writes the condition of the rule in the form.</summary>
		protected override string BuildExpression(string field, ExpressionForm form, bool caseSensitive)
		{
			switch (this.Rule)
			{
				case BooleanFilterRules.True:
				case BooleanFilterRules.False:
					// Written as the literal true or false in every form.
					return Compare(field, Comparison.Equal, this.Rule == BooleanFilterRules.True, form, caseSensitive);
				case BooleanFilterRules.IsNull:
					return Compare(field, Comparison.IsNull, null, form, caseSensitive);
				case BooleanFilterRules.IsNotNull:
					return Compare(field, Comparison.IsNotNull, null, form, caseSensitive);
			}
			return string.Empty;
		}
	}

	#endregion
}
