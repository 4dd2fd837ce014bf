// A stand-in for the maker's licensing, which is not rebuilt: a LicenseProvider that never grants a licence.
// Nothing calls LicenseManager; the controls only name this provider in their LicenseProvider attribute.
using System;
using System.ComponentModel;

namespace Infragistics.Web.UI.Framework
{
	/// <summary>
	/// The maker's licensing is not part of this assembly: this provider never grants a licence.
	/// </summary>
	public class UltraLicenseProvider : LicenseProvider
	{
		/// <summary>
		/// Grants no licence.
		/// </summary>
		public override License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions)
		{
			if (allowExceptions)
				throw new LicenseException(type, instance);
			return null;
		}
	}
}
