using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Web.UI;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.EditorControls
{
	#region WebMonthCalendar Class

	/// <summary>
	/// A calendar of one month: a title with the month and year between the previous and next links, the days of the week,
	/// six weeks of days, and a footer with today's date. The selected date and the visible month come back from the client
	/// state (or from the postback links of the days and the month links) and raise SelectionChanged and VisibleMonthChanged.
	/// </summary>
	[ToolboxData("<{0}:WebMonthCalendar runat=\"server\"></{0}:WebMonthCalendar>")]
	[ToolboxBitmap(typeof(WebMonthCalendar), "WebMonthCalendar.png")]
	[DefaultEvent("SelectionChanged")]
	[DefaultProperty("SelectedDate")]
	[LicenseProvider(typeof(Infragistics.Web.UI.Framework.UltraLicenseProvider))]
	[UltraLicense("WebMonthCalendar")]
	public class WebMonthCalendar : ControlMain
	{
		#region Constants

		// positional properties: they go to the client and come back as "yyyy-MM-dd"
		internal const int SelectedDateID = 0;
		internal const int VisibleDateID = 1;
		internal const int PropCount = 2;

		private const string MinDateID = "a";
		private const string MaxDateID = "b";
		private const string ShowWeekNumbersID = "c";
		private const string ShowFooterID = "e";
		private const string CultureID = "f";

		internal const string DateFormat = "yyyy-MM-dd";

		#endregion //Constants

		#region Members

		private CalendarCssClasses _cssClasses;
		private CalendarAutoPostBackFlags _autoPostBackFlags;

		#endregion //Members

		#region Properties

		#region Dates

		/// <summary>
		/// Gets or sets the selected date; DateTime.MinValue for none.
		/// </summary>
		[LocalizedCategory("LC_Data")]
		[NotifyParentProperty(true)]
		[TypeConverter(typeof(MarkupDateTimeConverter))]
		[LocalizedDescription("LD_MonthCalendar_SelectedDate")]
		public DateTime SelectedDate
		{
			get { return ParseDate(RunBot.GetValue(SelectedDateID, string.Empty)); }
			set { RunBot.SetValue(SelectedDateID, FormatDate(value)); }
		}

		/// <summary>
		/// Gets or sets a date of the month shown; when none is set, the month of the selected date, else of today.
		/// </summary>
		[LocalizedCategory("LC_Data")]
		[NotifyParentProperty(true)]
		[TypeConverter(typeof(MarkupDateTimeConverter))]
		[LocalizedDescription("LD_MonthCalendar_VisibleDate")]
		public DateTime VisibleDate
		{
			get
			{
				DateTime date = ParseDate(RunBot.GetValue(VisibleDateID, string.Empty));
				if (date == DateTime.MinValue)
					date = this.SelectedDate;
				if (date == DateTime.MinValue)
					date = DateTime.Today;
				return new DateTime(date.Year, date.Month, 1);
			}
			set { RunBot.SetValue(VisibleDateID, value == DateTime.MinValue ? null : FormatDate(new DateTime(value.Year, value.Month, 1))); }
		}

		/// <summary>
		/// Gets or sets the earliest date that can be selected.
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[NotifyParentProperty(true)]
		[TypeConverter(typeof(MarkupDateTimeConverter))]
		[LocalizedDescription("LD_MonthCalendar_MinDate")]
		public DateTime MinDate
		{
			get { return RunBot.GetValue(MinDateID, DateTime.MinValue); }
			set { RunBot.SetValue(MinDateID, value == DateTime.MinValue ? null : (object)value.Date); }
		}

		/// <summary>
		/// Gets or sets the latest date that can be selected.
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[NotifyParentProperty(true)]
		[TypeConverter(typeof(MarkupDateTimeConverter))]
		[LocalizedDescription("LD_MonthCalendar_MaxDate")]
		public DateTime MaxDate
		{
			get { return RunBot.GetValue(MaxDateID, DateTime.MaxValue); }
			set { RunBot.SetValue(MaxDateID, value == DateTime.MaxValue ? null : (object)value.Date); }
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeSelectedDate() { return this.SelectedDate != DateTime.MinValue; }

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeVisibleDate() { return RunBot.GetValue(VisibleDateID, string.Empty).Length > 0; }

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeMinDate() { return this.MinDate != DateTime.MinValue; }

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeMaxDate() { return this.MaxDate != DateTime.MaxValue; }

		/// <summary>
		/// Returns whether the date can be selected: it is within MinDate and MaxDate.
		/// </summary>
		public bool IsSelectable(DateTime date)
		{
			return date.Date >= this.MinDate && date.Date <= this.MaxDate;
		}

		internal static DateTime ParseDate(string text)
		{
			DateTime date;
			if (string.IsNullOrEmpty(text) || !DateTime.TryParseExact(text, DateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
				return DateTime.MinValue;
			return date;
		}

		internal static string FormatDate(DateTime date)
		{
			return date == DateTime.MinValue ? null : date.ToString(DateFormat, CultureInfo.InvariantCulture);
		}

		#endregion //Dates

		#region Appearance

		/// <summary>
		/// Gets or sets whether a column with the numbers of the weeks shows.
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[NotifyParentProperty(true)]
		[DefaultValue(false)]
		[LocalizedDescription("LD_MonthCalendar_ShowWeekNumbers")]
		public bool ShowWeekNumbers
		{
			get { return RunBot.GetValue(ShowWeekNumbersID, false); }
			set { RunBot.SetValue(ShowWeekNumbersID, value); }
		}

		/// <summary>
		/// Gets or sets whether the footer with today's date shows.
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[NotifyParentProperty(true)]
		[DefaultValue(true)]
		[LocalizedDescription("LD_MonthCalendar_ShowFooter")]
		public bool ShowFooter
		{
			get { return RunBot.GetValue(ShowFooterID, true); }
			set { RunBot.SetValue(ShowFooterID, value); }
		}

		/// <summary>
		/// Gets or sets the culture of the names of the months and days, the first day of the week and the week rule; null for the current culture.
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[NotifyParentProperty(true)]
		[DefaultValue(null)]
		[TypeConverter(typeof(CultureInfoConverter))]
		[LocalizedDescription("LD_MonthCalendar_Culture")]
		public CultureInfo Culture
		{
			get
			{
				string name = RunBot.GetValue(CultureID, string.Empty);
				return name.Length == 0 ? CultureInfo.CurrentCulture : CultureInfo.GetCultureInfo(name);
			}
			set { RunBot.SetValue(CultureID, value == null ? null : value.Name); }
		}

		/// <summary>
		/// Gets the CSS classes of the parts of the calendar.
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[NotifyParentProperty(true)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[LocalizedDescription("LD_MonthCalendar_CssClasses")]
		public CalendarCssClasses CssClasses
		{
			get
			{
				if (_cssClasses == null)
					_cssClasses = new CalendarCssClasses(this.RunBot);
				return _cssClasses;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeCssClasses()
		{
			return _cssClasses != null && !_cssClasses.IsEmpty;
		}

		#endregion //Appearance

		#region Client

		/// <summary>
		/// Gets the client events of the calendar.
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[LocalizedDescription("LD_WebMonthCalendar_P_ClientEvents")]
		public CalendarClientEvents ClientEvents
		{
			get { return (CalendarClientEvents)this.GetClientEventsObject(); }
		}

		/// <summary>
		/// Gets the client events after which the calendar posts back.
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[LocalizedDescription("LD_WebMonthCalendar_P_AutoPostBackFlags")]
		public CalendarAutoPostBackFlags AutoPostBackFlags
		{
			get
			{
				if (_autoPostBackFlags == null)
					_autoPostBackFlags = new CalendarAutoPostBackFlags(this.IsTrackingViewState);
				return _autoPostBackFlags;
			}
		}

		#endregion //Client

		#endregion //Properties

		#region Events

		internal const string ServerEvent_SelectionChanged = "SelectionChanged";
		internal const string ServerEvent_VisibleMonthChanged = "VisibleMonthChanged";

		/// <summary>
		/// Occurs on the server when the user selected another date.
		/// </summary>
		[LocalizedDescription("LD_WebMonthCalendar_E_SelectionChanged")]
		public event CalendarSelectionChangedEventHandler SelectionChanged
		{
			add { this.Events.AddHandler(ServerEvent_SelectionChanged, value); }
			remove { this.Events.RemoveHandler(ServerEvent_SelectionChanged, value); }
		}

		/// <summary>
		/// Occurs on the server when the user moved the calendar to another month.
		/// </summary>
		[LocalizedDescription("LD_WebMonthCalendar_E_VisibleMonthChanged")]
		public event CalendarVisibleMonthChangedEventHandler VisibleMonthChanged
		{
			add { this.Events.AddHandler(ServerEvent_VisibleMonthChanged, value); }
			remove { this.Events.RemoveHandler(ServerEvent_VisibleMonthChanged, value); }
		}

		/// <summary>
		/// Raises the SelectionChanged event.
		/// </summary>
		protected internal virtual void OnSelectionChanged(CalendarSelectionChangedEventArgs e)
		{
			CalendarSelectionChangedEventHandler handler = this.Events[ServerEvent_SelectionChanged] as CalendarSelectionChangedEventHandler;
			if (handler != null)
				handler(this, e);
		}

		/// <summary>
		/// Raises the VisibleMonthChanged event.
		/// </summary>
		protected internal virtual void OnVisibleMonthChanged(CalendarVisibleMonthChangedEventArgs e)
		{
			CalendarVisibleMonthChangedEventHandler handler = this.Events[ServerEvent_VisibleMonthChanged] as CalendarVisibleMonthChangedEventHandler;
			if (handler != null)
				handler(this, e);
		}

		#endregion //Events

		#region Base Class Overrides

		protected override RunBot CreateRunBot()
		{
			return new CalendarBot(this);
		}

		protected override RendererBase CreateRenderer()
		{
			return new CalendarRenderer();
		}

		protected override ClientEventsBase CreateClientEvents()
		{
			return new CalendarClientEvents(this, this.IsTrackingViewState);
		}

		protected override void TrackViewState()
		{
			base.TrackViewState();
			if (_autoPostBackFlags != null)
				((IStateManager)_autoPostBackFlags).TrackViewState();
		}

		protected override object SaveAdditionalViewState()
		{
			return _autoPostBackFlags == null ? null : ((IStateManager)_autoPostBackFlags).SaveViewState();
		}

		protected override void LoadAdditionalViewState(object savedState)
		{
			((IStateManager)this.AutoPostBackFlags).LoadViewState(savedState);
		}

		#endregion //Base Class Overrides
	}

	#endregion //WebMonthCalendar Class

	#region Event arguments

	/// <summary>
	/// The arguments of the SelectionChanged event of a WebMonthCalendar.
	/// </summary>
	public class CalendarSelectionChangedEventArgs : EventArgs
	{
		private DateTime _newDate, _oldDate;

		internal CalendarSelectionChangedEventArgs(DateTime newDate, DateTime oldDate)
		{
			_newDate = newDate;
			_oldDate = oldDate;
		}

		/// <summary>
		/// Gets the selected date; DateTime.MinValue for none.
		/// </summary>
		public DateTime NewDate { get { return _newDate; } }

		/// <summary>
		/// Gets the date selected before; DateTime.MinValue for none.
		/// </summary>
		public DateTime OldDate { get { return _oldDate; } }
	}

	/// <summary>
	/// The arguments of the VisibleMonthChanged event of a WebMonthCalendar.
	/// </summary>
	public class CalendarVisibleMonthChangedEventArgs : EventArgs
	{
		private DateTime _newMonth, _oldMonth;

		internal CalendarVisibleMonthChangedEventArgs(DateTime newMonth, DateTime oldMonth)
		{
			_newMonth = newMonth;
			_oldMonth = oldMonth;
		}

		/// <summary>
		/// Gets the first day of the month shown.
		/// </summary>
		public DateTime NewVisibleMonth { get { return _newMonth; } }

		/// <summary>
		/// Gets the first day of the month shown before.
		/// </summary>
		public DateTime OldVisibleMonth { get { return _oldMonth; } }
	}

	/// <summary>
	/// Handles the SelectionChanged event of a WebMonthCalendar.
	/// </summary>
	public delegate void CalendarSelectionChangedEventHandler(object sender, CalendarSelectionChangedEventArgs e);

	/// <summary>
	/// Handles the VisibleMonthChanged event of a WebMonthCalendar.
	/// </summary>
	public delegate void CalendarVisibleMonthChangedEventHandler(object sender, CalendarVisibleMonthChangedEventArgs e);

	#endregion //Event arguments
}
