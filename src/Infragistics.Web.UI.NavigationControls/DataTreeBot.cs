using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Web.UI;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.Framework.AppStyling;

namespace Infragistics.Web.UI.NavigationControls
{
	/// <summary>
	/// The bot of the WebDataTree: its client properties, scripts and styles, and the posted node changes turned into
	/// node state and server events.
	/// </summary>
	/// <remarks>
	/// The posted node changes are the collection transaction list: a dictionary whose values are
	/// [node address, property index, value], the property being 0 (client flags, of which Selected), 9 (Expanded),
	/// 18 (CheckState) or 1 (Text). The additional state is a dictionary: "click": [address, mouse button] and
	/// "drop": [[source addresses], destination address, DragDropEffect, DragDropPoint].
	/// </remarks>
	public class DataTreeBot : RunBot
	{
		#region Constants

		internal const int FlagsProp = 0;
		internal const int TextProp = 1;
		internal const int ExpandedProp = 9;
		internal const int CheckStateProp = 18;

		#endregion

		#region Members

		private WebDataTree _tree;

		#endregion

		/// <summary>
		/// Creates the bot of the tree.
		/// </summary>
		public DataTreeBot(IControlMain controlMain) : base(controlMain)
		{
			_tree = controlMain as WebDataTree;
		}

		#region Properties

		/// <summary>
		/// Gets the posted transaction lists.
		/// </summary>
		internal object[] TransactionListsInternal
		{
			get { return this.TransactionLists; }
		}

		/// <summary>
		/// Gets the number of positional properties.
		/// </summary>
		protected override int PropCount
		{
			get { return WebDataTree.PropertyCount; }
		}

		/// <summary>
		/// Waits for the nodes of view state before the posted changes are applied.
		/// </summary>
		protected override bool DeferLoadPostDataProcessing
		{
			get { return !this.LoadViewStateCalled && _tree.Nodes.Count == 0; }
		}

		#endregion

		#region Client side

		/// <summary>
		/// Gives the client the type and name of the tree.
		/// </summary>
		protected internal override void PopulateScriptDescriptor(ScriptBehaviorDescriptor descriptor)
		{
			base.PopulateScriptDescriptor(descriptor);
			descriptor.Name = this.Control.ID;
			descriptor.Type = "Infragistics.Web.UI.WebDataTree";
		}

		/// <summary>
		/// Adds the scripts of the tree.
		/// </summary>
		protected override void RegisterScripts(List<ScriptReference> scriptReferences)
		{
			scriptReferences.Add(this.ResolveScriptReference(WebDataTreeAssemblyRef.WebDataTreeFolder, WebDataTreeAssemblyRef.WebDataTreeFolder_release, WebDataTreeAssemblyRef.WebDataTree));
			scriptReferences.Add(this.ResolveScriptReference(WebDataTreeAssemblyRef.WebDataTreeFolder, WebDataTreeAssemblyRef.WebDataTreeFolder_release, WebDataTreeAssemblyRef.WebDataTreeNode));
		}

		/// <summary>
		/// Writes the server-only settings the client needs.
		/// </summary>
		protected override void SaveClientProperties()
		{
			DragDropSettings dragDrop = _tree.DragDropSettings;
			this.WriteClientOnlyProperty("enableDragDrop", dragDrop.EnableDragDrop);
			this.WriteClientOnlyProperty("allowDrop", dragDrop.AllowDrop);
			this.WriteClientOnlyProperty("initialExpandDepth", _tree.InitialExpandDepth);
			base.SaveClientProperties();
		}

		/// <summary>
		/// Adds the node settings and editing settings.
		/// </summary>
		protected override void SaveClientObjects(ArrayList propertyObjectList)
		{
			propertyObjectList.Add(_tree.NodeSettings);
			propertyObjectList.Add(_tree.NodeEditing);
			propertyObjectList.Add(_tree.AutoPostBackFlags);
		}

		/// <summary>
		/// Adds every node.
		/// </summary>
		protected override void SaveClientCollections(ArrayList collectionList)
		{
			collectionList.Add(_tree.AllNodes);
		}

