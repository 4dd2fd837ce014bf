using System;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.ComponentModel;
using System.IO;
using System.ComponentModel.Design;
using System.Drawing;
using System.Web.UI.HtmlControls;

using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.Framework.Events;
using Infragistics.Web.UI.Framework.Persistence;
using Infragistics.Web.UI;



namespace Infragistics.Web.UI.LayoutControls
{
	#region WebSplitter Class

	/// <summary>
	/// This control provides the layout of child controls within a specified container area
	/// that can be resized through a grid splitter that the user drags.
	/// </summary>
	[ToolboxData("<{0}:WebSplitter runat=server Width=\"300px\" Height=\"200px\"><Panes><{0}:SplitterPane runat=\"server\"></{0}:SplitterPane><{0}:SplitterPane runat=\"server\"></{0}:SplitterPane></Panes></{0}:WebSplitter>")]
    [ToolboxBitmap(typeof(WebSplitter), "WebSplitter.png")]
    [UltraLicense("WebSplitter")]
    [LicenseProvider(typeof(UltraLicenseProvider))]
    [ParseChildren(true)]
    [PersistChildren(false)]
    [Designer("Infragistics.Web.UI.Design.SplitterDesigner,Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb")]
    public class WebSplitter : LayoutControl
	{
		#region Constructor

		#endregion Constructor

		#region ClientState IDs

                /// <summary>
                /// Short keys under which RunBot stores each value. Each key must stay unique
                /// within this control, and renaming one changes the key the value is saved under.
                /// </summary>
                private const string OrientationID								= "O";
                private const string ResizeWithBrowserID						= "W";
                private const string UpdateChildControlsByAsyncPostBackID		= "U";
                private const string CssClassID                                 = "CC";
                private const string PaneCssClassID                             = "CP";
                private const string SplitBarCssClassID                         = "CB";
                private const string SplitBarHoverCssClassID                    = "CBH";
                private const string SplitBarPressedCssClassID                  = "CBP";
                private const string SplitBarShadowCssClassID                   = "CBS";
                private const string SplitBarShadowLimitCssClassID              = "CBL";
                private const string CollapseSplitBarButtonCssClassID           = "CBC";
                private const string SplitBarThicknessCssClassID                = "CBT";

		#endregion ClientState IDs

		#region Server Event Names

		/// <summary>
		/// These are the keys into the Events list. Each add/remove accessor and its matching On*
		/// method must use the same constant, or handlers are stored under one key and looked up
		/// under another.
		/// </summary>
		internal const string ServerEvent_Collapsed					= "Collapsed";
		internal const string ServerEvent_Expanded					= "Expanded";
		internal const string ServerEvent_SplitterPaneSizeChanged	= "SizeChanged";
		internal const string ServerEvent_SplitterBarPositionChanged	= "BarPosition";

		#endregion Server Event Names

		#region Member Variables
		private SplitterPaneCollection _panes; 
		private SplitterBar _splitterBar;
		private SplitterAutoPostBackFlags	_autoPostBackFlags;
		private	bool				_async;
		internal bool				_appStylist;
		#endregion Member Variables

		#region Properties
		#region Public


		#region Orientation

		/// <summary>
		/// Gets/Sets the orientation of the control.
		/// </summary>
		/// <remarks>
		/// <p class="body">If Vertical, SplitterPanes will be laid out side-by-side with the SplitterBars scrolled horizontally.
		/// If Horizontal, SplitterPanes will be laid out one above another with the SplitterBars scrolled vertically.
		/// </p>
		/// </remarks>
		/// <seealso cref="Infragistics.Web.UI.LayoutControls.WebSplitter.Panes"/>
		/// <seealso cref="System.Web.UI.WebControls.Orientation"/>
		[LocalizedDescription("LD_WebSplitter_P_Orientation")]
        [DefaultValue(Orientation.Vertical)]
        [LocalizedCategory("LC_Appearance")]
        public Orientation Orientation
		{
			get
			{
                // The value is stored as an int and cast back on read, so anything that reads this
                // key sees the numeric enum value. Vertical is returned when nothing has been
                // stored.
                return (Orientation)this.RunBot.GetValue(OrientationID, (int)Orientation.Vertical);
			}
			set
			{
                this.RunBot.SetValue(OrientationID, (int)value);
			}

		}

		#endregion Orientation

