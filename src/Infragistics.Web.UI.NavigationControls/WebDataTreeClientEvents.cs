using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Linq;
using Infragistics.Web.UI.Framework;
namespace Infragistics.Web.UI.NavigationControls
{
	/// <summary>
	/// Class for holding client event properties for the <see cref="DataTreeClientEvents"/> components.
	/// </summary>
	public class DataTreeClientEvents : ClientEventsBase
	{
		// constants for client event ids
		private const int KeyDownID = 3;
		/// <summary>
		/// Ids run consecutively from KeyDownID = 3 with no gaps up to NodeRemovedID = 44. A new
		/// event needs the next free number, a matching entry at the same position in _namesLocal,
		/// and updated counts below.
		/// </summary>
		private const int KeyPressID = 4;
		private const int KeyUpID = 5;
		private const int NodeClickID = 6;
		private const int NodeCollapsedID = 7;
		/// <summary>
		/// Most before/after pairs give the past-tense event the lower id, for example
		/// NodeCollapsed 7 and NodeCollapsing 8. _namesLocal follows the same order.
		/// </summary>
		private const int NodeCollapsingID = 8;
		private const int NodeExpandedID = 9;
		private const int NodeExpandingID = 10;
		private const int NodeHoveredID = 11;
		private const int NodeUnhoveredID = 12;
		private const int NodePopulatedID = 13;
		private const int NodePopulatingID = 14;
		private const int NodeEditingEnteredID = 15;
		private const int NodeEditingEnteringID = 16;
		private const int NodeEditingExitedID = 17;
		private const int NodeEditingExitingID = 18;
		private const int NodeEditingTextChangedID = 19;
		private const int NodeEditingTextChangingID = 20;
		private const int SelectionChangedID = 21;
		private const int SelectionChangingID = 22;
		/// <summary>
		/// The drag ids are ordered DragStart, DragEnter, DragMove, DragLeave, DragEnd, DragCancel
		/// (23 to 28). The property declarations below use a different order, which has no effect
		/// because lookups go by id.
		/// </summary>
		private const int DragStartID = 23;
		private const int DragEnterID = 24;
		private const int DragMoveID = 25;
		private const int DragLeaveID = 26;
		private const int DragEndID = 27;
		private const int DragCancelID = 28;
		/// <summary>
		/// Here the pair is reversed: NodeDropping is 29 and NodeDropped is 30. _namesLocal lists
		/// "NodeDropping" before "NodeDropped" to match, so swapping one without the other
		/// misaligns the names.
		/// </summary>
		private const int NodeDroppingID = 29;
		private const int NodeDroppedID = 30;
		private const int ActivationChangedID = 31;
		private const int ActivationChangingID = 32;
		/// <summary>
		/// CheckBoxSelectionChanged (33) and NodeChecking (34) are neighbours by id only; their
		/// names do not form a before/after pair.
		/// </summary>
		private const int CheckBoxSelectionChangedID = 33;
		private const int NodeCheckingID = 34;
		private const int DataBindingID = 35;
		private const int DataBoundID = 36;
		private const int NodeRenderingID = 37;
		private const int NodeRenderedID = 38;
		private const int NodeCollectionRenderingID = 39;
		private const int NodeCollectionRenderedID = 40;
		private const int NodeAddingID = 41;
		private const int NodeAddedID = 42;
		private const int NodeRemovingID = 43;
		private const int NodeRemovedID = 44;
		/// <summary>
		/// There are 42 local ids, 3 through 44 inclusive (44 - 3 + 1 = 42), which is also the
		/// number of entries in _namesLocal. Together with the first id of 3 this gives
		/// NumberOfProperties = 3 + 42 = 45, one past the highest id. Adding an event means raising
		/// both constants by one.
		/// </summary>
		private const int NumberOfPropertiesLocal = 42;

		/// <summary>
		/// The total number of ids (client event properties) on this and all derived classes.
		/// </summary>
		protected new const int NumberOfProperties = 45;

		/// <summary>
		/// This is set only by the owner constructor. The parameterless constructor leaves it null,
		/// and then PostBackAction reports Off for every event.
		/// </summary>
		private WebDataTree _dataTree;

		// names of the client event properties
		private static string[] _namesLocal = 
			new string[] { "KeyDown", "KeyPress", "KeyUp", "NodeClick", "NodeCollapsed", "NodeCollapsing", "NodeExpanded", "NodeExpanding", "NodeHovered", 
				"NodeUnhovered", "NodePopulated", "NodePopulating", "NodeEditingEntered", "NodeEditingEntering", "NodeEditingExited", "NodeEditingExiting", "NodeEditingTextChanged", 
				"NodeEditingTextChanging", "SelectionChanged", "SelectionChanging", "DragStart", "DragEnter", "DragMove", "DragLeave", "DragEnd", "DragCancel", "NodeDropping", 
				"NodeDropped", "ActivationChanged", "ActivationChanging", "CheckBoxSelectionChanged", "NodeChecking", "DataBinding", "DataBound", "NodeRendering", "NodeRendered",
				"NodeCollectionRendering", "NodeCollectionRendered", "NodeAdding", "NodeAdded", "NodeRemoving", "NodeRemoved" };
	
		/// <summary>
		/// Initializes a new instance of the <b>DataTreeClientEvents</b>.
		/// </summary>
		public DataTreeClientEvents() : base( null, false )
		{
			// The entries of _namesLocal follow the id constants: entry i pairs with id 3 + i. So
			// "KeyDown" is 3, "DragStart" is 3 + 20 = 23 and "NodeRemoved" is 3 + 41 = 44.
			// Inserting or reordering an entry without shifting the ids breaks that pairing.
			AddNames( _namesLocal );
		}

		/// <summary>
		/// Initializes a new instance of the <b>DataTreeClientEvents</b> class.
		/// </summary>
		/// <param name="owner">The parent of this object.</param>
		/// <param name="trackViewState">Whether to track the view state of the object.</param>
		public DataTreeClientEvents( WebDataTree owner, bool trackViewState )
			: base( owner, trackViewState )
		{
			// This registers the same 42 names as the parameterless constructor, so both
			// constructors see the same id-to-name layout.
			AddNames( _namesLocal );
			// The owner is kept so PostBackAction can read its AutoPostBackFlags. An owner of null
			// behaves like the parameterless constructor.
			_dataTree = owner;
		}
	
