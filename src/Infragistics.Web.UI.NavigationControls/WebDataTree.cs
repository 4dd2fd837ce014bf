using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.Framework.Data;

namespace Infragistics.Web.UI.NavigationControls
{
	/// <summary>
	/// A tree of nodes, declared, added in code or bound to hierarchical data, rendered as nested lists.
	/// </summary>
	[ToolboxData("<{0}:WebDataTree runat=\"server\"></{0}:WebDataTree>")]
	[ParseChildren(true)]
	[PersistChildren(false)]
	[DefaultEvent("NodeClick")]
	[UltraLicense("WebDataTree")]
	[LicenseProvider(typeof(UltraLicenseProvider))]
	public class WebDataTree : NavControl, INamingContainer
	{
		#region Constants

		// Positional properties of the bot.
		internal const int SelectionTypeID = 1;
		/// <summary>
		/// The positional indices run from 1 to 15 with no gaps, and each must stay unique. Indices
		/// 13 and 14 are held by PropertyIds.EnableDropInsertion and PropertyIds.DragDropMode, so a
		/// new positional property needs 16 and PropertyCount must be raised to match.
		/// </summary>
		internal const int CheckBoxModeID = 2;
		internal const int EnableExpandOnClickID = 3;
		internal const int EnableHotTrackingID = 4;
		internal const int EnableConnectorLinesID = 5;
		internal const int EnableExpandImagesID = 6;
		internal const int AnimationDurationID = 7;
		internal const int AnimationEquationTypeID = 8;
		internal const int EnableSingleBranchExpandID = 9;
		internal const int SingleBranchExpandLevelID = 10;
		internal const int EnableAjaxID = 11;
		internal const int NodeIndentID = 12;
		/// <summary>
		/// ActiveNodeID takes 15 because 13 and 14 are already used by the public PropertyIds
		/// constants below.
		/// </summary>
		internal const int ActiveNodeID = 15;
		/// <summary>
		/// This is one past the highest positional index, 15. It must grow whenever an index is
		/// added.
		/// </summary>
		internal const int PropertyCount = 16;

		// Server-only properties.
		private const string InitialDataBindDepthID = "dt1";
		/// <summary>
		/// These string keys are kept apart from the numbered positional properties. Each key must
		/// stay unique among the server-only values.
		/// </summary>
		private const string InitialExpandDepthID = "dt2";
		private const string MaxDataBindDepthID = "dt3";
		private const string EnableRenderingTemplatesInTablesID = "dt4";

		// Events.
		private const string NodeBoundID = "NodeBound";
		private const string NodeClickID = "NodeClick";
		private const string SelectionChangedID = "SelectionChanged";
		private const string NodeExpandedID = "NodeExpanded";
		private const string NodeCollapsedID = "NodeCollapsed";
		private const string CheckBoxSelectionChangedID = "CheckBoxSelectionChanged";
		private const string NodeEditingTextChangedID = "NodeEditingTextChanged";
		private const string NodeDroppedID = "NodeDropped";

		#endregion

		#region PropertyIds

		/// <summary>
		/// The positional properties of the tree's bot named outside the tree.
		/// </summary>
		public class PropertyIds
		{
			/// <summary>Nodes can be dropped between nodes.</summary>
			public const int EnableDropInsertion = 13;
			/// <summary>The drag and drop mode.</summary>
			public const int DragDropMode = 14;
		}

		#endregion

		#region Members

		private DataTreeNodeSettings _nodeSettings;
		private DataTreeNodeEditing _nodeEditing;
		private DragDropSettings _dragDropSettings;
		private DataTreeAutoPostBackFlags _autoPostBackFlags;
		private DataTreeBindingCollection _dataBindings;
		private ItemTemplateCollection _templates;
		private ITemplate _itemTemplate;
		private RootItem _rootItem;
		private object _controlState;
		private Unit _nodeContentsHeight = Unit.Empty;
		private bool _isInternalControl;
		private bool _forceDataBinding;
		private bool _isInsideCallback;
		private bool _isInternalDataBinding;
		private string _callbackNodeAddress;
		internal string _explorerBarCss;

		#endregion

		#region Items

