using System;
using System.Globalization;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.EditorControls
{
	/// <summary>
	/// Renders a <see cref="WebCaptcha"/>: a div with the control's id and style that holds the info text, then what its
	/// protection mode shows, then the submit button and the hidden field of the client state.
	/// </summary>
	/// <remarks>
	/// Captcha mode shows the challenge (the image from the image handler, or the question in LogicalQuestionAnswer
	/// mode), the refresh button, the audio button (a link to the audio, when CaptchaSoundsPath is set) and the input
	/// editor. InvisibleInputField mode shows the hidden text box. FormSubmissionTimeout mode shows nothing more.
	/// </remarks>
	internal class CaptchaRenderer : RendererBase
	{
		#region Constants

		internal const int RoleControl = 0;
		internal const int RoleImage = 1;
		internal const int RoleQuestion = 2;
		internal const int RoleInfo = 3;

		internal const string ImageIDSuffix = "_img";
		internal const string QuestionIDSuffix = "_q";
		internal const string RefreshIDSuffix = "_rb";
		internal const string AudioIDSuffix = "_ab";

		#endregion //Constants

		#region Constructor

		/// <summary>
		/// Creates the renderer.
		/// </summary>
		public CaptchaRenderer()
		{
		}

		#endregion //Constructor

		#region Properties

		private WebCaptcha Captcha
		{
			get { return (WebCaptcha)this.Control; }
		}

		#endregion //Properties

		#region Rendering

		protected internal override void RenderContents(HtmlTextWriter writer)
		{
			WebCaptcha captcha = this.Captcha;
			this.AddAttributesToRender(writer);
			string css = this.StyleBot.GetCssClassAttribute(captcha.CssClass, RoleControl);
			if (!string.IsNullOrEmpty(css))
				writer.AddAttribute(HtmlTextWriterAttribute.Class, css);
			writer.RenderBeginTag(HtmlTextWriterTag.Div);

			string info = captcha.CaptchaInfoTextLabel;
			if (info.Length > 0)
			{
				writer.AddAttribute(HtmlTextWriterAttribute.Class, this.StyleBot.GetStyleClassString(RoleInfo));
				writer.RenderBeginTag(HtmlTextWriterTag.Div);
				writer.WriteEncodedText(info);
				writer.RenderEndTag();
			}

			switch (captcha.ProtectionMode)
			{
				case ProtectionMode.Captcha:
					this.RenderChallenge(writer, captcha);
					captcha.InputValueEditor.RenderControl(writer);
					break;
				case ProtectionMode.InvisibleInputField:
					captcha.InvisibleTextBox.RenderControl(writer);
					break;
			}

			captcha.SubmitButton.RenderControl(writer);
			this.RenderClientStateField(writer);
			writer.RenderEndTag();
		}

		/// <summary>
		/// Renders the challenge and its buttons, and keeps the challenge in the session for the image handler.
		/// </summary>
		private void RenderChallenge(HtmlTextWriter writer, WebCaptcha captcha)
		{
			CaptchaBot bot = (CaptchaBot)this.RunBot;
			bot.SaveChallenge();

			writer.AddAttribute(HtmlTextWriterAttribute.Class, this.StyleBot.GetStyleClassString(RoleImage));
			writer.RenderBeginTag(HtmlTextWriterTag.Div);

			if (captcha.CaptchaDictionaryMode == CaptchaDictionaryMode.LogicalQuestionAnswer && captcha.ChallengeValue.Length > 0)
			{
				writer.AddAttribute(HtmlTextWriterAttribute.Id, this.ClientID + QuestionIDSuffix);
				writer.AddAttribute(HtmlTextWriterAttribute.Class, this.StyleBot.GetStyleClassString(RoleQuestion));
				writer.RenderBeginTag(HtmlTextWriterTag.Span);
				writer.WriteEncodedText(captcha.ChallengeValue);
				writer.RenderEndTag();
			}
			else
			{
				CaptchaImageSettings settings = captcha.CaptchaImageSettings;
				writer.AddAttribute(HtmlTextWriterAttribute.Id, this.ClientID + ImageIDSuffix);
				writer.AddAttribute(HtmlTextWriterAttribute.Src, bot.GetHandlerUrl(CaptchaImageHandler.ImageRequest));
				writer.AddAttribute(HtmlTextWriterAttribute.Alt, string.Empty);
				writer.AddAttribute(HtmlTextWriterAttribute.Width, ((int)settings.Width.Value).ToString(CultureInfo.InvariantCulture));
				writer.AddAttribute(HtmlTextWriterAttribute.Height, ((int)settings.Height.Value).ToString(CultureInfo.InvariantCulture));
				writer.RenderBeginTag(HtmlTextWriterTag.Img);
				writer.RenderEndTag();
			}

			if (captcha.RefreshButton.Visible)
			{
				writer.AddAttribute(HtmlTextWriterAttribute.Id, this.ClientID + RefreshIDSuffix);
				captcha.RefreshButton.Render(writer);
			}
			if (captcha.AudioButton.Visible && captcha.CaptchaSoundsPath.Length > 0)
			{
				// a link, so the audio plays even without the client script
				writer.AddAttribute(HtmlTextWriterAttribute.Href, bot.GetHandlerUrl(CaptchaImageHandler.AudioRequest));
				writer.AddAttribute(HtmlTextWriterAttribute.Target, "_blank");
				writer.RenderBeginTag(HtmlTextWriterTag.A);
				writer.AddAttribute(HtmlTextWriterAttribute.Id, this.ClientID + AudioIDSuffix);
				captcha.AudioButton.Render(writer);
				writer.RenderEndTag();
			}

			writer.RenderEndTag();
		}

		#endregion //Rendering
	}
}
