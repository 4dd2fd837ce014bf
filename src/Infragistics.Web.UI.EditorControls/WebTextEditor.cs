using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Drawing;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.Framework.Interfaces;
using Infragistics.Web.UI.Framework.Persistence;
using HtmlTextWriter = System.Web.UI.HtmlTextWriter;
using System.Reflection;
using System.Globalization;
using Infragistics.Web.UI.Design;

namespace Infragistics.Web.UI.EditorControls
{
	/// <summary>
	///  Defines a control that allows for validated data input. It supports display formats,
	///  validation and cultures.
	/// </summary>
	/// <remarks>
	///  Regular textboxes capture string text input and have no formatting support. Even database bound masked text edit boxes require 
	///  manual formatting by the programmer.  This control not only solves this problem by automatically displaying the value in the defined 
	///  display format, but it also allows for complete validation of input by using a data type specific input mask.
	/// </remarks>
	[ ToolboxData( "<{0}:WebTextEditor runat=\"server\" ></{0}:WebTextEditor>" )]
	[ DefaultProperty( "Text" ) ]
	[ DefaultEvent( "ValueChanged" ) ]
	[ ControlValueProperty( "Value" ) ]

	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "bool",
			Justification = "This is common knowledge that bool is a type. You can use the aliases because we are working in C#.")]
	[ ValidationProperty( "Text" ) ]
	[ Designer( "Infragistics.Web.UI.Design.TextEditorDesigner," + AssemblyRef.DesignAssemblyRef)]
	[ ToolboxBitmap( typeof( WebTextEditor ), "WebTextEditor.png" )]
	[ LicenseProvider( typeof( Infragistics.Web.UI.Framework.UltraLicenseProvider ) ) ]
	[UltraLicense( "WebTextEditor" ) ]
	public class WebTextEditor : ControlMain
		, ISupportSpellCheck, System.Web.UI.IEditableTextControl, IPasswordContainer
    {
		private const string ToolTipDef = "{0}";

		#region Member Vars

		/// <summary>
		/// These are the keys under which RunBot stores each property. Each must stay unique in
		/// this class, and renaming one makes the property stop finding its previously stored
		/// value.
		/// </summary>
		internal const string TextModeID = "A";
		internal const string SelectionOnFocusID = "B";
		private const string FocusOnInitializationID = "C";
		internal const string MaxLengthID = "D";
		private const string TextID = "E";
		internal const string DataModeID = "F";
		private const string ReadOnlyID = "G";
		internal const string NullableID = "J";
		private const string NullTextCssClassID = "I";
		private const string NullTextID = "K";
		internal const string PadCharID = "L";
		internal const string PromptCharID = "M";
		internal const string HorizontalAlignID = "N";
		internal const string EmptyPositionCharID = "O";
		internal const string InputMaskID = "P";
		internal const string MinValueID = "R";
		internal const string MaxValueID = "S";
		internal const string FormatID = "T";
		private const string HideEnterKeyID = "Q";
		internal const string DisplayFormatID = "U";
		private const string EnableAltPlusDigitsID = "W";
		private const string FocusCssClassID = "X";
		private const string HoverCssClassID = "Y";
		private const string CssClassID = "Z";

		internal const string SpinDeltaID = "Z1";
		internal const string SpinOnlyOneFieldID = "Z2";

		private const string CausesValidationID = "Z3";
		private const string ValidationGroupID = "Z4";

		private TextEditorButtons _buttons;
		
		private TextEditorAutoPostBackFlags _autoPostBackFlags;				
		private MultiLine _multiLine;

		private object _value;
		private string _persistantText;

		/// <summary>
		/// An edit type of 0 means a plain text editor. Positive values switch off multi-line
		/// handling, client-side spell checking and HTML encoding of the element value.
		/// </summary>
		internal int _editType = 0;
		private int _hasButtons = 0;

		private int enabled0 = 0;

		internal bool setFocus = false;

		internal EventArgs invalidValue = null;
		internal int numericFactorState = 0;
		internal bool UseHiddenDivWrapper = false;

		internal bool _noNewLines = false;

		#endregion //Member Vars

		#region Constructor

		public WebTextEditor() : base( )
		{
			// This sets the default token to match the DefaultValue attribute on ToolTip, so
			// designer serialization leaves it out.
			base.ToolTip = ToolTipDef;
		}

		#endregion //Constructor

        /// <summary>
        /// Gets or sets if the text editor is read only.
        /// </summary>
        [LocalizedCategory("LC_Behavior")]
        [NotifyParentProperty(true)]
        [DefaultValue( false )]
        [LocalizedDescription("LD_TextEditor_ReadOnly")]
        public bool ReadOnly
        {
            get
            {
                return RunBot.GetValue( ReadOnlyID, false );
            }
            set
            {
                RunBot.SetValue( ReadOnlyID, value );
            }
        }

		#region EnableAltPlusDigits

		/// <summary>
		/// Gets or sets whether the input of digits with the alt key down should be converted to the large unicode characters.
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[NotifyParentProperty(true)]
		[DefaultValue(true)]
		[LocalizedDescription("LD_TextEditor_EnableAltPlusDigits")]
		public virtual bool EnableAltPlusDigits
		{
			get
			{
				return RunBot.GetValue(WebTextEditor.EnableAltPlusDigitsID, true);
			}
			set
			{
				RunBot.SetValue(WebTextEditor.EnableAltPlusDigitsID, value);
			}
		}
		#endregion //EnableAltPlusDigits

		#region HideEnterKey

		/// <summary>
		/// Determines if the enter key will initiate a postback when the text editor has focus (useful in multi-line text editors).
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_TextEditor_HideEnterKey")]
		[DefaultValue(false)]
		public bool HideEnterKey
		{
			get
			{
				return RunBot.GetValue( HideEnterKeyID, false );
			}
			set
			{
				RunBot.SetValue( HideEnterKeyID, value );
			}
		}

		#endregion //HideEnterKey

		#region MaxLength

		/// <summary>
		/// Gets or sets the maximum number of characters in the  value (0 = No limit).
		/// </summary>
		/// <remarks><p class="body">This property is ignored when <see cref="MultiLine"/>.<see cref="MultiLine.ValidationType"/> is Uri, MailTo, or RegEx, because a specific
		///	number of characters is required to pass the validation of a Uri, eMail or RegEx, and the Maximum length property would interfere with the validation.</p>
		/// </remarks>
		[LocalizedCategory("LC_Behavior")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_TextEditor_MaxLength")]
		[DefaultValue(0)]
		public virtual int MaxLength 
		{
			get
			{
				// Zero means no limit, and the Text getter skips its length check when this is 0.
				return RunBot.GetValue( MaxLengthID, 0 );
			}
			set
			{
				RunBot.SetValue( MaxLengthID, value );
			}
		}

		#endregion //MaxLength

		#region FocusOnInitialization

		/// <summary>
		/// Indiciates whether the text editor is automatically focused.  The <see cref="TextMode"/> must be 'Single'.
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_TextEditor_FocusOnInitialization")]
		[DefaultValue(false)]
		public bool FocusOnInitialization 
		{
			get
			{
				return RunBot.GetValue( FocusOnInitializationID, false );
			}
			set
			{
				RunBot.SetValue( FocusOnInitializationID, value );
			}
		}

		#endregion //FocusOnInitialization

		#region FocusCssClass

		/// <summary>
		/// Sets the css to display on Focus
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[LocalizedDescription("LD_TextEditor_FocusCssClass")]
		public string FocusCssClass
		{
			get
			{
				return RunBot.GetValue( FocusCssClassID, string.Empty );
			}
			set
			{
				RunBot.SetValue( FocusCssClassID, ValidateCss( value ) );
			}
		}

		#endregion //FocusCssClass

		#region HoverCssClass

		/// <summary>
		/// Sets the css to display on Hover
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[LocalizedDescription("LD_TextEditor_HoverCssClass")]
		public string HoverCssClass
		{
			get
			{
				return RunBot.GetValue( HoverCssClassID, string.Empty);
			}
			set
			{
				RunBot.SetValue( HoverCssClassID, ValidateCss( value ) );
			}
		}

		#endregion //HoverCssClass

		#region NullTextCssClass

		/// <summary>
		/// Sets the css to display when the text editor is null
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[LocalizedDescription("LD_TextEditor_NullTextCssClass")]
		public string NullTextCssClass
		{
			get
			{
				return RunBot.GetValue( NullTextCssClassID, string.Empty );
			}
			set
			{
				RunBot.SetValue( NullTextCssClassID, ValidateCss( value ) );
			}
		}

		#endregion //NullTextCssClass

		#region NullText

		/// <summary>
		/// Gets or sets the text string to display in the editor when nulled.
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[LocalizedDescription("LD_TextEditor_NullText")]
		public string NullText
		{
			get
			{
				return RunBot.GetValue( NullTextID, string.Empty );
			}
			set
			{
				RunBot.SetValue( NullTextID, value );
			}
		}


		#endregion //NullText

		#region CausesValidation

		/// <summary>
		/// Identifies whether giving up focus on the text editor causes server-side page validation. The default value is false.
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[NotifyParentProperty(true)]
		[DefaultValue(false)]
		[LocalizedDescription("LD_TextEditor_CausesValidation")]
		public bool CausesValidation
		{
			get
			{
				return RunBot.GetValue( CausesValidationID, false );
			}
			set
			{
				RunBot.SetValue( CausesValidationID, value );
			}
		}

		#endregion //CausesValidation

		#region ValidationGroup

		/// <summary>
		/// Gets or sets the group of controls for which the text editor causes validation when it validates.
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[LocalizedDescription("LD_TextEditor_ValidationGroup")]
		public string ValidationGroup
		{
			get
			{
				return RunBot.GetValue( ValidationGroupID, string.Empty );
			}
			set
			{

				// Check for invalid validation group names. We excplicitely check for ',' because
				// end-user can specify multiple validation groups as a comma separated list.
				if ( null != value )
				{
					// Null skips this check and is passed to the store as is.
					if ( value.IndexOf( ',' ) >= 0 || value.IndexOf( '"' ) >= 0 || value.IndexOf( '\'' ) >= 0 )
					{
						throw new ArgumentException( SR.GetString( "LS_TextEditor_ValidationGroupException" ) );
					}
				}

				RunBot.SetValue( ValidationGroupID, value );
			}
		}

		#endregion //ValidationGroup

		#region Nullable

		/// <summary>
		/// Gets or sets whether the input of the  is allowed to be empty.
		/// </summary>
		[System.ComponentModel.EditorBrowsable( EditorBrowsableState.Never )]
		[LocalizedCategory("LC_Behavior")]
		[NotifyParentProperty(true)]
		[Browsable( false )]
		[DefaultValue(true)]
		[LocalizedDescription("LD_TextEditor_Nullable")]
		public virtual bool Nullable 
		{
			get
			{
				return RunBot.GetValue( NullableID, true );
			}
			set
			{
				RunBot.SetValue( NullableID, value );
			}
		}
		#endregion //Nullable

		#region CssClass
		/// <summary>
		/// Gets or sets the CSS class to apply.
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[LocalizedDescription("LD_P_CssClass")]
		public string CssClass
		{
			get
			{
				return RunBot.GetValue( CssClassID, string.Empty );
			}
			set
			{
				RunBot.SetValue( CssClassID, ValidateCss( value ) );
			}
		}

		#endregion //CssClass

		#region TextMode

        /// <summary>
        /// Gets or sets the mode of the text editor.
        /// </summary>       
        [LocalizedCategory( "LC_Behavior" )]  
        [LocalizedDescription( "LD_TextEditor_TextMode" )]
        [DefaultValue( TextBoxMode.SingleLine )]
        public virtual TextBoxMode TextMode
        {
			get
			{
				// The mode is stored as an int and cast back on read, with SingleLine as the
				// default.
				return (TextBoxMode)RunBot.GetValue( WebTextEditor.TextModeID, (int)TextBoxMode.SingleLine );
			}
			set
			{
                RunBot.SetValue( WebTextEditor.TextModeID, ( int )value );
			}
		}

		#endregion //TextMode

		#region HorizontalAlign
		/// <summary>
		/// Gets or sets the horizontal alignment of the text in the text editor.
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_TextEditor_HorizontalAlign")]
		[DefaultValue(HorizontalAlign.NotSet)]
        public virtual System.Web.UI.WebControls.HorizontalAlign HorizontalAlign
		{
			get
			{
                // This is stored as an int, with NotSet as the default when nothing is stored.
                return ( System.Web.UI.WebControls.HorizontalAlign )RunBot.GetValue( HorizontalAlignID, (int)System.Web.UI.WebControls.HorizontalAlign.NotSet );
			}

			set
			{
                RunBot.SetValue( HorizontalAlignID, ( int )value );
			}
		}


		#endregion //HorizontalAlign

		#region SelectionOnFocus

		/// <summary>
		/// Determines if the  text is selected when the user tabs into the text editor.
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_TextEditor_SelectionOnFocus")]
		[DefaultValue(SelectionOnFocus.NotSet)]
		public virtual SelectionOnFocus SelectionOnFocus
		{
			get
			{
				// This is stored as an int, with NotSet as the default when nothing is stored.
				return (SelectionOnFocus)RunBot.GetValue( SelectionOnFocusID, (int)SelectionOnFocus.NotSet );
			}
			set
			{
				RunBot.SetValue( SelectionOnFocusID, (int)value );
			}
		}

		#endregion //SelectionOnFocus

		#region ToolTip

		/// <summary>
		/// Specifies the tooltip display
		/// </summary>
        /// <remarks>
        /// <para class="body">The ToolTip property value defaults to using the token {0}. When this property value is set to an empty string and the <see cref="TextMode"/> property is set to TextBoxMode.Password, the password is displayed in the tooltip.</para>
        /// <para class="body">This populates the title attribute in the text editor's input element.</para>
        /// </remarks>
		[LocalizedCategory("LC_Behavior")]
		[NotifyParentProperty(true)]
		[DefaultValue(ToolTipDef)]
		[LocalizedDescription("LD_TextEditor_Tooltip")]
		public override string ToolTip
		{
			get { return base.ToolTip; }
			set { base.ToolTip = value; }
		}

		internal string GetToolTip( TextBoxMode mode )
		{
			string toolTip = this.ToolTip;
			// Only the exact default token in Password mode becomes empty. Any other value,
			// including an explicitly empty one, is returned as set.
			if ( TextBoxMode.Password == mode && toolTip.Equals(ToolTipDef) )
				return string.Empty;
			else
				return toolTip;
		}

		#endregion //ToolTip

		#region BackColor
        /// <summary>
        /// Gets or sets the color of the background. Mutually exclusive with the CssClass property.
        /// </summary>
        [NotifyParentProperty( true )]
        // Specify a type editor for property grid color picker dropdown
        [Editor( "Infragistics.Web.UI.Design.ColorUITypeEditor," + AssemblyRef.DesignAssemblyRef, typeof( UITypeEditor ) )]
        public override Color BackColor
        {
            get
            {
                return base.BackColor;
            }
            set
            {
                base.BackColor = value;
            }
        }

		#endregion //BackColor

		#region ForeColor

        /// <summary>
        /// Gets or sets the color of the foreground text. Mutually exclusive with the CssClass property.
        /// </summary>
        [NotifyParentProperty( true )]
        // Specify a type editor for property grid color picker dropdown
        [Editor( "Infragistics.Web.UI.Design.ColorUITypeEditor," + AssemblyRef.DesignAssemblyRef, typeof( UITypeEditor ) )]
        public override Color ForeColor
        {
            get
            {
                return base.ForeColor;
            }
            set
            {
                base.ForeColor = value;
            }
        }

		#endregion //ForeColor

		#region BorderColor
        /// <summary>
        /// Gets or sets the color of the border. Mutually exclusive with the CssClass property.
        /// </summary>
        [NotifyParentProperty( true )]
        // Specify a type editor for property grid color picker dropdown
        [Editor( "Infragistics.Web.UI.Design.ColorUITypeEditor," + AssemblyRef.DesignAssemblyRef, typeof( UITypeEditor ) )]
        public override Color BorderColor
        {
            get
            {
                return base.BorderColor;
            }
            set
            {
                base.BorderColor = value;
            }
        }

        #endregion //BorderColor

        #region BorderWidth
        /// <summary>
        /// Gets or sets border width in pixels.
        /// </summary>
        [NotifyParentProperty(true)]
        public override Unit BorderWidth
        {
            get
            {
                return base.BorderWidth;
            }
            set
            {
                base.BorderWidth = value;
            }
        }

        #endregion //BorderWidth
        
        #region BorderStyle
        /// <summary>
        /// Gets or sets the style of the border
        /// </summary>
        [NotifyParentProperty(true)]
        public override BorderStyle BorderStyle
        {
            get
            {
                return base.BorderStyle;
            }
            set
            {
                base.BorderStyle = value;
            }
        }

        #endregion //BorderStyle

        #region Value

        /// <summary>
        /// Gets or sets the value of the text editor.
        /// </summary>
        [Bindable( true )]
        [TypeConverter( typeof( StringConverter ) )]
        [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[PersistenceIgnore]
        [LocalizedCategory("LC_Data")]
        [LocalizedDescription("LD_TextEditor_Value")]
        public virtual object Value
        {
			get
			{
				return Text;
			}
            set
			{
				// Null becomes an empty string, and other objects are stored by their ToString
				// result. The getter therefore returns that string, not the object that was
				// assigned.
				Text = value == null ? "": value.ToString( );
				if ( DesignMode )
					UpdateDesigner( this, "Text" );
			}
		}

        /// <summary>
        /// Determines if the Value property should be serialized.
        /// </summary>
        /// <returns>Boolean indicating if the value should be serialized by the designer.</returns>
        [EditorBrowsable( EditorBrowsableState.Never )]
		protected virtual bool ShouldSerializeValue( )
		{
			return ShouldSerializeText( );
		}

        /// <summary>
        /// Resets the value of the Value property.
        /// </summary>
        [EditorBrowsable( EditorBrowsableState.Never )]
        public virtual void ResetValue( )
		{
			// This clears through Text but refreshes the designer's "Value" entry, while ResetText
			// refreshes "Text".
			Text = string.Empty;
			if ( DesignMode )
				UpdateDesigner( this, "Value" );
		}
		#endregion //Value

		#region Text

        /// <summary>
        /// Gets or sets the text manipulated by the text editor control. If the TextMode is not 'MultiLine'
        /// or the editor has a special edit type, all of the new lines and tabs in the assigned text are
        /// removed, so the processing is equivalent to what's returned by the GetClientText method. 
        /// </summary>
        [LocalizedCategory("LC_Data")]
        [LocalizedDescription("LD_TextEditor_Text")]
        public virtual string Text
        {
			get
			{
                // Any read of Text clears _noNewLines, so the flag lasts for exactly one read.
                // GetClientText and RenderProps set it right before reading. Any other read in
                // between, such as ShouldSerializeText, would use up the flag.
                bool noNewLines = this._noNewLines;
                this._noNewLines = false;
                string persistantText = this.PersistantText;

				// The stored text comes back unchanged in design mode, on a flagged read, for
				// special edit types, or when it holds no '\n'. Only plain editors with line
				// breaks get the CRLF expansion below.
				if ( this.DesignMode || noNewLines || _editType != 0 || persistantText.IndexOf( '\n' ) < 0 )
					return persistantText;

				// Stripping '\r' first stops an existing "\r\n" from turning into "\r\r\n". For
				// example, "a\r\nb" and "a\nb" both become "a\r\nb", which is 4 characters.
				persistantText = persistantText.Replace( "\r", string.Empty ).Replace( "\n", "\r\n" );
				// If CRLF expansion pushes the text past MaxLength, the bare-'\n' form is returned
				// instead. With MaxLength 3, "a\nb" expands to 4 characters, so "a\nb" (3) is
				// returned.
				if (MaxLength > 0 && persistantText.Length > MaxLength)
                {
                    //if after adjusting for \r\n, the text is too long, then generally the reason
                    //is that programmer put \r\n combos in the text - which is alright for display
                    //and MaxLength is there so user doesn't enter crazy amounts of text, but also
                    //so we can validate based on the text alone

                    //in such a case, purely for display purposes, just return \n
                    persistantText = persistantText.Replace("\r\n", "\n");
                }

				return persistantText;
			}
			set
			{
				if ( value == null )
					value = string.Empty;
				else if ( _editType > 0 || TextMode != TextBoxMode.MultiLine)
					value = value.Replace( "\r", string.Empty ).Replace( '\n', ' ' ).Replace( '\t', ' ' );

				PersistantText = value;
			}
        }

		#endregion //Text

        /// <summary>
        /// Determines if the Text property should be serialized.
        /// </summary>
        /// <returns>Boolean indicating if the value should be serialized by the designer.</returns>
        [EditorBrowsable( EditorBrowsableState.Never )]
		protected virtual bool ShouldSerializeText( )
		{
			// This reads through Text, so it also clears a pending _noNewLines flag.
			return Text.Length > 0;
		}

        /// <summary>
        /// Resets the value of the Text property.
        /// </summary>
        [EditorBrowsable( EditorBrowsableState.Never )]
        public virtual void ResetText( )
		{
			Text = string.Empty;
			if ( DesignMode )
				UpdateDesigner( this, "Text" );
		}

		#region PersistentText
		/// <summary>
		/// Not for use by the .NET Developer
		/// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable( false )]
        protected virtual string PersistantText
        {
			get
			{
				// The instance field comes first and view state is only a fallback. Once the field
				// is set, it hides any older view-state entry for the rest of this instance's
				// life.
				string text = this._persistantText;
				if ( text == null )
					text = this.ViewState[TextID] as string;

				return text == null ? string.Empty : text;
			}
			set
			{
				if ( value == null )
					value = string.Empty;
				else if ( this._editType >= 4 &&
					this._editType <= 6 )
					value = value.ToUpper( System.Globalization.CultureInfo.InvariantCulture );
				
				// If EnableViewState is off we need to persist the value for the life of the editor instance.
				if(!EnableViewState && !DesignMode) 
				{
					this._persistantText = value;
					value = null;
				}
				
				if ( value != null ) this.ViewState[TextID] = value;
				// This runs on every assignment; outside design mode it does nothing.
				UpdateDesigner0();
			}
		}
		#endregion //PersistentText
		#region ClientEvents

		/// <summary>
		/// Exposes the properties that allow custom client side script to be associated with the event.
		/// </summary>
		[TypeConverter( typeof( ExpandableObjectConverter ) )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Content ) ]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [LocalizedCategory("LC_Behavior")]
        [LocalizedDescription("LD_P_ClientEvents")]
        [NotifyParentProperty(true)]
        public virtual TextEditorClientEvents ClientEvents
		{
			get
			{	
				return (TextEditorClientEvents)GetClientEventsObject();
			}
		}

		/// <summary>
		/// Creates a client events object.
		/// </summary>
		/// <returns></returns>
		protected override ClientEventsBase CreateClientEvents()
		{
			return new TextEditorClientEvents( this, this.IsTrackingViewState );
		}
		#endregion //ClientEvents

		#region AutoPostBackFlags

		/// <summary>
		/// Determines which events will act as a postback trigger.
		/// </summary>
		[TypeConverter( typeof( ExpandableObjectConverter ) )]
        [DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
        [PersistenceMode( PersistenceMode.InnerProperty )]
        [LocalizedDescription( "LD_WebTextEditor_AutoPostBackFlags" )]
        [NotifyParentProperty( true )]
        [LocalizedCategory( "LC_Behavior" )]
        public TextEditorAutoPostBackFlags AutoPostBackFlags
		{
			get
			{
				// The object is created on first access with the current tracking state, so
				// reading the property alone adds an empty instance.
				if ( _autoPostBackFlags == null )
					_autoPostBackFlags = new TextEditorAutoPostBackFlags( IsTrackingViewState );

				return _autoPostBackFlags;
			}
		}

		[EditorBrowsable( EditorBrowsableState.Never ) ]
		protected bool ShouldSerializeAutoPostBackFlags( )
		{
			// This is true only when the object exists and holds non-default settings.
			return _autoPostBackFlags != null && !_autoPostBackFlags.IsEmpty;
		}

		[EditorBrowsable( EditorBrowsableState.Never ) ]
		public void ResetAutoPostBackFlags( ) 
		{
			// This checks the field first, so resetting never creates the sub-object just to clear
			// it.
			if ( ShouldSerializeAutoPostBackFlags( ) ) 
			{
				this.AutoPostBackFlags.Reset( );
			}
		}

		#endregion //AutoPostBackFlags
		#region Buttons

		/// <summary>
		/// Exposes the properties for the buttons displayed within the control.
		/// </summary>
		[TypeConverter(typeof(ExpandableObjectConverter))]
        [LocalizedCategory("LC_Appearance")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [LocalizedDescription("LD_WebTextEditor_Buttons")]
        [NotifyParentProperty(true)]
        public virtual TextEditorButtons Buttons
		{
			get
			{
				if (_buttons == null)
					_buttons = new TextEditorButtons(this, this.IsTrackingViewState);

				return _buttons;
			}
		}
		
		[EditorBrowsable( EditorBrowsableState.Never ) ]
		protected bool ShouldSerializeButtons( )
		{
			// This is true only when the buttons object exists and holds non-default settings.
			return _buttons != null && !_buttons.IsEmpty;
		}

		[EditorBrowsable( EditorBrowsableState.Never ) ]
		public void ResetButtons( ) 
		{
			if ( ShouldSerializeButtons( ) ) 
			{
				this.Buttons.Reset( );
			}
		}

		#endregion //Buttons
		#region MultiLine

		/// <summary>
		/// Exposes the properties to set the height, width, and validation type of text entry in a multi-line text editor.
		/// </summary>
		[TypeConverter(typeof(ExpandableObjectConverter))]
        [LocalizedCategory("LC_Appearance")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [LocalizedDescription("LD_WebTextEditor_MultiLine")]
        [NotifyParentProperty(true)]
        public virtual MultiLine MultiLine
		{
			get
			{
				if (_multiLine == null)
					_multiLine = new MultiLine(this.IsTrackingViewState);

				return _multiLine;
			}
		}
		
		[EditorBrowsable( EditorBrowsableState.Never ) ]
		protected bool ShouldSerializeMultiLine( )
		{
			// This is true only when the multi-line object exists and holds non-default settings.
			return _multiLine != null && !_multiLine.IsEmpty;
		}

		[EditorBrowsable( EditorBrowsableState.Never ) ]
		public void ResetMultiLine( ) 
		{
			if ( ShouldSerializeMultiLine( ) ) 
				this.MultiLine.Reset( );
		}

		#endregion //MultiLine

		#region Helpers

		internal double GetSpinDelta( )
		{
			// The spin step defaults to 1.0 when nothing is stored.
			return RunBot.GetValue( WebTextEditor.SpinDeltaID, 1.0 );
		}

		internal bool GetSpinOnlyOneField( )
		{
			return RunBot.GetValue( WebTextEditor.SpinOnlyOneFieldID, false );
		}

		internal bool Enabled0
		{
			get
			{
				// enabled0 caches the result: 0 means not yet computed, 1 means enabled, -1 means
				// disabled. The walk climbs from this control toward the root and stops at the
				// first disabled WebControl, or marks the control enabled when it runs out of
				// parents.
				for ( Control parent = this; 0 == enabled0; parent = parent.Parent )
				{
					if ( null == parent )
					{
						enabled0 = 1;
						break;
					}

					WebControl webControl = parent as WebControl;
					if ( null != webControl && false == webControl.Enabled )
						enabled0 = -1;
				}

				return enabled0 >= 0;
			}
		}

		#endregion //Helpers

		#region Base Class Overrides

		protected override RunBot CreateRunBot( )
		{
			return new TextEditorRunBot( this );
		}

		protected override RendererBase CreateRenderer()
		{
			return new TextEditorRenderer();
		}

		protected override object SaveAdditionalViewState()
		{
			bool save = false;

			// The slot order is fixed: 0 holds Buttons, 1 holds AutoPostBackFlags and 2 holds
			// MultiLine. LoadAdditionalViewState reads the same slots, so both methods must change
			// together.
			object[] state = new object[ 3 ];

			if ( null != _buttons )
			{
				if ( ( state[ 0 ] = ( (IStateManager )_buttons ).SaveViewState() ) != null )
					save = true;
			}

			if ( null != _autoPostBackFlags )
			{
				if ( ( state[ 1 ] = ( (IStateManager )_autoPostBackFlags ).SaveViewState() ) != null )
					save = true;
			}

			if ( null != _multiLine )
			{
				if ( ( state[ 2 ] = ( (IStateManager )_multiLine ).SaveViewState() ) != null )
					save = true;
			}


			// Returning null when no sub-object saved anything keeps an all-null array out of view
			// state.
			if ( !save )
				return null;

			return state;
		}

		protected override void LoadAdditionalViewState( object savedState )
		{
			object[] state = savedState as object[];
			// Anything that is not an array of at least three slots is ignored rather than partly
			// applied.
			if ( null == state || state.Length < 3 )
				return;

			// Using the properties rather than the fields creates a sub-object on demand when it
			// has saved state but was never touched this request.
			if ( null != state[ 0 ] )
				( ( IStateManager )Buttons ).LoadViewState( state[ 0 ] );

			if ( null != state[ 1 ] )
				( ( IStateManager )AutoPostBackFlags ).LoadViewState( state[ 1 ] );

			if ( null != state[ 2 ] )
				( ( IStateManager )MultiLine ).LoadViewState( state[ 2 ] );
		}

		protected override void TrackViewState()
		{
			// Touching each property creates any sub-object not yet built, so after this call all
			// three exist and track changes.
			base.TrackViewState();

			((IStateManager)Buttons).TrackViewState();
			((IStateManager)AutoPostBackFlags).TrackViewState();
			((IStateManager)MultiLine).TrackViewState();
		}

		#endregion //Base Class Overrides

		#region Events

		#region ValueChanged
        
		internal const string ServerEvent_ValueChanged = "ValueChanged";
		internal const string ServerEvent_InvalidValue = "InvalidValue";

        /// <summary>
        /// Occurs on the server after the text editor's Value is changed by the user.
        /// </summary>
        [LocalizedDescription( "LD_WebTextEditor_E_ValueChanged" )]
        public event TextEditorValueChangedEventHandler ValueChanged
        {
			add 
			{
				this.Events.AddHandler( ServerEvent_ValueChanged, value );
			}
			remove 
			{
				this.Events.RemoveHandler( ServerEvent_ValueChanged, value );
			}
        }
		#endregion //ValueChanged
		#region TextChanged
        
		internal const string ServerEvent_TextChanged = "TextChanged";

        /// <summary>
        /// Occurs on the server after the text editor's Text is changed by the user. If a <see cref="TextMode"/> of 'Masked'
        /// is being used, regardless of the text editor's sub mode the Text property is changed weather the input mask
        /// is filled or not.
        /// </summary>
        [LocalizedDescription( "LD_WebTextEditor_E_TextChanged" )]
        public event EventHandler TextChanged
        {
			add 
			{
				this.Events.AddHandler( ServerEvent_TextChanged, value );
			}
			remove 
			{
				this.Events.RemoveHandler( ServerEvent_TextChanged, value );
			}
        }
		#endregion //TextChanged
		#region EnterKeyPress
        
		internal const string ServerEvent_EnterKeyPress = "EnterKeyPress";

        /// <summary>
        /// Occurs on the server after the enter key is pressed when the mask is full or regardless of full when <see cref="TextMode"/> is 'DateTime' or 'Masked'.
        /// </summary>
        [LocalizedDescription( "LD_WebTextEditor_E_EnterKeyPress" )]
        public event TextEditorEnterKeyPressEventHandler EnterKeyPress
        {
			add 
			{
				this.Events.AddHandler( ServerEvent_EnterKeyPress, value );
			}
			remove 
			{
				this.Events.RemoveHandler( ServerEvent_EnterKeyPress, value );
			}
        }
		#endregion //EnterKeyPress
		#region CustomButtonClick
        
		internal const string ServerEvent_CustomButtonClick = "CustomButtonClick";

        /// <summary>
        /// Occurs on the server when a custom button has been clicked.
        /// </summary>
        [LocalizedDescription( "LD_WebTextEditor_E_CustomButtonClick" )]
        public event EventHandler CustomButtonClick
        {
			add 
			{
				this.Events.AddHandler( ServerEvent_CustomButtonClick, value );
			}
			remove 
			{
				this.Events.RemoveHandler( ServerEvent_CustomButtonClick, value );
			}
        }
		#endregion //CustomButtonClick
		#region OnEvent

		/// <summary>
        /// Invokes the ValueChanged event
        /// </summary>
        /// <param name="e">The event arguments</param>
        protected internal virtual void OnValueChanged( TextEditorValueChangedEventArgs e )
        {
            TextEditorValueChangedEventHandler eh =
   				this.Events[ ServerEvent_ValueChanged ] as TextEditorValueChangedEventHandler;

            if ( null != eh )
                eh( this, e );
        }

        /// <summary>
        /// Invokes the TextChanged event
        /// </summary>
        /// <param name="e">An empty EventArgs</param>
        protected internal virtual void OnTextChanged( EventArgs e )
        {
            EventHandler eh = 
				this.Events[ ServerEvent_TextChanged ] as EventHandler;

            if ( null != eh )
                eh( this, e );
        }

        /// <summary>
        /// Invokes the EnterKeyPress event
        /// </summary>
        /// <param name="e">An empty EventArgs</param>
        protected internal virtual void OnEnterKeyPress( EventArgs e )
        {
            TextEditorEnterKeyPressEventHandler eh =
				this.Events[ ServerEvent_EnterKeyPress ] as TextEditorEnterKeyPressEventHandler;

            if ( null != eh )
                eh( this, e );
        }

        /// <summary>
        /// Invokes the CustomButtonClick event
        /// </summary>
        /// <param name="e">An empty EventArgs</param>
        protected internal virtual void OnCustomButtonClick( EventArgs e )
        {
            EventHandler eh =
				this.Events[ ServerEvent_CustomButtonClick ] as EventHandler;

            if ( null != eh )
                eh( this, e );
        }


		#endregion OnEvent

		#endregion // Events

		#region Rendering

		#region HasButtons

		internal bool HasButtons
		{
			get
			{
				// _hasButtons caches 1 for has buttons and -1 for none. In design mode it is
				// recomputed on every read so property-grid edits show up. MultiLine gives -1 even
				// when spin or custom buttons are visible.
				if ( _hasButtons == 0 || DesignMode )
					_hasButtons = Buttons.SpinButtonsDisplay != SpinButtonDisplay.Hidden ||
						Buttons.CustomButtonDisplay != CustomButtonDisplay.Hidden ?
						TextMode == TextBoxMode.MultiLine ? -1 : 1 : -1;
				return _hasButtons > 0;
			}
		}

		#endregion HasButtons

		#region Focus

		public override void Focus( )
		{
			// This only raises a flag and does not call the base Focus.
			setFocus = true;
		}

		#endregion //Focus

		internal string GetUrl( TextImageButton button, int type, int state )
		{
			return ((TextEditorRunBot)RunBot).GetUrl( button, type, state );
		}

		protected override void Render(HtmlTextWriter writer)
		{
			// Clearing the cache makes every render re-walk the parent chain, because an
			// ancestor's Enabled can change between requests.
			enabled0 = 0;

			// The pre-render hook runs only at run time, never in the designer.
			if ( !DesignMode )
				BeforeRenderToClient( );

			base.Render( writer );
		}

		#endregion //Rendering
		#region PageEvents

		protected override void OnInit(EventArgs e)
		{
			base.OnInit (e);

			// Registering for control state makes LoadControlState and SaveControlState run, so
			// _value round-trips even when view state is off. Design mode skips this.
			if ( null != this.Page && ! this.DesignMode )
				this.Page.RegisterRequiresControlState(this);
		}

		protected override void LoadControlState(object savedState)
		{
			// This stores whatever object was saved, unchanged, including null.
			_value = savedState;
		}

		protected override object SaveControlState()
		{
			return _value;
		}

		#endregion //PageEvents

		#region Utility Functions

		/// <summary>
		/// Not for use by the .NET Developer
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never ) ]
        protected internal virtual void SetPostValue( string value )
		{
			// Posted text goes through Value and then Text, so it gets the same null and
			// line-break normalization as code assignments.
			this.Value = value;
		}

		/// <summary>
		/// Not for use by the .NET Developer
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
        public virtual string GetClientText( )
        {
			// This sets the one-read flag so the following read returns the stored text without
			// CRLF expansion.
			_noNewLines = true;
            return this.Text;
        }

		internal string ToClientString( char ch )
		{
			// Only backslash and double quote are escaped; every other character passes through as
			// itself.
			if ( ch == '\\' || ch == '"' )
				return "\\" + ch;
			else
				return ch.ToString( CultureInfo.InvariantCulture );
		}

		internal string ToClientString( string s )
		{
			// Scanning from the end means each inserted backslash sits at or after the current
			// index and never shifts characters still to be visited. For example, a"b\ becomes
			// a\"b\\.
			for ( int i = s.Length - 1; i >= 0; i-- )
			{
				if ( s[ i ] == '\\' || s[ i ] == '"' )
					s = s.Substring( 0, i ) + "\\" + s.Substring( i );
			}

			return s;
		}

		internal string ToElementValue( string s )
		{
			// Only plain MultiLine text is encoded, and '&' must be replaced before '"' so the '&'
			// in "&quot;" is not encoded again. For example, a&"b becomes a&amp;&quot;b.
			if ( _editType == 0 && TextMode == TextBoxMode.MultiLine )
				s = s.Replace( "&", "&amp;" ).Replace( "\"", "&quot;" );
			return s;
		}

		/// <summary>
		/// Not for use by the .NET Developer
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never ) ]
		protected virtual void BeforeRenderToClient( )
		{
		}

		/// <summary>
		/// Not for use by the .NET Developer
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never ) ]
		public virtual void RenderProps( System.Text.StringBuilder str )
		{
			// This uses the same one-read flag as GetClientText, so the raw stored text is
			// appended.
			this._noNewLines = true;
			str.Append( this.Text );
		}

		internal void UpdateDesigner0( )
		{
			if ( this.DesignMode )
			{
				UpdateDesigner( this, "Text" );
				UpdateDesigner( this, "Value" );

				string [] props = GetExtraPropertiesToUpdate( );
				// A null list means no extra properties. The loop visits the names from last to
				// first.
				int length = null == props ? 0 : props.Length;
				while ( length-- > 0 )
					UpdateDesigner( this, props[ length ] );
			}
		}

		/// <summary>
		/// Derived editors override this to add more property names to refresh in the designer
		/// after a Text change.
		/// </summary>
		protected virtual string [] GetExtraPropertiesToUpdate ( )
		{
			return null;
		}

		internal static void UpdateDesigner( WebControl control, string propName )
		{
			// Without a site or a designer host, this does nothing. A null propName reports a
			// change to the whole component. Old and new values are passed as null.
			ISite site = control.Site;
			if ( null != site )
			{
				object service = null;
				IComponentChangeService changeService = null;
				service = site.GetService( typeof( IDesignerHost ) );
				if ( service is IDesignerHost )
				{
					changeService = ((IDesignerHost)service).GetService( typeof( IComponentChangeService ) ) as IComponentChangeService;
					if ( changeService is IComponentChangeService )
					{
						MemberDescriptor memberDesc = propName == null ? null: TypeDescriptor.GetProperties( control ) [ propName ];
						changeService.OnComponentChanged( control, memberDesc, null, null );
					}
				}
			}
		}

		internal static string ValidateCss( string css )
		{
			// Null passes through unchanged. The same three characters are rejected as for
			// ValidationGroup, but this throws NotSupportedException instead. All CSS class
			// setters route through here before storing.
			if (null != css)
			{
				if (css.IndexOf(',') >= 0 ||
					css.IndexOf('"') >= 0 ||
					css.IndexOf('\'') >= 0)
				{
					throw new System.NotSupportedException( SR.GetString( "LS_TextEditor_CssClassException" ) );
				}
			}
			return css;
		}

		#endregion //Utility Functions

		#region Infragistics Source Cleanup (Region)

		#region ISupportSpellCheck Members

		bool ISupportSpellCheck.EnableSpellChecking
		{
			get
			{
				// Spell checking is offered only for non-password text with edit type 0.
				if ( TextMode == TextBoxMode.Password || _editType > 0 )
					return false;

				return true;
			}
		}

		string ISupportSpellCheck.ClientSideObjectDelegate
		{
			get { return "$find"; }
		}

		string ISupportSpellCheck.ClientSideGetTextDelegate
		{
			get
			{
				return "get_value";
			}
		}

		string ISupportSpellCheck.ClientSideSetTextDelegate
		{
			get
			{
				return "set_value";
			}
		}

		bool IPasswordContainer.IsInPasswordMode( )
		{
			return TextMode == TextBoxMode.Password;
		}

		string [ ] IPasswordContainer.GetPasswordProperty( )
		{
			// These name the properties that carry the password in Password mode.
			return new string[] { "Text", "Value" };
		}

		#endregion

		#endregion // Infragistics Source Cleanup (Region)
	}
}