		/// <summary>
		/// Creates the collection of the children of a node, or of the root nodes.
		/// </summary>
		protected internal override HierarchicalObjectCollection CreateItemsCollection(HierarchicalUIObject parent)
		{
			// Root collections and child collections alike are bound to this tree through
			// ControlMain, whichever parent asked for them.
			DataTreeNodeCollection nodes = new DataTreeNodeCollection();
			nodes.ControlMain = this;
			return nodes;
		}

		/// <summary>
		/// Creates a node of the tree.
		/// </summary>
		protected internal override HierarchicalUIObject CreateItem()
		{
			// The node is attached to this tree as soon as it is created, before it joins any
			// collection.
			DataTreeNode node = new DataTreeNode();
			node.NavControl = this;
			return node;
		}

		/// <summary>
		/// This exposes the protected CreateItem to internal callers, so they get the same node
		/// type the tree builds for itself.
		/// </summary>
		internal IDataObject CallCreateItem()
		{
			return this.CreateItem();
		}

		/// <summary>
		/// Gets the root nodes.
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[LocalizedCategory("LC_Behavior")]
		public DataTreeNodeCollection Nodes
		{
			// The cast depends on Items being built by CreateItemsCollection, which only ever
			// returns a DataTreeNodeCollection.
			get { return (DataTreeNodeCollection)this.Items; }
		}

		/// <summary>
		/// Gets every node, parents before their children.
		/// </summary>
		[Browsable(false)]
		public ArrayList AllNodes
		{
			get { return this.AllItems; }
		}

		/// <summary>
		/// Gets the selected nodes.
		/// </summary>
		[Browsable(false)]
		public List<DataTreeNode> SelectedNodes
		{
			get
			{
				// A new list is built on every read by walking every node. With nothing selected
				// the list is empty, never null, and parents come before their children.
				List<DataTreeNode> nodes = new List<DataTreeNode>();
				foreach (DataTreeNode node in this.AllNodes)
				{
					if (node.Selected)
						nodes.Add(node);
				}
				return nodes;
			}
		}

		/// <summary>
		/// Gets the checked nodes.
		/// </summary>
		[Browsable(false)]
		public List<DataTreeNode> CheckedNodes
		{
			get
			{
				// A node counts only when its state is exactly Checked, and each read walks the
				// whole tree.
				List<DataTreeNode> nodes = new List<DataTreeNode>();
				foreach (DataTreeNode node in this.AllNodes)
				{
					if (node.CheckState == CheckBoxState.Checked)
						nodes.Add(node);
				}
				return nodes;
			}
		}

		/// <summary>
		/// Gets or sets the active node.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public DataTreeNode ActiveNode
		{
			// The bot stores the active node as its FullAddress, not as a reference, so every read
			// resolves it again. The result is null when nothing is stored or the address no
			// longer resolves to a DataTreeNode.
			get { return this.ResolveItem(this.RunBot.GetValue(ActiveNodeID, string.Empty)) as DataTreeNode; }
			// Assigning null stores null, which clears the active node.
			set { this.RunBot.SetValue(ActiveNodeID, value == null ? null : value.FullAddress); }
		}

		/// <summary>
		/// Makes the node active when the active node is hidden under it.
		/// </summary>
		internal void EnsureActiveVisible(DataTreeNode node)
		{
			// The walk starts at the active node's parent, so passing the active node itself
			// changes nothing. Only a strict ancestor takes over, so the active node never stays
			// inside a hidden branch.
			DataTreeNode active = this.ActiveNode;
			for (DataTreeNode parent = active == null ? null : active.ParentNode; parent != null; parent = parent.ParentNode)
			{
				if (parent == node)
				{
					this.ActiveNode = node;
					return;
				}
			}
		}

		#endregion

		#region Settings

		/// <summary>
		/// Gets the defaults of the nodes: CSS classes, images and link.
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[LocalizedCategory("LC_Appearance")]
		public DataTreeNodeSettings NodeSettings
		{
			get
			{
				// An object created after tracking has begun has to start tracking at once.
				// Otherwise changes made to it in this request would not reach view state.
				if (_nodeSettings == null)
				{
					_nodeSettings = new DataTreeNodeSettings();
					if (this.IsTrackingViewState)
						((IStateManager)_nodeSettings).TrackViewState();
				}
				return _nodeSettings;
			}
		}

