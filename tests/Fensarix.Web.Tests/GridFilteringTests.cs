/*
 * Checks GridFiltering.aspx's filtering and summary row through posted client state, then tests
 * the filter rule nodes and a grid built in code directly. The page tests read three things: the
 * customer keys left in the body, the summary row, and an Events label that logs DataFiltering,
 * DataFiltered and SummaryCalculated in order. Filters builds the posted state, and extra fields
 * such as CancelFiltering, AddFilter or NoHandler switch on page behaviour. The last two tests
 * need no page: one runs rule strings against a DataTable, the other binds a WebDataGrid to a list
 * of objects.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using Infragistics.Web.UI.GridControls;
using Xunit;

namespace Fensarix.Web.Tests
{
	[Collection("Site")]
	public class GridFilteringTests
	{
		const string Page = "/GridFiltering.aspx";
		readonly SiteHost host;

		public GridFilteringTests(SiteHost host)
		{
			this.host = host;
		}

		/// <summary>
		/// Takes the first tbody and joins, with commas, every cell that holds exactly five capital
		/// letters, which are the customer keys; no matching rows gives an empty string.
		/// </summary>
		static string Rows(string html) => string.Join(",", Regex.Matches(Regex.Match(html, "<tbody>.*?</tbody>", RegexOptions.Singleline).Value, "<td>([A-Z]{5})</td>").Cast<Match>().Select(m => m.Groups[1].Value));
		static string Summary(string html) => Regex.Match(html, "<tr class=\"igg_SummaryRow\">.*?</tr>", RegexOptions.Singleline).Value;
		static string Events(string html) => Regex.Match(html, "<span id=\"Events\">(.*?)</span>", RegexOptions.Singleline).Groups[1].Value;

		// The grid's client state with the Filtering behaviour (its first) posting filters: column key to [props, [[rule, value]]].
		static Dictionary<string, string> Filters(params (string key, int rule, string value)[] filters)
		{
			// Each tuple becomes "key":[[],[[[rule,value]]]]. The value is inserted raw, so
			// callers pass strings already quoted as JSON, and null becomes JSON null; for example
			// ("Credit", 5, "100") gives "Credit":[[],[[[5,100]]]].
			var posted = string.Join(",", filters.Select(f => "\"" + f.key + "\":[[],[[[" + f.rule + "," + (f.value ?? "null") + "]]]]"));
			return new Dictionary<string, string> { ["Grid_gv_clientState"] = "[[],[[[true],[],[{" + posted + "}]]],[]]" };
		}

		[Fact]
		public void DeclaredFilterAndSummaryRowWithItsFormatsHandlersAndCustomCount()
		{
			var html = host.Client().Get(Page);
			Assert.Equal("ALFKI,BONAP", Rows(html));
			var summary = Summary(html);
			// The CompanyName cell holds a custom summary counting credits of 100 or more, drawn
			// with its own css class.
			Assert.Contains("<td class=\"igg_SummaryCell\" key=\"CompanyName\"><div class=\"big\">Credit 100+ = 1</div></td>", summary);
			// Sum and average cover the two rows shown: 1200.5 + 80 = 1280.5, and 1280.5 / 2 =
			// 640.25. Yet the minimum is 0, which only the filtered-out CHOPS has, as the
			// code-added filter test shows.
			Assert.Contains("<td class=\"igg_SummaryCell\" key=\"Credit\"><div>Sum = 1280.50</div><div>Avg: 640.25</div><div>Lowest of all: 0.00</div></td>", summary);
			Assert.Equal("SummaryCalculated Credit Sum=1280.5; SummaryCalculated Credit Average=640.25; SummaryCalculated Credit Minimum=0; SummaryCalculated CompanyName Credit 100+=1; ", Events(html));
		}

		[Fact]
		public void PostedFiltersReplaceTheFiltersRaiseEventsAndStay()
		{
			var site = host.Client();
			var html = site.PostBack(Page, site.Get(Page), Filters(("CompanyName", 5, "\"bon\"")));
			Assert.Equal("BONAP", Rows(html));
			// Rule 5 on a text column becomes a LIKE with wildcards on both sides, and the summary
			// follows the new rows with Sum=80.
			Assert.Contains("DataFiltering CompanyName:[CompanyName] LIKE &#39;*bon*&#39;; DataFiltered 1 filters, 1 rows; SummaryCalculated Credit Sum=80;", Events(html));
			Assert.Contains("<div>Sum = 80.00</div>", Summary(html));
			// A plain postback keeps the posted filter.
			html = site.PostBack(Page, html);
			Assert.Equal("BONAP", Rows(html));
		}

		[Fact]
		public void NumberBoolAndDateRulesTogether()
		{
			var site = host.Client();
			var html = site.PostBack(Page, site.Get(Page), Filters(("Credit", 5, "100"), ("Active", 1, null), ("Since", 4, "\"2015-12-31\"")));
			Assert.Equal("CHOPS", Rows(html));
			// The same rule number means a different test for each type. 5 on the number gives <
			// 100. 1 on the boolean gives = true and ignores its null value. 4 on the date
			// 2015-12-31 gives >= the start of the next day.
			Assert.Contains("DataFiltering Credit:[Credit] &lt; 100,Active:[Active] = true,Since:[Since] &gt;= #01/01/2016 00:00:00#; DataFiltered 3 filters, 1 rows;", Events(html));
		}

		[Fact]
		public void CancelledFilteringKeepsTheFilters()
		{
			var site = host.Client();
			var fields = Filters(("CompanyName", 3, "\"alf\""));
			// With this field DataFiltering is logged, but the declared rows stay and DataFiltered
			// is not raised.
			fields["CancelFiltering"] = "on";
			var html = site.PostBack(Page, site.Get(Page), fields);
			Assert.Equal("ALFKI,BONAP", Rows(html));
			Assert.Contains("DataFiltering CompanyName:[CompanyName] LIKE &#39;alf*&#39;; SummaryCalculated", Events(html));
			Assert.DoesNotContain("DataFiltered", Events(html));
		}

		[Fact]
		public void ColumnWhoseSettingIsDisabledIsNotFiltered()
		{
			var site = host.Client();
			// The CustomerID filter is dropped, leaving one filter, and the apostrophe in Bon app'
			// is doubled inside the expression.
			var html = site.PostBack(Page, site.Get(Page), Filters(("CustomerID", 1, "\"ALFKI\""), ("CompanyName", 1, "\"Bon app'\"")));
			Assert.Equal("BONAP", Rows(html));
			Assert.Contains("DataFiltering CompanyName:[CompanyName] = &#39;Bon app&#39;&#39;&#39;; DataFiltered 1 filters, 1 rows;", Events(html));
		}

		[Fact]
		public void FilterAddedInCodeReplacesTheColumnsFilter()
		{
			var site = host.Client();
			// The Credit filter added by the page replaces the declared one rather than joining
			// it. That leaves one filter and the rows BONAP and CHOPS, whose credits give Sum 80
			// and Avg 40.
			var html = site.PostBack(Page, site.Get(Page), new Dictionary<string, string> { ["AddFilter"] = "Credit under 100" });
			Assert.Equal("BONAP,CHOPS", Rows(html));
			Assert.Contains("Filters 1; ", Events(html));
			Assert.Contains("<div>Sum = 80.00</div><div>Avg: 40.00</div>", Summary(html));
		}

		[Fact]
		public void CustomSummaryWithoutHandlerThrows()
		{
			var site = host.Client();
			// With NoHandler posted, the custom summary is calculated with no handler and the
			// request fails with 500.
			var html = site.PostBack(Page, site.Get(Page), new Dictionary<string, string> { ["NoHandler"] = "x" });
			Assert.Equal(500, site.Status);
			Assert.Contains("UnhandledCustomSummaryException", html);
		}

		[Fact]
		public void RulesMatchWhatTheySayInEachForm()
		{
			var table = new DataTable { Locale = System.Globalization.CultureInfo.InvariantCulture };
			table.Columns.Add("Name", typeof(string));
			table.Columns.Add("Day", typeof(DateTime));
			table.Rows.Add("a*b", new DateTime(2020, 1, 2, 13, 0, 0));
			table.Rows.Add("axb", new DateTime(2020, 1, 3));
			// wildcards of the value match themselves; a day matches at any hour of it
			Assert.Single(table.Select(new RuleTextNode(TextFilterRules.BeginsWith, "a*").GetFilterRuleString("Name", false)));
			Assert.Single(table.Select(new RuleDateNode(DateTimeFilterRules.Equals, new DateTime(2020, 1, 2)).GetFilterRuleString("Day", false)));
			Assert.Equal(2, table.Select(new RuleTextNode(TextFilterRules.All, "x").GetFilterRuleString("Name", false)).Length);
			// The LINQ form lowercases the value and doubles its quote, so B"c becomes "b""c".
			Assert.Equal("Name.ToLower().Contains(\"b\"\"c\")", new RuleTextNode(TextFilterRules.Contains, "B\"c").GetFilterRuleStringLQ("Name", false));
			Assert.Equal("it.[Price] >= 2.5", new RuleNumberNode(NumericFilterRules.GreaterThanOrEqualTo, 2.5m).GetFilterRuleStringEntity("Price"));
			// In the Entity SQL form a % in the value is bracketed so that it matches only itself.
			Assert.Equal("it.[Name] NOT LIKE '%[%]%'", new RuleTextNode(TextFilterRules.DoesNotContain, "%").GetFilterRuleStringEntity("Name"));
			Assert.Equal("it.[Day] < DATETIME'2020-01-02 00:00:00'", new RuleDateNode(DateTimeFilterRules.Before, new DateTime(2020, 1, 2)).GetFilterRuleStringEntity("Day"));
		}

		public class Item { public string Name { get; set; } public int? Qty { get; set; } }

		[Fact]
		public void ObjectListIsFilteredThroughItsValuesAndTextCannotBeSummed()
		{
			var grid = new WebDataGrid { DataSource = new List<Item> { new Item { Name = "pen", Qty = 3 }, new Item { Name = "ink", Qty = null }, new Item { Name = "nib", Qty = 9 } } };
			var filtering = new Filtering();
			var summaries = new SummaryRow();
			grid.Behaviors.Add(filtering);
			grid.Behaviors.Add(summaries);
			// Qty under 5 keeps only pen, and ink's null Qty does not pass.
			filtering.ColumnFilters.Add(new ColumnFilter(grid, "Qty") { Condition = new RuleNumberNode(NumericFilterRules.LessThan, 5m) });
			grid.DataBind();
			Assert.Equal("pen", Assert.Single(grid.Rows.Cast<GridRecord>()).Items.FindItemByKey("Name").Value);
			var setting = new SummaryRowSetting(grid, "Name");
			setting.SummarySettings.Add(SummaryType.Sum);
			summaries.ColumnSettings.Add(setting);
			// A Sum over the text column Name cannot be calculated, and the exception names that
			// column.
			Assert.Equal("Name", Assert.Throws<UnhandledCalculateSummaryException>(() => summaries.CalculateSummaries()).ColumnKey);
		}
	}
}
