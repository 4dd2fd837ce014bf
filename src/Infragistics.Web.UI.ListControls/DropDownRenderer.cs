/*
 * Writes the HTML of a WebDropDown from its current state. A wrapper div holds a text input
 * showing CurrentValue, then a hidden container with the list and, when paging is on, a pager,
 * then what the base renderer adds. RenderContents stores the control in _dropDown before calling
 * the helpers, which all read it. Each item carries its index as its client address, which
 * DropDownBot parses back as an integer on postback. Pager links carry their target page index in
 * a pg attribute.
 */
using System;
using System.Globalization;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.ListControls
{
	/// <summary>
	/// Writes a <see cref="WebDropDown"/>: the value display, the drop-down container with the items of the
	/// current page and the pager, and the client state field.
	/// </summary>
	internal class DropDownRenderer : RendererBase
	{
		#region Members

		private WebDropDown _dropDown;

		#endregion // Members

		#region Render

		protected internal override void RenderContents(HtmlTextWriter writer)
		{
			// Set first, because every private helper below reads this field.
			_dropDown = (WebDropDown)this.Control;

			this.AddAttributesToRender(writer);
			writer.AddAttribute(HtmlTextWriterAttribute.Class, this.StyleBot.GetCssClassAttribute(_dropDown.CssClass, DropDownBot.ControlRole));
			this.AddXAttribute(writer, ClientAttributeMain, "1");
			writer.RenderBeginTag(HtmlTextWriterTag.Div);

			this.RenderValueDisplay(writer);
			this.RenderDropDownContainer(writer);
			base.RenderContents(writer);

			writer.RenderEndTag();
		}

		private void RenderValueDisplay(HtmlTextWriter writer)
		{
			writer.AddAttribute(HtmlTextWriterAttribute.Class, this.StyleBot.GetStyleClassString(DropDownBot.ValueDisplayRole));
			this.AddXAttribute(writer, ClientAttributeMarker, "valueDisplay");
			writer.RenderBeginTag(HtmlTextWriterTag.Div);

			writer.AddAttribute(HtmlTextWriterAttribute.Type, "text");
			writer.AddAttribute(HtmlTextWriterAttribute.Id, this.ClientID + "_currentValue");
			// CurrentValue falls back to the first selected item's text when no value has been
			// set, so a selection still shows in the input.
			writer.AddAttribute(HtmlTextWriterAttribute.Value, _dropDown.CurrentValue);
			writer.AddAttribute(HtmlTextWriterAttribute.AutoComplete, "off");
			if (_dropDown.ValueDisplay.ReadOnly)
				writer.AddAttribute(HtmlTextWriterAttribute.ReadOnly, "readonly");
			if (!_dropDown.Enabled)
				writer.AddAttribute(HtmlTextWriterAttribute.Disabled, "disabled");
			writer.RenderBeginTag(HtmlTextWriterTag.Input);
			writer.RenderEndTag();

			writer.RenderEndTag();
		}

		private void RenderDropDownContainer(HtmlTextWriter writer)
		{
			writer.AddAttribute(HtmlTextWriterAttribute.Id, this.ClientID + "_container");
			writer.AddAttribute(HtmlTextWriterAttribute.Class, this.StyleBot.GetStyleClassString(DropDownBot.DropDownContainerRole));
			// An empty Unit means no cap; otherwise the list scrolls inside the container once it
			// is taller than this.
			Unit maxHeight = _dropDown.DropDownContainerMaxHeight;
			if (!maxHeight.IsEmpty)
			{
				writer.AddStyleAttribute("max-height", maxHeight.ToString(CultureInfo.InvariantCulture));
				writer.AddStyleAttribute(HtmlTextWriterStyle.Overflow, "auto");
			}
			// The container is always written hidden, whether or not a max height is set.
			writer.AddStyleAttribute(HtmlTextWriterStyle.Display, "none");
			this.AddXAttribute(writer, ClientAttributeMarker, "container");
			writer.RenderBeginTag(HtmlTextWriterTag.Div);

			writer.AddAttribute(HtmlTextWriterAttribute.Class, this.StyleBot.GetStyleClassString(DropDownBot.ListRole));
			writer.RenderBeginTag(HtmlTextWriterTag.Ul);
			int first = 0;
			int count = _dropDown.Items.Count;
			// Only the current page's slice is written. With 25 items and PageSize 10,
			// CurrentPageIndex is clamped to at most 2, so page 2 gives first 20 and count
			// Math.Min(5, 10) = 5, which is items 20 to 24. With no items, count is 0 and nothing
			// is written.
			if (_dropDown.EnablePaging)
			{
				first = _dropDown.CurrentPageIndex * _dropDown.PageSize;
				count = Math.Min(count - first, _dropDown.PageSize);
			}
			for (int i = first; i < first + count; i++)
				this.RenderItem(writer, _dropDown.Items[i]);
			writer.RenderEndTag();

			if (_dropDown.EnablePaging)
				this.RenderPager(writer);

			writer.RenderEndTag();
		}

		private void RenderItem(HtmlTextWriter writer, DropDownItem item)
		{
			// State classes add up: a selected, disabled item gets the item, selected and disabled
			// classes joined, each combined with the item's own class for that state.
			string cssClass = this.StyleBot.GetCssClassAttribute(item.CssClass, DropDownBot.ListItemRole);
			if (item.Selected)
				cssClass = StyleBot.Join(cssClass, this.StyleBot.GetCssClassAttribute(item.SelectedCssClass, DropDownBot.ListItemSelectedRole));
			if (item.Disabled)
				cssClass = StyleBot.Join(cssClass, this.StyleBot.GetCssClassAttribute(item.DisabledCssClass, DropDownBot.ListItemDisabledRole));
			if (item.Activated)
				cssClass = StyleBot.Join(cssClass, this.StyleBot.GetCssClassAttribute(item.ActiveCssClass, DropDownBot.ListItemActiveRole));
			writer.AddAttribute(HtmlTextWriterAttribute.Class, cssClass);
			// The address is the item's index in Items, the same number DropDownBot.ResolveItem
			// parses and range-checks when the posted item state comes back.
			this.AddXAttribute(writer, ClientAttributeAddress, item.Index.ToString(CultureInfo.InvariantCulture));
			writer.AddAttribute("data-value", item.Value);
			if (item.ToolTip.Length > 0)
				writer.AddAttribute(HtmlTextWriterAttribute.Title, item.ToolTip);
			// Hidden items are still written and only styled out, so their addresses stay in the
			// markup.
			if (!item.Visible)
				writer.AddStyleAttribute(HtmlTextWriterStyle.Display, "none");
			writer.RenderBeginTag(HtmlTextWriterTag.Li);

			// A template replaces both text and link. A disabled item with a NavigateUrl falls
			// through to plain encoded text, not a link.
			if (item.TemplateContainer != null)
			{
				item.TemplateContainer.RenderControl(writer);
			}
			else if (item.NavigateUrl.Length > 0 && !item.Disabled)
			{
				writer.AddAttribute(HtmlTextWriterAttribute.Href, _dropDown.ResolveClientUrl(item.NavigateUrl));
				if (item.Target.Length > 0)
					writer.AddAttribute(HtmlTextWriterAttribute.Target, item.Target);
				writer.RenderBeginTag(HtmlTextWriterTag.A);
				writer.WriteEncodedText(item.Text);
				writer.RenderEndTag();
			}
			else
			{
				writer.WriteEncodedText(item.Text);
			}

			writer.RenderEndTag();
		}

		/// <summary>
		/// Writes the pager: first/previous/next/last links and page numbers as the PagerMode says. The texts are markup.
		/// </summary>
		private void RenderPager(HtmlTextWriter writer)
		{
			PagerSettings settings = _dropDown.PagerSettings;
			PagerMode mode = settings.PagerMode;
			int current = _dropDown.CurrentPageIndex;
			int last = _dropDown.PageCount - 1;

			writer.AddAttribute(HtmlTextWriterAttribute.Class, this.StyleBot.GetStyleClassString(DropDownBot.PagerRole));
			this.AddXAttribute(writer, ClientAttributeMarker, "pager");
			writer.RenderBeginTag(HtmlTextWriterTag.Div);

			// Numeric gives page numbers only and NextPrevious gives previous and next.
			// NextPreviousFirstLast adds first and last around previous and next, and
			// NumericFirstLast puts first and last around the numbers.
			bool firstLast = mode == PagerMode.NextPreviousFirstLast || mode == PagerMode.NumericFirstLast;
			bool numeric = mode == PagerMode.Numeric || mode == PagerMode.NumericFirstLast;
			if (firstLast)
				this.RenderPagerItem(writer, settings.FirstPageText, 0, current > 0, false);
			// On the first page current - 1 is -1, but link is false, so a span is written and
			// that index never reaches the markup.
			if (!numeric)
				this.RenderPagerItem(writer, settings.PreviousPageText, current - 1, current > 0, false);
			else
			{
				// QuickPages, when set, is the number of page links shown, around the current page
				int from = 0;
				int to = last;
				int quickPages = settings.QuickPages;
				if (quickPages > 0 && quickPages <= last)
				{
					// This is a window of quickPages links around the current page, slid back so
					// it ends no later than the last page. With 10 pages (last 9), QuickPages 5
					// and current 7: from = max(0, min(5, 5)) = 5 and to = 9, showing 6 to 10.
					// With current 1, min(-1, 5) is clamped to 0, showing 1 to 5. When QuickPages
					// is 0 or not below the page count, every page is listed.
					from = Math.Max(0, Math.Min(current - quickPages / 2, last - quickPages + 1));
					to = from + quickPages - 1;
				}
				for (int page = from; page <= to; page++)
					this.RenderPagerItem(writer, (page + 1).ToString(CultureInfo.InvariantCulture), page, page != current, page == current);
			}
			if (!numeric)
				this.RenderPagerItem(writer, settings.NextPageText, current + 1, current < last, false);
			if (firstLast)
				this.RenderPagerItem(writer, settings.LastPageText, last, current < last, false);

			writer.RenderEndTag();
		}

		/// <summary>
		/// Writes a link to the page, or a span where it leads nowhere: the current page, first and previous on the first page, next and last on the last.
		/// </summary>
		private void RenderPagerItem(HtmlTextWriter writer, string text, int pageIndex, bool link, bool current)
		{
			writer.AddAttribute(HtmlTextWriterAttribute.Class, this.StyleBot.GetStyleClassString(current ? DropDownBot.PagerCurrentItemRole : DropDownBot.PagerItemRole));
			if (link)
				this.AddXAttribute(writer, "pg", pageIndex.ToString(CultureInfo.InvariantCulture));
			writer.RenderBeginTag(link ? HtmlTextWriterTag.A : HtmlTextWriterTag.Span);
			writer.Write(text);
			writer.RenderEndTag();
		}

		#endregion // Render
	}
}
