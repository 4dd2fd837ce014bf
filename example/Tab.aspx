<%@ Page Language="C#" %>
<%@ Register Assembly="Fensarix.Web.v14.1" Namespace="Infragistics.Web.UI.LayoutControls" TagPrefix="ig" %>
<!DOCTYPE html>
<script runat="server">
	class LabelTemplate : ITemplate
	{
		readonly string text;

		public LabelTemplate(string text)
		{
			this.text = text;
		}

		public void InstantiateIn(Control container)
		{
			container.Controls.Add(new Label { Text = text });
		}
	}

	void Tab_SelectedIndexChanged(object sender, TabSelectedIndexChangedEventArgs e)
	{
		Result.Text += "SelectedIndexChanged " + e.OldIndex + " to " + e.NewIndex + ";";
	}

	void Tab_TabAdded(object sender, TabItemEventArgs e)
	{
		Result.Text += "TabAdded " + e.TabItem.Text + ";";
	}

	void Tab_TabClosed(object sender, TabItemEventArgs e)
	{
		Result.Text += "TabClosed " + e.TabItem.Text + ";";
	}

	void Tab_TabMoved(object sender, TabItemEventArgs e)
	{
		Result.Text += "TabMoved " + e.TabItem.Text + " to " + e.TabItem.VisibleIndex + ";";
	}

	void AddTab_Click(object sender, EventArgs e)
	{
		ContentTabItem item = new ContentTabItem();
		item.Text = "Added in code";
		item.Template = new LabelTemplate("Template added in code");
		Tab1.Tabs.Add(item);
	}

	void UserControl_Click(object sender, EventArgs e)
	{
		Tab1.Tabs[0].UserControlUrl = "~/TabContent.ascx";
	}

	protected override void OnPreRender(EventArgs e)
	{
		base.OnPreRender(e);
		string tabs = "";
		foreach (ContentTabItem item in Tab1.Tabs)
			tabs += (tabs.Length > 0 ? "," : "") + item.Text;
		State.Text = "Tabs " + tabs + "; selected " + Tab1.SelectedIndex;
	}
</script>
<html>
<head runat="server">
	<title>WebTab</title>
</head>
<body>
	<form id="form1" runat="server">
		<asp:ScriptManager ID="ScriptManager1" runat="server" />
		<ig:WebTab ID="Tab1" runat="server" Width="500px" Height="200px"
			OnSelectedIndexChanged="Tab_SelectedIndexChanged" OnTabAdded="Tab_TabAdded" OnTabClosed="Tab_TabClosed" OnTabMoved="Tab_TabMoved">
			<Tabs>
				<ig:ContentTabItem runat="server" Text="Template" ImageUrl="~/images/tab.gif" ImageAltText="icon">
					<Template>
						<asp:Label ID="TemplateLabel" runat="server" Text="From the template" />
					</Template>
				</ig:ContentTabItem>
				<ig:ContentTabItem runat="server" Text="User control" UserControlUrl="~/TabContent.ascx" EnableCloseButton="True">
					<TabCssClasses CssClass="ownTab" ImageCssClass="ownImage" />
				</ig:ContentTabItem>
				<ig:ContentTabItem runat="server" Text="Hidden" Hidden="true">
					<Template>
						<asp:Label ID="HiddenLabel" runat="server" Text="Hidden content" />
					</Template>
				</ig:ContentTabItem>
			</Tabs>
			<AddNewTabItem Enabled="true" Text="+" />
			<TabItemCssClasses SelectedCssClass="mySelected" />
			<AutoPostBackFlags SelectedIndexChanged="On" TabClosed="On" />
		</ig:WebTab>
		<asp:Button ID="AddTabButton" runat="server" Text="Add a tab" OnClick="AddTab_Click" />
		<asp:Button ID="UserControlButton" runat="server" Text="User control in the first tab" OnClick="UserControl_Click" />
		<p><asp:Label ID="Result" runat="server" EnableViewState="false" /></p>
		<p><asp:Label ID="State" runat="server" EnableViewState="false" /></p>
	</form>
</body>
</html>
