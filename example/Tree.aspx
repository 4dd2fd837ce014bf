<%@ Page Language="C#" %>
<%@ Register Assembly="Fensarix.Web.v14.1" Namespace="Infragistics.Web.UI.NavigationControls" TagPrefix="ig" %>
<%@ Register Assembly="Fensarix.Web.v14.1" Namespace="Infragistics.Web.UI.Framework" TagPrefix="igf" %>
<script runat="server">
	void Write(string text)
	{
		Result.Text += text + ";";
	}

	string Names(System.Collections.Generic.List<DataTreeNode> nodes)
	{
		System.Collections.Generic.List<string> names = new System.Collections.Generic.List<string>();
		foreach (DataTreeNode node in nodes)
			names.Add(node.Text);
		return string.Join(",", names.ToArray());
	}

	void Tree_NodeClick(object sender, DataTreeNodeClickEventArgs e) { Write("NodeClick " + e.Node.Text + " " + e.Button); }
	void Tree_SelectionChanged(object sender, DataTreeSelectionEventArgs e) { Write("SelectionChanged " + Names(e.OldSelectedNodes) + ">" + Names(e.NewSelectedNodes)); }
	void Tree_NodeExpanded(object sender, DataTreeNodeEventArgs e) { Write("NodeExpanded " + e.Node.Text); }
	void Tree_NodeCollapsed(object sender, DataTreeNodeEventArgs e) { Write("NodeCollapsed " + e.Node.Text); }
	void Tree_CheckBoxSelectionChanged(object sender, DataTreeCheckBoxSelectionEventArgs e) { Write("Checked " + Names(e.OldCheckedNodes) + ">" + Names(e.NewCheckedNodes)); }
	void Tree_NodeEditingTextChanged(object sender, DataTreeNodeEventArgs e) { Write("TextChanged " + e.Node.Text); }
	void Tree_NodeDropped(object sender, DataTreeNodeDroppedEventArgs e)
	{
		Write("NodeDropped " + Names(e.SourceNodes) + " " + e.DragDropEffect + " " + e.DragDropPoint + " " + e.DestNode.Text + " [" + e.DestNode.GetFullPath("/") + "/" + Names(e.DestNode.Nodes.Count > 0 ? new System.Collections.Generic.List<DataTreeNode>(new DataTreeNode[] { e.DestNode.Nodes[e.DestNode.Nodes.Count - 1] }) : new System.Collections.Generic.List<DataTreeNode>()) + "]");
	}

	void BoundTree_NodeBound(object sender, DataTreeNodeEventArgs e) { Write("Bound " + e.Node.Level + ":" + e.Node.Text); }
	void SiteTree_NodeBound(object sender, DataTreeNodeEventArgs e) { Write("Site " + e.Node.Level + ":" + e.Node.Text + " " + e.Node.NavigateUrl); }

	// Job 4: the node API on a tree made in code.
	void Api_Click(object sender, EventArgs e)
	{
		WebDataTree tree = new WebDataTree { ID = "CodeTree", EnableSingleBranchExpand = true };
		ApiHolder.Controls.Add(tree);
		DataTreeNode a = tree.Nodes.Add("A", "ka");
		DataTreeNode b = tree.Nodes.Add("B", "kb");
		tree.Nodes.Insert(0, new DataTreeNode { Text = "Z", Value = "vz" });
		tree.Nodes.Move(b, 0);
		Write("Order " + tree.Nodes[0].Text + tree.Nodes[1].Text + tree.Nodes[2].Text);
		DataTreeNode a1 = a.Nodes.Add("A1");
		DataTreeNode a2 = a.Nodes.Add("A2");
		a1.CheckState = CheckBoxState.Checked;
		a2.Nodes.Add("A2x");
		b.Nodes.Add("B1");
		Write("Find " + tree.Nodes.FindNodeByText("A2x").GetFullPath("/") + " " + tree.Nodes.FindNodeByValue("vz").Text + " " + tree.Nodes.FindNodeByKey("kb").Text);
		a.Expanded = true;
		b.Expanded = true;
		Write("SingleBranch " + a.Expanded + " " + b.Expanded);
		a.ExpandChildren();
		Write("ExpandChildren " + a2.Expanded);
		a.CollapseChildren();
		Write("CollapseChildren " + a.Expanded + " " + a2.Expanded);
		a2.Remove();
		Write("Remove " + a.Nodes.Count + " " + a.CheckState);
		tree.Nodes.Remove(tree.Nodes.FindNodeByText("Z"));
		Write("Roots " + tree.Nodes.Count);
	}
