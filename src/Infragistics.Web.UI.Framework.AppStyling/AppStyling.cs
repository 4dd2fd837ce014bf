using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Infragistics.Web.UI.Framework.AppStyling
{
	/// <summary>
	/// The app styling of a control: its CSS file, class prefix and roles.
	/// </summary>
	public class AppStyleInfo
	{
		#region Members

		private string _cssFileName;
		private string _cssPrefix;
		private RoleInfo[] _roles;

		#endregion

		/// <summary>
		/// Creates the information.
		/// </summary>
		public AppStyleInfo(string controlName, string cssFileName, string cssPrefix, RoleInfo[] roles)
		{
			_cssFileName = cssFileName;
			_cssPrefix = cssPrefix ?? string.Empty;
			_roles = roles ?? new RoleInfo[0];
		}

		#region Properties

		/// <summary>
		/// Gets the CSS file of the control.
		/// </summary>
		public string CssFileName
		{
			get { return _cssFileName; }
		}

		/// <summary>
		/// Gets the prefix of the control's class names.
		/// </summary>
		public string CssPrefix
		{
			get { return _cssPrefix; }
		}

		/// <summary>
		/// Gets the roles, by index.
		/// </summary>
		public RoleInfo[] Roles
		{
			get { return _roles; }
		}

		#endregion
	}

	/// <summary>
	/// The style information of a control.
	/// </summary>
	public class StyleInfo
	{
	}

	/// <summary>
	/// The names of the style catalog.
	/// </summary>
	public static class StyleInfoCatalog
	{
		/// <summary>
		/// Stands for the style set name in a selector.
		/// </summary>
		public const string SelectorStyleSetNamePlaceHolder = "{0}";
	}

	/// <summary>
	/// The app styling settings of the application, from the infragistics.web section of web.config
	/// (styleSetName, styleSetPath).
	/// </summary>
	public class AppStylingManager
	{
		#region Members

		internal const string DefaultStyleSetName = "Default";
		private string _styleSetName;
		private string _styleSetPath;
		private CssRegistry _cssRegistry = new CssRegistry();

		#endregion

		/// <summary>
		/// Creates the settings from the configuration.
		/// </summary>
		public AppStylingManager()
		{
			Hashtable section = null;
			try
			{
				section = ConfigurationManager.GetSection("infragistics.web") as Hashtable;
			}
			catch (ConfigurationException)
			{
			}
			_styleSetName = section == null ? null : section["styleSetName"] as string;
			_styleSetPath = section == null ? null : section["styleSetPath"] as string;
			if (string.IsNullOrEmpty(_styleSetName))
				_styleSetName = DefaultStyleSetName;
			if (string.IsNullOrEmpty(_styleSetPath))
				_styleSetPath = "~/ig_res";
		}

		#region Properties

		/// <summary>
		/// Gets the name of the style set.
		/// </summary>
		public string StyleSetName
		{
			get { return _styleSetName; }
		}

		/// <summary>
		/// Gets the folder of the style sets.
		/// </summary>
		public string StyleSetPath
		{
			get { return _styleSetPath; }
		}

		/// <summary>
		/// Gets the registry of the generated CSS classes.
		/// </summary>
		public CssRegistry CssRegistry
		{
			get { return _cssRegistry; }
		}

		#endregion

		/// <summary>
		/// Resolves an application-relative path for the client.
		/// </summary>
		public string ResolveUrlPath(string path, WebControl control)
		{
			if (string.IsNullOrEmpty(path) || !path.StartsWith("~", StringComparison.Ordinal))
				return path;
			if (control != null && control.Page != null)
				return control.ResolveClientUrl(path);
			if (HttpRuntime.AppDomainAppVirtualPath != null)
				return VirtualPathUtility.ToAbsolute(path);
			return path.Substring(1);
		}
	}

	/// <summary>
	/// Generated CSS classes: each distinct CSS text gets one class name, written into a style block.
	/// </summary>
	public class CssRegistry
	{
		private Dictionary<string, string> _classes = new Dictionary<string, string>();

		/// <summary>
		/// Registers the CSS text and returns the name of its class.
		/// </summary>
		public string Add(string cssText, string prefix)
		{
			string name;
			if (!_classes.TryGetValue(cssText, out name))
			{
				name = (prefix ?? "igcss") + _classes.Count.ToString(CultureInfo.InvariantCulture);
				_classes.Add(cssText, name);
			}
			return name;
		}

		/// <summary>
		/// Returns the style block of the registered classes.
		/// </summary>
		public string GetStyleBlock(Page page, bool includeTags)
		{
			StringBuilder sb = new StringBuilder();
			foreach (KeyValuePair<string, string> pair in _classes)
				sb.Append('.').Append(pair.Value).Append('{').Append(pair.Key).Append('}');
			if (includeTags && sb.Length > 0)
				return "<style type=\"text/css\">" + sb + "</style>";
			return sb.ToString();
		}
	}

	/// <summary>
	/// The request-wide settings of the controls.
	/// </summary>
	public static class AppSettings
	{
		private const string ManagerKey = "ig_AppStylingManager";

		/// <summary>
		/// Gets whether the request is an asynchronous postback.
		/// </summary>
		public static bool IsAjaxPostBack
		{
			get
			{
				HttpContext context = HttpContext.Current;
				if (context == null)
					return false;
				Page page = context.Handler as Page;
				ScriptManager manager = page == null ? null : ScriptManager.GetCurrent(page);
				return manager != null && manager.IsInAsyncPostBack;
			}
		}

		/// <summary>
		/// Gets the app styling settings of the request.
		/// </summary>
		public static AppStylingManager AppStylingManager
		{
			get
			{
				HttpContext context = HttpContext.Current;
				if (context == null)
					return new AppStylingManager();
				AppStylingManager manager = context.Items[ManagerKey] as AppStylingManager;
				if (manager == null)
				{
					manager = new AppStylingManager();
					context.Items[ManagerKey] = manager;
				}
				return manager;
			}
		}
	}
}