		/// <summary>
		/// Gets the settings of the editing of the nodes' text.
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[LocalizedCategory("LC_Behavior")]
		public DataTreeNodeEditing NodeEditing
		{
			get
			{
				// Tracking starts at creation for the same reason as NodeSettings.
				if (_nodeEditing == null)
				{
					_nodeEditing = new DataTreeNodeEditing(this);
					if (this.IsTrackingViewState)
						((IStateManager)_nodeEditing).TrackViewState();
				}
				return _nodeEditing;
			}
		}

		/// <summary>
		/// Gets the settings of drag and drop.
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[LocalizedCategory("LC_Behavior")]
		public DragDropSettings DragDropSettings
		{
			get
			{
				if (_dragDropSettings == null)
					_dragDropSettings = new DragDropSettings(this);
				return _dragDropSettings;
			}
		}

		/// <summary>
		/// Gets which node actions post back and raise their server events.
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[LocalizedCategory("LC_Behavior")]
		public DataTreeAutoPostBackFlags AutoPostBackFlags
		{
			get
			{
				// The tracking state is passed in at creation, so flags made late in the lifecycle
				// still record their changes.
				if (_autoPostBackFlags == null)
					_autoPostBackFlags = new DataTreeAutoPostBackFlags(this.IsTrackingViewState);
				return _autoPostBackFlags;
			}
		}

		/// <summary>
		/// Gets or sets how many nodes can be selected.
		/// </summary>
		[DefaultValue(NodeSelectionTypes.None)]
		[LocalizedCategory("LC_Behavior")]
		public NodeSelectionTypes SelectionType
		{
			get { return this.RunBot.GetValue(SelectionTypeID, NodeSelectionTypes.None); }
			// Enums are stored as ints. The getter's typed default gives back the enum type.
			set { this.RunBot.SetValue(SelectionTypeID, (int)value); }
		}

		/// <summary>
		/// Gets or sets whether the nodes show check boxes.
		/// </summary>
		[DefaultValue(CheckBoxMode.Off)]
		[LocalizedCategory("LC_Behavior")]
		public CheckBoxMode CheckBoxMode
		{
			get { return this.RunBot.GetValue(CheckBoxModeID, CheckBoxMode.Off); }
			set { this.RunBot.SetValue(CheckBoxModeID, (int)value); }
		}

		/// <summary>
		/// Gets or sets whether a click on a node expands or collapses it.
		/// </summary>
		[DefaultValue(false)]
		[LocalizedCategory("LC_Behavior")]
		public bool EnableExpandOnClick
		{
			get { return this.RunBot.GetValue(EnableExpandOnClickID, false); }
			set { this.RunBot.SetValue(EnableExpandOnClickID, value); }
		}

		/// <summary>
		/// Gets or sets whether nodes change their look under the mouse.
		/// </summary>
		[DefaultValue(true)]
		[LocalizedCategory("LC_Appearance")]
		public bool EnableHotTracking
		{
			get { return this.RunBot.GetValue(EnableHotTrackingID, true); }
			set { this.RunBot.SetValue(EnableHotTrackingID, value); }
		}

		/// <summary>
		/// Gets or sets whether lines connect the nodes.
		/// </summary>
		[DefaultValue(false)]
		[LocalizedCategory("LC_Appearance")]
		public bool EnableConnectorLines
		{
			get { return this.RunBot.GetValue(EnableConnectorLinesID, false); }
			set { this.RunBot.SetValue(EnableConnectorLinesID, value); }
		}

		/// <summary>
		/// Gets or sets whether parent nodes show an expand or collapse image.
		/// </summary>
		[DefaultValue(true)]
		[LocalizedCategory("LC_Appearance")]
		public bool EnableExpandImages
		{
			get { return this.RunBot.GetValue(EnableExpandImagesID, true); }
			set { this.RunBot.SetValue(EnableExpandImagesID, value); }
		}

		/// <summary>
		/// Gets or sets the duration of the expand animation, in milliseconds.
		/// </summary>
		[DefaultValue(200)]
		[LocalizedCategory("LC_Appearance")]
		public int AnimationDuration
		{
			get { return this.RunBot.GetValue(AnimationDurationID, 200); }
			set { this.RunBot.SetValue(AnimationDurationID, value); }
		}

