/*
 * Tests the date editor, the month calendar and the date pickers on Dates.aspx, plus a master page
 * that holds a picker. Each test takes a new client from the shared SiteHost and requests the
 * page. It then passes the returned HTML to PostBack along with extra form fields, so each
 * postback starts from the state the previous response rendered. Three regex helpers cut out what
 * the assertions read: the Events span where the page logs control events, an editor's text input,
 * and a calendar's markup.
 */
using System.Collections.Generic;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace Fensarix.Web.Tests
{
	/// <summary>
	/// xUnit runs classes in the same collection one after another, and they all get the
	/// collection's SiteHost fixture through their constructors.
	/// </summary>
	[Collection("Site")]
	public class DatesTests
	{
		const string Page = "/Dates.aspx";
		readonly SiteHost host;

		public DatesTests(SiteHost host)
		{
			this.host = host;
		}

		/// <summary>
		/// Takes the Events span (non-greedy, across lines), HTML-decodes it and turns each &lt;br
		/// /&gt; into a newline. An empty log therefore compares equal to "", and each event ends
		/// with "\n".
		/// </summary>
		static string Events(string html) => WebUtility.HtmlDecode(Regex.Match(html, "<span id=\"Events\">(.*?)</span>", RegexOptions.Singleline).Groups[1].Value).Replace("<br />", "\n");

		/// <summary>
		/// The editor's visible input has the control id plus "_t" as its id. A missing input
		/// yields "", so Contains fails instead of throwing.
		/// </summary>
		static string Input(string html, string id) => Regex.Match(html, "<input id=\"" + id + "_t\"[^>]*>").Value;

		/// <summary>
		/// Matches non-greedily up to the first closing table tag, so the result holds the calendar
		/// grid and nothing after it.
		/// </summary>
		static string Calendar(string html, string id) => Regex.Match(html, "<div id=\"" + id + "\".*?</table>", RegexOptions.Singleline).Value;

		[Fact]
		public void DateTimeEditorShowsParsesAndRejectsDates()
		{
			var site = host.Client();
			var html = site.Get(Page);
			// The initial value, 2021-06-15 08:30, is shown in long date form without its time.
			Assert.Contains("value=\"Tuesday, June 15, 2021\"", Input(html, "When"));
			html = site.PostBack(Page, html, new Dictionary<string, string> { ["When"] = "07/04/2022 14:45" });
			// The posted short form carries a time, so both the date and the time change.
			Assert.Equal("When ValueChanged: 2021-06-15 08:30 -> 2022-07-04 14:45\n", Events(html));
			// the display text posted back unchanged keeps the time it does not show
			html = site.PostBack(Page, html, new Dictionary<string, string> { ["When"] = "Monday, July 4, 2022" });
			Assert.Equal("", Events(html));
			html = site.PostBack(Page, html, new Dictionary<string, string> { ["When"] = "13/45/2022 10:00" });
			// Month 13 and day 45 give InvalidFormat. The suggestion and the Value stay at the
			// previous 2022-07-04 14:45.
			Assert.Equal("When InvalidDate: InvalidFormat fields 2022,13,45,10,0,-1,-1 suggested 2022-07-04 14:45, Value=2022-07-04 14:45\n", Events(html));
			html = site.PostBack(Page, html, new Dictionary<string, string> { ["When"] = "12/31/2019 10:00" });
			// A date before the minimum gives LessThanMinValue. The value is set to the suggested
			// minimum, 2020-01-01 00:00, which the next assertion sees rendered.
			Assert.Equal("When InvalidDate: LessThanMinValue fields 2019,12,31,10,0,0,0 suggested 2020-01-01 00:00, Value=2020-01-01 00:00\n", Events(html));
			Assert.Contains("value=\"Wednesday, January 1, 2020\"", Input(html, "When"));
		}

		[Fact]
		public void MonthCalendarRendersTheMonthWithItsRoles()
		{
			var html = host.Client().Get(Page + "?sm=1");
			// the auto-postback flags reach the client events of the client state
			Assert.Contains("[\"SelectionChanged::1\",\"VisibleMonthChanged::2\"]", html);
			var cal = Calendar(html, "Cal");
			Assert.Contains("<tr class=\"igmc_Header head\">", cal);
			Assert.Contains("<td class=\"igmc_MonthYear\" colspan=\"6\" id=\"Cal_title\">March 2026</td>", cal);
			// The previous-month link posts back with the argument "m:" plus the first day of
			// February. The "m:" prefix is the one posted directly in the next test.
			Assert.Contains("__doPostBack(&#39;Cal&#39;,&#39;m:2026-02-01&#39;)\">\u2039</a>", cal);
			Assert.Contains("<th class=\"igmc_DayOfWeek\" title=\"Monday\">M</th>", cal);
			// 6 week rows of 7 days make 42 day cells. The days before and after March fill the
			// first and last weeks as other-month days.
			Assert.Equal(6, Regex.Matches(cal, "class=\"igmc_WeekNumber\"").Count);
			Assert.Equal(42, Regex.Matches(cal, "class=\"igmc_Day day").Count);
			// Each day cell carries both the igmc_ class and the page's own class, here day,
			// weekend and off for a disabled Sunday.
			Assert.Contains("<td class=\"igmc_Day day igmc_WeekendDay weekend igmc_DisabledDay off\" title=\"Sunday, March 1, 2026\">1</td>", cal);
			Assert.Contains("<td class=\"igmc_Day day igmc_SelectedDay sel\" title=\"Wednesday, March 18, 2026\">", cal);
			Assert.Contains("<td class=\"igmc_Day day igmc_OtherMonthDay other\" title=\"Wednesday, April 1, 2026\">", cal);
		}

		[Fact]
		public void MonthCalendarTakesThePostedSelectionAndMonth()
		{
			var site = host.Client();
			// Cal_clientState holds a pair: the selected day and the visible month.
			var html = site.PostBack(Page, site.Get(Page), new Dictionary<string, string> { ["Cal_clientState"] = "[[\"2026-03-20\",\"2026-04-01\"]]" });
			// Both changes are reported in one postback, selection first and then month.
			Assert.Equal("Cal SelectionChanged: 2026-03-18 00:00 -> 2026-03-20 00:00\nCal VisibleMonthChanged: 2026-03-01 00:00 -> 2026-04-01 00:00\n", Events(html));
			Assert.Contains("id=\"Cal_title\">April 2026</td>", Calendar(html, "Cal"));
			// a day after MaxDate cannot be selected; the month link moves the month
			html = site.PostBack(Page, html, new Dictionary<string, string> { ["__EVENTTARGET"] = "Cal", ["__EVENTARGUMENT"] = "d:2026-04-25" });
			// "d:" selects a day. 2026-04-25 is refused, so neither event is raised.
			Assert.Equal("", Events(html));
			html = site.PostBack(Page, html, new Dictionary<string, string> { ["__EVENTTARGET"] = "Cal", ["__EVENTARGUMENT"] = "m:2026-05-01" });
			Assert.Equal("Cal VisibleMonthChanged: 2026-04-01 00:00 -> 2026-05-01 00:00\n", Events(html));
		}

		[Fact]
		public void DatePickerUsesItsOwnOrTheSharedCalendarAndTakesPostedDates()
		{
			var site = host.Client();
			var html = site.Get(Page + "?sm=1");
			// Assert.Single shows the shared hidden calendar is written once on the page.
			Assert.Single(Regex.Matches(html, "<div id=\"_ig_def_dp_cal\" class=\"igmc_Control\" style=\"position:absolute;display:none;visibility:hidden;\">"));
			Assert.Contains("<div id=\"DropCal\" class=\"igmc_Control\" style=\"position:absolute;display:none;visibility:hidden;\">", html);
			// The first picker's props name the shared calendar _ig_def_dp_cal as its drop-down.
			Assert.Contains("$create(Infragistics.Web.UI.WebDatePicker, {\"clientState\":[[],{\"props\":\"\\\"\\\",\\\"M/d/yyyy\\\",\\\"M/d/yyyy\\\",\\\"\\\",\\\"\\\",\\\"_ig_def_dp_cal\\\"", html);
			// Picker2 starts at 2024-02-29 and names its own DropCal calendar.
			Assert.Contains("\\\"2024-02-29T00:00:00.0000000\\\",\\\"M/d/yyyy\\\",\\\"M/d/yyyy\\\",\\\"\\\",\\\"\\\",\\\"DropCal\\\"", html);
			Assert.Contains("placeholder=\"Pick a date\"", Input(html, "Picker"));

			html = site.PostBack(Page + "?sm=1", html, new Dictionary<string, string> { ["Picker"] = "3/15/2026", ["Picker2"] = "2/30/2024" });
			// Only Picker reports a change. The impossible date 2/30/2024 posted to Picker2 raises
			// nothing.
			Assert.Equal("Picker ValueChanged: null -> 2026-03-15 00:00\n", Events(html));
			Assert.Contains("value=\"3/15/2026\"", Input(html, "Picker"));
			// Picker2 keeps 2/29/2024 after the rejected text.
			Assert.Contains("value=\"2/29/2024\"", Input(html, "Picker2"));
			// Posting empty text clears the value back to null.
			html = site.PostBack(Page + "?sm=1", html, new Dictionary<string, string> { ["Picker"] = "" });
			Assert.Equal("Picker ValueChanged: 2026-03-15 00:00 -> null\n", Events(html));
		}

		[Fact]
		public void SharedCalendarIdInAMasterPageIsItsClientId()
		{
			var html = host.Client().Get("/DatesInMaster.aspx");
			// Inside the master page the shared calendar takes the naming-container prefix
			// "ctl00_". The picker props refer to that client id.
			Assert.Contains("<div id=\"ctl00__ig_def_dp_cal\"", html);
			Assert.Contains("\\\"ctl00__ig_def_dp_cal\\\",\\\"0,0,0,0\\\"", html);
		}
	}
}
