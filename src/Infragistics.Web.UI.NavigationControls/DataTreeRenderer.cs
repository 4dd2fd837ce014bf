/*
 * Writes the tree as HTML: a div, then nested ul lists with an li holder per visible node.
 * RenderContents stores the tree in _tree before any other method runs. RenderNodes and RenderNode
 * recurse into each other depth first, and a child list is hidden unless its parent is expanded.
 * Each li holds an optional expand image, an optional checkbox, then either the node's template or
 * an anchor with an image and the text. Node-level values override NodeSettings wherever they are
 * non-empty.
 */
using System;
using System.Globalization;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.NavigationControls
{
	/// <summary>
	/// Renders the WebDataTree: a div holding the nodes as nested lists, and the client state field.
	/// </summary>
	internal class DataTreeRenderer : RendererBase
	{
		#region Constants

		/// <summary>
		/// Indexes of the style roles declared for the tree: Control, Node, NodeHolder, NodeGroup,
		/// NodeImage, NodeParent, NodeActive, NodeCheckBox, NodeExpand, NodeSelected and
		/// NodeDisabled.
		/// </summary>
		private const int ControlRole = 0;
		private const int NodeRole = 1;
		private const int HolderRole = 2;
		private const int GroupRole = 3;
		private const int ImageRole = 4;
		private const int ParentRole = 5;
		private const int ActiveRole = 7;
		private const int CheckBoxRole = 9;
		private const int ExpandRole = 10;
		private const int SelectedRole = 11;
		private const int DisabledRole = 14;

		/// <summary>
		/// Image file names that StyleBot resolves to full urls for the expand image of parent
		/// nodes.
		/// </summary>
		internal const string ExpandImage = "igdt_NodeExpand.png";
		internal const string CollapseImage = "igdt_NodeCollapse.png";

		#endregion

		private WebDataTree _tree;

		/// <summary>
		/// Renders the tree.
		/// </summary>
		protected internal override void RenderContents(HtmlTextWriter writer)
		{
			// Every helper below reads _tree, so it must be set before the tree is rendered.
			_tree = (WebDataTree)this.Control;
			this.AddAttributesToRender(writer);
			string css = this.StyleBot.GetCssClassAttribute(_tree.CssClass, ControlRole);
			// A tree hosted as an internal control with a non-empty _explorerBarCss uses that
			// class in place of its own.
			if (_tree.IsInternalControl && !string.IsNullOrEmpty(_tree._explorerBarCss))
				css = _tree._explorerBarCss;
			// The class attribute is left off entirely when no class results.
			if (!string.IsNullOrEmpty(css))
				writer.AddAttribute(HtmlTextWriterAttribute.Class, css);
			writer.RenderBeginTag(HtmlTextWriterTag.Div);
			this.RenderNodes(writer, _tree.Nodes, null);
			base.RenderContents(writer);
			writer.RenderEndTag();
		}

		private void RenderNodes(HtmlTextWriter writer, DataTreeNodeCollection nodes, DataTreeNode parent)
		{
			string css = this.StyleBot.GetCssClassAttribute(_tree.NodeSettings.GroupCssClass, GroupRole);
			if (!string.IsNullOrEmpty(css))
				writer.AddAttribute(HtmlTextWriterAttribute.Class, css);
			// Only child lists (parent not null) get the hidden state, fixed height and indent;
			// the root list gets the group class alone.
			if (parent != null)
			{
				if (!parent.Expanded)
					writer.AddStyleAttribute(HtmlTextWriterStyle.Display, "none");
				// A positive NodeContentsHeight caps each child list at that height and lets it
				// scroll.
				if (!_tree.NodeContentsHeight.IsEmpty && _tree.NodeContentsHeight.Value > 0)
				{
					writer.AddStyleAttribute(HtmlTextWriterStyle.Height, _tree.NodeContentsHeight.ToString(CultureInfo.InvariantCulture));
					writer.AddStyleAttribute(HtmlTextWriterStyle.Overflow, "auto");
				}
			}
			if (!_tree.NodeIndent.IsEmpty && parent != null)
				writer.AddStyleAttribute(HtmlTextWriterStyle.PaddingLeft, _tree.NodeIndent.ToString(CultureInfo.InvariantCulture));
			writer.RenderBeginTag(HtmlTextWriterTag.Ul);
			foreach (DataTreeNode node in nodes)
			{
				if (node.Visible)
					this.RenderNode(writer, node);
			}
			writer.RenderEndTag();
		}

		private void RenderNode(HtmlTextWriter writer, DataTreeNode node)
		{
			DataTreeNodeSettings settings = _tree.NodeSettings;
			// IsEmptyParent lets a node show as a parent, with expand image and parent class,
			// before it has any children.
			bool isParent = node.HasChildren || node.IsEmptyParent;
			string holderCss = this.StyleBot.GetCssClassAttribute(settings.HolderCssClass, HolderRole);
			if (!string.IsNullOrEmpty(holderCss))
				writer.AddAttribute(HtmlTextWriterAttribute.Class, holderCss);
			this.AddXAttribute(writer, ClientAttributeAddress, node.FullAddress);
			writer.RenderBeginTag(HtmlTextWriterTag.Li);

			if (isParent && _tree.EnableExpandImages)
			{
				// An expanded node shows the collapse image with alt "-", a collapsed one the
				// expand image with alt "+"; the "exp" marker lets the client find the image.
				writer.AddAttribute(HtmlTextWriterAttribute.Src, this.StyleBot.ResolveImageUrl(node.Expanded ? CollapseImage : ExpandImage));
				writer.AddAttribute(HtmlTextWriterAttribute.Alt, node.Expanded ? "-" : "+");
				writer.AddAttribute(HtmlTextWriterAttribute.Class, this.StyleBot.GetStyleClassString(ExpandRole));
				this.AddXAttribute(writer, ClientAttributeMarker, "exp");
				writer.RenderBeginTag(HtmlTextWriterTag.Img);
				writer.RenderEndTag();
			}

			if (_tree.CheckBoxMode != CheckBoxMode.Off)
			{
				// The checkbox state is copied from the node just before rendering, so it shows
				// the node's current CheckState.
				node.CheckBox.State = node.CheckState;
				node.CheckBox.Render(writer, this.StyleBot.GetStyleClassString(CheckBoxRole));
			}

			if (node.TemplateContainer != null)
				this.RenderTemplate(writer, node);
			else
				this.RenderNodeElement(writer, node, isParent);

			// An empty parent gets no child list, only its expand image.
			if (node.HasChildren)
				this.RenderNodes(writer, node.Nodes, node);
			writer.RenderEndTag();
		}

		private void RenderNodeElement(HtmlTextWriter writer, DataTreeNode node, bool isParent)
		{
			DataTreeNodeSettings settings = _tree.NodeSettings;
			// For each state class the node's own value wins when non-empty, otherwise
			// NodeSettings supplies it; the results are joined into one class attribute.
			string css = this.StyleBot.GetCssClassAttribute(node.CssClass.Length > 0 ? node.CssClass : settings.CssClass, NodeRole);
			if (isParent)
				css = StyleBot.Join(css, this.StyleBot.GetCssClassAttribute(settings.NodeParentCssClass, ParentRole));
			if (node.Selected)
				css = StyleBot.Join(css, this.StyleBot.GetCssClassAttribute(node.SelectedCssClass.Length > 0 ? node.SelectedCssClass : settings.SelectedCssClass, SelectedRole));
			if (!node.Enabled)
				css = StyleBot.Join(css, this.StyleBot.GetCssClassAttribute(node.DisabledCssClass.Length > 0 ? node.DisabledCssClass : settings.DisabledCssClass, DisabledRole));
			// The active-node class is added only to the node that is the tree's ActiveNode.
			if (_tree.ActiveNode == node)
				css = StyleBot.Join(css, this.StyleBot.GetCssClassAttribute(node.ActiveCssClass.Length > 0 ? node.ActiveCssClass : settings.ActiveCssClass, ActiveRole));
			writer.AddAttribute(HtmlTextWriterAttribute.Class, css);

			// A node url is resolved here, while the settings url comes already resolved from
			// ResolvedNavigateUrl.
			string url = node.NavigateUrl.Length > 0 ? _tree.ResolveUrl(node.NavigateUrl) : settings.ResolvedNavigateUrl;
			string target = node.Target.Length > 0 ? node.Target : settings.Target;
			// Disabled nodes and nodes without a url render an anchor with no href, so they cannot
			// be followed.
			if (!string.IsNullOrEmpty(url) && node.Enabled)
			{
				writer.AddAttribute(HtmlTextWriterAttribute.Href, url);
				if (!string.IsNullOrEmpty(target))
					writer.AddAttribute(HtmlTextWriterAttribute.Target, target);
			}
			if (node.ToolTip.Length > 0)
				writer.AddAttribute(HtmlTextWriterAttribute.Title, node.ToolTip);
			// The "txt" marker lets the client find the node's text anchor.
			this.AddXAttribute(writer, ClientAttributeMarker, "txt");
			writer.RenderBeginTag(HtmlTextWriterTag.A);

			string imageUrl = node.ImageUrl;
			string imageToolTip = node.ImageToolTip;
			// The image falls back in three steps: the node's own image, then the parent or leaf
			// image of NodeSettings, then its general ImageUrl. For example a leaf with no image
			// and LeafNodeImageUrl "leaf.png" shows leaf.png; if its leaf tooltip is empty the
			// tooltip falls back to ImageToolTip.
			if (imageUrl.Length == 0)
			{
				imageUrl = isParent ? settings.ParentNodeImageUrl : settings.LeafNodeImageUrl;
				imageToolTip = isParent ? settings.ParentNodeImageToolTip : settings.LeafNodeImageToolTip;
			}
			if (imageUrl.Length == 0)
			{
				imageUrl = settings.ImageUrl;
				imageToolTip = settings.ImageToolTip;
			}
			if (imageToolTip.Length == 0)
				imageToolTip = settings.ImageToolTip;
			if (imageUrl.Length > 0)
			{
				writer.AddAttribute(HtmlTextWriterAttribute.Src, this.StyleBot.ResolveImageUrl(imageUrl));
				writer.AddAttribute(HtmlTextWriterAttribute.Alt, node.ImageAltText);
				if (imageToolTip.Length > 0)
					writer.AddAttribute(HtmlTextWriterAttribute.Title, imageToolTip);
				writer.AddAttribute(HtmlTextWriterAttribute.Class, this.StyleBot.GetCssClassAttribute(settings.ImageCssClass, ImageRole));
				writer.RenderBeginTag(HtmlTextWriterTag.Img);
				writer.RenderEndTag();
			}
			// The text is HTML-encoded and written straight into the anchor.
			writer.WriteEncodedText(node.Text);
			writer.RenderEndTag();
		}

		private void RenderTemplate(HtmlTextWriter writer, DataTreeNode node)
		{
			// With EnableRenderingTemplatesInTables the template is wrapped in a one-cell table;
			// otherwise it is written directly into the li.
			if (_tree.EnableRenderingTemplatesInTables)
			{
				writer.RenderBeginTag(HtmlTextWriterTag.Table);
				writer.RenderBeginTag(HtmlTextWriterTag.Tr);
				writer.RenderBeginTag(HtmlTextWriterTag.Td);
				node.TemplateContainer.RenderControl(writer);
				writer.RenderEndTag();
				writer.RenderEndTag();
				writer.RenderEndTag();
			}
			else
			{
				node.TemplateContainer.RenderControl(writer);
			}
		}
	}
}
