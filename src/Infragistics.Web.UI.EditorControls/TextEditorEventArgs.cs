#region Using directives

using System;
using Infragistics.Web.UI;

#endregion

namespace Infragistics.Web.UI.EditorControls
{
	/// <summary>
	/// Defines a class that provides data for the ValueChanged event of the TextEditor.
	/// </summary>
	/// <remarks>
	/// A <see cref="TextEditorValueChangedEventArgs"/> object is created every time the value changes while the user is typing in the WebTextEditor.
	/// It contains event data associated with the <see cref="TextEditor.ValueChanged"/> event.
	/// </remarks>
	/// <seealso cref="TextEditorValueChangingEventArgs"/>
	/// <seealso cref="TextEditor.ValueChanged"/>
	/// <seealso cref="TextEditor.ValueChanging"/>
	/// <seealso cref="InvalidNumberEventArgs"/>
	/// <seealso cref="InvalidDateEventArgs"/>
	public class TextEditorValueChangedEventArgs : EventArgs
	{
		/// <summary>
		/// The new value comes first and the old value second. Because both parameters are object,
		/// swapped arguments at a call site would not be caught by the compiler.
		/// </summary>
		internal TextEditorValueChangedEventArgs( object newValue, object oldValue )
		{
			this._newValue = newValue;
			this._oldValue = oldValue;
		}

		/// <summary>
		/// Either value may be null, and the runtime type depends on which editor raised the event.
		/// </summary>
		private object    _newValue;
		private object    _oldValue;

		/// <summary>
		/// The old value that is set to the editor.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// Depending on the editor it returns a double or DateTime in the form of a string 
		/// (the string can also be null if the field is empty). It also returns string in 
		/// case of TextEditor.
		/// </p>
		/// <p class="note">
		/// <b>Note:</b> Since the type of the value varies depending on the editor, 
		/// use the <b>value</b> attribute of the <b>text</b> variable to set or get the value.
		/// </p>
		/// <p class="note">
		/// <b>Note:</b> When the entered value is invalid, and the editor is not is edit mode, 
		/// the OldValue will be NaN in the WebNumericEditor, WebCurrencyEditor, WebPercentEditor 
		/// or null in the WebDateTimeEditor.
		/// </p>
		/// </remarks>
		/// <seealso cref="NewValue"/>
		/// <seealso cref="TextEditor.ValueChanged"/>
		/// <seealso cref="TextEditor.ValueChanging"/>
		public object OldValue
		{
			get { return _oldValue; }
		}

		/// <summary>
		/// The new value that is to be set to the editor.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// Depending on the editor it returns a double or DateTime in the form of a string 
		/// (the string can also be null if the field is empty). It also returns string in 
		/// case of TextEditor.
		/// </p>
		/// <p class="note">
		/// <b>Note:</b> Since the type of the value varies depending on the editor, 
		/// use the <b>value</b> attribute of the <b>text</b> variable to set or get the value.
		/// </p>
		/// </remarks>
		/// <seealso cref="OldValue"/>
		/// <seealso cref="TextEditor.ValueChanged"/>
		/// <seealso cref="TextEditor.ValueChanging"/>
		public object NewValue
		{
			get { return _newValue; }
		}
	}

	/// <summary>
	/// Defines a class that provides data for the InvalidDate event of the WebDateTimeEditor.
	/// </summary>
	/// <seealso cref="WebDateTimeEditor.InvalidDate"/>
	/// <seealso cref="TextEditorValueChangedEventArgs"/>
	public class InvalidDateEventArgs : EventArgs
	{
		/// <summary>
		/// Date parts are held by index: 0 year, 1 month, 2 day, 3 hours, 4 minutes, 5 seconds, 6
		/// milliseconds, with -1 for a missing part. The array needs at least seven elements, or
		/// reading a later part throws IndexOutOfRangeException.
		/// </summary>
		private int[] fields;
		private InvalidValueType type;
		/// <summary>
		/// The constructor always replaces this initializer.
		/// </summary>
		private DateTime value = DateTime.MinValue;