		#region ResizeWithBrowser

		/// <summary>
		/// Gets/Sets whether the control will resize when the browser window is resized.
		/// </summary>
		/// <remarks>
		/// <p class="body">Set to false if the positioning of child controls does not affect the size of SplitterPanes. 
		/// For example, if child controls are iFrames, resizing of the browser window will not cause the SplitterPanes to resize unless
		/// the the iFrame's content space exceeds the SplitterPane's vissible area.
		/// </p>
		/// <p class="body">Set to true if the positioning of child controls affects the size of SplitterPanes.
		/// For example, if child controls have percentage-based sizes, then when the browser window is resized
		/// and positioning is affected, false will allow the SplitterPane to resize.
		/// </p>
		/// </remarks>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_WebSplitter_P_ResizeWithBrowser")]
        [DefaultValue(true)]
		public bool ResizeWithBrowser
		{
			get
			{
                return this.RunBot.GetValue(ResizeWithBrowserID, true);
			}
			set
			{
                this.RunBot.SetValue(ResizeWithBrowserID, value);
			}
		}

		#endregion ResizeWithBrowser

		#region UpdateChildControlsByAsyncPostBack

		/// <summary>
		/// This property turns on/off the splitter async  functionality. When enbled (default) the the content will 
		/// passed in the callback, otherwise we will avoid passing the content and we will let the splitter client side 
		/// functionaity update the content after a asyn post back as before.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
        [LocalizedCategory("LC_Behavior")]
        [DefaultValue(true)]
        [Browsable(false)]
		public bool UpdateChildControlsByAsyncPostBack
		{
			get
			{
                return this.RunBot.GetValue(UpdateChildControlsByAsyncPostBackID, true);
			}
			set
			{
                this.RunBot.SetValue(UpdateChildControlsByAsyncPostBackID, value);
			}
		}

		#endregion UpdateChildControlsByAsyncPostBack

		#region PaneCssClass

		/// <summary>
		/// Gets/Sets the CSS class name applied to all SplitterPanes in the Panes collection.
		/// </summary>
		/// <remarks>
		/// <p class="body">The associated CSS must contain the appropriate selector (.splitter .pane .[className])
		/// when an external CSS is used</p>
		///  </remarks>
		/// <seealso cref="Infragistics.Web.UI.LayoutControls.WebSplitter.Panes"/>
        [DefaultValue("")]
        [LocalizedDescription("LD_WebSplitter_P_PaneCssClass")]
        [LocalizedCategory("LC_Appearance")]
        public string PaneCssClass
		{
			get
			{
                return this.RunBot.GetValue(PaneCssClassID, string.Empty);
			}
			set
			{
                this.RunBot.SetValue(PaneCssClassID, value);
			}

		}

		#endregion PaneCssClass

		#region DynamicResize

		/// <summary>
		/// Gets/Sets a value indicating whether dynamically resize stats or not.
		/// </summary>
		[LocalizedDescription("LD_WebSplitter_P_DynamicResize")]
        [DefaultValue(false)]
        [LocalizedCategory("LC_Behavior")]
		public bool DynamicResize
		{
			get
			{
				// This is the only property in this class that uses the numeric key 1 rather than
				// one of the string IDs above.
				return this.RunBot.GetValue(1, false);
			}
			set
			{
				this.RunBot.SetValue(1, value);
			}
		}

		#endregion DynamicResize

		#region Not Supported Properties Overrides

		/// <summary>
		/// This property is not valid for this control and is null.
		/// </summary>
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public override string AccessKey
		{
			get { return base.AccessKey; }
			// This passes straight through to the base. The attributes only hide it from the
			// property grid and IntelliSense.
			set { base.AccessKey = value; }
		}

		#endregion Not Supported Properties Overrides

		#region Base Overrides

			#region CssClass
			/// <summary>
			/// For information about this property, see the definition in the <b>WebDataTree</b> control.
			/// </summary>
			[DefaultValue("")]
			[LocalizedCategory("LC_Appearance")]
			[LocalizedDescription("LD_P_CssClass")]
			public string CssClass
			{
				get
				{
					return this.RunBot.GetValue(CssClassID, string.Empty);
				}
				set
				{
					this.RunBot.SetValue(CssClassID, value);
				}

			}
			#endregion CssClass

			#region ClientEvents

