using System;

using Infragistics.Documents.Reports.Report;

namespace Infragistics.Web.UI.GridControls
{
	#region Document

	/// <summary>
	/// Arguments of WebDocumentExporter.Exporting: the report the grid is about to be written into. Cancel stops the export.
	/// </summary>
	public class DocumentExportingEventArgs : EventArgs
	{
		private Report _report;

		public DocumentExportingEventArgs(Report report)
		{
			_report = report;
		}

		/// <summary>Gets the report the grid is written into.</summary>
		public Report Report { get { return _report; } }

		/// <summary>Gets or sets whether the export is cancelled.</summary>
		public bool Cancel { get; set; }
	}

	/// <summary>
	/// Arguments of WebDocumentExporter.Exported: the report the grid was written into.
	/// With ExportMode Custom this is where the page takes the document.
	/// </summary>
	public class DocumentExportedEventArgs : EventArgs
	{
		private Report _report;

		public DocumentExportedEventArgs(Report report)
		{
			_report = report;
		}

		/// <summary>Gets the report the grid was written into.</summary>
		public Report Report { get { return _report; } }
	}

	#endregion

	#region Cells

	/// <summary>
	/// Base of the arguments of the cell events: the text written into the document cell.
	/// </summary>
	public abstract class DocumentCellEventArgsBase : EventArgs
	{
		protected DocumentCellEventArgsBase(string text)
		{
			this.Text = text;
		}

		/// <summary>Gets or sets the text written into the document cell; while exporting, a change shows in the document.</summary>
		public string Text { get; set; }
	}

	/// <summary>
	/// Arguments of the events of a column caption.
	/// </summary>
	public class DocumentGridFieldCaptionExportedEventArgs : DocumentCellEventArgsBase
	{
		private GridField _field;

		public DocumentGridFieldCaptionExportedEventArgs(GridField field, string text)
			: base(text)
		{
			_field = field;
		}

		/// <summary>Gets the column of the caption.</summary>
		public GridField Field { get { return _field; } }
	}

	/// <summary>
	/// Arguments of GridFieldCaptionExporting. Cancel leaves the document cell empty.
	/// </summary>
	public class DocumentGridFieldCaptionExportingEventArgs : DocumentGridFieldCaptionExportedEventArgs
	{
		public DocumentGridFieldCaptionExportingEventArgs(GridField field, string text)
			: base(field, text)
		{
		}

		public bool Cancel { get; set; }
	}

	/// <summary>
	/// Arguments of the events of a row's cell.
	/// </summary>
	public class DocumentGridRecordItemExportedEventArgs : DocumentCellEventArgsBase
	{
		private GridRecordItem _gridCell;

		public DocumentGridRecordItemExportedEventArgs(GridRecordItem gridCell, string text)
			: base(text)
		{
			_gridCell = gridCell;
		}

		/// <summary>Gets the grid's cell.</summary>
		public GridRecordItem GridCell { get { return _gridCell; } }
	}

	/// <summary>
	/// Arguments of GridRecordItemExporting. Cancel leaves the document cell empty.
	/// </summary>
	public class DocumentGridRecordItemExportingEventArgs : DocumentGridRecordItemExportedEventArgs
	{
		public DocumentGridRecordItemExportingEventArgs(GridRecordItem gridCell, string text)
			: base(gridCell, text)
		{
		}

		public bool Cancel { get; set; }
	}

	/// <summary>
	/// Arguments of the events of a summary cell.
	/// </summary>
	public class DocumentSummaryCellExportedEventArgs : DocumentCellEventArgsBase
	{
		private GridField _field;

		public DocumentSummaryCellExportedEventArgs(GridField field, string text)
			: base(text)
		{
			_field = field;
		}

		/// <summary>Gets the column of the summaries.</summary>
		public GridField Field { get { return _field; } }
	}

	/// <summary>
	/// Arguments of SummaryCellExporting. Cancel leaves the document cell empty.
	/// </summary>
	public class DocumentSummaryCellExportingEventArgs : DocumentSummaryCellExportedEventArgs
	{
		public DocumentSummaryCellExportingEventArgs(GridField field, string text)
			: base(field, text)
		{
		}

		public bool Cancel { get; set; }
	}

	/// <summary>
	/// Arguments of the obsolete CellExported event (not raised).
	/// </summary>
	public class DocumentCellExportedEventArgs : EventArgs
	{
	}

	/// <summary>
	/// Arguments of the obsolete CellExporting event (not raised).
	/// </summary>
	public class DocumentCellExportingEventArgs : EventArgs
	{
		public bool Cancel { get; set; }
	}

	#endregion

	#region Rows

	/// <summary>
	/// The kinds of rows written into the document.
	/// </summary>
	public enum DocumentRowType
	{
		Header,
		Record,
		Summary
	}

	/// <summary>
	/// Arguments of DocumentRowExported: a row written into the document.
	/// </summary>
	public class DocumentGridRowExportedEventArgs : EventArgs
	{
		private GridRecord _row;
		private DocumentRowType _rowType;

		public DocumentGridRowExportedEventArgs(GridRecord row, DocumentRowType rowType)
		{
			_row = row;
			_rowType = rowType;
		}

		/// <summary>Gets the grid's record; null for the header and summary rows.</summary>
		public GridRecord Row { get { return _row; } }

		/// <summary>Gets what the row holds.</summary>
		public DocumentRowType RowType { get { return _rowType; } }
	}

	/// <summary>
	/// Arguments of DocumentRowExporting: a row about to be written. Cancel leaves the row (and its child rows) out.
	/// </summary>
	public class DocumentGridRowExportingEventArgs : DocumentGridRowExportedEventArgs
	{
		public DocumentGridRowExportingEventArgs(GridRecord row, DocumentRowType rowType)
			: base(row, rowType)
		{
		}

		public bool Cancel { get; set; }
	}

	/// <summary>
	/// Arguments of the obsolete RowExported event (not raised).
	/// </summary>
	public class DocumentRowExportedEventArgs : EventArgs
	{
	}

	/// <summary>
	/// Arguments of the obsolete RowExporting event (not raised).
	/// </summary>
	public class DocumentRowExportingEventArgs : EventArgs
	{
		public bool Cancel { get; set; }
	}

	#endregion
}
