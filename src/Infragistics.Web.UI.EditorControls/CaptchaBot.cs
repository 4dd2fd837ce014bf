using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.Framework.AppStyling;

namespace Infragistics.Web.UI.EditorControls
{
	/// <summary>
	/// The bot of the <see cref="WebCaptcha"/>: its store of properties, its client state and the challenge it keeps in the
	/// session for the image handler.
	/// </summary>
	/// <remarks>
	/// Positional properties: 0 is not used by the server; 1 is the number of seconds the form has been open, which the
	/// client counts and posts back (WebCaptcha.CurrentFormSubmissionTimeoutSeconds).
	/// </remarks>
	internal class CaptchaBot : RunBot
	{
		#region Constants

		internal const int ElapsedSecondsID = 1;

		#endregion //Constants

		#region Members

		private WebCaptcha _captcha;

		#endregion //Members

		#region Constructor

		/// <summary>
		/// Creates the bot of the captcha.
		/// </summary>
		public CaptchaBot(WebCaptcha captcha) : base(captcha)
		{
			_captcha = captcha;
		}

		#endregion //Constructor

		#region Properties

		protected override int PropCount
		{
			get { return ElapsedSecondsID + 1; }
		}

		protected override AppStyleInfo AppStyleInfo()
		{
			RoleInfo[] roles = new RoleInfo[] {
				new RoleInfo("Control", CaptchaRenderer.RoleControl),
				new RoleInfo("Image", CaptchaRenderer.RoleImage),
				new RoleInfo("Question", CaptchaRenderer.RoleQuestion),
				new RoleInfo("Info", CaptchaRenderer.RoleInfo)
			};
			return new AppStyleInfo("WebCaptcha", "ig_captcha.css", "igc_", roles);
		}

		#endregion //Properties

		#region Scripts

		protected override void RegisterScripts(List<ScriptReference> scriptReferences)
		{
			scriptReferences.Add(this.ResolveScriptReference(null, null, "igCaptcha.js"));
		}

		protected internal override void PopulateScriptDescriptor(ScriptBehaviorDescriptor descriptor)
		{
			base.PopulateScriptDescriptor(descriptor);
			descriptor.Type = "Infragistics.Web.UI.WebCaptcha";
		}

		#endregion //Scripts

		#region Client state out

		/// <summary>
		/// Writes what the client needs: the mode, the timeout, the urls of the image and the audio, the question,
		/// the error label and the regeneration settings.
		/// </summary>
		protected override void SaveClientProperties()
		{
			WebCaptcha captcha = _captcha;
			this.WriteClientOnlyProperty("mode", (int)captcha.ProtectionMode);
			this.WriteClientOnlyProperty("timeout", captcha.FormSubmissionTimeoutSeconds);
			this.WriteClientOnlyProperty("img", this.GetHandlerUrl(CaptchaImageHandler.ImageRequest));
			this.WriteClientOnlyProperty("audio", captcha.CaptchaSoundsPath.Length > 0 ? this.GetHandlerUrl(CaptchaImageHandler.AudioRequest) : string.Empty);
			this.WriteClientOnlyProperty("question", captcha.CaptchaDictionaryMode == CaptchaDictionaryMode.LogicalQuestionAnswer ? captcha.ChallengeValue : string.Empty);
			this.WriteClientOnlyProperty("errorLabel", captcha.CaptchaErrorLabelID);
			this.WriteClientOnlyProperty("regen", new object[] { captcha.EnableCaptchaImageRegeneration, captcha.CaptchaImageRegenerationTimeout });
			base.SaveClientProperties();
		}

		protected override void SaveClientObjects(ArrayList propertyObjectList)
		{
			propertyObjectList.Add(_captcha.RefreshButton);
			propertyObjectList.Add(_captcha.AudioButton);
			base.SaveClientObjects(propertyObjectList);
		}

		#endregion //Client state out

		#region Client state in

		/// <summary>
		/// The challenge to validate against is the one the session was shown last: a refresh callback keeps its new
		/// challenge there, never in the view state that the form posts back.
		/// </summary>
		protected internal override bool HandleLoadPostData(string postDataKey, NameValueCollection postCollection)
		{
			HttpSessionState session = HttpContext.Current.Session;
			CaptchaImageInfo info = session == null ? null : CaptchaImageHandler.GetInfo(session, _captcha.UniqueID);
			if (info != null)
				_captcha.Value = info.Value;
			return base.HandleLoadPostData(postDataKey, postCollection);
		}

		#endregion //Client state in

		#region Image handler

		/// <summary>
		/// Returns the url of the captcha's image or audio, with a query that makes it new each time: the handler in the
		/// folder of the request, so that the captcha's relative paths map there as they do in the page.
		/// </summary>
		internal string GetHandlerUrl(string request)
		{
			HttpContext context = HttpContext.Current;
			string folder = context == null ? string.Empty : VirtualPathUtility.GetDirectory(context.Request.CurrentExecutionFilePath);
			return folder + CaptchaImageHandler.HandlerPath + "?id=" + HttpUtility.UrlEncode(_captcha.UniqueID) + "&t=" + request
				+ "&nocache=" + DateTime.Now.Ticks.ToString(CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Keeps the current challenge in the session, where the image handler reads it.
		/// </summary>
		internal void SaveChallenge()
		{
			Page page = _captcha.Page;
			HttpContext context = HttpContext.Current;
			if (page == null || context == null || context.Session == null)
				return;
			CaptchaImageSettings settings = _captcha.CaptchaImageSettings;
			CaptchaImageInfo info = new CaptchaImageInfo();
			info.Value = _captcha.Value;
			info.Question = _captcha.ChallengeValue;
			info.Width = (int)settings.Width.Value;
			info.Height = (int)settings.Height.Value;
			info.FontFamily = settings.FontFamily;
			info.FontColor = settings.FontColor.ToArgb();
			info.BackgroundColor = settings.BackgroundColor.ToArgb();
			CaptchaImageHandler.SaveInfo(context.Session, _captcha.UniqueID, info);
		}

		#endregion //Image handler
	}
}
