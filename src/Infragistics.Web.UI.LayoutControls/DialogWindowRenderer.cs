/*
 * Renders a dialog window's HTML in a fixed order: an optional modal background div, then the
 * frame div holding the header, the body area, the resizing handle and the client state field.
 * WindowState decides much of the output. Hidden hides the frame and skips the background.
 * Minimized hides the body and drops the height. Maximized fills the page. Only Normal gets a
 * resizing handle. Attributes queued with AddAttribute or AddStyleAttribute attach to the next
 * RenderBeginTag, so each group of attribute calls must come right before the tag it belongs to.
 */
using System;
using System.Globalization;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.LayoutControls
{
	/// <summary>
	/// Writes the HTML of a WebDialogWindow: the modal background, the frame at its size and place, the header with its
	/// caption and buttons, the content pane, the rounded corners and the resizing handle.
	/// </summary>
	internal class DialogWindowRenderer : RendererBase
	{
		#region Role indexes

		/// <summary>
		/// Role indexes passed to StyleBot to pick each element's CSS class; GetCssClassAttribute
		/// also receives the CSS class set on the control or sub-object.
		/// </summary>
		private const int ControlRole = 0;
		private const int HeaderAreaRole = 1;
		private const int BodyContentRole = 2;
		private const int HeaderButtonRole = 3;
		private const int HeaderButtonAreaRole = 4;
		private const int HeaderImageRole = 5;
		private const int HeaderCaptionRole = 6;
		private const int ModalBackgroundRole = 7;
		private const int ResizingHandleRole = 8;
		private const int HeaderCornerLeftRole = 9;
		private const int HeaderContentRole = 10;
		private const int HeaderCornerRightRole = 11;
		private const int BodyEdgeLeftRole = 12;
		private const int BodyEdgeRightRole = 13;
		private const int BodyCornerBottomLeftRole = 14;
		private const int BodyContentAreaRole = 15;
		private const int BodyCornerBottomRightRole = 16;
		private const int BodyEdgeBottomRole = 17;
		private const int BodyCornerTopLeftRole = 18;
		private const int BodyEdgeTopRole = 19;
		private const int BodyCornerTopRightRole = 20;

		#endregion

		/// <summary>
		/// The cast throws if the renderer is attached to any control other than a WebDialogWindow.
		/// </summary>
		private WebDialogWindow Dialog
		{
			get { return (WebDialogWindow)this.Control; }
		}

		/// <summary>
		/// Renders the whole dialog.
		/// </summary>
		protected internal override void RenderContents(HtmlTextWriter writer)
		{
			WebDialogWindow dialog = this.Dialog;
			DialogWindowState state = dialog.WindowState;
			bool corners = dialog.RoundedCorners.Enabled;

			// The background div is written before the frame, as its sibling, and is fixed at 0,0
			// with 100% width and height, so it spans the viewport.
			if (dialog.Modal && state != DialogWindowState.Hidden)
			{
				writer.AddAttribute(HtmlTextWriterAttribute.Id, this.ClientID + "_modalBackground");
				writer.AddAttribute(HtmlTextWriterAttribute.Class, this.StyleBot.GetCssClassAttribute(dialog.ModalBackgroundCssClass, ModalBackgroundRole));
				writer.AddStyleAttribute("position", "fixed");
				writer.AddStyleAttribute("left", "0px");
				writer.AddStyleAttribute("top", "0px");
				writer.AddStyleAttribute(HtmlTextWriterStyle.Width, "100%");
				writer.AddStyleAttribute(HtmlTextWriterStyle.Height, "100%");
				writer.RenderBeginTag(HtmlTextWriterTag.Div);
				writer.RenderEndTag();
			}

			// AddFrameAttributes only queues attributes; the RenderBeginTag right after consumes
			// them, so nothing may be written between the two calls.
			this.AddFrameAttributes(writer, dialog, state);
			writer.RenderBeginTag(HtmlTextWriterTag.Div);

			if (dialog.Header.Visible)
				this.RenderHeader(writer, dialog.Header, corners);

			writer.AddAttribute(HtmlTextWriterAttribute.Class, this.StyleBot.GetStyleClassString(BodyContentAreaRole));
			// When minimized, the body area is written but hidden, so only the header stays
			// visible.
			if (state == DialogWindowState.Minimized)
				writer.AddStyleAttribute(HtmlTextWriterStyle.Display, "none");
			writer.RenderBeginTag(HtmlTextWriterTag.Div);
			// The corner and edge divs wrap the content div: top-left, top edge, top-right and
			// left edge come before it, and the other four come after it.
			if (corners)
			{
				this.RenderRoleElement(writer, BodyCornerTopLeftRole);
				this.RenderRoleElement(writer, BodyEdgeTopRole);
				this.RenderRoleElement(writer, BodyCornerTopRightRole);
				this.RenderRoleElement(writer, BodyEdgeLeftRole);
			}

			// The content div's id is the ClientID plus "_content", for example "dlg1_content" for
			// a ClientID of "dlg1".
			writer.AddAttribute(HtmlTextWriterAttribute.Id, this.ClientID + "_content");
			writer.AddAttribute(HtmlTextWriterAttribute.Class, this.StyleBot.GetStyleClassString(BodyContentRole));
			this.AddXAttribute(writer, ClientAttributeMarker, "content");
			writer.RenderBeginTag(HtmlTextWriterTag.Div);
			// In async mode the content div is written empty, because the pane's controls are not
			// rendered here.
			if (!dialog.IsAsyncMode)
				dialog.ContentPane.RenderControl(writer);
			writer.RenderEndTag();

			if (corners)
			{
				this.RenderRoleElement(writer, BodyEdgeRightRole);
				this.RenderRoleElement(writer, BodyCornerBottomLeftRole);
				this.RenderRoleElement(writer, BodyEdgeBottomRole);
				this.RenderRoleElement(writer, BodyCornerBottomRightRole);
			}

			Resizer resizer = dialog.Resizer;
			// The handle needs the resizer enabled, the dialog enabled and the Normal state, so
			// minimized, maximized and hidden dialogs never get one.
			if (resizer.Enabled && dialog.Enabled && state == DialogWindowState.Normal)
				this.RenderResizer(writer, resizer);
			// Closes the body area div; the RenderEndTag below closes the frame div, so the client
			// state field ends up inside the frame.
			writer.RenderEndTag();

			this.RenderClientStateField(writer);
			writer.RenderEndTag();
		}

		private void AddFrameAttributes(HtmlTextWriter writer, WebDialogWindow dialog, DialogWindowState state)
		{
			writer.AddAttribute(HtmlTextWriterAttribute.Id, this.ClientID);
			writer.AddAttribute(HtmlTextWriterAttribute.Class, this.StyleBot.GetCssClassAttribute(dialog.CssClass, ControlRole));
			string toolTip = dialog.ToolTip;
			if (toolTip.Length > 0)
				writer.AddAttribute(HtmlTextWriterAttribute.Title, toolTip);
			this.AddStandardAttributesToRender(writer);

			writer.AddStyleAttribute("position", "absolute");
			// Maximized ignores Left, Top, Width and Height and pins the frame to 0,0 at 100% by
			// 100%.
			if (state == DialogWindowState.Maximized)
			{
				writer.AddStyleAttribute("left", "0px");
				writer.AddStyleAttribute("top", "0px");
				writer.AddStyleAttribute(HtmlTextWriterStyle.Width, "100%");
				writer.AddStyleAttribute(HtmlTextWriterStyle.Height, "100%");
			}
			else
			{
				// Centered sets left and top to 50% and translates by -50% of the frame's own
				// size, so the frame's center sits at the middle of its containing block.
				if (dialog.InitialLocation == DialogWindowPosition.Centered)
				{
					writer.AddStyleAttribute("left", "50%");
					writer.AddStyleAttribute("top", "50%");
					writer.AddStyleAttribute("transform", "translate(-50%,-50%)");
				}
				else
				{
					LayoutControl.AddUnitStyle(writer, "left", dialog.Left);
					LayoutControl.AddUnitStyle(writer, "top", dialog.Top);
				}
				LayoutControl.AddUnitStyle(writer, "width", dialog.Width);
				// With no height set, a minimized frame shrinks to fit the header.
				if (state != DialogWindowState.Minimized)
					LayoutControl.AddUnitStyle(writer, "height", dialog.Height);
			}
			if (state == DialogWindowState.Hidden)
				writer.AddStyleAttribute(HtmlTextWriterStyle.Display, "none");
			// Inline styles are copied except the six that the code above computes; names are
			// compared in lower case, so "Width" is skipped and "color" is kept.
			CssStyleCollection styles = dialog.Attributes.CssStyle;
			foreach (string key in styles.Keys)
			{
				string name = key.ToLowerInvariant();
				if (name != "width" && name != "height" && name != "left" && name != "top" && name != "position" && name != "display")
					writer.AddStyleAttribute(key, styles[key]);
			}
		}

		/// <summary>
		/// Writes the header div, marked "header" for the client. Inside it are the optional left
		/// corner, a content div (optional image, HTML-encoded caption, optional button area) and
		/// the optional right corner.
		/// </summary>
		private void RenderHeader(HtmlTextWriter writer, DialogWindowHeader header, bool corners)
		{
			writer.AddAttribute(HtmlTextWriterAttribute.Class, this.StyleBot.GetCssClassAttribute(header.CssClass, HeaderAreaRole));
			this.AddXAttribute(writer, ClientAttributeMarker, "header");
			writer.RenderBeginTag(HtmlTextWriterTag.Div);
			if (corners)
				this.RenderRoleElement(writer, HeaderCornerLeftRole);

			writer.AddAttribute(HtmlTextWriterAttribute.Class, this.StyleBot.GetStyleClassString(HeaderContentRole));
			writer.RenderBeginTag(HtmlTextWriterTag.Div);
			// The image is written only when ImageUrl is non-empty, with an empty alt text.
			if (header.ImageUrl.Length > 0)
			{
				writer.AddAttribute(HtmlTextWriterAttribute.Class, this.StyleBot.GetStyleClassString(HeaderImageRole));
				writer.AddAttribute(HtmlTextWriterAttribute.Src, this.RunBot.GetRenderImageUrl(header.ImageUrl));
				writer.AddAttribute(HtmlTextWriterAttribute.Alt, string.Empty);
				writer.RenderBeginTag(HtmlTextWriterTag.Img);
				writer.RenderEndTag();
			}
			writer.AddAttribute(HtmlTextWriterAttribute.Class, this.StyleBot.GetStyleClassString(HeaderCaptionRole));
			writer.RenderBeginTag(HtmlTextWriterTag.Span);
			writer.WriteEncodedText(header.CaptionText);
			writer.RenderEndTag();

			string[] buttons = header.GetButtons();
			if (buttons.Length > 0)
			{
				writer.AddAttribute(HtmlTextWriterAttribute.Class, this.StyleBot.GetStyleClassString(HeaderButtonAreaRole));
				writer.RenderBeginTag(HtmlTextWriterTag.Div);
				// Each button's kind string serves as its alt text and as its client marker, so
				// client script can tell the buttons apart by kind.
				foreach (string kind in buttons)
				{
					writer.AddAttribute(HtmlTextWriterAttribute.Class, this.StyleBot.GetStyleClassString(HeaderButtonRole));
					writer.AddAttribute(HtmlTextWriterAttribute.Src, header.GetButtonImageUrl(kind));
					writer.AddAttribute(HtmlTextWriterAttribute.Alt, kind);
					this.AddXAttribute(writer, ClientAttributeMarker, kind);
					writer.RenderBeginTag(HtmlTextWriterTag.Img);
					writer.RenderEndTag();
				}
				writer.RenderEndTag();
			}
			writer.RenderEndTag();

			if (corners)
				this.RenderRoleElement(writer, HeaderCornerRightRole);
			writer.RenderEndTag();
		}

		private void RenderResizer(HtmlTextWriter writer, Resizer resizer)
		{
			writer.AddAttribute(HtmlTextWriterAttribute.Class, this.StyleBot.GetCssClassAttribute(resizer.CssClass, ResizingHandleRole));
			writer.AddAttribute(HtmlTextWriterAttribute.Title, resizer.GetToolTip());
			this.AddXAttribute(writer, ClientAttributeMarker, "resizer");
			writer.RenderBeginTag(HtmlTextWriterTag.Div);
			// When no ImageUrl is set, the built-in handle image name is used; both paths are
			// resolved by RunBot.GetRenderImageUrl.
			string imageUrl = resizer.ImageUrl.Length > 0 ? resizer.ImageUrl : "igdw_ResizingHandle.gif";
			writer.AddAttribute(HtmlTextWriterAttribute.Src, this.RunBot.GetRenderImageUrl(imageUrl));
			writer.AddAttribute(HtmlTextWriterAttribute.Alt, string.Empty);
			writer.RenderBeginTag(HtmlTextWriterTag.Img);
			writer.RenderEndTag();
			writer.RenderEndTag();
		}

		/// <summary>
		/// Writes an empty div that only carries the role's class; corner and edge drawing is left
		/// to that class's CSS.
		/// </summary>
		private void RenderRoleElement(HtmlTextWriter writer, int role)
		{
			writer.AddAttribute(HtmlTextWriterAttribute.Class, this.StyleBot.GetStyleClassString(role));
			writer.RenderBeginTag(HtmlTextWriterTag.Div);
			writer.RenderEndTag();
		}
	}
}
