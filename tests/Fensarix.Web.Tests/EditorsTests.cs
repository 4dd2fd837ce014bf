/*
 * Integration tests of the editors page: each posts values, then checks the rendered inputs and
 * the events the server logs in the Events span. Post uses a fresh client for a GET and one
 * postback. Other tests keep one client and chain postbacks, so each post starts from the previous
 * response's state. The tests cover text, text area, password, read-only, mask, numeric and
 * percent editors, plus the list-of-values helpers.
 */
using System.Collections.Generic;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace Fensarix.Web.Tests
{
	[Collection("Site")]
	public class EditorsTests
	{
		const string Page = "/Editors.aspx";
		readonly SiteHost host;

		public EditorsTests(SiteHost host)
		{
			this.host = host;
		}

		/// <summary>
		/// The inner HTML of the Events span is decoded and each &lt;br /&gt; becomes a newline; a
		/// missing span or no events gives "".
		/// </summary>
		static string Events(string html) => WebUtility.HtmlDecode(Regex.Match(html, "<span id=\"Events\">(.*?)</span>", RegexOptions.Singleline).Groups[1].Value).Replace("<br />", "\n");

		/// <summary>
		/// Returns the whole &lt;input&gt; tag of the editor whose id ends in "_t", or "" when
		/// there is none.
		/// </summary>
		static string Input(string html, string id) => Regex.Match(html, "<input id=\"" + id + "_t\"[^>]*>").Value;

		/// <summary>
		/// A new client each call means no state from earlier posts carries over.
		/// </summary>
		string Post(IDictionary<string, string> fields, string path = Page)
		{
			var site = host.Client();
			return site.PostBack(path, site.Get(path), fields);
		}

		[Fact]
		public void TextEditorRendersItsInputsAndRaisesItsEvents()
		{
			var html = host.Client().Get(Page);
			Assert.Contains("<span id=\"Name\" class=\"igte_Control name igte_Null empty\"", html);
			Assert.Contains("name=\"Name\" class=\"igte_Edit\" placeholder=\"Your name\" type=\"text\" value=\"\" maxlength=\"20\" />", html);
			Assert.Contains("<span id=\"Name_b3\" class=\"igte_Button\">", html);
			Assert.Contains("<span id=\"Name_b1\" class=\"igte_Button\">", html);
			Assert.Contains("rows=\"3\" cols=\"30\" wrap=\"off\" style=\"overflow:scroll;\">\r\nfirst line</textarea>", html);
			Assert.Contains("<input id=\"Secret_t\" name=\"Secret\" class=\"igte_Edit\" type=\"password\" />", html);

			// The fifth list in Name's client state names client events; the server raises them
			// after ValueChanged and TextChanged, in the order given.
			html = Post(new Dictionary<string, string>
			{
				["Name"] = "Bob\tSmith",
				["Notes"] = "a\nb",
				["Name_clientState"] = "[[],[],[],[],[\"EnterKeyPress\",\"CustomButtonClick\"]]",
			});
			// The tab is logged as a space and the lone \n as \r\n; the old Name value is empty,
			// hence two spaces before the arrow.
			Assert.Equal("Name ValueChanged:  -> Bob Smith\nName TextChanged: Bob Smith\nName EnterKeyPress\nName CustomButtonClick\n"
				+ "Notes ValueChanged: first line -> a\r\nb\n", Events(html));
			Assert.Contains("value=\"Bob Smith\"", Input(html, "Name"));
		}

		[Fact]
		public void TextAreaKeepsALeadingNewLine()
		{
			var site = host.Client();
			var html = site.PostBack(Page, site.Get(Page), new Dictionary<string, string> { ["Notes"] = "\r\nafter a blank line" });
			Assert.Equal("Notes ValueChanged: first line -> \r\nafter a blank line\n", Events(html));
			// the browser drops the new line right after <textarea> and posts the rest back
			var text = WebUtility.HtmlDecode(Regex.Match(html, "<textarea[^>]*>\r?\n(.*?)</textarea>", RegexOptions.Singleline).Groups[1].Value);
			Assert.Equal("\r\nafter a blank line", text);
			// Posting the decoded text back unchanged raises no event, so the leading new line
			// survives the round trip.
			Assert.Equal("", Events(site.PostBack(Page, html, new Dictionary<string, string> { ["Notes"] = text })));
		}

		[Fact]
		public void ReadOnlyEditorRejectsThePostedText()
		{
			// Code is read-only: the posted text raises no event and the rendered value stays A1.
			var html = Post(new Dictionary<string, string> { ["Code"] = "hacked" });
			Assert.Equal("", Events(html));
			Assert.Contains("value=\"A1\"", Input(html, "Code"));
		}

		[Fact]
		public void ListOfValuesHelpersWorkOnTheStoredList()
		{
			var site = host.Client();
			var html = site.Get(Page);
			// &amp;pipe; is how "&pipe;" appears in HTML; it stands for a '|' inside an item,
			// since items are joined by '|'. Items [1] and [2] come back with '|', and [3], past
			// the third item, is empty.
			const string expected = "uno|x&amp;pipe;y|th&amp;pipe;ree [1]=x|y [2]=th|ree [3]=";
			Assert.Contains("<span id=\"Lists\">" + expected + "</span>", html);
			// the changed list is kept in view state
			Assert.Contains("<span id=\"Lists\">" + expected + "</span>", site.PostBack(Page, html));
		}

		[Fact]
		public void MaskEditorTakesMaskedTextAndReportsAnUnfilledMask()
		{
			var site = host.Client();
			var html = site.PostBack(Page, site.Get(Page), new Dictionary<string, string> { ["Phone"] = "(555) 12" });
			// A partly filled mask raises InvalidValue before ValueChanged; the value keeps the
			// digits typed so far, padded with spaces.
			Assert.Equal("Phone InvalidValue: Text=(555) 12 -     Value=55512      Filled=False\nPhone ValueChanged:            -> 55512     \n", Events(html));
			html = site.PostBack(Page, html, new Dictionary<string, string> { ["Phone"] = "(555) 123-4567" });
			Assert.Equal("Phone ValueChanged: 55512      -> 5551234567\n", Events(html));
			Assert.Contains("value=\"(555) 123-4567\"", Input(html, "Phone"));
			// a mask posted with the value does not replace the mask the page set
			html = site.PostBack(Page, html, new Dictionary<string, string> { ["Phone"] = "(555) 12\u001fCCCCCCCCCCCCCC" });
			// The result is the same as the first partial post.
			Assert.Equal("Phone InvalidValue: Text=(555) 12 -     Value=55512      Filled=False\nPhone ValueChanged: 5551234567 -> 55512     \n", Events(html));
		}

		[Fact]
		public void NumericEditorParsesAndRejectsOutOfRangeAndText()
		{
			var site = host.Client();
			var html = site.PostBack(Page, site.Get(Page), new Dictionary<string, string> { ["Number"] = "12.5" });
			// The starting value is 50.
			Assert.Equal("Number ValueChanged: 50 -> 12.5\n", Events(html));
			html = site.PostBack(Page, html, new Dictionary<string, string> { ["Number"] = "150" });
			// Values above the maximum are replaced by 100, below the minimum by 0; "3-" is read
			// as -3.
			Assert.Equal("Number InvalidNumber: 150 GreaterThanMaxValue suggested 100, Value=100\n", Events(html));
			html = site.PostBack(Page, html, new Dictionary<string, string> { ["Number"] = "-3" });
			Assert.Equal("Number InvalidNumber: -3 LessThanMinValue suggested 0, Value=0\n", Events(html));
			html = site.PostBack(Page, html, new Dictionary<string, string> { ["Number"] = "3-" });
			Assert.Equal("Number InvalidNumber: 3- LessThanMinValue suggested 0, Value=0\n", Events(html));
			html = site.PostBack(Page, html, new Dictionary<string, string> { ["Number"] = "99999999999999999999999999999999" });
			// A number too large to parse is reported as InvalidFormat, like plain text, and the
			// value becomes 0.
			Assert.Equal("Number InvalidNumber: 99999999999999999999999999999999 InvalidFormat suggested 0, Value=0\n", Events(html));
			html = site.PostBack(Page, html, new Dictionary<string, string> { ["Number"] = "abc" });
			Assert.Equal("Number InvalidNumber: abc InvalidFormat suggested 0, Value=0\n", Events(html));
			Assert.Contains("value=\"0\"", Input(html, "Number"));
		}

		[Fact]
		public void NumericEditorKeepsAValueWhoseShownTextComesBackUnchanged()
		{
			var site = host.Client();
			var html = site.PostBack(Page, site.Get(Page), new Dictionary<string, string> { ["Number"] = "12.345" });
			// 12.345 is shown with two decimals as 12.35.
			Assert.Contains("value=\"12.35\"", Input(html, "Number"));
			html = site.PostBack(Page, html, new Dictionary<string, string> { ["Number"] = "12.35" });
			// Posting back the text that was shown raises nothing and keeps 12.345, which the next
			// change reports as the old value.
			Assert.Equal("", Events(html));
			html = site.PostBack(Page, html, new Dictionary<string, string> { ["Number"] = "12.36" });
			Assert.Equal("Number ValueChanged: 12.345 -> 12.36\n", Events(html));
		}

		[Fact]
		public void PercentEditorShowsAndReadsPercentages()
		{
			var site = host.Client();
			var html = site.Get(Page);
			// The value 0.25 is shown as "25 %".
			Assert.Contains("value=\"25 %\"", Input(html, "Percent"));
			html = site.PostBack(Page, html, new Dictionary<string, string> { ["Percent"] = "1,234.56 %" });
			// "1,234.56 %" is read as 12.3456, kept as 12.346 and shown as "1,234.6 %".
			Assert.Equal("Percent ValueChanged: 0.25 -> 12.346\n", Events(html));
			Assert.Contains("value=\"1,234.6 %\"", Input(html, "Percent"));
			html = site.PostBack(Page, html, new Dictionary<string, string> { ["Percent"] = "12x" });
			// Unparsable text suggests the current value, 12.346, which is also kept.
			Assert.Equal("Percent InvalidNumber: 12x InvalidFormat suggested 12.346, Value=12.346\n", Events(html));
		}
	}
}
