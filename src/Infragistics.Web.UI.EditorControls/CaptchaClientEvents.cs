using System;
using System.Web.UI.WebControls;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.EditorControls
{
	/// <summary>
	/// The client-side events of the <see cref="WebCaptcha"/>: those of every control (Initialize, AJAXResponse, AJAXResponseError).
	/// </summary>
	public class CaptchaClientEvents : ClientEventsBase
	{
		#region Constructor

		/// <summary>
		/// Creates the client events of the captcha.
		/// </summary>
		/// <param name="owner">The captcha.</param>
		/// <param name="trackViewState">True when the owner already tracks its view state.</param>
		public CaptchaClientEvents(WebControl owner, bool trackViewState) : base(owner, trackViewState)
		{
		}

		#endregion //Constructor
	}
}
