// A replacement of the maker's document library Infragistics.Documents.Reports, not that library:
// it holds only the members Fensarix.Web calls. Sections, tables, rows, cells and text.
using System.Collections.Generic;
using System.Drawing;

using Infragistics.Documents.Reports.Report.Table;
using Infragistics.Documents.Reports.Report.Text;

namespace Infragistics.Documents.Reports.Report.Section
{
	/// <summary>
	/// A run of pages with one page size, orientation and margins; holds tables laid out one below the other.
	/// </summary>
	public interface ISection
	{
		PageOrientation PageOrientation { get; set; }
		PageSize PageSize { get; set; }
		PageMargins PageMargins { get; }
		Report Parent { get; }

		/// <summary>Adds a table below the section's content so far.</summary>
		ITable AddTable();
	}

	internal class ReportSection : ISection
	{
		private readonly Report parent;
		private readonly PageMargins margins = PageMargins.Narrow;
		private readonly List<ReportTable> tables = new List<ReportTable>();

		internal ReportSection(Report parent)
		{
			this.parent = parent;
			this.PageSize = PageSizes.Letter;
		}

		public PageOrientation PageOrientation { get; set; }
		public PageSize PageSize { get; set; }
		public PageMargins PageMargins { get { return this.margins; } }
		public Report Parent { get { return this.parent; } }
		internal IList<ReportTable> Tables { get { return this.tables; } }

		public ITable AddTable()
		{
			ReportTable table = new ReportTable();
			this.tables.Add(table);
			return table;
		}
	}
}

namespace Infragistics.Documents.Reports.Report.Table
{
	/// <summary>
	/// A table: rows of cells, each cell as wide as its Width, its text wrapped inside.
	/// </summary>
	public interface ITable
	{
		/// <summary>Space in points between the left margin and the table.</summary>
		float Indent { get; set; }

		/// <summary>Adds a row; a header row is repeated at the top of each page the table continues on.</summary>
		ITableRow AddRow(bool isHeader);
	}

	public interface ITableRow
	{
		ITableCell AddCell();
	}

	public interface ITableCell
	{
		/// <summary>Width in points; 0 shares the room left over with the other cells of no width.</summary>
		float Width { get; set; }

		/// <summary>The fill of the cell; Color.Empty for none.</summary>
		Color Background { get; set; }

		IText AddText();
	}

	internal class ReportTable : ITable
	{
		internal readonly List<ReportTableRow> Rows = new List<ReportTableRow>();

		public float Indent { get; set; }

		public ITableRow AddRow(bool isHeader)
		{
			ReportTableRow row = new ReportTableRow(isHeader);
			this.Rows.Add(row);
			return row;
		}
	}

	internal class ReportTableRow : ITableRow
	{
		internal readonly bool IsHeader;
		internal readonly List<ReportTableCell> Cells = new List<ReportTableCell>();

		internal ReportTableRow(bool isHeader)
		{
			this.IsHeader = isHeader;
		}

		public ITableCell AddCell()
		{
			ReportTableCell cell = new ReportTableCell();
			this.Cells.Add(cell);
			return cell;
		}
	}

	internal class ReportTableCell : ITableCell
	{
		internal readonly List<ReportText> Texts = new List<ReportText>();

		public float Width { get; set; }
		public Color Background { get; set; }

		public IText AddText()
		{
			ReportText text = new ReportText();
			this.Texts.Add(text);
			return text;
		}
	}
}

namespace Infragistics.Documents.Reports.Report.Text
{
	/// <summary>
	/// A paragraph of text in one font size, weight and colour.
	/// </summary>
	public interface IText
	{
		float FontSize { get; set; }
		bool Bold { get; set; }
		Color Color { get; set; }

		/// <summary>Appends to the paragraph's text.</summary>
		void AddContent(string content);
	}

	internal class ReportText : IText
	{
		private readonly System.Text.StringBuilder content = new System.Text.StringBuilder();

		internal ReportText()
		{
			this.FontSize = 9f;
			this.Color = Color.Black;
		}

		public float FontSize { get; set; }
		public bool Bold { get; set; }
		public Color Color { get; set; }
		internal string Content { get { return this.content.ToString(); } }

		public void AddContent(string content)
		{
			this.content.Append(content);
		}
	}
}
