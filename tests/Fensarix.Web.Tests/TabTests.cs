/*
 * Checks the tab control on /Tab.aspx: the strip of headers, the content panes and which one
 * shows, and the events raised by posted client state. Posted state selects, adds, moves and
 * closes tabs; Result lists the events of one postback and State the tab texts and selected index
 * after it. Strip and Panes reduce the markup to short strings, so a whole layout is compared in
 * one Assert.Equal.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace Fensarix.Web.Tests
{
	[Collection("Site")]
	public class TabTests
	{
		readonly SiteHost host;

		public TabTests(SiteHost host)
		{
			this.host = host;
		}

		/// <summary>
		/// Returns an empty string both for a missing span and for an empty one.
		/// </summary>
		static string Label(string html, string id) => Regex.Match(html, "<span id=\"" + id + "\">(.*?)</span>", RegexOptions.Singleline).Groups[1].Value;

		/// <summary>
		/// Posts only the tab's state field, with no event target.
		/// </summary>
		static Dictionary<string, string> State(string json) => new Dictionary<string, string> { ["Tab1_clientState"] = json };

		// The text of the tabs of the strip, in the order they render.
		static string Strip(string html) => string.Join(",", Regex.Matches(html, "<span class=\"igtab_TabText\">([^<]*)</span>").Cast<Match>().Select(m => m.Groups[1].Value));

		// The first text in each content pane, and whether the pane shows.
		static string Panes(string html) => string.Join(",", Regex.Matches(html, "<div id=\"Tab1_tab(\\d)\" class=\"igtab_Pane\" adr=\"\\d\"( style=\"display:none;\")?>\\s*(?:<span[^>]*>([^<]*))?").Cast<Match>()
			.Select(m => m.Groups[1].Value + (m.Groups[2].Success ? "" : "*") + ":" + m.Groups[3].Value));

		[Fact]
		public void TabRendersStripAndSelectedPane()
		{
			var html = host.Client().Get("/Tab.aspx");
			// The third tab, Hidden, gets no header and its content never renders.
			Assert.Equal("Template,User control", Strip(html));
			Assert.Contains("<div class=\"igtab_Tab igtab_TabSelected mySelected\" adr=\"0\">", html);
			Assert.Contains("<img class=\"igtab_TabImage\" src=\"images/tab.gif\" alt=\"icon\" /><span class=\"igtab_TabText\">Template</span>", html);
			Assert.Contains("<div class=\"igtab_Tab ownTab igtab_TabLast\" adr=\"1\">", html);
			Assert.Contains("<img class=\"igtab_CloseButton\" src=\"ig_res/Default/images/igtab_close.gif\" alt=\"Close\" mkr=\"close\" />", html);
			Assert.Matches("<div class=\"igtab_AddNewTab\" mkr=\"addNew\">\\s*\\+", html);
			// Each Panes entry is the pane index, * when it shows, then its first text.
			Assert.Equal("0*:From the template,1:From the user control", Panes(html));
			Assert.DoesNotContain("Hidden content", html);
			Assert.Contains("\"css\":\"-1,12|mySelected|1,0|ownTab|1,30|ownImage\"", html);
		}

		[Fact]
		public void PostedStateSelectsAddsMovesAndClosesTabs()
		{
			var site = host.Client();
			var html = site.Get("/Tab.aspx");
			// [[null,1]] posts selected index 1, raising SelectedIndexChanged 0 to 1.
			html = site.PostBack("/Tab.aspx", html, State("[[null,1]]"));
			Assert.Equal("SelectedIndexChanged 0 to 1;", Label(html, "Result"));
			Assert.Equal("0:From the template,1*:From the user control", Panes(html));

			// One transaction list adds, moves and closes; the events follow in that order, then
			// the selection change.
			html = site.PostBack("/Tab.aspx", html, State("[[],[],[],[{},[[[\"a\",\"\"],[\"m\",3,0],[\"c\",0]]]]]"));
			Assert.Equal("TabAdded New Tab;TabMoved New Tab to 0;TabClosed Template;SelectedIndexChanged 1 to 2;", Label(html, "Result"));
			Assert.Equal("New Tab,User control", Strip(html));

			// A plain postback raises nothing; State lists the tabs in collection order, while the
			// strip shows New Tab first.
			html = site.PostBack("/Tab.aspx", html);
			Assert.Equal("", Label(html, "Result"));
			Assert.Equal("Tabs User control,Hidden,New Tab; selected 2", Label(html, "State"));
			Assert.Equal("New Tab,User control", Strip(html));
		}

		[Fact]
		public void ClosingTheSelectedTabSelectsTheNearestTabNotHidden()
		{
			var site = host.Client();
			// Tab 1 is selected first so that the close below removes the selected tab.
			var html = site.PostBack("/Tab.aspx", site.Get("/Tab.aspx"), State("[[null,1]]"));
			html = site.PostBack("/Tab.aspx", html, State("[[],[],[],[{},[[[\"c\",1]]]]]"));
			// Closing User control selects Template at 0, skipping Hidden.
			Assert.Equal("TabClosed User control;SelectedIndexChanged 1 to 0;", Label(html, "Result"));
			Assert.Equal("Tabs Template,Hidden; selected 0", Label(html, "State"));
			Assert.Equal("0*:From the template", Panes(html));
		}

		[Fact]
		public void TabsAddedInCodeAndUserControlsChangedInCodeGetTheirContent()
		{
			var site = host.Client();
			var html = site.Get("/Tab.aspx");
			// The tab added in code gets pane 3 with its template content; Hidden at 2 still has
			// no pane.
			html = site.PostBack("/Tab.aspx", html, new Dictionary<string, string> { ["AddTabButton"] = "Add a tab" });
			Assert.Equal("0*:From the template,1:From the user control,3:Template added in code", Panes(html));

			// After UserControlButton the first pane loads the user control, and pane 3 has no
			// span text left.
			html = site.PostBack("/Tab.aspx", html, new Dictionary<string, string> { ["UserControlButton"] = "x" });
			Assert.Equal("0*:From the user control,1:From the user control,3:", Panes(html));

			// The url set in code comes back from view state: the first tab loads the user control again instead of its template.
			html = site.PostBack("/Tab.aspx", html);
			Assert.Equal("0*:From the user control,1:From the user control,3:", Panes(html));
			Assert.Equal("Tabs Template,User control,Hidden,Added in code; selected 0", Label(html, "State"));
		}

		[Fact]
		public void PostedIndexesOutOfRangeAreIgnored()
		{
			var site = host.Client();
			var html = site.Get("/Tab.aspx");
			// Select 7, close 9, move from -1 and an unknown x entry with no arguments are all
			// ignored: no events, status 200, initial tabs.
			html = site.PostBack("/Tab.aspx", html, State("[[null,7],[],[],[{},[[[\"c\",9],[\"m\",-1,0],[\"x\"]]]]]"));
			Assert.Equal(200, site.Status);
			Assert.Equal("", Label(html, "Result"));
			Assert.Equal("Tabs Template,User control,Hidden; selected 0", Label(html, "State"));
		}
	}
}
