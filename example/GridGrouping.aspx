<%@ Page Language="C#" %>
<%@ Register Assembly="Fensarix.Web.v14.1" Namespace="Infragistics.Web.UI.GridControls" TagPrefix="ig" %>
<%@ Import Namespace="System.Data" %>
<%@ Import Namespace="System.Linq" %>
<%@ Import Namespace="System.Collections.Generic" %>
<%@ Import Namespace="Infragistics.Web.UI.GridControls" %>
<script runat="server">
	// The customers and orders of Grid.aspx, with a Country column and two more customers to group by.
	static DataSet BuildDataSet()
	{
		DataSet ds = new DataSet("Shop");
		DataTable customers = ds.Tables.Add("Customers");
		customers.Columns.Add("CustomerID", typeof(string));
		customers.Columns.Add("CompanyName", typeof(string));
		customers.Columns.Add("Country", typeof(string));
		customers.Columns.Add("Credit", typeof(decimal));
		customers.PrimaryKey = new DataColumn[] { customers.Columns["CustomerID"] };
		customers.Rows.Add("ALFKI", "Alfreds <Futterkiste>", "Germany", 1200.5m);
		customers.Rows.Add("BONAP", "Bon app'", "France", 80m);
		customers.Rows.Add("CHOPS", "Chop-suey Chinese", "Switzerland", 0m);
		customers.Rows.Add("BLAUS", "Blauer See", "Germany", 310m);
		customers.Rows.Add("FRANR", "France restauration", "France", 45m);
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

	void Log(string text)
	{
		Events.Text += HttpUtility.HtmlEncode(text) + "; ";
	}

	static string Keys(IEnumerable<GroupedColumn> columns)
	{
		return string.Join(",", columns.Select(c => c == null ? "?" : c.ColumnKey + ":" + c.SortDirection).ToArray());
	}

	protected void Page_Init(object sender, EventArgs e)
	{
		// The band's own handlers of the moved and resized columns (before the posted state is loaded).
		Grid1.Bands[0].ColumnMoved += (s, a) => Log("band ColumnMoved " + a.Column.Key + " from " + a.OriginalIndex);
		Grid1.Bands[0].ColumnResized += (s, a) => Log("band ColumnResized " + a.Column.Key);
	}

	protected void Page_Load(object sender, EventArgs e)
	{
		Grid1.DataSource = BuildDataSet();
		Grid1.DataBind();
		Grid2.DataSource = BuildDataSet();
		Grid2.DataBind();
	}

	static string Columns(GridFieldCollection columns)
	{
		return string.Join(",", columns.Cast<GridField>().OrderBy(c => c.VisibleIndex).Select(c => c.Key + (c.Width.IsEmpty ? "" : "=" + c.Width)).ToArray());
	}

	protected void Page_PreRender(object sender, EventArgs e)
	{
		State.Text = "grouped " + Keys(Grid1.GroupingSettings.GroupedColumns.Cast<GroupedColumn>())
			+ ", columns " + Columns(Grid1.Columns) + ", band " + Columns(Grid1.Bands[0].Columns)
			+ ", page " + Grid2.GridView.Behaviors.GetBehavior<Paging>().PageIndex + "/" + Grid2.GridView.Behaviors.GetBehavior<Paging>().PageCount;
	}

	protected void Grid1_GroupedColumnsChanging(object sender, GroupedColumnsChangingEventArgs e)
	{
		Log("GroupedColumnsChanging " + e.Action + " " + Keys(e.EffectedColumns) + " at " + e.NewIndex);
		// Grouping by credit is refused.
		e.Cancel = e.EffectedColumns.Any(c => c != null && c.ColumnKey == "Credit");
	}
	protected void Grid1_GroupedColumnsChanged(object sender, GroupedColumnsChangedEventArgs e) { Log("GroupedColumnsChanged " + e.Action + " " + e.Band.Key); }
	protected void Grid1_GroupedRowInitialized(object sender, GroupedRowEventArgs e) { Log("GroupedRowInitialized " + e.GroupedRow.Level + " " + e.GroupedRow.Value + " " + e.GroupedRow.Rows.Count); }
	protected void Grid1_ColumnMoved(object sender, ColumnMovingEventArgs e) { Log("ColumnMoved " + e.Column.Key + " from " + e.OriginalIndex + " to " + e.Column.VisibleIndex); }
	protected void Grid1_ColumnResized(object sender, ColumnResizingEventArgs e) { Log("ColumnResized " + e.Column.Key + " was " + e.OriginalWidths[0]); }
	protected void Grid1_ColumnSorted(object sender, SortingEventArgs e) { Log("ColumnSorted " + e.Column.Key + " " + e.SortDirection); }
	protected void Grid1_RowSelectionChanged(object sender, SelectedRowEventArgs e)
	{
		Log("RowSelectionChanged " + string.Join(",", e.CurrentSelectedRows.Select(r => r.DataKey[0]).ToArray()) + " was " + string.Join(",", e.PreviousSelectedRows.Select(r => r.DataKey[0]).ToArray()));
	}
	protected void Grid1_CellSelectionChanged(object sender, SelectedCellEventArgs e) { Log("CellSelectionChanged " + string.Join(",", e.CurrentSelectedCells.Select(c => c.Value).ToArray())); }
	protected void Grid1_ColumnSelectionChanged(object sender, SelectedColumnEventArgs e) { Log("ColumnSelectionChanged " + string.Join(",", e.CurrentSelectedColumns.Select(c => c.Key).ToArray())); }
	protected void Grid2_PageIndexChanged(object sender, PagingEventArgs e) { Log("PageIndexChanged " + e.OldPageIndex + " to " + e.NewPageIndex); }

	protected void GroupInCode_Click(object sender, EventArgs e)
	{
		// Grouped in code: countries in descending order, then the customers of a country by credit.
		Grid1.GroupingSettings.GroupedColumns.Add(new GroupedColumn("Country") { SortDirection = GroupingSortDirection.Descending });
		Grid1.GridView.Behaviors.GetBehavior<Sorting>().SortedColumns.Add("Credit", Infragistics.Web.UI.GridControls.SortDirection.Ascending);
		Grid1.DataBind();
	}
</script>
<!DOCTYPE html>
<html>
<head runat="server">
	<title>WebHierarchicalDataGrid: grouping, sorting, paging, selection</title>
</head>
<body>
	<form id="form1" runat="server">
		<h1>Grouping, sorting, selection, moving and resizing columns</h1>
		<ig:WebHierarchicalDataGrid ID="Grid1" runat="server" AutoGenerateColumns="false" AutoGenerateBands="false" DataKeyFields="CustomerID"
			OnGroupedColumnsChanging="Grid1_GroupedColumnsChanging" OnGroupedColumnsChanged="Grid1_GroupedColumnsChanged"
			OnGroupedRowInitialized="Grid1_GroupedRowInitialized" OnColumnMoved="Grid1_ColumnMoved" OnColumnResized="Grid1_ColumnResized"
			OnColumnSorted="Grid1_ColumnSorted" OnRowSelectionChanged="Grid1_RowSelectionChanged"
			OnCellSelectionChanged="Grid1_CellSelectionChanged" OnColumnSelectionChanged="Grid1_ColumnSelectionChanged">
			<Columns>
				<ig:BoundDataField Key="CustomerID" DataFieldName="CustomerID"><Header Text="Customer" /></ig:BoundDataField>
				<ig:BoundDataField Key="CompanyName" DataFieldName="CompanyName"><Header Text="Company" /></ig:BoundDataField>
				<ig:BoundDataField Key="Country" DataFieldName="Country" />
				<ig:BoundDataField Key="Credit" DataFieldName="Credit" DataFormatString="{0:0.00}" />
			</Columns>
			<Behaviors>
				<ig:Sorting />
				<ig:Selection />
				<ig:ColumnMoving />
				<ig:ColumnResizing />
			</Behaviors>
			<Bands>
				<ig:Band Key="OrdersBand" DataMember="Orders" DataKeyFields="OrderID" AutoGenerateColumns="false">
					<Columns>
						<ig:BoundDataField Key="OrderID" DataFieldName="OrderID"><Header Text="Order" /></ig:BoundDataField>
						<ig:BoundDataField Key="Amount" DataFieldName="Amount" />
					</Columns>
				</ig:Band>
			</Bands>
		</ig:WebHierarchicalDataGrid>
		<asp:Button ID="GroupInCode" runat="server" Text="Group by country in code" OnClick="GroupInCode_Click" />
		<h1>Paging</h1>
		<ig:WebHierarchicalDataGrid ID="Grid2" runat="server" AutoGenerateColumns="false" AutoGenerateBands="false" DataKeyFields="CustomerID"
			OnPageIndexChanged="Grid2_PageIndexChanged">
			<Columns>
				<ig:BoundDataField Key="CustomerID" DataFieldName="CustomerID" />
				<ig:BoundDataField Key="CompanyName" DataFieldName="CompanyName" />
			</Columns>
			<Behaviors>
				<ig:Paging PageSize="2" />
			</Behaviors>
		</ig:WebHierarchicalDataGrid>
		<asp:Button ID="Submit" runat="server" Text="Post back" />
		<p>Events: <asp:Label ID="Events" runat="server" EnableViewState="false" /></p>
		<p>State: <asp:Label ID="State" runat="server" EnableViewState="false" /></p>
	</form>
</body>
</html>
