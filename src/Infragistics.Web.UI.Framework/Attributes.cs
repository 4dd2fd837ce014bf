using System;
using System.ComponentModel;

namespace Infragistics.Web.UI.Framework
{
	/// <summary>
	/// Marks a property whose editing switches the designer to the design view.
	/// </summary>
	[AttributeUsage(AttributeTargets.All)]
	public sealed class SwitchToDesignViewAttribute : Attribute
	{
		/// <summary>
		/// Creates the attribute.
		/// </summary>
		public SwitchToDesignViewAttribute(bool value)
		{
		}
	}

	/// <summary>
	/// Names the arguments (name, type pairs) of a client-side event.
	/// </summary>
	[AttributeUsage(AttributeTargets.All)]
	public sealed class ClientSideEventArgumentsAttribute : Attribute
	{
		/// <summary>
		/// Creates the attribute with the name and type of each argument.
		/// </summary>
		public ClientSideEventArgumentsAttribute(params string[] nameTypePairs)
		{
		}
	}

	/// <summary>
	/// A display name read from the resources by its key.
	/// </summary>
	[AttributeUsage(AttributeTargets.All)]
	public sealed class LocalizedDisplayNameAttribute : DisplayNameAttribute
	{
		/// <summary>
		/// Creates the attribute for the resource key.
		/// </summary>
		public LocalizedDisplayNameAttribute(string resourceKey) : base(SR.GetString(resourceKey) ?? resourceKey)
		{
		}
	}

	/// <summary>
	/// Names the product of a licensed class.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class UltraLicenseAttribute : Attribute
	{
		/// <summary>
		/// Creates the attribute for the product.
		/// </summary>
		public UltraLicenseAttribute(string productName)
		{
		}
	}

	/// <summary>
	/// The version string of the designers.
	/// </summary>
	public static class ControlBase
	{
		public const string DesignerVersionString = "Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb";
	}
}

namespace Infragistics.Web.UI.Framework.Persistence
{
	/// <summary>
	/// Leaves a property out of the persisted settings of a control.
	/// </summary>
	[AttributeUsage(AttributeTargets.All)]
	public sealed class PersistenceIgnoreAttribute : Attribute
	{
	}
}
