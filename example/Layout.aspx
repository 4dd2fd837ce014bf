<%@ Page Language="C#" %>
<%@ Register Assembly="Fensarix.Web.v14.1" Namespace="Infragistics.Web.UI.LayoutControls" TagPrefix="ig" %>
<!DOCTYPE html>
<script runat="server">
	void Dialog_Moved(object sender, DialogWindowMovedEventArgs e)
	{
		Result.Text += "Moved " + e.OldLeft + "," + e.OldTop + " to " + e.NewLeft + "," + e.NewTop + ";";
	}

	void Dialog_Resized(object sender, DialogWindowResizedEventArgs e)
	{
		Result.Text += "Resized " + e.OldWidth + "x" + e.OldHeight + " to " + e.NewWidth + "x" + e.NewHeight + ";";
	}

	void Dialog_StateChanged(object sender, DialogWindowStateChangedEventArgs e)
	{
		Result.Text += "StateChanged " + e.OldState + " to " + e.NewState + ";";
	}

	void Splitter_Collapsed(object sender, SplitterPaneCollapsedEventArgs e)
	{
		Result.Text += "Collapsed " + Splitter1.Panes.IndexOf(e.Pane) + ";";
	}

	void Splitter_Expanded(object sender, SplitterPaneExpandedEventArgs e)
	{
		Result.Text += "Expanded " + Splitter1.Panes.IndexOf(e.Pane) + ";";
	}

	void Splitter_SizeChanged(object sender, SplitterPaneSizeChangedEventArgs e)
	{
		Result.Text += "SizeChanged " + Splitter1.Panes.IndexOf(e.Pane) + " " + e.Pane.Size + ";";
	}

	void Splitter_BarPositionChanged(object sender, SplitterBarPositionChangedEventArgs e)
	{
		Result.Text += "BarPosition " + Splitter1.Panes.IndexOf(e.PreviousPane) + ":" + Splitter1.Panes.IndexOf(e.NextPane) + ";";
	}

	protected override void OnInit(EventArgs e)
	{
		base.OnInit(e);
		if (Request.QueryString["horizontal"] != null)
			Splitter1.Orientation = Orientation.Horizontal;
	}

	protected override void OnPreRender(EventArgs e)
	{
		base.OnPreRender(e);
		State.Text = "Dialog " + Dialog1.WindowState + " at " + Dialog1.Left + "," + Dialog1.Top + " size " + Dialog1.Width + "x" + Dialog1.Height
			+ "; panes " + Splitter1.Panes[0].Size + (Splitter1.Panes[0].Collapsed ? " collapsed" : "") + "," + Splitter1.Panes[1].Size + (Splitter1.Panes[1].Collapsed ? " collapsed" : "");
	}
</script>
<html>
<head runat="server">
	<title>WebDialogWindow and WebSplitter</title>
</head>
<body>
	<form id="form1" runat="server">
		<asp:ScriptManager ID="ScriptManager1" runat="server" />
		<ig:WebDialogWindow ID="Dialog1" runat="server" Width="400px" Height="300px" Left="50px" Top="60px" Modal="true"
			OnMoved="Dialog_Moved" OnResized="Dialog_Resized" OnStateChanged="Dialog_StateChanged">
			<Header CaptionText="A dialog" MaximizeBox="true" />
			<ContentPane>
				<Template>
					<asp:Label ID="DialogLabel" runat="server" Text="Inside the dialog" />
				</Template>
			</ContentPane>
			<Resizer Enabled="true" MinWidth="100" MaxHeight="600" />
		</ig:WebDialogWindow>
		<ig:WebSplitter ID="Splitter1" runat="server" Width="600px" Height="200px"
			OnCollapsed="Splitter_Collapsed" OnExpanded="Splitter_Expanded"
			OnSplitterPaneSizeChanged="Splitter_SizeChanged" OnSplitterBarPositionChanged="Splitter_BarPositionChanged">
			<Panes>
				<ig:SplitterPane runat="server" Size="200px" MinSize="50px" MaxSize="400px" CollapsedDirection="NextPane">
					<Template>
						<asp:Label ID="LeftLabel" runat="server" Text="Left pane" />
					</Template>
				</ig:SplitterPane>
				<ig:SplitterPane runat="server">
					<Template>
						<asp:Label ID="RightLabel" runat="server" Text="Right pane" />
					</Template>
				</ig:SplitterPane>
			</Panes>
		</ig:WebSplitter>
		<p><asp:Label ID="Result" runat="server" EnableViewState="false" /></p>
		<p><asp:Label ID="State" runat="server" EnableViewState="false" /></p>
	</form>
</body>
</html>
