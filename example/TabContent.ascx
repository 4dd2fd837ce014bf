<%@ Control Language="C#" %>
<asp:Label ID="UserControlLabel" runat="server" Text="From the user control" />
