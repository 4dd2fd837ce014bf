<%@ Page Language="C#" %>
<!DOCTYPE html>
<html>
<head runat="server">
	<title>Fensarix.Web examples</title>
</head>
<body>
	<form id="form1" runat="server">
		<asp:ScriptManager ID="ScriptManager1" runat="server" />
		<h1>Fensarix.Web examples</h1>
		<ul>
		<% foreach (string file in System.IO.Directory.GetFiles(Server.MapPath("~/"), "*.aspx")) {
			string name = System.IO.Path.GetFileName(file);
			if (name != "Default.aspx") { %>
			<li><a href="<%= name %>"><%= System.IO.Path.GetFileNameWithoutExtension(name) %></a></li>
		<% } } %>
		</ul>
	</form>
</body>
</html>
