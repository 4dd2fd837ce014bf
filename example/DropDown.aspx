<%@ Page Language="C#" %>
<%@ Register Assembly="Fensarix.Web.v14.1" Namespace="Infragistics.Web.UI.ListControls" TagPrefix="ig" %>
<%@ Register Assembly="Fensarix.Web.v14.1" Namespace="Infragistics.Web.UI.Framework" TagPrefix="ig" %>
<%@ Import Namespace="System.Data" %>
<%@ Import Namespace="System.Collections.Generic" %>
<%@ Import Namespace="Infragistics.Web.UI.ListControls" %>
<script runat="server">
	// WebDropDown1 is bound to a DataTable, WebDropDown3 to a list of objects, WebDropDown4 to an XmlDataSource;
	// WebDropDown2 has declared items. The server events write what they got into Log.
	void Page_Load(object sender, EventArgs e)
	{
		if (!IsPostBack)
		{
			DataTable table = new DataTable();
			table.Columns.Add("Code");
			table.Columns.Add("Name");
			foreach (string city in new[] { "BER:Berlin", "PAR:Paris", "ROM:Rome", "OSL:Oslo", "LIS:Lisbon", "VIE:Vienna", "MAD:Madrid" })
				table.Rows.Add(city.Split(':'));
			WebDropDown1.DataSource = table;
			WebDropDown1.DataBind();

			WebDropDown3.DataSource = new List<object> { new { Id = 1, Title = "Red" }, new { Id = 2, Title = "Green" }, new { Id = 3, Title = "Blue" } };
			WebDropDown3.DataBind();
		}
	}

	void Write(string line)
	{
		Log.Text += Server.HtmlEncode(line) + "<br/>";
	}

	static string Texts(List<DropDownItem> items)
	{
		List<string> texts = new List<string>();
		foreach (DropDownItem item in items)
			texts.Add(item.Text);
		return "[" + string.Join(",", texts.ToArray()) + "]";
	}

	void DropDown_ItemBound(object sender, DropDownItemBoundEventArgs e)
	{
		Write("ItemBound " + ((Control)sender).ID + ": " + ((DropDownItem)e.Value).Text + "=" + ((DropDownItem)e.Value).Value);
	}

	void DropDown_ItemsBound(object sender, DropDownItemsBoundEventArgs e)
	{
		Write("ItemsBound " + ((Control)sender).ID + ": " + ((DropDownItemCollection)e.Value).Count);
	}

	void DropDown_ValueChanged(object sender, DropDownValueChangedEventArgs e)
	{
		Write("ValueChanged " + ((Control)sender).ID + ": " + e.OldValue + " -> " + e.NewValue);
	}

	void DropDown_SelectionChanged(object sender, DropDownSelectionChangedEventArgs e)
	{
		Write("SelectionChanged " + ((Control)sender).ID + ": " + Texts((List<DropDownItem>)e.OldSelection) + " -> " + Texts((List<DropDownItem>)e.NewSelection));
	}

	void DropDown_ValueDoesNotExist(object sender, DropDownValueDoesNotExistEventArgs e)
	{
		Write("ValueDoesNotExist " + ((Control)sender).ID + ": " + e.Value);
	}

	void ChangeItems_Click(object sender, EventArgs e)
	{
		DropDownItemCollection items = WebDropDown2.Items;
		items.Insert(0, new DropDownItem("Zero", "z"));
		DropDownItem beta = items.FindItemByValue("B");
		if (beta != null)
			items.Remove(beta);
		Write("Items WebDropDown2: " + items.Count);
	}

	void Show_Click(object sender, EventArgs e)
	{
		List<string> texts = new List<string>();
		foreach (DropDownItem item in WebDropDown2.Items)
			texts.Add(item.Text + "=" + item.Value);
		Write("Show WebDropDown2: " + string.Join(",", texts.ToArray()) + "; value " + WebDropDown2.CurrentValue + "; page " + WebDropDown1.CurrentPageIndex);
	}

	void RemoveFirst_Click(object sender, EventArgs e)
	{
		WebDropDown2.Items.RemoveAt(0);
	}
</script>
<!DOCTYPE html>
<html>
<head runat="server">
	<title>WebDropDown</title>
</head>
<body>
	<form id="form1" runat="server">
		<asp:ScriptManager ID="ScriptManager1" runat="server" />
		<h1>WebDropDown</h1>

		<h2>Bound to a DataTable, with paging</h2>
		<ig:WebDropDown ID="WebDropDown1" runat="server" TextField="Name" ValueField="Code" Width="200px"
			EnablePaging="true" PageSize="3" DropDownContainerMaxHeight="150px"
			OnItemBound="DropDown_ItemBound" OnItemsBound="DropDown_ItemsBound" OnValueChanged="DropDown_ValueChanged"
			OnSelectionChanged="DropDown_SelectionChanged" OnValueDoesNotExist="DropDown_ValueDoesNotExist">
			<PagerSettings PagerMode="NumericFirstLast" FirstPageText="First" LastPageText="Last" />
		</ig:WebDropDown>

		<h2>Declared items</h2>
		<ig:WebDropDown ID="WebDropDown2" runat="server" AutoPostBack="true"
			OnValueChanged="DropDown_ValueChanged" OnSelectionChanged="DropDown_SelectionChanged" OnValueDoesNotExist="DropDown_ValueDoesNotExist">
			<AutoPostBackFlags SelectionChanged="Async" />
			<Items>
				<ig:DropDownItem Text="Alpha" Value="a" CssClass="first" />
				<ig:DropDownItem Text="Beta" Value="b" Selected="true" SelectedCssClass="picked" />
				<ig:DropDownItem Text="Gamma" Value="g" Disabled="true" />
				<ig:DropDownItem Text="Star" Value="s" TemplateId="StarTemplate" />
			</Items>
			<Templates>
				<ig:ItemTemplate TemplateID="StarTemplate" runat="server">
					<Template><b class="star">*<%# DataBinder.Eval(Container, "Item.Text") %>*</b></Template>
				</ig:ItemTemplate>
			</Templates>
		</ig:WebDropDown>

		<h2>Bound to a list of objects, with an item template</h2>
		<ig:WebDropDown ID="WebDropDown3" runat="server" TextField="Title" ValueField="Id" OnItemsBound="DropDown_ItemsBound">
			<ItemTemplate><i class="color"><%# DataBinder.Eval(Container, "Item.Text") %></i></ItemTemplate>
		</ig:WebDropDown>

		<h2>Bound to a data source control</h2>
		<asp:XmlDataSource ID="Shapes" runat="server" XPath="/shapes/shape">
			<Data><shapes><shape name="Circle" code="c" /><shape name="Square" code="q" /></shapes></Data>
		</asp:XmlDataSource>
		<ig:WebDropDown ID="WebDropDown4" runat="server" DataSourceID="Shapes" TextField="name" ValueField="code" OnItemsBound="DropDown_ItemsBound" />

		<p>
			<asp:Button ID="ChangeItems" runat="server" Text="Change items" OnClick="ChangeItems_Click" />
			<asp:Button ID="Show" runat="server" Text="Show" OnClick="Show_Click" />
			<asp:Button ID="RemoveFirst" runat="server" Text="Remove first" OnClick="RemoveFirst_Click" />
		</p>
		<asp:Label ID="Log" runat="server" EnableViewState="false" />
	</form>
</body>
</html>