		/// <summary>
		/// Returns the style roles of the tree.
		/// </summary>
		protected override AppStyleInfo AppStyleInfo()
		{
			RoleInfo[] roles = new RoleInfo[]
			{
				new RoleInfo("Control", 0, null, 0),		//0
				new RoleInfo("Node", -1, null, 0),			//1
				new RoleInfo("NodeHolder", -1, null, 0),	//2
				new RoleInfo("NodeGroup", -1, null, 0),		//3
				new RoleInfo("NodeImage", -1, null, 0),		//4
				new RoleInfo("NodeParent", -1, null, 0),	//5
				new RoleInfo("NodeHover", -1, null, 0),		//6
				new RoleInfo("NodeActive", -1, null, 0),	//7
				new RoleInfo("NodeEdit", -1, null, 0),		//8
				new RoleInfo("NodeCheckBox", -1, null, 0),	//9
				new RoleInfo("NodeExpand", -1, null, 0),	//10
				new RoleInfo("NodeSelected", -1, null, 0),	//11
				new RoleInfo("NodeLink", -1, null, 0),		//12
				new RoleInfo("DropIndicator", -1, null, 0),	//13
				new RoleInfo("NodeDisabled", -1, null, 0),	//14
			};
			return new AppStyleInfo("WebDataTree", "ig_datatree.css", "igdt_", roles);
		}

		#endregion

		#region Posted state

		/// <summary>
		/// Applies the posted node changes and queues their events.
		/// </summary>
		protected override void LoadClientCollectionsTransactionList(object[] collections)
		{
			base.LoadClientCollectionsTransactionList(collections);
			Dictionary<string, object> changes = collections.Length > 0 ? collections[0] as Dictionary<string, object> : null;
			if (changes == null)
				return;
			List<DataTreeNode> oldSelected = _tree.SelectedNodes;
			List<DataTreeNode> oldChecked = _tree.CheckedNodes;
			foreach (object[] change in changes.Values)
			{
				DataTreeNode node = (DataTreeNode)_tree.ResolveItem(Convert.ToString(change[0], CultureInfo.InvariantCulture));
				this.ApplyChange(node, Convert.ToInt32(change[1], CultureInfo.InvariantCulture), change[2]);
			}
			List<DataTreeNode> newSelected = _tree.SelectedNodes;
			if (!SameNodes(oldSelected, newSelected))
			{
				DataTreeSelectionEventArgs e = new DataTreeSelectionEventArgs();
				e._oldSelectedNodes = oldSelected;
				e._newSelectedNodes = newSelected;
				this.Queue(_tree.AutoPostBackFlags.SelectionChanged, "SelectionChanged", e);
			}
			List<DataTreeNode> newChecked = _tree.CheckedNodes;
			if (!SameNodes(oldChecked, newChecked))
			{
				DataTreeCheckBoxSelectionEventArgs e = new DataTreeCheckBoxSelectionEventArgs();
				e._oldCheckedNodes = oldChecked;
				e._newCheckedNodes = newChecked;
				this.Queue(_tree.AutoPostBackFlags.CheckBoxSelectionChanged, "CheckBoxSelectionChanged", e);
			}
		}

		private void ApplyChange(DataTreeNode node, int property, object value)
		{
			switch (property)
			{
				case FlagsProp:
					node.Selected = (Convert.ToInt32(value, CultureInfo.InvariantCulture) & (int)ClientUIFlags.Selected) != 0;
					break;
				case ExpandedProp:
					bool expanded = Convert.ToBoolean(value, CultureInfo.InvariantCulture);
					if (node.Expanded == expanded)
						break;
					node.Expanded = expanded;
					if (expanded)
						this.Queue(_tree.AutoPostBackFlags.NodeExpanded, "NodeExpanded", new DataTreeNodeEventArgs(node));
					else
						this.Queue(_tree.AutoPostBackFlags.NodeCollapsed, "NodeCollapsed", new DataTreeNodeEventArgs(node));
					break;
				case CheckStateProp:
					node.CheckState = (CheckBoxState)Convert.ToInt32(value, CultureInfo.InvariantCulture);
					break;
				case TextProp:
					string text = Convert.ToString(value, CultureInfo.InvariantCulture);
					if (node.Text == text)
						break;
					node.Text = text;
					this.Queue(_tree.AutoPostBackFlags.NodeEditingTextChanged, "NodeEditingTextChanged", new DataTreeNodeEventArgs(node));
					break;
				default:
					((IClientState)node).LoadPositionalProperty(property, value);
					break;
			}
		}

