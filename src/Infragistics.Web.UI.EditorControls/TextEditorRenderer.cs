/*
 * Writes the HTML of a text editor: an optional hidden div, then a span with the editor's id,
 * styles and classes that holds a textarea or an input, any buttons on the right, and the client
 * state field. RenderContents opens and closes the tags in nesting order. AddInputAttributes
 * queues the input's attributes before the tag is chosen, so they land on whichever of textarea or
 * input begins next. RenderButtons and RenderButton write each button as a span around an image
 * whose url the editor picks for the enabled or disabled state.
 */
using System;
using System.Globalization;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.EditorControls
{
	/// <summary>
	/// Renders an editor: a span with the control's id and style that holds the input (or the textarea of a
	/// multi-line editor), the spin and custom buttons, and the hidden field of the client state.
	/// </summary>
	/// <remarks>
	/// The input posts under the editor's UniqueID and shows GetClientText(); an empty editor shows its NullText as the
	/// input's placeholder, so the null text never posts back as a value.
	/// </remarks>
	internal class TextEditorRenderer : RendererBase
	{
		#region Constants

		/// <summary>
		/// Appended to ClientID to give the input its own id, apart from the outer span, which
		/// takes ClientID itself.
		/// </summary>
		internal const string InputIDSuffix = "_t";

		/// <summary>
		/// Role indexes given to StyleBot to pick a class for each part: the span, the input, the
		/// null-text state, a button and a button image.
		/// </summary>
		private const int RoleControl = 0;
		private const int RoleEdit = 1;
		private const int RoleNull = 2;
		private const int RoleButton = 3;
		private const int RoleButtonImage = 4;

		#endregion //Constants

		#region Properties

		private WebTextEditor Editor
		{
			get { return (WebTextEditor)this.Control; }
		}

		#endregion //Properties

		#region Rendering

		protected internal override void RenderContents(HtmlTextWriter writer)
		{
			WebTextEditor editor = this.Editor;
			// Both this check and the one after the span read the same flag, so the div's begin
			// and end tags stay paired.
			if (editor.UseHiddenDivWrapper)
			{
				writer.AddStyleAttribute(HtmlTextWriterStyle.Display, "none");
				writer.RenderBeginTag(HtmlTextWriterTag.Div);
			}

			TextBoxMode mode = editor.TextMode;
			string text = editor.GetClientText();
			// The emptiness decides only whether the null-text class joins the span's classes; the
			// placeholder is added whenever NullText is set.
			bool empty = text.Length == 0;

			// the tool tip, tab index and disabled state belong to the input
			writer.AddAttribute(HtmlTextWriterAttribute.Id, editor.ClientID);
			// The writer holds these attributes until the next RenderBeginTag, so they go on the
			// span begun below.
			this.AddStyleAttributeToRender(writer);
			this.AddStandardAttributesToRender(writer);
			string css = this.StyleBot.GetCssClassAttribute(editor.CssClass, RoleControl);
			// For example, empty text with NullText "Name" joins the control class and the null
			// role class on the span.
			if (empty && editor.NullText.Length > 0)
				css = StyleBot.Join(css, this.StyleBot.GetStyleClassString(RoleNull, editor.NullTextCssClass));
			if (!string.IsNullOrEmpty(css))
				writer.AddAttribute(HtmlTextWriterAttribute.Class, css);
			writer.AddStyleAttribute(HtmlTextWriterStyle.Display, "inline-block");
			writer.RenderBeginTag(HtmlTextWriterTag.Span);

			bool buttons = editor.HasButtons;
			// Queued before the mode check so the id, name, class and title attach to the textarea
			// or input, whichever starts first.
			this.AddInputAttributes(writer, editor, mode, text);
			if (mode == TextBoxMode.MultiLine)
			{
				MultiLine multiLine = editor.MultiLine;
				writer.AddAttribute(HtmlTextWriterAttribute.Rows, multiLine.Rows.ToString(CultureInfo.InvariantCulture));
				writer.AddAttribute(HtmlTextWriterAttribute.Cols, multiLine.Columns.ToString(CultureInfo.InvariantCulture));
				if (!multiLine.Wrap)
					writer.AddAttribute(HtmlTextWriterAttribute.Wrap, "off");
				// Scroll maps to scroll, Normal to visible, and any other value to auto.
				writer.AddStyleAttribute(HtmlTextWriterStyle.Overflow, multiLine.Overflow == ContentOverflow.Scroll ? "scroll" : multiLine.Overflow == ContentOverflow.Normal ? "visible" : "auto");
				writer.RenderBeginTag(HtmlTextWriterTag.Textarea);
				// the textarea's text: a new line right after the tag would be dropped by the browser
				writer.Write("\r\n");
				// The text is element content here, so it is HTML-encoded before writing.
				writer.Write(System.Web.HttpUtility.HtmlEncode(text));
				writer.RenderEndTag();
			}
			else
			{
				writer.AddAttribute(HtmlTextWriterAttribute.Type, mode == TextBoxMode.Password ? "password" : "text");
				// A password input gets no value attribute, so the password text is never written
				// into the page.
				if (mode != TextBoxMode.Password)
					writer.AddAttribute(HtmlTextWriterAttribute.Value, text);
				int maxLength = editor.MaxLength;
				// Zero or a negative MaxLength writes no maxlength attribute.
				if (maxLength > 0)
					writer.AddAttribute(HtmlTextWriterAttribute.Maxlength, maxLength.ToString(CultureInfo.InvariantCulture));
				writer.RenderBeginTag(HtmlTextWriterTag.Input);
				writer.RenderEndTag();
			}

			if (buttons)
				this.RenderButtons(writer);

			this.RenderClientStateField(writer);
			writer.RenderEndTag();

			if (editor.UseHiddenDivWrapper)
				writer.RenderEndTag();
		}

		private void AddInputAttributes(HtmlTextWriter writer, WebTextEditor editor, TextBoxMode mode, string text)
		{
			writer.AddAttribute(HtmlTextWriterAttribute.Id, editor.ClientID + InputIDSuffix);
			// The name is UniqueID, the key under which the run bot reads the posted text back.
			writer.AddAttribute(HtmlTextWriterAttribute.Name, editor.UniqueID);
			string css = this.StyleBot.GetCssClassAttribute(editor.Buttons.InnerCssClass, RoleEdit);
			if (!string.IsNullOrEmpty(css))
				writer.AddAttribute(HtmlTextWriterAttribute.Class, css);
			if (editor.NullText.Length > 0)
				writer.AddAttribute("placeholder", editor.NullText);
			string toolTip = editor.GetToolTip(mode);
			if (toolTip.Length > 0)
			{
				// Each "{0}" becomes the current text, e.g. "Value: {0}" with text "42" gives
				// "Value: 42"; a tip of only "{0}" with empty text writes no title.
				toolTip = toolTip.Replace("{0}", text);
				if (toolTip.Length > 0)
					writer.AddAttribute(HtmlTextWriterAttribute.Title, toolTip);
			}
			if (editor.ReadOnly)
				writer.AddAttribute(HtmlTextWriterAttribute.ReadOnly, "readonly");
			if (!editor.Enabled0)
				writer.AddAttribute(HtmlTextWriterAttribute.Disabled, "disabled");
			// A tab index of zero writes no attribute.
			if (editor.TabIndex != 0)
				writer.AddAttribute(HtmlTextWriterAttribute.Tabindex, editor.TabIndex.ToString(CultureInfo.InvariantCulture));
			// Any set Width makes the input fill the width of the span around it.
			if (!editor.Width.IsEmpty)
				writer.AddStyleAttribute(HtmlTextWriterStyle.Width, "100%");
			HorizontalAlign align = editor.HorizontalAlign;
			// Only Left, Center and Right write text-align, lowercased, e.g. Center gives
			// "center"; other values write nothing.
			if (align == HorizontalAlign.Left || align == HorizontalAlign.Center || align == HorizontalAlign.Right)
				writer.AddStyleAttribute(HtmlTextWriterStyle.TextAlign, align.ToString().ToLowerInvariant());
		}

		/// <summary>
		/// Renders the spin buttons and the custom button that show on the right.
		/// </summary>
		private void RenderButtons(HtmlTextWriter writer)
		{
			WebTextEditor editor = this.Editor;
			TextEditorButtons buttons = editor.Buttons;
			// The custom button is written before the spin pair, so it comes first in the markup.
			if (buttons.CustomButtonDisplay == ButtonDisplay.OnRight)
				this.RenderButton(writer, buttons.CustomButton, TextEditorRunBot.ButtonCustom, "_b3");
			if (buttons.SpinButtonsDisplay == ButtonDisplay.OnRight)
			{
				// The spin buttons are stacked in an inline-block span with a break between them,
				// upper above lower.
				writer.AddStyleAttribute(HtmlTextWriterStyle.Display, "inline-block");
				writer.AddStyleAttribute(HtmlTextWriterStyle.VerticalAlign, "middle");
				writer.RenderBeginTag(HtmlTextWriterTag.Span);
				this.RenderButton(writer, buttons.UpperSpinButton, TextEditorRunBot.ButtonUpper, "_b1");
				writer.WriteBreak();
				this.RenderButton(writer, buttons.LowerSpinButton, TextEditorRunBot.ButtonLower, "_b2");
				writer.RenderEndTag();
			}
		}

		private void RenderButton(HtmlTextWriter writer, TextImageButton button, int type, string idSuffix)
		{
			WebTextEditor editor = this.Editor;
			TextEditorButtons buttons = editor.Buttons;
			writer.AddAttribute(HtmlTextWriterAttribute.Id, editor.ClientID + idSuffix);
			string css = this.StyleBot.GetStyleClassString(RoleButton, buttons.ButtonCssClass);
			// A disabled editor adds the disabled class to the base button class.
			if (!editor.Enabled0)
				css = StyleBot.Join(css, buttons.ButtonDisabledCssClass);
			if (css.Length > 0)
				writer.AddAttribute(HtmlTextWriterAttribute.Class, css);
			if (button.ToolTip.Length > 0)
				writer.AddAttribute(HtmlTextWriterAttribute.Title, button.ToolTip);
			writer.RenderBeginTag(HtmlTextWriterTag.Span);
			string imgCss = this.StyleBot.GetStyleClassString(RoleButtonImage, buttons.ButtonImgCssClass);
			if (imgCss.Length > 0)
				writer.AddAttribute(HtmlTextWriterAttribute.Class, imgCss);
			// Only the normal or disabled image state is chosen here, following Enabled0.
			writer.AddAttribute(HtmlTextWriterAttribute.Src, editor.GetUrl(button, type, editor.Enabled0 ? TextEditorRunBot.StateNormal : TextEditorRunBot.StateDisabled));
			writer.AddAttribute(HtmlTextWriterAttribute.Alt, button.GetRenderAltText());
			writer.RenderBeginTag(HtmlTextWriterTag.Img);
			writer.RenderEndTag();
			// The button's text follows its image, encoded.
			if (button.Text.Length > 0)
				writer.WriteEncodedText(button.Text);
			writer.RenderEndTag();
		}

		#endregion //Rendering
	}
}
