/*
 * Checks GridGrouping.aspx's grouping, column moving and resizing, sorting, paging and selection
 * by posting client state and reading the rendered markup. The hierarchical Grid1 takes queued
 * callbacks in its own client state; Grid1 and Grid2 take behaviour state in their _gv field.
 * After each post the tests read the Events label, which logs the raised events in order, a State
 * label describing grouping, columns or page, and the customer keys in row order. Several tests
 * post again with no changes to show that the state survives a plain postback.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace Fensarix.Web.Tests
{
	[Collection("Site")]
	public class GridGroupingTests
	{
		const string Page = "/GridGrouping.aspx";
		readonly SiteHost host;

		public GridGroupingTests(SiteHost host)
		{
			this.host = host;
		}

		/// <summary>
		/// Cuts from the grid's div to the first closing table tag, because the match is lazy.
		/// </summary>
		static string Grid(string html, string id) => Regex.Match(html, "<div id=\"" + id + "\".*?</table>", RegexOptions.Singleline).Value;
		static string Events(string html) => Regex.Match(html, "<span id=\"Events\">(.*?)</span>", RegexOptions.Singleline).Groups[1].Value;
		static string State(string html) => Regex.Match(html, "<span id=\"State\">(.*?)</span>").Groups[1].Value;
		// The first cell of each data row after the expansion cell: the customer's key.
		static string Keys(string grid) => string.Join(",", Regex.Matches(grid, "adr=\"\\d+\">(?:<td class=\"ighg_[^\"]*\"[^>]*>(?:<img[^>]*>)?</td>)*<td[^>]*>(\\w+)</td>").Cast<Match>().Select(m => m.Groups[1].Value));
		// The hierarchical grid's client state with pending callbacks (objects: grouping settings, column count, band count).
		static Dictionary<string, string> Callbacks(string json) => new Dictionary<string, string> { ["Grid1_clientState"] = "[[],[null,null,null],[],null,[" + json + "]]" };
		/// <summary>
		/// Behaviour state goes into the inner grid's field as "[[]," + objects + ",[]]"; for
		/// example, objects [[[true,"Credit:2"]]] sort Credit descending.
		/// </summary>
		static Dictionary<string, string> Behaviors(string grid, string objects) => new Dictionary<string, string> { [grid + "_gv_clientState"] = "[[]," + objects + ",[]]" };

		[Fact]
		public void PostedGroupingCallbacksGroupRowsAndRaiseEvents()
		{
			var site = host.Client();
			var html = site.PostBack(Page, site.Get(Page), Callbacks("{\"type\":\"addGrpCol\",\"value\":{\"bandAdr\":\"0\",\"colKey\":\"Country\",\"sortDir\":1,\"fireEvnt\":true}}"));
			// One ascending group on Country yields three groups holding 2, 2 and 1 rows, and the
			// changing event reports -1 as its index.
			Assert.Equal("GroupedColumnsChanging Group Country:Ascending at -1; GroupedColumnsChanged Group ; GroupedRowInitialized 0 France 2; GroupedRowInitialized 0 Germany 2; GroupedRowInitialized 0 Switzerland 1; ", Events(html));
			var grid = Grid(html, "Grid1");
			Assert.Contains("<span class=\"ighg_GroupedColumn\" bandAdr=\"0\" key=\"Country\" sortDir=\"1\">Country</span>", grid);
			Assert.Contains("<th class=\"ighg_GroupIndentHeaderCell\" style=\"width:20px\"></th><th class=\"ighg_ExpansionColumnHeader\"></th>", grid);
			Assert.Contains("<tr class=\"ighg_GroupedRow\"><td colspan=\"6\">Country: France (2)</td></tr><tr class=\"igg_Item\" adr=\"0\"><td class=\"ighg_GroupIndentCell\" style=\"width:20px\"></td>", grid);
			// Rows run group by group with France first, so the keys follow the countries rather
			// than the bound order.
			Assert.Equal("BONAP,FRANR,ALFKI,BLAUS,CHOPS", Keys(grid));

			// a second level, moved in front; grouping by credit is cancelled; unknown keys of a range are left out
			html = site.PostBack(Page, html, Callbacks("{\"type\":\"insertGrpCol\",\"value\":{\"bandAdr\":\"0\",\"colKey\":\"CompanyName\",\"colIdx\":5,\"sortDir\":2}},"
				+ "{\"type\":\"moveGrpCol\",\"value\":{\"bandAdr\":\"0\",\"colKey\":\"CompanyName\",\"colIdx\":0}},"
				+ "{\"type\":\"addGrpCol\",\"value\":{\"bandAdr\":\"0\",\"colKey\":\"Credit\",\"fireEvnt\":true}}"));
			// CompanyName is inserted at index 5, past the only grouped column, then moved to 0.
			// The Credit grouping raises Changing but not Changed and is left out of the state.
			Assert.Contains("GroupedColumnsChanging Group Credit:Ascending at -1; GroupedRowInitialized 0 France restauration 1; GroupedRowInitialized 1 France 1;", Events(html));
			Assert.DoesNotContain("Credit:Ascending at -1; GroupedColumnsChanged", Events(html));
			Assert.StartsWith("grouped CompanyName:Descending,Country:Ascending,", State(html));
			// With two levels, the Country group row sits under the company group and gains an
			// indent cell.
			Assert.Contains("<tr class=\"ighg_GroupedRow\"><td class=\"ighg_GroupIndentCell\" style=\"width:20px\"></td><td colspan=\"6\">Country: France (1)</td></tr>", Grid(html, "Grid1"));

			// Nope is not a grouped column, so only Country is reported as ungrouped.
			html = site.PostBack(Page, html, Callbacks("{\"type\":\"removeGrpColRng\",\"value\":{\"bandAdr\":\"0\",\"colKeys\":[\"Country\",\"Nope\"]}}"));
			Assert.Contains("GroupedColumnsChanging Ungroup Country:Ascending at -1; GroupedColumnsChanged Ungroup ;", Events(html));
			// Removing the last group with fireEvnt false leaves State with no grouped columns and
			// no group rows.
			html = site.PostBack(Page, html, Callbacks("{\"type\":\"removeGrpCol\",\"value\":{\"bandAdr\":\"0\",\"colKey\":\"CompanyName\",\"fireEvnt\":false}}"));
			Assert.StartsWith("grouped , ", State(html));
			Assert.DoesNotContain("ighg_GroupedRow", Grid(html, "Grid1"));
		}

		[Fact]
		public void GroupingCallbackAnswersWithTheActionAndTheGroupedRows()
		{
			var site = host.Client();
			// a column moved after the grouping change leaves the action to answer as it is
			var fields = Callbacks("{\"type\":\"chngGrpColSortDir\",\"value\":{\"bandAdr\":\"0\",\"colKey\":\"Country\",\"sortDir\":2}},"
				+ "{\"type\":\"moveCol\",\"value\":{\"bandAdr\":\"0\",\"moveInfo\":{\"SourceColumn\":\"Credit\",\"TargetIndex\":0,\"OriginalIndex\":3}}}");
			// These two fields turn the post into a callback for Grid1, so the answer holds
			// escaped JSON.
			fields["__CALLBACKID"] = "Grid1";
			fields["__CALLBACKPARAM"] = "{}";
			// grouped in code first, then the callback turns the order of the countries
			var html = site.PostBack(Page, site.Get(Page), new Dictionary<string, string> { ["GroupInCode"] = "x" });
			// GroupInCode sorts Country descending; this post flips it to ascending, so the
			// callback's sortDir 2 has something to change.
			html = site.PostBack(Page, html, Callbacks("{\"type\":\"chngGrpColSortDir\",\"value\":{\"bandAdr\":\"0\",\"colKey\":\"Country\",\"sortDir\":1}}"));
			var answer = site.PostBack(Page, html, fields);
			Assert.Contains("\\\"cbAct\\\":3,\\\"cbBnd\\\":\\\"0\\\"", answer);
			// The answer lists the groups descending again.
			Assert.Matches("Country: Switzerland \\(1\\).*Country: Germany \\(2\\).*Country: France \\(2\\)", answer);
		}

		[Fact]
		public void GroupedInCodeSortsGroupsAndRowsAndSurvivesPostBack()
		{
			var site = host.Client();
			var html = site.PostBack(Page, site.Get(Page), new Dictionary<string, string> { ["GroupInCode"] = "x" });
			// Grouping in code raises GroupedRowInitialized for each group but no grouping-change
			// events, and puts Switzerland first.
			Assert.Equal("GroupedRowInitialized 0 Switzerland 1; GroupedRowInitialized 0 Germany 2; GroupedRowInitialized 0 France 2; ", Events(html));
			Assert.Equal("CHOPS,BLAUS,ALFKI,FRANR,BONAP", Keys(Grid(html, "Grid1")));
			html = site.PostBack(Page, html);
			Assert.Equal("CHOPS,BLAUS,ALFKI,FRANR,BONAP", Keys(Grid(html, "Grid1")));
			Assert.StartsWith("grouped Country:Descending,", State(html));
		}

		[Fact]
		public void PostedMoveAndResizeChangeColumnsAndRaiseGridAndBandEvents()
		{
			var site = host.Client();
			var html = site.PostBack(Page, site.Get(Page), Callbacks("{\"type\":\"moveCol\",\"value\":{\"bandAdr\":\"0\",\"moveInfo\":{\"SourceColumn\":\"Credit\",\"TargetIndex\":0,\"OriginalIndex\":3}}},"
				+ "{\"type\":\"moveCol\",\"value\":{\"bandAdr\":\"0_0\",\"moveInfo\":{\"SourceColumn\":\"OrderID\",\"TargetIndex\":2,\"OriginalIndex\":0}}},"
				+ "{\"type\":\"resizeCol\",\"value\":{\"bandAdr\":\"0_0\",\"newSize\":90.4,\"resizeInfo\":{\"SourceColumn\":\"Amount\",\"ResizedColumns\":[\"Amount\"],\"OriginalWidths\":[\"50px\"]}}}"));
			// Credit moves from 3 to 0 in the grid. In band 0_0 the posted TargetIndex 2 is
			// reported as 1, and the band raises its own ColumnMoved too. The resize reports the
			// old width, 50px.
			Assert.Equal("ColumnMoved Credit from 3 to 0; ColumnMoved OrderID from 0 to 1; band ColumnMoved OrderID from 0; ColumnResized Amount was 50px; band ColumnResized Amount; ", Events(html));
			Assert.Contains("<th class=\"ighg_ExpansionColumnHeader\"></th><th class=\"igg_HeaderCaption\" key=\"Credit\">Credit</th>", Grid(html, "Grid1"));
			html = site.PostBack(Page, html);
			// The new column order holds after a further postback, and the posted width 90.4 is
			// stored as 90px.
			Assert.Contains("columns Credit,CustomerID,CompanyName,Country, band Amount=90px,OrderID,", State(html));
		}

		[Fact]
		public void PostedSortOrdersRowsAndRaisesColumnSorted()
		{
			var site = host.Client();
			var html = site.PostBack(Page, site.Get(Page), Behaviors("Grid1", "[[[true,\"Credit:2\"]]]"));
			Assert.Equal("ColumnSorted Credit Descending; ", Events(html));
			Assert.Equal("ALFKI,BLAUS,BONAP,FRANR,CHOPS", Keys(Grid(html, "Grid1")));
			html = site.PostBack(Page, html);
			// Posting the same sort again raises nothing and keeps the order.
			Assert.Equal("", Events(html));
			Assert.Equal("ALFKI,BLAUS,BONAP,FRANR,CHOPS", Keys(Grid(html, "Grid1")));
			// An empty sort string clears sorting: ColumnSorted reports None and the rows return
			// to their bound order.
			html = site.PostBack(Page, html, Behaviors("Grid1", "[[[true,\"\"]]]"));
			Assert.Equal("ColumnSorted Credit None; ", Events(html));
			Assert.Equal("ALFKI,BONAP,CHOPS,BLAUS,FRANR", Keys(Grid(html, "Grid1")));
		}

		[Fact]
		public void PostedPageIndexShowsThatPageAndStopsAtTheLast()
		{
			var site = host.Client();
			var html = site.PostBack(Page, site.Get(Page), Behaviors("Grid2", "[[[true,1]]]"));
			Assert.Equal("PageIndexChanged 0 to 1; ", Events(html));
			var grid = Regex.Match(html, "<div id=\"Grid2\".*?igg_Pager.*?</div>", RegexOptions.Singleline).Value;
			// Page index 1 shows the second pair of rows; five customers make three pages.
			Assert.Equal("CHOPS,BLAUS", Keys(grid));
			Assert.Contains("<span pageIdx=\"0\">1</span><span class=\"igg_PagerCurrentPage\" pageIdx=\"1\">2</span><span pageIdx=\"2\">3</span>", grid);
			// Index 7 is past the last page, so the grid stops at index 2, which holds only FRANR,
			// and State reads page 2/3.
			html = site.PostBack(Page, html, Behaviors("Grid2", "[[[true,7]]]"));
			Assert.Equal("PageIndexChanged 1 to 2; ", Events(html));
			Assert.Equal("FRANR", Keys(Grid(html, "Grid2")));
			Assert.EndsWith("page 2/3", State(html));
		}

		[Fact]
		public void PostedSelectionMarksRowsCellsAndColumnsAndRaisesEachEvent()
		{
			var site = host.Client();
			// The selection state lists rows by address ("1,3" is BONAP and BLAUS), a cell as
			// address:key, and a column by key; each kind raises its own event.
			var html = site.PostBack(Page, site.Get(Page), Behaviors("Grid1", "[null,[[true,\"1,3\",\"0:CompanyName\",\"Country\"]]]"));
			Assert.Equal("RowSelectionChanged BONAP,BLAUS was ; CellSelectionChanged Alfreds &lt;Futterkiste&gt;; ColumnSelectionChanged Country; ", Events(html));
			var grid = Grid(html, "Grid1");
			Assert.Contains("<tr class=\"igg_AltItem igg_SelectedRow\" adr=\"1\">", grid);
			// Selecting the Country column marks ALFKI's Germany cell as well.
			Assert.Contains("<td>ALFKI</td><td class=\"igg_SelectedCell\">Alfreds &lt;Futterkiste&gt;</td><td class=\"igg_SelectedCell\">Germany</td><td>1200.50</td>", grid);
			html = site.PostBack(Page, html, Behaviors("Grid1", "[null,[[true,\"3\",\"0:CompanyName\",\"Country\"]]]"));
			// Only the changed row selection raises an event, and it gives the previous selection.
			Assert.Equal("RowSelectionChanged BLAUS was BONAP,BLAUS; ", Events(html));
		}
	}
}
