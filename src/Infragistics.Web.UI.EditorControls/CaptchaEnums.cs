using System;

namespace Infragistics.Web.UI.EditorControls
{
	#region Enums

	/// <summary>
	/// How a WebCaptcha tells people from bots.
	/// </summary>
	public enum ProtectionMode
	{
		/// <summary>The user types the challenge shown in the image (or answers the question).</summary>
		Captcha = 0,
		/// <summary>A hidden text box that people leave empty and bots fill.</summary>
		InvisibleInputField = 1,
		/// <summary>The form must stay on the page at least FormSubmissionTimeoutSeconds before it is submitted.</summary>
		FormSubmissionTimeout = 2
	}

	/// <summary>
	/// Where the challenge of a WebCaptcha comes from.
	/// </summary>
	public enum CaptchaDictionaryMode
	{
		/// <summary>Random characters from CaptchaImageSettings.CharacterSet.</summary>
		Off = 0,
		/// <summary>A word of the dictionary file, one word a line.</summary>
		Words = 1,
		/// <summary>A question of the dictionary file, each question line followed by its answer line.</summary>
		LogicalQuestionAnswer = 2
	}

	#endregion //Enums
}
