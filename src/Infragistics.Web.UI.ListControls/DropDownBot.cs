using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Web.UI;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.Framework.AppStyling;

namespace Infragistics.Web.UI.ListControls
{
	/// <summary>
	/// The bot of a <see cref="WebDropDown"/>: it writes the value and the items to the client, applies the posted
	/// value and selection, and raises ValueChanged, SelectionChanged and ValueDoesNotExist on the control.
	/// </summary>
	internal class DropDownBot : RunBot
	{
		#region Constants

		/// <summary>The roles of the app styling, in the order of their indexes.</summary>
		internal const int ControlRole = 0;
		internal const int ValueDisplayRole = 1;
		internal const int DropDownContainerRole = 2;
		internal const int ListRole = 3;
		internal const int ListItemRole = 4;
		internal const int ListItemSelectedRole = 5;
		internal const int ListItemDisabledRole = 6;
		internal const int ListItemActiveRole = 7;
		internal const int PagerRole = 8;
		internal const int PagerItemRole = 9;
		internal const int PagerCurrentItemRole = 10;

		private const string ValueChangedEvent = "ValueChanged";
		private const string SelectionChangedEvent = "SelectionChanged";
		private const string ValueDoesNotExistEvent = "ValueDoesNotExist";

		#endregion // Constants

		#region Members

		private WebDropDown _dropDown;
		private string _oldValue;
		private List<DropDownItem> _oldSelection;

		#endregion // Members

		#region Constructor

		public DropDownBot(IControlMain controlMain)
			: base(controlMain)
		{
			_dropDown = controlMain as WebDropDown;
		}

		#endregion // Constructor

		#region Properties

		/// <summary>
		/// The positional properties of the control, the pager mode in the last.
		/// </summary>
		protected override int PropCount
		{
			get { return WebDropDown.PagerModeID + 1; }
		}

		/// <summary>
		/// A data-bound drop-down without view state waits for its items before the posted state is applied.
		/// </summary>
		protected override bool DeferLoadPostDataProcessing
		{
			get { return !this.LoadViewStateCalled && _dropDown.Items.Count == 0; }
		}

		#endregion // Properties

		#region Styling and scripts

		protected override AppStyleInfo AppStyleInfo()
		{
			RoleInfo[] roles = new RoleInfo[]
			{
				new RoleInfo("Control", ControlRole),
				new RoleInfo("ValueDisplay", ValueDisplayRole),
				new RoleInfo("DropDown", DropDownContainerRole),
				new RoleInfo("List", ListRole),
				new RoleInfo("ListItem", ListItemRole),
				new RoleInfo("ListItemSelected", ListItemSelectedRole),
				new RoleInfo("ListItemDisabled", ListItemDisabledRole),
				new RoleInfo("ListItemActive", ListItemActiveRole),
				new RoleInfo("Pager", PagerRole),
				new RoleInfo("PagerItem", PagerItemRole),
				new RoleInfo("PagerCurrentItem", PagerCurrentItemRole)
			};
			return new AppStyleInfo("WebDropDown", "ig_dropdown.css", "igdd_", roles);
		}

		protected internal override void PopulateScriptDescriptor(ScriptBehaviorDescriptor descriptor)
		{
			base.PopulateScriptDescriptor(descriptor);
			descriptor.Name = this.Control.ID;
			descriptor.Type = "Infragistics.Web.UI.WebDropDown";
		}

		#endregion // Styling and scripts

		#region Client state out

		protected override void SaveClientProperties()
		{
			if (_dropDown.IsGridEditor)
				this.WriteClientOnlyProperty("ige", true);
			base.SaveClientProperties();
		}

		protected override void SaveClientCollections(ArrayList collectionList)
		{
			base.SaveClientCollections(collectionList);
			collectionList.Add(_dropDown.Items);
		}

		#endregion // Client state out

		#region Client state in

		/// <summary>
		/// Notes the value and the selection before the posted state changes them.
		/// </summary>
		internal override void LoadClientStateCore(object[] state)
		{
			_oldValue = _dropDown.CurrentValue;
			_oldSelection = _dropDown.SelectedItems;
			base.LoadClientStateCore(state);
		}

