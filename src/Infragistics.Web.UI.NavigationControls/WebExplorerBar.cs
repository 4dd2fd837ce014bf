#define TRACE

using System;
using System.Collections.Generic;
using System.Text;
using System.Web.UI;
using System.Drawing;
using System.Web.UI.WebControls;
using System.ComponentModel;
using System.Drawing.Design;
using System.Diagnostics;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.Framework.Data;

namespace Infragistics.Web.UI.NavigationControls
{
    /// <summary>
    /// <see cref="Infragistics.Web.UI.NavigationControls.WebExplorerBar"/> is a control for server-side explorer bar (group menu) functionality. 
    /// </summary>		
    [LicenseProvider(typeof(UltraLicenseProvider))]
    [ParseChildren(true)]
    [PersistChildren(false)]
    [DefaultProperty("GroupExpandBehavior")]
    [DesignerAttribute("Infragistics.Web.UI.Design.ExplorerBarDesigner,Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb")]
    [ToolboxData("<{0}:WebExplorerBar runat=\"server\" Width=\"250px\"></{0}:WebExplorerBar>")]
    [ToolboxBitmap(typeof(WebExplorerBar), "WebExplorerBar.png")]
    [DefaultEvent("ItemClick")]
    [UltraLicense("WebExplorerBar")]
    public class WebExplorerBar : HierarchicalDataBoundControlMain
    {
        #region Constants

        
        /// <summary>
        /// Both defaults are stored as whole pixels through RunBot. A MaxGroupHeight of 0 is the
        /// default.
        /// </summary>
        internal const int MaxGroupHeightDefault = 0;
        internal const int ItemIndentDefault = 10;

        /// <summary>
        /// These are bare file names. GetResolvedNormalImageUrl and GetResolvedHoverImageUrl
        /// resolve them through the style library when one is present.
        /// </summary>
        internal const string _expandImageNormalDefault = "igeb_ExpanderNormal.png";
        internal const string _expandImageHoverDefault = "igeb_ExpanderNormalHover.png";
        internal const string _collapseImageNormalDefault = "igeb_ExpanderExpanded.png";
        internal const string _collapseImageHoverDefault = "igeb_ExpanderExpandedHover.png";

        #endregion //Constants

        #region Events Constants

        private const string ItemSelectedID = "ItemSelected";
        private const string ItemBoundID = "ItemBound";
        private const string GroupBoundID = "GroupBound";
        private const string ItemClickID = "ItemClick";
        private const string GroupClickID = "GroupClick";
        private const string ItemCollapsedID = "ItemCollapsed";
        private const string ItemExpandedID = "ItemExpanded";
        private const string ItemPopulateID = "ItemPopulateID";

		#endregion //Events Constants

		#region Private Members

		private WebDataTree _tree;
		private ExplorerBarGroupCollection _groups;
		private ExplorerBarAutoPostBackFlags _autoPostBackFlags;
		private ExplorerBarDataBindingCollection _bindings;
        private ExplorerBarExpandButton _expandButton;
        private ExplorerBarCollapseButton _collapseButton;
		private ITemplate _itemTemplate;
		private object _controlState;

		#endregion //Private Members

        #region Constructor

		/// <summary>
		/// Creates a new instance of <see cref="Infragistics.Web.UI.NavigationControls.WebExplorerBar"/> class.
		/// </summary>
		public WebExplorerBar()
		{
			// Reading InternalTree creates the tree, which then becomes the bar's only child
			// control. The bar renders through the tree and turns its events into bar events.
			this.Controls.Add( InternalTree );
			InternalTree.NodeBound += new DataTreeNodeEventHandler( InternalTree_NodeBound );
			InternalTree.NodeClick += new DataTreeNodeClickEventHandler( InternalTree_NodeClick );
			InternalTree.SelectionChanged += new DataTreeSelectionEventHandler( InternalTree_SelectionChanged );

			// The tree's binding events are forwarded, so handlers on the bar see DataBinding and
			// DataBound.
			InternalTree.DataBinding += new EventHandler( InternalTree_DataBinding );
			InternalTree.DataBound += new EventHandler( InternalTree_DataBound );
        }

        #endregion //Constructor

        #region Initialize Templates

        /// <summary>
        /// Default templates are assigned to declared groups and, through recursion, to all their
        /// items.
        /// </summary>
        internal void InitializeGroups( ExplorerBarGroupCollection listGroups )
        {
            foreach ( ExplorerBarGroup item in listGroups )
            {
                InitializeNodeTemplate( item );
            }
        }

        private void InitializeItems( ExplorerBarItemCollection listItems, DataTreeNode parentNode )
        {
            foreach ( ExplorerBarItemBase item in listItems )
            {
                InitializeNodeTemplate( item );
            }
        }

        /// <summary>
        /// A default template is assigned only when the node has no TemplateId, the bar has no
        /// ItemTemplate, and the item has no Template. Level 0 gets the header layout and deeper
        /// levels get the inner item layout.
        /// </summary>
        internal void InitializeNodeTemplate( ExplorerBarItemBase item )
        {
            // Every explorer bar item is handled as the DataTreeNode it converts to, so the
            // template lands on the tree node.
            DataTreeNode autoNode = (DataTreeNode)item;
            if ( autoNode.TemplateId == string.Empty && this.ItemTemplate == null && item.Template == null)
            {
                if ( item.Level == 0 )
                {
                    autoNode.Template = new CompiledTemplateBuilder( new BuildTemplateMethod( BuildHeaderTemplate ) );
                }
                else
                {
                    autoNode.Template = new CompiledTemplateBuilder( new BuildTemplateMethod( BuildInnerItemTemplate ) );
                }
            }
            // Children are visited only after the parent, whatever the parent's outcome.
            if ( item.Items.Count > 0 )
            {
                InitializeItems( item.Items, autoNode );
            }
        }

        /// <summary>
        /// This chooses the layout by the isRoot flag, not by Level. Top-level calls pass true and
        /// recursive calls pass false.
        /// </summary>
        internal void InitializeNodeTemplates( DataTreeNodeCollection dataTreeNodeCollection, bool isRoot )
        {
            foreach ( DataTreeNode node in dataTreeNodeCollection )
            {
                if ( node.TemplateId == string.Empty && this.ItemTemplate == null && node.Template == null )
                {
                    if ( isRoot)
                    {
                        node.Template = new CompiledTemplateBuilder( new BuildTemplateMethod( BuildHeaderTemplate ) );
                    }
                    else
                    {
                        node.Template = new CompiledTemplateBuilder( new BuildTemplateMethod( BuildInnerItemTemplate ) );
                    }
                }
                if ( node.Nodes.Count > 0 )
                {
                    InitializeNodeTemplates( node.Nodes, false );
                }
            }
        }

        #endregion //Initialize Templates

        #region Page Events Processing

        /// <summary>
        ///  Overridden. Raises the <see cref="Control.Load"/> event.
        /// </summary>
        /// <param name="e">An <see cref="EventArgs"/> that contains event data.</param>
        protected override void OnLoad( EventArgs e )
        {
			// Styles are pushed to the tree before the groups get their templates. Declared groups
			// get them only on the first request. On postbacks, OnPreRender assigns missing
			// templates instead.
			SetupItemStyles();

			if ( Groups.Count > 0 && !Page.IsPostBack )
			{
				InitializeGroups( Groups );
			}

			base.OnLoad( e );
        }

