<%@ Page Language="C#" %>
<%@ Register Assembly="Fensarix.Web.v14.1" Namespace="Infragistics.Web.UI.GridControls" TagPrefix="ig" %>
<%@ Register Assembly="Fensarix.Web.v14.1" Namespace="Infragistics.Web.UI.ListControls" TagPrefix="ig" %>
<%@ Import Namespace="System.Data" %>
<%@ Import Namespace="System.Collections.Generic" %>
<%@ Import Namespace="Infragistics.Web.UI.GridControls" %>
<script runat="server">
	// Customers and their orders (as on Grid.aspx, with a Country column), kept in the session so that edits last.
	static DataSet BuildDataSet()
	{
		DataSet ds = new DataSet("Shop");
		DataTable customers = ds.Tables.Add("Customers");
		customers.Columns.Add("CustomerID", typeof(string));
		customers.Columns.Add("CompanyName", typeof(string));
		customers.Columns.Add("Credit", typeof(decimal));
		customers.Columns.Add("Country", typeof(string));
		customers.PrimaryKey = new DataColumn[] { customers.Columns["CustomerID"] };
		customers.Rows.Add("ALFKI", "Alfreds Futterkiste", 1200.5m, "DE");
		customers.Rows.Add("BONAP", "Bon app'", 80m, "FR");
		customers.Rows.Add("CHOPS", "Chop-suey Chinese", 0m, "CH");
		DataTable orders = ds.Tables.Add("Orders");
		orders.Columns.Add("OrderID", typeof(int));
		orders.Columns.Add("CustomerID", typeof(string));
		orders.Columns.Add("Amount", typeof(decimal));
		orders.PrimaryKey = new DataColumn[] { orders.Columns["OrderID"] };
		orders.Rows.Add(10248, "ALFKI", 32.38m);
		orders.Rows.Add(10250, "BONAP", 65.83m);
		ds.Relations.Add("CustomerOrders", customers.Columns["CustomerID"], orders.Columns["CustomerID"]);
		return ds;
	}

	DataSet Data
	{
		get
		{
			DataSet ds = Session["GridEditing"] as DataSet;
			if (ds == null)
				Session["GridEditing"] = ds = BuildDataSet();
			return ds;
		}
	}

	void Log(string text)
	{
		Events.Text += HttpUtility.HtmlEncode(text) + "; ";
	}

	static string Show(IDictionary values)
	{
		List<string> parts = new List<string>();
		foreach (DictionaryEntry entry in values)
			parts.Add(entry.Key + "=" + entry.Value);
		parts.Sort();
		return string.Join(",", parts.ToArray());
	}

	protected void Page_Load(object sender, EventArgs e)
	{
		// ?bad=1: a default value that is no decimal for the Credit column.
		if (Request.QueryString["bad"] == "1")
			((RowAddingColumnSetting)Grid.Behaviors.EditingCore.Behaviors.RowAdding.ColumnSettings[0]).DefaultValueAsString = "lots";
		// ?batch=1: the edits are kept on the client and posted together.
		if (Request.QueryString["batch"] == "1")
			Grid.Behaviors.EditingCore.BatchUpdating = true;
		Grid.DataSource = Data;
		Grid.DataBind();
	}

	protected void Page_PreRender(object sender, EventArgs e)
	{
		// The customers as the DataSet holds them after the request's changes.
		foreach (DataRow row in Data.Tables["Customers"].Rows)
			if (row.RowState != DataRowState.Deleted)
				Customers.Text += HttpUtility.HtmlEncode(row["CustomerID"] + "|" + row["CompanyName"] + "|" + row["Credit"] + "|" + row["Country"]) + "; ";
	}

	protected void Grid_RowUpdating(object sender, RowUpdatingEventArgs e)
	{
		Log("RowUpdating " + e.Row.DataKey[0] + " " + Show(e.Values) + " was " + e.OldValues["CompanyName"]);
		e.Cancel = "cancel".Equals(e.Values["CompanyName"]);
	}
	protected void Grid_RowUpdated(object sender, RowUpdatedEventArgs e) { Log("RowUpdated " + e.RowID.Key[0]); }
	protected void Grid_RowAdding(object sender, RowAddingEventArgs e)
	{
		Log("RowAdding " + Show(e.Values));
		e.Cancel = "NOPE".Equals(e.Values["CustomerID"]);
	}
	protected void Grid_RowAdded(object sender, RowAddedEventArgs e)
	{
		Log("RowAdded" + (e.Exception == null ? "" : " " + e.Exception.Message));
		e.ExceptionHandled = true;
	}
	protected void Grid_RowsDeleting(object sender, RowDeletingEventArgs e)
	{
		Log("RowsDeleting " + e.Row.DataKey[0]);
		e.Cancel = "CHOPS".Equals(e.Row.DataKey[0]);
	}
	protected void Grid_RowDeleted(object sender, RowDeletedEventArgs e) { Log("RowDeleted " + e.RowID.Key[0]); }
