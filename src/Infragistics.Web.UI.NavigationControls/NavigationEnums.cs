using System;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.NavigationControls
{
	#region Tree

	/// <summary>
	/// How many nodes of a WebDataTree can be selected.
	/// </summary>
	public enum NodeSelectionTypes
	{
		/// <summary>No selection.</summary>
		None = 0,
		/// <summary>One node.</summary>
		Single = 1
	}

	/// <summary>
	/// Whether the nodes of a WebDataTree show check boxes.
	/// </summary>
	public enum CheckBoxMode
	{
		/// <summary>No check boxes.</summary>
		Off = 0,
		/// <summary>Checked or unchecked.</summary>
		BiState = 1
	}

	/// <summary>
	/// The state of a check box.
	/// </summary>
	public enum CheckBoxState
	{
		/// <summary>Unchecked.</summary>
		Unchecked = 0,
		/// <summary>Checked.</summary>
		Checked = 1,
		/// <summary>Some children are checked.</summary>
		Partial = 2
	}

	/// <summary>
	/// Whether the text of a node can be edited.
	/// </summary>
	public enum DataTreeNodeEditableProps
	{
		/// <summary>As the tree's NodeEditing says.</summary>
		Auto = 0
	}

	/// <summary>
	/// The easing of the tree's expand animation.
	/// </summary>
	public enum AnimationEquationTypes
	{
		/// <summary>Eases in and out.</summary>
		EaseInOut = 3
	}

	/// <summary>
	/// What a drag and drop does.
	/// </summary>
	public enum DragDropMode
	{
		/// <summary>Moves, or copies when Ctrl is held.</summary>
		Default = 0
	}

	/// <summary>
	/// What a drop did to the dragged nodes.
	/// </summary>
	public enum DragDropEffect
	{
		/// <summary>Nothing.</summary>
		None = 0,
		/// <summary>Copied them.</summary>
		Copy = 1,
		/// <summary>Moved them.</summary>
		Move = 2
	}

	/// <summary>
	/// Where the nodes were dropped: on the destination node, or between it and its neighbour.
	/// </summary>
	public enum DragDropPoint
	{
		/// <summary>On the node: they become its last children.</summary>
		On = 0,
		/// <summary>Before the node.</summary>
		Before = 1,
		/// <summary>After the node.</summary>
		After = 2
	}

	/// <summary>Handles an event of a node.</summary>
	public delegate void DataTreeNodeEventHandler(object sender, DataTreeNodeEventArgs e);
	/// <summary>Handles a click on a node.</summary>
	public delegate void DataTreeNodeClickEventHandler(object sender, DataTreeNodeClickEventArgs e);
	/// <summary>Handles a change of the selected nodes.</summary>
	public delegate void DataTreeSelectionEventHandler(object sender, DataTreeSelectionEventArgs e);
	/// <summary>Handles a change of the checked nodes.</summary>
	public delegate void DataTreeCheckBoxSelectionEventHandler(object sender, DataTreeCheckBoxSelectionEventArgs e);
	/// <summary>Handles a drop of nodes.</summary>
	public delegate void DataTreeNodeDroppedEventHandler(object sender, DataTreeNodeDroppedEventArgs e);

	#endregion

	#region Explorer bar

	/// <summary>
	/// Which groups of a WebExplorerBar can be expanded.
	/// </summary>
	public enum GroupExpandBehavior
	{
		/// <summary>Any group.</summary>
		AnyExpandable = 0,
		/// <summary>All groups are expanded.</summary>
		AllExpanded = 1,
		/// <summary>One group at a time.</summary>
		SingleExpanded = 2,
		/// <summary>One group at a time (older name).</summary>
		One = SingleExpanded,
		/// <summary>One group at a time, the first one at the start (older name).</summary>
		AlwaysShowFirstGroup = SingleExpanded
	}

	/// <summary>
	/// The older name of the single-expanded behaviour.
	/// </summary>
	public static class ExpandBehavior
	{
		/// <summary>One group at a time.</summary>
		public const GroupExpandBehavior Single = GroupExpandBehavior.SingleExpanded;
	}

	/// <summary>
	/// What expands a group.
	/// </summary>
	public enum GroupExpandAction
	{
		/// <summary>A click on the header.</summary>
		HeaderClick = 0
	}

	/// <summary>
	/// The kind of an explorer bar item.
	/// </summary>
	public enum ExplorerBarItemType
	{
		/// <summary>Not known.</summary>
		Unknown = 0,
		/// <summary>A group.</summary>
		ExplorerBarGroup = 1,
		/// <summary>An item of a group.</summary>
		ExplorerBarItem = 2
	}

	/// <summary>
	/// The style roles of the WebExplorerBar's groups, by their index in ExplorerBarBot's AppStyleInfo.
	/// </summary>
	public enum ExplorerBarRoles
	{
		/// <summary>A group.</summary>
		Group = 1,
		/// <summary>A selected group.</summary>
		GroupSelected = 2,
		/// <summary>The active group.</summary>
		GroupActive = 3,
		/// <summary>A hovered group.</summary>
		GroupHover = 4,
		/// <summary>A disabled group.</summary>
		GroupDisabled = 13
	}

	/// <summary>Handles a click on an explorer bar item.</summary>
	public delegate void ExplorerBarItemClickEventHandler(object sender, ExplorerBarItemClickEventArgs e);
	/// <summary>Handles a change of the selected explorer bar item.</summary>
	public delegate void ExplorerBarItemSelectedEventHandler(object sender, ExplorerBarItemSelectedEventArgs e);
	/// <summary>Handles an event of a group.</summary>
	public delegate void ExplorerBarGroupEventHandler(object sender, ExplorerBarGroupEventArgs e);
	/// <summary>Handles an event of an item.</summary>
	public delegate void ExplorerBarItemEventHandler(object sender, ExplorerBarItemEventArgs e);

	/// <summary>
	/// A div of the explorer bar's built templates.
	/// </summary>
	public class IGDiv : HtmlGenericControl
	{
		/// <summary>
		/// Creates the div.
		/// </summary>
		public IGDiv() : base("div")
		{
		}
	}

	/// <summary>
	/// An image of the explorer bar's built templates.
	/// </summary>
	public class IGImage : System.Web.UI.WebControls.Image
	{
		/// <summary>
		/// Creates the image.
		/// </summary>
		public IGImage()
		{
		}

		/// <summary>
		/// Creates the expander image; true when it shows the expand (collapsed) state.
		/// </summary>
		public IGImage(bool showsExpand)
		{
		}
	}

	#endregion

	#region Menu

	/// <summary>
	/// How fast a menu scrolls.
	/// </summary>
	public enum ScrollingSpeed
	{
		/// <summary>Normal.</summary>
		Normal = 1
	}

	/// <summary>
	/// How a submenu appears.
	/// </summary>
	public enum AnimationType
	{
		/// <summary>Fades in.</summary>
		OpacityAnimation = 1
	}

	/// <summary>
	/// Where a submenu opens.
	/// </summary>
	public enum ExpandDirection
	{
		/// <summary>Where there is room.</summary>
		Auto = 0,
		/// <summary>Right.</summary>
		Right = 4
	}

	/// <summary>
	/// The kinds of item events the menu's bot queues.
	/// </summary>
	public enum DataMenuItemProps
	{
		/// <summary>An item was clicked.</summary>
		Clicked = 0,
		/// <summary>An item was selected.</summary>
		Selected = 1
	}

	/// <summary>
	/// The positional properties of the menu's bot.
	/// </summary>
	public static class DataMenuBotPropertyIds
	{
		/// <summary>Top-level items expand on click.</summary>
		public const int EnableExpandOnClick = 1;
		/// <summary>The scrolling speed.</summary>
		public const int ScrollingSpeed = 2;
		/// <summary>The menu is a context menu.</summary>
		public const int IsContextMenu = 3;
		/// <summary>The number of positional properties.</summary>
		public const int PropertyCount = 4;
	}

	/// <summary>Handles an event of a menu item.</summary>
	public delegate void DataMenuItemEventHandler(object sender, DataMenuItemEventArgs e);

	/// <summary>
	/// The arguments of an event of a menu item.
	/// </summary>
	public class DataMenuItemEventArgs : EventArgs
	{
		private DataMenuItem _item;

		/// <summary>
		/// Creates the arguments of the item.
		/// </summary>
		public DataMenuItemEventArgs(DataMenuItem item)
		{
			_item = item;
		}

		/// <summary>
		/// Gets the item.
		/// </summary>
		public DataMenuItem Item
		{
			get { return _item; }
		}
	}

	#endregion
}