</script>
<!DOCTYPE html>
<html>
<head runat="server">
	<title>WebDataTree</title>
</head>
<body>
	<form id="form1" runat="server">
		<h1>WebDataTree</h1>
		<ig:WebDataTree ID="Tree1" runat="server" CheckBoxMode="BiState" SelectionType="Single" EnableSingleBranchExpand="true"
			OnNodeClick="Tree_NodeClick" OnSelectionChanged="Tree_SelectionChanged" OnNodeExpanded="Tree_NodeExpanded"
			OnNodeCollapsed="Tree_NodeCollapsed" OnCheckBoxSelectionChanged="Tree_CheckBoxSelectionChanged"
			OnNodeEditingTextChanged="Tree_NodeEditingTextChanged" OnNodeDropped="Tree_NodeDropped">
			<AutoPostBackFlags NodeClick="On" SelectionChanged="On" NodeExpanded="On" NodeCollapsed="Off"
				CheckBoxSelectionChanged="On" NodeEditingTextChanged="On" NodeDropped="On" />
			<NodeSettings CssClass="node" SelectedCssClass="sel" HolderCssClass="holder" GroupCssClass="grp" NodeParentCssClass="parent"
				LeafNodeImageUrl="~/leaf.png" ParentNodeImageUrl="~/folder.png" NavigateUrl="~/Default.aspx" Target="_blank" />
			<Templates>
				<igf:ItemTemplate TemplateID="Boxed" runat="server">
					<Template><b class="boxed">boxed</b></Template>
				</igf:ItemTemplate>
			</Templates>
			<Nodes>
				<ig:DataTreeNode Text="Animals" Value="animals" Expanded="true">
					<Nodes>
						<ig:DataTreeNode Text="Cat" NavigateUrl="http://example.com/cat" Target="_self" CheckState="Checked" />
						<ig:DataTreeNode Text="Dog" ImageUrl="~/dog.png" ImageToolTip="A dog" CssClass="dog" />
					</Nodes>
				</ig:DataTreeNode>
				<ig:DataTreeNode Text="Plants" Value="plants">
					<Nodes>
						<ig:DataTreeNode Text="Fern" />
					</Nodes>
				</ig:DataTreeNode>
				<ig:DataTreeNode Text="Rocks" TemplateId="Boxed" />
			</Nodes>
		</ig:WebDataTree>
		<asp:XmlDataSource ID="BooksSource" runat="server" DataFile="~/Books.xml" XPath="/Catalog/Genre" />
		<ig:WebDataTree ID="BoundTree" runat="server" DataSourceID="BooksSource" InitialExpandDepth="1" MaxDataBindDepth="1" OnNodeBound="BoundTree_NodeBound">
			<DataBindings>
				<ig:DataTreeNodeBinding DataMember="Genre" TextField="name" ValueField="id" />
				<ig:DataTreeNodeBinding DataMember="Book" TextField="title" TextFormatString="Book: {0}" NavigateUrlFields="isbn,title"
					NavigateUrlFormatString="http://example.com/book?isbn={0}&amp;t={1}" ImageUrlField="cover" />
			</DataBindings>
		</ig:WebDataTree>
		<asp:SiteMapDataSource ID="SiteSource" runat="server" />
		<ig:WebDataTree ID="SiteTree" runat="server" DataSourceID="SiteSource" OnNodeBound="SiteTree_NodeBound">
			<DataBindings>
				<ig:DataTreeNodeBinding DataMember="SiteMapNode" TextField="Title" NavigateUrlFields="Url" ToolTipField="Description" />
			</DataBindings>
		</ig:WebDataTree>
		<ig:WebDataTree ID="TemplateTree" runat="server">
			<ItemTemplate><i class="tpl"><%# ((DataTreeNode)Container.Item).Text.ToUpper() %></i></ItemTemplate>
			<Nodes>
				<ig:DataTreeNode Text="one" />
			</Nodes>
		</ig:WebDataTree>
		<asp:PlaceHolder ID="ApiHolder" runat="server" />
		<asp:Button ID="Api" runat="server" Text="Node API" OnClick="Api_Click" />
		<asp:Button ID="Submit" runat="server" Text="Post back" />
		<p><asp:Label ID="Result" runat="server" EnableViewState="false" /></p>
	</form>
</body>
</html>
