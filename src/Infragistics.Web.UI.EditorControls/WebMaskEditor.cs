#region Using directives

using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.Framework.Persistence;
using System.Globalization;

using System;
using System.Security.Permissions;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.ComponentModel;
using System.Web;
using Infragistics.Shared;

using System.Drawing;
using Infragistics.Web.UI;

using System.Text;

#endregion //Using directives

namespace Infragistics.Web.UI.EditorControls
{
	#region WebMaskEditor Class

	[ LicenseProviderAttribute( typeof( Infragistics.Web.UI.Framework.UltraLicenseProvider ) ) ]
	[ ValidationProperty( "Value" ) ]
	[ DefaultProperty( "InputMask" ) ]
	[ ToolboxData( "<{0}:WebMaskEditor runat=\"server\"></{0}:WebMaskEditor>" )]
	[ToolboxBitmap(typeof(WebMaskEditor), "WebMaskEditor.png")]
	[Infragistics.Web.UI.Framework.UltraLicenseAttribute("WebMaskEditor")]
	public class WebMaskEditor 
		: 
		WebTextEditor, 
		Infragistics.Web.UI.Framework.Persistence.ISupportPersistence
	{
	
		#region Constructors

		#region WebMaskEditor

		/// <summary>
		/// Initializes new instance of <see cref="WebMaskEditor"/>.
		/// </summary>
		public WebMaskEditor()
		{
			_editType = EditType.Mask;
		}

		#endregion //WebMaskEditor

		#endregion //Constructors

		#region Constants
		private const string DisplayModeID = "A1";

		private const string ShowMaskOnFocusID = "B1";

		private const string DefInputMask = "CCCCCCCCCCCC";
		#endregion
		private const int LastFlag = 21;

		StringBuilder mask = null, txt = null;
		bool realText = false;

		#region Properties

		#region InputMask

		/// <summary>
		/// Gets/sets the input mask used by the <see cref="WebMaskEditor"/> to filter user input. <see cref="P:Value"/>, 
		/// <see cref="P:Text"/> and <see cref="P:RealText"/> are affected by the setting of this property.
		/// While all three will return data that conforms to the mask, the format will differ based on the setting
		/// of <see cref="DataMode"/>.
		/// </summary>
		/// <remarks>
		/// <para class="body">Input masks can contain the following set of symbols that control the filtering of the editable parts of the mask:</para>
		///		<para class="body">'&amp;' - Any character, required</para>
		///		<para class="body">'C' - Any character, optional</para>
		///		<para class="body">'A' - Any alphabetic or numeric character, required</para>
		///		<para class="body">'a' - Any alphabetic or numeric character, optional</para>
		///		<para class="body">'L' - Any alphabetic character, required</para>
		///		<para class="body">'?' - Any alphabetic character, optional</para>
		///		<para class="body">'0' - Any numeric character, required</para>
		///		<para class="body">'9' - Any numeric character, optional</para>
		///		<para class="body">'#' - Any numeric character or '-' or '+', optional</para>
		///	<para class="body">Any character not representing one of the above has a special meaning:</para>
		///		<para class="body">'>' - Toggles conversion of all following characters to uppercase</para>
		///		<para class="body">'&lt;' - Toggles conversion of all following characters to lowercase</para>
		///		<para class="body">'\' - Escape character used to display mask symbols as characters</para>
		/// </remarks>
		[LocalizedCategory("LC_Behavior")]
		[Editor("Infragistics.Web.UI.Design.MaskUITypeEditor,Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[DefaultValue( DefInputMask )]
		[NotifyParentProperty( true )]
		[LocalizedDescription("LD_MaskEditor_InputMask")]
		public string InputMask
		{	
			get
			{
				object o = ViewState[ "P" ]; 
				return o is string ? ( string ) o : DefInputMask;
			}
			set
			{
				object o = ViewState[ "P" ];
				if ( o is string && String.Equals( ( string ) o, value ) )
					return;

				this.ViewState[ "P" ] = value;
				DoMask( value );
			}
		}

		#endregion InputMask

		#region PadChar

		[LocalizedCategory("LC_Behavior")]
		[NotifyParentProperty( true )]
		[LocalizedDescription("LD_MaskEditor_PadChar" )]
		[DefaultValue( ' ' )]
		public char PadChar
		{	
			get
			{
				object o = ViewState[ "L" ]; 
				return o is char ? ( char ) o : ' ';
			}
			set
			{
				ViewState[ "L" ] = value < ' ' ? ' ' : value;
			}
		}

		#endregion PadChar

		#region PromptChar

		/// <summary>
		/// Gets/sets the character value displayed in the editable portions of the mask until valid user input 
		/// replaces it. <see cref="P:Value"/>, <see cref="P:Text"/> and <see cref="P:RealText"/> are returned as
		/// the portions of the mask not filled with valid user input.
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[NotifyParentProperty( true )]
		[LocalizedDescription("LD_MaskEditor_PromptChar" )]
		[DefaultValue( '_' )]
		public char PromptChar
		{	
			get
			{
				object o = ViewState[ "M" ]; 
				return o is char ? ( char ) o : '_';
			}
			set
			{
				ViewState[ "M" ] = value < ' ' ? ' ' : value;
			}
		}

		#endregion PromptChar

		#region EmptyPositionChar

		[LocalizedCategory("LC_Data")]
		[NotifyParentProperty( true )]
		[LocalizedDescription("LD_MaskEditor_EmptyPositionChar" )]
		[DefaultValue( ' ' )]
		public char EmptyPositionChar
		{	
			get
			{
				object o = ViewState[ "O" ]; 
				return o is char ? ( char ) o : ' ';
			}
			set
			{
				this.ViewState[ "O" ] = value < ' ' ? ' ' : value;
			}
		}

		#endregion EmptyPositionChar

		#region DataMode

		/// <summary>
		/// Gets/sets the the format of data returned by <see cref="P:Value"/> and <see cref="P:RealText"/>.
		/// </summary>
		[LocalizedCategory("LC_Data")]
		[NotifyParentProperty( true )]
		[LocalizedDescription("LD_MaskEditor_DataMode" )]
		[DefaultValue( MaskDataMode.RawTextWithRequiredPrompts )]
		public MaskDataMode DataMode
		{	
			get
			{
				object o = ViewState[ "F" ]; 
				return o is MaskDataMode ? ( MaskDataMode ) o : MaskDataMode.RawTextWithRequiredPrompts;
			}
			set
			{
				this.ViewState[ "F" ] = value;
			}
		}

		#endregion DataMode

		#region MaskDisplayMode

		/// <summary>
		/// Gets/sets whether the editable portions of the mask are filled with the <see cref="P:EmptyPositionChar"/> or not.
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[NotifyParentProperty( true )]
		[LocalizedDescription("LD_MaskEditor_DisplayMode" )]
		[DefaultValue( MaskDisplayMode.BlankWhenEmpty )]
		public MaskDisplayMode DisplayMode
		{	
			get
			{
				object o = ViewState[ DisplayModeID ]; 
				return o is MaskDisplayMode ? ( MaskDisplayMode ) o : MaskDisplayMode.BlankWhenEmpty;
			}
			set
			{
				this.ViewState[ DisplayModeID ] = value;
			}
		}

		#endregion MaskDisplayMode
		/// <summary>
		/// Gets/sets whether the mask prompts are displayed while the control has focus.
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[NotifyParentProperty( true )]
		[LocalizedDescription("LD_MaskEditor_ShowMaskOnFocus" )]
		[DefaultValue( true )]
		public bool ShowMaskOnFocus
		{	
			get
			{
				object o = ViewState[ ShowMaskOnFocusID ]; 
				return o is bool ? ( bool ) o : true;
			}
			set
			{
				ViewState[ ShowMaskOnFocusID ] = value;
			}
		}

		#region MaxLength - Overridden

		/// <summary>
		/// Returns/sets the maximum number of characters allowed in the editor control. (Not supported by WebMaskEditor).
		/// </summary>
		[Browsable( false )] 
		[EditorBrowsable( EditorBrowsableState.Never )]
		public override int MaxLength
		{
			get
			{
				return 0;
			}
			set
			{
			}
		}

		#endregion MaxLength - Overridden

		#region SelectionOnFocus

		[DefaultValue( SelectionOnFocus.SelectAll )]
		public override SelectionOnFocus SelectionOnFocus
		{
			get
			{
				object o = ViewState[ "B" ]; 
				return o is SelectionOnFocus ? ( SelectionOnFocus ) o : SelectionOnFocus.SelectAll;
			}
			set
			{
				this.ViewState[ "B" ] = value;
			}
		}

		#endregion SelectionOnFocus

		#region TextMode - overridden

		[EditorBrowsable( EditorBrowsableState.Never )]
		[Browsable( false )]
		public override TextBoxMode TextMode
		{
			get
			{
				return base.TextMode;
			}
			set
			{
				// Do nausing
			}
		}


		#endregion //TextMode - overridden

		#region MultiLine - overridden

		[EditorBrowsable( EditorBrowsableState.Never )]
		[Browsable( false )]
		public override MultiLine MultiLine
		{
			get
			{
				return base.MultiLine;
			}
		}

		#endregion //MultiLine - overridden


		#region RawText

		/// <summary>
		/// Gets/sets the value of the editor as it would be returned by RealText without any prompt characters.
		/// </summary>
		[LocalizedCategory("LC_Data")]
		[LocalizedDescription("LD_MaskEditor_RawText")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		// hide from persistence
		[Infragistics.Web.UI.Framework.Persistence.PersistenceIgnore]
		public string RawText
		{
			get
			{
				return GetRawTxt( MaskDataMode.RawText, false );
			}

			set
			{
				SetRawTxt( value );
			}
		}

		#endregion RawText

		[LocalizedDescription("LD_TextEditor_Value")]
		// hide from persistence
		[Infragistics.Web.UI.Framework.Persistence.PersistenceIgnore]
		public override object Value 
		{
			get
			{
				MaskDataMode mode = DataMode;
				return  mode >= MaskDataMode.RawTextWithPrompts
						? GetTxt( mode, EmptyPositionChar )
						: (object)GetRawTxt( mode, false );
			}
			set
			{
				if ( value == null )
					value = string.Empty;

				if ( DataMode >= MaskDataMode.RawTextWithPrompts )
					Text = value.ToString( );
				else
					SetRawTxt( value.ToString( ) );
			}
		}

		/// <summary>
		/// Gets/sets the text content displayed in the control. Input filtering is applied based on the mask.
		/// </summary>
		// hide from persistence
		[Infragistics.Web.UI.Framework.Persistence.PersistenceIgnore]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[LocalizedDescription("LD_TextEditor_Text")]
		public override string Text
		{
			get
			{
				return GetTxt( MaskDataMode.AllText, PadChar );
			}
			set
			{
				SetTxt( value );
			}
		}

		#region ShouldSerializeText

		protected override bool ShouldSerializeText()
		{
			return ShouldSerializeRealText();
		}

		
		#endregion //ShouldSerializeText	
    
		#region ResetText

		public override void ResetText()
		{
			ResetRealText();
		}

		#endregion //ResetText	

		#region RealText
		/// <summary>
		/// Gets/sets the complete value of the editor including prompt characters and empty space.
		/// </summary>
		[Browsable( false )]
		[EditorBrowsable( EditorBrowsableState.Never )]
		public string RealText
		{
			get
			{
				return PersistantText;
			}
			set
			{
				PersistantText = value;
			}
		}

		[EditorBrowsable( EditorBrowsableState.Never )]
		protected bool ShouldSerializeRealText()
		{
			DoMask( null );

			int i = mask.Length;
			while ( i-- > 0 ) 
				if ( mask[ i ] <= LastFlag && i < txt.Length && txt[ i ] > LastFlag )
					return true;
			return false;	
		}

		[EditorBrowsable( EditorBrowsableState.Never )]
		public void ResetRealText()
		{
			if ( txt == null )
				return;
			DoMask( null );

			int i = txt.Length;
			while ( i-- > 0 ) 
				if ( mask[ i ] <= LastFlag )
					txt[ i ] = mask[ i ];
			UpdateDesigner0( );
		}

		#endregion //RealText
    
		#region GetClientText

		public override string GetClientText( )
		{
			DoMask( null );

			return GetTxt( MaskDataMode.RawTextWithRequiredPromptsAndLiterals, (int)PadChar, txt );
		}

		#endregion //GetClientText	
    
		#region LoadViewState

		protected override void LoadViewState( object savedState )
		{
			txt = null;
			realText = false;

			string oldInputMask = InputMask;

			base.LoadViewState( savedState );

			if ( !oldInputMask.Equals( InputMask ) )
				UpdateFromRealText( );
		}

		private void UpdateFromRealText( )
		{
			// ensure the mask is updated for the new inputmask
			DoMask( null );

			// update the text based on the persisted real text
			string saved = RealText;
			for ( int i = 0; i < mask.Length; i++ )
			{
				// if the saved mask had more chars we will ignore them
				if ( mask[ i ] <= LastFlag )
					txt[ i ] = ( i < saved.Length && saved[ i ] > 31 ) 
						? saved[ i ] 
						: mask[ i ];
			}
		}

		#endregion //LoadViewState	

		#region RenderProps

		//This method is called from the TextEditor if there is a need to be in sync with its client
		public override void RenderProps( StringBuilder str )
		{
			str.Append( '\"' ).Append( ToClientString( GetRawTxt( MaskDataMode.RawTextWithAllPrompts, true ) ) ).Append( "\",\"" );

			str.Append( ToClientString( InputMask ) ).Append( "\",\"" ) ;

			str.Append( ToClientString( PromptChar ) ).Append( ToClientString( PadChar ) ); 

			str.Append( ToClientString( EmptyPositionChar ) ).Append( ( int ) DataMode );

			str.Append ( 1 - ( int ) DisplayMode )
				.Append( ShowMaskOnFocus ? '0' : '4').Append( '0' );

			str.Append( '\"' );
		}

		#endregion //RenderProps

		#endregion Properties

		#region Methods

		#region Public
		
		#region IsRequiredMaskFilled

		public bool IsRequiredMaskFilled( )
		{
			DoMask( null );

			for ( int i = 0; i < txt.Length; i++ )
				if ( txt[ i ] != LastFlag && txt[ i ] <= LastFlag && ( ( txt[ i ] & 1 ) == 1 ) )
					return false;
			return true;
		}

		#endregion //IsRequiredMaskFilled

		#region GetExtraPropertiesToUpdate

		protected override string[] GetExtraPropertiesToUpdate( )
		{
			return new string[] { "RealText", 
									"RawText", 
									"RawTextWithPrompts" };
		}
		#endregion //GetExtraPropertiesToUpdate	
		#endregion Public
		#region Private

		#region GetTxt

		private string GetTxt( MaskDataMode prompts, char emptyChar )
		{
			return GetTxt( prompts, emptyChar, null );
		}

		private string GetTxt( MaskDataMode prompts, int emptyChar, StringBuilder text )
		{
			DoMask( null );
			bool sd = ( text != null );
			if ( !sd )
				text = txt;
			else
				sd = DisplayMode == MaskDisplayMode.BlankWhenEmpty;

			StringBuilder sb = new StringBuilder( text.Length );

			for ( int i = 0, c; i < text.Length; i++ )
			{
				c = text[ i ];

				if ( c <= LastFlag )
				{
					if ( prompts == MaskDataMode.RawTextWithLiterals || 
						prompts == MaskDataMode.RawTextWithRequiredPromptsAndLiterals && (c & 1) == 0 )
						continue;
					if ( ( c = emptyChar ) < 1 )
						continue;
				}
				else if ( sd && mask[ i ] <= LastFlag )
					sd = false;
				sb.Append( ( char ) c );
			}

			return sd ? string.Empty : sb.ToString( );
		}

		#endregion GetTxt

		#region SetTxt

		private StringBuilder SetTxt( string v )
		{
			return SetTxt( v, false );
		}

		private StringBuilder SetTxt( string v, bool renderValue )
		{
			DoMask( null );
			int len = mask.Length;

			StringBuilder b = renderValue ? new StringBuilder( len ) : this.txt;

			b.Length = 0;
			b.Append( mask.ToString( ) );
			if ( v == null )
				v = string.Empty;

			for ( int i = 0; i < len; i++ )
				if ( mask[ i ] <= LastFlag && i < v.Length )
					b[ i ] = ( char ) FilterChar( mask[ i ], v, i );
			
			if ( !renderValue )
			{
				txt = b;
				RealText = b.ToString( );
				UpdateDesigner0( );
			}
			return b;
		}

		#endregion SetTxt

		#region GetRawTxt

		private string GetRawTxt( MaskDataMode prompts, bool script )
		{
			return GetRawTxt( prompts, script ? 3 : EmptyPositionChar, null, script );
		}

		private string GetRawTxt( MaskDataMode prompts, int emptyChar, StringBuilder text, bool script )
		{
			StringBuilder sb = new StringBuilder( );
			DoMask( null );

			if ( text == null )
				text = txt;

			bool realChar = false;
			for ( int i = 0, c; i < mask.Length; i++ )
			{
				if ( mask[ i ] <= LastFlag )
				{
					c = text[ i ];

					// If not filled in, then choose types depending on prompts..
					if ( c > LastFlag )
					{
						sb.Append( ( char ) c );
						realChar = true;
					}
					else if ( prompts != MaskDataMode.RawTextWithRequiredPrompts || ( c & 1 ) != 0 )
						if ( prompts != MaskDataMode.RawText && emptyChar > 0 )
						{
							if ( script )
								sb.Append( "~^+=" );
							else
								sb.Append( ( char ) emptyChar );
						}
				}
			}
			return emptyChar < 32 && !realChar ? string.Empty : sb.ToString( );
		}

		#endregion GetRawTxt

		#region SetRawTxt

		private StringBuilder SetRawTxt( string v )
		{
			return SetRawTxt( v, false );
		}

		private StringBuilder SetRawTxt( string v, bool renderValue )
		{
			DoMask( null );
			int len = mask.Length;
			StringBuilder b = renderValue ? new StringBuilder( len ) : this.txt;

			b.Length = 0;
			b.Append( mask.ToString( ) );
			if ( v == null )
				v = string.Empty;

			for ( int i = 0, j = 0; i < len; i++ )
			{
				if ( mask[ i ] <= LastFlag && j < v.Length )
				{
					b[ i ] = ( char ) FilterChar( mask[ i ], v, j );
					j++;
				}
			}
			
			if ( !renderValue )
			{
				txt = b;
				RealText = b.ToString( );
				UpdateDesigner0( );
			}
			return b;
		}

		#endregion SetRawTxt

		#region DoMask

		private void DoMask( string m )
		{
			bool sd = m == null;

			string r = null;
			bool firstTime = realText && mask != null && txt != null && txt.Length == mask.Length;

			if ( sd )
			{
				if ( firstTime )	// IfStateOK
					return;
				m = InputMask;
			}
			else if ( firstTime )
				r = GetRawTxt( MaskDataMode.RawText, 0, null, false);

			int i;
			int upLow = 0, flag, n;
			string prevText, sampleText = string.Empty;
			StringBuilder sb;
			if ( sd )
				sampleText = this.RealText;
			this.txt = new StringBuilder( sampleText );
			realText = sampleText.Length > 0;

			if ( mask != null )
			{
				sb = new StringBuilder( );
				for ( n = 0; n < mask.Length; n++ )
					if ( mask[ n ] <= LastFlag && n < txt.Length )
						sb.Append( txt[ n ] );
				prevText = sb.ToString( );
			}
			else
				prevText = string.Empty;

			txt = new StringBuilder( );
			mask = new StringBuilder( );
			int posPrev = 0, posSample = 0;

			for ( n = 0; n < m.Length; n++ )
			{
				char ch = m[ n ];
				i = ch;
				if ( ( flag = Flag( ch, upLow ) ) != 0 )
				{
					if ( flag < 0 )
					{
						upLow = ( upLow == -flag ) ? 0 : -flag;
						continue;
					}
					mask.Append( ( char ) flag );
					if ( posPrev < prevText.Length )
						flag = this.FilterChar( flag, prevText, posPrev );
					else if ( posSample < sampleText.Length )
						flag = this.FilterChar( flag, sampleText, posSample );
					posPrev++;
					posSample++;
				}
				else if ( i == '\\' && n + 1 < m.Length && Flag( m[ n + 1 ], 0 ) != 0 )
					mask.Append( ( char ) ( flag = m[++n ] ) );
				else
					mask.Append( ( char ) ( flag = i ) );
				txt.Append( ( char ) flag );
			}
			if ( r != null )
				SetRawTxt( r );
		}

		#endregion DoMask

		#region Flag

		internal static int Flag( int c, int upLow )
		{
			switch( c )
			{
				case '>':
					return -1;

				case '<':
					return -2;

				case '&':
					c = 1;
					break;

				case 'C':
					c = 2;
					break;

				case 'A':
					c = 7;
					break;

				case 'a':
					c = 8;
					break;

				case 'L':
					c = 13;
					break;

				case '?':
					c = 14;
					break;

				case '0':
					return 19;

				case '9':
					return 20;

				case '#':
					return LastFlag;

				default:
					return 0;
			}
			return c + upLow * 2;
		}

		#endregion Flag
		
		#region FilterChar

		private int FilterChar( int f, string s, int i )
		{
			int ch = s[ i ];
			if ( ch <= LastFlag )		// ch is a mask symbol
				return f;

			switch ( ( f - 1 ) / 6 )
			{
				case 1:		// case letters
					if ( char.IsLetter( ( char ) ch ) )
						goto default;
					if ( !char.IsDigit( ( char ) ch ) )
						return f;
					break;

				case 2:		// letters
					if ( char.IsLetter( ( char ) ch ) )
						goto default;
					return f;
				
				case 3:		// [-]digits
					if ( f == LastFlag && ( ch == '-' || ch == '+' ) )
						return ch;
					if ( !char.IsDigit( ( char ) ch ) )
						return f;
					break;

				default:
					if ( ( f = ( f - 1 ) / 2 % 3 ) == 0 )
						break;
					if ( f != 2 )
						ch = char.ToUpper( ( char ) ch, CultureInfo.InvariantCulture );
					else
						ch = char.ToLower( ( char ) ch, CultureInfo.InvariantCulture );
					break;
			}
			return ch;
		}

		#endregion FilterChar

		#endregion Private

		#region Internal/Protected

		#region SetPostValue

		protected internal override void SetPostValue(string value)
		{
			if (!string.IsNullOrEmpty(value) && value.IndexOf('\x1f') >= 0)
			{
				// write the viewstate value, where the server set no mask. note we need to do this because
				// on PostData the viewstate for the prop will be the one from
				// page init!
				txt = null;
				realText = false;

				string[] splitValue = value.Split(new char[] {'\x1f'});
				value = splitValue[0];

				if (ViewState["P"] == null)
					ViewState["P"] = splitValue[1];
			}

			SetTxt(value);

			// see if we are invalid and throw the server event
			if (!IsRequiredMaskFilled())
				invalidValue = new EventArgs();

		}
		#endregion //SetPostValue


		#region InvalidValue

		static readonly object ServerEvent_InvalidValue = new object( );

		/// <summary>
		/// Raised when the posted value does not fill the required positions of the input mask.
		/// </summary>
		/// <p class="body">This event is postback related and will be raised when the value of the control does not match 
		/// the format specified by the current input mask.</p>
		[LocalizedDescription("LD_WebMaskEditor_E_InvalidValue")]
		public event InvalidValueHandler InvalidValue
		{
			add
			{
				this.Events.AddHandler( ServerEvent_InvalidValue, value );
			}
			remove
			{
				this.Events.RemoveHandler( ServerEvent_InvalidValue, value );
			}
		}
		#endregion //InvalidValue


		#region OnInvalidValue

		/// <summary>
		/// Allows derived classes to handle the server event directly without having to attach a delegate to the event.
		/// </summary>
		/// <remarks>
		/// <p class="body">Raises the <see cref="InvalidValue"/> event.</p>
		/// </remarks>
		protected internal virtual void OnInvalidValue( EventArgs e )
		{
			if ( e == null )
				return;

			InvalidValueHandler handler = this.Events[ ServerEvent_InvalidValue ] as InvalidValueHandler;

			if ( handler != null )
				handler( this, e );
		}
		#endregion //OnInvalidValue


		#region LoadControlState

		/// <summary>
		/// Loads the control state. Overridden internally to reset local mask-related data.
		/// </summary>
		/// <param name="savedState">Saved control state</param>
		protected override void LoadControlState( object savedState )
		{
			txt = null;
			realText = false;

			base.LoadControlState(savedState);	
		}

		#endregion //LoadControlState

		#endregion Protected

		#endregion Methods


		#region ISupportPersistence Members

		#region ISupportPersistence.SaveSettings

		ControlData ISupportPersistence.SaveSettings()
		{
			ControlData controlData = Infragistics.Web.UI.Framework.Persistence.PersistenceManager.GetInstance().SaveControlByDefault(this, this.ID);

			foreach (Infragistics.Web.UI.Framework.Persistence.PropertyData data in controlData.Properties)
			{
				if (data.Name == "RealText")
				{
					String strVal = data.Value as String;
					if (strVal != null)
					{
						// Change control characters to a printable placeholder
						for (int i = 1; i <= (char)0x1F; i++)
							strVal = strVal.Replace(((char)i).ToString(), "~*~");
						data.Value = strVal;
					}
				}
			}

			return controlData;
		}

		#endregion //ISupportPersistence.SaveSettings

		#region ISupportPersistence.LoadSettings

		void ISupportPersistence.LoadSettings(ControlData data)
		{
			foreach (Infragistics.Web.UI.Framework.Persistence.PropertyData propData in data.Properties)
			{
				if (propData.Name == "RealText")
				{
					String strVal = propData.Value as String;
					if (strVal != null)
					{
						strVal = strVal.Replace("~*~", ((char)20).ToString());
						propData.Value = strVal;
					}
				}
			}

			Infragistics.Web.UI.Framework.Persistence.PersistenceManager.GetInstance().LoadControl(this, data);
		}

		#endregion //ISupportPersistence.LoadSettings

		#endregion
    
	}

	#endregion WebMaskEditor Class
	#region StringDoubleConverter Class

	// Created to mimic functionality with floating point double conversion in the property grid (e.g. NaN);
	internal class StringDoubleConverter : DoubleConverter
	{
		public override object ConvertFrom( ITypeDescriptorContext context, CultureInfo culture, object value )
		{
			if ( value is string )
			{
				int i = ( ( string ) value ).Length;
				while ( i-- > 0 )
					if ( char.IsDigit( ( string ) value, i ) )
						break;
				if ( i < 0 )
					value = "NaN";
			}
			return base.ConvertFrom( context, culture, value );
		}
	}
	#endregion StringDoubleConverter Class
	#region WebPercentEditor class

	[ToolboxData( "<{0}:WebPercentEditor runat=\"server\"></{0}:WebPercentEditor>" )]
	[ToolboxBitmap(typeof(WebPercentEditor), "WebPercentEditor.png")]
	[LicenseProviderAttribute( typeof( Infragistics.Web.UI.Framework.UltraLicenseProvider ) ) ]
	[Infragistics.Web.UI.Framework.UltraLicenseAttribute("WebPercentEditor")]
	public class WebPercentEditor : WebNumericEditor
	{
		#region Constructors

		/// <summary>
		/// Initializes new instance of <see cref="WebPercentEditor"/>.
		/// </summary>
		public WebPercentEditor()
		{
			_editType = EditType.Percent;
		}
		#endregion //Constructors

		#region Properties

		#region Public

		#region MinDecimalPlaces
        /// <summary>
        /// Returns/sets the minimum number of decimal places to display when the editor 
        /// is not in edit mode.
        /// </summary>
        /// <remarks>
        /// <p class="body">The <b>MinDecimalPlaces</b> property returns/sets the minimum number of decimal 
        /// places to display when the editor is not in edit mode. Setting this 
        /// property to a new value will not immediately affect the format of the text
        /// currently contained in the editor.</p>
        /// <p class="body">Valid values range from 0 to 15 for any currencies. A negative value for this property indicates that the minimum decimal places value will be automatically calculated based on the number context selected and the value currently in the editor .</p>
        /// </remarks>
        [DefaultValue(null)]
		[LocalizedDescription("LD_PercentEditor_MinDecimalPlaces")]
		public override System.Nullable<int> MinDecimalPlaces
		{
			get
			{
				object o = ViewState[ MinimumDecimalsID ];
				return o is int ? ( System.Nullable<int> ) o : null;
			}
			set
			{
				base.MinDecimalPlaces = value;
			}
		}
		#endregion MinDecimalPlaces

		#region DisplayFactor

		/// <summary>
        /// Returns/sets the multiplier used when displaying text. 
        /// </summary>
        /// <remarks>
        /// <p class="body">The <b>DisplayFactor</b> sets the multiplier used when displaying text in the editor. If the control
		/// is a percent editor then the multiplier will default to 100 to multiply the value into a percentage in lieu of the
		/// currency symbol. This value is also used to divide the displayed value to provide the underlying value.</p>
        /// </remarks>
        [LocalizedDescription("LD_PercentEditor_DisplayFactor")]
		[DefaultValue( 100  )]
		public override int DisplayFactor
		{
			get
			{
				object o = ViewState[ DisplayFactorID ];
				return o is int ? ( int ) o : 100;
			}
			set
			{
				base.DisplayFactor = value;
			}
		}
		
		#endregion DisplayFactor

		#endregion //Public

		#endregion //Properties

		#region Methods

		#region Public
		#endregion //Public
		#region Protected

		#region GetTxt ( object val )

		protected override string GetTxt( object val )
		{
			NumberFormatInfo info = NumberFormat;
			int decimalDigits = info.PercentDecimalDigits;
			string currencySymbols = info.PercentSymbol;
			// default to the Percent symbol when none is available
			if (currencySymbols == null)
			{
				currencySymbols = "%";
				decimalDigits = 2;
			}
			
			string decimalPoint = info.PercentDecimalSeparator;
			// default the decimal point when none is available
			if (decimalPoint == null)
				decimalPoint = ".";
			string groupSeperator = info.PercentGroupSeparator;
			string minus = info.NegativeSign;
			// default the group separator when none is available
			if (groupSeperator == null)
				groupSeperator = ",";
			int [] groupings = info.PercentGroupSizes;
			if (groupings == null || groupings.Length == 0)
				groupings = new int [] { 3 };

			int maxDecimals = MaxDecimalPlaces.HasValue ? MaxDecimalPlaces.Value : -1;
			if (maxDecimals >= 0)
				decimalDigits = maxDecimals;

			StringBuilder number = NumberToString( val, decimalDigits, decimalPoint );

			if ( number == null )
				return string.Empty;

			int decPos = endOfInteger, groupSize;  
			bool negative = (number.Length > 0 && number[0] == this.GetMinus());
			if (negative)
			{
				number.Remove(0, 1);
				decPos--;
			}
			groupSize = groupings[0];
			int i = 0, idx = groupSize;
			if (groupSize > 0)
			{
				while (--decPos > 0)
				{
					if ( --idx == 0 )
					{
						number.Insert( decPos, groupSeperator );
						
						if ( ++i < groupings.Length )
						{
							if ( groupings[ i ] > 0 )
								groupSize = groupings[ i ];
							else
								i = 1000;
						}
						
						idx = groupSize;
						if ( idx < 1 )
							break;
					}
				}
			}

			string format = string.Empty;
			if (negative)
			{
				switch ( info.PercentNegativePattern )
				{
					case 1 :
						format = "-n$";
						break;
					case 2 :
						format = "-$n";
						break;
					default :
						format = "-n $";
						break;
				}
				if (minus != null && minus.Length > 0)
					format = format.Replace("-", minus);
			}
			else
			{
				switch ( info.PercentPositivePattern )
				{
					case 1 :
						format = "n$";
						break;
					case 2 :
						format = "$n";
						break;
					default :
						format = "n $";
						break;
				}
			}
			return format.Replace( "n", number.ToString( ) ).Replace( "$", currencySymbols );
		}

		#endregion GetTxt (object val)

		#endregion //Protected

		#endregion //Methods

	}

	#endregion //WebPercentEditor class
	#region NullValueStringConverter Class

	// Created to mimic functionality with floating point double conversion in the property grid (e.g. NaN);
	internal class NullValueStringConverter : StringConverter
	{
		public override object ConvertTo( ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType )
		{
			if ( destinationType == typeof( string ) )
			{
				if ( value == null )
					return string.Empty;
				if ( value is DateTime && DateTime.MinValue.Equals( value ) )
					return string.Empty;
				if ( value is double && double.IsNaN( ( double ) value ) )
					return string.Empty;
				if ( value is float && float.IsNaN( ( float ) value ) )
					return string.Empty;
				if ( value is string && value.Equals( "NaN" ) )
					return string.Empty;
				if ( value is string && DateTime.MinValue.Equals( value ) )
					return string.Empty;
				if ( value is DBNull )
					return string.Empty;
			}
			return base.ConvertTo( context, culture, value, destinationType );
		}
	}

	#endregion NullValueStringConverter Class    
}