        /// <summary>
        /// Overridden. Raises the <see cref="Control.Init"/> event.
        /// </summary>
        /// <param name="e">An <see cref="EventArgs"/> that contains event data.</param>
        protected override void OnInit( EventArgs e )
        {
            base.OnInit(e);
            // The ID is set again here because the constructor created the tree before the page
            // assigned this control's ID.
            InternalTree.ID = this.ID + "tree";
            if ( Page != null && !this.DesignMode )
            {
                // Control state carries the group contents heights. It is skipped in the designer
                // and when there is no page.
                Page.RegisterRequiresControlState( this );
            }
        }

        /// <summary>
        /// Overridden. Called to start viewstate storing.
        /// </summary>
        protected override void TrackViewState()
        {
            base.TrackViewState();
            ((IStateManager)Groups).TrackViewState();
            if ( _autoPostBackFlags != null )
            {
                ((IStateManager)_autoPostBackFlags).TrackViewState();
            }
        }

        /// <summary>
        /// Overridden. Loads the previously saved viewstate.
        /// </summary>
        /// <param name="savedState"></param>
        protected override void LoadViewState( object savedState )
        {
            // The saved layout is [base state, groups state], as written by SaveViewState.
            object baseState = null;
            object[] myState = null;
            if ( savedState != null )
            {
                myState = (object[])savedState;
                // Base state is taken only from a two-slot array. Any other shape loads null into
                // the base.
                if ( myState.Length == 2 )
                {
                    baseState = myState[0];
                }
            }

            base.LoadViewState( baseState );
            if ( myState != null && myState[1] != null )
            {
                ((IStateManager)Groups).LoadViewState( myState[1] );
            }
        }

        /// <summary>
        /// Overridden. Returns the viewstate to save.
        /// </summary>
        /// <returns></returns>
        protected override object SaveViewState()
        {
            object state = base.SaveViewState();
            object[] states = { state, null };

            states[1] = ((IStateManager)Groups).SaveViewState();

            // When neither part has state, null is returned so nothing is stored.
            if ( state != null || states[1] != null )
            {
                return new object[] { state, states[1] };
            }
            return null;
        }

        /// <summary>
        /// Overridden. Raises the <see cref="Control.PreRender"/> event.
        /// </summary>
        /// <param name="e">An <see cref="EventArgs"/> that contains event data.</param>
        protected override void OnPreRender( EventArgs e )
        {
            base.OnPreRender( e );
            // Styles are set up again after base.OnPreRender, so classes changed during the
            // request are used.
            SetupItemStyles();

            // Templates are assigned after binding, so both bound and declared nodes get a default
            // template where none is set.
            InitializeNodeTemplates( InternalTree.Nodes, true );
            foreach ( DataTreeNode node in InternalTree.AllNodes )
            {
                // Only nodes with a custom or user template get their CSS set here. The default
                // header template calls InitCssStyles itself when it is built.
                if ( ItemTemplate != null || !string.IsNullOrEmpty(node.TemplateId) || node.IsUserDefinedTemplate)
                {
                    InitCssStyles( node );
                }
            }
            // AllExpanded and SingleExpanded are enforced on each render, overriding any expand
            // state posted back.
            if ( this.GroupExpandBehavior == GroupExpandBehavior.AllExpanded )
            {
                Groups.ExpandAll();
            }
            else if ( this.GroupExpandBehavior == GroupExpandBehavior.SingleExpanded )
            {
                Groups.EnsureSingleExpanded();
            }
        }

        #endregion //Events Processing

        #region Control Properties

        #region LEGACY attribute properties

        #region GroupExpandBehavior

        internal protected bool HasItemClick
        {
            get
            {
                // This is true once any ItemClick handler has been attached.
                return ( Events[ ItemClickID ] != null );
            }
        }

		/// <summary>
		/// Gets or sets a value indicating the groups' expand behavior.
		/// </summary>
        [LocalizedCategory("LC_Behavior")]
        [DefaultValue( GroupExpandBehavior.AnyExpandable )]
        [Browsable( true )]
        [LocalizedDescription( "LD_WEB_P_BehaveMode")]
        public GroupExpandBehavior GroupExpandBehavior
        {
            get
            {
                // GroupExpandBehavior is stored at positional index 2 of the bar's bot.
                return ( GroupExpandBehavior )RunBot.GetValue( 2, (int)GroupExpandBehavior.AnyExpandable );
            }
            set
            {
                RunBot.SetValue( 2, value );
				// The tree's single-branch settings must change together with this value.
				SetupSingleBranchExpand();
            }
        }

		[DefaultValue( 0 )]
        [Browsable( false )]
		internal int SingleExpandExpanded
		{
			get
			{
				// This is stored at positional index 6.
				return RunBot.GetValue( 6, 0 );
			}
			set
			{
				RunBot.SetValue( 6, value );
			}
		}
        
		#endregion //GroupExpandBehavior 

        #region GroupExpandAction

		/// <summary>
		/// Gets or sets a value indicating the groups' expand action.
		/// </summary>
        [LocalizedCategory("LC_Behavior")]
        [DefaultValue( GroupExpandAction.HeaderClick )]
        [Browsable( true )]
        [LocalizedDescription( "LD_WEB_P_ExpandMode")]
        public GroupExpandAction GroupExpandAction
        {
            get
            {
                // This is stored at positional index 3.
                return ( GroupExpandAction )RunBot.GetValue( 3, ( int )GroupExpandAction.HeaderClick );
            }
            set
            {
                RunBot.SetValue( 3, value );
            }
        }

		#endregion //GroupExpandAction

		#region EnableSelection

		/// <summary>
		/// Gets or sets a value indicating whether a selection is enabled.
		/// </summary>
        [DefaultValue(true)]
        [LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_WEB_P_EnableSelection")]
	    [Browsable(true)]
		public bool EnableSelection
		{
			get
			{
				// Only Single reads as enabled. Any other selection type on the tree reads as
				// false.
				return InternalTree.SelectionType == NodeSelectionTypes.Single;
			}
			set
			{
				InternalTree.SelectionType = value ? NodeSelectionTypes.Single : NodeSelectionTypes.None;
			}
		}

		#endregion //EnableSelection

		#region SelectedItem

		/// <summary>
		/// Gets a reference to the <see cref="Infragistics.Web.UI.NavigationControls.ExplorerBarItemBase"/> object that represents the currently selected explorer bar item.
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
        [Browsable(false)]
		[LocalizedDescription("LD_WEB_P_SelectedItem")]
		public ExplorerBarItemBase SelectedItem
		{
			get
			{
                if ( InternalTree.SelectedNodes.Count == 0 )
                    return null;

                // Only the first selected node counts. It maps back to its group or item by
                // address.
                return Groups.FindItemByAddress( InternalTree.SelectedNodes[0].FullAddress );
			}
		}

		#endregion //SelectedItem

		#region EnableHotTracking

		/// <summary>
		/// Gets or sets a value indicating if the mouse-over transition state of the nodes is enabled.
		/// </summary>
		[LocalizedDescription("LD_WEB_P_EnableHotTracking")]
        [LocalizedCategory("LC_Appearance")]
		[DefaultValue( true )]
		public bool EnableHotTracking
		{
			get
			{
				return InternalTree.EnableHotTracking;
			}
			set
			{
				InternalTree.EnableHotTracking = value;
			}
		}

		#endregion //EnableHotTracking

		#region ItemIndent

		/// <summary>
		/// Gets or sets a value indicating the indentation of the explorer bar child items.
		/// </summary>
		[LocalizedDescription("LD_WEB_P_ItemIndent")]
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue( typeof( Unit ), "10" )]
		public Unit ItemIndent
		{
			get
			{
				// Only the numeric value is kept. Whatever unit was set, the stored int reads back
				// as pixels, with any fraction dropped by the int cast in the setter.
				return ( Unit )RunBot.GetValue( "ebIndent", ItemIndentDefault );
			}
			set
			{
				RunBot.SetValue( "ebIndent", ( int )value.Value );
			}
		}

