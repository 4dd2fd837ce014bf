using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Web.UI;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.EditorControls
{
	#region WebNumericEditor Class

	/// <summary>
	/// An editor of a number: it shows the number in the culture's number format, parses the entered text,
	/// keeps the value within MinValue and MaxValue and raises InvalidNumber for an entry it rejects.
	/// </summary>
	/// <remarks>
	/// The Text of the editor holds the value as an invariant number (empty for no value); the input shows it formatted.
	/// The displayed number is the value multiplied by the <see cref="DisplayFactor"/>, and an entered number is divided by it.
	/// </remarks>
	[ToolboxData("<{0}:WebNumericEditor runat=\"server\"></{0}:WebNumericEditor>")]
	[ToolboxBitmap(typeof(WebNumericEditor), "WebNumericEditor.png")]
	[LicenseProvider(typeof(Infragistics.Web.UI.Framework.UltraLicenseProvider))]
	[UltraLicense("WebNumericEditor")]
	public class WebNumericEditor : WebTextEditor
	{
		#region Constants

		internal const string MinimumDecimalsID = "x1";
		internal const string DisplayFactorID = "x2";
		internal const string MaximumDecimalsID = "x3";
		internal const string CultureID = "x4";

		#endregion //Constants

		#region Members

		/// <summary>
		/// Set by NumberToString as a side result; valid only until its next call.
		/// </summary>
		internal int endOfInteger;

		#endregion //Members

		#region Constructor

		/// <summary>
		/// Initializes a new instance of <see cref="WebNumericEditor"/>.
		/// </summary>
		public WebNumericEditor()
		{
			_editType = EditType.Numeric;
		}

		#endregion //Constructor

		#region Properties

		#region DataMode

		/// <summary>
		/// Gets or sets the type of the <see cref="Value"/>.
		/// </summary>
		[LocalizedCategory("LC_Data")]
		[NotifyParentProperty(true)]
		[DefaultValue(NumericDataMode.Double)]
		[LocalizedDescription("LD_NumericEditor_DataMode")]
		public NumericDataMode DataMode
		{
			get { return (NumericDataMode)RunBot.GetValue(DataModeID, (int)NumericDataMode.Double); }
			set { RunBot.SetValue(DataModeID, (int)value); }
		}

		#endregion //DataMode

		#region MinValue / MaxValue

		/// <summary>
		/// Gets or sets the least value; NaN for no limit.
		/// </summary>
		[LocalizedCategory("LC_Data")]
		[NotifyParentProperty(true)]
		[DefaultValue(double.NaN)]
		[TypeConverter(typeof(StringDoubleConverter))]
		[LocalizedDescription("LD_NumericEditor_MinValue")]
		public double MinValue
		{
			get { return RunBot.GetValue(MinValueID, double.NaN); }
			// NaN removes the entry, so the getter's NaN default applies.
			set { RunBot.SetValue(MinValueID, double.IsNaN(value) ? null : (object)value); }
		}

		/// <summary>
		/// Gets or sets the greatest value; NaN for no limit.
		/// </summary>
		[LocalizedCategory("LC_Data")]
		[NotifyParentProperty(true)]
		[DefaultValue(double.NaN)]
		[TypeConverter(typeof(StringDoubleConverter))]
		[LocalizedDescription("LD_NumericEditor_MaxValue")]
		public double MaxValue
		{
			get { return RunBot.GetValue(MaxValueID, double.NaN); }
			set { RunBot.SetValue(MaxValueID, double.IsNaN(value) ? null : (object)value); }
		}

		#endregion //MinValue / MaxValue

		#region Decimal places

		/// <summary>
		/// Gets or sets the least number of decimal places shown; null for none.
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[NotifyParentProperty(true)]
		[DefaultValue(null)]
		[LocalizedDescription("LD_NumericEditor_MinDecimalPlaces")]
		public virtual int? MinDecimalPlaces
		{
			get
			{
				object o = ViewState[MinimumDecimalsID];
				// Anything other than an int reads as null.
				return o is int ? (int?)o : null;
			}
			set
			{
				if (value.HasValue)
					ViewState[MinimumDecimalsID] = value.Value;
				else
					ViewState.Remove(MinimumDecimalsID);
			}
		}

		/// <summary>
		/// Gets or sets the greatest number of decimal places kept and shown; null for the culture's number of decimal digits.
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[NotifyParentProperty(true)]
		[DefaultValue(null)]
		[LocalizedDescription("LD_NumericEditor_MaxDecimalPlaces")]
		public virtual int? MaxDecimalPlaces
		{
			get
			{
				object o = ViewState[MaximumDecimalsID];
				return o is int ? (int?)o : null;
			}
			set
			{
				if (value.HasValue)
					ViewState[MaximumDecimalsID] = value.Value;
				else
					ViewState.Remove(MaximumDecimalsID);
			}
		}

		#endregion //Decimal places

		#region DisplayFactor

		/// <summary>
		/// Gets or sets the multiplier of the value for display; an entered number is divided by it.
		/// </summary>
		[LocalizedCategory("LC_Data")]
		[NotifyParentProperty(true)]
		[DefaultValue(1)]
		[LocalizedDescription("LD_NumericEditor_DisplayFactor")]
		public virtual int DisplayFactor
		{
			get
			{
				object o = ViewState[DisplayFactorID];
				return o is int ? (int)o : 1;
			}
			set
			{
				// Zero is stored as 1 so that dividing by the factor in TryParse never divides by
				// zero.
				ViewState[DisplayFactorID] = value == 0 ? 1 : value;
			}
		}

		#endregion //DisplayFactor

		#region Culture

		/// <summary>
		/// Gets or sets the culture whose number format the editor uses; null for the current culture.
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[NotifyParentProperty(true)]
		[DefaultValue(null)]
		[TypeConverter(typeof(CultureInfoConverter))]
		[LocalizedDescription("LD_TextEditor_Culture")]
		public CultureInfo Culture
		{
			get
			{
				string name = ViewState[CultureID] as string;
				// The culture is kept by name so the view state holds only a string.
				return name == null ? null : CultureInfo.GetCultureInfo(name);
			}
			set
			{
				if (value == null)
					ViewState.Remove(CultureID);
				else
					ViewState[CultureID] = value.Name;
			}
		}

		/// <summary>
		/// Gets the number format of the <see cref="Culture"/>.
		/// </summary>
		protected NumberFormatInfo NumberFormat
		{
			get
			{
				CultureInfo culture = this.Culture;
				// With no Culture set, the current culture is read on each call.
				return culture == null ? CultureInfo.CurrentCulture.NumberFormat : culture.NumberFormat;
			}
		}

		#endregion //Culture

		#region Value

		/// <summary>
		/// Gets or sets the number: a double, decimal, int or long as the <see cref="DataMode"/> says; null when empty.
		/// A string is read as an invariant number.
		/// </summary>
		[Bindable(true)]
		[TypeConverter(typeof(NullValueStringConverter))]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Infragistics.Web.UI.Framework.Persistence.PersistenceIgnore]
		[LocalizedCategory("LC_Data")]
		[LocalizedDescription("LD_TextEditor_Value")]
		public override object Value
		{
			get
			{
				double value = this.ValueDouble;
				if (double.IsNaN(value))
					return null;
				switch (this.DataMode)
				{
					// Converting a double beyond decimal's range throws OverflowException.
					case NumericDataMode.Decimal: return (decimal)value;
					// Math.Round rounds half to even here: 2.5 gives 2.
					case NumericDataMode.Int: return (int)Math.Round(value);
					case NumericDataMode.Long: return (long)Math.Round(value);
					default: return value;
				}
			}
			set
			{
				double number = double.NaN;
				if (value is string)
				{
					// A failed TryParse leaves 0, so the value is reset to NaN: an unparsable
					// string clears the value.
					if (!double.TryParse(((string)value).Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out number))
						number = double.NaN;
				}
				else if (value != null && !(value is DBNull))
					number = Convert.ToDouble(value, CultureInfo.InvariantCulture);
				this.ValueDouble = number;
			}
		}

		/// <summary>
		/// Gets or sets the number as a double; NaN when empty.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public double ValueDouble
		{
			get
			{
				double number;
				string text = this.Text;
				// Empty or unparsable Text reads as no value.
				if (text.Length == 0 || !double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
					return double.NaN;
				return number;
			}
			set
			{
				// "R" round-trips, so the Text parses back to the same double. NaN and infinity
				// store empty text, meaning no value.
				this.Text = double.IsNaN(value) || double.IsInfinity(value) ? string.Empty : value.ToString("R", CultureInfo.InvariantCulture);
			}
		}

		#endregion //Value

		#endregion //Properties

		#region Events

		internal const string ServerEvent_InvalidNumber = "InvalidNumber";

		/// <summary>
		/// Occurs on the server when the posted text is not a number, is out of range or is empty in an editor that is not nullable.
		/// The value is then the suggested value of the event arguments.
		/// </summary>
		[LocalizedDescription("LD_WebNumericEditor_E_InvalidNumber")]
		public event InvalidNumberEventHandler InvalidNumber
		{
			add { this.Events.AddHandler(ServerEvent_InvalidNumber, value); }
			remove { this.Events.RemoveHandler(ServerEvent_InvalidNumber, value); }
		}

		/// <summary>
		/// Raises the InvalidNumber event.
		/// </summary>
		protected internal virtual void OnInvalidNumber(InvalidNumberEventArgs e)
		{
			InvalidNumberEventHandler handler = this.Events[ServerEvent_InvalidNumber] as InvalidNumberEventHandler;
			if (handler != null)
				handler(this, e);
		}

		#endregion //Events

		#region Methods

		#region Parsing

		/// <summary>
		/// Takes the posted text: a number in the format of the culture (group separators, the percent symbol and the
		/// currency symbol are skipped), divided by the DisplayFactor and kept within MinValue and MaxValue.
		/// A rejected entry sets invalidValue and leaves the suggested value.
		/// </summary>
		protected internal override void SetPostValue(string value)
		{
			// Read before any change; it is the suggested value when the text is rejected or
			// empty.
			double old = this.ValueDouble;
			string text = value == null ? string.Empty : value.Trim();
			if (text.Length == 0)
			{
				if (this.Nullable)
					this.ValueDouble = double.NaN;
				else
					invalidValue = new InvalidNumberEventArgs(value, InvalidValueType.NullNotAllowed, old);
				return;
			}
			// the text shown, posted back unchanged: the display rounds the value to its decimal places
			if (!double.IsNaN(old) && text == this.GetClientText().Trim())
				return;
			double number;
			if (!this.TryParse(text, out number))
			{
				invalidValue = new InvalidNumberEventArgs(value, InvalidValueType.InvalidFormat, old);
				return;
			}
			double min = this.MinValue, max = this.MaxValue;
			// Out of range, the value is both clamped and flagged. With MinValue 10, an entry of 5
			// stores 10 and suggests 10. The limits compare the number after division by
			// DisplayFactor.
			if (!double.IsNaN(min) && number < min)
			{
				invalidValue = new InvalidNumberEventArgs(value, InvalidValueType.LessThanMinValue, min);
				number = min;
			}
			else if (!double.IsNaN(max) && number > max)
			{
				invalidValue = new InvalidNumberEventArgs(value, InvalidValueType.GreaterThanMaxValue, max);
				number = max;
			}
			this.ValueDouble = number;
		}

		/// <summary>
		/// Reads the number of the displayed text: the value is the number divided by the DisplayFactor, rounded to the MaxDecimalPlaces.
		/// </summary>
		internal bool TryParse(string text, out double number)
		{
			NumberFormatInfo info = this.NumberFormat;
			StringBuilder sb = new StringBuilder(text.Length);
			bool negative = false, point = false, digits = false;
			string decimalPoint = this.DecimalSeparator(info);
			for (int i = 0; i < text.Length; i++)
			{
				char ch = text[i];
				if (ch >= '0' && ch <= '9')
				{
					sb.Append(ch);
					digits = true;
				}
				else if (string.CompareOrdinal(text, i, decimalPoint, 0, decimalPoint.Length) == 0 && !point)
				{
					sb.Append('.');
					point = true;
					// Steps over the rest of a multi-character separator.
					i += decimalPoint.Length - 1;
				}
				else if (ch == this.GetMinus() || ch == '-' || ch == '(')
				{
					if (negative)
					{
						number = double.NaN;
						return false;
					}
					negative = true;
				}
				else if (ch == ')' || ch == '+' || char.IsWhiteSpace(ch) || info.NumberGroupSeparator.IndexOf(ch) >= 0
					|| info.PercentGroupSeparator.IndexOf(ch) >= 0 || info.CurrencyGroupSeparator.IndexOf(ch) >= 0
					|| info.PercentSymbol.IndexOf(ch) >= 0 || info.CurrencySymbol.IndexOf(ch) >= 0)
					continue;
				else
				{
					number = double.NaN;
					return false;
				}
			}
			// A sign or separator alone, with no digit, is rejected.
			if (!digits)
			{
				number = double.NaN;
				return false;
			}
			decimal value;
			// The text holds only digits and at most one '.'. Parsing fails when the number is
			// beyond decimal's range.
			if (!decimal.TryParse(sb.ToString(), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out value))
			{
				number = double.NaN;
				return false;
			}
			if (negative)
				value = -value;
			// DisplayFactor is never zero. With factor 100, an entry of 12.5 stores 0.125.
			value /= this.DisplayFactor;
			int? maxDecimals = this.MaxDecimalPlaces;
			if (maxDecimals.HasValue)
				value = Math.Round(value, Math.Max(0, maxDecimals.Value + DecimalDigitsOf(this.DisplayFactor)), MidpointRounding.AwayFromZero);
			number = (double)value;
			if (this.DataMode == NumericDataMode.Int || this.DataMode == NumericDataMode.Long)
				number = Math.Round(number, MidpointRounding.AwayFromZero);
			return true;
		}

		private static int DecimalDigitsOf(int factor)
		{
			int digits = 0;
			// Counts the trailing zeros of the factor: 100 gives 2, 250 gives 1, and 3 gives 0.
			for (factor = Math.Abs(factor); factor >= 10 && factor % 10 == 0; factor /= 10)
				digits++;
			return digits;
		}

		/// <summary>
		/// Returns the decimal separator of the editor's kind of number.
		/// </summary>
		internal string DecimalSeparator(NumberFormatInfo info)
		{
			string point = _editType == EditType.Percent ? info.PercentDecimalSeparator : info.NumberDecimalSeparator;
			// An empty separator falls back to "."; an empty string would match at every position
			// in TryParse.
			return string.IsNullOrEmpty(point) ? "." : point;
		}

		#endregion //Parsing

		#region Formatting

		/// <summary>
		/// Returns the minus sign of the culture.
		/// </summary>
		internal char GetMinus()
		{
			string minus = this.NumberFormat.NegativeSign;
			// Only the first character of the negative sign is used; an empty sign falls back to
			// '-'.
			return string.IsNullOrEmpty(minus) ? '-' : minus[0];
		}

		/// <summary>
		/// Returns the digits of the value multiplied by the DisplayFactor: the minus first when negative, the integer digits,
		/// then the decimal point and the decimals, rounded to decimalDigits and without trailing zeros beyond MinDecimalPlaces.
		/// Null for no value. Sets <see cref="endOfInteger"/> to the index after the integer digits.
		/// </summary>
		internal StringBuilder NumberToString(object val, int decimalDigits, string decimalPoint)
		{
			double number;
			if (val == null || val is DBNull)
				return null;
			if (val is string)
			{
				if (((string)val).Length == 0 || !double.TryParse((string)val, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
					return null;
			}
			else
				number = Convert.ToDouble(val, CultureInfo.InvariantCulture);
			if (double.IsNaN(number) || double.IsInfinity(number))
				return null;

			// Both the cast and the multiplication throw OverflowException beyond decimal's range.
			decimal value = (decimal)number * this.DisplayFactor;
			if (decimalDigits < 0)
				decimalDigits = 0;
			// Decimal rounding accepts at most 28 places.
			value = Math.Round(value, Math.Min(decimalDigits, 28), MidpointRounding.AwayFromZero);
			// The sign is added separately. With 1.5 and 2 digits, this gives "1.50".
			string digits = Math.Abs(value).ToString("F" + decimalDigits.ToString(CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
			int dot = digits.IndexOf('.');
			if (dot >= 0)
			{
				int? minDecimals = this.MinDecimalPlaces;
				// Trailing zeros are trimmed down to MinDecimalPlaces: "1.50" becomes "1.5", and
				// "2.00" becomes "2", or "2.0" with MinDecimalPlaces 1.
				int keep = dot + 1 + Math.Max(0, minDecimals.HasValue ? minDecimals.Value : 0);
				int end = digits.Length;
				while (end > keep && digits[end - 1] == '0')
					end--;
				digits = digits.Substring(0, end);
				if (digits.Length == dot + 1)
					digits = digits.Substring(0, dot);
			}
			else if (this.MinDecimalPlaces > 0)
				digits += "." + new string('0', this.MinDecimalPlaces.Value);

			StringBuilder sb = new StringBuilder();
			// Tests the rounded value, so -0.001 at two places shows "0" without a minus.
			if (value < 0)
				sb.Append(this.GetMinus());
			dot = digits.IndexOf('.');
			// Counts the minus, which GetTxt removes and corrects for.
			endOfInteger = sb.Length + (dot < 0 ? digits.Length : dot);
			if (dot < 0)
				sb.Append(digits);
			else
				sb.Append(digits, 0, dot).Append(decimalPoint).Append(digits, dot + 1, digits.Length - dot - 1);
			return sb;
		}

		/// <summary>
		/// Formats the value for display with the number format of the culture: decimal digits, group separators and the negative pattern.
		/// </summary>
		protected virtual string GetTxt(object val)
		{
			NumberFormatInfo info = this.NumberFormat;
			int? maxDecimals = this.MaxDecimalPlaces;
			StringBuilder number = this.NumberToString(val, maxDecimals.HasValue ? maxDecimals.Value : info.NumberDecimalDigits, this.DecimalSeparator(info));
			if (number == null)
				return string.Empty;
			// Read right after NumberToString, before another call overwrites it.
			int decPos = endOfInteger;
			// Detects the minus NumberToString wrote; it is removed and applied again by the
			// culture's negative pattern.
			bool negative = number.Length > 0 && number[0] == this.GetMinus();
			if (negative)
			{
				number.Remove(0, 1);
				decPos--;
			}
			int[] groupings = info.NumberGroupSizes;
			// An empty size array groups by 3.
			int group = 0, size = groupings.Length > 0 ? groupings[0] : 3;
			// Group sizes run from the decimal point leftwards; the last size repeats, and a size
			// of 0 stops grouping. Inserting right to left keeps the earlier positions valid. With
			// sizes {3,2}, 1234567 becomes 12,34,567.
			for (int pos = decPos - size; size > 0 && pos > 0; pos -= size)
			{
				number.Insert(pos, info.NumberGroupSeparator);
				if (group + 1 < groupings.Length)
				{
					group++;
					if (groupings[group] == 0)
						break;
					size = groupings[group];
				}
			}
			if (!negative)
				return number.ToString();
			string minus = info.NegativeSign;
			switch (info.NumberNegativePattern)
			{
				case 0: return "(" + number + ")";
				case 2: return minus + " " + number;
				case 3: return number + minus;
				case 4: return number + " " + minus;
				default: return minus + number;
			}
		}

		/// <summary>
		/// Returns the text the input shows: the formatted value.
		/// </summary>
		public override string GetClientText()
		{
			return this.GetTxt(this.ValueDouble);
		}

		/// <summary>
		/// Writes the client properties: the invariant value, the limits, the decimal places and the display factor.
		/// </summary>
		public override void RenderProps(StringBuilder str)
		{
			int? minDecimals = this.MinDecimalPlaces, maxDecimals = this.MaxDecimalPlaces;
			// Fields are written in this order, each quoted and comma-separated; an empty field
			// means no limit or no decimal places set.
			str.Append('"').Append(ToClientString(this.Text)).Append("\",\"");
			str.Append(ToInvariant(this.MinValue)).Append("\",\"").Append(ToInvariant(this.MaxValue)).Append("\",\"");
			str.Append(minDecimals.HasValue ? minDecimals.Value.ToString(CultureInfo.InvariantCulture) : string.Empty).Append("\",\"");
			str.Append(maxDecimals.HasValue ? maxDecimals.Value.ToString(CultureInfo.InvariantCulture) : string.Empty).Append("\",\"");
			str.Append(this.DisplayFactor.ToString(CultureInfo.InvariantCulture)).Append("\",\"").Append((int)this.DataMode).Append('"');
		}

		private static string ToInvariant(double value)
		{
			// NaN is written as empty, matching the no-limit meaning of the limits.
			return double.IsNaN(value) ? string.Empty : value.ToString("R", CultureInfo.InvariantCulture);
		}

		#endregion //Formatting

		#endregion //Methods
	}

	#endregion //WebNumericEditor Class
}
