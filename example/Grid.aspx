<%@ Page Language="C#" %>
<%@ Register Assembly="Fensarix.Web.v14.1" Namespace="Infragistics.Web.UI.GridControls" TagPrefix="ig" %>
<%@ Import Namespace="System.Data" %>
<%@ Import Namespace="System.Collections.Generic" %>
<%@ Import Namespace="Infragistics.Web.UI.GridControls" %>
<script runat="server">
	// Customers and their orders, two tables joined by a relation, with primary keys.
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
		customers.Rows.Add("CHOPS", "Chop-suey Chinese", 0m);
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

	// Employees who report to employees: a table that refers to itself.
	static DataSet BuildStaff()
	{
		DataSet ds = new DataSet("Staff");
		DataTable staff = ds.Tables.Add("Employees");
		staff.Columns.Add("EmployeeID", typeof(int));
		staff.Columns.Add("Name", typeof(string));
		staff.Columns.Add("ReportsTo", typeof(int));
		staff.PrimaryKey = new DataColumn[] { staff.Columns["EmployeeID"] };
		staff.Rows.Add(1, "Fuller", DBNull.Value);
		staff.Rows.Add(2, "Davolio", 1);
		staff.Rows.Add(3, "Buchanan", 1);
		staff.Rows.Add(4, "Suyama", 3);
		ds.Relations.Add("Reports", staff.Columns["EmployeeID"], staff.Columns["ReportsTo"]);
		return ds;
	}

	public class Order { public int OrderID { get; set; } public decimal Amount { get; set; } }
	public class Customer { public string CustomerID { get; set; } public string CompanyName { get; set; } public List<Order> Orders { get; set; } }

	static List<Customer> BuildList()
	{
		return new List<Customer>
		{
			new Customer { CustomerID = "L1", CompanyName = "List One", Orders = new List<Order> { new Order { OrderID = 1, Amount = 5m }, new Order { OrderID = 2, Amount = 7m } } },
			new Customer { CustomerID = "L2", CompanyName = "List Two", Orders = new List<Order>() }
		};
	}

	void Log(string text)
	{
		Events.Text += HttpUtility.HtmlEncode(text) + "; ";
	}

	protected void Page_Load(object sender, EventArgs e)
	{
		// The grids get their data on every request and bind; their layout and expansion come back from view state.
		Grid1.DataSource = BuildDataSet();
		Grid1.DataBind();
		Grid2.DataSource = BuildDataSet();
		Grid2.DataBind();
		Grid3.DataSource = BuildStaff();
		Grid3.DataBind();
		Grid4.DataSource = BuildList();
		Grid4.DataBind();
		// Flags set in code on the first request only: they must come back from view state.
		if (!IsPostBack)
		{
			Grid2.AutoPostBackFlags.HeaderCheckBoxChecked = true;
			Grid2.Bands[0].AutoPostBackFlags.HeaderCheckBoxChecked = true;
		}
	}

	protected void Page_PreRender(object sender, EventArgs e)
	{
		Flags.Text = "grid " + Grid2.AutoPostBackFlags.HeaderCheckBoxChecked + ", band " + Grid2.Bands[0].AutoPostBackFlags.HeaderCheckBoxChecked
			+ ", bands " + Grid1.Bands.Count + ", columns " + Grid2.Bands[0].Columns.Count;
	}

	protected void Grid1_InitializeBand(object sender, BandEventArgs e) { Log("InitializeBand " + e.Band.Key); }
	protected void Grid1_InitializeRow(object sender, RowEventArgs e) { Log("InitializeRow " + e.Row.Items[0].Text); }
	protected void Grid1_RowIslandCreated(object sender, RowIslandEventArgs e) { Log("RowIslandCreated " + e.RowIsland.Level); }
	protected void Grid1_RowIslandDataBinding(object sender, RowIslandEventArgs e) { Log("RowIslandDataBinding " + e.RowIsland.DataMember); }
	protected void Grid1_RowIslandDataBound(object sender, RowIslandEventArgs e) { Log("RowIslandDataBound " + e.RowIsland.DataMember + ":" + e.RowIsland.Rows.Count); }

	protected void Grid2_RowIslandsPopulating(object sender, ContainerRowCancelEventArgs e)
	{
		Log("RowIslandsPopulating " + e.Row.DataKey[0]);
		// The orders of CHOPS are never shown.
		e.Cancel = "CHOPS".Equals(e.Row.DataKey[0]);
	}
	protected void Grid2_RowIslandsPopulated(object sender, ContainerRowEventArgs e) { Log("RowIslandsPopulated " + e.Row.DataKey[0]); }
	protected void Grid2_RowExpanded(object sender, ContainerRowEventArgs e) { Log("RowExpanded " + e.Row.DataKey[0]); }
	protected void Grid2_RowCollapsed(object sender, ContainerRowEventArgs e) { Log("RowCollapsed " + e.Row.DataKey[0]); }
	protected void Grid2_ActiveCellChanged(object sender, ActiveCellEventArgs e)
	{
		Log("ActiveCellChanged " + (e.CurrentActiveCell == null ? "none" : e.CurrentActiveCell.Column.Key + "=" + e.CurrentActiveCell.Value));
	}

	protected void ExpandAll_Click(object sender, EventArgs e) { Grid2.ExpandAll(); }
	protected void CollapseAll_Click(object sender, EventArgs e) { Grid2.CollapseAll(); }
	protected void Pdf_Click(object sender, EventArgs e) { Exporter.Format = FileFormat.PDF; Exporter.Export(Grid2); }
	protected void Xps_Click(object sender, EventArgs e) { Exporter.Format = FileFormat.XPS; Exporter.Export(Grid2); }
