/*
 * Checks the horizontal and vertical progress bars on /ProgressBar.aspx and how posted client
 * state changes them. Label, title and fill position must match with and without ?sm=1, while the
 * client create script and token table appear only with it. Posted changes must survive a
 * following plain postback.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Xunit;

namespace Fensarix.Web.Tests
{
	[Collection("Site")]
	public class ProgressBarTests
	{
		readonly SiteHost host;

		public ProgressBarTests(SiteHost host)
		{
			this.host = host;
		}

		/// <summary>
		/// Takes one bar's markup from its opening div to the first closing div at the start of a
		/// line, with either line ending.
		/// </summary>
		static string Bar(string html, string id) => Regex.Match(html, "<div id=\"" + id + "\".*?\r?\n</div>", RegexOptions.Singleline).Value;

		[Theory]
		[InlineData("/ProgressBar.aspx")]
		[InlineData("/ProgressBar.aspx?sm=1")]
		public void BarsRenderLabelAndSnappedFill(string path)
		{
			var html = host.Client().Get(path);
			var horizontal = Bar(html, "HorizontalBar");
			Assert.Contains("class=\"igpb_Container\" title=\"37%\"", horizontal);
			Assert.Contains("mkr=\"b_label\">37%</span>", horizontal);
			// For the 37% value the fill sits at left:70%, not at the exact complement 63%.
			Assert.Contains("mkr=\"fill\" style=\"top:0%;left:70%;\"", horizontal);
			var vertical = Bar(html, "VerticalBar");
			Assert.Contains("title=\"25% done\"", vertical);
			Assert.Contains("mkr=\"f_label\" style=\"left:0%;top:75%;\">30 of 60</span>", vertical);
			Assert.Contains("id=\"HorizontalBar_clientState\"", html);
			// The create script is present exactly when the query ends with sm=1.
			Assert.Equal(path.EndsWith("sm=1"), html.Contains("$create(Infragistics.Web.UI.WebProgressBar"));
			// the client token table: the token names come from the resource strings
			Assert.Equal(path.EndsWith("sm=1"), html.Contains("\"pbt\":\"[{\\\"key\\\":\\\"{ProgressValue}\\\",\\\"value\\\":\\\"{0}\\\"}"));
		}

		[Fact]
		public void PostedStateIsCoercedAndSurvivesTheNextPostBack()
		{
			var site = host.Client();
			var html = site.Get("/ProgressBar.aspx");
			// Positional properties come back as JSON: a string value, a property change of the transaction list, an int enum.
			html = site.PostBack("/ProgressBar.aspx", html, new Dictionary<string, string>
			{
				["HorizontalBar_clientState"] = "[[null,\"80\"],[],[],[{\"2\":10}]]",
				["VerticalBar_clientState"] = "[[null,null,null,null,0]]",
			});
			// The string "80" in the horizontal bar's state yields this label, and the 0 in the
			// vertical bar's state makes it render the horizontal background class.
			Assert.Contains("mkr=\"b_label\">77.7777777777778%</span>", Bar(html, "HorizontalBar"));
			Assert.Contains("class=\" igpb_Background_Horiz\"", Bar(html, "VerticalBar"));

			// A bare postback keeps both changes, so they were stored, not read again from the
			// request.
			html = site.PostBack("/ProgressBar.aspx", html);
			Assert.Contains("mkr=\"b_label\">77.7777777777778%</span>", Bar(html, "HorizontalBar"));
			Assert.Contains("class=\" igpb_Background_Horiz\"", Bar(html, "VerticalBar"));
		}
	}
}
