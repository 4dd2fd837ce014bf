<%@ Page Language="C#" %>
<%@ Register Assembly="Fensarix.Web.v14.1" Namespace="Infragistics.Web.UI.EditorControls" TagPrefix="ig" %>
<%@ Register Assembly="Fensarix.Web.v14.1" Namespace="Infragistics.Web.UI.ListControls" TagPrefix="ig" %>
<%@ Import Namespace="System.Globalization" %>
<%@ Import Namespace="System.IO" %>
<%@ Import Namespace="System.Linq" %>
<%@ Import Namespace="Infragistics.Web.UI.EditorControls" %>
<%@ Import Namespace="Infragistics.Web.UI.ListControls" %>
<script runat="server">
	protected void Page_Load(object sender, EventArgs e)
	{
		// The viewer is bound once to the placeholder images of ~/images; its items live in view state after that.
		if (!IsPostBack)
		{
			Viewer.DataSource = Directory.GetFiles(Server.MapPath("~/images"), "*.png").OrderBy(f => f)
				.Select(f => new { Url = "~/images/" + Path.GetFileName(f), Name = Path.GetFileNameWithoutExtension(f), Tip = "Placeholder " + Path.GetFileName(f) })
				.ToList();
			Viewer.DataBind();
		}
		StringWriter text = new StringWriter();
		new Infragistics.Web.UI.ImageManager(ResolveUrl("~/images/"), new[] { "blank1.png", "blank2.png" }, new System.Collections.Generic.List<string> { "blank3.png" })
			.RenderImages(new HtmlTextWriter(text), "Preload");
		PreloadImages.Text = text.ToString();
	}

	static string N(double value)
	{
		return value.ToString(CultureInfo.InvariantCulture);
	}

	void Slider_ValueChanged(object sender, SliderValueChangedEventArgs e)
	{
		Events.Text += "ValueChanged " + N(e.OldValue) + "->" + N(e.NewValue) + ";";
	}

	void Rating_Rated(object sender, RatingRatedEventArgs e)
	{
		Events.Text += "Rated " + N(e.OldValue) + "->" + N(e.NewValue) + " Value=" + N(Rating.Value) + ";";
	}

	void Viewer_ItemBound(object sender, ImageItemEventArgs e)
	{
		Events.Text += "ItemBound " + e.Item.AltText + ";";
	}

	void Viewer_SelectedIndexChanged(object sender, EventArgs e)
	{
		Events.Text += "SelectedIndexChanged " + Viewer.SelectedIndex + " " + (Viewer.SelectedItem == null ? "none" : Viewer.SelectedItem.AltText) + ";";
	}
</script>
<!DOCTYPE html>
<html>
<head runat="server">
	<title>WebSlider, WebRating, WebImageViewer</title>
</head>
<body>
	<form id="form1" runat="server">
		<asp:ScriptManager ID="ScriptManager1" runat="server" />
		<h1>WebSlider, WebRating, WebImageViewer</h1>
		<ig:WebSlider ID="Slider" runat="server" MinValue="0" MaxValue="100" Value="40" OnValueChanged="Slider_ValueChanged">
			<Tickmarks NumberOfMajorTickmarks="3" NumberOfMinorTickmarks="1" NumberOfLabels="3" LabelFormatString="{0} %" CustomLabelsText="Low

High">
				<CssClasses TickmarkMajorBottomCssClass="major" TickmarkMinorBottomCssClass="minor" TickmarkLastBottomCssClass="last" LabelBottomCssClass="label" />
			</Tickmarks>
			<Track>
				<CssClasses TrackCssClass="track" FillCssClass="fill" />
			</Track>
			<ValueLabel Location="Float" Format="{0:0.0}" CssClass="value" FloatCssClass="float" />
			<AutoPostBackFlags ValueChanged="On" />
		</ig:WebSlider>
		<ig:WebSlider ID="VerticalSlider" runat="server" Orientation="Vertical" MinValue="0" MaxValue="50" Value="15" OnValueChanged="Slider_ValueChanged">
			<Tickmarks FirstTickmarkValue="10" LastTickmarkValue="20" NumberOfMajorTickmarks="2" NumberOfMinorTickmarks="0" NumberOfLabels="2"
				Location="TopOrLeft" LabelLocation="TopOrLeft" LabelFormatString="N1" />
		</ig:WebSlider>
		<ig:WebRating ID="Rating" runat="server" Value="2" ItemCount="5" OnRated="Rating_Rated">
			<RatingImage ImageCssClass="star" SelectedImageCssClass="star-on" />
			<AutoPostBackFlags Rated="On" />
		</ig:WebRating>
		<ig:WebRating ID="CustomRating" runat="server" Value="6" Orientation="Vertical" FillDirection="BottomToTop">
			<CustomImages>
				<ig:RatingImageItem ImageCssClass="c" SelectedImageCssClass="c-on" />
				<ig:RatingImageItem ImageCssClass="c" SelectedImageCssClass="c-on" />
				<ig:RatingImageItem ImageCssClass="c" SelectedImageCssClass="c-on" />
				<ig:RatingImageItem ImageCssClass="c" SelectedImageCssClass="c-on" Value="10" />
			</CustomImages>
		</ig:WebRating>
		<ig:WebImageViewer ID="Viewer" runat="server" OnItemBound="Viewer_ItemBound" OnSelectedIndexChanged="Viewer_SelectedIndexChanged">
			<ImageItemBinding ImageUrlField="Url" AltTextField="Name" ToolTipField="Tip" />
			<AjaxIndicator Text="Loading images" BlockArea="Control" RelativeToControl="True" />
		</ig:WebImageViewer>
		<ig:WebImageViewer ID="DeclaredViewer" runat="server">
			<Items><ig:ImageItem ImageUrl="~/images/blank1.png" AltText="declared1" /></Items>
		</ig:WebImageViewer>
		<ig:WebImageViewer ID="SourceViewer" runat="server" DataSourceID="ImageSource" OnItemBound="Viewer_ItemBound">
			<ImageItemBinding ImageUrlField="Url" AltTextField="Name" />
		</ig:WebImageViewer>
		<asp:ObjectDataSource ID="ImageSource" runat="server" TypeName="ExampleData" SelectMethod="Images" />
		<asp:Literal ID="PreloadImages" runat="server" EnableViewState="false" />
		<p>Events: <asp:Label ID="Events" runat="server" EnableViewState="false" /></p>
		<asp:Button ID="Submit" runat="server" Text="Post back" />
	</form>
</body>
</html>
