/*
 * Renders a splitter as one flex container div. PrepareClientValues runs first: it stamps each
 * pane with its initial size string and bar flags and hands the bot the collapse button images,
 * all before any markup is written. The container's flex-direction is column for Horizontal
 * (stacked panes) and row for Vertical (side by side). The loop writes a bar before every pane but
 * the first, and the client state field goes last, inside the container.
 */
using System;
using System.Globalization;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.LayoutControls
{
	/// <summary>
	/// Writes the HTML of a WebSplitter: its panes side by side (Vertical) or stacked (Horizontal), with a splitter bar
	/// between each two panes. It also gives each pane the size and bar flags the client starts from, and gives the bot
	/// the images of the collapse buttons.
	/// </summary>
	internal class SplitterRenderer : RendererBase
	{
		#region Role indexes

		/// <summary>
		/// Role indexes passed to StyleBot to pick each element's CSS class; the values are used as
		/// they stand.
		/// </summary>
		private const int ControlRole = 0;
		private const int PaneRole = 1;
		private const int VSplitBarRole = 2;
		private const int HSplitBarRole = 5;
		private const int CollapseButtonRole = 12;
		private const int VSplitBarWidthRole = 13;
		private const int HSplitBarHeightRole = 14;

		#endregion

		#region Margin flags

		/// <summary>The pane has a splitter bar before it.</summary>
		internal const int MarginBefore = 1;
		/// <summary>The pane has a splitter bar after it.</summary>
		internal const int MarginAfter = 2;

		#endregion

		private WebSplitter Splitter
		{
			get { return (WebSplitter)this.Control; }
		}

		/// <summary>
		/// Renders the whole splitter.
		/// </summary>
		protected internal override void RenderContents(HtmlTextWriter writer)
		{
			WebSplitter splitter = this.Splitter;
			bool horizontal = splitter.Orientation == Orientation.Horizontal;
			SplitterPaneCollection panes = splitter.Panes;
			this.PrepareClientValues(splitter, horizontal);

			writer.AddAttribute(HtmlTextWriterAttribute.Id, this.ClientID);
			writer.AddAttribute(HtmlTextWriterAttribute.Class, this.StyleBot.GetCssClassAttribute(splitter.CssClass, ControlRole));
			this.AddStandardAttributesToRender(writer);
			writer.AddStyleAttribute(HtmlTextWriterStyle.Display, "flex");
			writer.AddStyleAttribute("flex-direction", horizontal ? "column" : "row");
			LayoutControl.AddUnitStyle(writer, "width", splitter.Width);
			LayoutControl.AddUnitStyle(writer, "height", splitter.Height);
			CssStyleCollection styles = splitter.Attributes.CssStyle;
			// Every key of the control's inline style is copied as is, after the width and height
			// written above.
			foreach (string key in styles.Keys)
				writer.AddStyleAttribute(key, styles[key]);
			writer.RenderBeginTag(HtmlTextWriterTag.Div);

			// With three panes the output is pane0, bar0, pane1, bar1, pane2; bar i sits between
			// panes i and i+1, and zero panes give an empty container.
			for (int i = 0; i < panes.Count; i++)
			{
				if (i > 0)
					this.RenderBar(writer, splitter, panes[i - 1], panes[i], i - 1, horizontal);
				this.RenderPane(writer, splitter, panes[i], i, horizontal);
			}

			this.RenderClientStateField(writer);
			writer.RenderEndTag();
		}

		/// <summary>
		/// Sets the initial size and bar flags of each pane and gives the bot the images of the collapse buttons.
		/// </summary>
		private void PrepareClientValues(WebSplitter splitter, bool horizontal)
		{
			SplitterPaneCollection panes = splitter.Panes;
			int count = panes.Count;
			for (int i = 0; i < count; i++)
			{
				SplitterPane pane = panes[i];
				// A pane with no size gets an empty string; one of 200px gets "200px", written in
				// the invariant culture.
				pane.InitialSize = pane.Size.IsEmpty ? string.Empty : pane.Size.ToString(CultureInfo.InvariantCulture);
				// With three panes the flags are 2 (MarginAfter), 3 (both) and 1 (MarginBefore); a
				// single pane gets 0.
				pane.MarginFlag = (i > 0 ? MarginBefore : 0) | (i < count - 1 ? MarginAfter : 0);
			}
			((SplitterBot)this.RunBot).SaveExtraValues(this.GetCollapseImages(splitter.SplitterBar, horizontal));
		}

		/// <summary>
		/// Returns the images of the two collapse buttons for the client, joined by '|': for the previous pane's button and then
		/// the next pane's, the collapse image, its hover image, the expand image and its hover image.
		/// </summary>
		private string GetCollapseImages(SplitterBar bar, bool horizontal)
		{
			// Gives eight URLs with '|' between them. For Vertical with no URLs set, these are the
			// Left, LeftHover, Right and RightHover images for the previous-pane button, then
			// Right, RightHover, Left and LeftHover for the next-pane button; Horizontal uses Up
			// and Down instead.
			StringBuilder sb = new StringBuilder();
			this.AppendImages(sb, bar.CollapsePreviousPaneButton, horizontal ? "Up" : "Left", horizontal ? "Down" : "Right");
			sb.Append('|');
			this.AppendImages(sb, bar.CollapseNextPaneButton, horizontal ? "Down" : "Right", horizontal ? "Up" : "Left");
			return sb.ToString();
		}

		private void AppendImages(StringBuilder sb, SplitterButton button, string collapseName, string expandName)
		{
			sb.Append(this.GetImage(button.CollapseImageUrl, "igspl_Collapse" + collapseName + ".gif")).Append('|');
			sb.Append(this.GetImage(button.CollapseImageHoverUrl, "igspl_Collapse" + collapseName + "Hover.gif")).Append('|');
			sb.Append(this.GetImage(button.ExpandImageUrl, "igspl_Collapse" + expandName + ".gif")).Append('|');
			sb.Append(this.GetImage(button.ExpandImageHoverUrl, "igspl_Collapse" + expandName + "Hover.gif"));
		}

		private string GetImage(string url, string defaultUrl)
		{
			// Any '|' inside a resolved URL becomes "&pipe;", so the '|' between URLs in the
			// joined string stays unambiguous.
			return this.RunBot.GetRenderImageUrl(url.Length > 0 ? url : defaultUrl).Replace("|", "&pipe;");
		}

		private void RenderPane(HtmlTextWriter writer, WebSplitter splitter, SplitterPane pane, int index, bool horizontal)
		{
			// The role class, merged with the splitter's PaneCssClass, is joined with the pane's
			// own CssClass.
			string cssClass = StyleBot.Join(this.StyleBot.GetCssClassAttribute(splitter.PaneCssClass, PaneRole), pane.CssClass);
			writer.AddAttribute(HtmlTextWriterAttribute.Id, this.ClientID + "_pane" + index.ToString(CultureInfo.InvariantCulture));
			writer.AddAttribute(HtmlTextWriterAttribute.Class, cssClass);
			this.AddXAttribute(writer, ClientAttributeAddress, index.ToString(CultureInfo.InvariantCulture));
			if (pane.ToolTip.Length > 0)
				writer.AddAttribute(HtmlTextWriterAttribute.Title, pane.ToolTip);
			string sizeName = horizontal ? "height" : "width";
			// An unsized pane gets "1 1 auto" and shares the free space. A sized one gets, for
			// example, "0 0 200px", a fixed basis that neither grows nor shrinks. Min and max
			// apply along the orientation: height for Horizontal, width for Vertical.
			writer.AddStyleAttribute("flex", pane.Size.IsEmpty ? "1 1 auto" : "0 0 " + pane.Size.ToString(CultureInfo.InvariantCulture));
			LayoutControl.AddUnitStyle(writer, "min-" + sizeName, pane.MinSize);
			LayoutControl.AddUnitStyle(writer, "max-" + sizeName, pane.MaxSize);
			writer.AddStyleAttribute(HtmlTextWriterStyle.Overflow, "auto");
			if (pane.Collapsed)
				writer.AddStyleAttribute(HtmlTextWriterStyle.Display, "none");
			writer.RenderBeginTag(HtmlTextWriterTag.Div);
			pane.RenderControl(writer);
			writer.RenderEndTag();
		}

		/// <summary>
		/// The bar's class joins the bar role class and the thickness role class, each chosen by
		/// orientation. Its marker is "bar" plus the index of the pane before it.
		/// </summary>
		private void RenderBar(HtmlTextWriter writer, WebSplitter splitter, SplitterPane previous, SplitterPane next, int index, bool horizontal)
		{
			SplitterBar bar = splitter.SplitterBar;
			string cssClass = StyleBot.Join(this.StyleBot.GetCssClassAttribute(bar.CssClass, horizontal ? HSplitBarRole : VSplitBarRole),
				this.StyleBot.GetCssClassAttribute(bar.ThicknessCssClass, horizontal ? HSplitBarHeightRole : VSplitBarWidthRole));
			writer.AddAttribute(HtmlTextWriterAttribute.Class, cssClass);
			this.AddXAttribute(writer, ClientAttributeMarker, "bar" + index.ToString(CultureInfo.InvariantCulture));
			writer.AddStyleAttribute("flex", "0 0 auto");
			writer.RenderBeginTag(HtmlTextWriterTag.Div);
			// The previous pane's button appears only if that pane collapses toward the next pane,
			// and the next pane's only if it collapses toward the previous one, so a bar carries
			// zero, one or two buttons.
			if (previous.CollapsedDirection == CollapseDirection.NextPane)
				this.RenderButton(writer, bar, bar.CollapsePreviousPaneButton, previous.Collapsed, "prev", horizontal ? "Up" : "Left", horizontal ? "Down" : "Right");
			if (next.CollapsedDirection == CollapseDirection.PreviousPane)
				this.RenderButton(writer, bar, bar.CollapseNextPaneButton, next.Collapsed, "next", horizontal ? "Down" : "Right", horizontal ? "Up" : "Left");
			writer.RenderEndTag();
		}

		private void RenderButton(HtmlTextWriter writer, SplitterBar bar, SplitterButton button, bool collapsed, string marker, string collapseName, string expandName)
		{
			// A collapsed pane shows the expand image and alt text, an open one the collapse pair;
			// an alt text of "[Default]" becomes "Expand" or "Collapse".
			string url = collapsed
				? this.GetImage(button.ExpandImageUrl, "igspl_Collapse" + expandName + ".gif")
				: this.GetImage(button.CollapseImageUrl, "igspl_Collapse" + collapseName + ".gif");
			string altText = collapsed ? button.ExpandAltText : button.CollapseAltText;
			if (altText == "[Default]")
				altText = collapsed ? "Expand" : "Collapse";
			writer.AddAttribute(HtmlTextWriterAttribute.Class, this.StyleBot.GetCssClassAttribute(bar.CollapseButtonCssClass, CollapseButtonRole));
			writer.AddAttribute(HtmlTextWriterAttribute.Src, url);
			writer.AddAttribute(HtmlTextWriterAttribute.Alt, altText);
			this.AddXAttribute(writer, ClientAttributeMarker, marker);
			writer.RenderBeginTag(HtmlTextWriterTag.Img);
			writer.RenderEndTag();
		}
	}
}