		/// <summary>
		/// Gets or sets the easing of the expand animation.
		/// </summary>
		[DefaultValue(AnimationEquationTypes.EaseInOut)]
		[LocalizedCategory("LC_Appearance")]
		public AnimationEquationTypes AnimationEquationType
		{
			get { return this.RunBot.GetValue(AnimationEquationTypeID, AnimationEquationTypes.EaseInOut); }
			set { this.RunBot.SetValue(AnimationEquationTypeID, (int)value); }
		}

		/// <summary>
		/// Gets or sets whether expanding a node collapses its siblings.
		/// </summary>
		[DefaultValue(false)]
		[LocalizedCategory("LC_Behavior")]
		public bool EnableSingleBranchExpand
		{
			get { return this.RunBot.GetValue(EnableSingleBranchExpandID, false); }
			set { this.RunBot.SetValue(EnableSingleBranchExpandID, value); }
		}

		/// <summary>
		/// Gets or sets the deepest level single-branch expand applies to; -1 for all levels.
		/// </summary>
		[DefaultValue(-1)]
		[LocalizedCategory("LC_Behavior")]
		public int SingleBranchExpandLevel
		{
			// -1 means single-branch expand applies at every level. WebExplorerBar sets 0 to limit
			// it to the groups.
			get { return this.RunBot.GetValue(SingleBranchExpandLevelID, -1); }
			set { this.RunBot.SetValue(SingleBranchExpandLevelID, value); }
		}

		/// <summary>
		/// Gets or sets the indent of a level of nodes.
		/// </summary>
		[DefaultValue(typeof(Unit), "")]
		[LocalizedCategory("LC_Appearance")]
		public Unit NodeIndent
		{
			// An empty Unit is what reads back when nothing is stored.
			get { return this.RunBot.GetValue(NodeIndentID, Unit.Empty, false); }
			// An empty Unit clears the stored value instead of storing an empty string. The
			// invariant culture keeps a value such as 1.5em written and parsed the same under any
			// thread culture.
			set { this.RunBot.SetValue(NodeIndentID, value.IsEmpty ? null : value.ToString(System.Globalization.CultureInfo.InvariantCulture)); }
		}

		/// <summary>
		/// Gets or sets the height of the contents of the parent nodes (the explorer bar's group contents).
		/// </summary>
		internal Unit NodeContentsHeight
		{
			// This is a plain field, not a bot value, so the tree does not persist it.
			// WebExplorerBar restores it from its own control state.
			get { return _nodeContentsHeight; }
			set { _nodeContentsHeight = value; }
		}

		/// <summary>
		/// Gets or sets whether templates render inside tables.
		/// </summary>
		[DefaultValue(true)]
		[LocalizedCategory("LC_Appearance")]
		public bool EnableRenderingTemplatesInTables
		{
			// This is stored under the server-only key "dt4", not at a positional index.
			get { return this.RunBot.GetValue(EnableRenderingTemplatesInTablesID, true); }
			set { this.RunBot.SetValue(EnableRenderingTemplatesInTablesID, value); }
		}

		/// <summary>
		/// Gets or sets whether the tree is the inner tree of another control.
		/// </summary>
		internal bool IsInternalControl
		{
			get { return _isInternalControl; }
			set { _isInternalControl = value; }
		}

		/// <summary>
		/// Gets the style bot of the tree.
		/// </summary>
		internal StyleBot TreeStyleBot
		{
			get { return this.RunBot.StyleBot; }
		}

		#endregion

		#region Templates

		/// <summary>
		/// Gets the templates the nodes name by TemplateId.
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Browsable(false)]
		public ItemTemplateCollection Templates
		{
			get
			{
				if (_templates == null)
					_templates = new ItemTemplateCollection(this);
				return _templates;
			}
		}

		/// <summary>
		/// Gets or sets the template of the nodes that have none of their own.
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[TemplateContainer(typeof(TemplateContainer))]
		[Browsable(false)]
		public ITemplate ItemTemplate
		{
			get { return _itemTemplate; }
			set { _itemTemplate = value; }
		}