</script>
<!DOCTYPE html>
<html>
<head runat="server">
	<title>WebHierarchicalDataGrid</title>
</head>
<body>
	<form id="form1" runat="server">
		<h1>WebHierarchicalDataGrid</h1>
		<h2>Every level bound and expanded</h2>
		<ig:WebHierarchicalDataGrid ID="Grid1" runat="server" InitialDataBindDepth="-1" InitialExpandDepth="-1" ShowFooter="true"
			OnInitializeBand="Grid1_InitializeBand" OnInitializeRow="Grid1_InitializeRow" OnRowIslandCreated="Grid1_RowIslandCreated"
			OnRowIslandDataBinding="Grid1_RowIslandDataBinding" OnRowIslandDataBound="Grid1_RowIslandDataBound" />
		<h2>Declared columns and bands, filled on demand</h2>
		<ig:WebHierarchicalDataGrid ID="Grid2" runat="server" AutoGenerateColumns="false" AutoGenerateBands="false" DataKeyFields="CustomerID"
			ItemCssClass="customer" ExpandableAreaCssClass="orders"
			OnRowIslandsPopulating="Grid2_RowIslandsPopulating" OnRowIslandsPopulated="Grid2_RowIslandsPopulated"
			OnRowExpanded="Grid2_RowExpanded" OnRowCollapsed="Grid2_RowCollapsed" OnActiveCellChanged="Grid2_ActiveCellChanged">
			<Columns>
				<ig:BoundDataField Key="CustomerID" DataFieldName="CustomerID"><Header Text="Customer" /></ig:BoundDataField>
				<ig:BoundDataField Key="CompanyName" DataFieldName="CompanyName"><Header Text="Company" /></ig:BoundDataField>
				<ig:BoundDataField Key="Credit" DataFieldName="Credit" DataFormatString="{0:0.00} EUR" />
			</Columns>
			<Behaviors>
				<ig:Activation><AutoPostBackFlags ActiveCellChanged="true" /></ig:Activation>
			</Behaviors>
			<Bands>
				<ig:Band Key="OrdersBand" DataMember="Orders" DataKeyFields="OrderID" AutoGenerateColumns="false" ShowFooter="true">
					<Columns>
						<ig:BoundDataField Key="OrderID" DataFieldName="OrderID"><Header Text="Order" /><Footer Text="end" /></ig:BoundDataField>
						<ig:BoundDataField Key="Amount" DataFieldName="Amount" DataFormatString="{0:0.0}" />
					</Columns>
				</ig:Band>
			</Bands>
		</ig:WebHierarchicalDataGrid>
		<asp:Button ID="ExpandAll" runat="server" Text="Expand all" OnClick="ExpandAll_Click" />
		<asp:Button ID="CollapseAll" runat="server" Text="Collapse all" OnClick="CollapseAll_Click" />
		<ig:WebDocumentExporter ID="Exporter" runat="server" DownloadName="Customers" />
		<asp:Button ID="Pdf" runat="server" Text="Export to PDF" OnClick="Pdf_Click" />
		<asp:Button ID="Xps" runat="server" Text="Export to XPS" OnClick="Xps_Click" />
		<h2>A table that refers to itself</h2>
		<ig:WebHierarchicalDataGrid ID="Grid3" runat="server" InitialDataBindDepth="-1" InitialExpandDepth="-1" />
		<h2>A list of objects with a child list</h2>
		<ig:WebHierarchicalDataGrid ID="Grid4" runat="server" InitialDataBindDepth="-1" InitialExpandDepth="-1">
			<Bands>
				<ig:Band Key="ListOrders" DataMember="Orders" />
			</Bands>
		</ig:WebHierarchicalDataGrid>
		<asp:Button ID="Submit" runat="server" Text="Post back" />
		<p>Events: <asp:Label ID="Events" runat="server" EnableViewState="false" /></p>
		<p>State: <asp:Label ID="Flags" runat="server" EnableViewState="false" /></p>
	</form>
</body>
</html>
