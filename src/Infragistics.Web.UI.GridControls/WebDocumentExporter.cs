using System;
using System.IO;
using System.ComponentModel;
using System.Drawing;
using System.Web.UI;
using System.Web.UI.WebControls;

using Infragistics.Documents.Reports;
using Infragistics.Documents.Reports.Report;
using Infragistics.Documents.Reports.Report.Section;
using Infragistics.Documents.Reports.Utils;

using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.GridControls
{
	/// <summary>
	/// Exports a <see cref="WebDataGrid"/> control into a supported document format. 
	/// </summary>

	[System.ComponentModel.Designer("Infragistics.Web.UI.Design.BaseExporterDesigner,Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb")]
	[ToolboxData("<{0}:WebDocumentExporter runat=\"server\"></{0}:WebDocumentExporter>")]
	[UltraLicenseAttribute("WebDocumentExporter")]
	[ToolboxBitmap(typeof(WebDocumentExporter), "Export.WebDocumentExporter.png")]
	[LicenseProvider(typeof(UltraLicenseProvider))]
	public class WebDocumentExporter : BaseExporter
	{
		#region Members

		/// <summary>
		/// These fields hold the grid and section of the export in progress. PageStyling writes
		/// margins through the section field, so the Configure methods set it first.
		/// </summary>
		private WebDataGrid grid = null; 
		private WebHierarchicalDataGrid hGrid = null;
		private Infragistics.Documents.Reports.Report.Section.ISection section = null;
		private PageMargins pageMargins = null;
		private PageSize targetPaperSize = null;
		#endregion //Members


		#region Properties

		/// <summary>
		/// Gets or sets the target paper orientation.
		/// </summary>
		/// <value>The target paper orientation.</value>
		[ DefaultValue( PageOrientation.Portrait ) ]
		[LocalizedDescription("LD_P_TargetPaperOrientation")]
		[LocalizedCategory("LC_Appearance")]
		[NotifyParentProperty(true)]
		public PageOrientation TargetPaperOrientation
		{
			get
			{
				// An unset value reads as Portrait, matching the DefaultValue attribute.
				if (ViewState["TargetPaperOrientation"] != null)
					return (PageOrientation)ViewState["TargetPaperOrientation"];

				return PageOrientation.Portrait;
			}

			set
			{
				ViewState["TargetPaperOrientation"] = value;
			}
		}

		/// <summary>
		/// Gets or sets the target paper size.
		/// </summary>
		[LocalizedDescription("LD_P_TargetPaperSize")]
		[LocalizedCategory("LC_Appearance")]
		[NotifyParentProperty(true)]
		public PageSize TargetPaperSize
		{
			get
			{
				if (targetPaperSize != null)
					return targetPaperSize;

				// Letter when unset. The value lives in a plain field, not in view state, so a
				// size set in code lasts only for the current request.
				return PageSizes.Letter;
			}
			set
			{
				this.targetPaperSize = value;
			}
		}

		/// <summary>
		/// Paper size grown by the margins on each side. For example, a 600 x 800 page with margins
		/// of 20 all round resolves to 640 x 840.
		/// </summary>
		internal PageSize TargetPaperSizeResolved
		{
			get
			{
				float width;
				float height;

				PageSize paperSize = TargetPaperSize;

				width = paperSize.Width;
				height = paperSize.Height;

				width += Margins.Left + Margins.Right;
				height += Margins.Top + Margins.Bottom;

				return new PageSize(width, height);
			}
		}

		/// <summary>
		/// Gets or sets the export file format. 
		/// </summary>
		[LocalizedDescription("LD_P_Format")]
		[DefaultValue(FileFormat.PDF)]
		[LocalizedCategory("LC_Behaviour")]
		[NotifyParentProperty(true)]
		public FileFormat Format
		{
			get
			{
				if (ViewState["Format"] != null)
					return (FileFormat)ViewState["Format"];

				return FileFormat.PDF;
			}
			set
			{
				ViewState["Format"] = value;
			}
		}

		/// <summary>
		/// Gets the MIME type string. 
		/// </summary>
		protected override string MimeType 
		{
			get 
			{
				switch (this.Format)
				{
					// Any other format gives a null MIME type and an empty extension.
					case (FileFormat.PDF): return "application/pdf"; 
					case (FileFormat.XPS): return "application/vnd.ms-xpsdocument";
					default: return null;
				}
			}
		}

		/// <summary>
		/// Gets the export file extension string.
		/// </summary>
		protected override string DownloadExtension 
		{
			get 
			{
				switch (this.Format)
				{
					case (FileFormat.PDF): return "pdf";
					case (FileFormat.XPS): return "xps";
					default: return string.Empty;
				}
			}
		}


        private System.Drawing.Font _customFont = null;
        /// <summary>
        /// Gets or sets the font that will be used for the export document
        /// </summary>
		[LocalizedDescription("LD_P_CustomFont")]
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue(null)]
        public System.Drawing.Font CustomFont
        {
            get { return _customFont; }
            set { _customFont = value; }
        }



		#endregion //Properties


		#region Methods

		#region Public

		/// <summary>
		/// Exports the specified flat-grid into the specified document.
		/// </summary>
		public virtual void Export(WebDataGrid grid, Report report)
		{
			// Every call adds a new section to the report.
			ISection section = report.AddSection();
			this.Export(grid, report, section);
		}
		/// <summary>
		/// Exports the specified flat-grid into the specified document, using the supplied section within this document.
		/// </summary>
		public virtual void Export(WebDataGrid grid, Report report, Infragistics.Documents.Reports.Report.Section.ISection section)
		{
			if (section != null)
			{
				// Orientation is applied only to a supplied section. When the section is null,
				// ConfigureFlatSection adds one, and this orientation is not set on it.
				section.PageOrientation = this.TargetPaperOrientation;
			}
			DocumentExportingEventArgs exportingArgs = new DocumentExportingEventArgs(report);
			this.OnExporting(exportingArgs);

			// Cancelling stops the export before anything is rendered. Exported is not raised and
			// nothing is downloaded.
			if (exportingArgs.Cancel)
				return;
			// Flat Grid
			section = this.ConfigureFlatSection(grid, report, section);

			// Exported is raised after rendering but before publishing, so handlers can still
			// change the report.
			this.OnExported(new DocumentExportedEventArgs(report));

			// In Custom mode the caller publishes the report itself, and nothing is sent to the
			// response.
			if (this.ExportMode == ExportMode.Custom)
				return;

			// Convert Report to Stream.
			MemoryStream stream = new MemoryStream();
			// Publishing goes through the parent report, so all of its sections are written, not
			// only this one.
			section.Parent.Publish(stream, this.GetReportFileFormat(this.Format));

			// Send Report to Http Response.
			base.DownloadDocument(stream.ToArray());
		}

		/// <summary>
		/// Exports the specified hierarchical-grid into the specified document.
		/// </summary>
		public virtual void Export(WebHierarchicalDataGrid grid, Report report)
		{
			ISection section = report.AddSection();
			this.Export(grid, report, section);
		}
		/// <summary>
		/// Exports the specified hierarchical-grid into the specified document, using the supplied section within this document.
		/// </summary>
		public virtual void Export(WebHierarchicalDataGrid grid, Report report, Infragistics.Documents.Reports.Report.Section.ISection section)
		{
			if (section != null)
			{
				section.PageOrientation = this.TargetPaperOrientation;
			}

			DocumentExportingEventArgs exportingArgs = new DocumentExportingEventArgs(report);
			this.OnExporting(exportingArgs);

			if (exportingArgs.Cancel)
				return;
			// Hierarchical Grid
			section = this.ConfigureHierarchicalSection(grid, report, section);

			this.OnExported(new DocumentExportedEventArgs(report));

			if (this.ExportMode == ExportMode.Custom)
				return;

			// Convert Report to Stream.
			MemoryStream stream = new MemoryStream();
			section.Parent.Publish(stream, this.GetReportFileFormat(this.Format));

			// Send Report to Http Response.
			base.DownloadDocument(stream.ToArray());
		}

		/// <summary>
		/// Exports the specified grids to the specified document. 
		/// </summary>
		public virtual void Export(Report report, params WebControl[] grids)
		{
			ISection section = report.AddSection();
			this.Export(report, section, grids);
		}

		/// <summary>
		/// Exports the specified grids to a document using the supplied section within documents.
		/// </summary>
		public virtual void Export(Report report, Infragistics.Documents.Reports.Report.Section.ISection section, params WebControl[] grids)
		{
			if (section != null)
			{
				section.PageOrientation = this.TargetPaperOrientation;
			}

			DocumentExportingEventArgs exportingArgs = new DocumentExportingEventArgs(report);
			this.OnExporting(exportingArgs);

			if (exportingArgs.Cancel)
				return;
			// Each grid is configured with the supplied section. With a non-null section, every
			// grid renders into it. With a null section, each grid gets a new section. docSection
			// keeps the last one, and it is used only to reach the report.
			ISection docSection = section;
			foreach (WebControl grid in grids)
			{
				// A control that is neither grid type is skipped.
				if (grid is WebDataGrid)
					docSection = this.ConfigureFlatSection(grid as WebDataGrid, report, section);

				if (grid is WebHierarchicalDataGrid)
					docSection = this.ConfigureHierarchicalSection(grid as WebHierarchicalDataGrid, report, section);
			}
			this.OnExported(new DocumentExportedEventArgs(report));
			if (this.ExportMode == ExportMode.Custom)
				return;

			// Convert Report to Stream.
			MemoryStream stream = new MemoryStream();
			docSection.Parent.Publish(stream, this.GetReportFileFormat(this.Format));

			// Send Report to Http Response.
			base.DownloadDocument(stream.ToArray());
		}

		#endregion

		#region Hidden

		/// <summary>
		/// Exports the specified flat-grid to a new report.
		/// </summary>
		public override void Export(WebDataGrid grid)
		{
			Report report = new Report();
			ISection section = report.AddSection();
			this.Export(grid, report, section);
		}

		/// <summary>
		/// Exports the specified hierarchical-grid to a new report.
		/// </summary>
		public override void Export(WebHierarchicalDataGrid grid)
		{
			Report report = new Report();
			ISection section = report.AddSection();

			this.Export(grid, report, section);
		}

		/// <summary>
		/// Exports the specified controls to a document.
		/// </summary>
		public override void Export(params WebControl[] grids)
		{
			Report report = new Report();
			ISection section = report.AddSection();
			this.Export(report, section, grids);
		}


		#endregion

		#endregion //Methods


		#region Private

		private Infragistics.Documents.Reports.Report.FileFormat GetReportFileFormat( FileFormat format ) 
		{
			switch( format ) 
			{
				case FileFormat.PDF:
					return Infragistics.Documents.Reports.Report.FileFormat.PDF;
				case FileFormat.XPS:
					return Infragistics.Documents.Reports.Report.FileFormat.XPS;
				// Any other format is published as PDF.
				default:
					return Infragistics.Documents.Reports.Report.FileFormat.PDF;
			}
		}

		/// <summary>
		/// configures/sets the document section
		/// </summary>
		private ISection ConfigureFlatSection(WebDataGrid grid, Report report, Infragistics.Documents.Reports.Report.Section.ISection fSection)
		{
			// Create Page Section.
			ISection docSection = fSection;
			if (docSection == null)
				docSection = report.AddSection();

			// The fields are set before PageStyling, which writes margins through the section
			// field.
			this.grid = grid;
			section = docSection;

			bool didRebind = false, didTryToRebind = false;
			VirtualScrolling vs = grid.Behaviors.GetBehavior<VirtualScrolling>();
			Paging pg = grid.Behaviors.GetBehavior<Paging>();

			// The flags record what RebindToAllData changed, so RestoreBinding after rendering
			// undoes exactly that.
			RebindToAllData(ref didRebind, ref didTryToRebind, vs, pg);

			RowSelectors selectors = null;

			if ( this.grid.Behaviors != null &&this.grid.Behaviors.RowSelectors != null)
			{
				selectors = this.grid.Behaviors.RowSelectors;
			}

			// Set Page Size
			section.PageSize = this.PageStyling(grid.Columns, selectors);

			// Create StyleSheet
			StyleSheet styleSheet = null;
			if (this.EnableStylesExport)
			{
				styleSheet = new StyleSheet();
				styleSheet.LinkedClasses.AddStyles(this.LoadLinkedStyles(grid.RunBot));
				styleSheet.PageClasses.AddStyles(LoadPageStyles());
			}
            
			// Dump Grid contents into Report.
			ReportRenderer renderer = new ReportRenderer(this, grid, section, styleSheet);
			renderer.Render();

			RestoreBinding(didRebind, didTryToRebind, vs, pg);

			return docSection;
		}

		private PageSize PageStyling(GridFieldCollection columns, RowSelectors rowSelectors)
		{
			// Styling
			section.PageMargins.Left = this.Margins.Left;
			section.PageMargins.Right = this.Margins.Right;
			section.PageMargins.Top = this.Margins.Top;
			section.PageMargins.Bottom = this.Margins.Bottom;

			return CalculateIdealPageSize(columns, rowSelectors);
		}

		/// <summary>
		/// configures/sets the document section
		/// </summary>
		private ISection ConfigureHierarchicalSection(WebHierarchicalDataGrid grid, Report report, Infragistics.Documents.Reports.Report.Section.ISection hSection)
		{
			// Create Page Section.
			ISection docSection = hSection;
			if (docSection == null)
				docSection = report.AddSection();

			this.hGrid = grid;
			section = docSection;

			// Rebind before proceeding.
			bool didRebind = false, didTryToRebind = false;
			VirtualScrolling vs = this.hGrid.Behaviors.GetBehavior<VirtualScrolling>();
			Paging pg = this.hGrid.Behaviors.GetBehavior<Paging>();

			this.RebindToAllData(ref didRebind, ref didTryToRebind, vs, pg);

			// When exporting all data, behaviors are refreshed after a rebind and every row is
			// expanded, so that child bands reach the document.
			if (this.DataExportMode == DataExportMode.AllDataInDataSource)
			{
				// Rebind the data if any of the above rebind flags were true.
				if (didTryToRebind || didRebind)
					grid.RefreshBehaviors();

				grid.ExpandAll();
			}

			RowSelectors selectors = null;

			if (this.hGrid.Behaviors != null && this.hGrid.Behaviors.RowSelectors != null)
			{
				selectors = this.hGrid.Behaviors.RowSelectors;
			}

			// Calculate Page Size
			docSection.PageSize = CalculatePageSize(grid, null, null, selectors);

			// Create StyleSheet
			StyleSheet styleSheet = null;
			if (this.EnableStylesExport)
			{
				styleSheet = new StyleSheet();
				styleSheet.LinkedClasses.AddStyles(LoadLinkedStyles(grid.RunBot));
				styleSheet.PageClasses.AddStyles(LoadPageStyles());
			}

			// Dump Grid contents into Report.
			ReportRenderer renderer = new ReportRenderer(this, grid, section, styleSheet);
			renderer.Render();

			RestoreBinding(didRebind, didTryToRebind, vs, pg);

			return docSection;
		}

		/// <summary>
		/// Calculates the page size for the specified band.
		/// </summary>
		private PageSize CalculatePageSize(IBand band, PageSize sectionSize, PageSize currentSize, RowSelectors selectors)
		{
			// The incoming currentSize is replaced straight away. sectionSize carries the widest
			// size found so far, and a later band replaces it only when strictly wider.
			currentSize = PageStyling(band.Columns, selectors);

			if (currentSize != null)
			{
				if (sectionSize == null || sectionSize.Width < currentSize.Width)
					sectionSize = currentSize;
			}

			foreach (Band childBand in band.Bands)
			{
				currentSize = PageStyling(childBand.Columns, selectors);

				if (currentSize != null)
				{
					if (sectionSize == null || sectionSize.Width < currentSize.Width)
						sectionSize = currentSize;
				}

				sectionSize = CalculatePageSize(childBand, sectionSize, currentSize, selectors);
			}
			return sectionSize;
		}

		/// <summary>
		/// Determines whether the specified collection has all relative width columns.
		/// </summary>
		/// <param name="Columns">The collection.</param>
		/// <returns>
		/// 	<c>true</c> if [has all relative width columns] [the specified collection]; otherwise, <c>false</c>.
		/// </returns>
		private bool HasAllRelativeWidthColumns(GridFieldCollection Columns)
		{ 
			foreach (GridField column in Columns) 
			{
				// Hidden and template columns take no space in the export, so they are skipped.
				if (column.Hidden || column is TemplateDataField)
					continue;

				// Any counted column with an empty or pixel width makes the result false. With no
				// counted columns at all, the result is true.
				if (column.WidthResolved.IsEmpty || column.WidthResolved.Type == UnitType.Pixel)
					return false; 
			}


			return true;
		}

		/// <summary>
		/// Calculates the ideal size of the page based on default target size and column widths.
		/// </summary>
		/// <param name="Columns">The collection.</param>
		private PageSize CalculateIdealPageSize(GridFieldCollection Columns, RowSelectors rowSelectors)
		{  
			float bandExtent = CalculateBandExtent(Columns, rowSelectors);
			PageSize paperSize = this.TargetPaperSizeResolved; 

			// When every width is relative, the columns fit the paper as is.
			if (HasAllRelativeWidthColumns(Columns))
				return paperSize;

			// paperSize already includes the margins, so they are added here too before the widths
			// are compared.
			float conv = Converter.PixelsToPoints(bandExtent);
			conv += Margins.Left + Margins.Right;

			if (conv <= paperSize.Width)
				return paperSize;

			// The height grows by the same factor to keep the page proportions. For example, if
			// conv is 822 and the paper is 684 x 864, the factor is about 1.2 and the page becomes
			// 822 x about 1038.
			float factor = conv / paperSize.Width;
			return new PageSize(conv, paperSize.Height * factor);
		}

		/// <summary>
		/// Calculates the band extent.
		/// </summary>
        private float CalculateBandExtent(GridFieldCollection Columns, RowSelectors rowSelectors)
		{
			float bandExtent = 0;

			foreach (GridField column in Columns)
			{
				if (column.Hidden || column is TemplateDataField)
					continue;

				// Specified Column width in Pixels
				if (!column.WidthResolved.IsEmpty && column.WidthResolved.Type == UnitType.Pixel)
				{
					// Fractional pixel widths are truncated.
					bandExtent += (int)column.WidthResolved.Value;
				}

				// Column width IN PERCENT
				else if ((((Columns.Grid == null && !Columns.Band.Width.IsEmpty && Columns.Band.Width.Type == UnitType.Pixel)) || 
					(Columns.Grid != null && !Columns.Grid.Width.IsEmpty && Columns.Grid.Width.Type == UnitType.Pixel)) && 
					!column.WidthResolved.IsEmpty && column.WidthResolved.Type == UnitType.Percentage)
				{
					// A percentage of the grid width, or of the band width when there is no grid,
					// computed in integer arithmetic. For example, 33% of 250 adds 82, not 82.5.
					// Percent columns without a pixel grid or band width add nothing.
					bandExtent += (int)column.WidthResolved.Value * 
					(Columns.Grid != null ? (int)Columns.Grid.Width.Value : (int)Columns.Band.Width.Value) / 100;
				}
			}
			// Add the row selector width.
			if ( rowSelectors != null) 
			{
				// A fixed 22 pixels for the row selector column.
				bandExtent += 22f;
			}
			return bandExtent;
		}

		#endregion //Private

		#region Export Properties

		/// <summary>
		/// Gets or sets the Margins applied to the document.
		/// </summary>
		[LocalizedDescription("LD_P_Margins")]
		[LocalizedCategory("LC_Appearance")]
		[NotifyParentProperty(true)]
		public PageMargins Margins
		{
			get 
			{
				if (pageMargins != null)
					return pageMargins;

				// Narrow when unset. Like the paper size, the value is kept in a field rather than
				// in view state.
				return PageMargins.Narrow;
			}
			set
			{ 
				pageMargins = value;
			}
		}

		#endregion //Export Properties

		#region Events


		/// <summary>
		/// Occurs before the document is exported.
		/// </summary>
		[LocalizedDescription("LD_E_Exporting")]
		[LocalizedCategory("LC_Behavior")]
		public event EventHandler<DocumentExportingEventArgs> Exporting;

		/// <summary>
		/// Occurs after the document is exported.
		/// </summary>
		[LocalizedDescription("LD_E_Exported")]
		[LocalizedCategory("LC_Behavior")]
		public event EventHandler<DocumentExportedEventArgs> Exported;

		/// <summary>
		/// Occurs after a grid cell is exported.
		/// </summary>
		[LocalizedDescription("LD_E_CellExported")]
		[LocalizedCategory("LC_Behavior")]
		[Obsolete("Use GridFieldCaptionExported, GridRecordItemExported, SummaryCellExported instead.")]
		public event EventHandler<DocumentCellExportedEventArgs> CellExported;

		/// <summary>
		/// Occurs before a grid cell is exported.
		/// </summary>
		[LocalizedDescription("LD_E_CellExporting")]
		[LocalizedCategory("LC_Behavior")]
		[Obsolete("Use GridFieldCaptionExporting, GridRecordItemExporting, SummaryCellExporting instead.")]
		public event EventHandler<DocumentCellExportingEventArgs> CellExporting;

		/// <summary>
		/// Occurs after a grid record's item is exported.
		/// </summary>
		[LocalizedDescription("LD_E_GridRecordItemExported")]
		[LocalizedCategory("LC_Behavior")]
		public event EventHandler<DocumentGridRecordItemExportedEventArgs> GridRecordItemExported;

		/// <summary>
		/// Occurs before a grid record's item is exported.
		/// </summary>
		[LocalizedDescription("LD_E_GridRecordItemExporting")]
		[LocalizedCategory("LC_Behavior")]
		public event EventHandler<DocumentGridRecordItemExportingEventArgs> GridRecordItemExporting;

		/// <summary>
		/// Occurs after a grid field's caption is exported.
		/// </summary>
        [LocalizedDescription("LD_E_GridFieldCaptionExported")]
		[LocalizedCategory("LC_Behavior")]
		public event EventHandler<DocumentGridFieldCaptionExportedEventArgs> GridFieldCaptionExported;

		/// <summary>
		/// Occurs before a grid field's caption is exported.
		/// </summary>
        [LocalizedDescription("LD_E_GridFieldCaptionExporting")]
		[LocalizedCategory("LC_Behavior")]
		public event EventHandler<DocumentGridFieldCaptionExportingEventArgs> GridFieldCaptionExporting;

		/// <summary>
		/// Occurs after a summary cell's value is exported.
		/// </summary>
        [LocalizedDescription("LD_E_SummaryCellExported")]
		[LocalizedCategory("LC_Behavior")]
		public event EventHandler<DocumentSummaryCellExportedEventArgs> SummaryCellExported;

		/// <summary>
		/// Occurs before a summary cell's value is exported.
		/// </summary>
        [LocalizedDescription("LD_E_SummaryCellExporting")]
		[LocalizedCategory("LC_Behavior")]
		public event EventHandler<DocumentSummaryCellExportingEventArgs> SummaryCellExporting;

		/// <summary>
		/// Occurs before an entire row is exported.
		/// </summary>
        [LocalizedDescription("LD_E_RowExporting")]
		[LocalizedCategory("LC_Behavior")]
		[Obsolete]
		public event EventHandler<DocumentRowExportingEventArgs> RowExporting;

		/// <summary>
		/// Occurs after an entire row is exported.
		/// </summary>
        [LocalizedDescription("LD_E_RowExported")]
		[Obsolete]
		[LocalizedCategory("LC_Behavior")]
		public event EventHandler<DocumentRowExportedEventArgs> RowExported;

		/// <summary>
		/// Occurs before an entire row is exported.
		/// </summary>
		[LocalizedDescription("LD_E_RowExporting")]
		[LocalizedCategory("LC_Behavior")]
		public event EventHandler<DocumentGridRowExportingEventArgs> DocumentRowExporting;

		/// <summary>
		/// Occurs after an entire row is exported.
		/// </summary>
		[LocalizedDescription("LD_E_RowExported")]
		[LocalizedCategory("LC_Behavior")]
		public event EventHandler<DocumentGridRowExportedEventArgs> DocumentRowExported;

		#endregion //Export Events

        #region Event Methods

		/// <summary>
		/// Raises the <see cref="E:Exporting">Exporting</see> event.
		/// </summary>
		/// <param name="e">Instance of <b>DocumentExportingEventArgs</b> class containing information about Export event.</param>
		public virtual bool OnExporting(DocumentExportingEventArgs e)
		{
			// The event is null when nobody has subscribed.
			if (this.Exporting != null)
				this.Exporting(this, e);

			// False when a handler cancelled. The Export methods read Cancel from the args
			// directly rather than this return value.
			return !e.Cancel;
		}

        /// <summary>
        /// Raises the <see cref="E:Exported">Exported</see> event.
        /// </summary>
        /// <param name="e">Instance of <b>DocumentExportedEventArgs</b> class containing information about Export event.</param>
        public virtual void OnExported(DocumentExportedEventArgs e)
		{
			if (this.Exported != null)
				this.Exported(this, e);
		}

		/// <summary>
		/// Raises the <see cref="E:CellExporting">CellExporting</see> event.
		/// </summary>
		/// <param name="e">Instance of <b>DocumentCellExportingEventArgs</b> class containing information about Export event.</param>
		public virtual bool OnCellExporting(DocumentCellExportingEventArgs e)
		{
			if (this.CellExporting != null)
				this.CellExporting(this, e);

			return !e.Cancel;
		}

        /// <summary>
        /// Raises the <see cref="E:CellExported">CellExported</see> event.
        /// </summary>
        /// <param name="e">Instance of <b>DocumentCellExportedEventArgs</b> class containing information about Export event.</param>
        public virtual void OnCellExported(DocumentCellExportedEventArgs e)
		{
			if (this.CellExported != null)
				this.CellExported(this, e);
		}


		/// <summary>
		/// Raises the <see cref="E:GridRecordItemExporting">GridRecordItemExporting</see> event.
		/// </summary>
		/// <param name="e">Instance of <b>DocumentGridRecordItemExportingEventArgs</b> class containing information about Export event.</param>
		public virtual bool OnGridRecordItemExporting(DocumentGridRecordItemExportingEventArgs e)
		{
			if (this.GridRecordItemExporting != null)
				this.GridRecordItemExporting(this, e);

			return !e.Cancel;
		}

        /// <summary>
        /// Raises the <see cref="E:GridRecordItemExported">GridRecordItemExported</see> event.
        /// </summary>
        /// <param name="e">Instance of <b>DocumentGridRecordItemExportedEventArgs</b> class containing information about Export event.</param>
        public virtual void OnGridRecordItemExported(DocumentGridRecordItemExportedEventArgs e)
		{
			if (this.GridRecordItemExported != null)
				this.GridRecordItemExported(this, e);
		}

		/// <summary>
		/// Raises the <see cref="E:GridFieldCaptionExporting">GridFieldCaptionExporting</see> event.
		/// </summary>
		/// <param name="e">Instance of <b>DocumentGridFieldCaptionExportingEventArgs</b> class containing information about Export event.</param>
		public virtual bool OnGridFieldCaptionExporting(DocumentGridFieldCaptionExportingEventArgs e)
		{
			if (this.GridFieldCaptionExporting != null)
				this.GridFieldCaptionExporting(this, e);

			return !e.Cancel;
		}

        /// <summary>
        /// Raises the <see cref="E:GridFieldCaptionExported">GridFieldCaptionExported</see> event.
        /// </summary>
        /// <param name="e">Instance of <b>DocumentGridFieldCaptionExportedEventArgs</b> class containing information about Export event.</param>
        public virtual void OnGridFieldCaptionExported(DocumentGridFieldCaptionExportedEventArgs e)
		{
			if (this.GridFieldCaptionExported != null)
				this.GridFieldCaptionExported(this, e);
		}

		/// <summary>
		/// Raises the <see cref="E:SummaryCellExporting">SummaryCellExporting</see> event.
		/// </summary>
		/// <param name="e">Instance of <b>DocumentSummaryCellExportingEventArgs</b> class containing information about Export event.</param>
		public virtual bool OnSummaryCellExporting(DocumentSummaryCellExportingEventArgs e)
		{
			if (this.SummaryCellExporting != null)
				this.SummaryCellExporting(this, e);

			return !e.Cancel;
		}

        /// <summary>
        /// Raises the <see cref="E:SummaryCellExported">SummaryCellExported</see> event.
        /// </summary>
        /// <param name="e">Instance of <b>DocumentSummaryCellExportedEventArgs</b> class containing information about Export event.</param>
        public virtual void OnSummaryCellExported(DocumentSummaryCellExportedEventArgs e)
		{
			if (this.SummaryCellExported != null)
				this.SummaryCellExported(this, e);
		}


		/// <summary>
		/// Fires the row exported event.
		/// </summary>
		/// <param name="e">The <see cref="Infragistics.Web.UI.GridControls.DocumentRowExportedEventArgs"/> instance containing the event data.</param>

		public virtual void OnRowExported(DocumentRowExportedEventArgs e)
		{
			if (this.RowExported != null)
				this.RowExported(this, e);
		}

		/// <summary>
		/// Fires the row exporting event.
		/// </summary>
		/// <param name="e">The <see cref="Infragistics.Web.UI.GridControls.DocumentRowExportingEventArgs"/> instance containing the event data.</param>
		public virtual bool OnRowExporting(DocumentRowExportingEventArgs e)
		{
			if (this.RowExporting != null)
				this.RowExporting(this, e);

			return !e.Cancel;
		}

		/// <summary>
		/// Fires the row exported event.
		/// </summary>
		/// <param name="e">The <see cref="Infragistics.Web.UI.GridControls.DocumentGridRowExportedEventArgs"/> instance containing the event data.</param>
		public virtual void OnDocumentRowExported(DocumentGridRowExportedEventArgs e)
		{
			if (this.DocumentRowExported != null)
				this.DocumentRowExported(this, e);
		}

		/// <summary>
		/// Fires the row exporting event.
		/// </summary>
		/// <param name="e">The <see cref="Infragistics.Web.UI.GridControls.DocumentGridRowExportingEventArgs"/> instance containing the event data.</param>
		public virtual bool OnDocumentRowExporting(DocumentGridRowExportingEventArgs e)
		{
			if (this.DocumentRowExporting != null)
				this.DocumentRowExporting(this, e);

			return !e.Cancel;
		}


	    #endregion //Event methods
    }
}