		/// <summary>
		/// Returns the template of the node: the one its TemplateId names, its own, else the tree's ItemTemplate.
		/// </summary>
		internal ITemplate ResolveTemplate(NavItem node)
		{
			// An empty TemplateId skips the lookup. A TemplateId that names no template, or a
			// template with no content, falls through to the node's own template.
			if (node.TemplateId.Length > 0)
			{
				ItemTemplate template = this.Templates[node.TemplateId];
				if (template != null && template.Template != null)
					return template.Template;
			}
			// The tree-wide ItemTemplate is the last resort, so the result is null when none of
			// the three is set.
			return node.Template ?? _itemTemplate;
		}

		/// <summary>
		/// Instantiates the templates of the nodes.
		/// </summary>
		public override void EnsureTemplates()
		{
			foreach (DataTreeNode node in this.AllNodes)
			{
				// The old instance is cleared before a fresh one is made, so a template never
				// renders twice. This runs for every node on each PreRender.
				node.ClearTemplate();
				node.EnsureTemplate();
			}
		}

		#endregion

		#region Data binding

		/// <summary>
		/// Creates the manager that binds the nodes.
		/// </summary>
		protected override DataBindingManager CreateDataBindingManager(WebControl control)
		{
			return new DataTreeBindingManager(control);
		}

		/// <summary>
		/// Gets the manager that binds the nodes.
		/// </summary>
		protected internal new DataTreeBindingManager DataBindingManager
		{
			// This is never null here, because CreateDataBindingManager always returns a
			// DataTreeBindingManager.
			get { return base.DataBindingManager as DataTreeBindingManager; }
		}

		/// <summary>
		/// Gets the bindings of the levels and data members; an ExplorerBarItemBinding added gives its DataTreeNodeBinding.
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[LocalizedCategory("LC_Data")]
		public override DataBindingCollection DataBindings
		{
			get
			{
				if (_dataBindings == null)
					_dataBindings = new DataTreeBindingCollection();
				return _dataBindings;
			}
		}

		/// <summary>
		/// Gets or sets how many levels are bound at first; -1 for all.
		/// </summary>
		[DefaultValue(-1)]
		[LocalizedCategory("LC_Data")]
		public int InitialDataBindDepth
		{
			get { return this.RunBot.GetValue(InitialDataBindDepthID, -1); }
			set { this.RunBot.SetValue(InitialDataBindDepthID, value); }
		}

		/// <summary>
		/// Gets or sets how many levels of bound nodes are expanded at first.
		/// </summary>
		[DefaultValue(0)]
		[LocalizedCategory("LC_Data")]
		public int InitialExpandDepth
		{
			get { return this.RunBot.GetValue(InitialExpandDepthID, 0); }
			set { this.RunBot.SetValue(InitialExpandDepthID, value); }
		}

		/// <summary>
		/// Gets or sets the deepest level of bound nodes; -1 for all.
		/// </summary>
		[DefaultValue(-1)]
		[LocalizedCategory("LC_Data")]
		public int MaxDataBindDepth
		{
			get { return this.RunBot.GetValue(MaxDataBindDepthID, -1); }
			set { this.RunBot.SetValue(MaxDataBindDepthID, value); }
		}

		/// <summary>
		/// Gets or sets whether children are loaded on demand by callbacks.
		/// </summary>
		[DefaultValue(false)]
		[LocalizedCategory("LC_Behavior")]
		public bool EnableAjax
		{
			get { return this.RunBot.GetValue(EnableAjaxID, false); }
			set { this.RunBot.SetValue(EnableAjaxID, value); }
		}

		/// <summary>
		/// Gets whether the tree has been bound.
		/// </summary>
		[Browsable(false)]
		public bool IsDataBound
		{
			get { return this.ViewState["_!DataBound"] != null; }
		}

		internal bool ForceDataBinding
		{
			get { return _forceDataBinding; }
		}

		/// <summary>
		/// Gets whether the tree answers a callback.
		/// </summary>
		[Browsable(false)]
		public bool IsInsideCallback
		{
			get { return _isInsideCallback; }
		}

		internal bool IsInternalDataBinding
		{
			get { return _isInternalDataBinding; }
		}

		internal string CallbackNodeAddress
		{
			get { return _callbackNodeAddress; }
		}

		internal RootItem RootItem
		{
			get
			{
				if (_rootItem == null)
					_rootItem = new RootItem();
				return _rootItem;
			}
		}

