/*
 * Holds the tree's client script resource names, the auto-postback settings for the tree's
 * server-side events, and the binding manager that builds tree nodes from a data source. Each flag
 * property stores its value as an integer under its own one-letter key in the ObjectBase state and
 * reads it back cast to AutoPostBackFlag. IsEmpty checks all nine flags together.
 * DataTreeBindingManager either leaves an already bound tree alone on a plain postback or passes
 * the data source to HierarchicalBindingManager.DataBind. Its overrides pick the list a parent's
 * children go into, create and append each node, and raise the tree's NodeBound event per bound
 * node.
 */
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Security.Permissions;
using System.Web.Compilation;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.Web.UI;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.Framework.Data;
using System.Web.UI.Design;
using System.ComponentModel.Design;

namespace Infragistics.Web.UI.NavigationControls
{
	#region WebDataTreeAssemblyRef
	///<exclude/>
	class WebDataTreeAssemblyRef
	{
		/// <summary>
		/// Script and resource names for the tree's client code; the last constant is a separate
		/// resource name kept alongside the folder name for release builds.
		/// </summary>
		internal const string WebDataTree = "igWebDataTree.js";
		internal const string WebDataTreeNode = "igWebDataTreeNode.js";
		internal const string WebDataTreeFolder = "Infragistics.Web.UI.NavigationControls.WebDataTree.js";
		internal const string WebDataTreeFolder_release = "Infragistics.Web.UI.NavigationControls.WebDataTree.js_obf";
	}
	#endregion WebDataTreeAssemblyRef

	#region DataTreeAutoPostBackFlags
	/// <summary>
	/// The auto post back settings for the tree's server-side events.
	/// </summary>
	public class DataTreeAutoPostBackFlags : ObjectBase
	{
		#region Constants
		/// <summary>
		/// Each letter is the storage key for one flag; the keys must stay distinct, since two
		/// properties sharing a key would read and overwrite the same stored value.
		/// </summary>
		private const string NodeClickID = "A"; //node clicked
		private const string NodeEditingTextChangedID = "B"; //node changed
		private const string SelectionChangedID = "C"; //selection changed
		private const string NodeExpandedID = "D"; //node expanded
		private const string NodeCollapsedID = "E"; //node collapsed
		private const string CheckBoxSelectionChangedID = "F"; // checkbox selection changed
		private const string NodeAddedID = "G"; // node added
		private const string NodeRemovedID = "H"; // node removed
		private const string NodeDroppedID = "I"; // node dropped
		#endregion //Constants

		#region Constructor
		/// <summary>
		/// Construct the AutoPostBackFlags object for the Tree object
		/// </summary>
		///<exclude/>
		public DataTreeAutoPostBackFlags( bool trackViewState )
			: base( trackViewState )
		{

		}
		/// <summary>
		/// Construct the AutoPostBackFlags object for the Tree object that has no ViewState
		/// </summary>
		///<exclude/>
		public DataTreeAutoPostBackFlags()
		{

		}
		#endregion Constructor

		#region NodeClick
		/// <summary>
		/// AutoPost back setting for NodeClick
		/// </summary>
		[NotifyParentProperty( true )]
		[DefaultValue( AutoPostBackFlag.Off )]
		[LocalizedDescription("LD_DT_APF_P_NodeClick")]
		public AutoPostBackFlag NodeClick
		{
			// When no value has been stored, the getter returns the enum member whose value is 0;
			// the setter stores the integer form, so the state holds plain ints rather than enum
			// values.
			get { return (AutoPostBackFlag)this.GetValue( NodeClickID, 0 ); }
			set { this.SetValue( NodeClickID, (int)value ); }
		}
		#endregion NodeClick

		#region NodeEditingTextChanged
		/// <summary>
		/// AutoPost back setting for NodeEditingTextChanged
		/// </summary>
		[NotifyParentProperty( true )]
		[DefaultValue( AutoPostBackFlag.Off )]
		[LocalizedDescription("LD_DT_APF_P_NodeEditingTextChanged")]
		public AutoPostBackFlag NodeEditingTextChanged
		{
			get { return (AutoPostBackFlag)this.GetValue( NodeEditingTextChangedID, 0 ); }
			set { this.SetValue( NodeEditingTextChangedID, (int)value ); }
		}
		#endregion NodeEditingTextChanged

