using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Web.UI;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.EditorControls
{
	#region WebDateTimeEditor Class

	/// <summary>
	/// An editor of a date and time: it shows the date with its display format, is edited with its edit format
	/// (the culture's short date pattern when none is set), parses the entered text into the date's fields, keeps the date
	/// within MinValue and MaxValue and raises InvalidDate for an entry it rejects.
	/// </summary>
	/// <remarks>
	/// The Text of the editor holds the date as an invariant round-trip string (empty for no date); the input shows it in the display format.
	/// </remarks>
	[ToolboxData("<{0}:WebDateTimeEditor runat=\"server\"></{0}:WebDateTimeEditor>")]
	[ToolboxBitmap(typeof(WebDateTimeEditor), "WebDateTimeEditor.png")]
	[LicenseProvider(typeof(Infragistics.Web.UI.Framework.UltraLicenseProvider))]
	[UltraLicense("WebDateTimeEditor")]
	public class WebDateTimeEditor : WebTextEditor
	{
		#region Constants

		internal const string DropDownCalendarIDID = "d1";
		internal const string AlwaysInEditModeID = "d2";
		internal const string OpenCalendarOnFocusID = "d3";
		internal const string EditModeID = "d4";
		internal const string CultureID = "d5";

		/// <summary>
		/// Fixed-width, culture-free form of Text. It round-trips the date to the tick (seven
		/// fraction digits) but drops its Kind. The Date getter parses exactly this pattern, so
		/// changing it turns every stored Text into "no date".
		/// </summary>
		private const string StoreFormat = "yyyy-MM-ddTHH:mm:ss.fffffff";

		// the indexes of the fields of a date: year, month, day, hours, minutes, seconds, milliseconds
		private const int Year = 0, Month = 1, Day = 2, Hours = 3, Minutes = 4, Seconds = 5, Milliseconds = 6;

		#endregion //Constants

		#region Constructor

		/// <summary>
		/// Initializes a new instance of <see cref="WebDateTimeEditor"/>.
		/// </summary>
		public WebDateTimeEditor()
		{
			_editType = EditType.DateTime;
		}

		#endregion //Constructor

		#region Properties

		#region Formats

		/// <summary>
		/// Gets or sets the format of the date while it is edited: a standard or custom date format; empty for the culture's short date pattern.
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[LocalizedDescription("LD_DateTimeEditor_EditModeFormat")]
		public string EditModeFormat
		{
			get { return RunBot.GetValue(FormatID, string.Empty); }
			set { RunBot.SetValue(FormatID, value, string.Empty); }
		}

		/// <summary>
		/// Gets or sets the format the date shows with: a standard or custom date format; empty for the edit format.
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[LocalizedDescription("LD_DateTimeEditor_DisplayModeFormat")]
		public string DisplayModeFormat
		{
			get { return RunBot.GetValue(DisplayFormatID, string.Empty); }
			set { RunBot.SetValue(DisplayFormatID, value, string.Empty); }
		}

		/// <summary>
		/// Returns the custom pattern of the edit format.
		/// </summary>
		internal string GetEditPattern()
		{
			return ExpandPattern(this.EditModeFormat, this.DateFormat);
		}

		/// <summary>
		/// Returns the custom pattern of the display format.
		/// </summary>
		internal string GetDisplayPattern()
		{
			string format = this.DisplayModeFormat;
			// An empty display format falls back to the edit pattern, so SetPostValue then tries
			// the same pattern twice.
			return format.Length == 0 ? this.GetEditPattern() : ExpandPattern(format, this.DateFormat);
		}

		/// <summary>
		/// Returns the custom pattern of a standard format of one letter; a custom format as it is.
		/// </summary>
		private static string ExpandPattern(string format, DateTimeFormatInfo info)
		{
			if (string.IsNullOrEmpty(format))
				return info.ShortDatePattern;
			// A format of two or more characters is taken as a custom pattern. A single letter is
			// always read as a standard format, so a one-letter custom format needs the '%' prefix
			// ("%d").
			if (format.Length > 1)
				return format;
			string[] patterns = info.GetAllDateTimePatterns(format[0]);
			// A standard letter can stand for several patterns; the first one is used both to show
			// and to parse.
			return patterns.Length > 0 ? patterns[0] : format;
		}

		#endregion //Formats

		#region MinValue / MaxValue

		/// <summary>
		/// Gets or sets the earliest date.
		/// </summary>
		[LocalizedCategory("LC_Data")]
		[NotifyParentProperty(true)]
		[TypeConverter(typeof(MarkupDateTimeConverter))]
		[LocalizedDescription("LD_DateTimeEditor_MinValue")]
		public DateTime MinValue
		{
			get { return RunBot.GetValue(MinValueID, DateTime.MinValue); }
			// DateTime.MinValue means no lower limit and is stored as null, so the getter's
			// default stands in for it.
			set { RunBot.SetValue(MinValueID, value == DateTime.MinValue ? null : (object)value); }
		}

		/// <summary>
		/// Gets or sets the latest date.
		/// </summary>
		[LocalizedCategory("LC_Data")]
		[NotifyParentProperty(true)]
		[TypeConverter(typeof(MarkupDateTimeConverter))]
		[LocalizedDescription("LD_DateTimeEditor_MaxValue")]
		public DateTime MaxValue
		{
			get { return RunBot.GetValue(MaxValueID, DateTime.MaxValue); }
			// DateTime.MaxValue means no upper limit and is stored as null, so the getter's
			// default stands in for it.
			set { RunBot.SetValue(MaxValueID, value == DateTime.MaxValue ? null : (object)value); }
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeMinValue()
		{
			return this.MinValue != DateTime.MinValue;
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeMaxValue()
		{
			return this.MaxValue != DateTime.MaxValue;
		}

		#endregion //MinValue / MaxValue

		#region Culture

		/// <summary>
		/// Gets or sets the culture whose date formats and names the editor uses; null for the current culture.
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
				// Only the culture name is kept in view state. GetCultureInfo returns a cached
				// read-only culture and throws for a name the system does not know.
				return name == null ? CultureInfo.CurrentCulture : CultureInfo.GetCultureInfo(name);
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
		/// Gets the date formats of the <see cref="Culture"/>.
		/// </summary>
		protected DateTimeFormatInfo DateFormat
		{
			get { return this.Culture.DateTimeFormat; }
		}

		#endregion //Culture

		#region Value

		/// <summary>
		/// Gets or sets the date: a DateTime, or null when there is none. A string is read as an invariant date;
		/// null, DBNull and DateTime.MinValue clear the date.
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
				DateTime date = this.Date;
				// DateTime.MinValue is the "no date" marker of Date, so Value turns it into null.
				return date == DateTime.MinValue ? null : (object)date;
			}
			set
			{
				// Anything that is neither a DateTime nor a non-blank string, such as null or
				// DBNull, clears the date.
				DateTime date = DateTime.MinValue;
				// A string that is not an invariant date makes DateTime.Parse throw before Date is
				// touched.
				if (value is DateTime)
					date = (DateTime)value;
				else if (value is string && ((string)value).Trim().Length > 0)
					date = DateTime.Parse((string)value, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces);
				this.Date = date;
			}
		}

		/// <summary>
		/// Gets or sets the date; DateTime.MinValue when there is none.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public DateTime Date
		{
			get
			{
				DateTime date;
				string text = this.Text;
				// Text not in StoreFormat reads as no date rather than throwing.
				if (text.Length == 0 || !DateTime.TryParseExact(text, StoreFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
					return DateTime.MinValue;
				return date;
			}
			set
			{
				// Storing DateTime.MinValue clears Text, so the first instant of year 1 cannot be
				// held as a date.
				this.Text = value == DateTime.MinValue ? string.Empty : value.ToString(StoreFormat, CultureInfo.InvariantCulture);
			}
		}

		#endregion //Value

		#endregion //Properties

		#region Events

		internal const string ServerEvent_InvalidDate = "InvalidDate";

		/// <summary>
		/// Occurs on the server when the posted text is not a date, is out of range or is empty in an editor that is not nullable.
		/// The date is then the suggested value of the event arguments.
		/// </summary>
		[LocalizedDescription("LD_WebDateTimeEditor_E_InvalidDate")]
		public event InvalidDateEventHandler InvalidDate
		{
			add { this.Events.AddHandler(ServerEvent_InvalidDate, value); }
			remove { this.Events.RemoveHandler(ServerEvent_InvalidDate, value); }
		}

		/// <summary>
		/// Raises the InvalidDate event.
		/// </summary>
		protected internal virtual void OnInvalidDate(InvalidDateEventArgs e)
		{
			InvalidDateEventHandler handler = this.Events[ServerEvent_InvalidDate] as InvalidDateEventHandler;
			if (handler != null)
				handler(this, e);
		}

		#endregion //Events

		#region Methods

		#region Calendar

		/// <summary>
		/// Returns the client id of the drop-down calendar; none for a plain date editor.
		/// </summary>
		protected internal virtual string GetCalendarID()
		{
			return string.Empty;
		}

		#endregion //Calendar

		#region Parsing

		/// <summary>
		/// Takes the posted text: the date in the display format or the edit format, else the fields found in the order of the edit format,
		/// else any date of the culture; the text shown, posted back unchanged, keeps the date.
		/// A date that cannot be made, or is out of range, sets invalidValue: an invalid date keeps the old value,
		/// an early or late one becomes MinValue or MaxValue.
		/// </summary>
		protected internal override void SetPostValue(string value)
		{
			DateTime old = this.Date;
			// The fields stay -1 when parsing fails, so InvalidDate then reports no field as
			// found.
			string text = value == null ? string.Empty : value.Trim();
			int[] fields = new int[] { -1, -1, -1, -1, -1, -1, -1 };
			// Empty input: a nullable editor clears the date; otherwise the old date is kept and
			// the event gets NullNotAllowed.
			if (text.Length == 0)
			{
				if (this.Nullable)
					this.Date = DateTime.MinValue;
				else
					invalidValue = new InvalidDateEventArgs(fields, InvalidValueType.NullNotAllowed, old);
				return;
			}
			// the text shown, posted back unchanged: the display format may leave out a part of the date, such as the time
			if (old != DateTime.MinValue && text == this.GetClientText().Trim())
				return;
			DateTime date;
			DateTimeFormatInfo info = this.DateFormat;
			// The order of attempts is: the exact display and edit patterns, then a field-by-field
			// read in edit-pattern order, then the culture's general parse. && binds tighter than
			// ||, so the general parse runs only when the field read fails. When the field read
			// succeeds, this branch is skipped and fields keep what it read, with -1 for parts not
			// typed.
			if (DateTime.TryParseExact(text, new string[] { this.GetDisplayPattern(), this.GetEditPattern() }, info, DateTimeStyles.AllowWhiteSpaces, out date)
				|| !this.TryParseFields(text, this.GetEditPattern(), info, fields, old, out date) && DateTime.TryParse(text, info, DateTimeStyles.AllowWhiteSpaces, out date))
				fields = new int[] { date.Year, date.Month, date.Day, date.Hour, date.Minute, date.Second, date.Millisecond };
			else if (date == DateTime.MinValue)
			{
				// Reached only when the field read and the general parse both failed, which leaves
				// date at DateTime.MinValue.
				invalidValue = new InvalidDateEventArgs(fields, InvalidValueType.InvalidFormat, old);
				return;
			}
			// Out of range: the date is clamped to the limit, and the limit becomes the suggested
			// value.
			if (date < this.MinValue)
			{
				invalidValue = new InvalidDateEventArgs(fields, InvalidValueType.LessThanMinValue, this.MinValue);
				date = this.MinValue;
			}
			else if (date > this.MaxValue)
			{
				invalidValue = new InvalidDateEventArgs(fields, InvalidValueType.GreaterThanMaxValue, this.MaxValue);
				date = this.MaxValue;
			}
			this.Date = date;
		}

		/// <summary>
		/// Reads the numbers and names of the text in the order of the fields of the pattern into the 7 fields (-1 for a field not found)
		/// and makes the date of them. A pattern without a date part takes the date of the old value, or today.
		/// </summary>
		private bool TryParseFields(string text, string pattern, DateTimeFormatInfo info, int[] fields, DateTime old, out DateTime date)
		{
			date = DateTime.MinValue;
			// pm is 0 when no designator was read, 1 for AM and 2 for PM.
			int pos = 0, pm = 0;
			bool hasDate = false;
			for (int i = 0; i < pattern.Length; i++)
			{
				char ch = pattern[i];
				if (ch == '\'' || ch == '"')
				{
					// A quoted literal in the pattern is skipped whole; an unclosed quote ends the
					// read.
					i = pattern.IndexOf(ch, i + 1);
					if (i < 0)
						break;
					continue;
				}
				// Only these pattern letters take a token from the text; separators and other
				// letters use none.
				if ("yMdhHmsft".IndexOf(ch) < 0)
					continue;
				int count = 1;
				while (i + 1 < pattern.Length && pattern[i + 1] == ch)
				{
					count++;
					i++;
				}
				// Names are the AM/PM designator, month names (MMM and longer) and day names (ddd
				// and longer). A day name is read and dropped.
				bool name = ch == 't' || (ch == 'M' || ch == 'd') && count >= 3;
				// ddd and dddd are day names, so they do not count as a date part.
				hasDate |= ch == 'y' || ch == 'M' || ch == 'd' && count < 3;
				// A null token means the text has fewer parts than the pattern; the fields read so
				// far are still used.
				string token = NextToken(text, ref pos, !name);
				if (token == null)
					break;
				if (name)
				{
					if (ch == 'M')
						fields[Month] = MonthOf(token, info);
					else if (ch == 't')
						pm = Matches(token, info.PMDesignator) ? 2 : Matches(token, info.AMDesignator) ? 1 : 0;
					continue;
				}
				int number;
				if (!int.TryParse(token, NumberStyles.Integer, CultureInfo.InvariantCulture, out number))
					return false;
				switch (ch)
				{
					case 'y':
						// One or two digits take their century from the calendar's two-digit-year
						// rule; three or more digits are the year itself.
						fields[Year] = token.Length <= 2 ? info.Calendar.ToFourDigitYear(number) : number;
						break;
					case 'M': fields[Month] = number; break;
					case 'd': fields[Day] = number; break;
					case 'h':
					case 'H': fields[Hours] = number; break;
					case 'm': fields[Minutes] = number; break;
					case 's': fields[Seconds] = number; break;
					// Scales the fraction to milliseconds: "5" gives 500, "25" gives 250,
					// "1234567" gives 123.
					case 'f': fields[Milliseconds] = (int)(number * Math.Pow(10, 3 - token.Length)); break;
				}
			}
			// "1" with PM gives 13 and "12" with AM gives 0. An hour with no designator, or not
			// found (-1), is left as it is.
			if (pm == 2 && fields[Hours] >= 0 && fields[Hours] < 12)
				fields[Hours] += 12;
			else if (pm == 1 && fields[Hours] == 12)
				fields[Hours] = 0;
			// A pattern without a date part keeps the day of the old value, or today when there is
			// none.
			if (!hasDate)
			{
				DateTime day = old == DateTime.MinValue ? DateTime.Today : old;
				fields[Year] = day.Year;
				fields[Month] = day.Month;
				fields[Day] = day.Day;
			}
			int year = fields[Year], month = fields[Month], dayOfMonth = fields[Day];
			// Year and month are checked first because DateTime.DaysInMonth throws when they are
			// out of range. Time fields may still be -1 here; Math.Max turns them into 0 below.
			if (year < 1 || year > 9999 || month < 1 || month > 12 || dayOfMonth < 1 || dayOfMonth > DateTime.DaysInMonth(year, month)
				|| fields[Hours] > 23 || fields[Minutes] > 59 || fields[Seconds] > 59 || fields[Milliseconds] > 999)
				return false;
			date = new DateTime(year, month, dayOfMonth, Math.Max(0, fields[Hours]), Math.Max(0, fields[Minutes]), Math.Max(0, fields[Seconds]), Math.Max(0, fields[Milliseconds]));
			return true;
		}

		/// <summary>
		/// Returns the next run of digits (or of letters) of the text from the position; null when there is none.
		/// </summary>
		private static string NextToken(string text, ref int pos, bool digits)
		{
			// Separators are skipped up to the next run of the wanted kind.
			while (pos < text.Length && (digits ? !char.IsDigit(text[pos]) : !char.IsLetter(text[pos])))
			{
				// a number field stops at a name: the text has fewer numbers than the pattern
				if (digits && char.IsLetter(text[pos]))
					return null;
				pos++;
			}
			int start = pos;
			// A name run keeps dots, so an abbreviation such as "Sept." comes through; Matches
			// drops the trailing dot.
			while (pos < text.Length && (digits ? char.IsDigit(text[pos]) : char.IsLetter(text[pos]) || text[pos] == '.'))
				pos++;
			if (pos == start)
				return null;
			string token = text.Substring(start, pos - start);
			// Nine digits at most, so int.TryParse never overflows (999999999 is below
			// int.MaxValue).
			return digits && token.Length > 9 ? null : token;
		}

		private static int MonthOf(string token, DateTimeFormatInfo info)
		{
			// MonthNames has 13 entries; only the first 12 are tried. A result of -1 fails the
			// month check in TryParseFields.
			for (int i = 0; i < 12; i++)
			{
				if (Matches(token, info.MonthNames[i]) || Matches(token, info.AbbreviatedMonthNames[i]) || Matches(token, info.MonthGenitiveNames[i]))
					return i + 1;
			}
			return -1;
		}

		private static bool Matches(string token, string name)
		{
			// Compared in the current culture, not in the editor's Culture.
			return !string.IsNullOrEmpty(name) && string.Equals(token.TrimEnd('.'), name.TrimEnd('.'), StringComparison.CurrentCultureIgnoreCase);
		}

		#endregion //Parsing

		#region Client

		/// <summary>
		/// Returns the text the input shows: the date in the display format.
		/// </summary>
		public override string GetClientText()
		{
			DateTime date = this.Date;
			// The display pattern may drop parts of the date, which is why SetPostValue treats
			// this text coming back unchanged as no edit.
			return date == DateTime.MinValue ? string.Empty : date.ToString(this.GetDisplayPattern(), this.DateFormat);
		}

		/// <summary>
		/// Writes the client properties: the invariant date, the edit and display patterns, the limits and the calendar's id.
		/// </summary>
		public override void RenderProps(StringBuilder str)
		{
			DateTime min = this.MinValue, max = this.MaxValue;
			// The client script reads these quoted values in this order. An unset limit is sent as
			// an empty string.
			str.Append('"').Append(ToClientString(this.Text)).Append("\",\"");
			str.Append(ToClientString(this.GetEditPattern())).Append("\",\"").Append(ToClientString(this.GetDisplayPattern())).Append("\",\"");
			str.Append(min == DateTime.MinValue ? string.Empty : min.ToString(StoreFormat, CultureInfo.InvariantCulture)).Append("\",\"");
			str.Append(max == DateTime.MaxValue ? string.Empty : max.ToString(StoreFormat, CultureInfo.InvariantCulture)).Append("\",\"");
			str.Append(ToClientString(this.GetCalendarID() ?? string.Empty)).Append('"');
		}

		#endregion //Client

		#endregion //Methods
	}

	#endregion //WebDateTimeEditor Class

	#region MarkupDateTimeConverter Class

	/// <summary>
	/// Converts the dates of markup attributes; it also gives the constructor of a date, which the page compiler
	/// of Mono asks for and Mono's own DateTimeConverter does not give.
	/// </summary>
	internal class MarkupDateTimeConverter : DateTimeConverter
	{
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			return destinationType == typeof(InstanceDescriptor) || base.CanConvertTo(context, destinationType);
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			if (destinationType == typeof(InstanceDescriptor) && value is DateTime)
				return new InstanceDescriptor(typeof(DateTime).GetConstructor(new Type[] { typeof(long) }), new object[] { ((DateTime)value).Ticks });
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}

	#endregion //MarkupDateTimeConverter Class
}
