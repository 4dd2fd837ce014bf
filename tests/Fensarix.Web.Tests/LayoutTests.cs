/*
 * Checks the dialog and splitter on /Layout.aspx through the shared site host. Each test opens its
 * own client session, GETs the page, then posts back hand-built client-state JSON and reads two
 * labels the page fills. Result lists the events raised by one postback. State reports the control
 * values after it, so an empty Result on a following plain postback, with State still changed,
 * shows the changes were kept.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Xunit;

namespace Fensarix.Web.Tests
{
	[Collection("Site")]
	public class LayoutTests
	{
		/// <summary>
		/// xUnit hands the same collection fixture to every class in the Site collection, so the
		/// site is started once for all of them.
		/// </summary>
		readonly SiteHost host;

		public LayoutTests(SiteHost host)
		{
			this.host = host;
		}

		/// <summary>
		/// Returns the inner text of the span with the given id. Singleline lets the lazy group
		/// cross line breaks, and a failed match yields an empty string, the same as an empty
		/// label.
		/// </summary>
		static string Label(string html, string id) => Regex.Match(html, "<span id=\"" + id + "\">(.*?)</span>", RegexOptions.Singleline).Groups[1].Value;

		/// <summary>
		/// Builds the form fields for one postback: the control's &lt;id&gt;_clientState field set
		/// to json, plus __EVENTTARGET and __EVENTARGUMENT only when a target is given.
		/// </summary>
		static Dictionary<string, string> State(string id, string json, string target = null, string argument = null)
		{
			var fields = new Dictionary<string, string> { [id + "_clientState"] = json };
			if (target != null)
			{
				fields["__EVENTTARGET"] = target;
				fields["__EVENTARGUMENT"] = argument;
			}
			return fields;
		}

		[Fact]
		public void DialogRendersHeaderContentResizerAndModalBackground()
		{
			var html = host.Client().Get("/Layout.aspx");
			Assert.Contains("<div id=\"Dialog1_modalBackground\" class=\"igdw_ModalBackground\"", html);
			Assert.Contains("<div id=\"Dialog1\" class=\"igdw_Control\" style=\"position:absolute;left:50px;top:60px;width:400px;height:300px;\">", html);
			Assert.Contains("<span class=\"igdw_HeaderCaption\">A dialog</span>", html);
			// The close button image must follow the maximize one with only whitespace between
			// them.
			Assert.Matches("mkr=\"maximize\" />\\s*<img [^>]*mkr=\"close\"", html);
			Assert.Matches("<div id=\"Dialog1_content\" class=\"igdw_BodyContent\" mkr=\"content\">\\s*<span id=\"DialogLabel\">Inside the dialog</span>", html);
			Assert.Contains("class=\"igdw_BodyCornerBottomRight\"", html);
			Assert.Contains("<div class=\"igdw_ResizingHandle\" title=\"Resize\" mkr=\"resizer\">", html);
			// The resizer's settings must appear in the page's client data as exactly this
			// pipe-joined string.
			Assert.Contains("\"rp\":\"0|igdw_ResizingHandle|1|ig_res/Default/images/igdw_ResizingHandle.gif|3|100|6|600|12|Resize\"", html);
		}

		[Fact]
		public void DialogPostedStateMovesResizesAndChangesStateAndSurvives()
		{
			var site = host.Client();
			var html = site.Get("/Layout.aspx");
			// New position and size arrive in one state; Resized is logged before Moved, from
			// 400x300 at 50,60 to 500x350 at 120,80.
			html = site.PostBack("/Layout.aspx", html, State("Dialog1", "[[],[],[],[{\"2\":\"120px\",\"3\":\"80px\",\"4\":\"500px\",\"5\":\"350px\"},[]]]"));
			Assert.Equal("Resized 400pxx300px to 500pxx350px;Moved 50px,60px to 120px,80px;", Label(html, "Result"));

			// This state string maximizes the dialog, which then renders at 0,0 with 100% width
			// and height.
			html = site.PostBack("/Layout.aspx", html, State("Dialog1", "[[],[],[],[{},[]],\"2,0,120,80,0,0,1\"]"));
			Assert.Equal("StateChanged Normal to Maximized;", Label(html, "Result"));
			Assert.Contains("<div id=\"Dialog1\" class=\"igdw_Control\" style=\"position:absolute;left:0px;top:0px;width:100%;height:100%;\">", html);

			// Only Moved is raised, from the 120px,80px kept by the first postback to 300px,200px.
			html = site.PostBack("/Layout.aspx", html, State("Dialog1", "[[],[],[],[{},[]],\"2,2,300px,200px,0,0,2\"]"));
			Assert.Equal("Moved 120px,80px to 300px,200px;", Label(html, "Result"));
			// A postback with no state raises nothing, yet State shows the maximized window at the
			// moved position with the first postback's size.
			html = site.PostBack("/Layout.aspx", html);
			Assert.Equal("", Label(html, "Result"));
			Assert.StartsWith("Dialog Maximized at 300px,200px size 500pxx350px;", Label(html, "State"));
		}

		/// <summary>
		/// Runs for the default vertical bar and for ?horizontal=1; flex direction, the min/max
		/// style property, the bar class and the collapse arrow all flip together.
		/// </summary>
		[Theory]
		[InlineData("", "row", "width", "VSplitBar", "Left")]
		[InlineData("?horizontal=1", "column", "height", "HSplitBar", "Up")]
		public void SplitterRendersPanesAndBar(string query, string direction, string size, string bar, string image)
		{
			var html = host.Client().Get("/Layout.aspx" + query);
			Assert.Contains("<div id=\"Splitter1\" class=\"igspl_Control\" style=\"display:flex;flex-direction:" + direction + ";width:600px;height:200px;\">", html);
			Assert.Matches("<div id=\"Splitter1_pane0\" class=\"igspl_Pane\" adr=\"0\" style=\"flex:0 0 200px;min-" + size + ":50px;max-" + size + ":400px;overflow:auto;\">\\s*<span id=\"LeftLabel\">Left pane</span>", html);
			// The bar class is written twice, the second time with a Width or Height suffix picked
			// from the bar name.
			Assert.Contains("<div class=\"igspl_" + bar + " igspl_" + bar + (bar == "VSplitBar" ? "Width" : "Height") + "\" mkr=\"bar0\"", html);
			Assert.Contains("src=\"ig_res/Default/images/igspl_Collapse" + image + ".gif\" alt=\"Collapse\" mkr=\"prev\"", html);
			Assert.Matches("<div id=\"Splitter1_pane1\" class=\"igspl_Pane\" adr=\"1\" style=\"flex:1 1 auto;min-" + size + ":10px;overflow:auto;\">\\s*<span id=\"RightLabel\">Right pane</span>", html);
			Assert.Contains("{\"size\":\"200px\",\"margin\":2}", html);
		}

		[Fact]
		public void SplitterPostedStateCollapsesExpandsAndResizesPanes()
		{
			var site = host.Client();
			var html = site.Get("/Layout.aspx");
			// The collapse is posted both in the state and as the Collapsed:0 argument; pane 0
			// keeps its flex size, gains display:none, and its image turns to Expand.
			html = site.PostBack("/Layout.aspx", html, State("Splitter1", "[[],[],[],[{},[{\"0\":[\"0\",5,true]}]]]", "Splitter1", "Collapsed:0"));
			Assert.Equal("Collapsed 0;", Label(html, "Result"));
			Assert.Contains("id=\"Splitter1_pane0\" class=\"igspl_Pane\" adr=\"0\" style=\"flex:0 0 200px;min-width:50px;max-width:400px;overflow:auto;display:none;\"", html);
			Assert.Contains("alt=\"Expand\" mkr=\"prev\"", html);

			// One state moves the bar and updates pane 0; events are logged as BarPosition, then
			// Expanded, then SizeChanged.
			html = site.PostBack("/Layout.aspx", html, State("Splitter1", "[[],[],[],[{\"2\":\"0:1\"},[{\"0\":[\"0\",5,false],\"1\":[\"0\",10,\"250px\"]}]]]"));
			Assert.Equal("BarPosition 0:1;Expanded 0;SizeChanged 0 250px;", Label(html, "Result"));
			html = site.PostBack("/Layout.aspx", html);
			Assert.Equal("", Label(html, "Result"));
			// State begins with the dialog's values, so only its end is checked: pane 0 now
			// reports 250px.
			Assert.EndsWith("panes 250px,", Label(html, "State"));
		}

		[Fact]
		public void PostedStateOutOfRangeOrTooShortIsIgnored()
		{
			var site = host.Client();
			var html = site.Get("/Layout.aspx");
			// Every posted value is out of range or short: pane 7, bar position 0:5, argument
			// Expanded:9 and a dialog state of four fields instead of seven. The page must still
			// answer 200, raise nothing and keep the initial values.
			html = site.PostBack("/Layout.aspx", html, new Dictionary<string, string>
			{
				["Splitter1_clientState"] = "[[],[],[],[{\"2\":\"0:5\"},[{\"0\":[\"7\",5,true]}]]]",
				["__EVENTTARGET"] = "Splitter1",
				["__EVENTARGUMENT"] = "Expanded:9",
				["Dialog1_clientState"] = "[[],[],[],[{},[]],\"2,0,1,1\"]",
			});
			Assert.Equal(200, site.Status);
			Assert.Equal("", Label(html, "Result"));
			Assert.Equal("Dialog Normal at 50px,60px size 400pxx300px; panes 200px,", Label(html, "State"));
		}
	}
}
