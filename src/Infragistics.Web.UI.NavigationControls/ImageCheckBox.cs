using System;
using System.Web.UI;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.NavigationControls
{
	/// <summary>
	/// A tri-state check box drawn as an image of the control's style set.
	/// </summary>
	public class ImageCheckBox
	{
		#region Constants

		internal const string UncheckedImage = "ig_checkbox_off.gif";
		internal const string CheckedImage = "ig_checkbox_on.gif";
		internal const string PartialImage = "ig_checkbox_partial.gif";

		#endregion

		#region Members

		private RunBot _runBot;
		private string _markerName;
		private string _altText;
		private CheckBoxState _state;

		#endregion

		/// <summary>
		/// Creates the check box of the owner, drawn with the images of the bot's style set.
		/// </summary>
		public ImageCheckBox(object owner, RunBot runBot, string markerName, string defaultAltText)
		{
			_runBot = runBot;
			_markerName = markerName;
			_altText = defaultAltText;
		}

		/// <summary>
		/// Gets or sets the state of the check box.
		/// </summary>
		public CheckBoxState State
		{
			get { return _state; }
			set { _state = value; }
		}

		/// <summary>
		/// Gets the url of the image of the state.
		/// </summary>
		public string ImageUrl
		{
			get
			{
				string image = _state == CheckBoxState.Checked ? CheckedImage : (_state == CheckBoxState.Partial ? PartialImage : UncheckedImage);
				return _runBot.StyleBot.ResolveImageUrl(image);
			}
		}

		/// <summary>
		/// Renders the image with its state and marker for the client.
		/// </summary>
		public void Render(HtmlTextWriter writer, string cssClass)
		{
			writer.AddAttribute(HtmlTextWriterAttribute.Src, this.ImageUrl);
			writer.AddAttribute(HtmlTextWriterAttribute.Alt, _altText ?? string.Empty);
			if (!string.IsNullOrEmpty(cssClass))
				writer.AddAttribute(HtmlTextWriterAttribute.Class, cssClass);
			writer.AddAttribute(RendererBase.ClientAttributeMarker, _markerName);
			writer.AddAttribute("state", ((int)_state).ToString());
			writer.RenderBeginTag(HtmlTextWriterTag.Img);
			writer.RenderEndTag();
		}
	}
}
