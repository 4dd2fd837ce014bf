using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI
{
	/// <summary>
	/// How a client event posts back to the server.
	/// </summary>
	public enum AutoPostBackFlag
	{
		/// <summary>No postback.</summary>
		Off = 0,
		/// <summary>A full postback.</summary>
		On = 1,
		/// <summary>An asynchronous postback.</summary>
		Async = 2
	}

	/// <summary>
	/// A boolean that may be left unset.
	/// </summary>
	public enum DefaultableBoolean
	{
		/// <summary>Not set.</summary>
		NotSet = 0,
		/// <summary>True.</summary>
		True = 1,
		/// <summary>False.</summary>
		False = 2,
		/// <summary>The default, not set.</summary>
		Default = 0
	}

	/// <summary>
	/// A control that has a RunBot.
	/// </summary>
	public interface IControlMain
	{
		/// <summary>
		/// Gets the RunBot of the control.
		/// </summary>
		RunBot RunBot { get; }
	}

	/// <summary>
	/// The names of the design-time assembly.
	/// </summary>
	internal static class AssemblyRef
	{
		public const string DesignerAssemblyName = "Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb";
		public const string DesignAssemblyRef = DesignerAssemblyName;
	}

	/// <summary>
	/// The constants of the assembly.
	/// </summary>
	public static class Globals
	{
		public const string xNamespace = "Infragistics.Web.UI";
		public const string xDesignAssemblyName = "Fensarix.Web.Design.v14.1";
		public const string xAssemblyVersion = "14.1.20141.2011";
		public const string xAssemblyPublicKey = "7dd5c3163f2cd0cb";
	}
}

namespace Infragistics.Shared
{
	/// <summary>
	/// The name of the design-time assembly.
	/// </summary>
	public static class AssemblyRef
	{
		public const string Design = "Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb";
	}
}

namespace Infragistics
{
	/// <summary>
	/// The name of the design-time assembly.
	/// </summary>
	public static class Assembly
	{
		public const string Design = "Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb";
	}
}

namespace Infragistics.Web.UI
{
	/// <summary>
	/// Where the AJAX indicator shows, relative to the page or the control.
	/// </summary>
	public enum RelativeLocation
	{
		/// <summary>Not set.</summary>
		NotSet = 0
	}

	/// <summary>
	/// What the AJAX indicator blocks while a request runs.
	/// </summary>
	public enum AjaxIndicatorBlockArea
	{
		/// <summary>Not set.</summary>
		NotSet = 0,
		/// <summary>The control.</summary>
		Control,
		/// <summary>The page.</summary>
		Page,
		/// <summary>Nothing.</summary>
		Disabled
	}
}
