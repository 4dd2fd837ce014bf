namespace Infragistics.Web.UI.EditorControls
{
	using System;
	using System.ComponentModel;
	using System.Security.Permissions;
	using System.Web.UI;

	using Infragistics.Web.ClientUI;
	using Infragistics.Web.UI.Framework;

    /// <summary>
	/// Defines button options under a certain editor.
	/// </summary>
    public class TextEditorButtons : ObjectBase
	{
		#region Constants

		/// <summary>
		/// Single-letter view-state keys for the properties below. Each must stay unique and
		/// unchanged, since persisted state is matched by these letters.
		/// </summary>
		private const string SpinButtonsDisplayID = "A";
        
        private const string EnsureFocusID = "B";
        private const string SpinOnArrowKeysID = "D";
        private const string SpinDelayID = "E";
        private const string SpeedUpRateID = "F";
		private const string SpinOnReadOnlyID = "G";

		private const string ButtonImgCssClassID = "L";

		private const string InlineRenderingID = "I";

		private const string ButtonCssClassID = "J";
		private const string ButtonFocusCssClassID = "M";
		private const string ButtonHoverCssClassID	= "N";
		private const string ButtonPressedCssClassID = "O";
		private const string ButtonDisabledCssClassID = "P";
		private const string SpinWrapID = "Q";
        private const string CellSpacingID = "R";
        private const string ListOfValuesID = "S";
        private const string ButtonSizeCssClassID = "T";
		private const string CustomButtonDisplayID = "U";
		private const string CustomButtonHotKeysID = "Y";
		private const string InnerCssClassID = "V";
		private const string InnerFocusCssClassID = "W";
		private const string InnerHoverCssClassID = "Z";

		/// <summary>
		/// Used by the getter, the DefaultValue attribute and IsEmpty; all three must agree.
		/// </summary>
		private const int DefSpinDelay = 200;
		/// <summary>
		/// Default hot keys. IsEmpty treats a value equal to this string as unset.
		/// </summary>
		private const string DefCustomButtonHotKeys = "Ctrl+UpArrow,Ctrl+DownArrow,Ctrl+Space";

		#endregion

		#region Constructor

		internal TextEditorButtons( WebTextEditor owner, bool trackViewState ) : base( trackViewState )
		{
			// The owner may be null; ResetCustomButtonDisplay checks for that before notifying the
			// designer.
			this.owner = owner;
		}

		#endregion

		#region Variables
		private TextImageButton _upperSpinButton = null;
		private TextImageButton _lowerSpinButton = null;
		private TextImageButton _customButton = null;

		/// <summary>
		/// Default for CustomButtonDisplay that an owner may change. Serialization and reset
		/// compare against this field rather than a DefaultValue attribute, while the getter still
		/// falls back to None when nothing is stored.
		/// </summary>
		internal ButtonDisplay DefaultCustomButtonDisplay = ButtonDisplay.None;

		internal WebTextEditor owner;
		#endregion

		#region Properties

		#region Internal Properties

		#endregion

		#region Public Properties

		#region ButtonCssClass
		
		/// <summary>
		/// When this property is set, the css class name of a button's outer span will get appended to this css. Returns an empty string if not set.
		/// </summary>
		[LocalizedDescription("LD_TextEditor_TextEditorButtons_ButtonCssClass")]	
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		public string ButtonCssClass
		{
			get
			{
				return this.GetValue( ButtonCssClassID, string.Empty );
			}
			set
			{
				// The value passes through WebTextEditor.ValidateCss before it is stored.
				value = WebTextEditor.ValidateCss(value);
				this.SetValue( ButtonCssClassID, value );
			}
		}

		#endregion

		#region ButtonFocusCssClass
		
		/// <summary>
		/// When this property is set, the css class name of a button's outer span get appended to this css when the button is focused. Returns an empty string if not set.
		/// </summary>
		[LocalizedDescription("LD_TextEditor_TextEditorButtons_ButtonFocusCssClass")]	
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		public string ButtonFocusCssClass
		{
			get
			{
				return this.GetValue( ButtonFocusCssClassID, string.Empty);
			}
			set
			{
				value = WebTextEditor.ValidateCss(value);
				this.SetValue( ButtonFocusCssClassID, value );
			}
		}
		
		#endregion

		#region ButtonHoverCssClass
		
		/// <summary>
		/// When this property is set, the css class name of a button's outer span get appended to this css when the mouse hovers over the button. Returns an empty string if not set.
		/// </summary>
		[LocalizedDescription("LD_TextEditor_TextEditorButtons_ButtonHoverCssClass")]	
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		public string ButtonHoverCssClass
		{
			get
			{
				return this.GetValue( ButtonHoverCssClassID, string.Empty);
			}
			set
			{
				value = WebTextEditor.ValidateCss(value);
				this.SetValue( ButtonHoverCssClassID, value );
			}
		}

		#endregion

		#region ButtonPressedCssClass

		/// <summary>
		/// When this property is set, the css class name of a button's outer span get appended to this css when the mouse clicks on it. Returns an empty string if not set.
		/// </summary>
		[LocalizedDescription("LD_TextEditor_TextEditorButtons_ButtonPressedCssClass")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		public string ButtonPressedCssClass
		{
			get
			{
				return this.GetValue( ButtonPressedCssClassID, string.Empty);
			}
			set
			{
				value = WebTextEditor.ValidateCss(value);
				this.SetValue( ButtonPressedCssClassID, value );
			}
		}

		#endregion

		#region ButtonDisabledCssClass

		/// <summary>
		/// When this property is set, the css class name of a button's outer span get appended to this css when the button is disabled. Returns an empty string if not set.
		/// </summary>
		[LocalizedDescription("LD_TextEditor_TextEditorButtons_ButtonDisabledCssClass")]	
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		public string ButtonDisabledCssClass
		{
			get
			{
				return this.GetValue( ButtonDisabledCssClassID, string.Empty);
			}
			set
			{
				value = WebTextEditor.ValidateCss(value);
				this.SetValue( ButtonDisabledCssClassID, value );
			}
		}
		#endregion

        #region ButtonSizeCssClass

        /// <summary>
        /// When this property is set, the css class name get appended to each button's img css.
        /// </summary>
        /// <remarks>
        /// <para class="body">
        /// Default value for this property is empty string.
        /// </para>
        /// </remarks>
        [NotifyParentProperty(true)]
		[LocalizedDescription("LD_TextEditor_TextEditorButtons_ButtonSizeCssClass")]
		[DefaultValue("")]
		public string ButtonSizeCssClass
		{
			get
			{
				return this.GetValue( ButtonSizeCssClassID, string.Empty);
			}
			set
			{
				this.SetValue( ButtonSizeCssClassID, value );
			}
		}
		
		#endregion

		#region InnerCssClass

		/// <summary>
		/// When this property is set, the css class name of a spin button's middle span will get appended to this css. Returns an empty string if not set. Has no effect on custom buttons.
		/// </summary>
		[LocalizedDescription("LD_TextEditor_TextEditorButtons_InnerCssClass")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		public string InnerCssClass
		{
			get
			{
				return this.GetValue( InnerCssClassID, string.Empty );
			}
			set
			{
				value = WebTextEditor.ValidateCss(value);
				this.SetValue( InnerCssClassID, value );
			}
		}

		#endregion

		#region InnerFocusCssClass

		/// <summary>
		/// When this property is set, the css class name of a spin button's middle span get appended to this css when the button is focused. Returns an empty string if not set. Has no effect on custom buttons.
		/// </summary>
		[LocalizedDescription("LD_TextEditor_TextEditorButtons_InnerFocusCssClass")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		public string InnerFocusCssClass
		{
			get
			{
				return this.GetValue( InnerFocusCssClassID, string.Empty);
			}
			set
			{
				value = WebTextEditor.ValidateCss(value);
				this.SetValue( InnerFocusCssClassID, value );
			}
		}
		
		#endregion

		#region InnerHoverCssClass

		/// <summary>
		/// When this property is set, the css class name of a spin button's middle span get appended to this css when the mouse hovers over the button. Returns an empty string if not set. Has no effect on custom buttons.
		/// </summary>
		[LocalizedDescription("LD_TextEditor_TextEditorButtons_InnerHoverCssClass")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		public string InnerHoverCssClass
		{
			get
			{
				return this.GetValue( InnerHoverCssClassID, string.Empty);
			}
			set
			{
				value = WebTextEditor.ValidateCss(value);
				this.SetValue( InnerHoverCssClassID, value );
			}
		}

		#endregion
		
		#region ButtonImgCssClass

        /// <summary>
        /// When this property is set, the css class name gets appended to each button's img class.
        /// </summary>
		/// <remarks>
		/// <para class="body">
		/// Default value for this property is empty string.
		/// </para>
		/// </remarks>
		[LocalizedDescription("LD_TextEditor_TextEditorButtons_ButtonImgCssClass")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		public string ButtonImgCssClass
		{
			get
			{
				return this.GetValue( ButtonImgCssClassID, string.Empty);
			}
			set
			{
				value = WebTextEditor.ValidateCss(value);
				this.SetValue( ButtonImgCssClassID, value );
			}
		}

		#endregion

		#region ListOfValues

		/// <summary>
		/// Stores the list of values that can be cycled through using the spin buttons.
		/// </summary>
		[Editor("Infragistics.Web.UI.Design.StringListWithPipesUITypeEditor,Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[LocalizedDescription("LD_TextEditor_TextEditorButtons_ListOfValues")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		public string ListOfValues
		{
			get
			{
				return this.GetValue( ListOfValuesID, string.Empty );
			}
			set
			{
				this.SetValue( ListOfValuesID, value );
			}
		}

		#endregion

		#region CustomButtonHotKeys
		/// <summary>
		/// Returns or sets the key strokes that cause a custom button's OnClick event. To specify multiple acceptable strokes separate them with commas. To specify a stroke combination with a special key use a plus (for example: Ctrl+UpArrow). Returns an empty string if no key strokes cause the event. Valid special keys are: Ctrl, Alt, Shift. Valid regular keys are: A-Z, 0-9, F1-F9, F10, F11, F12, UpArrow, DownArrow, LeftArrow, RightArrow, Space.
		/// </summary>
		[LocalizedDescription("LD_TextEditor_TextEditorButtons_CustomButtonHotKeys")]
		[NotifyParentProperty(true)]
		[DefaultValue(DefCustomButtonHotKeys)]
		public string CustomButtonHotKeys
		{
			get
			{
				return this.GetValue( CustomButtonHotKeysID, DefCustomButtonHotKeys );
			}
			set
			{
				this.SetValue( CustomButtonHotKeysID, value);
			}
		}

		#endregion

		#region SpinButtonsDisplay

		/// <summary>
		/// Determines when to show the spin buttons - always, never or when editor is focused. The pair of spin buttons can be shown vertically (together on the right edge) or horizontally (separately at the right and left edges).
		/// </summary>
		[ LocalizedDescription( "LD_TextEditor_TextEditorButtons_SpinButtonsDisplay" ) ]	
		[ NotifyParentProperty( true ) ]
		[ DefaultValue( ButtonDisplay.None ) ]
		public ButtonDisplay SpinButtonsDisplay
		{
			get
			{ 
				return (ButtonDisplay)this.GetValue( SpinButtonsDisplayID, (int)ButtonDisplay.None ); 
			}
			set
			{ 
				this.SetValue( SpinButtonsDisplayID, (int)value ); 
			}
		}

		#endregion

		#region CustomButtonDisplay

		/// <summary>
		/// Determines when to show the custom button - always, never or when editor is focused.
		/// </summary>
		[ LocalizedDescription( "LD_TextEditor_TextEditorButtons_CustomButtonDisplay" ) ]	
		[ NotifyParentProperty( true ) ]
		public ButtonDisplay CustomButtonDisplay
		{
			get
			{ 
				return (ButtonDisplay)this.GetValue( CustomButtonDisplayID, (int)ButtonDisplay.None );
			}
			set
			{ 
				this.SetValue( CustomButtonDisplayID, (int)value); 
			}
		}

		/// <summary>
		/// Indicates whether the property value should be serialized.
		/// </summary>
		/// <returns>Returns whether the property value should be serialized.</returns>
		[ EditorBrowsable( EditorBrowsableState.Never ) ]
		protected virtual bool ShouldSerializeCustomButtonDisplay()
		{
			// Serialized only when the value differs from the current DefaultCustomButtonDisplay.
			return ! ( this.CustomButtonDisplay == this.DefaultCustomButtonDisplay );
		}

		/// <summary>
		/// Resets the property to its default value.
		/// </summary>
		[ EditorBrowsable( EditorBrowsableState.Never ) ]
		public virtual void ResetCustomButtonDisplay()
		{
			this.CustomButtonDisplay = this.DefaultCustomButtonDisplay;
			// The designer is told the Buttons property changed; this is skipped when the object
			// has no owner.
			if ( owner != null )
				WebTextEditor.UpdateDesigner( owner, "Buttons" );
		}

		#endregion

		#region SpinDelay

		/// <summary>
		/// Specifies a delay (in milliseconds) between consecutive spin iterations when a spin button is being actively pressed. For example, if SpinDelay is set to 300 millisec then when a spin button is pressed for more than a 300 millisec, the position will change by 1 step and then, if the user doesn't stop the press, the position will change again by 1 step aftet the next 200 millisec and then every 100 millisec. When the user stops the button press, if he presses it after 150 millisec there will be at least another step, while if the user presses the button again after more than 300 millisec then only one step will be performed. Zero means no delay and negative values are converted to zero.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// Default value for this property is <i>200</i>.
		/// </para>
		/// </remarks>
		[LocalizedDescription("LD_TextEditor_TextEditorButtons_SpinDelay")]
		[NotifyParentProperty(true)]
		[DefaultValue(DefSpinDelay)]
		public int SpinDelay
		{
			get
			{
				return this.GetValue( SpinDelayID, DefSpinDelay );
			}
			set
			{
				this.SetValue( SpinDelayID, value );
			}
		}

		#endregion

        #region SpeedUpRate
        
        /// <summary> 
        /// Sets the rate for accelerating spin value change when buttons are pressed. Valid values range from -3 to 6. 
        /// </summary> 
		/// <remarks>
		/// <para class="body">
		/// Default value for this property is <i>3</i>.
		/// </para>
		/// </remarks>
		[LocalizedDescription("LD_TextEditor_TextEditorButtons_SpeedUpRate")]
		[NotifyParentProperty(true)]
		[DefaultValue(3)]
		public int SpeedUpRate
        {
            get 
            {
                return this.GetValue(SpeedUpRateID, 3); 
            }
            set 
            {
				// Clamps to the range -3..6, so 10 is stored as 6 and -5 as -3. The default 3 is
				// repeated in the getter, the attribute and IsEmpty, and all three must agree.
				if (value < -3)
				{
					value = -3;
				}
				if (value > 6)
				{
					value = 6;
				}
                this.SetValue(SpeedUpRateID, value); 
            }
        }

        #endregion

        #region SpinOnArrowKeys

        /// <summary>
        /// When set to true then changing the spin direction while the control is focused will change the result value (using an Up and Down Arrow buttons). Otherwise, input keys will change the result value.
        /// </summary>
        ///<remarks>
        ///By default <strong>SpinOnArrowKeys</strong> is set to <strong>True</strong>.
        ///</remarks>
		[LocalizedDescription("LD_TextEditor_TextEditorButtons_SpinOnArrowKeys")]
		[NotifyParentProperty(true)]
		[DefaultValue(true)]
		public bool SpinOnArrowKeys 
        {
            get 
            {
				return this.GetValue( SpinOnArrowKeysID, true );
            }
            set 
            {
				this.SetValue( SpinOnArrowKeysID, value );
            }
        }

        #endregion

        #region SpinOnReadOnly

        /// <summary>
        /// Determines whether the editor's value is allowed to spin when the editor is in a read-only mode (ReadOnly property is set to true).
        /// </summary>		
        ///<remarks>
        ///<para class="note">Note</para><para>By default this property value is set to <strong>false</strong>.</para>
        ///</remarks>
		[LocalizedDescription("LD_TextEditor_TextEditorButtons_SpinOnReadOnly")]
		[NotifyParentProperty(true)]
		[DefaultValue(false)]
		public bool SpinOnReadOnly 
        {
            get 
            {
				return this.GetValue( SpinOnReadOnlyID, false );
            }
            set 
            {
				this.SetValue( SpinOnReadOnlyID, value );
            }
        }
        #endregion

        #region EnsureFocus

        /// <summary>
        /// Determines whether after a spinner button click the editor should try to restore focus on itself preventing the client triggering of the onblur event of the control.
        /// </summary>
        ///<remarks>
        ///<para class="note">Note</para><para>By default this property value is set to <strong>false</strong>.</para>
        ///</remarks>
		[LocalizedDescription("LD_TextEditor_TextEditorButtons_EnsureFocus")]
		[NotifyParentProperty(true)]
		[DefaultValue(false)]
		public bool EnsureFocus 
        {
            get
            {
				return this.GetValue( EnsureFocusID, false );
            }
            set
            {
				this.SetValue( EnsureFocusID, value );
            }
        }

        #endregion

		#region InlineRendering

		/// <summary>
		/// A flag indicating if buttons should be rendered in the same line with the editor's text box.
		/// </summary>
		[LocalizedDescription("LD_TextEditor_TextEditorButtons_InlineRendering")]
		[NotifyParentProperty(true)]
		[DefaultValue(false)]
		public bool InlineRendering
		{
			get
			{ 
				return this.GetValue( InlineRenderingID, false ); 
			}
			set
			{ 
				this.SetValue( InlineRenderingID, value ); 
			}
		}
		#endregion
		
		#region SpinWrap
		/// <summary>
		/// Affects the behavior of incrementing the editor's value. Determines whether the first pair of spin buttons will exceed the last value before wrapping or will stay and will not increase further passing the last value.
		/// </summary>
		[LocalizedDescription("LD_TextEditor_TextEditorButtons_SpinWrap")]
		[NotifyParentProperty(true)]
		[DefaultValue(false)]		
		public bool SpinWrap 
        {
            get
            {
				return this.GetValue( SpinWrapID, false );
            }
            set
            {
				this.SetValue( SpinWrapID, value );
            }
        }
		#endregion

		#region CellSpacing

		/// <summary>
		/// Sets the distance (in pixels) between the spin buttons and editor's text box in the inline rendering mode.
		/// </summary>
		[LocalizedDescription("LD_TextEditor_TextEditorButtons_CellSpacing")]
		[NotifyParentProperty(true)]
		[DefaultValue(0)]
		public int CellSpacing 
		{ 
			get
			{ 
				return this.GetValue( CellSpacingID, 0 ); 
			} 
			set
			{ 
				this.SetValue( CellSpacingID, value); 
			} 
		}

		#endregion
		
		#region UpperSpinButton

		/// <summary>
		/// This button has a default image of an up arrow and pressing it increments the editor's value by the amount of the currently set stepping.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// When the Text property of the button is set to something (not Null or an empty string) the text gets appended to the image and the button's width is enlarged by the width of the image. The height of the button stays the same.
		/// </para>
		/// </remarks>
		[LocalizedDescription("LD_TextEditor_TextEditorButtons_UpperSpinButton")]
		[NotifyParentProperty(true)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public TextImageButton UpperSpinButton 
		{
			get
			{
				// Created lazily with the current tracking state, so a button made after tracking
				// began records its later changes.
				if (_upperSpinButton == null)
					_upperSpinButton = new TextImageButton(this.IsTrackingViewState);

				return _upperSpinButton;
			}
		}
		/// <summary>
		/// Indiacates whether the UpperSpinButton property persistence is required.
		/// </summary>
		/// <returns>Returns <b>true</b> when UpperSpinButton should be persisted in the hosting form file; otherwise - <b>false</b>.</returns>		
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeUpperSpinButton()
		{
			// A button that was never created, or that holds no data, is not persisted.
			return ( ( this._upperSpinButton != null ) && !( this._upperSpinButton.IsEmpty ) );
		}
		/// <summary>
		/// Resets the UpperSpinButton property.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetUpperSpinButton()
		{
			// Resets only a button that has data; this call never creates an absent button.
			if ( this.ShouldSerializeUpperSpinButton() )
				this.UpperSpinButton.Reset();   	
		}

		#endregion
		
		#region LowerSpinButton

		/// <summary>
		/// This button has a default image of a down arrow and pressing it decrements the editor's value by the amount of the currently set stepping.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// When the Text property of the button is set to something (not Null or an empty string) the text gets appended to the image and the button's width is enlarged by the width of the image. The height of the button stays the same.
		/// </para>
		/// </remarks>
		[LocalizedDescription("LD_TextEditor_TextEditorButtons_LowerSpinButton")]
		[NotifyParentProperty(true)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public TextImageButton LowerSpinButton 
		{
			get 
			{
				if (this._lowerSpinButton == null)
					this._lowerSpinButton = new TextImageButton(this.IsTrackingViewState);

				return this._lowerSpinButton;
			}
		}
		/// <summary>
		/// Indiacates whether the LowerSpinButton property persistence is required.
		/// </summary>
		/// <returns>Returns <b>true</b> when LowerSpinButton should be persisted in the hosting form file; otherwise - <b>false</b>.</returns>		
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeLowerSpinButton()
		{
			return ( ( this._lowerSpinButton != null ) && !( this._lowerSpinButton.IsEmpty ) );
		}
		/// <summary>
		/// Resets the LowerSpinButton property.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetLowerSpinButton()
		{
			if ( this.ShouldSerializeLowerSpinButton() )
				this.LowerSpinButton.Reset();   	
		}
		#endregion

		#region CustomButton

		/// <summary>
		/// Returns a button useful in custom situations. When pressed it's OnClick event is triggered so it can bear any custom functionality.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// When the Text property of the button is set to something (not Null or an empty string) the text gets appended to the image and the button's width is enlarged by the width of the image. The height of the button stays the same.
		/// </para>
		/// </remarks>
		[LocalizedDescription("LD_TextEditor_TextEditorButtons_CustomButton")]
		[NotifyParentProperty(true)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public TextImageButton CustomButton 
		{
			get 
			{
				if (this._customButton == null)
					this._customButton = new TextImageButton(this.IsTrackingViewState);

				return this._customButton;
			}
		}
		/// <summary>
		/// Indiacates whether the CustomButton property persistence is required.
		/// </summary>
		/// <returns>Returns <b>true</b> when CustomButton should be persisted in the hosting form file; otherwise - <b>false</b>.</returns>		
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeCustomButton()
		{
			return ( ( this._customButton != null ) && !( this._customButton.IsEmpty ) );
		}
		/// <summary>
		/// Resets the CustomButton property.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetCustomButton()
		{
			if ( this.ShouldSerializeCustomButton() )
				this.CustomButton.Reset();   	
		}

		#endregion

		#endregion

		#endregion // Properties

		#region PublicMethods

		#region GetListValueAtIndex
		/// <summary>
		/// Gets the item in the list of values at the given index.
		/// </summary>
		/// <param name="index">The index to get the item from.</param>
		/// <returns>A string of the item in the list at the given index.</returns>
		public string GetListValueAtIndex( int index )
		{
			// ListOfValues is a '|' separated list, and a literal pipe inside an item is stored as
			// "&pipe;". Returns null for an empty list or an index outside 0..count-1. Example:
			// "a|b&pipe;c" at index 1 gives "b|c".
			string text = this.ListOfValues;
			if ( text.Length == 0 )
				return null;

			string[] items = text.Split( new char[] { '|' } );

			if ( index >= items.Length || index < 0 )
				return null;

			return items[ index ].Replace("&pipe;", "|");
		}
		#endregion //GetListValueAtIndex

		#region SetListValueAtIndex
		/// <summary>
		/// Sets the value in the list of values at the given index.
		/// </summary>
		/// <param name="index">The index to set</param>
		/// <param name="value">The value to set</param>
		/// <returns>true if the set was sucessful, false if otherwise.</returns>
		public bool SetListValueAtIndex( int index, string value )
		{
			string text = this.ListOfValues;
			if ( text.Length == 0 )
				return false;

			string[] items = text.Split( new char[] { '|' } );

			if ( index >= items.Length || index < 0 )
				return false;

			// Null is stored as an empty item, and pipes are escaped, so "x|y" is kept as
			// "x&pipe;y". Example: "a|b|c" with index 1 set to "z" becomes "a|z|c".
			items[ index ] = ( value ?? string.Empty ).Replace("|", "&pipe;");

			bool foundFirst = false;
			System.Text.StringBuilder resBuilder = new System.Text.StringBuilder();
			for ( int i = 0; i < items.Length; i++ )
			{
				if ( foundFirst )
					resBuilder.Append( '|' );

				foundFirst = true;
				resBuilder.Append( items[ i ] );
			}

			this.ListOfValues = resBuilder.ToString();
			return true;
		}
		#endregion //SetListValueAtIndex

		#region InsertListValueAtIndex
		/// <summary>
		/// Inserts a value into the list of values at a given index.
		/// </summary>
		/// <param name="index">The index to insert the value in.</param>
		/// <param name="value">The value to insert.</param>
		public void InsertListValueAtIndex( int index, string value )
		{
			// The value must not be null, because Replace is called on it before any other check.
			value = value.Replace("|", "&pipe;");
			string text = this.ListOfValues;
			// An empty list simply becomes the value, whatever index is given.
			if ( text.Length == 0 )
			{
				this.ListOfValues = value;
				return;
			}

			string[] items = text.Split( new char[] { '|' } );
			int itemsLen;
			itemsLen = items.Length;

			// A negative index appends at the end.
			if ( index < 0 )
				index = itemsLen;

			bool foundFirst = false;
			System.Text.StringBuilder resBuilder = new System.Text.StringBuilder();
			for ( int i = 0; i < itemsLen; i++ )
			{
				if ( foundFirst )
					resBuilder.Append( '|' );

				// The new value goes in front of the item at this position. "a|b" with "x" at
				// index 0 gives "x|a|b", and at index 1 gives "a|x|b".
				if ( i == index )
				{
					resBuilder.Append(value).Append('|');
				}

				foundFirst = true;
				resBuilder.Append( items[ i ] );
			}

			// An index at or beyond the count appends: "a|b" with "x" at index 5 gives "a|b|x".
			if ( index >= itemsLen )
			{
				if ( foundFirst )
					resBuilder.Append( '|' );
				resBuilder.Append(value);
			}

			this.ListOfValues = resBuilder.ToString();
		}
		#endregion //InsertListValueAtIndex

		#region RemoveListValueAtIndex
		/// <summary>
		/// Removes an item from the list at the given index.
		/// </summary>
		/// <param name="index">The index of the item to remove.</param>
		/// <returns>true if the removal was sucessful; false if otherwise.</returns>
		public bool RemoveListValueAtIndex( int index )
		{
			string text = this.ListOfValues;
			if ( text.Length == 0 )
				return false;

			string[] items = text.Split( new char[] { '|' } );

			if ( index >= items.Length || index < 0 )
				return false;

			bool foundFirst = false;
			System.Text.StringBuilder resBuilder = new System.Text.StringBuilder();
			for ( int i = 0; i < items.Length; i++ )
			{
				// Example: "a|b|c" without index 1 becomes "a|c". Removing the only item leaves an
				// empty list.
				if ( i != index )
				{
					if ( foundFirst )
						resBuilder.Append( '|' );

					foundFirst = true;
					resBuilder.Append( items[ i ] );
				}
			}

			this.ListOfValues = resBuilder.ToString();
			return true;
		}
		#endregion //RemoveListValueAtIndex

		#region RemoveListValue
		/// <summary>
		/// Removes an item from the list of values which matches a given string.
		/// </summary>
		/// <param name="value">The string to attempt to remove from the list.</param>
		/// <returns>The total number of matches to the given string.</returns>
		public int RemoveListValue( string value )
		{
			string text = this.ListOfValues;
			if ( text.Length == 0 )
				return 0;

			string[] items = text.Split( new char[] { '|' } );

			// The value is escaped the same way stored items are, so it can match them; a null
			// value throws here. Matching is exact and case-sensitive, and every equal item is
			// removed.
			value = value.Replace("|", "&pipe;");
			int retTotal = 0;
			bool foundFirst = false;
			System.Text.StringBuilder resBuilder = new System.Text.StringBuilder();
			for ( int i = 0; i < items.Length; i++ )
			{
				if ( items[ i ].Equals( value ) )
				{
					retTotal++;
				}
				else
				{
					if ( foundFirst )
						resBuilder.Append( '|' );

					foundFirst = true;
					resBuilder.Append( items[ i ] );
				}
			}

			// The list is rewritten only when at least one item matched, and the return value is
			// the match count.
			if ( retTotal > 0 )
				this.ListOfValues = resBuilder.ToString();

			return retTotal;
		}
		#endregion //RemoveListValue

		#endregion //PublicMethods

		#region Overrides


		/// <summary>
		/// Returns a description of the current state of the object.
		/// </summary>
		public override string ToString()
		{
			string sNumStr = SR.GetString("LS_TextEditor_TextEditorButtons_ToString");

			// The resource is formatted only when it holds both {0} and {1}; otherwise it is
			// returned unchanged.
			if ( ( sNumStr.IndexOf("{0}") >= 0 ) &&
				( sNumStr.IndexOf("{1}") >= 0 ))
                sNumStr = string.Format(sNumStr, ( this.SpinButtonsDisplay ).ToString(), ( this.CustomButtonDisplay ).ToString());

			return sNumStr;
        }

		#endregion
		
		#region StateManagement

		#region IsEmpty
		/// <summary>
		/// Determines whether this instance contains data. Used by serialization to determine whether there is anything to serialize.
		/// </summary>
		public override bool IsEmpty
		{
			get
			{
				// Buttons holding data are checked first, so they make the object non-empty even
				// when IsDataPossible is false.
				if ( this.ShouldSerializeUpperSpinButton() ||
					 this.ShouldSerializeLowerSpinButton() ||
					 this.ShouldSerializeCustomButton() )
					return false;

				if ( !this.IsDataPossible )
					return true;

				// Each clause must match the default its getter uses. A new property also needs a
				// clause here, or a value set only on that property is treated as empty for
				// serialization.
				return ( ( this.SpinDelay == DefSpinDelay ) &&
						 ( this.SpeedUpRate == 3 ) &&
						 ( this.SpinOnArrowKeys ) &&
						 ( !this.SpinOnReadOnly ) &&
						 ( !this.EnsureFocus ) &&
						 ( this.SpinButtonsDisplay == ButtonDisplay.None ) &&
						 ( !this.InlineRendering ) &&
						 ( !this.SpinWrap ) &&
						 ( this.CellSpacing == 0 ) &&
						 ( this.ButtonCssClass.Length == 0 ) &&
						 ( this.ButtonHoverCssClass.Length == 0 ) &&
						 ( this.ButtonPressedCssClass.Length == 0 ) &&
						 ( this.ButtonDisabledCssClass.Length == 0 ) &&
						 ( this.ButtonSizeCssClass.Length == 0 ) &&
						 ( this.ButtonFocusCssClass.Length == 0 ) &&

						 ( this.InnerCssClass.Length == 0 ) &&
						 ( this.InnerHoverCssClass.Length == 0 ) &&
						 ( this.InnerFocusCssClass.Length == 0 ) &&

						 ( this.ListOfValues.Length == 0 ) &&

						 ( this.CustomButtonDisplay == DefaultCustomButtonDisplay ) &&
						 ( this.CustomButtonHotKeys == DefCustomButtonHotKeys ) );
			}
		}
		#endregion // IsEmpty
		#region SaveViewState

		/// <summary>
		/// Saves any view state for the <see cref="TextEditorButtons"/> and its buttons as an object array.
		/// </summary>
		/// <returns>The saved view state.</returns>
		protected override object SaveViewState()
		{
			// Get the base object's save view state.
			object result = base.SaveViewState();

			// The array is returned only if any button has state
			object[] tripletArray = new object[4];
			// Slot layout is [0] base state, [1] upper spin button, [2] lower spin button, [3]
			// custom button. Buttons never created leave null slots and are not created here. The
			// array is returned only if at least one button saved something.
			bool hasValues = false;

			if (this._upperSpinButton != null)
			{
				tripletArray[1] = ((IStateManager)this._upperSpinButton).SaveViewState();
				if (tripletArray[1] != null)
					hasValues = true;
			}

			if (this._lowerSpinButton != null)
			{
				tripletArray[2] = ((IStateManager)this._lowerSpinButton).SaveViewState();
				if (tripletArray[2] != null)
					hasValues = true;
			}

			if (this._customButton != null)
			{
				tripletArray[3] = ((IStateManager)this._customButton).SaveViewState();
				if (tripletArray[3] != null)
					hasValues = true;
			}

			// check if we have any data to store. If not return the base results
			if ( !hasValues )
				return result;

			// otherwise return the full array
			tripletArray[0] = result;

			return tripletArray;
		}
		#endregion SaveViewState
		#region LoadViewState

		/// <summary>
		/// Loads a saved view state object which may be an object array holding the local values and the state of the spin and custom buttons.
		/// </summary>
		/// <param name="savedState">View state to load.</param>
		protected override void LoadViewState(object savedState)
		{
			// If there is nothing to load, just return.
			if (savedState == null)
				return;

			object baseState = savedState;

			object[] tripletArray = savedState as object[];
			// Only a four-element array is treated as the layout written by SaveViewState;
			// anything else is passed to the base as plain state.
			if ( tripletArray != null && tripletArray.Length == 4)
			{
				baseState = tripletArray[0];

				// Going through the properties creates any button that has saved state, then loads
				// that state into it. Base state is loaded after the buttons.
				if (tripletArray[1] != null)
					((IStateManager)this.UpperSpinButton).LoadViewState(tripletArray[1]);

				if (tripletArray[2] != null)
					((IStateManager)this.LowerSpinButton).LoadViewState(tripletArray[2]);

				if (tripletArray[3] != null)
					((IStateManager)this.CustomButton).LoadViewState(tripletArray[3]);
			}

			// send the saved state for the base object for its local values.			
			if ( baseState != null )
                base.LoadViewState(baseState);
		}
		#endregion LoadViewState
		#region TrackViewState

		/// <summary>
		/// Turns on view state tracking for this instance and for the spin and custom buttons.
		/// </summary>
		protected override void TrackViewState()
		{
			// Reading the button properties creates all three buttons, so after this call every
			// button exists and tracks changes.
			base.TrackViewState(); // track the base properties

			((IStateManager)this.UpperSpinButton).TrackViewState();
			((IStateManager)this.LowerSpinButton).TrackViewState();
			((IStateManager)this.CustomButton).TrackViewState();
		}
		#endregion TrackViewState

		#endregion StateManagement
	}
}
