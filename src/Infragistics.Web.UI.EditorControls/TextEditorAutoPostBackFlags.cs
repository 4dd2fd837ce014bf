using System.ComponentModel;
using System.Security.Permissions;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.EditorControls
{
	/// <summary>
	/// Defines options for postbacks from the editor.
	/// </summary>
	public class TextEditorAutoPostBackFlags : ObjectBase
	{

		#region Constants

        /// <summary>
        /// Each property reads and writes the value stored under its own key, so these keys must
        /// stay distinct; renaming one means a value stored under the old key is no longer read.
        /// </summary>
        private const string ValueChangedID = "A";
        private const string EnterKeyDownID = "B";
		private const string CustomButtonClickID = "C";

		#endregion

		#region Constructor

		/// <summary>
		/// Constructor for TextEditorAutoPostBackFlags.
		/// </summary>
		/// <param name="trackViewState">Indicates whether this instance is tracking view state changes.</param>
		public TextEditorAutoPostBackFlags(bool trackViewState) : base(trackViewState)
		{
		}

		#endregion
		
		#region Properties

		#region Internal Properties

		#endregion

		#region Public Properties

		#region ValueChanged

        /// <summary>
        /// Specifies when the editor element's OnChange event triggers a postback.
        /// </summary>
        [DefaultValue(AutoPostBackFlag.Off)]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_TextEditorAutoPostBackFlags_ValueChanged")]
        public AutoPostBackFlag ValueChanged
        {
            get
            {
                // The fallback must match the DefaultValue attribute, so that an unset flag and
                // one explicitly set to Off look the same to the designer.
                return (AutoPostBackFlag)this.GetValue(ValueChangedID, (int)AutoPostBackFlag.Off);
            }
            set
            {
                // The flag is stored as its integer value, and the getter casts it back to the
                // enum.
                this.SetValue(ValueChangedID, (int)value);
            }
        }

		#endregion

        #region EnterKeyDown

        /// <summary>
        /// Specifies when the editor element's EnterKeyDown event triggers a postback.
        /// </summary>
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_TextEditorAutoPostBackFlags_EnterKey")]
        [DefaultValue(AutoPostBackFlag.Off)]
        public AutoPostBackFlag EnterKeyDown
        {
            get
            {
                return (AutoPostBackFlag)this.GetValue(EnterKeyDownID, (int)AutoPostBackFlag.Off);
            }
            set
            {
                this.SetValue(EnterKeyDownID, (int)value);
            }
        }

		#endregion

		#region CustomButtonClick

		/// <summary>
		/// Specifies when the custom button element's OnClick event triggers a postback.
		/// </summary>
		[LocalizedDescription("LD_TextEditorAutoPostBackFlags_CustomButton")]
		[DefaultValue(AutoPostBackFlag.Off)]
		[NotifyParentProperty(true)]
		public AutoPostBackFlag CustomButtonClick
		{
			get
			{
				return (AutoPostBackFlag)this.GetValue(CustomButtonClickID, (int)AutoPostBackFlag.Off);
			}
			set
			{
				this.SetValue(CustomButtonClickID, (int)value);
			}
		}

		#endregion

		#region IsEmpty

		/// <summary>
		/// Read only. Returns true if all <see cref="TextEditorAutoPostBackFlags"/> values are "Off" and false if any is set to "On" or "Postback".
		/// </summary>
		public override bool IsEmpty
		{
			get
			{
				// Any flag added to this class must also be checked here, or an object with only
				// that flag set would count as empty.
				return ( ( this.ValueChanged == AutoPostBackFlag.Off ) &&
						( this.EnterKeyDown == AutoPostBackFlag.Off ) &&
						( this.CustomButtonClick == AutoPostBackFlag.Off ) );
			}
		}

		#endregion

		#endregion

		#endregion // Properties
		#region StateManagement
		#endregion StateManagement

		public override string ToString()
		{
			// When every flag is Off, the object shows as an empty string instead of the localized
			// "has data" text.
			if ( this.IsEmpty )
				return string.Empty;

			return SR.GetString( "LD_HasData" );
		}

	}
}
