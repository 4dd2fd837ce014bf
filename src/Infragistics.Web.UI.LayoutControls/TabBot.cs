/*
 * Turns a WebTab's posted client state back into server changes and raises the matching server
 * events. Before the posted selection is applied, the selection as it stood is recorded once. The
 * posted close, add and move operations are then replayed against the tabs, and each one queues an
 * event in EventList. After that, the selected index is checked, a selection change is queued, and
 * the record is cleared. RaisePostDataChangedEvent later raises the queued events in the order
 * they were queued. On output, it sends the option sub-values, the per-tab CSS classes and the tab
 * collection to the client.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Web.UI;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.Framework.AppStyling;

namespace Infragistics.Web.UI.LayoutControls
{
	/// <summary>
	/// The bot of WebTab. Posted state: positional property 1 is the selected index; the transaction list of the tabs
	/// (the first collection of the collection transactions) is an array of operations applied in order:
	/// ["c", index] closes the tab, ["a", text] adds a tab (the add-new tab's TextForNewTab when text is empty),
	/// ["m", index, position] moves the tab to the position among the visible tabs.
	/// </summary>
	internal class TabBot : RunBot
	{
		#region Members

		private WebTab _tab;
		/// <summary>
		/// Holds -2 while nothing is recorded, because -1 is a real value meaning no tab is
		/// selected; RememberSelection and LoadTransactionList depend on this sentinel.
		/// </summary>
		private int _oldSelectedIndex = -2;
		private ContentTabItem _oldSelectedTab;

		#endregion

		#region Constructor

		public TabBot(IControlMain controlMain) : base(controlMain)
		{
			_tab = controlMain as WebTab;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Sized to hold positional property 1, the selected index.
		/// </summary>
		protected override int PropCount
		{
			get { return 2; }
		}

		/// <summary>
		/// Post data waits until view state has been loaded, because the close and move indexes
		/// refer to the tabs that LoadAdditionalViewState restores.
		/// </summary>
		protected override bool DeferLoadPostDataProcessing
		{
			get { return !this.LoadViewStateCalled; }
		}

		#endregion

		#region Scripts and styling

		protected internal override void PopulateScriptDescriptor(ScriptBehaviorDescriptor descriptor)
		{
			base.PopulateScriptDescriptor(descriptor);
			descriptor.Name = this.Control.ClientID;
			descriptor.Type = TabAssemblyRef.TabTypeName;
		}

		protected override void RegisterScripts(List<ScriptReference> scriptReferences)
		{
			scriptReferences.Add(this.ResolveScriptReference("Infragistics.Web.UI.SharedScripts", "Infragistics.Web.UI.SharedScripts_obf", "igLayoutPane.js"));
			scriptReferences.Add(this.ResolveScriptReference(TabAssemblyRef.TabFolder, TabAssemblyRef.TabFolder_release, TabAssemblyRef.TabBehavior));
		}

		protected override AppStyleInfo AppStyleInfo()
		{
			// The position of each role in this array is the role index that TabRenderer's
			// constants use, so reordering or inserting entries shifts every CSS role.
			RoleInfo[] roles = new RoleInfo[]
			{
				new RoleInfo("Control", 0, null, 0),
				new RoleInfo("TabStrip", -1, null, 0),
				new RoleInfo("Tab", -1, null, 0),
				new RoleInfo("TabSelected", -1, null, 0),
				new RoleInfo("TabDisabled", -1, null, 0),
				new RoleInfo("TabText", -1, null, 0),
				new RoleInfo("TabImage", -1, null, 0),
				new RoleInfo("CloseButton", -1, null, 0),
				new RoleInfo("AddNewTab", -1, null, 0),
				new RoleInfo("ContentHolder", -1, null, 0),
				new RoleInfo("Pane", -1, null, 0),
				new RoleInfo("TabLast", -1, null, 0),
			};
			return new AppStyleInfo("WebTab", "ig_tab.css", "igtab_", roles);
		}

		#endregion

		#region Client state out

		protected override void SaveClientProperties()
		{
			// Option sub-values are sent only when at least one is set.
			Dictionary<string, string> options = _tab.GetSubValues();
			if (options.Count > 0)
				this.WriteClientOnlyProperty("opts", options);
			StringBuilder css = new StringBuilder();
			// Index -1 marks the classes shared by all tabs, and each tab's own classes follow
			// under its collection index.
			_tab.TabItemCssClasses.AppendCssForClient(css, -1);
			for (int i = 0; i < _tab.Tabs.Count; i++)
				_tab.Tabs[i].TabCssClasses.AppendCssForClient(css, i);
			if (css.Length > 0)
				this.WriteClientOnlyProperty("css", css.ToString());
			base.SaveClientProperties();
		}

		protected override void SaveClientCollections(ArrayList collectionList)
		{
			base.SaveClientCollections(collectionList);
			collectionList.Add(_tab.Tabs);
		}

		#endregion

		#region Client state in

		protected override void LoadPositionalProperties(object[] values)
		{
			// Must run before the base call, which applies the posted selected index, so that the
			// pre-postback selection is what gets recorded.
			this.RememberSelection();
			base.LoadPositionalProperties(values);
		}

		private void RememberSelection()
		{
			// Whichever of the two load paths runs first records the selection, and the later call
			// leaves that record alone until LoadTransactionList resets it.
			if (_oldSelectedIndex != -2)
				return;
			_oldSelectedIndex = _tab.SelectedIndex;
			// An out-of-range index leaves no tab recorded, and LoadTransactionList then falls
			// back to the raw index.
			_oldSelectedTab = _oldSelectedIndex >= 0 && _oldSelectedIndex < _tab.Tabs.Count ? _tab.Tabs[_oldSelectedIndex] : null;
		}

		protected override void LoadClientCollections(object[] collections)
		{
			Dictionary<string, object> tabs = collections.Length > 0 ? collections[0] as Dictionary<string, object> : null;
			if (tabs == null)
				return;
			foreach (KeyValuePair<string, object> pair in tabs)
			{
				int index;
				// Keys are collection indexes as invariant strings, so a key that isn't numeric or
				// is out of range is skipped instead of failing.
				if (int.TryParse(pair.Key, NumberStyles.Integer, CultureInfo.InvariantCulture, out index) && index >= 0 && index < _tab.Tabs.Count)
					((IClientState)_tab.Tabs[index]).LoadClientProperties(pair.Value as object[]);
			}
		}

		protected override void LoadClientCollectionsTransactionList(object[] collections)
		{
			// Operations are applied in sequence, and each index refers to the collection as left
			// by the earlier ones; for example, ["c",0],["c",0] closes the first two original
			// tabs.
			object[] operations = collections.Length > 0 ? collections[0] as object[] : null;
			if (operations == null)
				return;
			foreach (object entry in operations)
			{
				object[] operation = entry as object[];
				// A malformed entry is skipped, and the switch ignores any code other than c, a
				// and m.
				if (operation == null || operation.Length < 1)
					continue;
				switch (operation[0] as string)
				{
					case "c":
						this.CloseTab(ToIndex(operation, 1));
						break;
					case "a":
						this.AddTab(operation.Length > 1 ? operation[1] as string : null);
						break;
					case "m":
						this.MoveTab(ToIndex(operation, 1), ToIndex(operation, 2));
						break;
				}
			}
		}

		private static int ToIndex(object[] operation, int position)
		{
			// A missing or null argument becomes -1, which CloseTab and MoveTab both reject.
			if (operation.Length <= position || operation[position] == null)
				return -1;
			return Convert.ToInt32(operation[position], CultureInfo.InvariantCulture);
		}

		private void CloseTab(int index)
		{
			TabItemCollection tabs = _tab.Tabs;
			if (index < 0 || index >= tabs.Count)
				return;
			ContentTabItem item = tabs[index];
			int selected = _tab.SelectedIndex;
			List<ContentTabItem> order = TabRenderer.GetVisibleOrder(tabs);
			// The position is taken before removal so that a new selection can be chosen from the
			// visible order.
			int position = order.IndexOf(item);
			tabs.Remove(item);
			// Removing a tab ahead of the selection shifts it down one, so the same tab stays
			// selected.
			if (index < selected)
				_tab.SelectedIndex = selected - 1;
			else if (index == selected)
			{
				// the nearest tab the strip shows: the one that takes the closed tab's place, else the one before it
				order.Remove(item);
				// For example, with visible order A,B,C and B selected, closing B leaves A,C, and
				// min(1,1)=1 selects C. Closing a selected C gives min(2,1)=1, which selects B.
				// Closing the only tab gives min(0,-1)=-1, so nothing is selected.
				position = Math.Min(position, order.Count - 1);
				_tab.SelectedIndex = position < 0 ? -1 : tabs.IndexOf(order[position]);
			}
			this.EventList.Add(new Pair(WebTab.ServerEvent_TabClosed, new TabItemEventArgs(item)));
		}

		private void AddTab(string text)
		{
			ContentTabItem item = _tab.Tabs.Add();
			item.Text = string.IsNullOrEmpty(text) ? _tab.AddNewTabItem.TextForNewTab : text;
			// The new tab becomes selected only when EnableSelect is on, and it is always last in
			// the collection.
			if (_tab.AddNewTabItem.EnableSelect)
				_tab.SelectedIndex = _tab.Tabs.Count - 1;
			this.EventList.Add(new Pair(WebTab.ServerEvent_TabAdded, new TabItemEventArgs(item)));
		}

		/// <summary>
		/// Moves the tab to the position among the tabs in their visible order, and numbers their VisibleIndex in that order.
		/// </summary>
		private void MoveTab(int index, int position)
		{
			TabItemCollection tabs = _tab.Tabs;
			if (index < 0 || index >= tabs.Count || position < 0)
				return;
			List<ContentTabItem> order = TabRenderer.GetVisibleOrder(tabs);
			ContentTabItem item = tabs[index];
			order.Remove(item);
			// For example, with visible order A,B,C, moving A to position 5 gives B,C, then an
			// insert at min(5,2)=2 gives B,C,A, and VisibleIndex becomes B=0, C=1, A=2.
			order.Insert(Math.Min(position, order.Count), item);
			for (int i = 0; i < order.Count; i++)
				order[i].VisibleIndex = i;
			this.EventList.Add(new Pair(WebTab.ServerEvent_TabMoved, new TabItemEventArgs(item)));
		}

		protected override void LoadTransactionList(bool deferLoadPostDataProcessing)
		{
			this.RememberSelection();
			base.LoadTransactionList(deferLoadPostDataProcessing);
			int selected = _tab.SelectedIndex;
			// A selection left out of range by closes or by the posted value is restored to the
			// recorded tab's current index. With no recorded tab, the recorded index is used,
			// capped at the last tab.
			if (selected < -1 || selected >= _tab.Tabs.Count)
			{
				selected = _oldSelectedTab != null ? _tab.Tabs.IndexOf(_oldSelectedTab) : Math.Min(_oldSelectedIndex, _tab.Tabs.Count - 1);
				_tab.SelectedIndex = selected;
			}
			ContentTabItem selectedTab = selected >= 0 && selected < _tab.Tabs.Count ? _tab.Tabs[selected] : null;
			// A change is queued when the selected tab object differs. When both tab objects are
			// null, it is queued when the raw indexes differ: a recorded 5 with three tabs and a
			// final -1 counts as a change.
			if (selectedTab != _oldSelectedTab || (selectedTab == null && selected != _oldSelectedIndex))
			{
				this.EventList.Add(new Pair(WebTab.ServerEvent_SelectedIndexChanged, new TabSelectedIndexChangedEventArgs(_oldSelectedIndex, selected)));
				_tab.CheckTemplates();
			}
			// Resets the sentinel so that the next postback records afresh.
			_oldSelectedIndex = -2;
			_oldSelectedTab = null;
		}

		protected override void RaisePostDataChangedEvent()
		{
			// The selection event is queued after the tab events of the same postback, so it is
			// raised after them.
			foreach (Pair item in this.EventList)
			{
				string name = (string)item.First;
				if (name == WebTab.ServerEvent_SelectedIndexChanged)
					_tab.OnSelectedIndexChanged((TabSelectedIndexChangedEventArgs)item.Second);
				else
					_tab.OnTabEvent(name, (TabItemEventArgs)item.Second);
			}
		}

		#endregion
	}
}
