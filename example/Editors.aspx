<%@ Page Language="C#" %>
<%@ Register Assembly="Fensarix.Web.v14.1" Namespace="Infragistics.Web.UI.EditorControls" TagPrefix="ig" %>
<script runat="server">
	protected void Page_Init(object sender, EventArgs e)
	{
		// ?sm=1 puts a ScriptManager on the page: the editors then write their client state into $create.
		if (Request.QueryString["sm"] != null)
			form1.Controls.AddAt(0, new ScriptManager { ID = "ScriptManager1" });
	}

	protected void Page_Load(object sender, EventArgs e)
	{
		if (!IsPostBack)
		{
			TextEditorButtons list = Colors.Buttons;
			list.InsertListValueAtIndex(1, "x|y");
			list.SetListValueAtIndex(0, "uno");
			list.RemoveListValue("two");
		}
		Lists.Text = Server.HtmlEncode(Colors.Buttons.ListOfValues + " [1]=" + Colors.Buttons.GetListValueAtIndex(1)
			+ " [2]=" + Colors.Buttons.GetListValueAtIndex(2) + " [3]=" + Colors.Buttons.GetListValueAtIndex(3));
	}

	void Log(string line)
	{
		Events.Text += Server.HtmlEncode(line) + "<br />";
	}

	string Show(object value)
	{
		return value == null ? "null" : value is double ? ((double)value).ToString("R", System.Globalization.CultureInfo.InvariantCulture) : value.ToString();
	}

	protected void Changed(object sender, TextEditorValueChangedEventArgs e)
	{
		Log(((Control)sender).ID + " ValueChanged: " + Show(e.OldValue) + " -> " + Show(e.NewValue));
	}

	protected void TextChanged(object sender, EventArgs e)
	{
		Log(((Control)sender).ID + " TextChanged: " + ((WebTextEditor)sender).Text);
	}

	protected void EnterKey(object sender, EventArgs e)
	{
		Log(((Control)sender).ID + " EnterKeyPress");
	}

	protected void CustomButton(object sender, EventArgs e)
	{
		Log(((Control)sender).ID + " CustomButtonClick");
	}

	protected void InvalidMask(object sender, EventArgs e)
	{
		WebMaskEditor mask = (WebMaskEditor)sender;
		Log(mask.ID + " InvalidValue: Text=" + mask.Text + " Value=" + mask.Value + " Filled=" + mask.IsRequiredMaskFilled());
	}

	protected void InvalidNumber(object sender, InvalidNumberEventArgs e)
	{
		Log(((Control)sender).ID + " InvalidNumber: " + e.Text + " " + e.Type + " suggested " + Show(e.SuggestedValue) + ", Value=" + Show(((WebNumericEditor)sender).Value));
	}
</script>
<!DOCTYPE html>
<html>
<head runat="server">
	<title>Editors</title>
</head>
<body>
	<form id="form1" runat="server">
		<h1>Editors</h1>
		<p>Text: <ig:WebTextEditor ID="Name" runat="server" NullText="Your name" MaxLength="20" CssClass="name" NullTextCssClass="empty"
			OnValueChanged="Changed" OnTextChanged="TextChanged" OnEnterKeyPress="EnterKey" OnCustomButtonClick="CustomButton">
			<Buttons CustomButtonDisplay="OnRight" SpinButtonsDisplay="OnRight" ListOfValues="red|green|blue" />
		</ig:WebTextEditor></p>
		<p>Colors: <ig:WebTextEditor ID="Colors" runat="server" Text="one">
			<Buttons SpinButtonsDisplay="OnRight" ListOfValues="one|two|th&amp;pipe;ree" />
		</ig:WebTextEditor> <asp:Label ID="Lists" runat="server" EnableViewState="false" /></p>
		<p>Code: <ig:WebTextEditor ID="Code" runat="server" ReadOnly="true" Text="A1" OnValueChanged="Changed" /></p>
		<p>Notes: <ig:WebTextEditor ID="Notes" runat="server" TextMode="MultiLine" Text="first line" OnValueChanged="Changed">
			<MultiLine Rows="3" Columns="30" Wrap="false" Overflow="Scroll" />
		</ig:WebTextEditor></p>
		<p>Password: <ig:WebTextEditor ID="Secret" runat="server" TextMode="Password" OnValueChanged="Changed" /></p>
		<p>Phone: <ig:WebMaskEditor ID="Phone" runat="server" InputMask="(000) 000-0000" OnValueChanged="Changed" OnInvalidValue="InvalidMask" /></p>
		<p>Number (0..100): <ig:WebNumericEditor ID="Number" runat="server" MinValue="0" MaxValue="100" Value="50" Culture="en-US"
			OnValueChanged="Changed" OnInvalidNumber="InvalidNumber" /></p>
		<p>Percent: <ig:WebPercentEditor ID="Percent" runat="server" Value="0.25" MaxDecimalPlaces="1" Culture="en-US"
			OnValueChanged="Changed" OnInvalidNumber="InvalidNumber" /></p>
		<asp:Button ID="Submit" runat="server" Text="Post back" />
		<p><asp:Label ID="Events" runat="server" EnableViewState="false" /></p>
	</form>
</body>
</html>