		/// <summary>
		/// Gets whether the tree and all its parents keep view state.
		/// </summary>
		internal bool EnableViewStateInternal
		{
			get
			{
				// View state counts as enabled only when this control and every parent up the
				// chain enable it.
				for (Control control = this; control != null; control = control.Parent)
				{
					if (!control.EnableViewState)
						return false;
				}
				return true;
			}
		}

		/// <summary>
		/// Removes the bound nodes, except while children are bound in a callback.
		/// </summary>
		protected override void ClearDataItems()
		{
			// During a callback, children are added to nodes that already exist, so clearing the
			// roots would drop the tree being expanded.
			if (!_isInsideCallback)
				this.Nodes.Clear();
		}

		/// <summary>
		/// Raises NodeBound.
		/// </summary>
		protected internal virtual void OnNodeBound(DataTreeNodeEventArgs e)
		{
			DataTreeNodeEventHandler handler = this.Events[NodeBoundID] as DataTreeNodeEventHandler;
			if (handler != null)
				handler(this, e);
		}

		#endregion

		#region Events

		/// <summary>Occurs when a node has been bound.</summary>
		public event DataTreeNodeEventHandler NodeBound
		{
			add { this.Events.AddHandler(NodeBoundID, value); }
			remove { this.Events.RemoveHandler(NodeBoundID, value); }
		}

		/// <summary>Occurs when a node was clicked.</summary>
		public event DataTreeNodeClickEventHandler NodeClick
		{
			add { this.Events.AddHandler(NodeClickID, value); }
			remove { this.Events.RemoveHandler(NodeClickID, value); }
		}

		/// <summary>Occurs when the selected nodes changed.</summary>
		public event DataTreeSelectionEventHandler SelectionChanged
		{
			add { this.Events.AddHandler(SelectionChangedID, value); }
			remove { this.Events.RemoveHandler(SelectionChangedID, value); }
		}

		/// <summary>Occurs when a node was expanded.</summary>
		public event DataTreeNodeEventHandler NodeExpanded
		{
			add { this.Events.AddHandler(NodeExpandedID, value); }
			remove { this.Events.RemoveHandler(NodeExpandedID, value); }
		}

		/// <summary>Occurs when a node was collapsed.</summary>
		public event DataTreeNodeEventHandler NodeCollapsed
		{
			add { this.Events.AddHandler(NodeCollapsedID, value); }
			remove { this.Events.RemoveHandler(NodeCollapsedID, value); }
		}

		/// <summary>Occurs when the checked nodes changed.</summary>
		public event DataTreeCheckBoxSelectionEventHandler CheckBoxSelectionChanged
		{
			add { this.Events.AddHandler(CheckBoxSelectionChangedID, value); }
			remove { this.Events.RemoveHandler(CheckBoxSelectionChangedID, value); }
		}

		/// <summary>Occurs when the text of a node was edited.</summary>
		public event DataTreeNodeEventHandler NodeEditingTextChanged
		{
			add { this.Events.AddHandler(NodeEditingTextChangedID, value); }
			remove { this.Events.RemoveHandler(NodeEditingTextChangedID, value); }
		}

		/// <summary>Occurs when nodes were dropped.</summary>
		public event DataTreeNodeDroppedEventHandler NodeDropped
		{
			add { this.Events.AddHandler(NodeDroppedID, value); }
			remove { this.Events.RemoveHandler(NodeDroppedID, value); }
		}

		/// <summary>Raises NodeClick.</summary>
		protected internal virtual void OnNodeClick(DataTreeNodeClickEventArgs e)
		{
			DataTreeNodeClickEventHandler handler = this.Events[NodeClickID] as DataTreeNodeClickEventHandler;
			if (handler != null)
				handler(this, e);
		}

		/// <summary>Raises SelectionChanged.</summary>
		protected internal virtual void OnSelectionChanged(DataTreeSelectionEventArgs e)
		{
			DataTreeSelectionEventHandler handler = this.Events[SelectionChangedID] as DataTreeSelectionEventHandler;
			if (handler != null)
				handler(this, e);
		}