		/// <summary>
		/// Specifies the name of the client-side JavaScript function that will handle the  <code>KeyDown</code> event.
		/// </summary>
		/// <remarks>
		/// This event is fires when the tree has input focus and a key down event occurs. 
		/// <p>
		/// </p>
		/// <p class="body">
		/// Event Parameters:
		/// </p>
		/// <p class="body">
		/// event = The DOM event that has occurred.
		/// </p>
		/// <p class="body">
		/// node = An IgDataTreeNode.
		/// </p>
		/// <p class="body">
		/// nodeElement = The jQuery element object for the node's DOM node.
		/// </p>
		/// </remarks>
		[ LocalizedDescription( "LD_DT_CE_KeyDown" ),
		Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) ),
		ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs"),
		SwitchToDesignView(true),
		DefaultValue( "" ),
		NotifyParentProperty( true ) ]
		public string KeyDown
		{
			get
			{
				// GetProperty and SetProperty are keyed by the id constant. Each property must
				// pass its own id; a copied property block that keeps the old id makes two
				// properties share one slot.
				return GetProperty( KeyDownID );
			}

			set
			{
				// DefaultValue("") marks the empty string as the default for the designer, so an
				// empty handler name counts as unset.
				SetProperty( KeyDownID, value );
			}
		}

		/// <summary>
		/// Specifies the name of the client-side JavaScript function that will handle the <code>KeyPress</code> event.
		/// </summary>
		/// <remarks>
		/// This event is fires when the tree has input focus and a key pressed event occurs. 
		/// <p>
		/// </p>
		/// <p class="body">
		/// Event Parameters:
		/// </p>
		/// </remarks>
		[ LocalizedDescription( "LD_DT_CE_KeyPress" ),
		Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) ),
		ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs"),
		SwitchToDesignView(true),
		DefaultValue( "" ),
		NotifyParentProperty( true ) ]
		public string KeyPress
		{
			get
			{
				return GetProperty( KeyPressID );
			}

			set
			{
				SetProperty( KeyPressID, value );
			}
		}

		/// <summary>
		/// This event is fires when the tree has input focus and a key up event occurs. 
		/// <p>
		/// </p>
		/// <p class="body">
		/// Event Parameters:
		/// </p>
		/// <p class="body">
		/// event = The DOM event that has occurred.
		/// </p>
		/// <p class="body">
		/// node = An IgDataTreeNode.
		/// </p>
		/// <p class="body">
		/// nodeElement = The jQuery element object for the node's DOM node.
		/// </p>
		/// </summary>
		[ LocalizedDescription( "LD_DT_CE_KeyUp" ),
		Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) ),
		ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs"),
		SwitchToDesignView(true),
		DefaultValue( "" ),
		NotifyParentProperty( true ) ]
		public string KeyUp
		{
			get
			{
				return GetProperty( KeyUpID );
			}

			set
			{
				SetProperty( KeyUpID, value );
			}
		}

		/// <summary>
		/// Specifies the name of the client-side JavaScript function that will handle the <code>NodeClick</code> event.
		/// </summary>
		/// <remarks>
		/// This event is fires when a node is clicked. 
		/// <p>
		/// </p>
		/// <p class="body">
		/// Event Parameters:
		/// </p>
		/// <p class="body">
		/// event = The DOM event that has occurred.
		/// </p>
		/// <p class="body">
		/// node = An IgDataTreeNode
		/// </p>
		/// <p class="body">
		/// nodeElement = The jQuery element object for the node's DOM node.
		/// </p>
		/// </remarks>
		[ LocalizedDescription( "LD_DT_CE_NodeClick" ),
		Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) ),
		ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs"),
		SwitchToDesignView(true),
		DefaultValue( "" ),
		NotifyParentProperty( true ) ]
		public string NodeClick
		{
			get
			{
				return GetProperty( NodeClickID );
			}

			set
			{
				SetProperty( NodeClickID, value );
			}
		}

		/// <summary>
		/// Specifies the name of the client-side JavaScript function that will handle the <code>NodeCollapsed</code> event.
		/// </summary>
		/// <remarks>
		/// This event is fired after a node is collapsed. 
		/// <p>
		/// </p>
		/// <p class="body">
		/// Event Parameters:
		/// </p>
		/// <p class="body">
		/// event (optional) = The DOM event that caused this event. Will be null if the action was a
		/// result of a Collapse() call or a collapse initiated by the UI if the parent node's
		/// ExpandBehavior is set to CloseOtherNodes.
		/// </p>
		/// <p class="body">
		/// node = An IgDataTreeNode
		/// </p>
		/// <p class="body">
		/// nodeElement = The jQuery element object for the node's DOM node.
		/// </p>
		/// </remarks>
		[ LocalizedDescription( "LD_DT_CE_NodeCollapsed" ),
		Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) ),
		ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs"),
		SwitchToDesignView(true),
		DefaultValue( "" ),
		NotifyParentProperty( true ) ]
		public string NodeCollapsed
		{
			get
			{
				return GetProperty( NodeCollapsedID );
			}

			set
			{
				SetProperty( NodeCollapsedID, value );
			}
		}

		/// <summary>
		/// Specifies the name of the client-side JavaScript function that will handle the <code>NodeCollapsing</code> event.
		/// </summary>
		/// <remarks>
		/// This event is fires when a node is collapsing. This event is cancelable.
		/// <p>
		/// </p>
		/// <p class="body">
		/// Event Parameters:
		/// </p>
		/// <p class="body">
		/// event (optional) = The DOM event that caused this event. Will be null if the action was a
		/// result of a Collapse() call or a collapse initiated by the UI if the parent node's
		/// ExpandBehavior is set to CloseOtherNodes.
		/// </p>
		/// <p class="body">
		/// node = An IgDataTreeNode.
		/// </p>
		/// <p class="body">
		/// nodeElement = The jQuery element object for the node's DOM node.
		/// </p>
		/// <p class="body">
		/// cancel = The caller can set this value to true to cancel the collapse.
		/// </p>
		/// </remarks>
		[ LocalizedDescription( "LD_DT_CE_NodeCollapsing" ),
		Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) ),
		ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs"),
		SwitchToDesignView(true),
		DefaultValue( "" ),
		NotifyParentProperty( true ) ]
		public string NodeCollapsing
		{
			get
			{
				return GetProperty( NodeCollapsingID );
			}

			set
			{
				SetProperty( NodeCollapsingID, value );
			}
		}

		/// <summary>
		/// Specifies the name of the client-side JavaScript function that will handle the <code>NodeExpanded</code> event.
		/// </summary>
		/// <remarks>
		/// This event is fired after a node is expanded. 
		/// <p>
		/// </p>
		/// <p class="body">
		/// Event Parameters:
		/// </p>
		/// <p class="body">
		/// event (optional) = The DOM event that caused this event. Will be null if the action was a
		/// result of an Expand() call or an expansion initiated by the UI if the parent node's
		/// ExpandBehavior is set to CloseOtherNodes.
		/// </p>
		/// <p class="body">
		/// node = An IgDataTreeNode.
		/// </p>
		/// <p class="body">
		/// nodeElement = The jQuery element object for the node's DOM node.
		/// </p>
		/// </remarks>
		[ LocalizedDescription( "LD_DT_CE_NodeExpanded" ),
		Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) ),
		ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs"),
		SwitchToDesignView(true),
		DefaultValue( "" ),
		NotifyParentProperty( true ) ]
		public string NodeExpanded
		{
			get
			{
				return GetProperty( NodeExpandedID );
			}

			set
			{
				SetProperty( NodeExpandedID, value );
			}
		}

		/// <summary>
		/// Specifies the name of the client-side JavaScript function that will handle the <code>NodeExpanding</code> event.
		/// </summary>
		/// <remarks>
		/// This event is fires when a node is expanding. This event is cancelable.
		/// <p>
		/// </p>
		/// <p class="body">
		/// Event Parameters:
		/// </p>
		/// <p class="body">
		/// event (optional) = The DOM event that caused this event. Will be null if the action was a
		/// result of an Expand() call or an expansion initiated by the UI if the parent node's
		/// ExpandBehavior is set to CloseOtherNodes.
		/// </p>
		/// <p class="body">
		/// node = An IgDataTreeNode.
		/// </p>
		/// <p class="body">
		/// nodeElement = The jQuery element object for the node's DOM node.
		/// </p>
		/// <p class="body">
		/// cancel = The caller can set this value to true to cancel the expand.
		/// </p>
		/// </remarks>
		[ LocalizedDescription( "LD_DT_CE_NodeExpanding" ),
		Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) ),
		ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs"),
		SwitchToDesignView(true),
		DefaultValue( "" ),
		NotifyParentProperty( true ) ]
		public string NodeExpanding
		{
			get
			{
				return GetProperty( NodeExpandingID );
			}

			set
			{
				SetProperty( NodeExpandingID, value );
			}
		}

		/// <summary>
		/// Specifies the name of the client-side JavaScript function that will handle the <code>NodeHovered</code> event.
		/// </summary>
		/// <remarks>
		/// This event is fired after a node is hovered. 
		/// <p>
		/// </p>
		/// <p class="body">
		/// Event Parameters:
		/// </p>
		/// <p class="body">
		/// event = The DOM event that has occurred.
		/// </p>
		/// <p class="body">
		/// node = An IgDataTreeNode
		/// </p>
		/// <p class="body">
		/// nodeElement = The jQuery element object for the node's DOM node.
		/// </p>
		/// </remarks>
		[ LocalizedDescription( "LD_DT_CE_NodeHovered" ),
		Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) ),
		ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs"),
		SwitchToDesignView(true),
		DefaultValue( "" ),
		NotifyParentProperty( true ) ]
		public string NodeHovered
		{
			get
			{
				return GetProperty( NodeHoveredID );
			}

			set
			{
				SetProperty( NodeHoveredID, value );
			}
		}

		/// <summary>
		/// Specifies the name of the client-side JavaScript function that will handle the <code>NodeUnhovered</code> event.
		/// </summary>
		/// <remarks>
		/// This event is fired after a node is unhovered. 
		/// <p>
		/// </p>
		/// <p class="body">
		/// Event Parameters:
		/// </p>
		/// <p class="body">
		/// event = The DOM event that has occurred.
		/// </p>
		/// <p class="body">
		/// node = An IgDataTreeNode.
		/// </p>
		/// <p class="body">
		/// nodeElement = The jQuery element object for the node's DOM node.
		/// </p>
		/// </remarks>
		[ LocalizedDescription( "LD_DT_CE_NodeUnhovered" ),
		Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) ),
		ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs"),
		SwitchToDesignView(true),
		DefaultValue( "" ),
		NotifyParentProperty( true ) ]
		public string NodeUnhovered
		{
			get
			{
				return GetProperty( NodeUnhoveredID );
			}

			set
			{
				SetProperty( NodeUnhoveredID, value );
			}
		}

		/// <summary>
		/// Specifies the name of the client-side JavaScript function that will handle the <code>NodePopulated</code> event.
		/// </summary>
		/// <remarks>
		/// This event is fired after a node is populated with navigated nodes
		/// <p>
		/// </p>
		/// <p class="body">
		/// Event Parameters:
		/// </p>
		/// <p class="body">
		/// node = An IgDataTreeNode.
		/// </p>
		/// <p class="body">
		/// nodeElement = The jQuery element object for the node's DOM node.
		/// </p>
		/// </remarks>
		[ LocalizedDescription( "LD_DT_CE_NodePopulated" ),
		Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) ),
		ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs"),
		SwitchToDesignView(true),
		DefaultValue( "" ),
		NotifyParentProperty( true ) ]
		public string NodePopulated
		{
			get
			{
				return GetProperty( NodePopulatedID );
			}

			set
			{
				SetProperty( NodePopulatedID, value );
			}
		}

		/// <summary>
		/// Specifies the name of the client-side JavaScript function that will handle the <code>NodePopulating</code> event.
		/// </summary>
		/// <remarks>
		/// This event is fired before a node is populated with navigated nodes.
		/// <p>
		/// </p>
		/// <p class="body">
		/// Event Parameters:
		/// </p>
		/// <p class="body">
		/// node = An IgDataTreeNode.
		/// </p>
		/// <p class="body">
		/// nodeElement = The jQuery element object for the node's DOM node.
		/// </p>
		/// <p class="body">
		/// isRoot = boolean indicating if the populated node is the root node
		/// </p>
		/// </remarks>
		[ LocalizedDescription( "LD_DT_CE_NodePopulating" ),
		Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) ),
		ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs"),
		SwitchToDesignView(true),
		DefaultValue( "" ),
		NotifyParentProperty( true ) ]
		public string NodePopulating
		{
			get
			{
				return GetProperty( NodePopulatingID );
			}

			set
			{
				SetProperty( NodePopulatingID, value );
			}
		}

		/// <summary>
		/// Specifies the name of the client-side JavaScript function that will handle the <code>NodeEditingEntered</code> event.
		/// </summary>
		/// <remarks>
		/// This event is fired after a node enters edit mode on the client.
		/// <p>
		/// </p>
		/// <p class="body">
		/// Event Parameters:
		/// </p>
		/// <p class="body">
		/// node = An IgDataTreeNode.
		/// </p>
		/// <p class="body">
		/// nodeElement = The jQuery element object for the node's DOM node.
		/// </p>
		/// <p class="body">
		/// type = nodeText if the text of the node is to be edited, NodeValue if
		/// the value of the node is to be edited
		/// </p>
		/// </remarks>
		[ LocalizedDescription( "LD_DT_CE_NodeEditingEntered" ),
		Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) ),
		ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.NodeEditingEventArgs"),
		SwitchToDesignView(true),
		DefaultValue( "" ),
		NotifyParentProperty( true ) ]
		public string NodeEditingEntered
		{
			get
			{
				return GetProperty( NodeEditingEnteredID );
			}

			set
			{
				SetProperty( NodeEditingEnteredID, value );
			}
		}

		/// <summary>
		/// Specifies the name of the client-side JavaScript function that will handle the <code>NodeEditingEntering</code> event.
		/// </summary>
		/// <remarks>
		/// This event is fired before a node enters edit mode on the client.
		/// <p>
		/// </p>
		/// <p class="body">
		/// Event Parameters:
		/// </p>
		/// <p class="body">
		/// node = An IgDataTreeNode.
		/// </p>
		/// <p class="body">
		/// nodeElement = The jQuery element object for the node's DOM node.
		/// </p>
		/// <p class="body">
		/// type = nodeText if the text of the node is to be edited, NodeValue if
		/// the value of the node is to be edited
		/// </p>
		/// <p class="body">
		/// cancel = The caller can set this value to true to cancel editing.
		/// </p>
		/// </remarks>
		[ LocalizedDescription( "LD_DT_CE_NodeEditingEntering" ),
		Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) ),
		ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.CancelNodeEditingEventArgs"),
		SwitchToDesignView(true),
		DefaultValue( "" ),
		NotifyParentProperty( true ) ]
		public string NodeEditingEntering
		{
			get
			{
				return GetProperty( NodeEditingEnteringID );
			}

			set
			{
				SetProperty( NodeEditingEnteringID, value );
			}
		}

		/// <summary>
		/// Specifies the name of the client-side JavaScript function that will handle the <code>NodeEditingExited</code> event.
		/// </summary>
		/// <remarks>
		/// his event is fired after a node exits edit mode on the client.
		/// <p>
		/// </p>
		/// <p class="body">
		/// Event Parameters:
		/// </p>
		/// <p class="body">
		/// node = An IgDataTreeNode.
		/// </p>
		/// <p class="body">
		/// nodeElement = The jQuery element object for the node's DOM node.
		/// </p>
		/// <p class="body">
		/// type = nodeText if the text of the node is to be edited, NodeValue if
		/// the value of the node is to be edited
		/// </p>
		/// </remarks>
		[ LocalizedDescription( "LD_DT_CE_NodeEditingExited" ),
		Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) ),
		ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.NodeEditingEventArgs"),
		SwitchToDesignView(true),
		DefaultValue( "" ),
		NotifyParentProperty( true ) ]
		public string NodeEditingExited
		{
			get
			{
				return GetProperty( NodeEditingExitedID );
			}

			set
			{
				SetProperty( NodeEditingExitedID, value );
			}
		}

		/// <summary>
		/// Specifies the name of the client-side JavaScript function that will handle the <code>NodeEditingExiting</code> event.
		/// </summary>
		/// <remarks>
		/// This event is fired before a node exits edit mode on the client.
		/// <p>
		/// </p>
		/// <p class="body">
		/// Event Parameters:
		/// </p>
		/// <p class="body">
		/// node = An IgDataTreeNode.
		/// </p>
		/// <p class="body">
		/// nodeElement = The jQuery element object for the node's DOM node.
		/// </p>
		/// <p class="body">
		/// type = nodeText if the text of the node is to be edited, NodeValue if
		/// the value of the node is to be edited
		/// </p>
		/// <p class="body">
		/// cancel = The caller can set this value to true to cancel the exit.
		/// </p>
		/// </remarks>
		[ LocalizedDescription( "LD_DT_CE_NodeEditingExiting" ),
		Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) ),
		ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.CancelNodeEditingEventArgs"),
		SwitchToDesignView(true),
		DefaultValue( "" ),
		NotifyParentProperty( true ) ]
		public string NodeEditingExiting
		{
			get
			{
				return GetProperty( NodeEditingExitingID );
			}

			set
			{
				SetProperty( NodeEditingExitingID, value );
			}
		}

		/// <summary>
		/// Specifies the name of the client-side JavaScript function that will handle the <code>NodeEditingTextChanged</code> event.
		/// </summary>
		/// <remarks>
		/// This event is fired after the edit textbox text has changed.
		/// <p>
		/// </p>
		/// <p class="body">
		/// Event Parameters:
		/// </p>
		/// <p class="body">
		/// node = An IgDataTreeNode.
		/// </p>
		/// <p class="body">
		/// nodeElement = The jQuery element object for the node's DOM node.
		/// </p>
		/// <p class="body">
		/// oldText = The previous text of the node.
		/// </p>
		/// <p class="body">
		/// newText = The new text of the node.
		/// </p>
		/// </remarks>
		[ LocalizedDescription( "LD_DT_CE_NodeEditingTextChanged" ),
		Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) ),
		ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.TextChangeEventArgs"),
		SwitchToDesignView(true),
		DefaultValue( "" ),
		NotifyParentProperty( true ) ]
		public string NodeEditingTextChanged
		{
			get
			{
				return GetProperty( NodeEditingTextChangedID );
			}

			set
			{
				SetProperty( NodeEditingTextChangedID, value );
			}
		}

		/// <summary>
		/// Specifies the name of the client-side JavaScript function that will handle the <code>NodeEditingTextChanging</code> event.
		/// </summary>
		/// <remarks>
		/// This event is fired before the edit textbox text has changed.
		/// <p>
		/// </p>
		/// <p class="body">
		/// Event Parameters:
		/// </p>
		/// <p class="body">
		/// node = An IgDataTreeNode.
		/// </p>
		/// <p class="body">
		/// nodeElement = The jQuery element object for the node's DOM node.
		/// </p>
		/// <p class="body">
		/// oldText = The previous text of the node.
		/// </p>
		/// <p class="body">
		/// newText = The new text of the node.
		/// </p>
		/// <p class="body">
		/// cancel = The caller can set this value to true to cancel setting the value.
		/// </p>
		/// </remarks>
		[ LocalizedDescription( "LD_DT_CE_NodeEditingTextChanging" ),
		Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) ),
		ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.TextChangeEventArgs"),
		SwitchToDesignView(true),
		DefaultValue( "" ),
		NotifyParentProperty( true ) ]
		public string NodeEditingTextChanging
		{
			get
			{
				return GetProperty( NodeEditingTextChangingID );
			}

			set
			{
				SetProperty( NodeEditingTextChangingID, value );
			}
		}

		/// <summary>
		/// Specifies the name of the client-side JavaScript function that will handle the <code>SelectionChanged</code> event.
		/// </summary>
		/// <remarks>
		/// This event is fired after the selected node has been changed.
		/// <p>
		/// </p>
		/// <p class="body">
		/// Event Parameters:
		/// </p>
		/// <p class="body">
		/// node = An IgDataTreeNode
		/// </p>
		/// <p class="body">
		/// nodeElement = The jQuery element object for the node's DOM node.
		/// If the selection event gets fired while the node is being deselected
		/// then the node will be null.
		/// </p>
		/// <p class="body">
		/// oldSelection = IgDataTreeNode array containing all nodes that have been deselected.
		/// </p>
		/// <p class="body">
		/// newSelection = IgDataTreeNode array containing all nodes that have been selected 
		/// </p>
		/// </remarks>
		[ LocalizedDescription( "LD_DT_CE_SelectionChanged" ),
		Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) ),
		ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeSelectionEventArgs"),
		SwitchToDesignView(true),
		DefaultValue( "" ),
		NotifyParentProperty( true ) ]
		public string SelectionChanged
		{
			get
			{
				return GetProperty( SelectionChangedID );
			}

			set
			{
				SetProperty( SelectionChangedID, value );
			}
		}

		/// <summary>
		/// Specifies the name of the client-side JavaScript function that will handle the  <code>SelectionChanging</code> event.
		/// </summary>
		/// <remarks>
		/// This event is fired before the selected node has been changed.
		/// <p>
		/// </p>
		/// <p class="body">
		/// Event Parameters:
		/// </p>
		/// <p class="body">
		/// node = An IgDataTreeNode
		/// </p>
		/// <p class="body">
		/// nodeElement = The jQuery element object for the node's DOM node.
		/// If the selection event gets fired while the node is being deselected
		/// then the node will be null.
		/// </p>
		/// <p class="body">
		/// oldSelection = IgDataTreeNode array containing all nodes that will be deselected.
		/// </p>
		/// <p class="body">
		/// newSelection = IgDataTreeNode array containing all nodes that will be selected 
		/// </p>
		/// <p class="body">
		/// cancel = The caller can set this value to true to cancel the selection change.
		/// </p>
		/// </remarks>
		[ LocalizedDescription( "LD_DT_CE_SelectionChanging" ),
		Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) ),
		ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeSelectionEventArgs"),
		SwitchToDesignView(true),
		DefaultValue( "" ),
		NotifyParentProperty( true ) ]
		public string SelectionChanging
		{
			get
			{
				return GetProperty( SelectionChangingID );
			}

			set
			{
				SetProperty( SelectionChangingID, value );
			}
		}

		/// <summary>
		/// Specifies the name of the client-side JavaScript function that will handle the <code>CheckBoxSelectionChanged</code> event.
		/// </summary>
		/// <remarks>
		/// This event is fired after the checked node has been changed.
		/// <p>
		/// </p>
		/// <p class="body">
		/// Event Parameters:
		/// </p>
		/// <p class="body">
		/// node = An IgDataTreeNode
		/// </p>
		/// <p class="body">
		/// nodeElement = The jQuery element object for the node's DOM node.
		/// </p>
		/// <p class="body">
		/// oldSelection = array of node values of the nodes that were checked (or partiallyChecked) before the event.
		/// </p>
		/// <p class="body">
		/// newSelection = array of node values of the nodes that are checked (or partiallyChecked) after the event.
		/// </p>
		/// </remarks>
		[ LocalizedDescription( "LD_DT_CE_CheckBoxSelectionChanged" ),
		Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) ),
		ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeCheckBoxSelectionEventArgs"),
		SwitchToDesignView(true),
		DefaultValue( "" ),
		NotifyParentProperty( true ) ]
		public string CheckBoxSelectionChanged
		{
			get
			{
				return GetProperty( CheckBoxSelectionChangedID );
			}

			set
			{
				SetProperty( CheckBoxSelectionChangedID, value );
			}
		}

		/// <summary>
		/// Specifies the name of the client-side JavaScript function that will handle the <code>NodeChecking</code> event.
		/// </summary>
		/// <remarks>
		/// This event is fired before the check state on the client is changed.
		/// <p>
		/// </p>
		/// <p class="body">
		/// Event Parameters:
		/// </p>
		/// <p class="body">
		/// node = An IgDataTreeNode
		/// </p>
		/// <p class="body">
		/// nodeElement = The jQuery element object for the node's DOM node.
		/// </p>
		/// <p class="body">
		/// checkState = The tri-state of the checkbox. The values can be checked/unchecked/partiallyChecked
		/// </p>
		/// <p class="body">
		/// cancel = The caller can set this value to true to cancel the check change of the node.<br/>
		/// </p>
		/// </remarks>
		[ LocalizedDescription( "LD_DT_CE_NodeChecking" ),
		Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) ),
		ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs"),
		SwitchToDesignView(true),
		DefaultValue( "" ),
		NotifyParentProperty( true ) ]
		public string NodeChecking
		{
			get
			{
				return GetProperty( NodeCheckingID );
			}

			set
			{
				SetProperty( NodeCheckingID, value );
			}
		}

		/// <summary>
		/// Specifies the name of the client-side JavaScript function that will handle the <code>DragStart</code> event.
		/// </summary>
		/// <remarks>
		/// This event is fired before dragging a node.
		/// <p>
		/// </p>
		/// <p class="body">
		/// Event Parameters:
		/// </p>
		/// <p class="body">
		/// dragNode =	The node that is about to be dragged.
		/// </p>
		/// <p class="body">
		/// dropNode =	null at this point
		/// </p>
		/// <p class="body">
		/// dragNodes =	The array of nodes that are about to be dragged.
		/// </p>
		/// <p class="body">
		/// dropNodes =	The array containing null at this point.
		/// </p>
		/// <p class="body">
		/// dragElement =	The dom element that is be dragged to indicate posible DropNode location. Can be modified.
		/// </p>
		/// <p class="body">
		/// cancel =	Can be set to true by the event handler to prevent the control from dragging the node.
		/// </p>
		/// </remarks>
		[ LocalizedDescription( "LD_DT_CE_DragStart" ),
		Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) ),
		ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeDragMoveEventArgs"),
		SwitchToDesignView(true),
		DefaultValue( "" ),
		NotifyParentProperty( true ) ]
		public string DragStart
		{
			get
			{
				return GetProperty( DragStartID );
			}

			set
			{
				SetProperty( DragStartID, value );
			}
		}
	
		/// <summary>
		/// Specifies the name of the client-side JavaScript function that will handle the <code>DragOver</code> event.
		/// </summary>
		/// <remarks>
		/// This event is fired before moving a node that's being dragged.
		/// <p>
		/// </p>
		/// <p class="body">
		/// Event Parameters:
		/// </p>
		/// <p class="body">
		/// dragNode =	The node that is about to be dragged.
		/// </p>
		/// <p class="body">
		/// dropNode =	The node below which dragged node will be dropped.
		/// </p>
		/// <p class="body">
		/// dragNodes =	The array of nodes that are about to be dragged.
		/// </p>
		/// <p class="body">
		/// dragElement =	The dom element that is be dragged as the placeholder for draggedNodes. Can be modified.
		/// </p>
		/// </remarks>
		[ LocalizedDescription( "LD_DT_CE_DragOver" ),
		Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) ),
		ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeDragMoveEventArgs"),
		SwitchToDesignView(true),
		DefaultValue( "" ),
		NotifyParentProperty( true ) ]
		public string DragMove
		{
			// This reads DragMoveID (25) even though the property appears before DragEnter (24) in
			// the file; only the id decides the slot.
			get
			{
				return GetProperty( DragMoveID );
			}

			set
			{
				SetProperty( DragMoveID, value );
			}
		}

		/// <summary>
		/// Specifies the name of the client-side JavaScript function that will handle the <code>DragEnter</code> event.
		/// </summary>
		/// <remarks>
		/// This event is fired before the control layers on new semitransparent element.
		/// <p>
		/// </p>
		/// <p class="body">
		/// Event Parameters:
		/// </p>
		/// <p class="body">
		/// dragNode =	The node that is about to be dragged.
		/// </p>
		/// <p class="body">
		/// dropNode =	null
		/// </p>
		/// <p class="body">
		/// dragNodes =	The array of noodes that are about to be dragged.
		/// </p>
		/// </remarks>
		[ LocalizedDescription( "LD_DT_CE_DragEnter" ),
		Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) ),
		ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeDragDropEventArgs"),
		SwitchToDesignView(true),
		DefaultValue( "" ),
		NotifyParentProperty( true ) ]
		public string DragEnter
		{
			get
			{
				return GetProperty( DragEnterID );
			}

			set
			{
				SetProperty( DragEnterID, value );
			}
		}
	
		/// <summary>
		/// Specifies the name of the client-side JavaScript function that will handle the <code>DragLeave</code> event.
		/// </summary>
		/// <remarks>
		/// This event is fired before the control removes semitransparent element from the _parentElement parent.
		/// <p>
		/// </p>
		/// <p class="body">
		/// Event Parameters:
		/// </p>
		/// <p class="body">
		/// dragNode =	The node that is about to be dragged.
		/// </p>
		/// <p class="body">
		/// dropNode =	null
		/// </p>
		/// <p class="body">
		/// dragNodes =	The array of nodes that are about to be dragged.
		/// </p>
		/// </remarks>
		[ LocalizedDescription( "LD_DT_CE_DragLeave" ),
		Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) ),
		ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeDragDropEventArgs"),
		SwitchToDesignView(true),
		DefaultValue( "" ),
		NotifyParentProperty( true ) ]
		public string DragLeave
		{
			get
			{
				return GetProperty( DragLeaveID );
			}

			set
			{
				SetProperty( DragLeaveID, value );
			}
		}

		/// <summary>
		/// Specifies the name of the client-side JavaScript function that will handle the <code>DragEnd</code> event.
		/// </summary>
		/// <remarks>
		/// This event is fired before the control updates the tree with movement results.
		/// <p>
		/// </p>
		/// <p class="body">
		/// Event Parameters:
		/// </p>
		/// <p class="body">
		/// dragNode =	The node that is about to be dragged.
		/// </p>
		/// <p class="body">
		/// dropNode =	The node under which the dragNode will be dropped.
		/// </p>
		/// <p class="body">
		/// dragNodes =	The array of nodes that are about to be dragged.
		/// </p>
		/// </remarks>
		[ LocalizedDescription( "LD_DT_CE_DragEnd" ),
		Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) ),
		ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeDragDropEventArgs"),
		SwitchToDesignView(true),
		DefaultValue( "" ),
		NotifyParentProperty( true ) ]
		public string DragEnd
		{
			get
			{
				return GetProperty( DragEndID );
			}

			set
			{
				SetProperty( DragEndID, value );
			}
		}

		/// <summary>
		/// Specifies the name of the client-side JavaScript function that will handle the <code>DragCancel</code> event.
		/// </summary>
		/// <remarks>
		/// This event is fired when active dragging is canceled.
		/// <p>
		/// </p>
		/// <p class="body">
		/// Event Parameters:
		/// </p>
		/// <p class="body">
		/// draggedNode =	The node that is about to be dragged.
		/// </p>
		/// <p class="body">
		/// dropNode =	The node under which the draggedNode will be dropped.
		/// </p>
		/// <p class="body">
		/// draggedNodes =	The array of nodes that are about to be dragged.
		/// </p>
		/// </remarks>
		[ LocalizedDescription( "LD_DT_CE_DragCancel" ),
		Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) ),
		ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeDragDropEventArgs"),
		SwitchToDesignView(true),
		DefaultValue( "" ),
		NotifyParentProperty( true ) ]
		public string DragCancel
		{
			get
			{
				return GetProperty( DragCancelID );
			}

			set
			{
				SetProperty( DragCancelID, value );
			}
		}

		/// <summary>
		/// Specifies the name of the client-side JavaScript function that will handle the <code>NodeDropped</code> event.
		/// </summary>
		/// <remarks>
		/// This event is fired before the node is dropped on the target node..
		/// <p>
		/// </p>
		/// <p class="body">
		/// Event Parameters:
		/// </p>
		/// <p class="body">
		/// dragNode =	The node that is about to be dropped.
		/// </p>
		/// <p class="body">
		/// dropNode =	The node under which the dragNode will be dropped.
		/// </p>
		/// <p class="body">
		/// dragNodes =	The array of nodes that are dragged and about to be dropped.
		/// </p>
		/// </remarks>
		[ LocalizedDescription( "LD_DT_CE_DragDroped" ),
		Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) ),
		ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeDragDropEventArgs"),
		SwitchToDesignView(true),
		DefaultValue( "" ),
		NotifyParentProperty( true ) ]
		public string NodeDropped
		{
			// NodeDroppedID is 30, one above NodeDroppingID, the reverse of the
			// Collapsed/Collapsing ordering used elsewhere.
			get
			{
				return GetProperty( NodeDroppedID );
			}

			set
			{
				SetProperty( NodeDroppedID, value );
			}
		}

		/// <summary>
		/// Specifies the name of the client-side JavaScript function that will handle the <code>NodeDropping</code> event.
		/// </summary>
		/// <remarks>
		/// This event is fired after the node is dropped on the target node. This event is cancelable.
		/// <p>
		/// </p>
		/// <p class="body">
		/// Event Parameters:
		/// </p>
		/// <p class="body">
		/// draggedNode =	The node that is about to be dropped.
		/// </p>
		/// <p class="body">
		/// dropNode =	The node under which the dragNode will be dropped.
		/// </p>
		/// <p class="body">
		/// draggedNodes =	The array of nodes that are dragged and about to be dropped.
		/// </p>
		/// <p class="body">
		/// moveType =	before if dragging the item to be above dropped item, after if below.
		/// </p>
		/// <p class="body">
		/// cancel =	Can be set to true by the event handler to prevent the control from performing movement operation.
		/// </p>
		/// </remarks>
		[ LocalizedDescription( "LD_DT_CE_DragDroping" ),
		Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) ),
		ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeDragDropEventArgs"),
		SwitchToDesignView(true),
		DefaultValue( "" ),
		NotifyParentProperty( true ) ]
		public string NodeDropping
		{
			get
			{
				return GetProperty( NodeDroppingID );
			}

			set
			{
				SetProperty( NodeDroppingID, value );
			}
		}

		/// <summary>
		/// Specifies the name of the client-side JavaScript function that will handle the <code>ActivationChanged</code> event.
		/// </summary>
		/// <remarks>
		/// This event is fired after the active node has been changed.
		/// <p>
		/// </p>
		/// <p class="body">
		/// Event Parameters:
		/// </p>
		/// <p class="body">
		/// node = An IgDataTreeNode.
		/// </p>
		/// <p class="body">
		/// nodeElement = The jQuery element object for the node's DOM node.
		/// </p>
		/// <p class="body">
		/// oldActive = The previously active node, or undefined if none was previously active.
		/// </p>
		/// <p class="body">
		/// newActive = The new active node, or undefined if none is currently active.
		/// </p>
		/// </remarks>
		[ LocalizedDescription( "LD_DT_CE_ActivationChanged" ),
		Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) ),
		ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeActivationEventArgs"),
		SwitchToDesignView(true),
		DefaultValue( "" ),
		NotifyParentProperty( true ) ]
		public string ActivationChanged
		{
			get
			{
				return GetProperty( ActivationChangedID );
			}

			set
			{
				SetProperty( ActivationChangedID, value );
			}
		}

		/// <summary>
		/// Specifies the name of the client-side JavaScript function that will handle the <code>ActivationChanging</code> event.
		/// </summary>
		/// <remarks>
		/// This event is fired before the active node has been changed.
		/// <p>
		/// </p>
		/// <p class="body">
		/// Event Parameters:
		/// </p>
		/// <p class="body">
		/// node = An IgDataTreeNode.
		/// </p>
		/// <p class="body">
		/// nodeElement = The jQuery element object for the node's DOM node.
		/// </p>
		/// <p class="body">
		/// oldActive = The previously active node, or undefined if none was previously active.
		/// </p>
		/// <p class="body">
		/// newActive = The new active node, or undefined if none is currently active.
		/// </p>
		/// <p class="body">
		/// cancel = The caller can set this value to true to cancel the selection change.
		/// </p>
		/// </remarks>
		[ LocalizedDescription( "LD_DT_CE_ActivationChanging" ),
		Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) ),
		ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeActivationEventArgs"),
		SwitchToDesignView(true),
		DefaultValue( "" ),
		NotifyParentProperty( true ) ]
		public string ActivationChanging
		{
			get
			{
				return GetProperty( ActivationChangingID );
			}

			set
			{
				SetProperty( ActivationChangingID, value );
			}
		}

		/// <summary>
		/// Specifies the name of the client-side JavaScript function that will handle the <code>DataBinding</code> event.
		/// </summary>
		/// <remarks>
		/// This event is fired before any data is bound to the tree and all its nodes.
		/// <p>
		/// </p>
		/// <p class="body">
		/// Event Parameters:
		/// </p>
		/// <p class="body">
		/// nodes (optional) = An array of all of the IgDataTreeNode objects that are currently bound to
		/// the tree.
		/// </p>
		/// </remarks>
		[ LocalizedDescription( "LD_DT_CE_DataBinding" ),
		Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) ),
		ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeRangeEventArgs"),
		SwitchToDesignView(true),
		DefaultValue( "" ),
		NotifyParentProperty( true ) ]
		public string DataBinding
		{
			get
			{
				return GetProperty( DataBindingID );
			}

			set
			{
				SetProperty( DataBindingID, value );
			}
		}

		/// <summary>
		/// Specifies the name of the client-side JavaScript function that will handle the <code>DataBound</code> event.
		/// </summary>
		/// <remarks>
		/// This event is fired after the tree has been bound to data. This is fired only once, after
		/// dataBind has been called, and binding has taken place.
		/// <p>
		/// </p>
		/// <p class="body">
		/// Event Parameters:
		/// </p>
		/// <p class="body">
		/// nodes (optional) = An array of all of the IgDataTreeNode objects that are currently bound to
		/// the tree.
		/// </p>
		/// </remarks>
		[ LocalizedDescription( "LD_DT_CE_DataBound" ),
		Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) ),
		ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeRangeEventArgs"),
		SwitchToDesignView(true),
		DefaultValue( "" ),
		NotifyParentProperty( true ) ]
		public string DataBound
		{
			get
			{
				return GetProperty( DataBoundID );
			}

			set
			{
				SetProperty( DataBoundID, value );
			}
		}

		/// <summary>
		/// Specifies the name of the client-side JavaScript function that will handle the <code>NodeRendering</code> event.
		/// <p>
		/// This event is fired before the markup of a node is created. At this point the node will not be created yet, 
		/// and will have a rendered property of false. You can use this to modify the node properties
		/// before it's created.
		/// </p>
		/// </summary>
		[ LocalizedDescription( "LD_DT_CE_NodeRendering" ),
		Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) ),
		ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs"),
		SwitchToDesignView(true),
		DefaultValue( "" ),
		NotifyParentProperty( true ) ]
		public string NodeRendering
		{
			get
			{
				return GetProperty( NodeRenderingID );
			}

			set
			{
				SetProperty( NodeRenderingID, value );
			}
		}

		/// <summary>
		/// Specifies the name of the client-side JavaScript function that will handle the <code>NodeRendered</code> event.
		/// <p>
		/// This event is fired after the node is created and the markup has been created. At this point the
		/// node are set to rendered being true. You can use this to modify the node after its markup
		/// has been created.
		/// </p>
		/// </summary>
		[ LocalizedDescription( "LD_DT_CE_NodeRendered" ),
		Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) ),
		ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs"),
		SwitchToDesignView(true),
		DefaultValue( "" ),
		NotifyParentProperty( true ) ]
		public string NodeRendered
		{
			get
			{
				return GetProperty( NodeRenderedID );
			}

			set
			{
				SetProperty( NodeRenderedID, value );
			}
		}

		/// <summary>
		/// Specifies the name of the client-side JavaScript function that will handle the <code>NodeCollectionRendering</code> event.
		/// <p>
		/// This event is fired before a collection of dom elements is created. At this point the nodes od dom 
		/// of the node collection will not be created yet
		/// You can use this to modify the node properties before they are created
		/// </p>
		/// <p>
		/// This is for performance benefit in case of node forests when many nodes files the node render event. Attaching to node collection rendering
		/// does not slow down the construction of the nodes.
		/// </p>
		/// </summary>
		[ LocalizedDescription( "LD_DT_CE_NodeCollectionRendering" ),
		Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) ),
		ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeRangeEventArgs"),
		SwitchToDesignView(true),
		DefaultValue( "" ),
		NotifyParentProperty( true ) ]
		public string NodeCollectionRendering
		{
			get
			{
				return GetProperty( NodeCollectionRenderingID );
			}

			set
			{
				SetProperty( NodeCollectionRenderingID, value );
			}
		}

		/// <summary>
		/// Specifies the name of the client-side JavaScript function that will handle the <code>NodeCollectionRendered</code> event.
		/// <p>
		/// This event is fired after the nodes are created and the markup has been created. At this point the
		/// node are set to rendered being true. You can use this to modify the node after its markup
		/// has been created
		/// </p>
		/// </summary>
		[ LocalizedDescription( "LD_DT_CE_NodeCollectionRendered" ),
		Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) ),
		ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeRangeEventArgs"),
		SwitchToDesignView(true),
		DefaultValue( "" ),
		NotifyParentProperty( true ) ]
		public string NodeCollectionRendered
		{
			get
			{
				return GetProperty( NodeCollectionRenderedID );
			}

			set
			{
				SetProperty( NodeCollectionRenderedID, value );
			}
		}

		/// <summary>
		/// Specifies the name of the client-side JavaScript function that will handle the <code>OnNodeAdding</code> event.
		/// <p>
		/// This event is fired before a new node is initialized within the parent collection. You can use
		/// this to initialize a number of properties before the node is added to the parent collection.
		/// </p>
		/// </summary>
		[ LocalizedDescription( "LD_DT_CE_NodeAdding" ),
		Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) ),
		ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs"),
		SwitchToDesignView(true),
		DefaultValue( "" ),
		NotifyParentProperty( true ) ]
		public string NodeAdding
		{
			get
			{
				return GetProperty( NodeAddingID );
			}

			set
			{
				SetProperty( NodeAddingID, value );
			}
		}

		/// <summary>
		/// Specifies the name of the client-side JavaScript function that will handle the <code>OnNodeAdded</code> event.
		/// <p>
		/// This event is fired after a new node is initialized within the parent collection. The node
		/// already exist in the collection and modifying its properties will result in rebuilding the nodes.
		/// You ma prefer to use the NodeAdding event.
		/// </p>
		/// </summary>
		[ LocalizedDescription( "LD_DT_CE_NodeAdded" ),
		Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) ),
		ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs"),
		SwitchToDesignView(true),
		DefaultValue( "" ),
		NotifyParentProperty( true ) ]
		public string NodeAdded
		{
			get
			{
				return GetProperty( NodeAddedID );
			}

			set
			{
				SetProperty( NodeAddedID, value );
			}
		}

		/// <summary>
		/// Specifies the name of the client-side JavaScript function that will handle the <code>OnNodeRemoving</code> event.
		/// <p>
		/// This event is fired before a node is removed from the parent collection.
		/// </p>
		/// </summary>
		[ LocalizedDescription( "LD_DT_CE_NodeRemoving" ),
		Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) ),
		ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs"),
		SwitchToDesignView(true),
		DefaultValue( "" ),
		NotifyParentProperty( true ) ]
		public string NodeRemoving
		{
			get
			{
				return GetProperty( NodeRemovingID );
			}

			set
			{
				SetProperty( NodeRemovingID, value );
			}
		}

		/// <summary>
		/// Specifies the name of the client-side JavaScript function that will handle the <code>OnNodeRemoved</code> event.
		/// <p>
		/// This event is fired after a node is removed from the parent collection.
		/// </p>
		/// </summary>
		[ LocalizedDescription( "LD_DT_CE_NodeRemoved" ),
		Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) ),
		ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs"),
		SwitchToDesignView(true),
		DefaultValue( "" ),
		NotifyParentProperty( true ) ]
		public string NodeRemoved
		{
			get
			{
				return GetProperty( NodeRemovedID );
			}

			set
			{
				SetProperty( NodeRemovedID, value );
			}
		}

		#region Protected / Internal methods

			#region PostBackAction
			/// <summary>
			/// Determines whether the postback flags on the owner grid are set.
			/// </summary>
			/// <param name="indexOfClientEventName">Denotes the name of the event.</param>
			/// <returns>True if the corresponding postback flag is raised on the owner, else false.</returns>
			protected override AutoPostBackFlag PostBackAction( int indexOfClientEventName )
			{
				// Without an owner there are no flags to read, so every event falls through to
				// Off.
				if ( _dataTree != null )
				{
					// Only the nine ids tested below can map to an owner flag. Every other event,
					// including the cancelable ones such as NodeCollapsing, SelectionChanging and
					// NodeDropping, always gets Off from this method.
					if ( indexOfClientEventName == NodeClickID )
					{
						// The owner's flag is returned as is and read fresh on each call, so a
						// later change to AutoPostBackFlags takes effect without touching this
						// object.
						return _dataTree.AutoPostBackFlags.NodeClick;
					}

					// Of the six editing events, only NodeEditingTextChanged is mapped; entering,
					// exiting and TextChanging return Off.
					if ( indexOfClientEventName == NodeEditingTextChangedID )
					{
						return _dataTree.AutoPostBackFlags.NodeEditingTextChanged;
					}
					
					// SelectionChanged has a flag, while SelectionChanging does not.
					if ( indexOfClientEventName == SelectionChangedID )
					{
						return _dataTree.AutoPostBackFlags.SelectionChanged;
					}

					// CheckBoxSelectionChanged has a flag, while NodeChecking falls through to
					// Off.
					if ( indexOfClientEventName == CheckBoxSelectionChangedID )
					{
						return _dataTree.AutoPostBackFlags.CheckBoxSelectionChanged;
					}

					// Expanded and collapsed are mapped as separate flags, while their -ing
					// counterparts are not.
					if ( indexOfClientEventName == NodeExpandedID )
					{
						return _dataTree.AutoPostBackFlags.NodeExpanded;
					}

					if ( indexOfClientEventName == NodeCollapsedID )
					{
						return _dataTree.AutoPostBackFlags.NodeCollapsed;
					}

					// NodeAdded and NodeRemoved have flags; NodeAdding and NodeRemoving fall
					// through to Off.
					if ( indexOfClientEventName == NodeAddedID )
					{
						return _dataTree.AutoPostBackFlags.NodeAdded;
					}

					if ( indexOfClientEventName == NodeRemovedID )
					{
						return _dataTree.AutoPostBackFlags.NodeRemoved;
					}

					// Of the drag and drop events, only NodeDropped (30) is mapped. DragStart
					// through DragCancel and NodeDropping return Off.
					if ( indexOfClientEventName == NodeDroppedID )
					{
						return _dataTree.AutoPostBackFlags.NodeDropped;
					}
				}

				// This is reached for every id without a flag, including any id outside 3 to 44.
				return AutoPostBackFlag.Off;
			}
			#endregion // PostBackAction

		#endregion // Protected / Internal methods
	}
}
