<%@ Page Language="C#" %>
<%@ Register Assembly="Fensarix.Web.v14.1" Namespace="Infragistics.Web.UI.GridControls" TagPrefix="ig" %>
<%@ Import Namespace="System.Data" %>
<%@ Import Namespace="System.Collections.Generic" %>
<%@ Import Namespace="Infragistics.Web.UI.GridControls" %>
<%@ Import Namespace="Infragistics.Documents.Reports.Report" %>
<script runat="server">
	// Customers and their orders: two tables joined by a relation.
	static DataSet BuildDataSet()
	{
		DataSet ds = new DataSet("Shop");
		DataTable customers = ds.Tables.Add("Customers");
		customers.Columns.Add("CustomerID", typeof(string));
		customers.Columns.Add("CompanyName", typeof(string));
		customers.Columns.Add("Credit", typeof(decimal));
		customers.PrimaryKey = new DataColumn[] { customers.Columns["CustomerID"] };
		customers.Rows.Add("ALFKI", "Alfreds <Futterkiste>", 1200.5m);
		customers.Rows.Add("BONAP", "Bon app'", 80m);
		DataTable orders = ds.Tables.Add("Orders");
		orders.Columns.Add("OrderID", typeof(int));
		orders.Columns.Add("CustomerID", typeof(string));
		orders.Columns.Add("Amount", typeof(decimal));
		orders.PrimaryKey = new DataColumn[] { orders.Columns["OrderID"] };
		orders.Rows.Add(10248, "ALFKI", 32.38m);
		orders.Rows.Add(10249, "ALFKI", 11.61m);
		orders.Rows.Add(10250, "BONAP", 65.83m);
		ds.Relations.Add("CustomerOrders", customers.Columns["CustomerID"], orders.Columns["CustomerID"]);
		return ds;
	}

	readonly SortedDictionary<string, int> counts = new SortedDictionary<string, int>();

	void Count(string name)
	{
		int n;
		counts.TryGetValue(name, out n);
		counts[name] = n + 1;
	}

	protected void Page_Load(object sender, EventArgs e)
	{
		if (Wide.Checked)
			Grid.Columns["CompanyName"].Width = Unit.Pixel(900);
		Grid.DataSource = BuildDataSet();
		Grid.DataBind();
	}

	void Export(Infragistics.Web.UI.GridControls.FileFormat format, ExportMode mode)
	{
		Exporter.Format = format;
		Exporter.ExportMode = mode;
		if (Landscape.Checked)
			Exporter.TargetPaperOrientation = PageOrientation.Landscape;
		if (A4.Checked)
			Exporter.TargetPaperSize = new PageSize(595f, 842f);
		Exporter.Export(Grid);
	}

	protected void Pdf_Click(object sender, EventArgs e) { Export(Infragistics.Web.UI.GridControls.FileFormat.PDF, ExportMode.Download); }
	protected void Xps_Click(object sender, EventArgs e) { Export(Infragistics.Web.UI.GridControls.FileFormat.XPS, ExportMode.Download); }
	protected void Custom_Click(object sender, EventArgs e) { Export(Infragistics.Web.UI.GridControls.FileFormat.PDF, ExportMode.Custom); }

	protected void Exporter_Exporting(object sender, DocumentExportingEventArgs e)
	{
		Count("Exporting");
		e.Cancel = Cancel.Checked;
	}

	protected void Exporter_Exported(object sender, DocumentExportedEventArgs e)
	{
		Count("Exported");
		// With ExportMode Custom the page takes the document from here.
		if (Exporter.ExportMode == ExportMode.Custom)
		{
			System.IO.MemoryStream stream = new System.IO.MemoryStream();
			e.Report.Publish(stream, Infragistics.Documents.Reports.Report.FileFormat.PDF);
			Result.Text = "custom document: " + (stream.Length > 1000 ? "more than 1000" : stream.Length.ToString()) + " bytes of " + System.Text.Encoding.ASCII.GetString(stream.ToArray(), 0, 5);
		}
	}

	protected void Exporter_GridFieldCaptionExporting(object sender, DocumentGridFieldCaptionExportingEventArgs e)
	{
		Count("GridFieldCaptionExporting");
		if (Mark.Checked && e.Field.Key == "CustomerID")
			e.Text = "Customer code";
	}

	protected void Exporter_GridRecordItemExporting(object sender, DocumentGridRecordItemExportingEventArgs e)
	{
		Count("GridRecordItemExporting");
		if (Mark.Checked && e.GridCell.Column.Key == "CompanyName")
			e.Text = e.Text.ToUpperInvariant();
	}

	protected void Exporter_SummaryCellExporting(object sender, DocumentSummaryCellExportingEventArgs e)
	{
		Count("SummaryCellExporting");
		if (Mark.Checked && e.Field.Key == "Credit")
			e.Text = e.Text.Replace("Sum", "Total");
	}

	protected void Exporter_DocumentRowExporting(object sender, DocumentGridRowExportingEventArgs e)
	{
		Count("DocumentRowExporting " + e.RowType);
		// The orders of BONAP stay out of the document.
		e.Cancel = Mark.Checked && e.Row != null && "BONAP".Equals(e.Row.DataKey[0]);
	}

	protected void Exporter_GridFieldCaptionExported(object sender, DocumentGridFieldCaptionExportedEventArgs e) { Count("GridFieldCaptionExported"); }
	protected void Exporter_GridRecordItemExported(object sender, DocumentGridRecordItemExportedEventArgs e) { Count("GridRecordItemExported"); }
	protected void Exporter_SummaryCellExported(object sender, DocumentSummaryCellExportedEventArgs e) { Count("SummaryCellExported"); }
	protected void Exporter_DocumentRowExported(object sender, DocumentGridRowExportedEventArgs e) { Count("DocumentRowExported " + e.RowType); }

	protected void Page_PreRender(object sender, EventArgs e)
	{
		foreach (KeyValuePair<string, int> count in counts)
			Events.Text += count.Key + " " + count.Value + "; ";
	}
