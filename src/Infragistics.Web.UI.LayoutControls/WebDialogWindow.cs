/*
 * Server-side dialog window control. Most of its settings, such as position, size, window state,
 * modality and CSS classes, are kept in the RunBot built by CreateRunBot, under string ids or
 * numeric slots 1 to 11. The content pane and header are created together by CreateChildControls
 * on first access. Resizer, RoundedCorners and AutoPostBackFlags are sub-objects created on first
 * use; their view state is packed into one value on save and unpacked on load. Server events are
 * stored in Events under string keys and raised by the On methods. Async callbacks return the
 * client state followed by the rendered HTML, and OnPreRender fills in a missing width or height
 * from the control's measured size.
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.ComponentModel;
using System.Drawing.Design;
using System.Web.UI.Design;
using System.Drawing;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.GridControls;
using System.Globalization;
using Infragistics;
using Infragistics.Web.Shared;

namespace Infragistics.Web.UI.LayoutControls
{
	/// <summary>
	/// ParseChildren(true) with PersistChildren(false) makes inner markup such as ContentPane,
	/// Header and ClientEvents parse as properties rather than as child controls.
	/// </summary>
	[
		ToolboxBitmap( typeof( WebDialogWindow ), "WebDialogWindow.png" ),
		Designer( "Infragistics.Web.UI.Design.DialogWindowDesigner,Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb" ),
		PersistChildren( false ),
		ParseChildren( true ),
		ToolboxData( "<{0}:WebDialogWindow runat=\"server\" Width=\"400px\" Height=\"300px\" ></{0}:WebDialogWindow>" ),
		UltraLicense("WebDialogWindow"),
		LicenseProvider( typeof( UltraLicenseProvider ) )
	]
	public class WebDialogWindow : LayoutControl
	{
		/// <summary>
		/// String keys for settings kept in the RunBot. The other persisted settings use the
		/// numeric slots 1 to 11.
		/// </summary>
		private const string CssClassID = "CC";
		private const string ModalTabIndicesID = "M";
		private const string UseBodyAsParentID = "UB";
		private const string ModalBackgroundCssClassID = "CM";
		private const string UpdateChildControlsByAsyncPostBackID = "U";

		[
			LocalizedCategory( "LC_Behavior" ),
			DefaultValue( false ),
			LocalizedDescription( "LD_WebDialogWindow_P_Modal" )
		]
		public bool Modal
		{
			get
			{
				// Modal and UpdateChildControlsByAsyncPostBack use numeric slots 9 and 10 instead
				// of string ids.
				return RunBot.GetValue( 9, false );
			}
			set
			{
				RunBot.SetValue( 9, value );
			}
		}

		[
			LocalizedCategory( "LC_Behavior" ),
			DefaultValue( true ),
			LocalizedDescription( "LD_WebDialogWindow_P_ModalTabIndices" )
		]
		public bool ModalTabIndices
		{
			get
			{
				return RunBot.GetValue( ModalTabIndicesID, true );
			}
			set
			{
				RunBot.SetValue( ModalTabIndicesID, value );
			}
		}

		[
			LocalizedCategory( "LC_Appearance" ),
			DefaultValue( "" ),
			LocalizedDescription( "LD_WebDialogWindow_P_ModalBackgroundCssClass" )
		]
		public string ModalBackgroundCssClass
		{
			get
			{
				return RunBot.GetValue( ModalBackgroundCssClassID, string.Empty );
			}
			set
			{
				RunBot.SetValue( ModalBackgroundCssClassID, value );
			}
		}

		[
			EditorBrowsable( EditorBrowsableState.Never ),
			Browsable( false ),
			LocalizedCategory( "LC_Behavior" ),
			DefaultValue( true )
		]
		public bool UpdateChildControlsByAsyncPostBack
		{
			get
			{
				return RunBot.GetValue( 10, true );
			}
			set
			{
				RunBot.SetValue( 10, value );
			}
		}

		[
			LocalizedCategory( "LC_Behavior" ),
			DefaultValue( false ),
			LocalizedDescription( "LD_WebDialogWindow_P_UseBodyAsParent" )
		]
		public bool UseBodyAsParent
		{
			get
			{
				return RunBot.GetValue( UseBodyAsParentID, false );
			}
			set
			{
				RunBot.SetValue( UseBodyAsParentID, value );
			}
		}

		[
			LocalizedCategory( "LC_Layout" ),
			DefaultValue( typeof( Unit ), "" ),
			LocalizedDescription( "LD_WebDialogWindow_P_Left" )
		]
		public Unit Left
		{
			get
			{
				// The value is stored as an invariant-culture string, so Unit.Pixel(120) is kept
				// as "120px" and parsed back here. An empty string yields Unit.Empty.
				return ControlObject.ConvertToUnit( RunBot.GetValue( 2, string.Empty ), Unit.Empty, true );
			}
			set
			{
				// An empty unit is stored as an empty string, which the getter maps back to
				// Unit.Empty.
				RunBot.SetValue( 2, value.IsEmpty ? string.Empty : value.ToString( CultureInfo.InvariantCulture ) );
			}
		}

		[
			LocalizedCategory( "LC_Layout" ),
			DefaultValue( typeof( Unit ), "" ),
			LocalizedDescription( "LD_WebDialogWindow_P_Top" )
		]
		public Unit Top
		{
			get
			{
				// Uses the same string round trip as Left, in slot 3.
				return ControlObject.ConvertToUnit( RunBot.GetValue( 3, string.Empty ), Unit.Empty, true );
			}
			set
			{
				RunBot.SetValue( 3, value.IsEmpty ? string.Empty : value.ToString( CultureInfo.InvariantCulture ) );
			}
		}

		[
			LocalizedCategory( "LC_Layout" ),
			DefaultValue( DialogWindowPosition.Manual ),
			LocalizedDescription( "LD_WebDialogWindow_P_InitialLocation" )
		]
		public DialogWindowPosition InitialLocation
		{
			get
			{
				// The enum is stored as an int in slot 6 and cast back, defaulting to Manual.
				return (DialogWindowPosition)RunBot.GetValue( 6, (int)DialogWindowPosition.Manual );
			}
			set
			{
				RunBot.SetValue( 6, (int)value );
			}
		}

		public override Unit Height
		{
			get
			{
				// In the designer the base WebControl height is reported. At run time the value
				// comes from RunBot slot 5, which the setter below writes.
				if (DesignMode)
					return base.Height;

				return RunBot.GetValue(5, Unit.Empty, true); 
			}
			set
			{
				base.Height = value;

				// While fixWidthHeight is on, the height is also written as an inline CSS style.
				// OnPreRender turns the flag off while it fills in a missing size, so derived
				// sizes skip this style.
				if ( fixWidthHeight && !value.IsEmpty )
				{
					Attributes.CssStyle[ "height" ] = value.ToString( CultureInfo.InvariantCulture );
				}

				// The value is also stored in the RunBot because the run-time getter reads only
				// from there; base.Height is read only in design mode.
				RunBot.SetValue( 5, value );
			}
		}

		public override Unit Width
		{
			get
			{
				// Mirrors Height, using slot 4 and the inline CSS width.
				if (DesignMode)
					return base.Width;

				return RunBot.GetValue(4, Unit.Empty, true);
			}
			set
			{
				base.Width = value;

				if ( fixWidthHeight && !value.IsEmpty )
				{
					Attributes.CssStyle[ "width" ] = value.ToString( CultureInfo.InvariantCulture );
				}

				RunBot.SetValue( 4, value );
			}
		}

		[
			LocalizedCategory( "LC_Behavior" ),
			DefaultValue( true ),
			LocalizedDescription( "LD_WebDialogWindow_P_Movable" )
		]
		public bool Moveable
		{
			get
			{
				return RunBot.GetValue( 7 , true );
			}
			set
			{
				RunBot.SetValue( 7, value );
			}
		}

		[
			LocalizedCategory( "LC_Behavior" ),
			DefaultValue( false ),
			LocalizedDescription( "LD_WebDialogWindow_P_MaintainLocationOnScroll" )
		]
		public bool MaintainLocationOnScroll
		{
			get
			{
				return RunBot.GetValue( 8, false );
			}
			set
			{
				RunBot.SetValue( 8, value );
			}
		}

		[EditorBrowsable( EditorBrowsableState.Never ), Browsable( false )]
		public override string AccessKey
		{
			get
			{
				return base.AccessKey;
			}
			set
			{
				base.AccessKey = value;
			}
		}

		[
			LocalizedCategory( "LC_Appearance" ),
			DefaultValue( "" ),
			LocalizedDescription( "LD_P_CssClass" )
		]
		public string CssClass
		{
			get
			{
				return RunBot.GetValue( CssClassID, string.Empty );
			}
			set
			{
				RunBot.SetValue( CssClassID, value );
			}
		}

		[
			LocalizedCategory( "LC_Behavior" ),
			DefaultValue( DialogWindowState.Normal ),
			LocalizedDescription( "LD_WebDialogWindow_P_WindowState" )
		]
		public DialogWindowState WindowState
		{
			get
			{
				return (DialogWindowState)RunBot.GetValue( 1, (object)DialogWindowState.Normal );
			}
			set
			{
				// The current state is copied into LastWindowState before it is overwritten. So a
				// change from Normal to another state leaves Normal in LastWindowState, and
				// setting the same value twice makes both equal.
				LastWindowState = WindowState;
				RunBot.SetValue( 1, value );
			}
		}

		/// <summary>
		/// Holds the previous WindowState in slot 11. In this class it is written only by the
		/// WindowState setter.
		/// </summary>
		private DialogWindowState LastWindowState
		{
			get
			{
				return (DialogWindowState)RunBot.GetValue( 11, (object)DialogWindowState.Normal );
			}
			set
			{
				RunBot.SetValue( 11, value );
			}
		}

		[
			LocalizedCategory( "LC_Layout" ),
			PersistenceMode( PersistenceMode.InnerProperty ),
			LocalizedDescription( "LD_WebDialogWindow_P_ContentPane" )
		]
		public DialogWindowContentPane ContentPane
		{
			get
			{
				// CreateChildControls sets this field, so the first access builds both the content
				// pane and the header.
				if ( _contentPane == null )
				{
					this.EnsureChildControls( );
				}

				return _contentPane;
			}
		}

		[
			LocalizedCategory( "LC_Behavior" ),
			PersistenceMode( PersistenceMode.InnerProperty ),
			LocalizedDescription( "LD_WebDialogWindow_P_Header" )
		]
		public DialogWindowHeader Header
		{
			get
			{
				if ( _header == null )
				{
					this.EnsureChildControls( );
				}

				return _header;
			}
		}

		#region Private Members for Properties

		private DialogWindowContentPane _contentPane;
		private DialogWindowHeader _header;

		internal string[] MinMaxClientSize;
		private bool _async;
		/// <summary>
		/// When true, the Width and Height setters also write inline CSS. It is internal so other
		/// code in this assembly can switch it, and OnPreRender clears it temporarily.
		/// </summary>
		internal bool fixWidthHeight;
		private bool _minimize;

		#endregion //Private Members for Properties

		#region Base class overrides

		#region CreateChildControls

		/// <summary>
		/// Adds the content pane before the header, so the pane is child 0 and the header child 1,
		/// then runs the base implementation.
		/// </summary>
		protected override void CreateChildControls()
		{
			// create content pane
			_contentPane = CreateContentPane( );
			Controls.Add( _contentPane );

			// create header
			_header = CreateHeader( );
			Controls.Add( _header );

			base.CreateChildControls();
		}

		#endregion //CreateChildControls

		#region ClientEvents
		[TypeConverter(typeof(ExpandableObjectConverter)), LocalizedDescription("LD_P_ClientEvents"), PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[LocalizedCategory("LC_Behavior")]
		public DialogWindowClientEvents ClientEvents
		{
			get
			{
				// Casts the object the base class obtained from CreateClientEvents below.
				return (DialogWindowClientEvents)base.GetClientEventsObject();
			}
		}

		protected override ClientEventsBase CreateClientEvents()
		{
			// The current tracking flag is passed so the events object tracks state from the
			// moment it is created.
			return new DialogWindowClientEvents( this, IsTrackingViewState );
		}
		#endregion //ClientEvents

		#region Resizer

		[TypeConverter( typeof( ExpandableObjectConverter ) )]
		[
			LocalizedCategory( "LC_Behavior" ),
			PersistenceMode( PersistenceMode.InnerProperty ),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
			LocalizedDescription( "LD_WebDialogWindow_P_Resizer" )
		]
		public Resizer Resizer
		{
			get
			{
				// Created on first access with the current tracking flag. ShouldSerializeResizer
				// and SaveAdditionalViewState read the field directly, so checking them does not
				// create a resizer.
				if ( _resizer == null )
					_resizer = new Resizer( IsTrackingViewState );

				return _resizer;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeResizer()
		{
			// Lets designer serialization skip the resizer when it was never created or holds no
			// data.
			return _resizer != null && _resizer.IsEmpty == false;
		}

		[EditorBrowsable( EditorBrowsableState.Never )]
		public void ResetResizer()
		{
			// Reset runs only when there is data, so calling this never creates an empty resizer.
			if ( ShouldSerializeResizer() )
				Resizer.Reset();
		}

		private Resizer _resizer;

		#endregion Resizer

		#region RoundedCorners

		[TypeConverter(typeof(ExpandableObjectConverter))]
		[
			LocalizedCategory( "LC_Appearance" ),
			PersistenceMode( PersistenceMode.InnerProperty ),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
			LocalizedDescription( "LD_WebDialogWindow_P_RoundedCorners" )
		]
		public DialogWindowRoundedCorners RoundedCorners
		{
			get
			{
				// Uses the same create-on-first-access pattern as Resizer; AutoPostBackFlags below
				// follows it too.
				if ( _roundedCorners == null )
					_roundedCorners = new DialogWindowRoundedCorners( IsTrackingViewState );

				return _roundedCorners;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeRoundedCorners()
		{
			return _roundedCorners != null && _roundedCorners.IsEmpty == false;
		}

		[EditorBrowsable( EditorBrowsableState.Never )]
		public void ResetRoundedCorners()
		{
			if ( ShouldSerializeRoundedCorners() )
				RoundedCorners.Reset();
		}

		private DialogWindowRoundedCorners _roundedCorners;
		#endregion //RoundedCorners

		#region AutoPostBackFlags

		[
			LocalizedCategory( "LC_Behavior" ),
			PersistenceMode( PersistenceMode.InnerProperty ),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
			LocalizedDescription( "LD_WebDialogWindow_P_AutoPostBackFlags" )
		]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public DialogWindowAutoPostBackFlags AutoPostBackFlags
		{
			get
			{
				if ( _autoPostBackFlags == null )
					_autoPostBackFlags = new DialogWindowAutoPostBackFlags( IsTrackingViewState );

				return _autoPostBackFlags;
			}
		}

		[EditorBrowsable( EditorBrowsableState.Never )]
		protected bool ShouldSerializeAutoPostBackFlags()
		{
			return _autoPostBackFlags != null && _autoPostBackFlags.IsEmpty == false;
		}

		[EditorBrowsable( EditorBrowsableState.Never )]
		public void ResetAutoPostBackFlags()
		{
			if ( ShouldSerializeAutoPostBackFlags() )
				AutoPostBackFlags.Reset();
		}

		private DialogWindowAutoPostBackFlags _autoPostBackFlags;

		#endregion //AutoPostBackFlags

		#region DesignTimeMinimize

		[EditorBrowsable( EditorBrowsableState.Never )]
		[LocalizedDescription("LD_WebDialogWindow_P_DesignTimeMinimize")]
		[DefaultValue(false)]
		public bool DesignTimeMinimize
		{
			get { return _minimize; }
			set
			{ 
				// Held only in a plain field, not in the RunBot or in view state.
				_minimize = value; 
			}
		}

		#endregion //DesignTimeMinimize

		#region Protected factory methods

		protected virtual DialogWindowContentPane CreateContentPane()
		{
			DialogWindowContentPane pane = new DialogWindowContentPane();
			// Links the pane back to this control before CreateChildControls adds it; CreateHeader
			// does the same for the header.
			pane.ControlMain = this;
			return pane;
		}

		protected virtual DialogWindowHeader CreateHeader()
		{
			DialogWindowHeader header = new DialogWindowHeader();
			header.ControlMain = this;
			return header;
		}

		#endregion Protected factory methods

		#region CreateRunBot

		protected override RunBot CreateRunBot()
		{
			return new DialogWindowBot( this );
		}

		#endregion //CreateRunBot

		#region CreateRenderer

		protected override RendererBase CreateRenderer()
		{
			return new DialogWindowRenderer( );
		}

		#endregion //CreateRenderer

		#region EnsureTemplates

		public override void EnsureTemplates()
		{
			// The template is instantiated only while the pane has no child controls, so repeated
			// calls do not add a second copy of its content.
			if ( this.ContentPane.Template != null && this.ContentPane.HasControls() == false )
				this.RunBot.InstantiateTemplate( this.ContentPane, this.ContentPane.Template );
		}

		#endregion //EnsureTemplates

		#region SaveAdditionalViewState

		protected override object SaveAdditionalViewState()
		{
			// Returns the resizer state alone when the other two states are null. Otherwise it
			// returns a three-element array ordered resizer, rounded corners, flags, and
			// LoadAdditionalViewState depends on that shape and order.
			object resizerState = null;
			object roundedCornerState = null;
			object autoPostBackFlagsState = null;

			if ( _resizer != null )
				resizerState = ( ( IStateManager )_resizer ).SaveViewState( );

			if ( this._roundedCorners != null )
				roundedCornerState = ( ( IStateManager )this._roundedCorners ).SaveViewState( );

			if ( this._autoPostBackFlags != null )
				autoPostBackFlagsState = ( ( IStateManager )this._autoPostBackFlags ).SaveViewState( );

			if ( null == roundedCornerState && null == autoPostBackFlagsState )
				return resizerState;

			return new object[]{ resizerState, roundedCornerState, autoPostBackFlagsState };
		}

		#endregion //SaveAdditionalViewState

		#region LoadAdditionalViewState

		protected override void LoadAdditionalViewState( object savedState )
		{
			// A state that is not an array is taken as the resizer's alone, matching the short
			// form Save returns. An array is unpacked by position.
			object resizerState = savedState;
			object roundedCornerState = null;
			object autoPostBackFlagsState = null;

			object[] state = savedState as object[];

			if ( state != null )
			{
				resizerState = state[0];
				roundedCornerState = state[1];
				autoPostBackFlagsState = state[2];
			}

			// Going through the properties creates each sub-object if needed before loading state
			// into it. A null entry leaves that object untouched.
			if ( resizerState != null )
				((IStateManager)this.Resizer).LoadViewState( resizerState );

			if ( null != roundedCornerState )
				((IStateManager)RoundedCorners).LoadViewState( roundedCornerState );

			if ( null != autoPostBackFlagsState )
				((IStateManager)AutoPostBackFlags).LoadViewState( autoPostBackFlagsState );
		}

		#endregion //LoadAdditionalViewState

		#region TrackViewState

		protected override void TrackViewState()
		{
			// Base tracking runs first. Touching the three properties then creates any sub-object
			// still missing, so all three track changes after this call.
			base.TrackViewState();

			((IStateManager)this.Resizer).TrackViewState();
			((IStateManager)RoundedCorners).TrackViewState();
			((IStateManager)AutoPostBackFlags).TrackViewState();
		}

		#endregion //TrackViewState

		#endregion //Base class overrides

		#region Events

		#region Server Event Handlers

		/// <summary>
		/// Keys into the Events list. Each On method reads its handler back under the same key.
		/// </summary>
		internal const string ServerEvent_Moved = "Move";
		internal const string ServerEvent_Resized = "Resize";
		internal const string ServerEvent_StateChanged = "State";
		internal const string ServerEvent_PinnedChanged = "Pinned";

		#region Moved

		[LocalizedDescription("LD_WebDialogWindow_E_Moved")]
		public event DialogWindowMovedEventHandler Moved
		{
			add
			{
				Events.AddHandler( ServerEvent_Moved, value );
			}
			remove
			{
				Events.RemoveHandler( ServerEvent_Moved, value );
			}
		}

		#endregion //Moved

		#region Resized

		[LocalizedDescription("LD_WebDialogWindow_E_Resized")]
		public event DialogWindowResizedEventHandler Resized
		{
			add
			{
				Events.AddHandler( ServerEvent_Resized, value );
			}
			remove
			{
				Events.RemoveHandler( ServerEvent_Resized, value );
			}
		}

		#endregion //Resized

		#region StateChanged

		[LocalizedDescription("LD_WebDialogWindow_E_StateChanged")]
		public event DialogWindowStateChangedEventHandler StateChanged
		{
			add
			{
				Events.AddHandler( ServerEvent_StateChanged, value );
			}
			remove
			{
				Events.RemoveHandler( ServerEvent_StateChanged, value );
			}
		}

		#endregion //StateChanged

		#endregion //Server Event Handlers

		#region Ons

		protected internal virtual void OnMoved( DialogWindowMovedEventArgs e )
		{
			// Events.AddHandler combines subscribers under one key, so this single call reaches
			// each of them. When none is attached, nothing happens.
			DialogWindowMovedEventHandler handler = Events[ServerEvent_Moved] as DialogWindowMovedEventHandler;

			if ( handler != null )
			{
				handler( this, e );
			}
		}

		protected internal virtual void OnResized( DialogWindowResizedEventArgs e )
		{
			DialogWindowResizedEventHandler handler = Events[ServerEvent_Resized] as DialogWindowResizedEventHandler;

			if ( handler != null )
			{
				handler( this, e );
			}
		}

		protected internal virtual void OnStateChanged( DialogWindowStateChangedEventArgs e )
		{
			DialogWindowStateChangedEventHandler handler = Events[ServerEvent_StateChanged] as DialogWindowStateChangedEventHandler;

			if ( handler != null )
			{
				handler( this, e );
			}
		}

		#endregion //Ons

		#endregion //Events

		#region Callback

		internal bool IsAsyncMode
		{
			get
			{
				// CallbackRender sets this when child controls are not updated by async postback.
				// Nothing in this class sets it back to false.
				return _async;
			}
		}

		#region CallbackRender

		protected override void CallbackRender( CallbackObject callbackObject )
		{
			// if we aren't updating the child controls when we're in an async postback then switch to async mode
			if ( this.UpdateChildControlsByAsyncPostBack == false )
				_async = true;

			// get the new client state
			StringBuilder clientState = new StringBuilder();
			((IClientState)this.RunBot).WriteClientState( clientState );
			// The client state is added to ReturnList first, and the rendered HTML second, so the
			// receiver can read them by position.
			callbackObject.ReturnList.Add( clientState.ToString() );

			// render the new html
			StringWriter writer = new StringWriter();
			HtmlTextWriter htmlWriter = new HtmlTextWriter( writer );
			// RenderContents writes only the inner content, without the control's outer tag.
			RenderContents( htmlWriter );

			callbackObject.ReturnList.Add( writer.ToString() );
		}

		#endregion //CallbackRender

		#endregion //Callback

		#region OnPreRender

		protected override void OnPreRender(EventArgs e)
		{
			//Before we fix the width and height in the HTML,
			//check to see if the width or height is not set,
			//and if so, calculate it from the control size.
			bool tempFixWidthHeight = fixWidthHeight;
			// Clearing the flag keeps the setters below from writing inline CSS for sizes taken
			// from WidthOfControl and HeightOfControl. The flag is restored before
			// base.OnPreRender runs.
			fixWidthHeight = false;
			Unit width;
			if (this.Width.IsEmpty)
			{
				// An empty Width is filled only when the measured width is not empty; an
				// explicitly set Width is left as it is.
				width = this.WidthOfControl;
				if (!width.IsEmpty)
					this.Width = width;
			}

			Unit height;
			if (this.Height.IsEmpty)
			{
				height = this.HeightOfControl;
				if (!height.IsEmpty)
					this.Height = height;
			}
			fixWidthHeight = tempFixWidthHeight;

			// Base pre-render runs after the sizes are filled in, so it sees the derived width and
			// height.
			base.OnPreRender(e);
		}

		#endregion
	}
}
