// A replacement of the maker's document library Infragistics.Documents.Reports, not that library:
// it holds only the members Fensarix.Web calls. The layout: a report's sections broken into pages of
// filled rectangles, lines and text runs, which the PDF and XPS writers then draw.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;

using PdfSharp.Drawing;

using Infragistics.Documents.Reports.Report;
using Infragistics.Documents.Reports.Report.Section;
using Infragistics.Documents.Reports.Report.Table;
using Infragistics.Documents.Reports.Report.Text;

namespace Infragistics.Documents.Reports
{
	internal enum PageOpKind
	{
		Fill,
		Frame,
		Text
	}

	/// <summary>
	/// One drawing on a page, in points from the page's top left corner. For text, Y is the baseline.
	/// </summary>
	internal sealed class PageOp
	{
		internal PageOpKind Kind;
		internal float X, Y, Width, Height;
		internal Color Color;
		internal string Text;
		internal float FontSize;
		internal bool Bold;
	}

	internal sealed class LaidPage
	{
		internal float Width, Height;
		internal readonly List<PageOp> Ops = new List<PageOp>();
	}

	internal static class ReportLayout
	{
		private const float CellPadding = 3f;
		private const float TableSpacing = 8f;
		private const float MinCellWidth = 12f;
		private static readonly Color BorderColor = Color.FromArgb(160, 160, 160);

		/// <summary>
		/// Breaks every section of the report into pages.
		/// </summary>
		internal static IList<LaidPage> Run(Infragistics.Documents.Reports.Report.Report report)
		{
			ReportFonts.EnsureResolver();
			List<LaidPage> pages = new List<LaidPage>();
			foreach (ReportSection section in report.Sections)
				new SectionLayout(section, pages).Run();
			return pages;
		}

		private sealed class SectionLayout
		{
			private readonly ReportSection section;
			private readonly List<LaidPage> pages;
			private readonly XGraphics measure;
			private readonly float pageWidth, pageHeight;
			private LaidPage page;
			private float y;

			internal SectionLayout(ReportSection section, List<LaidPage> pages)
			{
				this.section = section;
				this.pages = pages;
				PageSize size = section.PageSize;
				bool wide = size.Width > size.Height;
				bool swap = (section.PageOrientation == PageOrientation.Landscape) != wide;
				this.pageWidth = swap ? size.Height : size.Width;
				this.pageHeight = swap ? size.Width : size.Height;
				this.measure = XGraphics.CreateMeasureContext(new XSize(this.pageWidth, this.pageHeight), XGraphicsUnit.Point, XPageDirection.Downwards);
			}

			private float Top { get { return this.section.PageMargins.Top; } }
			private float Bottom { get { return this.pageHeight - this.section.PageMargins.Bottom; } }

			internal void Run()
			{
				this.NewPage();
				foreach (ReportTable table in this.section.Tables)
				{
					List<ReportTableRow> headers = new List<ReportTableRow>();
					foreach (ReportTableRow row in table.Rows)
					{
						float[] widths = this.CellWidths(table, row);
						List<string>[][] lines = this.WrapCells(row, widths);
						float height = this.RowHeight(row, lines);
						if (this.y + height > this.Bottom && this.y > this.Top)
						{
							this.NewPage();
							if (!row.IsHeader)
							{
								foreach (ReportTableRow header in headers)
								{
									float[] headerWidths = this.CellWidths(table, header);
									List<string>[][] headerLines = this.WrapCells(header, headerWidths);
									this.y += this.DrawRow(table, header, headerWidths, headerLines, this.RowHeight(header, headerLines));
								}
							}
						}
						if (row.IsHeader)
							headers.Add(row);
						this.y += this.DrawRow(table, row, widths, lines, height);
					}
					this.y += TableSpacing;
				}
			}

			private void NewPage()
			{
				this.page = new LaidPage();
				this.page.Width = this.pageWidth;
				this.page.Height = this.pageHeight;
				this.pages.Add(this.page);
				this.y = this.Top;
			}

