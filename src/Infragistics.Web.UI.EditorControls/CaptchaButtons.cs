using System;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.EditorControls
{
	#region CaptchaImageButton

	/// <summary>
	/// The refresh or audio button of a <see cref="WebCaptcha"/>: an image with its normal, hover and pressed images.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class CaptchaImageButton : Infragistics.Web.UI.Framework.ImageButton
	{
		#region Constructor

		/// <summary>
		/// Creates the button of the captcha's bot, with its client marker and default alternate text.
		/// </summary>
		public CaptchaImageButton(RunBot owner, string keyPrefix, string altText) : base(owner, keyPrefix, altText)
		{
		}

		#endregion //Constructor
	}

	#endregion //CaptchaImageButton

	#region SubmitButton

	/// <summary>
	/// The button of a <see cref="WebCaptcha"/> that submits the form.
	/// </summary>
	[ToolboxItem(false)]
	public class SubmitButton : Button
	{
	}

	#endregion //SubmitButton
}