		/// <summary>Raises NodeExpanded.</summary>
		protected internal virtual void OnNodeExpanded(DataTreeNodeEventArgs e)
		{
			DataTreeNodeEventHandler handler = this.Events[NodeExpandedID] as DataTreeNodeEventHandler;
			if (handler != null)
				handler(this, e);
		}

		/// <summary>Raises NodeCollapsed.</summary>
		protected internal virtual void OnNodeCollapsed(DataTreeNodeEventArgs e)
		{
			DataTreeNodeEventHandler handler = this.Events[NodeCollapsedID] as DataTreeNodeEventHandler;
			if (handler != null)
				handler(this, e);
		}

		/// <summary>Raises CheckBoxSelectionChanged.</summary>
		protected internal virtual void OnCheckBoxSelectionChanged(DataTreeCheckBoxSelectionEventArgs e)
		{
			DataTreeCheckBoxSelectionEventHandler handler = this.Events[CheckBoxSelectionChangedID] as DataTreeCheckBoxSelectionEventHandler;
			if (handler != null)
				handler(this, e);
		}

		/// <summary>Raises NodeEditingTextChanged.</summary>
		protected internal virtual void OnNodeEditingTextChanged(DataTreeNodeEventArgs e)
		{
			DataTreeNodeEventHandler handler = this.Events[NodeEditingTextChangedID] as DataTreeNodeEventHandler;
			if (handler != null)
				handler(this, e);
		}

		/// <summary>Raises NodeDropped.</summary>
		protected internal virtual void OnNodeDropped(DataTreeNodeDroppedEventArgs e)
		{
			DataTreeNodeDroppedEventHandler handler = this.Events[NodeDroppedID] as DataTreeNodeDroppedEventHandler;
			if (handler != null)
				handler(this, e);
		}

		#endregion

		#region Drag and drop

		/// <summary>
		/// Moves or copies the nodes to the destination: into it, or before or after it.
		/// </summary>
		internal void DropNodes(List<DataTreeNode> sourceNodes, DataTreeNode destNode, DragDropEffect effect, DragDropPoint point)
		{
			// This counts the nodes already placed after the destination, so a multi-node After
			// drop keeps the source order.
			int insertedAfter = 0;
			foreach (DataTreeNode source in sourceNodes)
			{
				DataTreeNode node = source;
				// A copy inserts a clone and leaves the source in place. A move detaches the
				// source first, so destNode.Index below already reflects the removal when the
				// source was an earlier sibling.
				if (effect == DragDropEffect.Copy)
					node = source.Clone(true);
				else
					node.Remove();
				// On drops into the destination's children. Before and After drop among its
				// siblings, which are the root collection when the destination has no parent.
				DataTreeNodeCollection target = point == DragDropPoint.On ? destNode.Nodes
					: (destNode.ParentNode == null ? this.Nodes : destNode.ParentNode.Nodes);
				if (point == DragDropPoint.On)
					target.Add(node);
				else
					target.Insert(destNode.Index + (point == DragDropPoint.After ? 1 + insertedAfter++ : 0), node);
			}
			// The destination is expanded once, after all nodes are in place, and only for drops
			// onto it.
			if (point == DragDropPoint.On && this.DragDropSettings.EnableExpandOnDrop)
				destNode.Expanded = true;
		}

		#endregion

		#region Framework overrides

		/// <summary>Creates the bot of the tree.</summary>
		protected override RunBot CreateRunBot()
		{
			return new DataTreeBot(this);
		}

		/// <summary>Creates the renderer of the tree.</summary>
		protected override RendererBase CreateRenderer()
		{
			return new DataTreeRenderer();
		}

		/// <summary>Creates the client events of the tree.</summary>
		protected override ClientEventsBase CreateClientEvents()
		{
			return new DataTreeClientEvents(this, this.IsTrackingViewState);
		}

		/// <summary>
		/// Registers the control state: the expanded nodes, which load-on-demand binding reads.
		/// </summary>
		protected override void OnInit(EventArgs e)
		{
			base.OnInit(e);
			// Registering makes ASP.NET call LoadControlState and SaveControlState even when view
			// state is turned off.
			this.Page.RegisterRequiresControlState(this);
		}

		/// <summary>
		/// Binds when needed, then instantiates the templates of the nodes.
		/// </summary>
		protected override void OnPreRender(EventArgs e)
		{
			base.OnPreRender(e);
			// Templates are built after base.OnPreRender has run any pending binding, so bound
			// nodes receive templates as well.
			this.EnsureTemplates();
		}

