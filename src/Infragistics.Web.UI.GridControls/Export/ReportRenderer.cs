using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.UI.WebControls;

using Infragistics.Documents.Reports.Report.Section;
using Infragistics.Documents.Reports.Report.Table;
using Infragistics.Documents.Reports.Report.Text;
using Infragistics.Documents.Reports.Utils;

namespace Infragistics.Web.UI.GridControls
{
	/// <summary>
	/// Writes a grid into a section of a report: a table per grid, with a header row of the column captions, a row per record and the summary row;
	/// the child grids of an expanded record of a hierarchical grid follow the record, indented.
	/// Raises the exporter's events for each row and cell as it is written.
	/// </summary>
	internal class ReportRenderer
	{
		#region Members

		private const float ChildIndent = 18f;
		private const float DefaultFontSize = 9f;
		private static readonly Color HeaderBackColor = Color.FromArgb(228, 228, 228);
		private static readonly Regex BreakRegex = new Regex(@"<br\s*/?>", RegexOptions.IgnoreCase);
		private static readonly Regex TagRegex = new Regex(@"<[^>]*>");

		private WebDocumentExporter _exporter;
		private object _grid;
		private ISection _section;
		private StyleSheet _styleSheet;

		#endregion

		#region Constructor

		/// <summary>
		/// Creates the renderer of a WebDataGrid or WebHierarchicalDataGrid into the section; styleSheet may be null.
		/// </summary>
		public ReportRenderer(WebDocumentExporter exporter, object grid, ISection section, StyleSheet styleSheet)
		{
			_exporter = exporter;
			_grid = grid;
			_section = section;
			_styleSheet = styleSheet;
		}

		#endregion

		#region Methods

		/// <summary>
		/// Writes the grid into the section.
		/// </summary>
		public void Render()
		{
			WebHierarchicalDataGrid hierarchical = _grid as WebHierarchicalDataGrid;
			WebDataGrid grid = hierarchical != null ? hierarchical.GridView : _grid as WebDataGrid;
			if (grid != null)
				this.RenderGrid(grid, 0f);
		}

		private void RenderGrid(WebDataGrid grid, float indent)
		{
			List<GridField> fields = new List<GridField>();
			foreach (GridField field in grid.Fields.GetVisibleOrder())
			{
				if (!field.Hidden && !(field is TemplateDataField))
					fields.Add(field);
			}
			if (fields.Count == 0)
				return;

			float[] widths = this.ColumnWidths(grid, fields);
			ITable table = this.AddTable(indent);

			if (grid.ShowHeader)
				this.RenderHeader(grid, table, fields, widths);

			foreach (GridRecord record in grid.Rows)
			{
				if (this.RenderRecord(grid, table, record, fields, widths))
				{
					ContainerGridRecord container = record as ContainerGridRecord;
					if (container != null && container.Expanded && container.HasRowIslands)
					{
						foreach (ContainerGrid island in container.RowIslands)
							this.RenderGrid(island, indent + ChildIndent);
						// The records that follow go into a new table below the child grids.
						table = this.AddTable(indent);
					}
				}
			}

			SummaryRow summaryRow = grid.Behaviors.SummaryRow;
			if (summaryRow != null)
				this.RenderSummaries(grid, table, summaryRow, fields, widths);
		}

		private ITable AddTable(float indent)
		{
			ITable table = _section.AddTable();
			table.Indent = indent;
			return table;
		}

		private void RenderHeader(WebDataGrid grid, ITable table, List<GridField> fields, float[] widths)
		{
			DocumentGridRowExportingEventArgs rowArgs = new DocumentGridRowExportingEventArgs(null, DocumentRowType.Header);
			if (!_exporter.OnDocumentRowExporting(rowArgs))
				return;

			ITableRow row = table.AddRow(true);
			for (int i = 0; i < fields.Count; i++)
			{
				GridField field = fields[i];
				ITableCell cell = this.AddCell(row, widths[i]);
				DocumentGridFieldCaptionExportingEventArgs args = new DocumentGridFieldCaptionExportingEventArgs(field, PlainText(field.HeaderText));
				if (_exporter.OnGridFieldCaptionExporting(args))
					this.WriteText(cell, args.Text, this.ResolveStyle(grid.HeaderCaptionCssClass, field.Header.CssClass), HeaderBackColor, true);
				_exporter.OnGridFieldCaptionExported(new DocumentGridFieldCaptionExportedEventArgs(field, args.Text));
			}
			_exporter.OnDocumentRowExported(new DocumentGridRowExportedEventArgs(null, DocumentRowType.Header));
		}

