/*
 * Checks binding and expansion for Grid.aspx and GridDataSource.aspx. The sources bound are a
 * DataSet, a data source control, a self-referencing table and an object list, and the tests post
 * expand, collapse, populate and active cell changes. Each test reads one grid's markup, the
 * Events label that logs binding and expansion events in order, and a Flags label. The expansion
 * tests post a button or Grid2's client state, then post again with no changes to show that the
 * expansion state survives.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Xunit;

namespace Fensarix.Web.Tests
{
	[Collection("Site")]
	public class GridTests
	{
		readonly SiteHost host;

		public GridTests(SiteHost host)
		{
			this.host = host;
		}

		/// <summary>
		/// Takes a grid's markup from its div up to the next h2 heading or, if none follows, up to
		/// the first submit input; the lazy match keeps the slice to a single grid.
		/// </summary>
		static string Grid(string html, string id) => Regex.Match(html, "<div id=\"" + id + "\".*?<h2>|<div id=\"" + id + "\".*?<input type=\"submit\"", RegexOptions.Singleline).Value;
		static string Events(string html) => Regex.Match(html, "<span id=\"Events\">(.*?)</span>", RegexOptions.Singleline).Groups[1].Value;
		static string State(string html) => Regex.Match(html, "<span id=\"Flags\">(.*?)</span>").Groups[1].Value;
		static Dictionary<string, string> Post(string field, string value) => new Dictionary<string, string> { [field] = value };

		[Fact]
		public void DataSetBindsBandsAndChildIslandsAtFullDepth()
		{
			var html = host.Client().Get("/Grid.aspx");
			var grid = Grid(html, "Grid1");
			Assert.Contains("<th class=\"ighg_ExpansionColumnHeader\"></th><th class=\"igg_HeaderCaption\" key=\"CustomerID\">CustomerID</th>", grid);
			Assert.Contains("<td>Alfreds &lt;Futterkiste&gt;</td>", grid);
			Assert.Contains("<div id=\"Grid1_gv_ci0_0\" class=\"igg_Control\">", grid);
			Assert.Contains("<td>10248</td><td>ALFKI</td><td>32.38</td>", grid);
			Assert.Contains("<td class=\"ighg_ExpansionColumnFooter\"></td>", grid);
			Assert.DoesNotContain("Grid1_gv_ci2_0", grid);
			var events = Events(html);
			// Binding interleaves the levels: the Orders band is initialised first, then ALFKI's
			// row is bound and its island created and bound before the next root row.
			Assert.Contains("InitializeBand Orders; RowIslandDataBinding ; InitializeRow ALFKI; RowIslandCreated 1; RowIslandDataBinding Orders; InitializeRow 10248;", events);
			Assert.Contains("RowIslandDataBound Orders:0; RowIslandDataBound :3;", events);
			// declared columns format their values; the islands of the default depth are not filled
			grid = Grid(html, "Grid2");
			Assert.Contains("<td>1200.50 EUR</td>", grid);
			// Grid2 binds only the root level, so each of its three rows gets an expand image and
			// no island is rendered.
			Assert.Equal(3, Regex.Matches(grid, "ighg_Expand.gif").Count);
			Assert.DoesNotContain("Grid2_gv_ci", grid);
		}

		[Fact]
		public void DataSourceIDBindsTheRowsOnEveryRequest()
		{
			var site = host.Client();
			var html = site.Get("/GridDataSource.aspx");
			const string row = "<tr class=\"igg_AltItem\" adr=\"1\"><td>BONAP</td><td>Bon app&#39;</td></tr>";
			Assert.Contains(row, html);
			// the rows are not kept in view state: the grid selects them again
			Assert.Contains(row, site.PostBack("/GridDataSource.aspx", html));
		}

		[Fact]
		public void SelfReferenceAndObjectListNestTheirChildren()
		{
			var html = host.Client().Get("/Grid.aspx");
			var staff = Grid(html, "Grid3");
			Assert.Single(Regex.Matches(staff, "<td>Fuller</td>"));
			// Suyama is rendered inside an island nested two levels deep, after Buchanan.
			Assert.Matches("(?s)<td>Buchanan</td>.*Grid3_gv_ci0_0_ci1_0.*<td>Suyama</td>", staff);
			var list = Grid(html, "Grid4");
			Assert.Contains("<tr class=\"igg_AltItem\" adr=\"1\"><td>2</td><td>7</td></tr>", list);
		}

		[Fact]
		public void ExpandAllFillsDeclaredBandAndCollapseAllHidesIt()
		{
			var site = host.Client();
			var html = site.PostBack("/Grid.aspx", site.Get("/Grid.aspx"), Post("ExpandAll", "Expand all"));
			// Expand all populates and expands ALFKI and BONAP; for CHOPS the events stop at
			// RowIslandsPopulating and no island is rendered.
			Assert.EndsWith("RowIslandsPopulating ALFKI; RowIslandsPopulated ALFKI; RowExpanded ALFKI; RowIslandsPopulating BONAP; RowIslandsPopulated BONAP; RowExpanded BONAP; RowIslandsPopulating CHOPS; ", Events(html));
			var grid = Grid(html, "Grid2");
			Assert.Contains("<td class=\"ighg_ExpandableArea orders\" colspan=\"4\">", grid);
			Assert.Contains("<th class=\"igg_HeaderCaption\" key=\"OrderID\">Order</th>", grid);
			// The declared band applies its own css classes, header caption, footer text and a
			// one-decimal format (32.4).
			Assert.Contains("<tr class=\"igg_Item customer\" adr=\"0\"><td>10248</td><td>32.4</td></tr>", grid);
			Assert.Contains("<td class=\"igg_FooterCaption\" key=\"OrderID\">end</td>", grid);
			Assert.DoesNotContain("Grid2_gv_ci2_0", grid);

			html = site.PostBack("/Grid.aspx", html, Post("CollapseAll", "Collapse all"));
			Assert.EndsWith("RowCollapsed ALFKI; RowCollapsed BONAP; ", Events(html));
			// Collapsing hides each expanded island's row rather than removing it.
			Assert.Equal(2, Regex.Matches(Grid(html, "Grid2"), "<tr style=\"display:none\">").Count);
		}

		[Fact]
		public void PostBackAfterCollapseKeepsTheRightRowsExpanded()
		{
			var site = host.Client();
			var html = site.PostBack("/Grid.aspx", site.Get("/Grid.aspx"), Post("ExpandAll", "Expand all"));
			// A collapse callback for row 0 arrives through the client state before the plain
			// postback.
			html = site.PostBack("/Grid.aspx", html, Post("Grid2_gv_clientState", "[[],[],[],null,[{\"type\":\"collapse\",\"value\":{\"row\":\"0\"}}]]"));
			html = site.PostBack("/Grid.aspx", html);
			Assert.Equal(200, site.Status);
			var grid = Grid(html, "Grid2");
			// Only BONAP stays expanded: one collapse image, ALFKI's order gone, and BONAP's order
			// 10250 still shown.
			Assert.Single(Regex.Matches(grid, "ighg_Collapse.gif"));
			Assert.DoesNotContain("<td>10248</td>", grid);
			Assert.Contains("<td>10250</td><td>65.8</td>", grid);

			html = site.PostBack("/Grid.aspx", site.PostBack("/Grid.aspx", html, Post("CollapseAll", "Collapse all")));
			Assert.Equal(200, site.Status);
			// After Collapse all and another postback, all three rows show expand images and the
			// page still answers 200.
			Assert.Equal(3, Regex.Matches(Grid(html, "Grid2"), "ighg_Expand.gif").Count);
		}

		[Fact]
		public void PostedPopulateExpandsOneRowAndExpansionSurvivesPostBack()
		{
			var site = host.Client();
			var html = site.PostBack("/Grid.aspx", site.Get("/Grid.aspx"),
				Post("Grid2_gv_clientState", "[[],[],[],null,[{\"type\":\"populate\",\"value\":{\"row\":\"1\"}}]]"));
			Assert.EndsWith("RowIslandsPopulating BONAP; RowIslandsPopulated BONAP; RowExpanded BONAP; ", Events(html));
			Assert.Contains("<td>10250</td><td>65.8</td>", Grid(html, "Grid2"));

			html = site.PostBack("/Grid.aspx", html);
			var grid = Grid(html, "Grid2");
			Assert.DoesNotContain("RowExpanded", Events(html));
			Assert.Single(Regex.Matches(grid, "ighg_Collapse.gif"));
			Assert.Contains("<td>10250</td><td>65.8</td>", grid);
			Assert.Equal("grid True, band True, bands 1, columns 2", State(html));
		}

		[Fact]
		public void PostedActiveCellRaisesActiveCellChangedOnce()
		{
			var site = host.Client();
			var html = site.PostBack("/Grid.aspx", site.Get("/Grid.aspx"), Post("Grid2_gv_clientState", "[[],[[[true,\"1:CompanyName\"]]],[]]"));
			// The posted "1:CompanyName" is a row address and a column key, and the event gives
			// that cell's value.
			Assert.EndsWith("ActiveCellChanged CompanyName=Bon app&#39;; ", Events(html));
			html = site.PostBack("/Grid.aspx", html, Post("Grid2_gv_clientState", "[[],[[[true,\"1:CompanyName\"]]],[]]"));
			// Posting the cell that is already active raises nothing; only a change of cell raises
			// the event.
			Assert.DoesNotContain("ActiveCellChanged", Events(html));
			html = site.PostBack("/Grid.aspx", html, Post("Grid2_gv_clientState", "[[],[[[true,\"0:Credit\"]]],[]]"));
			Assert.EndsWith("ActiveCellChanged Credit=1200.5; ", Events(html));
		}
	}
}