		/// <summary>
		/// The array is kept by reference, not copied, so later changes by the caller show through
		/// the properties. A null array fails only when a part is read.
		/// </summary>
		internal InvalidDateEventArgs( int[] fields, InvalidValueType type, DateTime value )
		{
			this.fields = fields;
			this.type = type;
			this.value = value;
		}

		/// <summary>
		/// The year part from the entered (invalid) value or -1 when the year part is missing.
		/// </summary>
		/// <seealso cref="WebDateTimeEditor.Value"/>
		/// <seealso cref="WebDateTimeEditor.InvalidDate"/>
		/// <seealso cref="InvalidDateEventArgs.Month"/>
		/// <seealso cref="InvalidDateEventArgs.Day"/>
		/// <seealso cref="InvalidDateEventArgs.Hours"/>
		/// <seealso cref="InvalidDateEventArgs.Minutes"/>
		/// <seealso cref="InvalidDateEventArgs.Seconds"/>
		/// <seealso cref="InvalidDateEventArgs.Milliseconds"/>
		// wrap the int[] fields.
		public int Year { get { return fields[0]; } }

		/// <summary>
		/// The month part from the entered (invalid) value or -1 when the month part is missing.
		/// </summary>
		/// <seealso cref="WebDateTimeEditor.Value"/>
		/// <seealso cref="WebDateTimeEditor.InvalidDate"/>
		/// <seealso cref="InvalidDateEventArgs.Year"/>
		/// <seealso cref="InvalidDateEventArgs.Day"/>
		/// <seealso cref="InvalidDateEventArgs.Hours"/>
		/// <seealso cref="InvalidDateEventArgs.Minutes"/>
		/// <seealso cref="InvalidDateEventArgs.Seconds"/>
		/// <seealso cref="InvalidDateEventArgs.Milliseconds"/>
		// wrap the int[] fields.
		public int Month { get { return fields[1]; } }

		/// <summary>
		/// The day of month from the entered (invalid) value or -1 when the day part is missing.
		/// </summary>
		/// <seealso cref="WebDateTimeEditor.Value"/>
		/// <seealso cref="WebDateTimeEditor.InvalidDate"/>
		/// <seealso cref="InvalidDateEventArgs.Year"/>
		/// <seealso cref="InvalidDateEventArgs.Month"/>
		/// <seealso cref="InvalidDateEventArgs.Hours"/>
		/// <seealso cref="InvalidDateEventArgs.Minutes"/>
		/// <seealso cref="InvalidDateEventArgs.Seconds"/>
		/// <seealso cref="InvalidDateEventArgs.Milliseconds"/>
		// wrap the int[] fields.
		public int Day { get { return fields[2]; } }

		/// <summary>
		/// The hour part from the entered (invalid) value or -1 when the hours part is missing.
		/// </summary>
		/// <seealso cref="WebDateTimeEditor.Value"/>
		/// <seealso cref="WebDateTimeEditor.InvalidDate"/>
		/// <seealso cref="InvalidDateEventArgs.Year"/>
		/// <seealso cref="InvalidDateEventArgs.Month"/>
		/// <seealso cref="InvalidDateEventArgs.Day"/>
		/// <seealso cref="InvalidDateEventArgs.Minutes"/>
		/// <seealso cref="InvalidDateEventArgs.Seconds"/>
		/// <seealso cref="InvalidDateEventArgs.Milliseconds"/>
		// wrap the int[] fields.
		public int Hours { get { return fields[3]; } }

		/// <summary>
		/// The minute part from the entered (invalid) value or -1 when the minutes part is missing.
		/// </summary>
		/// <seealso cref="WebDateTimeEditor.Value"/>
		/// <seealso cref="WebDateTimeEditor.InvalidDate"/>
		/// <seealso cref="InvalidDateEventArgs.Year"/>
		/// <seealso cref="InvalidDateEventArgs.Month"/>
		/// <seealso cref="InvalidDateEventArgs.Day"/>
		/// <seealso cref="InvalidDateEventArgs.Hours"/>
		/// <seealso cref="InvalidDateEventArgs.Seconds"/>
		/// <seealso cref="InvalidDateEventArgs.Milliseconds"/>
		// wrap the int[] fields.
		public int Minutes { get { return fields[4]; } }