			/// <summary>
			/// For information about this property, see the definition in the <b>WebDataTree</b> control.
			/// </summary>
            [LocalizedDescription("LD_P_ClientEvents"), LocalizedCategory("LC_Behavior"),
            DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
            TypeConverter(typeof(ExpandableObjectConverter))]
            [PersistenceMode(PersistenceMode.InnerProperty)]
			public SplitterClientEvents ClientEvents
			{
				get
				{
                    return (SplitterClientEvents)this.GetClientEventsObject();
				}
			}

			/// <summary>
			/// Method used by the DescendantsTrackingViewStateDictionary to create the client events object
			/// </summary>
			/// <returns></returns>
			protected override ClientEventsBase CreateClientEvents()
			{
				// Passing IsTrackingViewState means events created after tracking has begun record
				// their changes right away.
				return new SplitterClientEvents(this, this.IsTrackingViewState);
			}
			#endregion ClientEvents
		#endregion Base Overrides

        #region SplitterBar

        /// <summary>
        /// Gets/sets the <see cref="Infragistics.Web.UI.LayoutControls.SplitterBar"/> object for the <see cref="Infragistics.Web.UI.LayoutControls.WebSplitter"/>.
        /// </summary>
        [LocalizedDescription("LD_WebSplitter_P_SplitterBar")]
        [LocalizedCategory("LC_Appearance")]
        [NotifyParentProperty(true)]
        [PersistenceMode( PersistenceMode.InnerProperty )]
        [TypeConverter( typeof( ExpandableObjectConverter ) )]
        [DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
        public SplitterBar SplitterBar
        {
            get
            {
                // The bar is created lazily and gets the current tracking state, so a bar first
                // touched after TrackViewState still records its changes.
                if( this._splitterBar == null )
                    this._splitterBar = new SplitterBar( this.IsTrackingViewState );

                return this._splitterBar;
            }
        }
        /// <summary>
        /// This method is used by the design time to determine whether to
        /// serialize the SplitterBar property.
        /// </summary>
        [EditorBrowsableAttribute( EditorBrowsableState.Never )]
        protected bool ShouldSerializeSplitterBar()
        {
            // This reads the field, not the property, so asking whether to serialize never creates
            // a bar.
            return ( this._splitterBar != null && !this._splitterBar.IsEmpty );
        }

        /// <summary>
        /// Resets the SplitterBar to its default values. This method is called by the design time to
        /// reset the SplitterBar property to its default values.
        /// </summary>
        [EditorBrowsableAttribute( EditorBrowsableState.Never )]
        public void ResetSplitterBar()
        {
            // The check comes first so that resetting a bar that was never used does not create
            // one through the getter.
            if( this.ShouldSerializeSplitterBar() )
                this.SplitterBar.Reset();
        }

        #endregion // SplitterBar

        #region AutoPostBackFlags
        /// <summary>
        /// Gets/Sets the <see cref="Infragistics.Web.UI.LayoutControls.SplitterAutoPostBackFlags"/> object for the <see cref="Infragistics.Web.UI.LayoutControls.WebSplitter"/>.
        /// </summary>
        [LocalizedDescription("LD_WebSplitter_P_AutoPostBackFlags")]
        [LocalizedCategory("LC_Behavior")]
        [PersistenceMode( PersistenceMode.InnerProperty )]
        [TypeConverter( typeof( ExpandableObjectConverter ) )]
        [DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
        public SplitterAutoPostBackFlags AutoPostBackFlags
        {
            get
            {
                // Same lazy pattern as SplitterBar: it is created on first access and tracks if
                // view state tracking has already started.
                if( this._autoPostBackFlags == null )
                {
                    this._autoPostBackFlags = new SplitterAutoPostBackFlags(this.IsTrackingViewState );
                }

                return this._autoPostBackFlags;
            }
        }
        /// <summary>
        /// This method is used by the design time to determine whether to
        /// serialize the AutoPostBackFlags property.
        /// </summary>
        [EditorBrowsableAttribute( EditorBrowsableState.Never )]
        protected bool ShouldSerializeAutoPostBackFlags()
        {
            return ( this._autoPostBackFlags != null && !this._autoPostBackFlags.IsEmpty );
        }

        /// <summary>
        /// Resets the AutoPostBackFlags to its default values. This method is called by the design time to
        /// reset the AutoPostBackFlags property to its default values.
        /// </summary>
        [EditorBrowsableAttribute( EditorBrowsableState.Never )]
        public void ResetAutoPostBackFlags()
        {
            if(this.ShouldSerializeAutoPostBackFlags())
                this.AutoPostBackFlags.Reset();
        }
        #endregion // AutoPostBackFlags

		#region Panes

		/// <summary>
		/// Gets the panes in the splitter control.
		/// </summary>
		[LocalizedDescription("LD_WebSplitter_P_Panes")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [LocalizedCategory("LC_Behavior")]
        [Editor("Infragistics.Web.UI.Design.ItemCollectionTypeEditor,Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[PersistenceIgnoreAttribute()]
		public SplitterPaneCollection Panes
		{
			get
			{
				// The first access adds a plain Control to this control's Controls as the host for
				// pane content. It then builds the collection through the virtual factory and
				// binds it to both. Because _panes is cached, this runs once per instance.
				if ( this._panes == null )
				{
					Control container = new Control();
					this.Controls.Add( container );
					this._panes = this.CreateLayoutPaneCollection();
					this._panes.InitializeReferences( this, container );
				}

				return this._panes;
			}
		}
		/// <summary>
		/// This method is used by the design time to determine whether to
		/// serialize the Panes property.
		/// </summary>
		[EditorBrowsableAttribute( EditorBrowsableState.Never )]
		protected bool ShouldSerializePanes()
		{
			// An empty collection counts as default, so it is not serialized.
			return ( this._panes != null && this._panes.Count > 0 );
		}

		/// <summary>
		/// Resets the Panes to its default values. This method is called by the design time to
		/// reset the Panes property to its default values.
		/// </summary>
		[EditorBrowsableAttribute( EditorBrowsableState.Never )]
		public void ResetPanes()
		{
			// The check avoids creating the pane container just to clear a collection that does
			// not exist.
			if ( this.ShouldSerializePanes() )
				this.Panes.Clear();
		}
		#endregion Panes
		#endregion Public
		#endregion Properties

		#region Methods
		#region Protected

		/// <summary>
		/// Abstract method implemented by DataTree returning an instance of a Pane
		/// </summary>
		/// <returns><see cref="LayoutPane"/></returns>
		/// <exclude/>
		protected internal override LayoutPane CreateLayoutPane()
		{
			return new SplitterPane();
		}

		/// <summary>
		/// Method that returns a new instance of SplitterPaneCollection
		/// </summary>
		/// <returns>An instance of <see cref="SplitterPaneCollection"/></returns>
		protected virtual SplitterPaneCollection CreateLayoutPaneCollection()
		{
			// Override this to supply a derived collection. It is used only the first time Panes
			// is read.
			return new SplitterPaneCollection();
		}

		#region Rendering
		/// <summary>
		/// Abstract method implemented by the deriving class to create the renderer.
		/// </summary>
		/// <returns>An instance of a class deriving from RendererBase</returns>
		protected override RendererBase CreateRenderer()
		{
			return new SplitterRenderer();
		}

		#endregion Rendering

		#region Infrastructure

		/// <summary>
		/// Overridden CreateRunBot
		/// </summary>
		/// <returns></returns>
		protected override RunBot CreateRunBot()
		{
            //BEGIN STYLIST
            if (!this.DesignMode && this.Attributes["_ig_stylist"] == "xx")
            {
                this._appStylist = true;
            } 
            //END STYLIST

			return new SplitterBot(this);
		}
		#endregion Infrastructure
		#endregion Protected

		#region Public
		
		#region EnsureTemplates
		/// <summary>
		/// Used to instantiate any templates on the entire object tree.
		/// </summary>
		/// <remarks>
		/// <p class="body">In order to ensure that the template is available on the client the EnsureTemplates method
		/// should be called in the OnPreRender event or any prior event.
		/// </p>
		/// </remarks>
		public override void EnsureTemplates()
		{
			// Iterating Panes creates the collection and its container if they are not there yet.
			foreach ( SplitterPane pane in this.Panes)
			{
				// Panes that already hold an instantiated template, or that have none, are
				// skipped, so calling this more than once does not instantiate a template twice.
				if ( pane.HasTemplate == false && null != pane.Template )
				{
					this.RunBot.InstantiateTemplate( pane, pane.Template );
				}
			}
		}

		#endregion EnsureTemplates

		#region State Persistance
		/// <summary>
		/// Method that the deriving class overrides if it has additional state information to persist.
		/// </summary>
		/// <returns></returns>
		protected override object SaveAdditionalViewState()
		{
			// The fields are read directly so that saving never creates a collection, bar or flags
			// object that was never used.
			object panesState = null;
			object splitterBarState = null;
			object autoPostBackState = null;

			if ( null != this._panes)
				panesState = ((IStateManager)this._panes).SaveViewState();

			if ( null != this._splitterBar )
                splitterBarState = ((IStateManager)this._splitterBar).SaveViewState();

			if ( null != this._autoPostBackFlags )
                autoPostBackState = ((IStateManager) this._autoPostBackFlags).SaveViewState();

			// The slot order is panes, splitter bar, flags. LoadAdditionalViewState reads by this
			// same position. Null is returned when all three are null, so no empty array is
			// persisted.
			if ( null != panesState || splitterBarState != null || autoPostBackState != null )
				return new object[] { panesState, splitterBarState, autoPostBackState };

			return null;
		}

		/// <summary>
		/// Method that the deriving class overrides if it has additional state information to load.
		/// </summary>
		/// <param name="savedState">A System.Object that represents the control state to be restored.</param>
		protected override void LoadAdditionalViewState(object savedState)
		{
			object[] stateArray = savedState as object[];

			// Anything that is not an array with at least three slots is ignored as a whole. A
			// null slot leaves that object at its current state.
			if ( null == stateArray || stateArray.Length < 3 )
				return;

			// Loading goes through the property getters, so each object with saved state is
			// created before its state is applied.
			if ( null != stateArray[0] )
				((IStateManager)this.Panes).LoadViewState(stateArray[0]);

			if ( null != stateArray[1] )
				((IStateManager)this.SplitterBar).LoadViewState(stateArray[1]);

			if ( null != stateArray[2] )
				((IStateManager)this.AutoPostBackFlags).LoadViewState(stateArray[2]);
			
		}

		/// <summary>
		/// Method that the deriving class overrides to enable view state tracking.
		/// </summary>
		protected override void TrackViewState()
		{
			// The base tracks first. The getters below then create the panes, bar and flags if
			// needed, so all three are non-null once tracking begins.
			base.TrackViewState();

			((IStateManager)this.Panes).TrackViewState();
			((IStateManager)this.SplitterBar).TrackViewState();
			((IStateManager)this.AutoPostBackFlags).TrackViewState();
		}

		#endregion State Persistance

		#region Event Raising Methods

		#region Server Events

		/// <summary>
		/// Server event raised when the splitter pane is collapsed.
		/// </summary>
		/// <seealso cref="SplitterPaneCollapsedEventHandler"/>
		/// <seealso cref="SplitterPaneCollapsedEventArgs"/>
		[LocalizedDescription("LD_WebSplitter_E_Collapsed")]
		public event Infragistics.Web.UI.LayoutControls.SplitterPaneCollapsedEventHandler Collapsed
		{
			add	{ this.Events.AddHandler(ServerEvent_Collapsed, value); }
			remove { this.Events.RemoveHandler(ServerEvent_Collapsed, value); }
		}

		/// <summary>
		/// Server event raised when the splitter pane is expanded.
		/// </summary>
		/// <seealso cref="SplitterPaneExpandedEventHandler"/>
		/// <seealso cref="SplitterPaneExpandedEventArgs"/>
		[LocalizedDescription("LD_WebSplitter_E_Expanded")]
		public event Infragistics.Web.UI.LayoutControls.SplitterPaneExpandedEventHandler Expanded
		{
			add	{ this.Events.AddHandler(ServerEvent_Expanded, value); }
			remove { this.Events.RemoveHandler(ServerEvent_Expanded, value); }
		}

		/// <summary>
		/// Server event raised when the size of a splitter pane is changed as the result of user interaction with the splitter bar.
		/// </summary>
		/// <seealso cref="SplitterPaneSizeChangedEventHandler"/>
		/// <seealso cref="SplitterPaneSizeChangedEventArgs"/>
		[LocalizedDescription("LD_WebSplitter_E_SplitterPaneSizeChanged")]
		public event Infragistics.Web.UI.LayoutControls.SplitterPaneSizeChangedEventHandler SplitterPaneSizeChanged
		{
			add	{ this.Events.AddHandler(ServerEvent_SplitterPaneSizeChanged, value); }
			remove { this.Events.RemoveHandler(ServerEvent_SplitterPaneSizeChanged, value); }
		}

		/// <summary>
		/// Server event raised when the postion of the splitter bar is changed as the result of user interaction.
		/// </summary>
		/// <seealso cref="SplitterBarPositionChangedEventHandler"/>
		/// <seealso cref="SplitterBarPositionChangedEventArgs"/>
		[LocalizedDescription("LD_WebSplitter_E_SplitterBarPositionChanged")]
		public event Infragistics.Web.UI.LayoutControls.SplitterBarPositionChangedEventHandler SplitterBarPositionChanged
		{
			add	{ this.Events.AddHandler(ServerEvent_SplitterBarPositionChanged, value); }
			remove { this.Events.RemoveHandler(ServerEvent_SplitterBarPositionChanged, value); }
		}

		#endregion Server Events

		#region OnEvents
		/// <summary>
		/// Raises the Collapsed server event.
		/// </summary>
		/// <param name="e"></param>
		protected internal virtual void OnCollapsed(SplitterPaneCollapsedEventArgs e)
		{
			// The as cast gives null when no handler is registered, and in that case the event is
			// simply not raised.
			SplitterPaneCollapsedEventHandler handler = this.Events[ServerEvent_Collapsed] as SplitterPaneCollapsedEventHandler;

			if ( handler != null )
				handler(this, e);
		}

		/// <summary>
		/// Raises the Expanded server event.
		/// </summary>
		/// <param name="e"></param>
		protected internal virtual void OnExpanded(SplitterPaneExpandedEventArgs e)
		{
			SplitterPaneExpandedEventHandler handler = this.Events[ServerEvent_Expanded] as SplitterPaneExpandedEventHandler;

			if ( handler != null )
				handler(this, e);
		}

		/// <summary>
		/// Raises the SplitterPaneSizeChanged server event.
		/// </summary>
		/// <param name="e"></param>
		protected internal virtual void OnSplitterPaneSizeChanged(SplitterPaneSizeChangedEventArgs e)
		{
			SplitterPaneSizeChangedEventHandler handler = this.Events[ServerEvent_SplitterPaneSizeChanged] as SplitterPaneSizeChangedEventHandler;

			if ( handler != null )
				handler(this, e);
		}

		/// <summary>
		/// Raises the SplitterBarPositionChanged server event.
		/// </summary>
		/// <param name="e"></param>
		protected internal virtual void OnSplitterBarPositionChanged(SplitterBarPositionChangedEventArgs e)
		{
			SplitterBarPositionChangedEventHandler handler = this.Events[ServerEvent_SplitterBarPositionChanged] as SplitterBarPositionChangedEventHandler;

			if ( handler != null )
				handler(this, e);
		}

		#endregion OnEvents

		#region HandleEvents and Raise Events

		#endregion HandleEvents and Raise Events
		#endregion Event Raising Methods

		#region Callback support
		//callback
		internal bool IsAsyncMode
		{
			// This is true only after CallbackRender has run with
			// UpdateChildControlsByAsyncPostBack off. Nothing in this class sets it back to false.
			get { return this._async; }
		}

		/// <summary>
		/// Protected method that the deriving class overrides to support callback handling.
		/// </summary>
		/// <param name="callbackObject"></param>
		/// <exclude/>
		protected override void CallbackRender(CallbackObject callbackObject)
		{
			// The flag is set before RenderContents runs below, so rendering during this callback
			// can see it.
			if (!this.UpdateChildControlsByAsyncPostBack)
				this._async = true;
			// ReturnList gets exactly two entries, in this order: first the serialized client
			// state, then the rendered inner markup.
			StringBuilder sb = new StringBuilder();
			((IClientState)this.RunBot).WriteClientState(sb);
            callbackObject.ReturnList.Add(sb.ToString());

            StringWriter contentsBuilder = new StringWriter();
            HtmlTextWriter contentsWriter = new HtmlTextWriter(contentsBuilder);
			// Only the contents are rendered, not the control's outer tag.
			this.RenderContents(contentsWriter);
            callbackObject.ReturnList.Add(contentsBuilder.ToString());
		}

		#endregion Callback support
		#endregion Public

		#endregion Methods
	}
	#endregion WebSplitter Class
}
