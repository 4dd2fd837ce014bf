<%@ Page Language="C#" %>
<%@ Register Assembly="Fensarix.Web.v14.1" Namespace="Infragistics.Web.UI.EditorControls" TagPrefix="ig" %>
<script runat="server">
	protected void Page_Init(object sender, EventArgs e)
	{
		// ?sm=1 puts a ScriptManager on the page: the controls then write their client state into $create.
		if (Request.QueryString["sm"] != null)
			form1.Controls.AddAt(0, new ScriptManager { ID = "ScriptManager1" });
	}

	void Log(string line)
	{
		Events.Text += Server.HtmlEncode(line) + "<br />";
	}

	static string Show(object value)
	{
		return value is DateTime ? ((DateTime)value).ToString("yyyy-MM-dd HH:mm", System.Globalization.CultureInfo.InvariantCulture) : value == null ? "null" : value.ToString();
	}

	protected void Changed(object sender, TextEditorValueChangedEventArgs e)
	{
		Log(((Control)sender).ID + " ValueChanged: " + Show(e.OldValue) + " -> " + Show(e.NewValue));
	}

	protected void InvalidDate(object sender, InvalidDateEventArgs e)
	{
		Log(((Control)sender).ID + " InvalidDate: " + e.Type + " fields " + string.Join(",", new int[] { e.Year, e.Month, e.Day, e.Hours, e.Minutes, e.Seconds, e.Milliseconds })
			+ " suggested " + Show(e.SuggestedValue) + ", Value=" + Show(((WebDateTimeEditor)sender).Value));
	}

	protected void Selected(object sender, CalendarSelectionChangedEventArgs e)
	{
		Log(((Control)sender).ID + " SelectionChanged: " + Show(e.OldDate) + " -> " + Show(e.NewDate));
	}

	protected void MonthChanged(object sender, CalendarVisibleMonthChangedEventArgs e)
	{
		Log(((Control)sender).ID + " VisibleMonthChanged: " + Show(e.OldVisibleMonth) + " -> " + Show(e.NewVisibleMonth));
	}
</script>
<!DOCTYPE html>
<html>
<head runat="server">
	<title>Dates</title>
</head>
<body>
	<form id="form1" runat="server">
		<h1>Dates</h1>
		<p>Picker (shared calendar): <ig:WebDatePicker ID="Picker" runat="server" Culture="en-US" NullText="Pick a date" OnValueChanged="Changed" OnInvalidDate="InvalidDate" /></p>
		<p>Picker with its calendar: <ig:WebDatePicker ID="Picker2" runat="server" Culture="en-US" DropDownCalendarID="DropCal" Value="2024-02-29" OnValueChanged="Changed" /></p>
		<ig:WebMonthCalendar ID="DropCal" runat="server" Culture="en-US" />
		<p>When (from 2020-01-01): <ig:WebDateTimeEditor ID="When" runat="server" Culture="en-US" EditModeFormat="MM/dd/yyyy HH:mm" DisplayModeFormat="D"
			MinValue="2020-01-01" Value="2021-06-15 08:30" OnValueChanged="Changed" OnInvalidDate="InvalidDate" /></p>
		<ig:WebMonthCalendar ID="Cal" runat="server" Culture="en-US" SelectedDate="2026-03-18" MinDate="2026-03-05" MaxDate="2026-04-20" ShowWeekNumbers="true"
			OnSelectionChanged="Selected" OnVisibleMonthChanged="MonthChanged">
			<CssClasses DayCssClass="day" WeekendDayCssClass="weekend" OtherMonthDayCssClass="other" SelectedDayCssClass="sel" DisabledDayCssClass="off" HeaderCssClass="head" />
			<AutoPostBackFlags SelectionChanged="On" VisibleMonthChanged="Async" />
		</ig:WebMonthCalendar>
		<asp:Button ID="Submit" runat="server" Text="Post back" />
		<p><asp:Label ID="Events" runat="server" EnableViewState="false" /></p>
	</form>
</body>
</html>
