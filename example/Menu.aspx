<%@ Page Language="C#" %>
<%@ Register Assembly="Fensarix.Web.v14.1" Namespace="Infragistics.Web.UI.NavigationControls" TagPrefix="ig" %>
<script runat="server">
	void Write(string text)
	{
		Result.Text += text + ";";
	}

	void Bar_ItemClick(object sender, ExplorerBarItemClickEventArgs e) { Write("ItemClick " + e.Item.Text + " " + e.ItemType); }
	void Bar_ItemSelected(object sender, ExplorerBarItemSelectedEventArgs e) { Write("ItemSelected " + (e.OldSelectedItem == null ? "" : e.OldSelectedItem.Text) + ">" + e.NewSelectedItem.Text + " " + e.ItemType); }
	void BoundBar_GroupBound(object sender, ExplorerBarGroupEventArgs e) { Write("GroupBound " + e.ExplorerBarGroup.Text); }
	void BoundBar_ItemBound(object sender, ExplorerBarItemEventArgs e) { Write("ItemBound " + e.ExplorerBarItem.Text); }
	void Menu_ItemBound(object sender, DataMenuItemEventArgs e) { Write("MenuItemBound " + e.Item.Text); }
	void Menu_ItemClick(object sender, DataMenuItemEventArgs e) { Write("MenuItemClick " + e.Item.Text); }
	void Menu_ItemSelected(object sender, DataMenuItemEventArgs e) { Write("MenuItemSelected " + e.Item.Text + " " + ((WebDataMenu)sender).SelectedItem.Text); }

	void Page_Load(object sender, EventArgs e)
	{
		DataMenuGroupSettings group = Menu.Items[0].GroupSettings;
		group.Width = Unit.Pixel(120);
		group.OffsetX = 4;
		group.ExpandDirection = ExpandDirection.Right;
	}

	// Groups and items added in code, found by value.
	void AddGroup_Click(object sender, EventArgs e)
	{
		ExplorerBarGroup group = Bar.Groups.Add("Code group", "cg");
		group.Items.Add("Code item", "ci");
		Write("FromValue " + Bar.Groups.FromValue("ci").Text + " " + Bar.Groups.FromValue("mail").Text + " " + Bar.Groups.Count);
	}
</script>
<!DOCTYPE html>
<html>
<head runat="server">
	<title>WebExplorerBar and WebDataMenu</title>
</head>
<body>
	<form id="form1" runat="server">
		<h1>WebExplorerBar and WebDataMenu</h1>
		<ig:WebExplorerBar ID="Bar" runat="server" Width="250px" GroupExpandBehavior="SingleExpanded" ItemIndent="15"
			OnItemClick="Bar_ItemClick" OnItemSelected="Bar_ItemSelected">
			<AutoPostBackFlags ItemClick="On" ItemSelected="On" />
			<Groups>
				<ig:ExplorerBarGroup Text="Mail" Value="mail" ImageUrl="~/mail.png" Expanded="true">
					<Items>
						<ig:ExplorerBarItem Text="Inbox" Value="inbox" NavigateUrl="~/Default.aspx" />
						<ig:ExplorerBarItem Text="Sent" Value="sent" />
					</Items>
				</ig:ExplorerBarGroup>
				<ig:ExplorerBarGroup Text="Tasks" Value="tasks" Expanded="true">
					<Items>
						<ig:ExplorerBarItem Text="Today" Value="today" />
					</Items>
				</ig:ExplorerBarGroup>
			</Groups>
		</ig:WebExplorerBar>
		<asp:XmlDataSource ID="BooksSource" runat="server" DataFile="~/Books.xml" XPath="/Catalog/Genre" />
		<ig:WebExplorerBar ID="BoundBar" runat="server" DataSourceID="BooksSource" OnGroupBound="BoundBar_GroupBound" OnItemBound="BoundBar_ItemBound">
			<DataBindings>
				<ig:ExplorerBarItemBinding Depth="0" TextField="name" ValueField="id" />
				<ig:ExplorerBarItemBinding Depth="1" TextField="title" NavigateUrlField="isbn" />
			</DataBindings>
		</ig:WebExplorerBar>
		<ig:WebDataMenu ID="BoundMenu" runat="server" DataSourceID="BooksSource" OnItemBound="Menu_ItemBound">
			<GroupSettings Orientation="Horizontal" />
			<DataBindings>
				<ig:DataMenuItemBinding DataMember="Genre" TextField="name" />
				<ig:DataMenuItemBinding DataMember="Book" TextField="title" ImageUrlField="cover" NavigateUrlFields="isbn" NavigateUrlFormatString="http://example.com/book?isbn={0}" />
			</DataBindings>
		</ig:WebDataMenu>
		<ig:WebDataMenu ID="Menu" runat="server" OnItemClick="Menu_ItemClick" OnItemSelected="Menu_ItemSelected">
			<AutoPostBackFlags ItemSelected="On" />
			<ItemSettings CssClass="mi" SelectedCssClass="chosen" />
			<Items>
				<ig:DataMenuItem Text="File" ImageUrl="~/file.png">
					<Items>
						<ig:DataMenuItem Text="Open" NavigateUrl="~/Default.aspx" Target="_blank" />
						<ig:DataMenuItem IsSeparator="true" />
						<ig:DataMenuItem Text="Close" />
					</Items>
				</ig:DataMenuItem>
				<ig:DataMenuItem Text="Help">
					<Template><em class="help">Help me</em></Template>
				</ig:DataMenuItem>
			</Items>
		</ig:WebDataMenu>
		<asp:Button ID="AddGroup" runat="server" Text="Add group" OnClick="AddGroup_Click" />
		<asp:Button ID="Submit" runat="server" Text="Post back" />
		<p><asp:Label ID="Result" runat="server" EnableViewState="false" /></p>
	</form>
</body>
</html>
