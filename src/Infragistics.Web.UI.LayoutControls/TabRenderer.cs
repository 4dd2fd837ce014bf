/*
 * Writes a WebTab as one outer div holding two parts: a strip of tab headers and an area of
 * content panes, followed by the client state field. GetVisibleOrder decides which tab headers
 * appear and in what order, and TabBot reuses it when closing and moving tabs. Each header and
 * pane carries its index in the Tabs collection, not its visible position, so the client can map
 * either one back to a tab. CSS classes for a tab are built from its own settings, falling back to
 * those shared by all tabs. Role classes are added for selected, disabled and last tabs.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.LayoutControls
{
	/// <summary>
	/// Writes the HTML of a WebTab: the strip with a tab for each tab that is not hidden, in VisibleIndex order, the add-new
	/// tab, and the content panes with only the selected one shown.
	/// </summary>
	internal class TabRenderer : RendererBase
	{
		#region Role indexes

		/// <summary>
		/// These values are indexes into the role array that TabBot.AppStyleInfo builds, and both
		/// must keep the same order.
		/// </summary>
		private const int ControlRole = 0;
		private const int TabStripRole = 1;
		private const int TabRole = 2;
		private const int TabSelectedRole = 3;
		private const int TabDisabledRole = 4;
		private const int TabTextRole = 5;
		private const int TabImageRole = 6;
		private const int CloseButtonRole = 7;
		private const int AddNewTabRole = 8;
		private const int ContentHolderRole = 9;
		private const int PaneRole = 10;
		private const int TabLastRole = 11;

		#endregion

		private WebTab Tab
		{
			get { return (WebTab)this.Control; }
		}

		/// <summary>
		/// Returns the tabs that are not hidden, ordered by VisibleIndex; a tab without one (-1) keeps its place in the collection.
		/// </summary>
		internal static List<ContentTabItem> GetVisibleOrder(TabItemCollection tabs)
		{
			// Each tab's sort key is its VisibleIndex, or its collection index when VisibleIndex
			// is -1. For example, A(-1), B(0), C(-1) give keys 0, 0 and 2, and the stable sort
			// keeps A, B, C.
			List<ContentTabItem> visible = new List<ContentTabItem>();
			foreach (ContentTabItem item in tabs)
			{
				if (!item.Hidden)
					visible.Add(item);
			}
			// OrderBy is stable: tabs of the same key keep their order in the collection
			return visible.OrderBy(item => item.VisibleIndex >= 0 ? item.VisibleIndex : tabs.IndexOf(item)).ToList();
		}

		/// <summary>
		/// Renders the whole control.
		/// </summary>
		protected internal override void RenderContents(HtmlTextWriter writer)
		{
			WebTab tab = this.Tab;
			TabItemCollection tabs = tab.Tabs;
			int selected = tab.SelectedIndex;

			// The control's role class and the user's CssClass are joined on the outer div, and
			// width and height go in its inline style.
			writer.AddAttribute(HtmlTextWriterAttribute.Id, this.ClientID);
			writer.AddAttribute(HtmlTextWriterAttribute.Class, StyleBot.Join(this.StyleBot.GetCssClassAttribute(tab.CssClasses.CssClass, ControlRole), tab.CssClass));
			this.AddStandardAttributesToRender(writer);
			LayoutControl.AddUnitStyle(writer, "width", tab.Width);
			LayoutControl.AddUnitStyle(writer, "height", tab.Height);
			writer.RenderBeginTag(HtmlTextWriterTag.Div);

			writer.AddAttribute(HtmlTextWriterAttribute.Class, this.StyleBot.GetCssClassAttribute(tab.CssClasses.HeaderHolderCssClass, TabStripRole));
			this.AddXAttribute(writer, ClientAttributeMarker, "strip");
			writer.RenderBeginTag(HtmlTextWriterTag.Div);
			List<ContentTabItem> order = GetVisibleOrder(tabs);
			for (int i = 0; i < order.Count; i++)
			{
				// The last-tab flag is refreshed on every render, so after a move or close only
				// the final visible tab gets the TabLast role.
				order[i]._isLast = i == order.Count - 1;
				// The address is the collection index even though tabs are written in visible
				// order.
				this.RenderTab(writer, tab, order[i], tabs.IndexOf(order[i]), tabs.IndexOf(order[i]) == selected);
			}
			// The add-new tab always follows the last tab when it is written.
			if (tab.AddNewTabItem.Enabled)
				this.RenderAddNewTab(writer, tab.AddNewTabItem);
			writer.RenderEndTag();

			writer.AddAttribute(HtmlTextWriterAttribute.Class, StyleBot.Join(this.StyleBot.GetCssClassAttribute(tab.ContentPane.HolderCssClass, ContentHolderRole), tab.ContentPane.RoundedBackground.CssClass));
			this.AddXAttribute(writer, ClientAttributeMarker, "content");
			writer.RenderBeginTag(HtmlTextWriterTag.Div);
			// Panes follow collection order, not visible order, and a hidden tab gets no pane.
			for (int i = 0; i < tabs.Count; i++)
			{
				ContentTabItem item = tabs[i];
				if (item.Hidden)
					continue;
				// The id suffix is the collection index, matching the header's address.
				writer.AddAttribute(HtmlTextWriterAttribute.Id, this.ClientID + "_tab" + i.ToString(CultureInfo.InvariantCulture));
				writer.AddAttribute(HtmlTextWriterAttribute.Class, this.StyleBot.GetCssClassAttribute(tab.ContentPane.CssClass, PaneRole));
				this.AddXAttribute(writer, ClientAttributeAddress, i.ToString(CultureInfo.InvariantCulture));
				// Every pane except the selected one is written with display none; when the
				// selected index is -1, all panes are hidden.
				if (i != selected)
					writer.AddStyleAttribute(HtmlTextWriterStyle.Display, "none");
				writer.RenderBeginTag(HtmlTextWriterTag.Div);
				item.RenderControl(writer);
				writer.RenderEndTag();
			}
			writer.RenderEndTag();

			// The client state field goes inside the outer div, after both parts.
			this.RenderClientStateField(writer);
			writer.RenderEndTag();
		}

		private void RenderTab(HtmlTextWriter writer, WebTab tab, ContentTabItem item, int index, bool selected)
		{
			TabItemCssClasses own = item.TabCssClasses;
			TabItemCssClasses all = tab.TabItemCssClasses;
			// The class is built up in layers: the base tab role; the selected role when the tab
			// is selected and EnableSelected is on; the disabled role when the tab is not enabled
			// and EnableDisabled is on; the TabLast role; and finally the item's own CssClass.
			// Each role prefers the tab's own class and falls back to the shared one.
			string cssClass = this.StyleBot.GetCssClassAttribute(Pick(own.CssClass, all.CssClass), TabRole);
			if (selected && tab.TabItemsStates.EnableSelected)
				cssClass = StyleBot.Join(cssClass, this.StyleBot.GetCssClassAttribute(Pick(own.SelectedCssClass, all.SelectedCssClass), TabSelectedRole));
			if (!item.Enabled && tab.TabItemsStates.EnableDisabled)
				cssClass = StyleBot.Join(cssClass, this.StyleBot.GetCssClassAttribute(Pick(own.DisabledCssClass, all.DisabledCssClass), TabDisabledRole));
			if (item._isLast)
				cssClass = StyleBot.Join(cssClass, this.StyleBot.GetStyleClassString(TabLastRole));
			writer.AddAttribute(HtmlTextWriterAttribute.Class, StyleBot.Join(cssClass, item.CssClass));
			this.AddXAttribute(writer, ClientAttributeAddress, index.ToString(CultureInfo.InvariantCulture));
			if (item.ToolTip.Length > 0)
				writer.AddAttribute(HtmlTextWriterAttribute.Title, item.ToolTip);
			LayoutControl.AddUnitStyle(writer, "width", item.TabSize);
			writer.RenderBeginTag(HtmlTextWriterTag.Div);

			// The image goes before the text unless the alignment is Trailing.
			bool trailing = item.ImageAlignment == TabImageAlignment.Trailing;
			if (!trailing)
				this.RenderTabImage(writer, item, own, all, selected);
			writer.AddAttribute(HtmlTextWriterAttribute.Class, this.StyleBot.GetCssClassAttribute(Pick(own.TextCssClass, all.TextCssClass), TabTextRole));
			writer.RenderBeginTag(HtmlTextWriterTag.Span);
			writer.WriteEncodedText(item.Text);
			writer.RenderEndTag();
			if (trailing)
				this.RenderTabImage(writer, item, own, all, selected);

			// An item set to True always shows a close button and one set to False never does,
			// while NotSet follows the control's CloseButton.Enabled.
			bool close = item.EnableCloseButton == DefaultableBoolean.True || (item.EnableCloseButton == DefaultableBoolean.NotSet && tab.CloseButton.Enabled);
			if (close)
			{
				TabCloseButton button = tab.CloseButton;
				writer.AddAttribute(HtmlTextWriterAttribute.Class, this.StyleBot.GetCssClassAttribute(button.CssClass, CloseButtonRole));
				// A built-in image name is used when no ImageUrl is set.
				writer.AddAttribute(HtmlTextWriterAttribute.Src, this.RunBot.GetRenderImageUrl(button.ImageUrl.Length > 0 ? button.ImageUrl : "igtab_close.gif"));
				writer.AddAttribute(HtmlTextWriterAttribute.Alt, button.GetAltText());
				if (button.ToolTip.Length > 0)
					writer.AddAttribute(HtmlTextWriterAttribute.Title, button.ToolTip);
				this.AddXAttribute(writer, ClientAttributeMarker, "close");
				writer.RenderBeginTag(HtmlTextWriterTag.Img);
				writer.RenderEndTag();
			}
			writer.RenderEndTag();
		}

		private void RenderTabImage(HtmlTextWriter writer, ContentTabItem item, TabItemCssClasses own, TabItemCssClasses all, bool selected)
		{
			string url = item.ImageUrl;
			// The disabled image wins over the selected one: a disabled, selected tab with both
			// set shows the disabled image. Nothing is written when the chosen URL is empty.
			if (!item.Enabled && item.DisabledImageUrl.Length > 0)
				url = item.DisabledImageUrl;
			else if (selected && item.SelectedImageUrl.Length > 0)
				url = item.SelectedImageUrl;
			if (url.Length == 0)
				return;
			writer.AddAttribute(HtmlTextWriterAttribute.Class, this.StyleBot.GetCssClassAttribute(Pick(own.ImageCssClass, all.ImageCssClass), TabImageRole));
			writer.AddAttribute(HtmlTextWriterAttribute.Src, this.RunBot.GetRenderImageUrl(url));
			writer.AddAttribute(HtmlTextWriterAttribute.Alt, item.ImageAltText);
			writer.RenderBeginTag(HtmlTextWriterTag.Img);
			writer.RenderEndTag();
		}

		private void RenderAddNewTab(HtmlTextWriter writer, TabAddNewItem addNew)
		{
			writer.AddAttribute(HtmlTextWriterAttribute.Class, this.StyleBot.GetCssClassAttribute(addNew.CssClasses.CssClass, AddNewTabRole));
			if (addNew.ToolTip.Length > 0)
				writer.AddAttribute(HtmlTextWriterAttribute.Title, addNew.ToolTip);
			this.AddXAttribute(writer, ClientAttributeMarker, "addNew");
			writer.RenderBeginTag(HtmlTextWriterTag.Div);
			// An image is written when ImageUrl is set or when there is no text, so the add-new
			// tab is never empty; when both are set, the image comes first and then the text.
			if (addNew.ImageUrl.Length > 0 || addNew.Text.Length == 0)
			{
				writer.AddAttribute(HtmlTextWriterAttribute.Src, this.RunBot.GetRenderImageUrl(addNew.ImageUrl.Length > 0 ? addNew.ImageUrl : "igtab_addnew.gif"));
				writer.AddAttribute(HtmlTextWriterAttribute.Alt, addNew.GetAltText());
				writer.RenderBeginTag(HtmlTextWriterTag.Img);
				writer.RenderEndTag();
			}
			if (addNew.Text.Length > 0)
				writer.WriteEncodedText(addNew.Text);
			writer.RenderEndTag();
		}

		private static string Pick(string own, string inherited)
		{
			// An empty own value falls back to the inherited one, so a tab cannot override a
			// shared class with nothing.
			return own.Length > 0 ? own : inherited;
		}
	}
}
