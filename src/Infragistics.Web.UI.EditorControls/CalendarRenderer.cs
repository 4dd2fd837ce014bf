/*
 * Renders the month from the calendar's culture: the title row with the previous and next month
 * links, the weekday headings, six rows of seven day cells from RenderDay, and an optional footer
 * link for today. Each link comes from RenderLink, which writes a postback with an argument of
 * "d:" or "m:" plus the date from WebMonthCalendar.FormatDate; CalendarBot.HandleLoadPostData
 * reads that argument back. DateTime.MinValue passed as a link's date means plain text with no
 * link, which is how disabled days and an unselectable today appear.
 */
using System;
using System.Globalization;
using System.Web.UI;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.EditorControls
{
	/// <summary>
	/// Renders a WebMonthCalendar: a div with the control's id and style that holds the table of the month
	/// (title row, days of the week, six weeks, footer) and the hidden field of the client state.
	/// Every part gets the class of its role and the class set in CalendarCssClasses for it.
	/// </summary>
	internal class CalendarRenderer : RendererBase
	{
		#region Roles

		/// <summary>
		/// These indexes go to StyleBot.GetCssClassAttribute, and CalendarBot.AppStyleInfo lists
		/// its roles with the same values, so both must stay in step.
		/// </summary>
		internal const int RoleControl = 0;
		internal const int RoleHeader = 1;
		internal const int RoleFooter = 2;
		internal const int RoleDayOfWeek = 3;
		internal const int RoleNextPrev = 4;
		internal const int RoleMonthYear = 5;
		internal const int RoleWeekNumber = 6;
		internal const int RoleDay = 7;
		internal const int RoleWeekendDay = 8;
		internal const int RoleOtherMonthDay = 9;
		internal const int RoleTodayDay = 10;
		internal const int RoleSelectedDay = 11;
		internal const int RoleDisabledDay = 12;

		#endregion //Roles

		#region Rendering

		private WebMonthCalendar Calendar
		{
			get { return (WebMonthCalendar)this.Control; }
		}

		private string Css(int role, string cssClass)
		{
			return this.StyleBot.GetCssClassAttribute(cssClass, role);
		}

		/// <summary>
		/// Writes no class attribute when the class is empty. The attribute is taken by the next
		/// RenderBeginTag, so callers call this just before the tag it belongs to.
		/// </summary>
		private static void AddClass(HtmlTextWriter writer, string css)
		{
			if (!string.IsNullOrEmpty(css))
				writer.AddAttribute(HtmlTextWriterAttribute.Class, css);
		}

		protected internal override void RenderContents(HtmlTextWriter writer)
		{
			WebMonthCalendar calendar = this.Calendar;
			CalendarCssClasses classes = calendar.CssClasses;
			DateTimeFormatInfo info = calendar.Culture.DateTimeFormat;
			System.Globalization.Calendar system = info.Calendar;
			DateTime visible = calendar.VisibleDate, selected = calendar.SelectedDate, today = DateTime.Today;
			bool weeks = calendar.ShowWeekNumbers;
			// With week numbers there are 8 columns and the month title spans 8 - 2 = 6 of them;
			// without, 7 - 2 = 5. The two columns left over hold the previous and next links.
			int columns = weeks ? 8 : 7;

			writer.AddAttribute(HtmlTextWriterAttribute.Id, calendar.ClientID);
			AddClass(writer, this.StyleBot.GetCssClassAttribute(calendar.CssClass, RoleControl));
			this.AddStyleAttributeToRender(writer);
			this.AddStandardAttributesToRender(writer);
			writer.RenderBeginTag(HtmlTextWriterTag.Div);
			writer.AddAttribute(HtmlTextWriterAttribute.Cellspacing, "0");
			writer.RenderBeginTag(HtmlTextWriterTag.Table);

			// title: previous link, month and year, next link
			AddClass(writer, this.Css(RoleHeader, classes.HeaderCssClass));
			writer.RenderBeginTag(HtmlTextWriterTag.Tr);
			// The link's date is the visible date moved one month back; the "m:" argument makes
			// CalendarBot change only VisibleDate.
			this.RenderMonthLink(writer, visible.AddMonths(-1), "\u2039", "_prev");
			AddClass(writer, this.Css(RoleMonthYear, classes.MonthYearCssClass));
			writer.AddAttribute(HtmlTextWriterAttribute.Colspan, (columns - 2).ToString(CultureInfo.InvariantCulture));
			writer.AddAttribute(HtmlTextWriterAttribute.Id, calendar.ClientID + "_title");
			writer.RenderBeginTag(HtmlTextWriterTag.Td);
			writer.WriteEncodedText(visible.ToString(info.YearMonthPattern, info));
			writer.RenderEndTag();
			this.RenderMonthLink(writer, visible.AddMonths(1), "\u203A", "_next");
			writer.RenderEndTag();

			// days of the week
			writer.RenderBeginTag(HtmlTextWriterTag.Tr);
			// An empty heading above the week-number column keeps the weekday headings over their
			// days.
			if (weeks)
			{
				AddClass(writer, this.Css(RoleDayOfWeek, classes.DayOfTheWeekCssClass));
				writer.RenderBeginTag(HtmlTextWriterTag.Th);
				writer.RenderEndTag();
			}
			int firstDay = (int)info.FirstDayOfWeek;
			for (int i = 0; i < 7; i++)
			{
				// With Monday as the first day (1), i = 0 gives Monday and i = 6 gives (1 + 6) % 7
				// = 0, Sunday.
				DayOfWeek day = (DayOfWeek)((firstDay + i) % 7);
				AddClass(writer, this.Css(RoleDayOfWeek, classes.DayOfTheWeekCssClass));
				writer.AddAttribute(HtmlTextWriterAttribute.Title, info.GetDayName(day));
				writer.RenderBeginTag(HtmlTextWriterTag.Th);
				writer.WriteEncodedText(info.GetShortestDayName(day));
				writer.RenderEndTag();
			}
			writer.RenderEndTag();

			// six weeks from the first day of the week on or before the first of the month
			int offset = ((int)visible.DayOfWeek - firstDay + 7) % 7;
			// The +7 keeps the offset non-negative. With Monday first, a visible Wednesday gives
			// (3 - 1 + 7) % 7 = 2 days back, and a visible Sunday gives (0 - 1 + 7) % 7 = 6.
			DateTime date = visible.AddDays(-offset);
			// Six rows, 42 days, are always rendered whatever the month's length.
			for (int week = 0; week < 6; week++)
			{
				writer.RenderBeginTag(HtmlTextWriterTag.Tr);
				if (weeks)
				{
					AddClass(writer, this.Css(RoleWeekNumber, classes.WeekNumberCssClass));
					writer.RenderBeginTag(HtmlTextWriterTag.Td);
					// The week number comes from the row's first cell under the culture's week
					// rule.
					writer.Write(system.GetWeekOfYear(date, info.CalendarWeekRule, info.FirstDayOfWeek).ToString(CultureInfo.InvariantCulture));
					writer.RenderEndTag();
				}
				for (int i = 0; i < 7; i++)
				{
					this.RenderDay(writer, date, visible, selected, today);
					date = date.AddDays(1);
				}
				writer.RenderEndTag();
			}

			if (calendar.ShowFooter)
			{
				writer.RenderBeginTag(HtmlTextWriterTag.Tr);
				AddClass(writer, this.Css(RoleFooter, classes.FooterCssClass));
				writer.AddAttribute(HtmlTextWriterAttribute.Colspan, columns.ToString(CultureInfo.InvariantCulture));
				writer.RenderBeginTag(HtmlTextWriterTag.Td);
				// When today is not selectable, DateTime.MinValue makes RenderLink write the date
				// as plain text.
				this.RenderLink(writer, CalendarBot.DayArgument, calendar.IsSelectable(today) ? today : DateTime.MinValue, today.ToString(info.ShortDatePattern, info));
				writer.RenderEndTag();
				writer.RenderEndTag();
			}

			writer.RenderEndTag();
			// The client state field goes inside the outer div, after the table has closed.
			this.RenderClientStateField(writer);
			writer.RenderEndTag();
		}

		/// <summary>
		/// Renders the cell of a day with the classes of the roles that apply to it, and the link that selects it.
		/// </summary>
		private void RenderDay(HtmlTextWriter writer, DateTime date, DateTime visible, DateTime selected, DateTime today)
		{
			WebMonthCalendar calendar = this.Calendar;
			CalendarCssClasses classes = calendar.CssClasses;
			string css = this.Css(RoleDay, classes.DayCssClass);
			bool selectable = calendar.IsSelectable(date);
			// Weekend days are always Saturday and Sunday, whatever the culture.
			if (date.DayOfWeek == DayOfWeek.Saturday || date.DayOfWeek == DayOfWeek.Sunday)
				css = StyleBot.Join(css, this.Css(RoleWeekendDay, classes.WeekendDayCssClass));
			// Days of the neighbouring months that fill the first and last rows get the
			// other-month class as well.
			if (date.Month != visible.Month || date.Year != visible.Year)
				css = StyleBot.Join(css, this.Css(RoleOtherMonthDay, classes.OtherMonthDayCssClass));
			if (date == today)
				css = StyleBot.Join(css, this.Css(RoleTodayDay, classes.TodayDayCssClass));
			if (date == selected)
				css = StyleBot.Join(css, this.Css(RoleSelectedDay, classes.SelectedDayCssClass));
			if (!selectable)
				css = StyleBot.Join(css, this.Css(RoleDisabledDay, classes.DisabledDayCssClass));
			AddClass(writer, css);
			writer.AddAttribute(HtmlTextWriterAttribute.Title, date.ToString(calendar.Culture.DateTimeFormat.LongDatePattern, calendar.Culture));
			writer.RenderBeginTag(HtmlTextWriterTag.Td);
			// A day that is not selectable gets no link, so clicking it cannot post it back.
			this.RenderLink(writer, CalendarBot.DayArgument, selectable ? date : DateTime.MinValue, date.Day.ToString(CultureInfo.InvariantCulture));
			writer.RenderEndTag();
		}

		private void RenderMonthLink(HtmlTextWriter writer, DateTime month, string text, string idSuffix)
		{
			AddClass(writer, this.Css(RoleNextPrev, this.Calendar.CssClasses.NextPrevButtonCssClass));
			writer.AddAttribute(HtmlTextWriterAttribute.Id, this.Calendar.ClientID + idSuffix);
			writer.RenderBeginTag(HtmlTextWriterTag.Td);
			this.RenderLink(writer, CalendarBot.MonthArgument, month, text);
			writer.RenderEndTag();
		}

		/// <summary>
		/// Renders the text as a link that posts the calendar back with the argument and the date; the text alone for no date.
		/// </summary>
		private void RenderLink(HtmlTextWriter writer, string argument, DateTime date, string text)
		{
			Page page = this.Calendar.Page;
			// Without a page there is no ClientScript to build a postback, so the text is written
			// alone.
			if (date == DateTime.MinValue || page == null)
			{
				writer.WriteEncodedText(text);
				return;
			}
			// The href posts back with the calendar as __EVENTTARGET and an argument such as "d:"
			// plus the date. CalendarBot strips the two-character prefix and parses the rest.
			writer.AddAttribute(HtmlTextWriterAttribute.Href, page.ClientScript.GetPostBackClientHyperlink(this.Calendar, argument + WebMonthCalendar.FormatDate(date)));
			writer.RenderBeginTag(HtmlTextWriterTag.A);
			writer.WriteEncodedText(text);
			writer.RenderEndTag();
		}

		#endregion //Rendering
	}
}