		/// <summary>
		/// Writes a record; false when a DocumentRowExporting handler left it out.
		/// </summary>
		private bool RenderRecord(WebDataGrid grid, ITable table, GridRecord record, List<GridField> fields, float[] widths)
		{
			DocumentGridRowExportingEventArgs rowArgs = new DocumentGridRowExportingEventArgs(record, DocumentRowType.Record);
			if (!_exporter.OnDocumentRowExporting(rowArgs))
				return false;

			ITableRow row = table.AddRow(false);
			string rowCss = grid.GetRecordCssClass(record);
			for (int i = 0; i < fields.Count; i++)
			{
				GridField field = fields[i];
				// A record without cells of its own (a group-by row) gets empty cells.
				GridRecordItem item = field.Index < record.Items.Count ? record.Items[field.Index] : null;
				ITableCell cell = this.AddCell(row, widths[i]);
				DocumentGridRecordItemExportingEventArgs args = new DocumentGridRecordItemExportingEventArgs(item, item == null ? string.Empty : PlainText(item.Text));
				if (_exporter.OnGridRecordItemExporting(args))
					this.WriteText(cell, args.Text, this.ResolveStyle(rowCss, item == null ? null : item.CssClass), Color.Empty, false);
				_exporter.OnGridRecordItemExported(new DocumentGridRecordItemExportedEventArgs(item, args.Text));
			}
			_exporter.OnDocumentRowExported(new DocumentGridRowExportedEventArgs(record, DocumentRowType.Record));
			return true;
		}

		/// <summary>
		/// Writes the summary row, calculated over the rows exported: under each column the texts of its summaries, one a line, as the grid's summary row shows them.
		/// </summary>
		private void RenderSummaries(WebDataGrid grid, ITable table, SummaryRow summaryRow, List<GridField> fields, float[] widths)
		{
			summaryRow.CalculateSummaries();
			if (summaryRow.CalculatedSummaries.Count == 0 || !_exporter.OnDocumentRowExporting(new DocumentGridRowExportingEventArgs(null, DocumentRowType.Summary)))
				return;

			ITableRow row = table.AddRow(false);
			for (int i = 0; i < fields.Count; i++)
			{
				GridField field = fields[i];
				List<string> texts = new List<string>();
				foreach (ColumnSummaryInfo info in summaryRow.CalculatedSummaries)
				{
					for (int j = 0; info.ColumnKey == field.Key && j < info.Summaries.Count; j++)
						texts.Add(SummaryRow.GetSummaryText(info.Summaries[j], field));
				}
				ITableCell cell = this.AddCell(row, widths[i]);
				DocumentSummaryCellExportingEventArgs args = new DocumentSummaryCellExportingEventArgs(field, string.Join("\n", texts.ToArray()));
				if (_exporter.OnSummaryCellExporting(args))
					this.WriteText(cell, args.Text, this.ResolveStyle(null, null), HeaderBackColor, false);
				_exporter.OnSummaryCellExported(new DocumentSummaryCellExportedEventArgs(field, args.Text));
			}
			_exporter.OnDocumentRowExported(new DocumentGridRowExportedEventArgs(null, DocumentRowType.Summary));
		}

		private ITableCell AddCell(ITableRow row, float width)
		{
			ITableCell cell = row.AddCell();
			cell.Width = width;
			return cell;
		}

		/// <summary>
		/// Writes the text into the cell in the style of the grid's classes, over the default background and weight of the part.
		/// </summary>
		private void WriteText(ITableCell cell, string text, CssStyle style, Color backColor, bool bold)
		{
			cell.Background = style.BackColor.IsEmpty ? backColor : style.BackColor;
			IText content = cell.AddText();
			content.FontSize = style.FontSize > 0 ? style.FontSize : this.DefaultSize;
			content.Bold = style.Bold ?? (bold || (_exporter.CustomFont != null && _exporter.CustomFont.Bold));
			if (!style.ForeColor.IsEmpty)
				content.Color = style.ForeColor;
			content.AddContent(text ?? string.Empty);
		}

		private float DefaultSize
		{
			get { return _exporter.CustomFont != null ? _exporter.CustomFont.SizeInPoints : DefaultFontSize; }
		}

		private CssStyle ResolveStyle(string partCss, string ownCss)
		{
			if (_styleSheet == null)
				return new CssStyle();
			return _styleSheet.GetStyle(partCss + " " + ownCss);
		}

		/// <summary>
		/// The widths of the columns in points: a pixel width as is, a percent width of a pixel-wide grid as its share; 0 (an equal share of the page) otherwise.
		/// </summary>
		private float[] ColumnWidths(WebDataGrid grid, List<GridField> fields)
		{
			float[] widths = new float[fields.Count];
			for (int i = 0; i < fields.Count; i++)
			{
				Unit width = fields[i].WidthResolved;
				if (width.IsEmpty)
					continue;
				if (width.Type == UnitType.Pixel)
					widths[i] = Converter.PixelsToPoints((float)width.Value);
				else if (width.Type == UnitType.Percentage && !grid.Width.IsEmpty && grid.Width.Type == UnitType.Pixel)
					widths[i] = Converter.PixelsToPoints((float)(grid.Width.Value * width.Value / 100));
			}
			return widths;
		}

		/// <summary>
		/// The text of a cell's HTML: line breaks kept, tags dropped, entities decoded.
		/// </summary>
		private static string PlainText(string html)
		{
			if (string.IsNullOrEmpty(html))
				return string.Empty;
			return HttpUtility.HtmlDecode(TagRegex.Replace(BreakRegex.Replace(html, "\n"), string.Empty));
		}

		#endregion
	}
}