		/// <summary>
		/// Loads the posted properties of the items: { address: [positional properties] }.
		/// </summary>
		protected override void LoadClientCollections(object[] collections)
		{
			base.LoadClientCollections(collections);
			Dictionary<string, object> items = collections.Length > 0 ? collections[0] as Dictionary<string, object> : null;
			if (items == null)
				return;
			foreach (KeyValuePair<string, object> pair in items)
			{
				DropDownItem item = this.ResolveItem(pair.Key);
				if (item != null)
					((IClientState)item).LoadClientProperties(pair.Value as object[]);
			}
		}

		/// <summary>
		/// Applies the posted changes of the items: { key: [address, property index, value] }.
		/// </summary>
		protected override void LoadClientCollectionsTransactionList(object[] collections)
		{
			base.LoadClientCollectionsTransactionList(collections);
			Dictionary<string, object> changes = collections.Length > 0 ? collections[0] as Dictionary<string, object> : null;
			if (changes == null)
				return;
			foreach (object change in changes.Values)
			{
				object[] info = change as object[];
				if (info == null || info.Length < 3 || !(info[1] is int))
					continue;
				DropDownItem item = this.ResolveItem(info[0] as string);
				if (item != null)
					((IClientState)item).LoadPositionalProperty((int)info[1], info[2]);
			}
		}

		/// <summary>
		/// After the posted state is applied, keeps a single selection when multiple selection is off and
		/// queues the events of what changed.
		/// </summary>
		protected override void LoadTransactionList(bool deferLoadPostDataProcessing)
		{
			base.LoadTransactionList(deferLoadPostDataProcessing);
			if (_oldSelection == null)
				return;

			List<DropDownItem> newSelection = _dropDown.SelectedItems;
			if (!_dropDown.EnableMultipleSelection && newSelection.Count > 1)
			{
				// the newly selected item wins over the one selected before
				DropDownItem keep = newSelection.Find(delegate(DropDownItem item) { return !_oldSelection.Contains(item); }) ?? newSelection[0];
				foreach (DropDownItem item in newSelection)
					item.Selected = item == keep;
				newSelection = _dropDown.SelectedItems;
			}

			string newValue = _dropDown.CurrentValue;
			if (newValue != _oldValue)
			{
				this.EventList.Add(new Pair(ValueChangedEvent, new DropDownValueChangedEventArgs(newValue, _oldValue)));
				if (newValue.Length > 0 && _dropDown.FindItemByValueOrText(newValue) == null)
					this.EventList.Add(new Pair(ValueDoesNotExistEvent, new DropDownValueDoesNotExistEventArgs(newValue)));
			}
			if (!SameItems(newSelection, _oldSelection))
				this.EventList.Add(new Pair(SelectionChangedEvent, new DropDownSelectionChangedEventArgs(newSelection, _oldSelection)));

			_oldSelection = null;
			_oldValue = null;
		}

		private static bool SameItems(List<DropDownItem> first, List<DropDownItem> second)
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
		/// Returns the item of the posted address, or null when it names none.
		/// </summary>
		private DropDownItem ResolveItem(string address)
		{
			int index;
			if (address == null || !int.TryParse(address, NumberStyles.Integer, CultureInfo.InvariantCulture, out index)
				|| index < 0 || index >= _dropDown.Items.Count)
				return null;
			return _dropDown.ResolveItem(address) as DropDownItem;
		}

		/// <summary>
		/// Raises the queued events on the control.
		/// </summary>
		protected override void RaisePostDataChangedEvent()
		{
			foreach (Pair pair in this.EventList)
			{
				switch (pair.First as string)
				{
					case ValueChangedEvent:
						_dropDown.OnValueChanged((DropDownValueChangedEventArgs)pair.Second);
						break;
					case SelectionChangedEvent:
						_dropDown.OnSelectionChanged((DropDownSelectionChangedEventArgs)pair.Second);
						break;
					case ValueDoesNotExistEvent:
						_dropDown.OnValueDoesNotExist((DropDownValueDoesNotExistEventArgs)pair.Second);
						break;
				}
			}
		}

		#endregion // Client state in
	}
}
