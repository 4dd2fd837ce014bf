/*
 * Tests the WebDropDown controls on DropDown.aspx. Covered are rendering, binding and templates,
 * item changes made in code, postbacks of client state (including malformed state), single
 * selection, and paging. The page writes what happens to a Log span, one entry per <br/>. The span
 * is not decoded, so arrows appear as "-&gt;". DropDown cuts a control from its div to its
 * client-state field, which follows its list and pager.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Xunit;

namespace Fensarix.Web.Tests
{
	[Collection("Site")]
	public class DropDownTests
	{
		readonly SiteHost host;

		public DropDownTests(SiteHost host)
		{
			this.host = host;
		}

		/// <summary>
		/// Stops at the first `_clientState"` after the div, so the items and pager rendered before
		/// that hidden field are included.
		/// </summary>
		static string DropDown(string html, string id) => Regex.Match(html, "<div id=\"" + id + "\".*?_clientState\"", RegexOptions.Singleline).Value;

		static string Log(string html) => Regex.Match(html, "<span id=\"Log\">(.*?)</span>", RegexOptions.Singleline).Groups[1].Value;

		// the positional properties of an item with Selected (StructureFlags.Selected, index 8) set
		static string Selected(bool on) => "[null,null,null,null,null,null,null,null," + (on ? "true" : "false") + "]";

		[Fact]
		public void RendersValueDisplayItemsAndPager()
		{
			var html = host.Client().Get("/DropDown.aspx");
			var declared = DropDown(html, "WebDropDown2");
			Assert.Contains("id=\"WebDropDown2_currentValue\" value=\"Beta\"", declared);
			// The first item gets "first". The selected item has both igdd_ListItemSelected and
			// the page's own class "picked".
			Assert.Contains("<li class=\"igdd_ListItem first\" adr=\"0\" data-value=\"a\">Alpha</li>", declared);
			Assert.Contains("<li class=\"igdd_ListItem igdd_ListItemSelected picked\" adr=\"1\" data-value=\"b\">Beta</li>", declared);
			Assert.Contains("<li class=\"igdd_ListItem igdd_ListItemDisabled\" adr=\"2\" data-value=\"g\">Gamma</li>", declared);

			// paging: the first 3 of the 7 rows, and the pager in NumericFirstLast mode with its texts
			var paged = DropDown(html, "WebDropDown1");
			// The list starts hidden and scrolls past a height of 150px.
			Assert.Contains("style=\"max-height:150px;overflow:auto;display:none;\"", paged);
			Assert.Equal(3, Regex.Matches(paged, "<li ").Count);
			// 7 rows at 3 per page give 3 pages, and pg is zero-based. On page 1, First and the
			// current number are plain spans, while 2, 3 and Last are links.
			Assert.Contains("<span class=\"igdd_PagerItem\">First</span><span class=\"igdd_PagerCurrentItem\">1</span><a class=\"igdd_PagerItem\" pg=\"1\">2</a><a class=\"igdd_PagerItem\" pg=\"2\">3</a><a class=\"igdd_PagerItem\" pg=\"2\">Last</a>", paged);
		}

		[Fact]
		public void ItemsAreBoundTemplatedAndChangedInCode()
		{
			var site = host.Client();
			var html = site.Get("/DropDown.aspx");
			var log = Log(html);
			// One ItemBound for each of the 7 rows. ItemsBound follows the last row, Madrid.
			Assert.Equal(7, Regex.Matches(log, "ItemBound WebDropDown1").Count);
			Assert.Contains("ItemBound WebDropDown1: Madrid=MAD<br/>ItemsBound WebDropDown1: 7", log);
			Assert.Contains("ItemsBound WebDropDown3: 3", log);
			Assert.Contains("ItemsBound WebDropDown4: 2", log);
			// Carriage returns are removed first, so the newline and tabs of the template markup
			// compare on any line ending. The template of item 1 is wrapped in a div with the id
			// WebDropDown3_1.
			Assert.Contains("data-value=\"2\"><div id=\"WebDropDown3_1\">\n\t\t\t\t<i class=\"color\">Green</i>", DropDown(html, "WebDropDown3").Replace("\r", ""));
			Assert.Contains("data-value=\"q\">Square</li>", DropDown(html, "WebDropDown4"));
			Assert.Contains("<b class=\"star\">*Star*</b>", DropDown(html, "WebDropDown2"));

			// Insert and Remove in code; the declared items keep their state on the next postback
			html = site.PostBack("/DropDown.aspx", html, new Dictionary<string, string> { ["ChangeItems"] = "Change items" });
			Assert.Contains("Items WebDropDown2: 4", Log(html));
			html = site.PostBack("/DropDown.aspx", html, new Dictionary<string, string> { ["Show"] = "Show" });
			// Zero was inserted before Alpha and Beta removed. The value is empty after Beta, the
			// selected item, is gone.
			Assert.Contains("Show WebDropDown2: Zero=z,Alpha=a,Gamma=g,Star=s; value ;", Log(html));
			Assert.Contains("<b class=\"star\">*Star*</b>", DropDown(html, "WebDropDown2"));
		}

		[Fact]
		public void DeclaredItemsStayAfterRemoveAt()
		{
			var site = host.Client();
			var html = site.Get("/DropDown.aspx");
			// RemoveFirst drops Alpha. The Show postback then reads the stored items.
			html = site.PostBack("/DropDown.aspx", html, new Dictionary<string, string> { ["RemoveFirst"] = "Remove first" });
			html = site.PostBack("/DropDown.aspx", html, new Dictionary<string, string> { ["Show"] = "Show" });
			Assert.Contains("Show WebDropDown2: Beta=b,Gamma=g,Star=s;", Log(html));
			// Beta stays selected and moves to adr 0.
			Assert.Contains("<li class=\"igdd_ListItem igdd_ListItemSelected picked\" adr=\"0\" data-value=\"b\">Beta</li>", DropDown(html, "WebDropDown2"));
		}

		[Fact]
		public void PostedStateRaisesValueAndSelectionEvents()
		{
			var site = host.Client();
			var html = site.Get("/DropDown.aspx");
			// The client events list the auto-postback flags for SelectionChanged and
			// ValueChanged.
			Assert.Contains("[\"SelectionChanged::2\",\"ValueChanged::1\"]", html);

			html = site.PostBack("/DropDown.aspx", html, new Dictionary<string, string>
			{
				["WebDropDown2_clientState"] = "[[null,\"Alpha\"],[],[{\"0\":" + Selected(true) + ",\"1\":" + Selected(false) + "}]]",
				["WebDropDown1_clientState"] = "[[null,\"Atlantis\"]]",
			});
			var log = Log(html);
			// ValueChanged is logged before SelectionChanged.
			Assert.Contains("ValueChanged WebDropDown2: Beta -&gt; Alpha<br/>SelectionChanged WebDropDown2: [Beta] -&gt; [Alpha]", log);
			// The unknown value is still taken and then reported with ValueDoesNotExist. Alpha
			// exists, so WebDropDown2 raises no such event.
			Assert.Contains("ValueChanged WebDropDown1:  -&gt; Atlantis<br/>ValueDoesNotExist WebDropDown1: Atlantis", log);
			Assert.DoesNotContain("ValueDoesNotExist WebDropDown2", log);
			Assert.Contains("igdd_ListItem first igdd_ListItemSelected\" adr=\"0\"", DropDown(html, "WebDropDown2"));

			// the state stays: a postback without changes raises nothing
			html = site.PostBack("/DropDown.aspx", html, new Dictionary<string, string> { ["Show"] = "Show" });
			// The log holds only the Show line: the stored state matches the posted one, so no
			// events fire.
			Assert.Equal("Show WebDropDown2: Alpha=a,Beta=b,Gamma=g,Star=s; value Alpha; page 0<br/>", Log(html));
		}

		[Fact]
		public void ClientStateThatIsNotJsonIsIgnored()
		{
			var site = host.Client();
			var html = site.Get("/DropDown.aspx");
			// Each malformed state is posted from the same first page. It must not fail the
			// request and must leave the value at Beta.
			foreach (var state in new[] { "abc", "[[null,", "{x" })
			{
				var answer = site.PostBack("/DropDown.aspx", html, new Dictionary<string, string> { ["WebDropDown2_clientState"] = state, ["Show"] = "Show" });
				Assert.Equal(200, site.Status);
				Assert.Equal("Show WebDropDown2: Alpha=a,Beta=b,Gamma=g,Star=s; value Beta; page 0<br/>", Log(answer));
			}
		}

		[Fact]
		public void TransactionListSelectsOneItemAndPagePostedMovesThePager()
		{
			var site = host.Client();
			var html = site.Get("/DropDown.aspx");
			// single selection: the item selected by the change wins over the one selected before
			html = site.PostBack("/DropDown.aspx", html, new Dictionary<string, string>
			{
				["WebDropDown2_clientState"] = "[[],[],[],[{},[{\"k\":[\"3\",8,1]}]]]",
				["WebDropDown1_clientState"] = "[[null,null,null,null,null,2]]",
			});
			var log = Log(html);
			Assert.Contains("SelectionChanged WebDropDown2: [Beta] -&gt; [Star]", log);
			Assert.Contains("ValueChanged WebDropDown2: Beta -&gt; Star", log);
			var paged = DropDown(html, "WebDropDown1");
			// The third page of 7 rows at 3 per page holds only the seventh row, Madrid.
			Assert.Single(Regex.Matches(paged, "<li "));
			Assert.Contains("data-value=\"MAD\">Madrid</li>", paged);
			Assert.Contains("<a class=\"igdd_PagerItem\" pg=\"0\">First</a>", paged);
			// On the last page First becomes a link to pg 0, and Last is a plain span.
			Assert.Contains("<span class=\"igdd_PagerCurrentItem\">3</span><span class=\"igdd_PagerItem\">Last</span>", paged);
		}
	}
}
