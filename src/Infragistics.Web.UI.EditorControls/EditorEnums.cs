using System;

namespace Infragistics.Web.UI.EditorControls
{
	#region Enums

	/// <summary>
	/// Where the spin or custom buttons of an editor show.
	/// </summary>
	public enum ButtonDisplay
	{
		/// <summary>No button.</summary>
		None = 0,
		/// <summary>On the right of the input.</summary>
		OnRight = 1
	}

	/// <summary>
	/// How a multi-line editor shows text that does not fit.
	/// </summary>
	public enum ContentOverflow
	{
		/// <summary>A scroll bar when the text does not fit.</summary>
		Auto = 0,
		/// <summary>Always a scroll bar.</summary>
		Scroll = 1,
		/// <summary>The editor grows with the text.</summary>
		Normal = 2
	}

	/// <summary>
	/// What the Value of a WebMaskEditor holds. The modes from RawTextWithPrompts on include the literals of the mask.
	/// </summary>
	public enum MaskDataMode
	{
		/// <summary>The typed characters only.</summary>
		RawText = 0,
		/// <summary>The typed characters, empty required positions as the empty position character.</summary>
		RawTextWithRequiredPrompts = 1,
		/// <summary>The typed characters, every empty position as the empty position character.</summary>
		RawTextWithAllPrompts = 2,
		/// <summary>The typed characters and the literals.</summary>
		RawTextWithPrompts = 3,
		/// <summary>The typed characters and the literals.</summary>
		RawTextWithLiterals = RawTextWithPrompts,
		/// <summary>The typed characters, the literals and the empty required positions.</summary>
		RawTextWithRequiredPromptsAndLiterals = 4,
		/// <summary>All the text.</summary>
		AllText = 5
	}

	/// <summary>
	/// How a WebMaskEditor shows its mask when it has no focus.
	/// </summary>
	public enum MaskDisplayMode
	{
		/// <summary>The mask always shows.</summary>
		Mask = 0,
		/// <summary>Nothing shows while no position is filled.</summary>
		BlankWhenEmpty = 1
	}

	/// <summary>
	/// What is selected when the editor gets the focus.
	/// </summary>
	public enum SelectionOnFocus
	{
		/// <summary>The browser's default.</summary>
		NotSet = 0,
		/// <summary>All the text.</summary>
		SelectAll = 1
	}

	/// <summary>
	/// Why an entered number or date was rejected.
	/// </summary>
	public enum InvalidValueType
	{
		/// <summary>The text is not a number or a date.</summary>
		InvalidFormat = 0,
		/// <summary>The value is less than the MinValue.</summary>
		LessThanMinValue = 1,
		/// <summary>The value is greater than the MaxValue.</summary>
		GreaterThanMaxValue = 2,
		/// <summary>The entry is empty and the editor is not nullable.</summary>
		NullNotAllowed = 3
	}

	/// <summary>
	/// How the date of a WebDatePicker can be entered.
	/// </summary>
	public enum DatePickerEditMode
	{
		/// <summary>By typing and with the calendar.</summary>
		KeyboardAndCalendar = 0
	}

	/// <summary>
	/// What the Value of a WebNumericEditor is.
	/// </summary>
	public enum NumericDataMode
	{
		/// <summary>A double.</summary>
		Double = 0,
		/// <summary>A decimal.</summary>
		Decimal = 1,
		/// <summary>An int.</summary>
		Int = 2,
		/// <summary>A long.</summary>
		Long = 3
	}

	#endregion //Enums

	#region Edit types

	/// <summary>
	/// The names the editors' code gives to an empty button display.
	/// </summary>
	internal static class SpinButtonDisplay
	{
		public const ButtonDisplay Hidden = ButtonDisplay.None;
	}

	/// <summary>
	/// The names the editors' code gives to an empty button display.
	/// </summary>
	internal static class CustomButtonDisplay
	{
		public const ButtonDisplay Hidden = ButtonDisplay.None;
	}

	/// <summary>
	/// The codes of the kinds of editor, kept in WebTextEditor._editType: 0 is a plain text editor.
	/// </summary>
	internal static class EditType
	{
		public const int Mask = 1;
		public const int DateTime = 2;
		public const int DatePicker = 3;
		public const int Numeric = 4;
		public const int Percent = 6;
	}

	/// <summary>
	/// The same codes as <see cref="EditType"/> under the name the date picker uses.
	/// </summary>
	internal static class UltraWebEditType
	{
		public const int DatePicker = EditType.DatePicker;
	}

	#endregion //Edit types

	#region Delegates

	/// <summary>
	/// Handles the ValueChanged event of an editor.
	/// </summary>
	public delegate void TextEditorValueChangedEventHandler(object sender, TextEditorValueChangedEventArgs e);

	/// <summary>
	/// Handles the EnterKeyPress event of an editor.
	/// </summary>
	public delegate void TextEditorEnterKeyPressEventHandler(object sender, EventArgs e);

	/// <summary>
	/// Handles the InvalidValue event of a WebMaskEditor.
	/// </summary>
	public delegate void InvalidValueHandler(object sender, EventArgs e);

	/// <summary>
	/// Handles the InvalidNumber event of a WebNumericEditor.
	/// </summary>
	public delegate void InvalidNumberEventHandler(object sender, InvalidNumberEventArgs e);

	/// <summary>
	/// Handles the InvalidDate event of a WebDateTimeEditor.
	/// </summary>
	public delegate void InvalidDateEventHandler(object sender, InvalidDateEventArgs e);

	#endregion //Delegates
}
