using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.Web.UI;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.Framework.AppStyling;

namespace Infragistics.Web.UI.EditorControls
{
	/// <summary>
	/// The bot of the WebMonthCalendar: its client state holds the selected date and the visible month ("yyyy-MM-dd");
	/// a postback whose __EVENTTARGET is the calendar carries "d:yyyy-MM-dd" (a day clicked) or "m:yyyy-MM-dd" (a month link).
	/// It queues SelectionChanged and VisibleMonthChanged when they changed.
	/// </summary>
	internal class CalendarBot : RunBot
	{
		#region Constants

		internal const string DayArgument = "d:";
		internal const string MonthArgument = "m:";

		#endregion //Constants

		#region Members

		private WebMonthCalendar _calendar;

		#endregion //Members

		#region Constructor

		/// <summary>
		/// Creates the bot of the calendar.
		/// </summary>
		public CalendarBot(WebMonthCalendar calendar) : base(calendar)
		{
			_calendar = calendar;
		}

		#endregion //Constructor

		#region Properties

		protected override int PropCount
		{
			get { return WebMonthCalendar.PropCount; }
		}

		protected override AppStyleInfo AppStyleInfo()
		{
			RoleInfo[] roles = new RoleInfo[] {
				new RoleInfo("Control", CalendarRenderer.RoleControl),
				new RoleInfo("Header", CalendarRenderer.RoleHeader),
				new RoleInfo("Footer", CalendarRenderer.RoleFooter),
				new RoleInfo("DayOfWeek", CalendarRenderer.RoleDayOfWeek),
				new RoleInfo("NextPrev", CalendarRenderer.RoleNextPrev),
				new RoleInfo("MonthYear", CalendarRenderer.RoleMonthYear),
				new RoleInfo("WeekNumber", CalendarRenderer.RoleWeekNumber),
				new RoleInfo("Day", CalendarRenderer.RoleDay),
				new RoleInfo("WeekendDay", CalendarRenderer.RoleWeekendDay),
				new RoleInfo("OtherMonthDay", CalendarRenderer.RoleOtherMonthDay),
				new RoleInfo("TodayDay", CalendarRenderer.RoleTodayDay),
				new RoleInfo("SelectedDay", CalendarRenderer.RoleSelectedDay),
				new RoleInfo("DisabledDay", CalendarRenderer.RoleDisabledDay)
			};
			return new AppStyleInfo("WebMonthCalendar", "ig_monthcalendar.css", "igmc_", roles);
		}

		#endregion //Properties

		#region Scripts

		protected override void RegisterScripts(List<ScriptReference> scriptReferences)
		{
			scriptReferences.Add(this.ResolveScriptReference(CalendarAssemblyRef.CalendarFolder, CalendarAssemblyRef.CalendarFolder_release, CalendarAssemblyRef.CalendarBehavior));
		}

		protected internal override void PopulateScriptDescriptor(ScriptBehaviorDescriptor descriptor)
		{
			base.PopulateScriptDescriptor(descriptor);
			descriptor.Type = CalendarAssemblyRef.CalendarTypeName;
		}

		/// <summary>
		/// Writes the month shown, the limits, today, the first day of the week and the week numbers.
		/// </summary>
		protected override void SaveClientProperties()
		{
			WebMonthCalendar calendar = _calendar;
			this.WriteClientOnlyProperty("visible", WebMonthCalendar.FormatDate(calendar.VisibleDate));
			this.WriteClientOnlyProperty("min", calendar.MinDate == DateTime.MinValue ? null : WebMonthCalendar.FormatDate(calendar.MinDate));
			this.WriteClientOnlyProperty("max", calendar.MaxDate == DateTime.MaxValue ? null : WebMonthCalendar.FormatDate(calendar.MaxDate));
			this.WriteClientOnlyProperty("today", WebMonthCalendar.FormatDate(DateTime.Today));
			this.WriteClientOnlyProperty("firstDay", (int)calendar.Culture.DateTimeFormat.FirstDayOfWeek);
			this.WriteClientOnlyProperty("weeks", calendar.ShowWeekNumbers);
			base.SaveClientProperties();
		}

		#endregion //Scripts

		#region Post data

		/// <summary>
		/// Applies the posted client state and the posted link of the calendar, keeps a selection out of MinDate..MaxDate
		/// from happening, and queues the events of what changed.
		/// </summary>
		protected internal override bool HandleLoadPostData(string postDataKey, NameValueCollection postCollection)
		{
			WebMonthCalendar calendar = _calendar;
			DateTime oldSelected = calendar.SelectedDate, oldVisible = calendar.VisibleDate;
			base.HandleLoadPostData(postDataKey, postCollection);

			string argument = postCollection["__EVENTARGUMENT"];
			if (postCollection["__EVENTTARGET"] == calendar.UniqueID && argument != null && argument.Length > 2)
			{
				DateTime date = WebMonthCalendar.ParseDate(argument.Substring(2));
				if (date != DateTime.MinValue && argument.StartsWith(DayArgument, StringComparison.Ordinal))
				{
					calendar.SelectedDate = date;
					calendar.VisibleDate = date;
				}
				else if (date != DateTime.MinValue && argument.StartsWith(MonthArgument, StringComparison.Ordinal))
					calendar.VisibleDate = date;
			}

			DateTime selected = calendar.SelectedDate;
			if (selected != DateTime.MinValue && !calendar.IsSelectable(selected))
				calendar.SelectedDate = selected = oldSelected;
			if (selected != oldSelected)
				this.EventList.Add(new Pair(WebMonthCalendar.ServerEvent_SelectionChanged, new CalendarSelectionChangedEventArgs(selected, oldSelected)));
			DateTime visible = calendar.VisibleDate;
			if (visible != oldVisible)
				this.EventList.Add(new Pair(WebMonthCalendar.ServerEvent_VisibleMonthChanged, new CalendarVisibleMonthChangedEventArgs(visible, oldVisible)));
			return this.EventList.Count > 0;
		}

		/// <summary>
		/// Raises the queued events on the calendar.
		/// </summary>
		protected override void RaisePostDataChangedEvent()
		{
			foreach (Pair pair in this.EventList.ToArray())
			{
				if ((string)pair.First == WebMonthCalendar.ServerEvent_SelectionChanged)
					_calendar.OnSelectionChanged((CalendarSelectionChangedEventArgs)pair.Second);
				else if ((string)pair.First == WebMonthCalendar.ServerEvent_VisibleMonthChanged)
					_calendar.OnVisibleMonthChanged((CalendarVisibleMonthChangedEventArgs)pair.Second);
			}
		}

		#endregion //Post data
	}
}