		/// <summary>
		/// Gets the saved control state: a Pair of the list of (address, expanded) pairs.
		/// </summary>
		protected internal object ControlState
		{
			get { return _controlState; }
		}

		/// <summary>Loads the control state.</summary>
		protected override void LoadControlState(object savedState)
		{
			_controlState = savedState;
		}

		/// <summary>Saves the expanded state of the nodes.</summary>
		protected override object SaveControlState()
		{
			// Only expanded nodes are written, as (FullAddress, true). A collapsed node is
			// recorded by its absence.
			List<Pair> nodes = new List<Pair>();
			foreach (DataTreeNode node in this.AllNodes)
			{
				if (node.Expanded)
					nodes.Add(new Pair(node.FullAddress, true));
			}
			// The second half of the Pair is always null.
			_controlState = new Pair(nodes, null);
			return _controlState;
		}

		/// <summary>Tracks the nodes and settings.</summary>
		protected override void TrackViewState()
		{
			base.TrackViewState();
			((IStateManager)this.NodeSettings).TrackViewState();
			if (_nodeEditing != null)
				((IStateManager)_nodeEditing).TrackViewState();
			if (_autoPostBackFlags != null)
				((IStateManager)_autoPostBackFlags).TrackViewState();
		}

		/// <summary>Saves the nodes and settings.</summary>
		protected override object SaveAdditionalViewState()
		{
			// The slot order 0 to 3 is a contract with LoadAdditionalViewState and must stay in
			// step with it.
			object[] state = new object[]
			{
				base.SaveAdditionalViewState(),
				_nodeSettings == null ? null : ((IStateManager)_nodeSettings).SaveViewState(),
				_nodeEditing == null ? null : ((IStateManager)_nodeEditing).SaveViewState(),
				_autoPostBackFlags == null ? null : ((IStateManager)_autoPostBackFlags).SaveViewState()
			};
			// When every slot is null, null is returned so nothing is stored for this control.
			foreach (object part in state)
			{
				if (part != null)
					return state;
			}
			return null;
		}

		/// <summary>Loads the nodes and settings.</summary>
		protected override void LoadAdditionalViewState(object savedState)
		{
			object[] state = (object[])savedState;
			base.LoadAdditionalViewState(state[0]);
			// The properties are used rather than the fields, because the fields may not exist yet
			// at load time.
			if (state[1] != null)
				((IStateManager)this.NodeSettings).LoadViewState(state[1]);
			if (state[2] != null)
				((IStateManager)this.NodeEditing).LoadViewState(state[2]);
			if (state[3] != null)
				((IStateManager)this.AutoPostBackFlags).LoadViewState(state[3]);
		}

		/// <summary>Applies a posted state that waited, then raises the queued node events.</summary>
		protected override void RaisePostDataChangedEvent()
		{
			this.RunBot.HandleRaisePostDataChangedEvent();
		}

		#endregion

		#region DataTreeBindingCollection

		/// <summary>
		/// The bindings of the tree: an ExplorerBarItemBinding stands for the DataTreeNodeBinding it wraps, with its Depth.
		/// </summary>
		private class DataTreeBindingCollection : DataBindingCollection
		{
			/// <summary>
			/// An explorer bar binding is stored as its DataTreeNodeBinding, so the tree's binding
			/// manager sees only tree bindings.
			/// </summary>
			public override void Add(DataBinding binding)
			{
				base.Add(Unwrap(binding));
			}

			public override void Remove(DataBinding binding)
			{
				// Remove unwraps the same way, so it looks for the binding that Add stored.
				base.Remove(Unwrap(binding));
			}

			private static DataBinding Unwrap(DataBinding binding)
			{
				ExplorerBarItemBinding wrapper = binding as ExplorerBarItemBinding;
				if (wrapper == null)
					return binding;
				// The Depth of the wrapper is copied onto the inner binding, so the inner binding
				// applies at the level the wrapper was given.
				DataTreeNodeBinding inner = (DataTreeNodeBinding)wrapper;
				inner.Depth = wrapper.Depth;
				return inner;
			}
		}

		#endregion
	}
}
