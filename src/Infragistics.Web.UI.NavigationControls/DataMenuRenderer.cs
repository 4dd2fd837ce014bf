/*
 * Writes the menu as HTML: an outer div styled with the control role, then one ul per group with
 * an li per item, each holding either its template or a link made of an optional image and a text
 * span. RenderContents calls Initialize first, because every other method reads the menu from the
 * _menu field it sets. RenderGroup and RenderItem call each other to walk the tree depth first.
 * Only the root group is rendered visible; every nested submenu is written with display none for
 * the client to open. Item values override the menu-wide ItemSettings wherever they are non-empty.
 */
using System;
using System.Globalization;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.NavigationControls
{
	/// <summary>
	/// Renders the WebDataMenu: a div holding the items as nested lists, each submenu with its group settings, and the client state field.
	/// </summary>
	public class DataMenuRenderer : RendererBase
	{
		#region Constants

		/// <summary>
		/// Indexes of style roles; StyleBot turns each one into the CSS class it writes for that
		/// part of the menu.
		/// </summary>
		private const int ControlRole = 0;
		private const int GroupRole = 1;
		private const int HorizontalRole = 2;
		private const int VerticalRole = 3;
		private const int ItemRole = 4;
		private const int SelectedRole = 6;
		private const int DisabledRole = 7;
		private const int SeparatorRole = 8;
		private const int ImageRole = 9;
		private const int TextRole = 10;
		private const int ParentRole = 11;
		private const int LinkRole = 12;

		#endregion

		/// <summary>
		/// Set by Initialize from the owning control; null until then, so any render path must
		/// start with Initialize.
		/// </summary>
		private WebDataMenu _menu;

		/// <summary>
		/// Renders the menu.
		/// </summary>
		protected internal override void RenderContents(HtmlTextWriter writer)
		{
			this.Initialize(writer);
			this.AddAttributesToRender(writer);
			// The control role's class is combined with the menu's own CssClass to style the outer
			// div.
			writer.AddAttribute(HtmlTextWriterAttribute.Class, this.StyleBot.GetCssClassAttribute(_menu.CssClass, ControlRole));
			writer.RenderBeginTag(HtmlTextWriterTag.Div);
			// Everything below the root group is drawn from here, so the root items appear inside
			// the div ahead of whatever the base class writes.
			this.RenderContainer(_menu.Items, writer);
			base.RenderContents(writer);
			writer.RenderEndTag();
		}

		/// <summary>
		/// Prepares the renderer to write parts of the menu with the writer.
		/// </summary>
		internal void Initialize(HtmlTextWriter writer)
		{
			_menu = (WebDataMenu)this.Control;
		}

		/// <summary>
		/// Renders the root items in the list of the menu's group settings.
		/// </summary>
		internal void RenderContainer(DataMenuItemCollection items, HtmlTextWriter writer)
		{
			// The root group is always visible and uses the menu's GroupSettings; each deeper
			// level uses its owner item's GroupSettings instead.
			this.RenderGroup(items, _menu.GroupSettings, true, writer);
		}

		/// <summary>
		/// Renders an item and its submenu (shown when expanded, else hidden until the client opens it).
		/// </summary>
		internal void RenderItem(DataMenuItem item, DataMenuGroupSettings groupSettings, HtmlTextWriter writer, bool expanded)
		{
			DataMenuItemSettings settings = _menu.ItemSettings;
			// A separator is an empty li with only its class and address; it gets no link,
			// template or submenu even if it has children.
			if (item.IsSeparator)
			{
				writer.AddAttribute(HtmlTextWriterAttribute.Class, this.StyleBot.GetCssClassAttribute(item.CssClass, SeparatorRole));
				this.AddXAttribute(writer, ClientAttributeAddress, item.FullAddress);
				writer.RenderBeginTag(HtmlTextWriterTag.Li);
				writer.RenderEndTag();
				return;
			}

			// The item class is built up by joining: the menu-wide and item CssClass under the
			// item role, then the parent, selected and disabled classes as each applies.
			string css = this.StyleBot.GetStyleClassString(ItemRole, StyleBot.Join(settings.CssClass, item.CssClass));
			if (item.HasChildren)
				css = StyleBot.Join(css, this.StyleBot.GetStyleClassString(ParentRole));
			if (item.Selected)
				css = StyleBot.Join(css, this.StyleBot.GetCssClassAttribute(settings.SelectedCssClass, SelectedRole));
			if (!item.Enabled)
				css = StyleBot.Join(css, this.StyleBot.GetStyleClassString(DisabledRole));
			writer.AddAttribute(HtmlTextWriterAttribute.Class, css);
			this.AddXAttribute(writer, ClientAttributeAddress, item.FullAddress);
			writer.RenderBeginTag(HtmlTextWriterTag.Li);

			if (item.Template != null)
			{
				// The template is instantiated and data bound again on every render, so its
				// controls reflect the item's current data.
				this.RunBot.InstantiateTemplate(item, item.Template);
				item.TemplateContainer.DataBind();
				item.TemplateContainer.RenderControl(writer);
			}
			else
			{
				this.RenderLink(item, settings, writer);
			}

			// The submenu is nested inside this li, which lets the client find it under its owner
			// item.
			if (item.HasChildren)
				this.RenderGroup(item.Items, item.GroupSettings, expanded, writer);
			writer.RenderEndTag();
		}

		private void RenderLink(DataMenuItem item, DataMenuItemSettings settings, HtmlTextWriter writer)
		{
			// An empty item value falls back to the ItemSettings value; for example an item with
			// no NavigateUrl and settings "~/a.aspx" links to that page after ResolveUrl.
			string url = item.NavigateUrl.Length > 0 ? item.NavigateUrl : settings.NavigateUrl;
			string target = item.Target.Length > 0 ? item.Target : settings.Target;
			writer.AddAttribute(HtmlTextWriterAttribute.Class, this.StyleBot.GetStyleClassString(LinkRole));
			// A disabled item, or one with no url at all, still gets an anchor but with no href or
			// target, so it cannot be followed.
			if (url.Length > 0 && item.Enabled)
			{
				writer.AddAttribute(HtmlTextWriterAttribute.Href, _menu.ResolveUrl(url));
				if (target.Length > 0)
					writer.AddAttribute(HtmlTextWriterAttribute.Target, target);
			}
			if (item.ToolTip.Length > 0)
				writer.AddAttribute(HtmlTextWriterAttribute.Title, item.ToolTip);
			writer.RenderBeginTag(HtmlTextWriterTag.A);

			// Image and image tooltip fall back to ItemSettings the same way, each on its own.
			string imageUrl = item.ImageUrl.Length > 0 ? item.ImageUrl : settings.ImageUrl;
			string imageToolTip = item.ImageToolTip.Length > 0 ? item.ImageToolTip : settings.ImageToolTip;
			if (imageUrl.Length > 0)
			{
				writer.AddAttribute(HtmlTextWriterAttribute.Src, this.StyleBot.ResolveImageUrl(imageUrl));
				writer.AddAttribute(HtmlTextWriterAttribute.Alt, item.ImageAltText);
				if (imageToolTip.Length > 0)
					writer.AddAttribute(HtmlTextWriterAttribute.Title, imageToolTip);
				writer.AddAttribute(HtmlTextWriterAttribute.Class, this.StyleBot.GetStyleClassString(ImageRole));
				writer.RenderBeginTag(HtmlTextWriterTag.Img);
				writer.RenderEndTag();
			}
			writer.AddAttribute(HtmlTextWriterAttribute.Class, this.StyleBot.GetStyleClassString(TextRole));
			writer.RenderBeginTag(HtmlTextWriterTag.Span);
			// The text is HTML-encoded, so markup in Text is shown literally.
			writer.WriteEncodedText(item.Text);
			writer.RenderEndTag();
			writer.RenderEndTag();
		}

		/// <summary>
		/// Renders a list of items with the settings of its group: orientation, size, offsets, expand direction, animation.
		/// </summary>
		private void RenderGroup(DataMenuItemCollection items, DataMenuGroupSettings group, bool visible, HtmlTextWriter writer)
		{
			// Orientation picks between the horizontal and vertical role classes, which are added
			// next to the group role class.
			bool horizontal = group.Orientation == Orientation.Horizontal;
			writer.AddAttribute(HtmlTextWriterAttribute.Class, StyleBot.Join(this.StyleBot.GetStyleClassString(GroupRole),
				this.StyleBot.GetStyleClassString(horizontal ? HorizontalRole : VerticalRole)));
			if (!visible)
				writer.AddStyleAttribute(HtmlTextWriterStyle.Display, "none");
			// Sizes are written with the invariant culture so decimal separators do not depend on
			// the server's culture.
			if (!group.Width.IsEmpty)
				writer.AddStyleAttribute(HtmlTextWriterStyle.Width, group.Width.ToString(CultureInfo.InvariantCulture));
			if (!group.Height.IsEmpty)
				writer.AddStyleAttribute(HtmlTextWriterStyle.Height, group.Height.ToString(CultureInfo.InvariantCulture));
			// Offsets and expand direction are only written when they differ from their defaults
			// (zero and Auto), which keeps the markup short.
			if (group.OffsetX != 0)
				this.AddXAttribute(writer, "ox", group.OffsetX.ToString(CultureInfo.InvariantCulture));
			if (group.OffsetY != 0)
				this.AddXAttribute(writer, "oy", group.OffsetY.ToString(CultureInfo.InvariantCulture));
			if (group.ExpandDirection != ExpandDirection.Auto)
				this.AddXAttribute(writer, "exd", group.ExpandDirection.ToString());
			// The anim attribute is always present: either "None" or the animation type, duration
			// and easing joined by commas.
			this.AddXAttribute(writer, "anim", group.EnableAnimation
				? string.Format(CultureInfo.InvariantCulture, "{0},{1},{2}", group.AnimationType, group.AnimationDuration, group.AnimationEquationType)
				: "None");
			writer.RenderBeginTag(HtmlTextWriterTag.Ul);
			foreach (DataMenuItem item in items)
			{
				// Hidden items are skipped; each shown item's submenu is rendered collapsed,
				// because false is passed for expanded.
				if (item.Visible)
					this.RenderItem(item, group, writer, false);
			}
			writer.RenderEndTag();
		}
	}
}