		/// <summary>
		/// Applies a posted click and drop.
		/// </summary>
		protected override void LoadAdditionalClientState(object state)
		{
			Dictionary<string, object> additional = (Dictionary<string, object>)state;
			object[] click = additional.ContainsKey("click") ? (object[])additional["click"] : null;
			if (click != null)
			{
				DataTreeNode node = (DataTreeNode)_tree.ResolveItem(Convert.ToString(click[0], CultureInfo.InvariantCulture));
				_tree.ActiveNode = node;
				this.Queue(_tree.AutoPostBackFlags.NodeClick, "NodeClick", new DataTreeNodeClickEventArgs(node, Convert.ToInt32(click[1], CultureInfo.InvariantCulture)));
			}
			object[] drop = additional.ContainsKey("drop") ? (object[])additional["drop"] : null;
			if (drop != null)
			{
				List<DataTreeNode> sources = new List<DataTreeNode>();
				foreach (object address in (object[])drop[0])
					sources.Add((DataTreeNode)_tree.ResolveItem(Convert.ToString(address, CultureInfo.InvariantCulture)));
				DataTreeNode dest = (DataTreeNode)_tree.ResolveItem(Convert.ToString(drop[1], CultureInfo.InvariantCulture));
				DragDropEffect effect = (DragDropEffect)Convert.ToInt32(drop[2], CultureInfo.InvariantCulture);
				DragDropPoint point = (DragDropPoint)Convert.ToInt32(drop[3], CultureInfo.InvariantCulture);
				if (!sources.Contains(dest) && effect != DragDropEffect.None)
				{
					_tree.DropNodes(sources, dest, effect, point);
					this.Queue(_tree.AutoPostBackFlags.NodeDropped, "NodeDropped", new DataTreeNodeDroppedEventArgs(_tree, sources, dest, effect, point));
				}
			}
		}

		/// <summary>
		/// Queues the event when its auto-postback flag is on.
		/// </summary>
		private void Queue(AutoPostBackFlag flag, string name, EventArgs e)
		{
			if (flag != AutoPostBackFlag.Off)
				this.EventList.Add(new Pair(name, e));
		}

		private static bool SameNodes(List<DataTreeNode> first, List<DataTreeNode> second)
		{
			if (first.Count != second.Count)
				return false;
			for (int i = 0; i < first.Count; i++)
			{
				if (first[i] != second[i])
					return false;
			}
			return true;
		}

		/// <summary>
		/// Raises the queued events in the order they happened.
		/// </summary>
		protected override void RaisePostDataChangedEvent()
		{
			foreach (Pair pair in this.EventList.ToArray())
			{
				switch ((string)pair.First)
				{
					case "NodeClick": _tree.OnNodeClick((DataTreeNodeClickEventArgs)pair.Second); break;
					case "SelectionChanged": _tree.OnSelectionChanged((DataTreeSelectionEventArgs)pair.Second); break;
					case "NodeExpanded": _tree.OnNodeExpanded((DataTreeNodeEventArgs)pair.Second); break;
					case "NodeCollapsed": _tree.OnNodeCollapsed((DataTreeNodeEventArgs)pair.Second); break;
					case "CheckBoxSelectionChanged": _tree.OnCheckBoxSelectionChanged((DataTreeCheckBoxSelectionEventArgs)pair.Second); break;
					case "NodeEditingTextChanged": _tree.OnNodeEditingTextChanged((DataTreeNodeEventArgs)pair.Second); break;
					case "NodeDropped": _tree.OnNodeDropped((DataTreeNodeDroppedEventArgs)pair.Second); break;
				}
			}
		}

		#endregion
	}
}
