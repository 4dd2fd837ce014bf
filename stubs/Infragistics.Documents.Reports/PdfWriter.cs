// A replacement of the maker's document library Infragistics.Documents.Reports, not that library:
// it holds only the members Fensarix.Web calls. Draws the laid-out pages into a PDF with PDFsharp.
using System.Collections.Generic;
using System.Drawing;
using System.IO;

using PdfSharp.Drawing;
using PdfSharp.Pdf;

namespace Infragistics.Documents.Reports
{
	internal static class PdfWriter
	{
		private const double LineWidth = 0.5;

		internal static void Write(IList<LaidPage> pages, Stream stream)
		{
			using (PdfDocument document = new PdfDocument())
			{
				foreach (LaidPage laid in pages)
				{
					PdfPage page = document.AddPage();
					page.Width = XUnit.FromPoint(laid.Width);
					page.Height = XUnit.FromPoint(laid.Height);
					using (XGraphics g = XGraphics.FromPdfPage(page))
					{
						foreach (PageOp op in laid.Ops)
						{
							XColor color = XColor.FromArgb(op.Color.ToArgb());
							switch (op.Kind)
							{
								case PageOpKind.Fill:
									g.DrawRectangle(new XSolidBrush(color), op.X, op.Y, op.Width, op.Height);
									break;
								case PageOpKind.Frame:
									g.DrawRectangle(new XPen(color, LineWidth), op.X, op.Y, op.Width, op.Height);
									break;
								case PageOpKind.Text:
									g.DrawString(op.Text, ReportFonts.GetFont(op.FontSize, op.Bold), new XSolidBrush(color), op.X, op.Y, XStringFormats.BaseLineLeft);
									break;
							}
						}
					}
				}
				document.Save(stream, false);
			}
		}
	}
}
