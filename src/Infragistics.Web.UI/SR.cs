using System;
using System.Globalization;
using System.Resources;

namespace Infragistics.Web.UI
{
	/// <summary>
	/// Gives the localized strings of the assembly, read from its resource Infragistics.Web.UI.strings (src/Infragistics.Web.UI/strings.resx); an unknown key gives null.
	/// </summary>
	internal static class SR
	{
		#region Members

		private static ResourceManager _resources;

		#endregion

		#region GetString

		/// <summary>
		/// Returns the string of the resource key, or null when the key is unknown.
		/// </summary>
		public static string GetString(string name)
		{
			try
			{
				if (_resources == null)
					_resources = new ResourceManager("Infragistics.Web.UI.strings", typeof(SR).Assembly);
				return _resources.GetString(name, CultureInfo.CurrentUICulture);
			}
			catch (MissingManifestResourceException)
			{
				return null;
			}
		}

		/// <summary>
		/// Returns the string of the resource key formatted with the arguments, or null when the key is unknown.
		/// </summary>
		public static string GetString(string name, params object[] args)
		{
			string format = GetString(name);
			return format == null ? null : string.Format(CultureInfo.CurrentCulture, format, args);
		}

		#endregion
	}
}

namespace Infragistics.Web.UI.Shared
{
	/// <summary>
	/// The localized strings, for the files that name them through Shared.SR.
	/// </summary>
	internal static class SR
	{
		/// <summary>
		/// Returns the string of the resource key, or null when the key is unknown.
		/// </summary>
		public static string GetString(string name)
		{
			return Infragistics.Web.UI.SR.GetString(name);
		}
	}
}
