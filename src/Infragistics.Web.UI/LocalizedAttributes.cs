using System;
using System.ComponentModel;

namespace Infragistics.Web.UI
{
	/// <summary>
	/// A description read from the resources by its key.
	/// </summary>
	[AttributeUsage(AttributeTargets.All)]
	public sealed class LocalizedDescriptionAttribute : DescriptionAttribute
	{
		/// <summary>
		/// Creates the attribute for the resource key.
		/// </summary>
		public LocalizedDescriptionAttribute(string resourceKey) : base(SR.GetString(resourceKey) ?? resourceKey)
		{
		}
	}

	/// <summary>
	/// A category read from the resources by its key.
	/// </summary>
	[AttributeUsage(AttributeTargets.All)]
	public sealed class LocalizedCategoryAttribute : CategoryAttribute
	{
		/// <summary>
		/// Creates the attribute for the resource key.
		/// </summary>
		public LocalizedCategoryAttribute(string resourceKey) : base(resourceKey)
		{
		}

		/// <summary>
		/// Returns the localized name of the category.
		/// </summary>
		protected override string GetLocalizedString(string value)
		{
			return SR.GetString(value) ?? base.GetLocalizedString(value);
		}
	}

	/// <summary>
	/// A default value read from the resources by its key.
	/// </summary>
	[AttributeUsage(AttributeTargets.All)]
	public sealed class LocalizedDefaultValueAttribute : DefaultValueAttribute
	{
		/// <summary>
		/// Creates the attribute for the resource key.
		/// </summary>
		public LocalizedDefaultValueAttribute(string resourceKey) : base(SR.GetString(resourceKey))
		{
		}
	}
}
