/*
 * Models one node of a WebDataTree: its CSS classes, its expand, select, check and drag-and-drop
 * state, its place among its siblings, and its child collection. Most values live in indexed value
 * slots read and written through GetValue and SetValue. Selected, Draggable and Droppable go
 * through ClientUIFlags, and EnsureFlags writes them out again. The Expanded setter consults the
 * owning tree, so single-branch expansion and keeping the active node visible only take effect
 * once the node is attached to a WebDataTree. Remove, Clone and the CheckBox getter read
 * ParentNode, ControlMain or NavControl, which must be wired before they are called.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.Framework.Data;
using Infragistics.Web.UI.Framework.Transactions;

namespace Infragistics.Web.UI.NavigationControls
{
	public class DataTreeNode : NavItem, INamingContainer
	{
        #region private members
        /// <summary>
        /// Created lazily by the CheckBox getter and null until then, so the CheckState setter only
        /// pushes into it once it exists.
        /// </summary>
        private ImageCheckBox _checkBox;
        private bool _isUserDefinedTemplate;
        private Unit _nodeContentsHeight = Unit.Empty;
	    #endregion private members

        #region constructor(s)
		public DataTreeNode()
			: base()
		{
		}
        #endregion constructor(s)

        #region public properties
        /// <summary>
		/// The CSS class could be used to define your own styling of the items
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue("")]
		[LocalizedDescription("LD_DTN_P_CssClass")]
		public string CssClass
		{
			get
			{
				// Uses slot 13 with an empty-string fallback that matches the DefaultValue
				// attribute; the other CSS class properties below use slots 14 through 17 the same
				// way.
				return GetValue<string>(13, String.Empty);
			}
			set 
			{
				SetValue<string>(13, value); 
			}
		}


		/// <summary>
		/// The Selected CSS class could be used to define your own styling of the selected item
		/// </summary>
		[DefaultValue("")]
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_DTN_P_SelectedCssClass")]
		public string SelectedCssClass
		{
			get
			{
				return GetValue<string>(14, String.Empty);
			}
			set 
			{
				SetValue<string>(14, value); 
			}
		}

		/// <summary>
		/// The Active CSS class could be used to define your own styling of the active item
		/// </summary>
		[DefaultValue("")]
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_DTN_P_ActiveCssClass")]
		public string ActiveCssClass
		{
			get
			{
				return GetValue(15, String.Empty);
			}
			set 
			{
				SetValue(15, value); 
			}
		}
		
		/// <summary>
		/// The Hover CSS class could be used to define your own styling of the item when hovered
		/// </summary>
		[DefaultValue("")]
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_DTN_P_HoverCssClass")]
		public string HoverCssClass
		{
			get
			{
				return GetValue(16, String.Empty);
			}
			set 
			{
				SetValue(16, value); 
			}
		}

		/// <summary>
		/// The Disabled CSS class could be used to define your own styling of a disabled item
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue("")]
		[LocalizedDescription("LD_DTN_P_DisabledCssClass")]
		public string DisabledCssClass
		{
			get
			{
				return GetValue(17, String.Empty);
			}
			set 
			{
				SetValue(17, value); 
			}
		}

		/// <summary>
		/// Indicates whether the node is expanded.
		/// </summary>
		[DefaultValue(false)]
		[LocalizedDescription("LD_DTN_P_Expanded")]
		[LocalizedCategory("LC_Behavior")]
		public bool Expanded
		{
			get
			{
				return GetValue<bool>(9, false);
			}
			set 
			{
				// The value is stored before the tree is consulted, so a node that is not attached
				// to a tree still keeps its state.
				SetValue<bool>(9, value); 

				if ( DataTree == null )
					return;
				// When single-branch expansion is on, expanding a node collapses every other node
				// in its own sibling collection, as long as its level is within
				// SingleBranchExpandLevel; -1 means every level. Example: with the limit at 1,
				// expanding a level-2 node leaves its siblings untouched.
				if ( DataTree.EnableSingleBranchExpand && value)
				{					
					if (DataTree.SingleBranchExpandLevel == -1 || Level <= DataTree.SingleBranchExpandLevel)
					{
						// A root-level node has no ParentNode, so its siblings are taken from the
						// tree's Nodes.
						DataTreeNodeCollection coll = (ParentNode == null) ? DataTree.Nodes : ParentNode.Nodes;
						foreach (DataTreeNode node in coll)
						{
							if (node != this)
							{
								// This goes through the same setter, so each collapsed sibling
								// also runs the EnsureActiveVisible call for itself.
								node.Expanded = false;
							}
						}
					}
				}
				if (value == false )
				{
					// Every collapse, whether set directly or caused by a sibling expanding, asks
					// the tree to keep the active node visible relative to this node.
					DataTree.EnsureActiveVisible( this);
				}
			}			
		}

		/// <summary>
		/// Indicates if the <see cref="DataTreeNode"/> is selected.
		/// </summary>
		[LocalizedDescription("LD_DTN_P_Selected")]
		[DefaultValue(false)]
		[LocalizedCategory("LC_Data")]
		public bool Selected
		{
			get
			{
				return GetValue<bool>(ClientUIFlags.Selected, false, ClientUIFlagType.Boolean);
			}
			set
			{
				// Returning early on an equal value skips writing the flag when nothing changed;
				// the getter reads it as a Boolean client flag that defaults to false.
				if ( this.Selected == value )
					return;

				SetValue<bool>(ClientUIFlags.Selected, value);
			}
		}

		[LocalizedDescription("LD_DTN_P_CheckState")]
		[DefaultValue(CheckBoxState.Unchecked)]
		[LocalizedCategory("LC_Data")]
		public CheckBoxState CheckState
		{
			get 
			{ 
				return GetValue<CheckBoxState>(18, CheckBoxState.Unchecked); 
			}
			set 
			{ 
				SetValue<CheckBoxState>(18, value); 

                // Keeps an existing checkbox in step with the new state; if none exists yet, the
                // CheckBox getter copies CheckState when it creates one.
                if (_checkBox != null)
                {
                    _checkBox.State = value;
                }
			}
		}

		/// <summary>
		/// Whoever this item shoud be editable or not
		/// </summary>
		[LocalizedDescription("LD_DTN_P_Editable")]
		[DefaultValue(DataTreeNodeEditableProps.Auto)]
		[LocalizedCategory("LC_Behavior")]
		public DataTreeNodeEditableProps Editable
		{
			get
			{
				return GetValue<DataTreeNodeEditableProps>(12, DataTreeNodeEditableProps.Auto);
			}
			set
			{
				SetValue<DataTreeNodeEditableProps>(12, value);
			}
		}

        /// <summary>
        /// Indicates if the <see cref="DataTreeNode"/> behaves as a draggable element
        /// </summary>
        [LocalizedCategory("LC_Behavior")]
        [LocalizedDescription("LD_DTN_P_Draggable")]
        [DefaultValue(true)]
        public bool Draggable
        {
            get
            {
                return GetValue<bool>(ClientUIFlags.Draggable, true, ClientUIFlagType.DefaultableBoolean);
            }

            set
            {
                // The value is stored as a DefaultableBoolean rather than a bool, an unset flag
                // reads as true, and an equal value returns without writing.
                if (this.Draggable == value)
                    return;

                SetValue(ClientUIFlags.Draggable, value ? DefaultableBoolean.True : DefaultableBoolean.False);
            }
        }

        /// <summary>
        /// Indicates if items could be dropped on this tree node item.
        /// </summary>
        [LocalizedDescription("LD_DTN_P_Droppable")]
        [DefaultValue(true)]
        [LocalizedCategory("LC_Behavior")]
        public bool Droppable 
        {
            get
            {
                return GetValue<bool>(ClientUIFlags.Droppable, true, ClientUIFlagType.DefaultableBoolean);
            }

            set
            {
                // Follows the same pattern as Draggable: DefaultableBoolean storage with true as
                // the fallback.
                if (this.Droppable == value)
                    return;

                SetValue(ClientUIFlags.Droppable, value ? DefaultableBoolean.True : DefaultableBoolean.False);
            }

        }
        #endregion public properities

        #region public methods
        /// <summary>
		/// Expands all child tree nodes for this node
		/// </summary>
		public void ExpandChildren( )
		{
			// Works depth-first, expanding this node before its children. When single-branch
			// expansion applies at a child's level, each child that expands collapses the ones
			// before it, so only the last child of such a collection stays expanded.
			this.Expanded = true;

			foreach ( DataTreeNode node in this.Nodes )
				node.ExpandChildren();
		}

		/// <summary>
		/// Expands all the non-child nodes.
		/// </summary>
		public void ExpandAnscestors( )
		{
			// Walks up one parent at a time, and a root-level node changes nothing. Each ancestor
			// goes through the Expanded setter, so single-branch rules may collapse that
			// ancestor's siblings.
			if ( this.ParentNode != null ) 
			{
				this.ParentNode.Expanded = true;
				this.ParentNode.ExpandAnscestors();
			}
		}
		
		/// <summary>
		/// Collapses all of the child nodes.
		/// </summary>
		public void CollapseChildren()
		{
			// Collapses this node and then every descendant; each assignment also runs the
			// EnsureActiveVisible call in the Expanded setter.
			this.Expanded = false;

			foreach ( DataTreeNode node in this.Nodes )
				node.CollapseChildren();
		}

		/// <summary>
		/// Collapses all non-child nodes.
		/// </summary>
		public void CollapseAncestors()
		{
			if ( this.ParentNode != null )
			{
				// Collapses ancestors nearest first, up to the root level.
				this.ParentNode.Expanded = false;

				this.ParentNode.CollapseAncestors();
			}
		}
        /// <summary>
		/// Removes the <see cref="DataTreeNode"/> from its parent <see cref="DataTreeNodeCollection"/>.
		/// </summary>
        public void Remove()
        {
            if (this.ParentNode != null)
            {

                // The parent is held in a local because its remaining children are examined after
                // the removal.
                DataTreeNode parent = this.ParentNode;
                bool checkState = true;
                ParentNode.Nodes.Remove(this);
                // Tests whether every remaining sibling is in a state other than Unchecked.
                // Example: with children Checked and Unchecked, removing the Unchecked one leaves
                // only Checked, so the parent becomes Checked.
                for (int i = 0; i < parent.Nodes.Count; i++)
                {
                    if (parent.Nodes[i].CheckState == CheckBoxState.Unchecked)
                    {
                        checkState = false;
                        break;
                    }
                }
                // When no siblings remain, the parent's check state is left as it was.
                if (checkState && parent.Nodes.Count != 0)
                {
                    // When removing the last unchecked node, the parent node becomes checked
                    parent.CheckState = CheckBoxState.Checked;
                }
            }
            else
            {
                // A root-level node belongs to the tree's own Nodes, reached through ControlMain,
                // which must be a WebDataTree.
                WebDataTree tree = (WebDataTree)this.ControlMain;
                tree.Nodes.Remove(this);
            }
        }
        internal void CallLoadClientProperties(object[] values)
        {
            LoadClientProperties(values);
        }
        internal void CallLoadClientBindingProperties(object[] item)
        {
            object[] values = new object[20];
            values = item;
            // The binding values are passed to LoadClientProperties as the single element of a
            // one-item array.
            CallLoadClientProperties(new object[] { values });
        }
        #endregion public methods

        #region protected & internal properies and methods
        #region overrides
        #region object base
        #region properities
        /// <summary>
		/// Returns the full address of the navitem.
		/// </summary>
		protected internal override string FullAddress
		{
			get
			{
                // The base address is used when there is no HTTP request, when the tree is not
                // inside a callback, or when the tree's internal view state is enabled.
                if (HttpContext.Current == null)
                    return base.FullAddress;

                if (!((WebDataTree)Owner.ControlMain).IsInsideCallback)
					return base.FullAddress;

				if (((WebDataTree)Owner.ControlMain).EnableViewStateInternal)
					return base.FullAddress;

				// Inside a callback without view state, a root-level node's address is just its
				// index, and a deeper node appends its index to the tree's CallbackNodeAddress.
				// Example: a CallbackNodeAddress of "2.1" and an Index of 3 give "2.1.3".
				// ShouldBindToNextLevel compares this address with the saved expanded-node
				// entries.
				if ( this.Level == 0 )
					return this.Index.ToString();

				return ((WebDataTree)Owner.ControlMain).CallbackNodeAddress + "." + this.Index;
			}
		}

        #endregion properties
        #region methods
		public override object Clone()
		{
			// Creates the copy through the control's item factory, so a null NavControl throws
			// here. Only this node's own values are copied; child nodes are handled by
			// Clone(bool).
			DataTreeNode node = (this.NavControl.CreateItem() as DataTreeNode);
			node.Value = Value;
			node.Text = Text;
			node.ToolTip = ToolTip;
			node.Enabled = Enabled;
			node.NavigateUrl = NavigateUrl;
			node.Target = Target;
			node.CssClass = CssClass;
			node.DataItem = DataItem;
			node.DataPath = DataPath;
			node.Expanded = Expanded;
			node.HoverCssClass = HoverCssClass;
			node.SelectedCssClass = SelectedCssClass;
			node.DisabledCssClass = DisabledCssClass;
			node.ActiveCssClass = ActiveCssClass;
			node.ImageUrl = ImageUrl;
			node.ImageToolTip = ImageToolTip;
			node.Key = Key;
			node.NavigateUrl = NavigateUrl;
			node.Selected = Selected;
			node.CheckState = CheckState;
			node.Editable = Editable;
			node.Visible = Visible;
            node.TemplateId = TemplateId;
			((IStateManager)node).TrackViewState( );
			node.NavControl = this.NavControl;
            node.Draggable = Draggable;
            node.Droppable = Droppable;
			node.ImageAltText = ImageAltText;
			
			return node;
		}
        #endregion methods
        #endregion object base

        #region HierarchicalUIObject
        /// <summary>
		/// Performs a shallow or deep copy assignments of the <see cref="DataTreeNode"/> object.
		/// </summary>
		public virtual DataTreeNode Clone( bool deepClone )
		{
			// Always starts from the shallow copy. With deepClone and children present, each child
			// is cloned recursively and added to the copy's Nodes, its Owner is set to that
			// collection, and the collection is given the copy's ControlMain.
			DataTreeNode cloneNode = (DataTreeNode)this.Clone();

			if ( deepClone && this.HasChildren )
			{
				foreach ( DataTreeNode childNode in this.Nodes )
				{
					DataTreeNode childNodeClone = childNode.Clone( deepClone );
					cloneNode.Nodes.Add( childNodeClone );
					childNodeClone.Owner = cloneNode.Nodes;
					cloneNode.Nodes.ControlMain = cloneNode.ControlMain;
				}
			}
					
			return cloneNode;
		}
        #endregion HierarchicalUIObject

        #region ObjectBase

        #region properties
        /// <summary>
        /// Every slot index used by this class's getters and setters (9, and 12 through 18) is
        /// below this count.
        /// </summary>
        protected override Int32 PropCount
        {
            get { return 20; }
        }
        #endregion properties
        #region methods
        protected override void EnsureFlags()
        {
            // After the base flags, the current Selected, Draggable and Droppable values are
            // passed to EnsureFlag, default values included.
            base.EnsureFlags();

            if (this.Selected)
            {
                EnsureFlag(ClientUIFlags.Selected, true);
            }
            else
            {
                EnsureFlag(ClientUIFlags.Selected, false);
            }

            if (this.Draggable)
            {
                EnsureFlag(ClientUIFlags.Draggable, DefaultableBoolean.True);
            }
            else
            {
                EnsureFlag(ClientUIFlags.Draggable, DefaultableBoolean.False);
            }

            if (this.Droppable)
            {
                EnsureFlag(ClientUIFlags.Droppable, DefaultableBoolean.True);
            }
            else
            {
                EnsureFlag(ClientUIFlags.Droppable, DefaultableBoolean.False);
            }
        }

        #endregion methods
        #endregion ObjectBase

        #endregion overrides

        #region properties
        /// <summary>
        /// Get the associated checkbox instance. If it does not exist it is created
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        protected internal ImageCheckBox CheckBox
        {
            get
            {
                if (this._checkBox == null)
                {
                    // The first read needs an attached WebDataTree, because its RunBot is passed
                    // to the checkbox; the new checkbox starts from the node's CheckState.
                    this._checkBox = new ImageCheckBox(this, this.DataTree.RunBot, "check", "");
                    this._checkBox.State = this.CheckState;
                }
                return this._checkBox;
            }
        }

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public WebDataTree DataTree
		{
			get
			{
				// Null when NavControl is null or is not a WebDataTree.
				return this.NavControl as WebDataTree;
			}
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public DataTreeNode PreviousNode
		{
			get
			{
				int index = this.Index;

				DataTreeNodeCollection nodes;
				// Siblings come from the parent's Nodes, or from the control's Items for a
				// root-level node; index 0 has no previous node.
				if ( this.ParentNode != null )
					nodes = this.ParentNode.Nodes;
				else
					nodes = this.NavControl.Items as DataTreeNodeCollection;

				if ( index > 0 )
					return nodes[index-1];

				return null;
			}
		}

		/// <summary>
		/// Gets a reference the node's previous visible sibling. Used internally.
		/// </summary>
		internal DataTreeNode PreviousVisibleNode
		{
			get
			{
				DataTreeNode node = this.PreviousNode;
				// Steps backwards past invisible siblings until a visible one is found or the
				// start of the collection is reached.
				while ( node != null && !node.Visible )
					node = node.PreviousNode;

				return node;
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public DataTreeNode NextNode
		{
			get
			{
				int index = this.Index;

				DataTreeNodeCollection nodes;
				if ( this.ParentNode != null )
					nodes = this.ParentNode.Nodes;
				else
					nodes = this.NavControl.Items as DataTreeNodeCollection;

				// Example: with three siblings, index 2 is the last one, so null is returned.
				if ( index < nodes.Count - 1)
					return nodes[index+1];
				
				return null;
			}
		}

		/// <summary>
		/// Gets a reference the node's next visible sibling. Used internally.
		/// </summary>
		internal DataTreeNode NextVisibleNode
		{
			get
			{
				DataTreeNode node = this.NextNode;
				// Steps forwards past invisible siblings and returns null when none remain.
				while ( node != null && !node.Visible )
					node = node.NextNode;

				return node;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public DataTreeNode ParentNode
		{
			get
			{
				return this.ParentItem as DataTreeNode;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[Browsable(false)]
		public DataTreeNodeCollection Nodes
		{
			get
			{	
                // Before the node is attached to a control, the child collection is created on
                // first access and wired to this node, so children can be added to a detached
                // node.
                if ( this.NavControl == null && !this.InnerItemsInitialized )
				{
					DataTreeNodeCollection nodes = new DataTreeNodeCollection();
					this.InitializeReferences(nodes, this.NavControl, this);
					this.InnerItems = nodes;
				}

				return (DataTreeNodeCollection)this.InnerItems;
			}
		}

		[DefaultValue(typeof(Unit), "0")]
		[LocalizedCategory("LC_Appearance")]
        [Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		internal Unit NodeContentsHeight
		{
			// A plain field rather than a value slot, so it is kept outside the indexed property
			// storage.
			get { return _nodeContentsHeight; }
			set { _nodeContentsHeight = value; }
		}

        #endregion properties
        #endregion protected & internal properies and methods

        #region private properties and methods
        protected internal bool IsUserDefinedTemplate
        {
            // Also a plain field outside the value slots.
            get { return this._isUserDefinedTemplate; }
            set { this._isUserDefinedTemplate = value; }

        }
        #endregion private properties and methods
    }
}