		#endregion //ItemIndent

		#region MaxGroupHeight

		/// <summary>
		/// Gets or sets the maximum height of the groups.
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue( typeof( Unit ), "0" )]
		[LocalizedDescription("LD_WEB_P_MaxGroupHeight")]
		public Unit MaxGroupHeight
		{
			get
			{
				// This is stored the same way as ItemIndent: a whole number at index 5, read back
				// as pixels.
				return ( Unit )RunBot.GetValue( 5, MaxGroupHeightDefault );
			}
			set
			{
				RunBot.SetValue( 5, ( int )value.Value );
			}
		}

        #endregion //MaxGroupHeight

        #region GroupContentsHeight
        /// <summary>
        /// Gets or sets the height of the explorer bar group contents. Read-only on the client. All child base nodes have the same height.
        /// </summary>
        [PersistenceMode(PersistenceMode.Attribute)]
        [DefaultValue(typeof(Unit), "0")]
        [LocalizedDescription("LD_WEB_P_GroupContentsHeight")]
        [LocalizedCategory("LC_Appearance")]
        public Unit GroupContentsHeight
        {
            get
            {
                // The constructor has already created _tree, so the field is read directly.
                return _tree.NodeContentsHeight;
            }
            set
            {
                _tree.NodeContentsHeight = value;
            }
        }
        #endregion //GroupContentsHeight
        #region ClientEvents
        /// <summary>
        /// Gets the client-side event handlers that are subscribed to the events of the Infragistics control.  
        /// </summary>
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [LocalizedCategory("LC_Behavior")]
        [LocalizedDescription("LD_WEB_P_ClientEvents")]
        public virtual ExplorerBarClientEvents ClientEvents
        { 
            get
            {
                return (ExplorerBarClientEvents)GetClientEventsObject();
            }
        }
        /// <summary>
        ///  Create client-side event handlers that are subscribed to the events of the Infragistics control.  
        /// </summary>
        protected override ClientEventsBase CreateClientEvents()
        {
            return new ExplorerBarClientEvents(this, IsTrackingViewState);
        }
        /// <summary>
        /// Returns whether the client events object has been instantiated with user-defined event listeners
        /// </summary>
        /// <returns></returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected bool ShouldSerializeClientEvents()
        {
            return !this.ClientEvents.IsEmpty;
        }

        #endregion // ClientEvents
        #endregion //LEGACY attribute properties

        #region LEGACY Object properties

        #region EnableExpandImages
        /// <summary>
        /// Gets or sets a value indicating whether the image buttons are enabled.
        /// </summary>
        [Browsable( true )]
        [DefaultValue( true )]
        [LocalizedCategory("LC_Behavior")]
        [LocalizedDescription("LD_WEB_P_EnableExpandImages" )]
        public bool EnableExpandButtons
        {
            get
            {
                // This is stored at positional index 4.
                return RunBot.GetValue( 4, true );
            }
            set
            {
                RunBot.SetValue( 4, value );

            }
        }
        #endregion //EnableExpandImages

