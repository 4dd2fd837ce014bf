<%@ Page Language="C#" %>
<script runat="server">
	protected void Page_Init(object sender, EventArgs e)
	{
		// ?sm=1 puts a ScriptManager on the page: the bars render with and without one.
		if (Request.QueryString["sm"] != null)
			form1.Controls.AddAt(0, new ScriptManager { ID = "ScriptManager1" });
	}
</script>
<!DOCTYPE html>
<html>
<head runat="server">
	<title>WebProgressBar</title>
</head>
<body>
	<form id="form1" runat="server">
		<h1>WebProgressBar</h1>
		<ig:WebProgressBar ID="HorizontalBar" runat="server" Value="37" Minimum="0" Maximum="100" SnapInterval="10%" Width="200px" />
		<ig:WebProgressBar ID="VerticalBar" runat="server" Value="30" Minimum="20" Maximum="60" Orientation="Vertical"
			LabelFormatString="{ProgressValue} of {Max}" ToolTipFormatString="{PercentProgress}% done" Height="120px" />
		<asp:Button ID="Submit" runat="server" Text="Post back" />
	</form>
</body>
</html>
