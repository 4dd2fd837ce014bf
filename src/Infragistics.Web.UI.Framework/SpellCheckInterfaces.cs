namespace Infragistics.Web.UI.Framework.Interfaces
{
	/// <summary>
	/// A control whose text an outside spell checker can check.
	/// </summary>
	public interface ISupportSpellCheck
	{
		/// <summary>Gets whether spell checking is on.</summary>
		bool EnableSpellChecking { get; }
		/// <summary>Gets the client expression of the object that holds the text.</summary>
		string ClientSideObjectDelegate { get; }
		/// <summary>Gets the client expression that reads the text.</summary>
		string ClientSideGetTextDelegate { get; }
		/// <summary>Gets the client expression that writes the text.</summary>
		string ClientSideSetTextDelegate { get; }
	}

	/// <summary>
	/// A control that may hold a password, which persistence leaves out.
	/// </summary>
	public interface IPasswordContainer
	{
		/// <summary>Returns whether the control holds a password.</summary>
		bool IsInPasswordMode();
		/// <summary>Returns the names of the properties that hold the password.</summary>
		string[] GetPasswordProperty();
	}
}
