/*
 * Tests the exports of Export.aspx: PDF, XPS and a custom mode. Check boxes on the page turn on
 * event handlers, cancel the export, or change the paper. Post clicks a button on a new client and
 * returns that client, whose Bytes and ContentHeaders hold the last response. PdfPig reads the
 * PDF's text and page sizes, and ZipArchive opens the XPS package.
 */
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using Xunit;

namespace Fensarix.Web.Tests
{
	[Collection("Site")]
	public class ExportTests
	{
		readonly SiteHost host;

		public ExportTests(SiteHost host)
		{
			this.host = host;
		}

		/// <summary>Posts Export.aspx back with the button and the checked boxes; the client keeps the response.</summary>
		SiteClient Post(string button, params string[] checkBoxes)
		{
			var site = host.Client();
			var html = site.Get("/Export.aspx");
			// The button's name with any value makes the page see that button as clicked. "on" is
			// what a browser posts for a checked box that has no value attribute.
			var fields = new Dictionary<string, string> { [button] = "x" };
			foreach (var box in checkBoxes)
				fields[box] = "on";
			// The returned HTML is not needed, because the client keeps the response bytes and
			// headers.
			site.PostBack("/Export.aspx", html, fields);
			return site;
		}

		static UglyToad.PdfPig.PdfDocument Pdf(SiteClient site)
		{
			// The media type is checked before parsing, so a page sent in place of a file fails
			// here.
			Assert.Equal("application/pdf", site.ContentHeaders.ContentType.MediaType);
			return UglyToad.PdfPig.PdfDocument.Open(site.Bytes);
		}

		[Fact]
		public void PdfDownloadHoldsCaptionsFormattedCellsAndChildRows()
		{
			var site = Post("Pdf");
			Assert.Contains("attachment; filename=\"Customers.pdf\"", site.ContentHeaders.GetValues("Content-Disposition").Single());
			using (var pdf = Pdf(site))
			{
				var page = pdf.GetPage(1);
				Assert.Equal(1, pdf.NumberOfPages);
				// Letter with the narrow margins added on each side (WebDocumentExporter.TargetPaperSizeResolved).
				Assert.Equal(684, page.Width, 0);
				Assert.Equal(864, page.Height, 0);
				var text = page.Text;
				// The "<" and ">" in the company name come out as literal text in the PDF.
				foreach (var part in new[] { "Customer", "Company", "Credit", "Alfreds <Futterkiste>", "1200.50 EUR", "80.00 EUR", "OrderID", "10249", "65.83" })
					Assert.Contains(part, text);
				// Parent row, its orders, then the next parent row.
				Assert.True(text.IndexOf("1200.50 EUR") < text.IndexOf("10248") && text.IndexOf("10249") < text.IndexOf("BONAP"));
			}
		}

		[Fact]
		public void XpsDownloadIsAPackageOfFixedPages()
		{
			var site = Post("Xps");
			Assert.Equal("application/vnd.ms-xpsdocument", site.ContentHeaders.ContentType.MediaType);
			Assert.Contains("Customers.xps", site.ContentHeaders.GetValues("Content-Disposition").Single());
			using (var zip = new ZipArchive(new MemoryStream(site.Bytes)))
			{
				Assert.NotNull(zip.GetEntry("[Content_Types].xml"));
				Assert.NotNull(zip.GetEntry("FixedDocSeq.fdseq"));
				string page;
				// The first fixed page of the first document holds the glyph runs searched below.
				using (var reader = new StreamReader(zip.GetEntry("Documents/1/Pages/1.fpage").Open()))
					page = reader.ReadToEnd();
				Assert.Contains("UnicodeString=\"1200.50 EUR\"", page);
				// In the page XML the angle brackets are escaped as entities.
				Assert.Contains("UnicodeString=\"Alfreds &lt;Futterkiste&gt;\"", page);
				Assert.Contains("FontUri=\"/Resources/ReportSans-Bold.ttf\"", page);
			}
		}

		[Fact]
		public void CustomModeLeavesTheDocumentToThePageAndRaisesEveryPartsEvents()
		{
			var site = Post("Custom");
			var html = System.Text.Encoding.UTF8.GetString(site.Bytes);
			// In custom mode the response is the page's HTML, and the page reports the size and
			// start of the document it received.
			Assert.Contains("custom document: more than 1000 bytes of %PDF-", html);
			// 3 header rows (grid and 2 islands), 5 records, 3+3+3 captions, 15 cells, the grid's summary row of 3 cells.
			Assert.Contains("DocumentRowExported Header 3; DocumentRowExported Record 5; DocumentRowExported Summary 1; DocumentRowExporting Header 3; DocumentRowExporting Record 5; DocumentRowExporting Summary 1; "
				+ "Exported 1; Exporting 1; GridFieldCaptionExported 9; GridFieldCaptionExporting 9; GridRecordItemExported 15; GridRecordItemExporting 15; SummaryCellExported 3; SummaryCellExporting 3; ", html);
		}

		[Fact]
		public void HandlersChangeCaptionsAndTextsAndLeaveRowsOut()
		{
			// "Mark" turns on handlers that upper-case a text, rename a caption and cancel a row.
			using (var pdf = Pdf(Post("Pdf", "Mark")))
			{
				var text = pdf.GetPage(1).Text;
				Assert.Contains("ALFREDS <FUTTERKISTE>", text);
				Assert.Contains("Customer code", text);
				// The cancelled row is out with its orders.
				Assert.DoesNotContain("BONAP", text);
				Assert.DoesNotContain("65.83", text);
			}
		}

		[Fact]
		public void SummaryCellsFollowTheRowsWithAHandlersChange()
		{
			using (var pdf = Pdf(Post("Pdf", "Mark")))
			{
				var text = pdf.GetPage(1).Text;
				// The count as the summary row shows it, after the last order; the handler turned "Sum" into "Total".
				Assert.True(text.IndexOf("customers") > text.IndexOf("11.61"));
				Assert.Contains("Total =", text);
				Assert.Contains("1280.50 EUR", text);
				Assert.DoesNotContain("Sum", text);
			}
		}

		[Fact]
		public void CancelledExportSendsThePage()
		{
			// "Cancel" stops the export after Exporting.
			var site = Post("Pdf", "Cancel");
			// The page is sent back as HTML in place of a file.
			Assert.Equal("text/html", site.ContentHeaders.ContentType.MediaType);
			Assert.Contains("Events: <span id=\"Events\">Exporting 1; </span>", System.Text.Encoding.UTF8.GetString(site.Bytes));
		}

		/// <summary>
		/// Each option is a check box on the page. The expected sizes are in points, compared to
		/// one decimal. Landscape swaps Letter's 684 x 864, and A4's 595 x 842 plus 72 gives 667 x
		/// 914. For Wide, 810 + 72 = 882 points across, and 882 x 864 / 684 = 1114.11 keeps
		/// Letter's aspect.
		/// </summary>
		[Theory]
		[InlineData("Landscape", 864, 684)]
		[InlineData("A4", 667, 914)]
		// Columns of 80 + 900 + 100 px = 810 pt + margins: wider than the paper, the page grows keeping its aspect.
		[InlineData("Wide", 882, 1114.11)]
		public void PageSizeFollowsPaperOrientationAndColumnWidths(string option, double width, double height)
		{
			using (var pdf = Pdf(Post("Pdf", option)))
			{
				Assert.Equal(width, pdf.GetPage(1).Width, 1);
				Assert.Equal(height, pdf.GetPage(1).Height, 1);
			}
		}
	}
}