		#region SelectionChanged
		/// <summary>
		/// AutoPost back setting for SelectionChanged
		/// </summary>
		[NotifyParentProperty( true )]
		[DefaultValue( AutoPostBackFlag.Off )]
		[LocalizedDescription("LD_DT_APF_P_SelectionChanged")]
		public AutoPostBackFlag SelectionChanged
		{
			get { return (AutoPostBackFlag)this.GetValue( SelectionChangedID, 0 ); }
			set { this.SetValue( SelectionChangedID, (int)value ); }
		}
		#endregion SelectionChanged

		#region CheckBoxSelectionChanged
		/// <summary>
		/// AutoPost back setting for CheckBoxSelectionChanged
		/// </summary>
		[NotifyParentProperty( true )]
		[DefaultValue( AutoPostBackFlag.Off )]
		[LocalizedDescription("LD_DT_APF_P_CheckBoxSelectionChanged")]
		public AutoPostBackFlag CheckBoxSelectionChanged
		{
			get { return (AutoPostBackFlag)this.GetValue( CheckBoxSelectionChangedID, 0 ); }
			set { this.SetValue( CheckBoxSelectionChangedID, (int)value ); }
		}
		#endregion CheckBoxSelectionChanged

		#region NodeExpanded
		/// <summary>
		/// AutoPost back setting for NodeExpanded
		/// </summary>
		[NotifyParentProperty( true )]
		[DefaultValue( AutoPostBackFlag.Off )]
		[LocalizedDescription("LD_DT_APF_P_NodeExpanded")]
		public AutoPostBackFlag NodeExpanded
		{
			get { return (AutoPostBackFlag)this.GetValue( NodeExpandedID, 0 ); }
			set { this.SetValue( NodeExpandedID, (int)value ); }
		}
		#endregion NodeExpanded

		#region NodeCollapsed
		/// <summary>
		/// AutoPost back setting for NodeCollapsed
		/// </summary>
		[NotifyParentProperty( true )]
		[DefaultValue( AutoPostBackFlag.Off )]
		[LocalizedDescription("LD_DT_APF_P_NodeCollapsed")]
		public AutoPostBackFlag NodeCollapsed
		{
			get { return (AutoPostBackFlag)this.GetValue( NodeCollapsedID, 0 ); }
			set { this.SetValue( NodeCollapsedID, (int)value ); }
		}
		#endregion NodeCollapsed

		#region NodeAdded
		/// <summary>
		/// AutoPost back setting for NodeAdded
		/// </summary>
		[NotifyParentProperty( true )]
		[DefaultValue( AutoPostBackFlag.Off )]
		[LocalizedDescription("LD_DT_APF_P_NodeAdded")]
		public AutoPostBackFlag NodeAdded
		{
			get { return (AutoPostBackFlag)this.GetValue( NodeAddedID, 0 ); }
			set { this.SetValue( NodeAddedID, (int)value ); }
		}
		#endregion NodeAdded

		#region NodeRemoved
		/// <summary>
		/// AutoPost back setting for NodeRemoved
		/// </summary>
		[NotifyParentProperty( true )]
		[DefaultValue( AutoPostBackFlag.Off )]
		[LocalizedDescription("LD_DT_APF_P_NodeRemoved")]
		public AutoPostBackFlag NodeRemoved
		{
			get { return (AutoPostBackFlag)this.GetValue( NodeRemovedID, 0 ); }
			set { this.SetValue( NodeRemovedID, (int)value ); }
		}
		#endregion NodeRemoved

		#region NodeDropped
		/// <summary>
		/// AutoPost back setting for NodeDropped
		/// </summary>
		[NotifyParentProperty( true )]
		[DefaultValue( AutoPostBackFlag.Off )]
		[LocalizedDescription("LD_DT_APF_P_DragDrop")]
		public AutoPostBackFlag NodeDropped
		{
			get { return (AutoPostBackFlag)this.GetValue( NodeDroppedID, 0 ); }
			set { this.SetValue( NodeDroppedID, (int)value ); }
		}
		#endregion NodeDropped

