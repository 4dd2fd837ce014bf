/*
 * Holds string constants naming the client-side editor types and the script resources for the text
 * editor behavior. The class has no state, and its public constructor does nothing.
 */
#region Using directives


#endregion

namespace Infragistics.Web.UI.EditorControls
{
	/// <summary>
	/// Holds the client-side type names and script resource names of the editors.
	/// </summary>
	internal class TextEditorAssemblyRef
	{
		/// <summary>
		/// All seven type names share the same namespace prefix and differ only in the editor name.
		/// </summary>
		internal const string TextEditorTypeName		= "Infragistics.Web.UI.WebTextEditor";
		internal const string MaskEditorTypeName		= "Infragistics.Web.UI.WebMaskEditor";
		internal const string DateTimeEditorTypeName	= "Infragistics.Web.UI.WebDateTimeEditor";
		internal const string NumericEditorTypeName		= "Infragistics.Web.UI.WebNumericEditor";
		internal const string CurrencyEditorTypeName	= "Infragistics.Web.UI.WebCurrencyEditor";
		internal const string PercentEditorTypeName		= "Infragistics.Web.UI.WebPercentEditor";
		internal const string DatePickerTypeName		= "Infragistics.Web.UI.WebDatePicker";

		internal const string TextEditorBehavior		= "igTextEditor.js";
		/// <summary>
		/// Both folder values start with this assembly's namespace and differ only in their final
		/// suffix.
		/// </summary>
		internal const string TextEditorFolder			= "Infragistics.Web.UI.EditorControls.WebTextEditor.js";
		internal const string TextEditorFolder_release	= "Infragistics.Web.UI.EditorControls.WebTextEditor.js_obf";

		public TextEditorAssemblyRef()
		{
		}
	}
}
