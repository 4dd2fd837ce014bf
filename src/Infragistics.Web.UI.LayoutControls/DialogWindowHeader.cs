using System;
using System.ComponentModel;
using System.Text;
using System.Web.UI;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.LayoutControls
{
	/// <summary>
	/// The header of a WebDialogWindow: its caption, image and the minimize, maximize and close buttons.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class DialogWindowHeader : LayoutPane
	{
		#region Constants

		private const string CaptionTextID = "CT";
		private const string ImageUrlID = "IU";
		private const string CssClassID = "CC";
		private const string CloseBoxID = "BC";
		private const string MaximizeBoxID = "BX";
		private const string MinimizeBoxID = "BN";

		#endregion

		#region Properties

		/// <summary>
		/// Gets or sets the caption of the dialog.
		/// </summary>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DialogWindowHeader_P_CaptionText")]
		public string CaptionText
		{
			get { return this.GetValue(CaptionTextID, string.Empty); }
			set { this.SetValue(CaptionTextID, value); }
		}

		/// <summary>
		/// Gets or sets the image shown before the caption.
		/// </summary>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[UrlProperty]
		[LocalizedDescription("LD_DialogWindowHeader_P_ImageUrl")]
		public string ImageUrl
		{
			get { return this.GetValue(ImageUrlID, string.Empty); }
			set { this.SetValue(ImageUrlID, value); }
		}

		/// <summary>
		/// Gets or sets the CSS class of the header.
		/// </summary>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DialogWindowHeader_P_CssClass")]
		public override string CssClass
		{
			get { return this.GetValue(CssClassID, string.Empty); }
			set { this.SetValue(CssClassID, value); }
		}

		/// <summary>
		/// Gets or sets whether the header shows the close button.
		/// </summary>
		[DefaultValue(true)]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DialogWindowHeader_P_CloseBox")]
		public bool CloseBox
		{
			get { return this.GetValue(CloseBoxID, true); }
			set { this.SetValue(CloseBoxID, value); }
		}

		/// <summary>
		/// Gets or sets whether the header shows the maximize button.
		/// </summary>
		[DefaultValue(false)]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DialogWindowHeader_P_MaximizeBox")]
		public bool MaximizeBox
		{
			get { return this.GetValue(MaximizeBoxID, false); }
			set { this.SetValue(MaximizeBoxID, value); }
		}

		/// <summary>
		/// Gets or sets whether the header shows the minimize button.
		/// </summary>
		[DefaultValue(false)]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DialogWindowHeader_P_MinimizeBox")]
		public bool MinimizeBox
		{
			get { return this.GetValue(MinimizeBoxID, false); }
			set { this.SetValue(MinimizeBoxID, value); }
		}

		#endregion

		#region Methods

		/// <summary>
		/// Returns the kinds of the buttons the header shows, in their order: "minimize", "maximize", "close".
		/// </summary>
		internal string[] GetButtons()
		{
			int count = (this.MinimizeBox ? 1 : 0) + (this.MaximizeBox ? 1 : 0) + (this.CloseBox ? 1 : 0);
			string[] buttons = new string[count];
			int i = 0;
			if (this.MinimizeBox)
				buttons[i++] = "minimize";
			if (this.MaximizeBox)
				buttons[i++] = "maximize";
			if (this.CloseBox)
				buttons[i++] = "close";
			return buttons;
		}

		/// <summary>
		/// Returns the url of the image of a header button: the style set's igdw_[kind].gif.
		/// </summary>
		internal string GetButtonImageUrl(string kind)
		{
			string url = "igdw_" + kind + ".gif";
			return this.ControlMain == null ? url : this.ControlMain.RunBot.StyleBot.ResolveImageUrl(url);
		}

		/// <summary>
		/// Returns the buttons for the client: "kind|image" entries joined by commas; empty when the header has none.
		/// </summary>
		internal string GetButtonScript()
		{
			StringBuilder sb = new StringBuilder();
			foreach (string kind in this.GetButtons())
			{
				if (sb.Length > 0)
					sb.Append(',');
				sb.Append(kind).Append('|').Append(this.GetButtonImageUrl(kind).Replace("|", "&pipe;").Replace(",", "%2C"));
			}
			return sb.ToString();
		}

		#endregion
	}

	/// <summary>
	/// The content pane of a WebDialogWindow.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class DialogWindowContentPane : ContentPane
	{
	}
}
