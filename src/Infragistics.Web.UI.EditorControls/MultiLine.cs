#region Using directives

using System.ComponentModel;

#endregion

namespace Infragistics.Web.UI.EditorControls
{
	/// <summary>
	/// Describes a set of properties for the 'Multiline' attribute shown in the editor's design time designer.
	/// </summary>
	/// <seealso cref="TextEditor.MultiLine"/>
	public class MultiLine : Infragistics.Web.UI.Framework.ObjectBase
	{
		/// <summary>
		/// Keys under which each setting is kept through GetValue and SetValue. They must stay
		/// distinct, and renaming one means values already stored under the old key are no longer
		/// read.
		/// </summary>
		private const string ColumnsID		= "A";
		private const string RowsID			= "B";
		private const string WrapID			= "C";
		private const string OverflowID		= "D";


		/// <summary>
		/// The constructor the MultiLine class. 
		/// </summary>
		/// <seealso cref="TextEditor.MultiLine"/>
		internal MultiLine( bool trackViewState ) : base( trackViewState )
		{
		}

		/// <summary>
		/// Gets and sets the overflow setting of the text editor when it is in a multiline mode.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// A text editor in multiline mode can contain more text than the number of
		/// rows would normally allow, therefore you need to specify how
		/// the text editor in this case behaves when more text than specified number of rows is entered.
		/// </p>
		/// <p class="body">
		/// When the <i>Auto</i> value is specified for this attribute, the text editor will add
		/// a scroll to the text area when more text is entered than specified for its size.
		/// When the <i>Scroll</i> value is used, a scroll will be immediately present from the
		/// start. The <i>Normal</i> value will result in the text editor growing to accommodate the entered text.
		/// </p>
		/// </remarks>
		/// <seealso cref="ContentOverflow"/>
		[LocalizedDescription("LD_TextEditor_MultiLine_Overflow")]
		[DefaultValue( ContentOverflow.Auto )]
		[NotifyParentProperty(true)]
		public ContentOverflow Overflow
		{
			// The setting is stored as an int, so any int read back is cast to ContentOverflow
			// even if it names no member. The fallback Auto must match the DefaultValue attribute
			// and the check in IsEmpty.
			get { return (ContentOverflow)this.GetValue( OverflowID, (int)ContentOverflow.Auto ); }
			set { this.SetValue( OverflowID, (int)value ); }
		}

		/// <summary>
		/// Gets and sets number of rows in multiline mode of the text editor.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// When multiline mode is turned on for a text editor, this property will set the minimum number of rows
		/// shown in the textarea of the editor. Entering more text will result in a scroll, or enlarging the whole
		/// editor depending on the <b>Overflow</b> property.
		/// </p>
		/// </remarks>
		[LocalizedDescription("LD_TextEditor_MultiLine_Rows")]
		[DefaultValue( 2 )]
		[NotifyParentProperty(true)]
		public int Rows
		{
			// The fallback 2 must agree with DefaultValue and with IsEmpty, or a fresh object
			// would not count as empty.
			get { return this.GetValue( RowsID, 2 ); }
			set { this.SetValue( RowsID, value ); }
		}

		/// <summary>
		/// Gets and sets number of columns in multiline mode of the text editor.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// When multiline mode is turned on for a text editor, this property will set the minimum number of columns
		/// shown in the textarea of the editor. Entering more text will result in a scroll, or enlarging the whole
		/// editor horizontally.
		/// </p>
		/// </remarks>
		[LocalizedDescription("LD_TextEditor_MultiLine_Columns")]
		[DefaultValue( 20 )]
		[NotifyParentProperty(true)]
		public int Columns
		{
			// The fallback 20 is tied to DefaultValue and IsEmpty in the same way as Rows.
			get { return this.GetValue( ColumnsID, 20 ); }
			set { this.SetValue( ColumnsID, value ); }
		}

		/// <summary>
		/// Gets and sets is word wrap on/off in multiline modeof the text editor.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// When multiline mode is turned on for a text editor, this property default value is <i>true</i>, meaning that
		/// when enough text was entered to pass the whole width of the editor, it will wrap, deciding on the
		/// <b>Overflow</b> attribute of the text editor whether to grow the editor or show a scroll.
		/// </p>
		/// </remarks>
		[LocalizedDescription("LD_TextEditor_MultiLine_Wrap")]
		[DefaultValue( true )]
		[NotifyParentProperty(true)]
		public bool Wrap
		{
			// The fallback true is tied to DefaultValue and IsEmpty in the same way as Rows.
			get { return this.GetValue( WrapID, true ); }
			set { this.SetValue( WrapID, value ); }
		}

		/// <summary>
		/// Returns a string describing the current attributes that are a part of this object
		/// </summary>
		public override string ToString()
		{
			// When every setting is at its default the result is an empty string; otherwise it is
			// only a localized marker, never the values themselves.
			if ( this.IsEmpty ) 
				return string.Empty;

			return SR.GetString("LD_HasData");
		}

		/// <summary>
		/// Returns True if no values are specified for any settings within this object.
		/// </summary>
		public override bool IsEmpty
		{
			get
			{
				// When the object cannot hold data it reports empty without reading any setting.
				if ( false == this.IsDataPossible )
					return true;

				// Empty means every setting equals its default, not that none was ever set.
				// Assigning Rows = 2 explicitly still leaves IsEmpty true, while Rows = 3 makes it
				// false.
				return this.Wrap && this.Columns == 20 && this.Rows == 2 && this.Overflow == ContentOverflow.Auto;
			}
		}
	}
}