</script>
<!DOCTYPE html>
<html>
<head runat="server">
	<title>WebHierarchicalDataGrid editing</title>
</head>
<body>
	<form id="form1" runat="server">
		<asp:ScriptManager ID="ScriptManager1" runat="server" />
		<h1>Editing the customers</h1>
		<ig:WebHierarchicalDataGrid ID="Grid" runat="server" AutoGenerateColumns="false" AutoGenerateBands="false" DataKeyFields="CustomerID"
			OnRowUpdating="Grid_RowUpdating" OnRowUpdated="Grid_RowUpdated" OnRowAdding="Grid_RowAdding" OnRowAdded="Grid_RowAdded"
			OnRowsDeleting="Grid_RowsDeleting" OnRowDeleted="Grid_RowDeleted">
			<Columns>
				<ig:BoundDataField Key="CustomerID" DataFieldName="CustomerID"><Header Text="Customer" /></ig:BoundDataField>
				<ig:BoundDataField Key="CompanyName" DataFieldName="CompanyName"><Header Text="Company" /></ig:BoundDataField>
				<ig:BoundDataField Key="Credit" DataFieldName="Credit" DataType="System.Decimal" DataFormatString="{0:0.00}" />
				<ig:BoundDataField Key="Country" DataFieldName="Country" />
			</Columns>
			<EditorProviders>
				<ig:TextEditorProvider ID="NameProvider" />
				<ig:DropDownProvider ID="CountryProvider" StretchHeight="true">
					<EditorControl>
						<Items>
							<ig:DropDownItem Value="DE" Text="Germany" />
							<ig:DropDownItem Value="FR" Text="France" />
							<ig:DropDownItem Value="CH" Text="Switzerland" />
						</Items>
					</EditorControl>
				</ig:DropDownProvider>
			</EditorProviders>
			<Behaviors>
				<ig:EditingCore>
					<EditingClientEvents RowUpdated="rowUpdated" />
					<Behaviors>
						<ig:CellEditing>
							<ColumnSettings>
								<ig:EditingColumnSetting ColumnKey="CustomerID" ReadOnly="true" />
								<ig:EditingColumnSetting ColumnKey="CompanyName" EditorID="NameProvider" />
								<ig:EditingColumnSetting ColumnKey="Country" EditorID="CountryProvider" />
							</ColumnSettings>
						</ig:CellEditing>
						<ig:RowEditing EnableDialog="true" DoneButtonHtml="OK" DialogCssClass="dialog" />
						<ig:RowAdding Alignment="Top">
							<ColumnSettings>
								<ig:RowAddingColumnSetting ColumnKey="Credit" DefaultValueAsString="100" />
								<ig:RowAddingColumnSetting ColumnKey="Country" DefaultValueAsString="FR" />
							</ColumnSettings>
						</ig:RowAdding>
						<ig:RowDeleting />
						<ig:RowEditingTemplate OKButton="OkButton" CancelButton="CancelButton">
							<Template>
								<div class="editTemplate">
									<asp:TextBox ID="NameBox" runat="server" />
									<asp:Button ID="OkButton" runat="server" Text="OK" />
									<asp:Button ID="CancelButton" runat="server" Text="Cancel" />
								</div>
							</Template>
							<ClientBindings>
								<ig:RowEditingClientBinding ColumnKey="CompanyName" ControlID="NameBox" GetValueJavaScript="$get({ClientID}).value" SetValueJavaScript="$get({ClientID}).value={value}" />
							</ClientBindings>
						</ig:RowEditingTemplate>
					</Behaviors>
				</ig:EditingCore>
			</Behaviors>
			<Bands>
				<ig:Band Key="OrdersBand" DataMember="Orders" DataKeyFields="OrderID" AutoGenerateColumns="false">
					<Columns>
						<ig:BoundDataField Key="OrderID" DataFieldName="OrderID" />
						<ig:BoundDataField Key="Amount" DataFieldName="Amount" />
					</Columns>
				</ig:Band>
			</Bands>
		</ig:WebHierarchicalDataGrid>
		<asp:Button ID="Submit" runat="server" Text="Post back" />
		<p>Events: <asp:Label ID="Events" runat="server" EnableViewState="false" /></p>
		<p>Customers: <asp:Label ID="Customers" runat="server" EnableViewState="false" /></p>
	</form>
</body>
</html>
