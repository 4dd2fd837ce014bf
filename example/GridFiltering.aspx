<%@ Page Language="C#" %>
<%@ Register Assembly="Fensarix.Web.v14.1" Namespace="Infragistics.Web.UI.GridControls" TagPrefix="ig" %>
<%@ Import Namespace="System.Data" %>
<%@ Import Namespace="System.Linq" %>
<%@ Import Namespace="Infragistics.Web.UI.GridControls" %>
<script runat="server">
	// The customers and orders of Grid.aspx; the customers also have the day they joined and whether they are active.
	static DataSet BuildDataSet()
	{
		DataSet ds = new DataSet("Shop");
		DataTable customers = ds.Tables.Add("Customers");
		customers.Columns.Add("CustomerID", typeof(string));
		customers.Columns.Add("CompanyName", typeof(string));
		customers.Columns.Add("Credit", typeof(decimal));
		customers.Columns.Add("Since", typeof(DateTime));
		customers.Columns.Add("Active", typeof(bool));
		customers.PrimaryKey = new DataColumn[] { customers.Columns["CustomerID"] };
		customers.Rows.Add("ALFKI", "Alfreds <Futterkiste>", 1200.5m, new DateTime(2009, 5, 1), true);
		customers.Rows.Add("BONAP", "Bon app'", 80m, new DateTime(2012, 3, 15), false);
		customers.Rows.Add("CHOPS", "Chop-suey Chinese", 0m, new DateTime(2016, 7, 1), true);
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

	protected void Page_Load(object sender, EventArgs e)
	{
		Grid.DataSource = BuildDataSet();
		Grid.DataBind();
	}

	protected void Grid_DataFiltering(object sender, FilteringEventArgs e)
	{
		Log("DataFiltering " + string.Join(",", e.ColumnFilters.Cast<ColumnFilter>().Select(f => f.ColumnKey + ":" + f.GetDatabaseCondition())));
		e.Cancel = CancelFiltering.Checked;
	}

	protected void Grid_DataFiltered(object sender, FilteredEventArgs e)
	{
		Log("DataFiltered " + e.ColumnFilters.Count + " filters, " + ((WebDataGrid)sender).Rows.Count + " rows");
	}

	// The page's own value for the minimum: the lowest credit of all customers, filtered out or not.
	protected object Grid_CalculateSummary(object sender, CustomSummaryEventArgs e)
	{
		if (e.Summary.SummaryType != SummaryType.Minimum)
			return null;
		return BuildDataSet().Tables["Customers"].AsEnumerable().Min(r => r.Field<decimal>("Credit"));
	}

	// The custom count: the customers shown whose credit is 100 or more.
	protected object Grid_CalculateCustomSummary(object sender, CustomSummaryEventArgs e)
	{
		int count = 0;
		foreach (GridRecord row in ((WebDataGrid)sender).Rows)
			if (Convert.ToDecimal(row.Items.FindItemByKey("Credit").Value) >= 100m)
				count++;
		return count;
	}

	protected void Grid_SummaryCalculated(object sender, SummaryEventArgs e)
	{
		Log("SummaryCalculated " + e.ColumnSummaryInfo.ColumnKey + " " + (e.Summary.SummaryType == SummaryType.Custom ? e.Summary.CustomSummaryName : e.Summary.SummaryType.ToString()) + "=" + e.SummaryValue);
	}

	// A filter added in code for a column that has one already takes its place.
	protected void AddFilter_Click(object sender, EventArgs e)
	{
		ColumnFilter filter = new ColumnFilter(Grid.GridView, "Credit");
		filter.Condition = new RuleNumberNode(NumericFilterRules.LessThan, 100m);
		Grid.GridView.Behaviors.Filtering.ColumnFilters.Add(filter);
		Grid.DataBind();
		Log("Filters " + Grid.GridView.Behaviors.Filtering.ColumnFilters.Count);
	}

	// Without a CalculateCustomSummary handler the custom summary cannot be calculated.
	protected void NoHandler_Click(object sender, EventArgs e)
	{
		Grid.CalculateCustomSummary -= Grid_CalculateCustomSummary;
	}
</script>
<!DOCTYPE html>
<html>
<head runat="server">
	<title>Grid filtering and summary row</title>
</head>
<body>
	<form id="form1" runat="server">
		<h1>Grid filtering and summary row</h1>
		<ig:WebHierarchicalDataGrid ID="Grid" runat="server" AutoGenerateColumns="false" AutoGenerateBands="false" DataKeyFields="CustomerID"
			OnDataFiltering="Grid_DataFiltering" OnDataFiltered="Grid_DataFiltered" OnCalculateSummary="Grid_CalculateSummary"
			OnCalculateCustomSummary="Grid_CalculateCustomSummary" OnSummaryCalculated="Grid_SummaryCalculated">
			<Columns>
				<ig:BoundDataField Key="CustomerID" DataFieldName="CustomerID"><Header Text="Customer" /></ig:BoundDataField>
				<ig:BoundDataField Key="CompanyName" DataFieldName="CompanyName"><Header Text="Company" /></ig:BoundDataField>
				<ig:BoundDataField Key="Credit" DataFieldName="Credit" DataType="System.Decimal" DataFormatString="{0:0.00}" />
				<ig:BoundDataField Key="Since" DataFieldName="Since" DataType="System.DateTime" DataFormatString="{0:yyyy-MM-dd}" />
				<ig:BoundDataField Key="Active" DataFieldName="Active" DataType="System.Boolean" />
			</Columns>
			<Behaviors>
				<ig:Filtering>
					<ColumnFilters>
						<ig:ColumnFilter ColumnKey="Credit"><ConditionWrapper><ig:RuleNumberNode Rule="GreaterThan" Value="10" /></ConditionWrapper></ig:ColumnFilter>
					</ColumnFilters>
					<ColumnSettings>
						<ig:ColumnFilteringSetting ColumnKey="CustomerID" Enabled="false" />
					</ColumnSettings>
				</ig:Filtering>
				<ig:SummaryRow>
					<ColumnSettings>
						<ig:SummaryRowSetting ColumnKey="Credit">
							<SummarySettings>
								<ig:SummarySetting SummaryType="Sum" />
								<ig:SummarySetting SummaryType="Average" FormatString="Avg: {1}" />
								<ig:SummarySetting SummaryType="Minimum" FormatString="Lowest of all: {1}" />
							</SummarySettings>
						</ig:SummaryRowSetting>
						<ig:SummaryRowSetting ColumnKey="CompanyName">
							<SummarySettings>
								<ig:SummarySetting SummaryType="Custom" CustomSummaryName="Credit 100+" CssClass="big" />
							</SummarySettings>
						</ig:SummaryRowSetting>
					</ColumnSettings>
				</ig:SummaryRow>
			</Behaviors>
		</ig:WebHierarchicalDataGrid>
		<asp:CheckBox ID="CancelFiltering" runat="server" Text="Cancel filtering" />
		<asp:Button ID="AddFilter" runat="server" Text="Credit under 100" OnClick="AddFilter_Click" />
		<asp:Button ID="NoHandler" runat="server" Text="No custom summary handler" OnClick="NoHandler_Click" />
		<p>Events: <asp:Label ID="Events" runat="server" /></p>
	</form>
</body>
</html>