        #region ExpandButton
        /// <summary>
        /// Gets the ExpandButton button properties.
        /// </summary>
        [LocalizedCategory("LC_Appearance")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [LocalizedDescription("LD_WEB_P_ExpandButton")]
        public ExplorerBarExpandButton ExpandButton
        {
            get
            {
                if (_expandButton == null)
                {
                    // The default image names are set once, when the button is first created, and
                    // only there.
                    _expandButton = new ExplorerBarExpandButton(RunBot, string.Empty, SR.GetString("LS_WEB_EXPB_DefaultImageAlt"));
                    _expandButton.SetupDefaultImages(_expandImageNormalDefault, _expandImageHoverDefault, string.Empty);
                }
                return _expandButton;
            }
        }
        #endregion //ExpandButton

        #region CollapseButton
        /// <summary>
        /// Gets the CollapseButton button properties.
        /// </summary>
        [LocalizedCategory("LC_Appearance")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [LocalizedDescription("LD_WEB_P_CollapseButton")]
        public ExplorerBarCollapseButton CollapseButton
        {
            get
            {
                if (_collapseButton == null)
                {
                    _collapseButton = new ExplorerBarCollapseButton(RunBot, string.Empty, SR.GetString("LS_WEB_CLPSB_DefaultImageAlt"));
                    _collapseButton.SetupDefaultImages(_collapseImageNormalDefault, _collapseImageHoverDefault, string.Empty);
                }
                return _collapseButton;
            }
        }
        #endregion //CollapseButton
        #endregion //LEGACY Objects properties

        internal void SetupSingleBranchExpand()
		{
			// SingleExpanded makes the tree collapse sibling groups at level 0 only. Every other
			// behavior turns single-branch expand off, with -1 for all levels.
			InternalTree.EnableSingleBranchExpand = GroupExpandBehavior == GroupExpandBehavior.SingleExpanded;
			InternalTree.SingleBranchExpandLevel = ( GroupExpandBehavior == GroupExpandBehavior.SingleExpanded ) ? 0 : -1;
		}

		void InternalTree_DataBound( object sender, EventArgs e )
		{
			// The bar is marked as bound before DataBound is raised, so handlers already see it as
			// bound.
			MarkAsDataBound();
			OnDataBound( e );
        }

		void InternalTree_DataBinding( object sender, EventArgs e )
		{
			OnDataBinding( e );
		}

		void InternalTree_NodeBound( object sender, DataTreeNodeEventArgs e )
		{
			// Add group
			if ( e.Node.Level < 1 )
			{
				ExplorerBarGroup group = new ExplorerBarGroup( e.Node );
                Groups.AddOnNodeBound( group );
				OnGroupBound( new ExplorerBarGroupEventArgs( group ) );

                if (string.IsNullOrEmpty(e.Node.TemplateId) && ItemTemplate == null && group.Template == null )
                {
                    e.Node.Template = new CompiledTemplateBuilder(new BuildTemplateMethod(BuildHeaderTemplate));
                }
			}
            // Add item
            else
            {
                ExplorerBarItem item = new ExplorerBarItem( e.Node );
                // The parent's item is looked up by address, so the parent must already have been
                // bound. A missing parent would fail here.
                ExplorerBarItemBase parentItem = Groups.FindItemByAddress( e.Node.ParentNode.FullAddress );
                parentItem.Items.AddOnNodeBound( item );
                OnItemBound( new ExplorerBarItemEventArgs( item ) );

                if (string.IsNullOrEmpty(e.Node.TemplateId) && ItemTemplate == null && item.Template == null )
                {
                    e.Node.Template = new CompiledTemplateBuilder(new BuildTemplateMethod(BuildInnerItemTemplate));
                }
            }
        }

		void InternalTree_SelectionChanged( object sender, DataTreeSelectionEventArgs e )
		{
            // Only the first node of each selection set is reported.
            ExplorerBarItemBase oldSelected = ( e.OldSelectedNodes != null && e.OldSelectedNodes.Count > 0 ) ? Groups.FindItemByAddress( e.OldSelectedNodes[ 0 ].FullAddress ) : null;
            ExplorerBarItemBase newSelected = ( e.NewSelectedNodes != null && e.NewSelectedNodes.Count > 0 ) ? Groups.FindItemByAddress( e.NewSelectedNodes[ 0 ].FullAddress ) : null;

			// The item type comes from the new selection's level. With no new selection it comes
			// from the old one, and with neither, level -1 gives Unknown.
			OnItemSelected( new ExplorerBarItemSelectedEventArgs(	oldSelected,
																	newSelected,
																	GetItemType( ( e.NewSelectedNodes != null && e.NewSelectedNodes.Count > 0 ) ? 
																					e.NewSelectedNodes[ 0 ].Level :
																					( ( e.OldSelectedNodes != null && e.OldSelectedNodes.Count > 0 ) ? e.OldSelectedNodes[ 0 ].Level : -1 ) ) ) );

		}

		void InternalTree_NodeClick( object sender, DataTreeNodeClickEventArgs e )
		{
            ExplorerBarItemBase item = Groups.FindItemByAddress( e.Node.FullAddress );
            OnItemClick(new ExplorerBarItemClickEventArgs(item, GetItemType(e.Node.Level)));
		}

		internal ExplorerBarItemType GetItemType( int level )
		{
			// A negative level is Unknown, 0 is a group, and 1 or more is an item.
			if ( level < 0 )
				return ExplorerBarItemType.Unknown;

			return ( level >= 1 ) ? ExplorerBarItemType.ExplorerBarItem : ExplorerBarItemType.ExplorerBarGroup;
		}

		#region Private Members

		#region InternalTree
        [Browsable(false)]
		[TypeConverter( typeof( ExpandableObjectConverter ) )]
		[PersistenceMode( PersistenceMode.InnerProperty )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		internal WebDataTree InternalTree
		{
			get
			{
				if ( _tree == null )
					CreateTree();
				return _tree;
			}
		}

		/// <summary>
		/// Creates the tree control used to render the explorer bar.
		/// </summary>
		private void CreateTree()
		{
			if ( _tree == null )
			{
				_tree = new WebDataTree();
				// _tree is assigned before these lines, so reads of mirrored properties such as
				// Width or EnableSelection return the new tree and do not call CreateTree again.
				_tree.ID = this.ID + "tree";
				_tree.Width = this.Width;
				_tree.Height = this.Height;
				_tree.EnableConnectorLines = false;
				_tree.EnableExpandImages = false;
				_tree.EnableExpandOnClick = true;
				_tree.SelectionType = NodeSelectionTypes.Single;
				_tree.AnimationDuration = 500;
				_tree.EnableHotTracking = true;
				_tree.AnimationEquationType = AnimationEquationTypes.EaseInOut;
				_tree.NodeIndent = 0;
				// EnableSelection reads back the Single set just above, so a new tree starts with
				// single selection.
				_tree.SelectionType = EnableSelection ? NodeSelectionTypes.Single : NodeSelectionTypes.None;
                // Horizontal overflow is hidden so wide content does not scroll sideways.
                _tree.Style.Add(HtmlTextWriterStyle.OverflowX, "hidden");
				_tree.IsInternalControl = true;
                _tree.EnableRenderingTemplatesInTables = false;
			}			
		}
		#endregion //InternalTree

		internal void SetupItemStyles()
		{
            // The tree's node classes are taken from the bar's style bot. Slot numbers are
            // positions in that bot and must match it.
            InternalTree.NodeSettings.ActiveCssClass = StyleBot.GetStyleClassString(8);
            InternalTree.NodeSettings.SelectedCssClass = StyleBot.GetStyleClassString(7);
            InternalTree.NodeSettings.DisabledCssClass = StyleBot.GetStyleClassString(10);
            InternalTree.NodeSettings.HoverCssClass = StyleBot.GetStyleClassString(9);
			InternalTree.NodeSettings.CssClass = StyleBot.GetStyleClassString(5);
			InternalTree.NodeSettings.GroupCssClass = StyleBot.GetStyleClassString(11);
			InternalTree.NodeSettings.HolderCssClass = StyleBot.GetStyleClassString(16);
			InternalTree.NodeSettings.NodeParentCssClass = StyleBot.GetStyleClassString(19);

            // The bar's own CssClass is handed to the tree, which renders the outer element.
            InternalTree._explorerBarCss = StyleBot.GetCssClassAttribute(CssClass, 0);
		}

		#endregion //Private Members

		#region Groups

        [LocalizedCategory("LC_Behavior")]
		[PersistenceMode( PersistenceMode.InnerProperty )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
		[TypeConverter( typeof( ExpandableObjectConverter ) )]
		[LocalizedDescription("LD_WEB_P_Groups")]
		[Editor("Infragistics.Web.UI.Design.HierarchicalCollectionTypeEditor,Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]        
        public ExplorerBarGroupCollection Groups
		{
			get
			{
				if ( _groups == null )
					_groups = new ExplorerBarGroupCollection( this );
				return _groups;
			}
		}
		#endregion //Groups

		#region Data Sources
		/// <summary>
		/// Returns/sets the control's data source.
		/// </summary>
		public override object DataSource
		{
			get
			{
				// Data comes only from the tree. The bar keeps no data source of its own.
				return InternalTree.DataSource;
			}
			set
			{
				InternalTree.DataSource = value;
			}
		}
		/// <summary>
		/// Gets/sets the ID of the control to retrieve data from.
		/// </summary>
		[LocalizedCategory("LC_Data")]
        [Browsable(true)]
        [DefaultValue("")]
		[LocalizedDescription("LD_WEB_P_DataSourceID")]
		public override string DataSourceID
		{
			get
			{
				return InternalTree.DataSourceID;
			}
			set
			{
				InternalTree.DataSourceID = value;
			}
		}
		#endregion //Data Sources

		#region Data-Binding
		/// <summary>
		/// Data-binding properties collection.
		/// </summary>
		[LocalizedCategory("LC_Data")]
		[PersistenceMode( PersistenceMode.InnerProperty )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
		[LocalizedDescription("LD_WEB_P_DataBindings")]
        [Browsable(false)]
        public override Infragistics.Web.UI.Framework.Data.DataBindingCollection DataBindings
		{
			get
			{
				if ( _bindings == null )
				{
					_bindings = new ExplorerBarDataBindingCollection( this );
				}
				return _bindings;
			}
		}

		/// <summary>
		/// Specifies the maximum depth within the control hierarchy to which automatic data-binding occurs.
		/// </summary>
		[LocalizedCategory("LC_Data")]
		[DefaultValue( -1 )]
		[LocalizedDescription("LD_WEB_P_InitialDataBindDepth")]
		public int InitialDataBindDepth
		{
			get
			{
				return InternalTree.InitialDataBindDepth;
			}
			set
			{
				InternalTree.InitialDataBindDepth = value;
			}
		}
		#endregion //Data-Binding

		#region Mirrored properties

		/// <summary>
		/// Gets or sets the width of the Web server control. 
		/// </summary>
		public override Unit Width
		{
			get
			{
				// Width and the other mirrored values live only on the tree. Enabled,
				// EnableViewState, EnableTheming, SkinID and EnableEmbeddedJavaScript are set on
				// both the bar and the tree.
				return InternalTree.Width;
			}
			set
			{
				InternalTree.Width = value;
			}
		}

		/// <summary>
		/// Gets or sets the height of the Web server control. 
		/// </summary>
		public override Unit Height
		{
			get
			{
				return InternalTree.Height;
			}
			set
			{
				InternalTree.Height = value;
			}
		}
        
		/// <summary>
		/// Gets or sets a value indicating the duration in milliseconds for node expanding/collapsing animation.
		/// </summary>
		[LocalizedDescription("LD_WEB_P_AnimationDuration")]
		[LocalizedCategory("LC_Appearance")]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		[DefaultValue( 500 )]
		public int AnimationDuration
		{
			get
			{
				return InternalTree.AnimationDuration;
			}
			set
			{
				InternalTree.AnimationDuration = value;
			}
		}

        /// <summary>
        /// Gets or sets the equation that determines the form of the tree node animation curve.
        /// </summary>
		[LocalizedCategory("LC_Appearance")]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		[DefaultValue( AnimationEquationTypes.EaseInOut )]
		[LocalizedDescription("LD_WEB_P_AnimationEquationType")]
		public AnimationEquationTypes AnimationEquationType
		{
			get
			{
				return InternalTree.AnimationEquationType;
			}
			set
			{
				InternalTree.AnimationEquationType = value;
			}
		}

        /// <summary>
        /// Gets or sets a value indicating whether the control is enabled.
        /// </summary>
		public override bool Enabled
		{
			get
			{
				return base.Enabled;
			}
			set
			{
				base.Enabled = value;
				InternalTree.Enabled = value;
			}
		}

        /// <summary>
        /// Gets or sets the access key that allows you to quickly navigate to the control.
        /// </summary>
		public override string AccessKey
		{
			get
			{
				return InternalTree.AccessKey;
			}
			set
			{
				InternalTree.AccessKey = value;
			}
		}

        /// <summary>
        /// Gets or sets the color used for foreground content between the control borders.
        /// </summary>
		public override Color ForeColor
		{
			get
			{
				return InternalTree.ForeColor;
			}
			set
			{
				InternalTree.ForeColor = value;
			}
		}

        /// <summary>
        /// Gets or sets the color of the control background that extends to the control borders.
        /// </summary>
		public override Color BackColor
		{
			get
			{
				return InternalTree.BackColor;
			}
			set
			{
				InternalTree.BackColor = value;
			}
		}

        /// <summary>
        /// Gets or sets the border control color.
        /// </summary>
		public override Color BorderColor
		{
			get
			{
				return InternalTree.BorderColor;
			}
			set
			{
				InternalTree.BorderColor = value;
			}
		}

        /// <summary>
        /// Gets or sets the border control style.
        /// </summary>
		public override BorderStyle BorderStyle
		{
			get
			{
				return InternalTree.BorderStyle;
			}
			set
			{
				InternalTree.BorderStyle = value;
			}
		}

        /// <summary>
        /// Gets or sets the border control width.
        /// </summary>
		public override Unit BorderWidth
		{
			get
			{
				return InternalTree.BorderWidth;
			}
			set
			{
				InternalTree.BorderWidth = value;
			}
		}

        /// <summary>
        /// Gets or sets a value indicating whether the control's view state (persisted state) should be stored and used
        /// to track changes to the control which can then be loaded during postbacks.
        /// </summary>
        public override bool EnableViewState
		{
			get
			{
				return base.EnableViewState;
			}
			set
			{
				base.EnableViewState = value;
				InternalTree.EnableViewState = value;
			}
		}

        /// <summary>
        ///  Gets or sets a value indicating whether ASP.NET server theming can or should be applied to the control when rendering it.
        /// </summary>
		public override bool EnableTheming
		{
			get
			{
				return base.EnableTheming;
			}
			set
			{
				base.EnableTheming = value;
				InternalTree.EnableTheming = value;
			}
		}

        /// <summary>
        /// Gets or sets the position of the control in the tab order of the page. This property is not supported by concrete controls.
        /// </summary>
        public override short TabIndex
        {
            get
            {
                return InternalTree.TabIndex;
            }
            set
            {
                InternalTree.TabIndex = value;
            }
        }

        /// <summary>
        /// Gets or sets the ID attribute of an ASP.NET server theme skin that is applied to the control when it is rendered. 
        /// </summary>
        public override string SkinID
		{
			get
			{
				return base.SkinID;
			}
			set
			{
				base.SkinID = value;
				InternalTree.SkinID = value;
			}

		}

        /// <summary>
        /// Gets or sets the text that is displayed as a pop up when the control is moused over.
        /// </summary>
        public override string ToolTip
		{
			get
			{
				return InternalTree.ToolTip;
			}
			set
			{
				InternalTree.ToolTip = value;
			}

		}

        /// <summary>
        /// Gets or sets a value indicating if the embedded JavaScript will be rendered for the control.
        /// </summary>
		public override bool EnableEmbeddedJavaScript
		{

			get
			{
				return base.EnableEmbeddedJavaScript;
			}
			set
			{
				base.EnableEmbeddedJavaScript = value;
				InternalTree.EnableEmbeddedJavaScript = value;
			}

		}

        /// <summary>
        /// Font-related properties.
        /// </summary>
		[Browsable( false )]
		public override System.Web.UI.WebControls.FontInfo Font
		{
			get
			{
				return InternalTree.Font;
			}

		}

		#endregion Mirrored Properties

		#endregion //Control Properties

        #region Methods

        #region CreateRunBot

        /// <summary>
        /// Overridden. Creates the ExplorerBar RunBot.
        /// </summary>
        /// <returns>ExplorerBarBot</returns>
        protected override RunBot CreateRunBot()
        {
            return new ExplorerBarBot(this);
        }

        #endregion //CreateRunBot

        #region CreateRenderer

        /// <summary>
        /// Overridden. Creates the ExplorerBar content renderer.
        /// </summary>
        /// <returns>ExplorerBarRenderer</returns>
        protected override RendererBase CreateRenderer()
        {
            return new ExplorerBarRenderer();
        }

        #endregion //CreateRenderer

        #region Private Methods

        private void AddCssClass(ref string cssClass, string addClass, string format)
        {
            // The presence check matches substrings, so "item" counts as present inside
            // "itemHover" and is not added. Example with format " {0}": "a" becomes "a b".
            if (!cssClass.Contains(addClass))
            {
                cssClass = cssClass + string.Format(format, addClass);
            }                                        
        }

        private void RemoveCssClass(ref string cssClass, string removeClass, string format)
        {
            // Only the text with its leading space is removed. Example: "a b" loses " b" and
            // becomes "a", but a class at the very start has no leading space and stays.
            if (cssClass.Contains(removeClass))
            {
                cssClass = cssClass.Replace(string.Format(format, removeClass), string.Empty );
            }
        }

        private void ApplyCssClass(ref string cssClass, string appliedCssClass, string oppositeCssClass, string format)
        {
            // Nothing changes when either class is empty.
            if (string.IsNullOrEmpty(appliedCssClass) || string.IsNullOrEmpty(oppositeCssClass))
            {
                return;
            }

            AddCssClass(ref cssClass, appliedCssClass, format);
            RemoveCssClass(ref cssClass, oppositeCssClass, format);
        }

        private string ResolveCssClass(DataTreeNode node)
        {
            string cssClass = node.CssClass;
            // A node outside a tree gets no class at all.
            if ( node.DataTree == null )
            {
                return string.Empty;
            }

            if (string.IsNullOrEmpty(cssClass))
            {
                cssClass = node.DataTree.NodeSettings.CssClass;
                AddCssClass(ref cssClass, cssClass, " {0}");
            }

            string applied = node.DisabledCssClass;
            if(string.IsNullOrEmpty(applied))
            {
                // The fallback class comes from the tree's style bot when the node has no disabled
                // class of its own.
                applied = node.DataTree.TreeStyleBot.GetCssClassAttribute(node.DataTree.NodeSettings.DisabledCssClass, 14);
            }

            // An enabled node drops the disabled class, and a disabled node gains it. The selected
            // class below is added or removed the same way.
            if (node.Enabled)
            {
                RemoveCssClass(ref cssClass, applied, " {0}");
            }
            else
            {
                AddCssClass(ref cssClass, applied, " {0}");
            }

            applied = node.SelectedCssClass;
            if (string.IsNullOrEmpty(applied))
            {
                applied = node.DataTree.TreeStyleBot.GetCssClassAttribute(node.DataTree.NodeSettings.SelectedCssClass, 11);
            }

            if (node.Selected)
            {
                AddCssClass(ref cssClass, applied, " {0}");
            }
            else
            {
                RemoveCssClass(ref cssClass, applied, " {0}");
            }

            // The parent class goes only to items below the groups that have children or are
            // marked as empty parents.
            if (node.HasChildren || node.IsEmptyParent)
            {
                if (node.Level > 0)
                {
                    AddCssClass(ref cssClass, node.DataTree.NodeSettings.NodeParentCssClass, " {0}");
                }
            }

            return cssClass;
        }

        private void InitCssStyles(DataTreeNode node)
        {
            // We need to perform this code only when the developer doesn't define any CSS class name
            // we also need to perform it also in case the CSS class name is cleared from a role-specific
            // style from the StyleLibrary.

            // If the item is a group
            if (string.IsNullOrEmpty(node.SelectedCssClass) || node.SelectedCssClass.Contains(ExplorerBarRoles.GroupSelected.ToString()))
            {
                // Only groups (level 0) change here. A class is replaced when it is empty or still
                // carries the role name from the style library.
                if (node.Level < 1)
                {
                    node.SelectedCssClass = StyleBot.GetStyleClassString(2);
                }
            }
            if (string.IsNullOrEmpty(node.ActiveCssClass) || node.ActiveCssClass.Contains(ExplorerBarRoles.GroupActive.ToString()))
            {
                if (node.Level < 1)
                {
                    node.ActiveCssClass = StyleBot.GetStyleClassString(3);
                }
            }
            if (string.IsNullOrEmpty(node.HoverCssClass) || node.HoverCssClass.Contains(ExplorerBarRoles.GroupHover.ToString()))
            {
                if (node.Level < 1)
                {
                    node.HoverCssClass = StyleBot.GetStyleClassString(4);
                }
            }
            if (string.IsNullOrEmpty(node.CssClass) || node.CssClass.Contains(ExplorerBarRoles.Group.ToString()))
            {
                if (node.Level < 1)
                {
                    node.CssClass = StyleBot.GetStyleClassString(1);
                }
            }
            if (string.IsNullOrEmpty(node.DisabledCssClass) || node.DisabledCssClass.Contains(ExplorerBarRoles.GroupDisabled.ToString()))
            {
                if (node.Level < 1)
                {
                    node.DisabledCssClass = StyleBot.GetStyleClassString(13);
                }
            }
        }

        #endregion //Private Methods

        #region Build Templates

        /// <summary>
        /// This method is used to construct getter fragments for default collapsed items.
        /// </summary>
        /// <param name="container"></param>
        private void BuildHeaderTemplate(Control container)
        {
            TemplateContainer item = container as TemplateContainer;
            DataTreeNode node = null;

            // Outside a TemplateContainer there is no node, so nothing is built.
            if (item != null)
            {
                node = (DataTreeNode)item.Item;
            }
            else
            {
                return;
            }
            
            // Group classes must be set before ResolveCssClass reads them below.
            InitCssStyles( node );

            HyperLink hLink = null;
            IGDiv div = new IGDiv();
            div.ID = "hdr";
            div.Attributes["class"] = ResolveCssClass(node);
            Label innerText = new Label();
            innerText.ControlStyle.CssClass = StyleBot.GetStyleClassString( 12 );

            // Text and tooltip are read when the label binds, not when the template is built, so
            // later node changes show.
            innerText.DataBinding += (o, e) =>
            {
                innerText.Text = node.Text;
                innerText.ToolTip = node.ToolTip;
            };
            IGImage icon = null;
            if (!string.IsNullOrEmpty(node.ImageUrl))
            {
                icon = new IGImage();
                icon.Style.Add("float", "left");
                icon.Style.Add("border-width", "0px");
                icon.DataBinding += delegate(object o, EventArgs e)
                {
                    icon.ImageUrl = StyleBot.ResolveImageUrl(node.ImageUrl);
                    icon.ToolTip = node.ImageToolTip;
                    icon.AlternateText = node.ImageAltText;
                };
            }
            IGImage pm = null;
            if (this.EnableExpandButtons)
            {
                pm = new IGImage(!node.Expanded && this.GroupExpandBehavior != GroupExpandBehavior.AllExpanded);
                // Expanded groups, and all groups under AllExpanded, show the collapse button. The
                // rest show the expand button.
                if (node.Expanded || this.GroupExpandBehavior == GroupExpandBehavior.AllExpanded)
                {
                    pm.AlternateText = CollapseButton.AltText;
                    pm.ToolTip = CollapseButton.ToolTip;
                    pm.ImageUrl = GetResolvedNormalImageUrl(CollapseButton as ExplorerBarCollapseButton);
                }
                else
                {
                    pm.AlternateText = ExpandButton.AltText;
                    pm.ToolTip = ExpandButton.ToolTip;
                    pm.ImageUrl = GetResolvedNormalImageUrl(ExpandButton as ExplorerBarExpandButton);
                }
                pm.CssClass = StyleBot.GetStyleClassString( 14 );
            }

            hLink = new HyperLink();
            // The link is kept out of the tab order.
            hLink.Attributes.Add("tabindex", "-1");
            hLink.CssClass = StyleBot.GetStyleClassString( 17 );
            hLink.DataBinding += (o, e) =>
            {
                if (!string.IsNullOrEmpty(node.NavigateUrl))
                {
                    hLink.NavigateUrl = node.NavigateUrl;
                    hLink.Target = node.Target;

                }
                else
                {
                    // Without a URL the link points to "#".
                    hLink.NavigateUrl = "#";
                }
            };

            if (icon != null )
            {
                icon.CssClass = StyleBot.GetStyleClassString( 6 );
                hLink.Controls.Add(icon);
            }

            hLink.Controls.Add(innerText);

			// The expand button is added only for groups with children or marked as empty parents.
			if ( pm != null && ( node.Nodes.Count > 0 || node.IsEmptyParent ) )
			{
				div.Controls.Add( pm );
			}
            
            div.Controls.Add(hLink);
            container.Controls.Add(div);
        }

        /// <summary>
        /// This method is used to construct getter fragments for default explorerbar items with level &gt; 0.
        /// </summary>
        /// <param name="container"></param>
        private void BuildInnerItemTemplate(Control container)
        {
            TemplateContainer item = container as TemplateContainer;
            DataTreeNode node = null;

            if (item != null)
            {
                node = (DataTreeNode)item.Item;
            }
            else
            {
                return;
            }

            IGDiv div = new IGDiv();
            div.ID = "hdr";
            div.Attributes["class"] = ResolveCssClass(node);
            if (ItemIndent.Value > 0)
            {
                // The padding equals the indent times (level + 1). Example: an indent of 10 at
                // level 2 gives 30px. An indent of 0 or less adds no padding.
                int width = (int)ItemIndent.Value + ((int)ItemIndent.Value * node.Level);
                div.Style.Add(HtmlTextWriterStyle.PaddingLeft, width + "px");
            }
            Label innerText = new Label();
            innerText.CssClass = StyleBot.GetStyleClassString( 15 );
            innerText.DataBinding += (o, e) =>
            {
                innerText.Text = node.Text;
                innerText.ToolTip = node.ToolTip;
            };
            IGImage icon = null;
            if (!string.IsNullOrEmpty(node.ImageUrl))
            {
                icon = new IGImage();
                icon.Style.Add("float", "left");
                icon.Style.Add("border-width", "0px");
                icon.DataBinding += delegate(object o, EventArgs e)
                {
                    icon.ImageUrl = StyleBot.ResolveImageUrl(node.ImageUrl);
                    icon.ToolTip = node.ImageToolTip;
                    icon.AlternateText = node.ImageAltText;
                };
            }

            HyperLink hLink = new HyperLink();
            hLink.CssClass = StyleBot.GetStyleClassString( 18 );
            hLink.Attributes.Add("tabindex", "-1");
            hLink.DataBinding += (o, e) =>
            {
                if (!string.IsNullOrEmpty(node.NavigateUrl))
                {
                    hLink.NavigateUrl = node.NavigateUrl;
                    hLink.Target = node.Target;

                }
                else
                {
                    hLink.NavigateUrl = "#";
                }
            };

            if (icon != null)
            {
                icon.CssClass = StyleBot.GetStyleClassString( 6 );
                // Unlike the header, the item icon sits in the div beside the link, not inside it.
                div.Controls.Add(icon);
            }
            hLink.Controls.Add(innerText);
            div.Controls.Add(hLink);
            container.Controls.Add(div);
        }

        #endregion //Build Templates

        #region ItemTemplate

        /// <summary>
        /// Returns the collection of <see cref="Infragistics.Web.UI.NavigationControls.ItemTemplate"/> objects. Templates are assigned using the <b>TemplateId</b> member of a 
        /// group or an explorer bar item.
        /// </summary>
        [PersistenceMode( PersistenceMode.InnerProperty )]
        [LocalizedDescription( "LD_P_Templates" )]
        [Browsable( false )]
        public ItemTemplateCollection Templates
        {
            get
            {
                return _tree.Templates;
            }
        }

        /// <summary>
        /// Finds a template among the Templates collection by id.
        /// </summary>
        public ItemTemplate FindTemplateById( string templateId )
        {
            // The first ID that matches exactly by ordinal comparison wins. Null is returned when
            // none matches.
            foreach ( ItemTemplate template in Templates )
                if ( template.TemplateID == templateId )
                    return template;
            return null;
        }

        /// <summary>
        /// A template used for the groups with no individual templates assigned.
        /// </summary>
        [PersistenceMode( PersistenceMode.InnerProperty )]
        [TemplateContainer( typeof( TemplateContainer ) )]
        [Browsable( false )]
        [Bindable( false )]
        [DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
        public virtual System.Web.UI.ITemplate ItemTemplate
        {
            get
            {
                return _tree.ItemTemplate;
            }
            set
            {
				_tree.ItemTemplate = value;
			}
        }

		#endregion //ItemTemplate

        #region ControlState

        /// <summary>
        /// Gets the ExplorerBar ControlState object.
        /// </summary>
        protected internal object ControlState
        {
            get { return _controlState; }
        }

        /// <summary>
        /// Interpretes the content of the saved ControlState 
        /// </summary>
        /// <param name="savedState"></param>
        protected override void LoadControlState( object savedState )
        {
            _controlState = savedState;
            // The layout is a Pair: the contents height Unit first, then a List of (group
            // FullAddress, height) Pairs, as SaveControlState writes.
            Pair state = (Pair)_controlState;
            if ( state != null )
            {
                // Set the main height
                if ( !( (Unit)state.First ).IsEmpty )
                {
                    this.GroupContentsHeight = (Unit)state.First;
                }

                // Set the heights of the groups
                List<Pair> groups = (List<Pair>)state.Second;
                foreach ( Pair groupState in groups )
                {
                    ExplorerBarGroup group = (ExplorerBarGroup)this.Groups.FindItemByAddress( (string)groupState.First );
                    // Saved addresses that no longer match a group are skipped.
                    if ( group != null )
                    {
                        group.GroupContentsHeight = (Unit)groupState.Second;
                    }
                }
            }
        }

        /// <summary>
        /// Saves all the user changes made on the client to the ControlState 
        /// </summary>
        /// <returns></returns>
        protected override object SaveControlState()
        {
            // Always returns a Pair, even when no group has a height. Groups with an empty height
            // are left out.
            Pair state = new Pair( this.GroupContentsHeight, new List<Pair>() );
            foreach ( ExplorerBarGroup group in this.Groups )
            {
                if ( !group.GroupContentsHeight.IsEmpty )
                {
                    ( (List<Pair>)state.Second ).Add( new Pair( group.FullAddress, group.GroupContentsHeight ) );
                }
            }
            return state;
        }

        #endregion // ControlState

        #region Resolving ImageUrl's

        internal string GetResolvedNormalImageUrl(Infragistics.Web.UI.Framework.ImageButton button)
        {
            // The button's own URL comes first. Next is the bare default name when there is no
            // style library, then the default resolved through it.
            if (!string.IsNullOrEmpty(button.ImageUrl))
            {
                return StyleBot.ResolveImageUrl(button.ImageUrl);
            }
            
            // We need to handle the case where there is no style library available
            if (StyleBot == null)
            {
                // Without a style library the default names are returned unresolved. Any other
                // button type fails the Trace.Assert, which is compiled in because the file
                // defines TRACE, and gets an empty URL.
                if (button is ExplorerBarExpandButton)
                    return _expandImageNormalDefault;
                else if (button is ExplorerBarCollapseButton)
                    return _collapseImageNormalDefault;
                else
                {
                    // cannot resolve image url, no library.
                    Trace.Assert(false, "Unknown image button.");
                    return string.Empty;
                }
            }
            
            if (button is ExplorerBarExpandButton)
            {
                return StyleBot.ResolveImageUrl(_expandImageNormalDefault);
            }
            else if (button is ExplorerBarCollapseButton)
            {
                return StyleBot.ResolveImageUrl(_collapseImageNormalDefault);
            }

            // cannot resolve image url
            Trace.Assert(false, "Unknown image button.");
            return string.Empty;
        }

        internal string GetResolvedHoverImageUrl(Infragistics.Web.UI.Framework.ImageButton button)
        {
            // The order is the same as for normal images, using the hover URL and the hover
            // defaults.
            if (!string.IsNullOrEmpty(button.HoverImageUrl))
            {
                return StyleBot.ResolveImageUrl(button.HoverImageUrl);
            }

            // We need to handle the case where there is no style library available
            if (StyleBot == null)
            {
                if (button is ExplorerBarExpandButton)
                    return _expandImageHoverDefault;
                else if (button is ExplorerBarCollapseButton)
                    return _collapseImageHoverDefault;
                else
                {
                    Trace.Assert(false, "Unknown image button.");
                    return string.Empty;
                }
            }

            if (button is ExplorerBarExpandButton)
            {
                return StyleBot.ResolveImageUrl(_expandImageHoverDefault);
            }
            else if (button is ExplorerBarCollapseButton)
            {
                return StyleBot.ResolveImageUrl(_collapseImageHoverDefault);
            }
            
            // cannot resolve the imageurl
            Trace.Assert(false, "Unknown image button.");
            return string.Empty;

        }

        #endregion // Resolving ImageUrl's

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        protected internal DataTreeBindingManager DataBindingManager
        {
            get
            {
                // The binding manager is the tree's, since the tree does the binding.
                return this.InternalTree.DataBindingManager;
            }
        }

        #region DataBind

        /// <summary>
        /// The server-side data binding implementation which 
        /// processes any Item/GroupBindings specified on the control and
        /// ultimately binds to the bound lists on the associated queues.
        /// </summary>	
        public override void DataBind()
        {
            //validate the datasource
            object ds = GetDataSource();
            if (ds == null)
            {
                // With no data source, binding is no longer requested, so no later attempt is
                // made.
                this.RequiresDataBinding = false;
                return;
            }
            if (this.DataBindings == null)
                return;

            // Groups are cleared before the tree binds, because the tree's NodeBound handler adds
            // every group and item again.
            this.Groups.Clear();

            InternalTree.DataBind();
        }

        #endregion //DataBind

        #endregion //Methods

        #region Events

        #region ItemClick

        /// <summary>
		/// Gets called when an explorer bar item gets clicked.
		/// </summary>
		[LocalizedCategory("LC_Data")]
        [LocalizedDescription("LD_WEB_E_ItemClick")]
		public event ExplorerBarItemClickEventHandler ItemClick
		{
			add
			{
				Events.AddHandler( ItemClickID, value );
			}
			remove
			{
				Events.RemoveHandler( ItemClickID, value );
			}
		}
		
		#region OnItemClick
		/// <summary>
		/// Called when the ItemClick event occurs.
		/// </summary>
		protected internal virtual void OnItemClick( ExplorerBarItemClickEventArgs e )
		{
			ExplorerBarItemClickEventHandler handler = Events[ ItemClickID ] as ExplorerBarItemClickEventHandler;
			if ( handler != null )
				handler( this, e );
		}
		#endregion //OnItemClick

		#endregion //ItemClick

		#region ItemSelected

		/// <summary>
		/// Gets called when an explorer bar item gets selected/unselected.
		/// </summary>
		[LocalizedCategory("LC_Data")]
        [LocalizedDescription("LD_WEB_E_ItemSelected")]
		public event ExplorerBarItemSelectedEventHandler ItemSelected
		{
			add
			{
				Events.AddHandler( ItemSelectedID, value );
			}
			remove
			{
				Events.RemoveHandler( ItemSelectedID, value );
			}
		}

		#region OnItemSelected
		/// <summary>
		/// Called when the ItemSelected event occurs.
		/// </summary>
		protected internal virtual void OnItemSelected( ExplorerBarItemSelectedEventArgs e )
		{
			ExplorerBarItemSelectedEventHandler handler = Events[ ItemSelectedID ] as ExplorerBarItemSelectedEventHandler;
			if ( handler != null )
				handler( this, e );
		}
		#endregion //OnItemSelected

		#endregion //ItemSelected

		#region GroupBound

		/// <summary>
		/// Gets called when a group gets fully constructed from data-source.
		/// </summary>
		[LocalizedCategory("LC_Data")]
        [LocalizedDescription("LD_WEB_E_GroupBound")]
		public event ExplorerBarGroupEventHandler GroupBound
		{
			add
			{
				Events.AddHandler( GroupBoundID, value );
			}
			remove
			{
				Events.RemoveHandler( GroupBoundID, value );
			}
		}

		#region OnGroupBound
		/// <summary>
		/// Called when the GroupBound event occurs.
		/// </summary>
		protected internal virtual void OnGroupBound( ExplorerBarGroupEventArgs e )
		{
			ExplorerBarGroupEventHandler handler = Events[ GroupBoundID ] as ExplorerBarGroupEventHandler;
			if ( handler != null )
				handler( this, e );
		}
		#endregion //OnGroupBound

		#endregion //GroupBound

		#region ItemBound

		/// <summary>
		/// Gets called when an explorer bar item gets fully constructed from data-source.
		/// </summary>
		[LocalizedCategory("LC_Data")]
        [LocalizedDescription("LD_WEB_E_ItemBound")]
		public event ExplorerBarItemEventHandler ItemBound
		{
			add
			{
				Events.AddHandler( ItemBoundID, value );
			}
			remove
			{
				Events.RemoveHandler( ItemBoundID, value );
			}
		}

		#region OnItemBound
		/// <summary>
		/// Called when the ItemBound event occurs.
		/// </summary>
		protected internal virtual void OnItemBound( ExplorerBarItemEventArgs e )
		{
			ExplorerBarItemEventHandler handler = Events[ ItemBoundID ] as ExplorerBarItemEventHandler;
			if ( handler != null )
				handler( this, e );
		}
		#endregion //OnItemBound

		#endregion //ItemBound

        #region AutoPostBack

        /// <summary>
        /// Indicates whether there are AutoPostBackFlags to be stored within the ViewState
        /// </summary>
        /// <returns>True if there are any AutoPostBackFlags set to true, false otherwise</returns>
        [EditorBrowsable( EditorBrowsableState.Never )]
        protected bool ShouldSerializeAutoPostBackFlags()
        {
            // This is true only when the flags exist and at least one is set.
            return ( _autoPostBackFlags != null && !_autoPostBackFlags.IsEmpty );
        }

        /// <summary>
        /// Provides information about which events should cause an automatic postback to the server.  
        /// </summary>
        [LocalizedDescription("LD_EB_P_AutoPostBackFlags")]
        [LocalizedCategory("LC_Behavior")]
        [PersistenceMode( PersistenceMode.InnerProperty )]
        [DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
        [TypeConverter( typeof( ExpandableObjectConverter ) )]
        public ExplorerBarAutoPostBackFlags AutoPostBackFlags
        {
            get
            {
                if ( _autoPostBackFlags == null )
                {
                    _autoPostBackFlags = new ExplorerBarAutoPostBackFlags( this.IsTrackingViewState );
                    _autoPostBackFlags.Owner = this;
                    // The tree's click and selection postbacks are copied from the bar's flags
                    // when the flags object is created or assigned.
                    InternalTree.AutoPostBackFlags.NodeClick = _autoPostBackFlags.ItemClick;
                    InternalTree.AutoPostBackFlags.SelectionChanged = _autoPostBackFlags.ItemSelected;
                }
                return _autoPostBackFlags;
            }
            set
            {
                _autoPostBackFlags = value;
                _autoPostBackFlags.Owner = this;
                InternalTree.AutoPostBackFlags.NodeClick = _autoPostBackFlags.ItemClick;
                InternalTree.AutoPostBackFlags.SelectionChanged = _autoPostBackFlags.ItemSelected;
                
            }
        }

        #endregion //AutoPostBack

        #region Optimization
        internal protected override bool IsOptimizeCollectionsStateSupported
        {
            // This control opts in to the optimized storage of collection state.
            get { return true; }
        }
        #endregion//Optimization
        #endregion //Events
    }
}
