<%@ Page Language="C#" %>
<%@ Register Assembly="Fensarix.Web.v14.1" Namespace="Infragistics.Web.UI.GridControls" TagPrefix="ig" %>
<!DOCTYPE html>
<html>
<head runat="server">
	<title>WebHierarchicalDataGrid bound by DataSourceID</title>
</head>
<body>
	<form id="form1" runat="server">
		<h1>WebHierarchicalDataGrid bound by DataSourceID</h1>
		<ig:WebHierarchicalDataGrid ID="Grid" runat="server" DataSourceID="CustomerSource" DataKeyFields="CustomerID" />
		<asp:ObjectDataSource ID="CustomerSource" runat="server" TypeName="ExampleData" SelectMethod="Customers" />
		<asp:Button ID="Submit" runat="server" Text="Post back" />
	</form>
</body>
</html>
