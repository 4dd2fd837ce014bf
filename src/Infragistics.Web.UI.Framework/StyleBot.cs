using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.Web.UI.Framework.AppStyling;

namespace Infragistics.Web.UI.Framework
{
	/// <summary>
	/// Makes the CSS class names of a control's roles and resolves the urls of its images.
	/// The class of a role is the control's prefix, the style set name (none for "Default") and the role name.
	/// </summary>
	public class StyleBot
	{
		#region Members

		private WebControl _control;
		private RunBot _runBot;
		private AppStyleInfo _appStyleInfo;

		#endregion

		#region Constructor

		/// <summary>
		/// Creates the style bot of the control.
		/// </summary>
		public StyleBot(WebControl control, RunBot runBot)
		{
			_control = control;
			_runBot = runBot;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Gets whether the control renders with the class names of an older version.
		/// </summary>
		public bool CompatibilityMode
		{
			get { return false; }
		}

		/// <summary>
		/// Gets whether app styling is on.
		/// </summary>
		public bool EnableAppStylingResolved
		{
			get { return true; }
		}

		/// <summary>
		/// Gets the style information of the control.
		/// </summary>
		public StyleInfo StyleInfo
		{
			get { return null; }
		}

		private AppStyleInfo AppStyleInfo
		{
			get
			{
				if (_appStyleInfo == null && _runBot != null)
					_appStyleInfo = _runBot.GetAppStyleInfo();
				return _appStyleInfo;
			}
		}

		private string StyleSetName
		{
			get
			{
				ControlMain control = _control as ControlMain;
				string name = control == null ? null : control.StyleSetName;
				if (string.IsNullOrEmpty(name))
					name = GetRuntimeAppStylingManager().StyleSetName;
				return name;
			}
		}

		#endregion

		#region Class names

		/// <summary>
		/// Returns the class of the role of the index.
		/// </summary>
		public string GetStyleClassString(int roleIndex)
		{
			AppStyleInfo info = this.AppStyleInfo;
			if (info == null || roleIndex < 0 || roleIndex >= info.Roles.Length)
				return string.Empty;
			string styleSet = this.StyleSetName;
			if (styleSet == AppStylingManager.DefaultStyleSetName)
				styleSet = string.Empty;
			return info.CssPrefix + styleSet + info.Roles[roleIndex].RoleName;
		}

		/// <summary>
		/// Returns the class of the role followed by the extra classes.
		/// </summary>
		public string GetStyleClassString(int roleIndex, string extraCss)
		{
			return Join(this.GetStyleClassString(roleIndex), extraCss);
		}

		/// <summary>
		/// Returns the class of the role followed by the user's classes.
		/// </summary>
		public string GetCssClassAttribute(string cssClass, int roleIndex)
		{
			return Join(this.GetStyleClassString(roleIndex), cssClass);
		}

		/// <summary>
		/// Returns the two class lists joined by a space; either may be empty.
		/// </summary>
		internal static string Join(string first, string second)
		{
			if (string.IsNullOrEmpty(second))
				return first;
			if (string.IsNullOrEmpty(first))
				return second;
			return first + " " + second;
		}

		#endregion

		#region Images

		/// <summary>
		/// Returns the folder of the images of the style set.
		/// </summary>
		public string ImageDirectoryResolved()
		{
			AppStylingManager manager = GetRuntimeAppStylingManager();
			ControlMain control = _control as ControlMain;
			string path = control == null || string.IsNullOrEmpty(control.StyleSetPath) ? manager.StyleSetPath : control.StyleSetPath;
			return manager.ResolveUrlPath(path.TrimEnd('/') + "/" + this.StyleSetName + "/images/", _control);
		}

		/// <summary>
		/// Resolves an image url: a bare file name is taken from the images of the style set.
		/// </summary>
		public string ResolveImageUrl(string url)
		{
			return this.ResolveImageUrl(url, false);
		}

		/// <summary>
		/// Resolves an image url: a bare file name is taken from the images of the style set.
		/// </summary>
		public string ResolveImageUrl(string url, bool shared)
		{
			if (string.IsNullOrEmpty(url))
				return string.Empty;
			if (url.IndexOf('/') < 0 && url.IndexOf(':') < 0)
				return this.ImageDirectoryResolved() + url;
			return GetRuntimeAppStylingManager().ResolveUrlPath(url, _control);
		}

		/// <summary>
		/// Returns the app styling settings of the application.
		/// </summary>
		public static AppStylingManager GetRuntimeAppStylingManager()
		{
			return AppSettings.AppStylingManager;
		}

		#endregion
	}
}