</script>
<!DOCTYPE html>
<html>
<head runat="server">
	<title>WebDocumentExporter</title>
	<style type="text/css">
		.exportHeader { background-color: #336699; color: #ffffff; }
	</style>
</head>
<body>
	<form id="form1" runat="server">
		<h1>WebDocumentExporter</h1>
		<ig:WebHierarchicalDataGrid ID="Grid" runat="server" InitialDataBindDepth="-1" InitialExpandDepth="-1"
			AutoGenerateColumns="false" HeaderCaptionCssClass="exportHeader">
			<Columns>
				<ig:BoundDataField Key="CustomerID" DataFieldName="CustomerID" Width="80px"><Header Text="Customer" /></ig:BoundDataField>
				<ig:BoundDataField Key="CompanyName" DataFieldName="CompanyName" Width="200px"><Header Text="Company" /></ig:BoundDataField>
				<ig:BoundDataField Key="Credit" DataFieldName="Credit" DataFormatString="{0:0.00} EUR" Width="100px"><Header Text="Credit" /></ig:BoundDataField>
			</Columns>
			<Behaviors>
				<ig:SummaryRow>
					<ColumnSettings>
						<ig:SummaryRowSetting ColumnKey="CustomerID"><SummarySettings><ig:SummarySetting SummaryType="Count" FormatString="{1} customers" /></SummarySettings></ig:SummaryRowSetting>
						<ig:SummaryRowSetting ColumnKey="Credit"><SummarySettings><ig:SummarySetting SummaryType="Sum" /></SummarySettings></ig:SummaryRowSetting>
					</ColumnSettings>
				</ig:SummaryRow>
			</Behaviors>
		</ig:WebHierarchicalDataGrid>
		<ig:WebDocumentExporter ID="Exporter" runat="server" DownloadName="Customers"
			OnExporting="Exporter_Exporting" OnExported="Exporter_Exported"
			OnGridFieldCaptionExporting="Exporter_GridFieldCaptionExporting" OnGridFieldCaptionExported="Exporter_GridFieldCaptionExported"
			OnGridRecordItemExporting="Exporter_GridRecordItemExporting" OnGridRecordItemExported="Exporter_GridRecordItemExported"
			OnSummaryCellExporting="Exporter_SummaryCellExporting" OnSummaryCellExported="Exporter_SummaryCellExported"
			OnDocumentRowExporting="Exporter_DocumentRowExporting" OnDocumentRowExported="Exporter_DocumentRowExported" />
		<p>
			<asp:CheckBox ID="Landscape" runat="server" Text="Landscape" />
			<asp:CheckBox ID="A4" runat="server" Text="A4 paper" />
			<asp:CheckBox ID="Wide" runat="server" Text="Wide company column" />
			<asp:CheckBox ID="Mark" runat="server" Text="Handlers change captions, texts, summaries and rows" />
			<asp:CheckBox ID="Cancel" runat="server" Text="Cancel the export" />
		</p>
		<asp:Button ID="Pdf" runat="server" Text="Export to PDF" OnClick="Pdf_Click" />
		<asp:Button ID="Xps" runat="server" Text="Export to XPS" OnClick="Xps_Click" />
		<asp:Button ID="Custom" runat="server" Text="Export, keep the document on the page" OnClick="Custom_Click" />
		<p>Events: <asp:Label ID="Events" runat="server" /></p>
		<p>Result: <asp:Label ID="Result" runat="server" /></p>
	</form>
</body>
</html>
