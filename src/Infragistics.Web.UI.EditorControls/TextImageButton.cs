namespace Infragistics.Web.UI.EditorControls
{
	using System.ComponentModel;
	using System.Web.UI;
	using Infragistics.Web.UI.Framework;
	using System.Security.Permissions;

	/// <summary>
	/// Defines an active image button with Text for an editor.
	/// </summary>
	public class TextImageButton : DisabledImageButton
	{
		#region Constants
		/// <summary>
		/// Key for Text in this object's stored state. It must differ from every key the base class
		/// stores, or the two values would overwrite each other.
		/// </summary>
		private const string TextID = "A2";
		#endregion

		#region Constructor

		internal TextImageButton(bool trackViewState) : base(trackViewState) 
		{
		}

		#endregion

		#region Properties
		#region Public Properties

		/// <summary>
		/// When Text is set to some string (not Null or  empty), the string is appended to the image and the button's width is enlarged by the width of the image text and the image itself. Returns an empty string by default (the Image is shown only).
		/// </summary>
		[ LocalizedDescription("LD_TextEditor_SpinButton_Text") ]
		[NotifyParentProperty( true ) ]
		[DefaultValue("")]
		public string Text 
		{
			get 
			{
				return this.GetValue (TextID, string.Empty);
			}
			set 
			{
				this.SetValue (TextID, value);
			}
		}

		/// <summary>
		/// A flag that determines whether the button will be picked up on postback.
		/// </summary>
		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		[Browsable(false)]
		public override bool Visible
		{
			get
			{
				return base.Visible;
			}
			set
			{
				base.Visible = value;
			}
		}
		#endregion

		#region Protected Properties
		/// <summary>
		/// Determines whether this instance contains data to serialize.
		/// </summary>
		public override bool IsEmpty
		{
			get
			{
				// When IsDataPossible is false, nothing is serialized whatever Text holds.
				// Otherwise the button counts as empty only if the base has no data and Text has
				// no characters.
				if (!this.IsDataPossible)
					return true;

				return base.IsEmpty && this.Text.Length == 0;
			}
		}
		#endregion
		#endregion
    }
}
