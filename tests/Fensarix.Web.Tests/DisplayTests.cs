/*
 * Tests the slider, rating, image viewer, AJAX indicator and image manager on Display.aspx through
 * the shared SiteHost. Most tests either read the first GET or call PostBack, which posts once
 * from a new client's initial page. Events reads the page's raw log span, where each event ends
 * with ";". Control cuts out one control's markup for assertions.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Xunit;

namespace Fensarix.Web.Tests
{
	[Collection("Site")]
	public class DisplayTests
	{
		const string Page = "/Display.aspx";
		readonly SiteHost host;

		public DisplayTests(SiteHost host)
		{
			this.host = host;
		}

		/// <summary>
		/// Matches non-greedily to the first "&lt;/div&gt;" that starts a line. Inner closing tags
		/// written mid-line do not end the match.
		/// </summary>
		static string Control(string html, string id) => Regex.Match(html, "<div id=\"" + id + "\".*?\r?\n</div>", RegexOptions.Singleline).Value;
		/// <summary>
		/// No Singleline and no decoding here, so the log must be on one line and is compared as
		/// raw markup.
		/// </summary>
		static string Events(string html) => Regex.Match(html, "<span id=\"Events\">(.*?)</span>").Groups[1].Value;
		/// <summary>
		/// The part is escaped, so markup holding regex metacharacters is counted as literal text.
		/// </summary>
		static int Count(string text, string part) => Regex.Matches(text, Regex.Escape(part)).Count;

		/// <summary>
		/// Each call gets a new client, reads the page and posts once. Tests using it cannot carry
		/// state between postbacks.
		/// </summary>
		string PostBack(Dictionary<string, string> fields)
		{
			var site = host.Client();
			return site.PostBack(Page, site.Get(Page), fields);
		}

		[Fact]
		public void SliderRendersTickmarksLabelsAndTakesAPostedValue()
		{
			var html = host.Client().Get(Page);
			var slider = Control(html, "Slider");
			// Tickmarks are placed by percent. The last major mark at 100% also gets the "last"
			// class.
			Assert.Contains("<span class=\"minor\" mkr=\"minor\" style=\"left:75%;\"></span><span class=\"major last\" mkr=\"major\" style=\"left:100%;\"></span>", slider);
			Assert.Contains(">Low</span><span class=\"label\" mkr=\"label\" style=\"left:50%;\">50 %</span><span class=\"label\" mkr=\"label\" style=\"left:100%;\">High</span>", slider);
			// The fill width and value label follow the value 40 on a 0 to 100 track, giving 40%.
			Assert.Contains("class=\"igsli_Fill fill\" mkr=\"fill\" style=\"width:40%;\"", slider);
			Assert.Contains("class=\"igsli_ValueLabel value float\" mkr=\"valueLabel\" style=\"left:40%;\">40.0</span>", slider);
			var vertical = Control(html, "VerticalSlider");
			// The vertical slider places labels by bottom offset: 10.0 at 0% and 20.0 at 100%.
			Assert.Contains("mkr=\"label\" style=\"bottom:0%;\">10.0</span><span mkr=\"label\" style=\"bottom:100%;\">20.0</span>", vertical);
			Assert.Contains("mkr=\"thumb\" style=\"bottom:50%;\"", vertical);
			// The slider's client state carries its value 40 and the client event entry
			// ValueChanged::1.
			Assert.Contains("[[null,40,0,100,null],{},[],[],[\"ValueChanged::1\"],null]", html);

			// The second element of the first client-state array is the new value. 75 moves the
			// thumb to 75%.
			html = PostBack(new Dictionary<string, string> { ["Slider_clientState"] = "[[null,75]]" });
			Assert.Equal("ValueChanged 40->75;", Events(html));
			Assert.Contains("mkr=\"thumb\" style=\"left:75%;\"", Control(html, "Slider"));
		}

		[Fact]
		public void SliderClampsAPostedValueAndRaisesOnlyWhenItsFlagIsOn()
		{
			// The Slider's 250 goes through the fourth array part and is clamped to 100. The
			// VerticalSlider's 18 goes through the value slot.
			var html = PostBack(new Dictionary<string, string>
			{
				["Slider_clientState"] = "[[null,null],[],[],[{\"1\":250}]]",
				["VerticalSlider_clientState"] = "[[null,18]]",
			});
			// Only the Slider logs its change. The vertical slider takes 18 without raising an
			// event.
			Assert.Equal("ValueChanged 40->100;", Events(html));
			Assert.Contains("mkr=\"thumb\" style=\"left:100%;\"", Control(html, "Slider"));
			// 18 on the 10 to 20 range is (18 - 10) / (20 - 10) = 80% from the bottom.
			Assert.Contains("mkr=\"thumb\" style=\"bottom:80%;\"", Control(html, "VerticalSlider"));
		}

		[Fact]
		public void RatingRendersSelectedImagesAndRaisesRated()
		{
			var html = host.Client().Get(Page);
			var rating = Control(html, "Rating");
			// The Rating starts at 2 of 5, so 2 images are selected and 3 are empty.
			Assert.Equal(2, Count(rating, "<span class=\"igr_SelectedImg star-on\"></span>"));
			Assert.Equal(3, Count(rating, "<span class=\"igr_EmptyImg star\"></span>"));
			// Custom images [unset, unset, unset, 10] get thresholds 2.5, 5, 7.5, 10; drawn bottom to top; Value 6 fills 40% of the third.
			Assert.Contains("\"wriv\":[2.5,5,7.5,10]", html);
			Assert.Contains("[\"Rated::1\"],null]", html);
			// The spans run adr 3 then adr 2, matching the bottom-to-top drawing.
			Assert.Contains("<span class=\"igr_ImageSpanVert\" adr=\"3\"><span class=\"igr_EmptyImg c\"></span></span><span class=\"igr_ImageSpanVert\" adr=\"2\"><span class=\"igr_EmptyImg c\"><span class=\"igr_SelectedImg c-on\" style=\"height:40%;\"></span></span></span>", Control(html, "CustomRating"));

			// The last client-state element is "value|flag". With true, the change raises Rated.
			html = PostBack(new Dictionary<string, string> { ["Rating_clientState"] = "[[],[[]],[],[{},[]],\"4.5|true\"]" });
			Assert.Equal("Rated 2->4.5 Value=4.5;", Events(html));
			rating = Control(html, "Rating");
			// A value of 4.5 gives 4 full images, and the fifth is filled to a width of 50%.
			Assert.Equal(4, Count(rating, "<span class=\"igr_SelectedImg star-on\"></span>"));
			Assert.Contains("<span class=\"igr_EmptyImg star\"><span class=\"igr_SelectedImg star-on\" style=\"width:50%;\"></span></span>", rating);
		}

		[Fact]
		public void RatingTakesAValuePostedWithoutPostBackSilently()
		{
			// With the flag false, the value 3 is taken but no Rated event is logged.
			var html = PostBack(new Dictionary<string, string> { ["Rating_clientState"] = "[[],[[]],[],[{},[]],\"3|false\"]" });
			Assert.Equal("", Events(html));
			Assert.Equal(3, Count(Control(html, "Rating"), "<span class=\"igr_SelectedImg star-on\"></span>"));
		}

		[Fact]
		public void ImageViewerBindsImagesAndRaisesSelectedIndexChanged()
		{
			var site = host.Client();
			var html = site.Get(Page);
			// Binding the three images raises one ItemBound per image, in order, on the first GET.
			Assert.StartsWith("ItemBound blank1;ItemBound blank2;ItemBound blank3;", Events(html));
			// The previous button's "<" text is HTML-encoded in the markup.
			Assert.Contains("<span class=\"igiv_PrevButton\" mkr=\"prev\">&lt;</span>", Control(html, "Viewer"));
			Assert.Contains("[\"ImageSelected::1\"]", html);
			Assert.Contains("<img class=\"igiv_Image\" adr=\"2\" src=\"images/blank3.png\" alt=\"blank3\" title=\"Placeholder blank3.png\" />", Control(html, "Viewer"));

			// The images come back from view state; the posted selection picks the second.
			html = site.PostBack(Page, html, new Dictionary<string, string> { ["Viewer_clientState"] = "[[null,1]]" });
			Assert.Equal("SelectedIndexChanged 1 blank2;", Events(html));
			// The selected image gets igiv_SelectedImage before its igiv_Image class.
			Assert.Contains("<img class=\"igiv_SelectedImage igiv_Image\" adr=\"1\" src=\"images/blank2.png\"", Control(html, "Viewer"));
		}

		[Fact]
		public void ImageViewerShowsDeclaredImagesAndBindsByDataSourceID()
		{
			var html = host.Client().Get(Page);
			Assert.EndsWith("ItemBound blank3;ItemBound source2;ItemBound source3;", Events(html));
			// A declared image renders with its alt text and no title attribute.
			Assert.Contains("<img class=\"igiv_Image\" adr=\"0\" src=\"images/blank1.png\" alt=\"declared1\" />", Control(html, "DeclaredViewer"));
			Assert.Contains("<img class=\"igiv_Image\" adr=\"1\" src=\"images/blank3.png\" alt=\"source3\" />", Control(html, "SourceViewer"));
		}

		[Fact]
		public void ImageViewerIgnoresASelectionOfNoImage()
		{
			// Index 7 is past the three images, so the selection is dropped: no event, and all
			// three images still render.
			var html = PostBack(new Dictionary<string, string> { ["Viewer_clientState"] = "[[null,7]]" });
			Assert.Equal("", Events(html));
			Assert.Equal(3, Count(Control(html, "Viewer"), "<img class=\"igiv_Image\""));
		}

		[Fact]
		public void ImageViewerShowsNoneWhenNoImageIsSelected()
		{
			var site = host.Client();
			// The first postback selects index 1, so the next post of -1 is a real change.
			var html = site.PostBack(Page, site.Get(Page), new Dictionary<string, string> { ["Viewer_clientState"] = "[[null,1]]" });
			html = site.PostBack(Page, html, new Dictionary<string, string> { ["Viewer_clientState"] = "[[null,-1]]" });
			// Clearing the selection answers 200, logs the index -1 and the name "none", and
			// leaves no image marked selected.
			Assert.Equal(200, site.Status);
			Assert.Equal("SelectedIndexChanged -1 none;", Events(html));
			Assert.DoesNotContain("igiv_SelectedImage", Control(html, "Viewer"));
		}

		[Fact]
		public void AjaxIndicatorsOfControlAndPageGoIntoTheClientState()
		{
			var html = host.Client().Get(Page);
			// The viewer's own settings, then the page-wide indicator with the web.config infragistics.web values.
			Assert.Contains("[[,\"Loading images\",,,1,,,,1,,,3,,3,\"Async post\"],[,\"Please wait\",,\"ig_AjaxIndicator\",,1,,,2,\"ig_AjaxIndicatorBlock\",,3,,3,\"Async post\"]]]}", html);
		}

		[Fact]
		public void ImageManagerWritesHiddenPreloadDivs()
		{
			var html = host.Client().Get(Page);
			// \s* allows any whitespace between tags. Each preload div is hidden and holds
			// root-relative images with empty alt text.
			Assert.Matches("<div id=\"Preload_Images\" style=\"display:none;\">\\s*<img src=\"/images/blank1.png\" alt=\"\" />\\s*<img src=\"/images/blank2.png\" alt=\"\" />\\s*</div>", html);
			Assert.Matches("<div id=\"Preload_AuxImages\" style=\"display:none;\">\\s*<img src=\"/images/blank3.png\" alt=\"\" />\\s*</div>", html);
		}
	}
}