		/// <summary>
		/// The seconds part from the entered (invalid) value or -1 when the seconds part is missing.
		/// </summary>
		/// <seealso cref="WebDateTimeEditor.Value"/>
		/// <seealso cref="WebDateTimeEditor.InvalidDate"/>
		/// <seealso cref="InvalidDateEventArgs.Year"/>
		/// <seealso cref="InvalidDateEventArgs.Month"/>
		/// <seealso cref="InvalidDateEventArgs.Day"/>
		/// <seealso cref="InvalidDateEventArgs.Hours"/>
		/// <seealso cref="InvalidDateEventArgs.Minutes"/>
		/// <seealso cref="InvalidDateEventArgs.Milliseconds"/>
		// wrap the int[] fields.
		public int Seconds { get { return fields[5]; } }

		/// <summary>
		/// The milliseconds part from the entered (invalid) value or -1 when the milliseconds part is missing.
		/// </summary>
		/// <seealso cref="WebDateTimeEditor.Value"/>
		/// <seealso cref="WebDateTimeEditor.InvalidDate"/>
		/// <seealso cref="InvalidDateEventArgs.Year"/>
		/// <seealso cref="InvalidDateEventArgs.Month"/>
		/// <seealso cref="InvalidDateEventArgs.Day"/>
		/// <seealso cref="InvalidDateEventArgs.Hours"/>
		/// <seealso cref="InvalidDateEventArgs.Minutes"/>
		/// <seealso cref="InvalidDateEventArgs.Seconds"/>
		// wrap the int[] fields.
		public int Milliseconds { get { return fields[6]; } }

		/// <summary>
		/// The date value the editor is recommending.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// If the entered information is sufficient for a valid date 
		/// can be formed (day of month is smaller than number of 
		/// days in the month, for example), the <b>SuggestedValue</b> reflects that value.
		/// </p>
		/// <p class="body">
		/// When the entered date isn't valid, <b>SuggestedValue</b> value 
		/// will be DateTime.MinValue.
		/// </p>
		/// </remarks>
		/// <seealso cref="WebDateTimeEditor.Value"/>
		/// <seealso cref="WebDateTimeEditor.InvalidDate"/>
		public DateTime SuggestedValue { get { return value; } }

		/// <summary>
		/// <b>Type</b> indicates the reason for raising the <b>InvalidDate</b> event by the <b>WebDateTimeEditor</b>.
		/// </summary>
		public InvalidValueType Type { get { return type; } }
	}

	/// <summary>
	/// Defines a class that provides data for the InvalidNumber event of the WebNumericEditor.
	/// </summary>
	/// <seealso cref="WebNumericEditor.InvalidNumber"/>
	/// <seealso cref="TextEditorValueChangedEventArgs"/>
	public class InvalidNumberEventArgs : EventArgs
	{
		private InvalidValueType type;
		private string text;
		/// <summary>
		/// As in the date class, the constructor always replaces this NaN initializer.
		/// </summary>
		private double value = double.NaN;

		/// <summary>
		/// The arguments are text first, then type, then the suggested value, and none of them is
		/// checked.
		/// </summary>
		internal InvalidNumberEventArgs( string text, InvalidValueType type, double value )
		{
			this.text = text;
			this.type = type;
			this.value = value;
		}

		/// <summary>
		/// The text part from the entered (invalid) value.
		/// </summary>
		/// <seealso cref="WebNumericEditor.Value"/>
		/// <seealso cref="WebNumericEditor.InvalidNumber"/>
		public string Text { get { return this.text; } }

		/// <summary>
		/// The value the editor is recommending.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// If the entered information is sufficient for a valid number, the numeric editor will provide this value in advance so 
		/// the developer can choose to make it the value of the field at the wrong entry. 
		/// </p>
		/// </remarks>
		/// <seealso cref="WebNumericEditor.Value"/>
		/// <seealso cref="WebNumericEditor.InvalidNumber"/>
		public double SuggestedValue { get { return value; } }

		/// <summary>
		/// The type of invalid entry made in a numeric editor
		/// </summary>
		/// <seealso cref="WebNumericEditor.Value"/>
		/// <seealso cref="WebNumericEditor.InvalidNumber"/>
		public InvalidValueType Type { get { return type; } }
	}
}