		#region IsEmpty
		/// <summary>
		/// Determines if the auto post back flags are set to default.
		/// </summary>
		public override bool IsEmpty
		{
			get
			{
				// True only when every one of the nine flags is Off; a flag added to this class
				// must also be added here, or a setting made only on that flag would still report
				// the object as empty.
				return this.NodeClick == AutoPostBackFlag.Off &&
					this.NodeEditingTextChanged == AutoPostBackFlag.Off &&
					this.SelectionChanged == AutoPostBackFlag.Off &&
					this.NodeExpanded == AutoPostBackFlag.Off &&
					this.NodeCollapsed == AutoPostBackFlag.Off &&
					this.CheckBoxSelectionChanged == AutoPostBackFlag.Off &&
					this.NodeAdded == AutoPostBackFlag.Off &&
					this.NodeRemoved == AutoPostBackFlag.Off &&
					this.NodeDropped == AutoPostBackFlag.Off;
			}
		}
		#endregion IsEmpty
	}
	#endregion DataTreeAutoPostBackFlags

	#region DataSourceTree
	/// <summary>
	/// The data binding manager that creates the tree's nodes from a data source.
	/// </summary>
	///<exclude/>
	public class DataTreeBindingManager : HierarchicalBindingManager
	{
		/// <summary>
		/// Assigned with an "as" cast, so the control passed in must be a WebDataTree for the other
		/// members, which all dereference this field, to work.
		/// </summary>
		private WebDataTree _dataTree;
		///<exclude/>
		public DataTreeBindingManager( System.Web.UI.WebControls.WebControl control )
			: base( control )
		{
			this._dataTree = control as WebDataTree;
		}

		///<exclude/>
		protected override NavItemBinding CreateNavItemBinding()
		{
			return new DataTreeNodeBinding( this._dataTree );
		}
		///<exclude/>
		public override DataBindingCollection DataBindings
		{
			get { return this._dataTree.DataBindings; }
		}
		///<exclude/>
		public override void DataBind( object dataSource )
		{
			// Stays false when the tree has no Page, so a tree outside a page never takes the
			// early return below.
			bool isPostBack = false;
			if (_dataTree.Page != null)
				isPostBack = _dataTree.Page.IsPostBack;
			// The early return needs all of these: already bound, no forced binding, AJAX on, view
			// state on, a postback, and not inside a callback. Example: first request, isPostBack
			// false, so it binds; a later postback with all settings on returns and keeps the
			// existing nodes; a callback with the same settings binds again.
			if (this._dataTree.IsDataBound && !this._dataTree.ForceDataBinding && this._dataTree.EnableAjax && _dataTree.EnableViewState)
			{
				if (isPostBack && !_dataTree.IsInsideCallback) 
				{ 
					return; 
				}
			}

			// Copied on every call so the manager follows the tree's current EnableAjax setting
			// rather than the value from an earlier bind.
			this.EnableAjax = this._dataTree.EnableAjax;
			// Set only when empty, so a root object assigned earlier is kept.
			if ( this.RootWebObject == null )
				this.RootWebObject = this._dataTree.RootItem;
			base.DataBind( dataSource );
		}

		///<exclude/>
		protected internal override System.Collections.IList CreateCollection( IDataObject parent )
		{
			// A null parent or the RootItem means a top-level record, whose nodes belong in the
			// tree's own Nodes collection.
			if ( parent == null || parent is RootItem )
			{
				return this._dataTree.Nodes;
			}
			// Any other parent is taken as a DataTreeNode, and its child nodes go into that node's
			// Nodes.
			DataTreeNode node = parent as DataTreeNode;
			return node.Nodes;
		}
		///<exclude/>
		protected internal override IDataObject CreateWebObject( System.Collections.IList collection )
		{
			// The list handed in is expected to be a DataTreeNodeCollection, as returned by
			// CreateCollection above.
			DataTreeNodeCollection nodeCollection = collection as DataTreeNodeCollection;
			// Created through the tree's wrapper so the node gets the tree as its owner; it is
			// added to the collection before it is returned to the caller.
			IDataObject node = this._dataTree.CallCreateItem();
			nodeCollection.Add( node as DataTreeNode );

			return node;
		}
		///<exclude/>
		protected internal override void OnItemBound( IDataObject dataObject )
		{
			// Raised once per bound data object, wrapping it as a DataTreeNode so NodeBound
			// handlers receive the node that was just filled.
			this._dataTree.OnNodeBound( new DataTreeNodeEventArgs( dataObject as DataTreeNode ) );
		}
	}
	#endregion DataSourceTree
}
