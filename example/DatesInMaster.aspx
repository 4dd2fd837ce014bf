<%@ Page Language="C#" MasterPageFile="~/Dates.master" %>
<%@ Register Assembly="Fensarix.Web.v14.1" Namespace="Infragistics.Web.UI.EditorControls" TagPrefix="ig" %>
<asp:Content ContentPlaceHolderID="Main" runat="server">
	<h1>A WebDatePicker in a master page</h1>
	<ig:WebDatePicker ID="Picker" runat="server" Culture="en-US" />
</asp:Content>