			/// <summary>
			/// Cells with a width keep it; the room left on the page is shared by the cells without one.
			/// </summary>
			private float[] CellWidths(ReportTable table, ReportTableRow row)
			{
				float[] widths = new float[row.Cells.Count];
				float room = this.pageWidth - this.section.PageMargins.Left - this.section.PageMargins.Right - table.Indent;
				int open = 0;
				for (int i = 0; i < widths.Length; i++)
				{
					widths[i] = row.Cells[i].Width;
					if (widths[i] > 0)
						room -= widths[i];
					else
						open++;
				}
				for (int i = 0; i < widths.Length; i++)
				{
					if (widths[i] <= 0)
						widths[i] = Math.Max(MinCellWidth, room / open);
				}
				return widths;
			}

			/// <summary>
			/// The lines of each text of each cell.
			/// </summary>
			private List<string>[][] WrapCells(ReportTableRow row, float[] widths)
			{
				List<string>[][] lines = new List<string>[row.Cells.Count][];
				for (int i = 0; i < lines.Length; i++)
				{
					List<ReportText> texts = row.Cells[i].Texts;
					lines[i] = new List<string>[texts.Count];
					for (int t = 0; t < texts.Count; t++)
						lines[i][t] = this.Wrap(texts[t], widths[i] - 2 * CellPadding);
				}
				return lines;
			}

			private float RowHeight(ReportTableRow row, List<string>[][] lines)
			{
				float height = LineHeight(9f, false);
				for (int i = 0; i < lines.Length; i++)
				{
					float cell = 0;
					for (int t = 0; t < lines[i].Length; t++)
						cell += lines[i][t].Count * LineHeight(row.Cells[i].Texts[t].FontSize, row.Cells[i].Texts[t].Bold);
					height = Math.Max(height, cell);
				}
				return height + 2 * CellPadding;
			}

			private float DrawRow(ReportTable table, ReportTableRow row, float[] widths, List<string>[][] lines, float height)
			{
				float x = this.section.PageMargins.Left + table.Indent;
				for (int i = 0; i < widths.Length; i++)
				{
					ReportTableCell cell = row.Cells[i];
					if (!cell.Background.IsEmpty)
						this.page.Ops.Add(new PageOp { Kind = PageOpKind.Fill, X = x, Y = this.y, Width = widths[i], Height = height, Color = cell.Background });
					this.page.Ops.Add(new PageOp { Kind = PageOpKind.Frame, X = x, Y = this.y, Width = widths[i], Height = height, Color = BorderColor });

					float ty = this.y + CellPadding;
					for (int t = 0; t < lines[i].Length; t++)
					{
						ReportText text = cell.Texts[t];
						XFont font = ReportFonts.GetFont(text.FontSize, text.Bold);
						float ascent = (float)(text.FontSize * font.Metrics.Ascent / font.Metrics.UnitsPerEm);
						foreach (string line in lines[i][t])
						{
							if (line.Length > 0)
								this.page.Ops.Add(new PageOp { Kind = PageOpKind.Text, X = x + CellPadding, Y = ty + ascent, Text = line, FontSize = text.FontSize, Bold = text.Bold, Color = text.Color });
							ty += LineHeight(text.FontSize, text.Bold);
						}
					}
					x += widths[i];
				}
				return height;
			}

			private static float LineHeight(float size, bool bold)
			{
				return (float)ReportFonts.GetFont(size, bold).GetHeight();
			}

			/// <summary>
			/// Breaks a text into lines no wider than width: at line breaks, then between words, and inside a word that is wider alone.
			/// </summary>
			private List<string> Wrap(ReportText text, float width)
			{
				XFont font = ReportFonts.GetFont(text.FontSize, text.Bold);
				List<string> lines = new List<string>();
				foreach (string paragraph in text.Content.Replace("\r\n", "\n").Split('\n'))
				{
					StringBuilder line = new StringBuilder();
					foreach (string word in paragraph.Split(' '))
					{
						string candidate = line.Length == 0 ? word : line + " " + word;
						if (this.Width(candidate, font) <= width)
						{
							line.Length = 0;
							line.Append(candidate);
							continue;
						}
						if (line.Length > 0)
							lines.Add(line.ToString());
						line.Length = 0;
						foreach (char c in word)
						{
							if (line.Length > 0 && this.Width(line.ToString() + c, font) > width)
							{
								lines.Add(line.ToString());
								line.Length = 0;
							}
							line.Append(c);
						}
					}
					lines.Add(line.ToString());
				}
				return lines;
			}

			private float Width(string s, XFont font)
			{
				return (float)this.measure.MeasureString(s, font).Width;
			}
		}
	}
}
