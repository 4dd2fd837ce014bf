using System;
using System.Collections;
using System.Collections.Specialized;
using System.Globalization;
using System.Web.UI;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.Framework.AppStyling;

namespace Infragistics.Web.UI.ListControls
{
	/// <summary>
	/// The app-styling roles of the image viewer, in the order of ImageViewerBot.AppStyleInfo.
	/// </summary>
	internal enum ImageViewerRoles
	{
		Control,
		ScrollArea,
		Image,
		SelectedImage,
		PrevButton,
		NextButton
	}

	/// <summary>
	/// The bot of <see cref="WebImageViewer"/>: the client state of the images and the AJAX indicator, the posted selection
	/// and the SelectedIndexChanged event.
	/// </summary>
	internal class ImageViewerBot : RunBot
	{
		#region Members

		private WebImageViewer _imageViewer;

		#endregion

		#region Constructor

		/// <summary>
		/// Creates the bot of the image viewer.
		/// </summary>
		public ImageViewerBot(IControlMain controlMain) : base(controlMain)
		{
			_imageViewer = controlMain as WebImageViewer;
		}

		#endregion

		#region Overrides

		/// <summary>
		/// Gets the number of positional properties: flags and SelectedIndex.
		/// </summary>
		protected override int PropCount
		{
			get { return 2; }
		}

		/// <summary>
		/// The image viewer writes its AJAX indicator and the page's.
		/// </summary>
		protected override bool SupportsAjaxIndicator
		{
			get { return true; }
		}

		/// <summary>
		/// Names the client type of the image viewer.
		/// </summary>
		protected internal override void PopulateScriptDescriptor(ScriptBehaviorDescriptor descriptor)
		{
			base.PopulateScriptDescriptor(descriptor);
			descriptor.Type = "Infragistics.Web.UI.WebImageViewer";
		}

		/// <summary>
		/// The images go to the client.
		/// </summary>
		protected override void SaveClientCollections(ArrayList collectionList)
		{
			base.SaveClientCollections(collectionList);
			collectionList.Add(_imageViewer.Items);
		}

		/// <summary>
		/// Reads the posted state; a selection of no image is undone, a changed one is queued for SelectedIndexChanged.
		/// </summary>
		protected internal override bool HandleLoadPostData(string postDataKey, NameValueCollection postCollection)
		{
			int oldIndex = _imageViewer.SelectedIndex;
			bool loaded = base.HandleLoadPostData(postDataKey, postCollection);
			int newIndex = this.GetValue(WebImageViewer.SelectedIndexID, -1);
			if (newIndex < -1 || newIndex >= _imageViewer.Items.Count)
				this.SetValue(WebImageViewer.SelectedIndexID, oldIndex);
			else if (newIndex != oldIndex)
				this.EventList.Add(new Pair("SelectedIndexChanged", EventArgs.Empty));
			return loaded;
		}

		/// <summary>
		/// Raises the queued SelectedIndexChanged event.
		/// </summary>
		protected override void RaisePostDataChangedEvent()
		{
			foreach (Pair pair in this.EventList)
			{
				if ((string)pair.First == "SelectedIndexChanged")
					_imageViewer.OnSelectedIndexChanged((EventArgs)pair.Second);
			}
		}

		/// <summary>
		/// The image viewer's roles: prefix igiv_.
		/// </summary>
		protected override AppStyleInfo AppStyleInfo()
		{
			RoleInfo[] roles = new RoleInfo[]
			{
				new RoleInfo("Control", 0, null, RoleState.Static),
				new RoleInfo("ScrollArea", -1, null, RoleState.Static),
				new RoleInfo("Image", -1, null, RoleState.Static),
				new RoleInfo("SelectedImage", -1, null, RoleState.Dynamic),
				new RoleInfo("PrevButton", -1, null, RoleState.Static),
				new RoleInfo("NextButton", -1, null, RoleState.Static)
			};
			return new AppStyleInfo("WebImageViewer", "ig_imageviewer.css", "igiv_", roles);
		}

		#endregion
	}

	/// <summary>
	/// Writes the markup of <see cref="WebImageViewer"/>: the previous button, the images with the selected one marked,
	/// and the next button.
	/// </summary>
	internal class ImageViewerRenderer : RendererBase
	{
		/// <summary>
		/// Renders the whole image viewer.
		/// </summary>
		protected internal override void RenderContents(HtmlTextWriter writer)
		{
			WebImageViewer viewer = (WebImageViewer)this.Control;
			int selectedIndex = viewer.SelectedIndex;

			this.AddAttributesToRender(writer);
			writer.AddAttribute(HtmlTextWriterAttribute.Class, this.StyleBot.GetStyleClassString((int)ImageViewerRoles.Control, viewer.CssClass));
			writer.RenderBeginTag(HtmlTextWriterTag.Div);
			base.RenderContents(writer);

			this.RenderButton(writer, ImageViewerRoles.PrevButton, "prev", "<");

			writer.AddAttribute(HtmlTextWriterAttribute.Class, this.StyleBot.GetStyleClassString((int)ImageViewerRoles.ScrollArea));
			this.AddXAttribute(writer, ClientAttributeMarker, "scroll");
			writer.RenderBeginTag(HtmlTextWriterTag.Div);
			for (int i = 0; i < viewer.Items.Count; i++)
			{
				ImageItem item = viewer.Items[i];
				string cssClass = this.StyleBot.GetStyleClassString((int)ImageViewerRoles.Image);
				if (i == selectedIndex)
					cssClass = this.StyleBot.GetStyleClassString((int)ImageViewerRoles.SelectedImage, cssClass);
				writer.AddAttribute(HtmlTextWriterAttribute.Class, cssClass);
				this.AddXAttribute(writer, ClientAttributeAddress, i.ToString(CultureInfo.InvariantCulture));
				writer.AddAttribute(HtmlTextWriterAttribute.Src, viewer.ResolveClientUrl(item.ImageUrl));
				writer.AddAttribute(HtmlTextWriterAttribute.Alt, item.AltText);
				if (item.ToolTip.Length > 0)
					writer.AddAttribute(HtmlTextWriterAttribute.Title, item.ToolTip);
				if (!item.Visible)
					writer.AddStyleAttribute(HtmlTextWriterStyle.Display, "none");
				writer.RenderBeginTag(HtmlTextWriterTag.Img);
				writer.RenderEndTag();
			}
			writer.RenderEndTag();

			this.RenderButton(writer, ImageViewerRoles.NextButton, "next", ">");

			writer.RenderEndTag();
		}

		private void RenderButton(HtmlTextWriter writer, ImageViewerRoles role, string marker, string text)
		{
			writer.AddAttribute(HtmlTextWriterAttribute.Class, this.StyleBot.GetStyleClassString((int)role));
			this.AddXAttribute(writer, ClientAttributeMarker, marker);
			writer.RenderBeginTag(HtmlTextWriterTag.Span);
			writer.WriteEncodedText(text);
			writer.RenderEndTag();
		}
	}
}
