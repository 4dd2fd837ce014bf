/*
 * Drives GridEditing.aspx through the shared site host and checks updating, adding and deleting
 * rows of the customers band, and its row editing template. Each test gets the page from a fresh
 * client and posts it back with a client state whose EditingCore slot holds a list of edits. It
 * then reads two labels: Events, which logs each editing event in order, and Customers, which
 * prints the DataSet's rows as key|name|credit|country. Each edit is a JSON array of an action
 * letter ("u", "a" or "d"), the row key (null for adds) and, for updates and adds, the posted cell
 * values.
 */
using System.Collections.Generic;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace Fensarix.Web.Tests
{
	/// <summary>GridEditing.aspx: editing of the customers band; the page writes the events and the DataSet's customers into labels.</summary>
	[Collection("Site")]
	public class GridEditingTests
	{
		readonly SiteHost host;

		public GridEditingTests(SiteHost host)
		{
			this.host = host;
		}

		/// <summary>
		/// Returns the decoded text of the span with the given id; the lazy, single-line match
		/// stops at the first closing span, and a label that is not found gives an empty string,
		/// because a failed match's group value is empty.
		/// </summary>
		static string Label(string html, string id) => WebUtility.HtmlDecode(Regex.Match(html, "<span id=\"" + id + "\">(.*?)</span>", RegexOptions.Singleline).Groups[1].Value);

		// the root grid's client state with the EditingCore (its first behaviour) carrying the edits
		static Dictionary<string, string> Edits(string edits) => new Dictionary<string, string> { ["Grid_gv_clientState"] = "[[],[[[],[],[],[]," + edits + "]],[],[]]" };

		/// <summary>
		/// The three customers as the Customers label prints them before any edit; later asserts
		/// compare against this text or append to it.
		/// </summary>
		const string Original = "ALFKI|Alfreds Futterkiste|1200.5|DE; BONAP|Bon app'|80|FR; CHOPS|Chop-suey Chinese|0|CH; ";

		[Fact]
		public void UpdateWritesTheRowAndSkipsTheReadOnlyColumn()
		{
			var client = host.Client();
			var html = client.Get("/GridEditing.aspx");
			Assert.Equal(Original, Label(html, "Customers"));
			// RowEditing's client property "re": the role classes, the dialog's class and buttons
			Assert.Contains("\"re\":\"igg_RowEditingTD,igg_RowEditingContainer,igg_RowEditingButtonHover,igg_RowEditingButtonFocus,igg_RowEditingDialog dialog,igg_RowEditingButton,igg_RowEditingDone,igg_RowEditingCancel,OK,Cancel\"", html);

			// CustomerID "X" is posted as well, but the event lists only CompanyName and Credit
			// and the key stays BONAP, so the read-only column is skipped; the event also reports
			// the old name.
			html = client.PostBack("/GridEditing.aspx", html, Edits("[[\"u\",[\"BONAP\"],{\"CustomerID\":\"X\",\"CompanyName\":\"Bon appetit\",\"Credit\":\"90.5\"}]]"));
			Assert.Equal("RowUpdating BONAP CompanyName=Bon appetit,Credit=90.5 was Bon app'; RowUpdated BONAP; ", Label(html, "Events"));
			Assert.Equal("ALFKI|Alfreds Futterkiste|1200.5|DE; BONAP|Bon appetit|90.5|FR; CHOPS|Chop-suey Chinese|0|CH; ", Label(html, "Customers"));
			// The posted credit 90.5 renders in the grid with two decimals, as 90.50.
			Assert.Contains("<td>BONAP</td><td>Bon appetit</td><td>90.50</td>", html);

			// a cancelled update leaves the row
			html = client.PostBack("/GridEditing.aspx", html, Edits("[[\"u\",[\"ALFKI\"],{\"CompanyName\":\"cancel\"}]]"));
			// RowUpdating is raised but RowUpdated is not, and ALFKI keeps its name.
			Assert.Equal("RowUpdating ALFKI CompanyName=cancel was Alfreds Futterkiste; ", Label(html, "Events"));
			Assert.StartsWith("ALFKI|Alfreds Futterkiste|", Label(html, "Customers"));
		}

		[Fact]
		public void AddNewRowShowsDefaultsAndAddsWithThem()
		{
			var client = host.Client();
			var html = client.Get("/GridEditing.aspx");
			// Before any add, the add-new row in the header shows the defaults: an empty key and
			// name, credit 100 formatted as 100.00, and country FR shown by its item text France.
			Assert.Contains("<tr mkr=\"addNewRow\" class=\"igg_AddNewRow igg_AddNewRowTop igg_AltItem\"><td class=\"igg_AddNewRowExpansionColumnCssClass\"></td><td></td><td></td><td>100.00</td><td>France</td></tr></thead>", html);

			html = client.PostBack("/GridEditing.aspx", html, Edits("[[\"a\",null,{\"CustomerID\":\"NEWCO\",\"CompanyName\":\"New Co\"}],[\"a\",null,{\"CustomerID\":\"NOPE\"}]]"));
			// The defaults fill in what the post leaves out, so NEWCO gets Credit=100 and
			// Country=FR, and the values are listed in alphabetical key order. The second add,
			// NOPE, raises RowAdding but no RowAdded and adds no row.
			Assert.Equal("RowAdding CompanyName=New Co,Country=FR,Credit=100,CustomerID=NEWCO; RowAdded; RowAdding Country=FR,Credit=100,CustomerID=NOPE; ", Label(html, "Events"));
			Assert.Equal(Original + "NEWCO|New Co|100|FR; ", Label(html, "Customers"));
			Assert.Contains("<td>NEWCO</td><td>New Co</td><td>100.00</td><td>France</td>", html);
		}

		[Fact]
		public void FailedAddShowsItsErrorAndLeavesNoRow()
		{
			var client = host.Client();
			var html = client.PostBack("/GridEditing.aspx", client.Get("/GridEditing.aspx"), Edits("[[\"a\",null,{\"CompanyName\":\"No Key Inc\",\"Credit\":\"5\"}]]"));
			Assert.Equal(200, client.Status);
			// A posted value wins over the default (Credit=5, not 100). Without a CustomerID the
			// DataTable rejects the row, RowAdded carries that error message, and the page still
			// answers 200.
			Assert.Equal("RowAdding CompanyName=No Key Inc,Country=FR,Credit=5; RowAdded Column 'CustomerID' does not allow nulls.; ", Label(html, "Events"));
			Assert.Equal(Original, Label(html, "Customers"));
			Assert.DoesNotContain("<td>No Key Inc</td>", html);

			// The next add after the failed one goes through normally.
			html = client.PostBack("/GridEditing.aspx", html, Edits("[[\"a\",null,{\"CustomerID\":\"GOOD\",\"CompanyName\":\"Good Co\"}]]"));
			Assert.Equal("RowAdding CompanyName=Good Co,Country=FR,Credit=100,CustomerID=GOOD; RowAdded; ", Label(html, "Events"));
			Assert.Equal(Original + "GOOD|Good Co|100|FR; ", Label(html, "Customers"));
		}

		[Fact]
		public void DefaultValueOfTheWrongTypeThrows()
		{
			var client = host.Client();
			// The bad query flag gives Credit the default 'lots', which cannot convert to a
			// decimal, so the request fails with 500; the message arrives HTML-encoded, hence the
			// &#39; entities.
			var html = client.Get("/GridEditing.aspx?bad=1");
			Assert.Equal(500, client.Status);
			Assert.Contains("System.InvalidCastException", html);
			Assert.Contains("The default value &#39;lots&#39; of column &#39;Credit&#39; does not convert to System.Decimal.", html);
		}

		[Fact]
		public void DeleteRemovesTheRowUnlessCancelled()
		{
			var client = host.Client();
			var html = client.Get("/GridEditing.aspx");
			// ALFKI is deleted. CHOPS raises RowsDeleting but no RowDeleted and stays in the
			// DataSet. The unknown key NONE raises no event.
			html = client.PostBack("/GridEditing.aspx", html, Edits("[[\"d\",[\"ALFKI\"]],[\"d\",[\"CHOPS\"]],[\"d\",[\"NONE\"]]]"));
			Assert.Equal("RowsDeleting ALFKI; RowDeleted ALFKI; RowsDeleting CHOPS; ", Label(html, "Events"));
			Assert.Equal("BONAP|Bon app'|80|FR; CHOPS|Chop-suey Chinese|0|CH; ", Label(html, "Customers"));
			Assert.DoesNotContain("<td>ALFKI</td>", html);
		}

		[Fact]
		public void RowEditingTemplateRendersHiddenWithItsBindings()
		{
			var client = host.Client();
			var html = client.Get("/GridEditing.aspx");
			// The template renders hidden and absolutely positioned, and NameBox's name carries
			// the $ret$ naming prefix.
			Assert.Matches("<div id=\"Grid_gv_ret\" style=\"position:absolute;display:none;\">\\s*<div id=\"Grid_gv_ret\">\\s*<div class=\"editTemplate\">\\s*<input type=\"text\" name=\"Grid_gv\\$ret\\$NameBox\"", html);
			Assert.Single(Regex.Matches(html, "id=\"Grid_gv_ret_NameBox\""));
			// The client props name the template and its OK and Cancel buttons, and the bindings
			// map CompanyName to NameBox with its client and unique ids.
			Assert.Contains("\"tid\":\"Grid_gv_ret\",\"ddzi\":10000,\"okbtn\":\"Grid_gv_ret_OkButton\",\"cbtn\":\"Grid_gv_ret_CancelButton\"", html);
			Assert.Contains("{\"CompanyName\":[[\"CompanyName\",\"NameBox\",", html);
			Assert.Contains("{\"cid\":\"Grid_gv_ret_NameBox\",\"uid\":\"Grid_gv$ret$NameBox\"}", html);

			// values posted through the template update the row as a cell edit does
			html = client.PostBack("/GridEditing.aspx", html, Edits("[[\"u\",[\"CHOPS\"],{\"CompanyName\":\"Chop Suey\"}]]"));
			Assert.Contains("CHOPS|Chop Suey|0|CH; ", Label(html, "Customers"));
		}

		[Fact]
		public void EditorProvidersRenderTheirEditorsAndTheDropDownShowsItemText()
		{
			var html = host.Client().Get("/GridEditing.aspx");
			Assert.Contains("<span id=\"Grid_gv_NameProvider\" class=\"igte_Control\"", html);
			Assert.Contains("<li class=\"igdd_ListItem\" adr=\"1\" data-value=\"FR\">France</li>", html);
			Assert.Contains("\"ige\":true", html);
			Assert.Contains("<td>ALFKI</td><td>Alfreds Futterkiste</td><td>1200.50</td><td>Germany</td>", html);
			// the providers and the columns that use them reach the client state
			Assert.Contains("[\"Infragistics.Web.UI.DropDownProvider\"],{\"id\":\"Grid_gv_CountryProvider\",\"sh\":true,\"va\":2}", html);
			Assert.Contains("\"Country\":[[null],{\"eid\":\"Grid_gv_CountryProvider\"}", html);
			Assert.Contains("\"CustomerID\":[[true]", html);
		}

		[Fact]
		public void EditingEventsPostBackUnlessBatched()
		{
			var html = host.Client().Get("/GridEditing.aspx");
			// EnableAjax is on: RowUpdating, RowsDeleting and RowAdding post back asynchronously (2); RowUpdated keeps its handler only
			Assert.Contains("[\"RowAdding::2\",\"RowsDeleting::2\",\"RowUpdated:rowUpdated\",\"RowUpdating::2\"]", html);
			// With batch=1 the editing events no longer post back, and only RowUpdated's client
			// handler remains.
			html = host.Client().Get("/GridEditing.aspx?batch=1");
			Assert.Contains("[\"RowUpdated:rowUpdated\"]", html);
		}
	}
}
