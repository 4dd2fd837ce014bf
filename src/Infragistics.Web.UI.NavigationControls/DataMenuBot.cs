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
	/// The bot of the WebDataMenu: its client properties, scripts and styles, and the posted item selection and click.
	/// </summary>
	/// <remarks>
	/// A posted selection is a change of the collection transaction list: [item address, 0 (client flags), flags with
	/// Selected set]. A posted click is the additional state {"click": address}; it is kept for RaisePostBackEvent.
	/// </remarks>
	public class DataMenuBot : RunBot
	{
		private WebDataMenu _menu;
		private List<Pair> _clicks;

		/// <summary>
		/// Creates the bot of the menu.
		/// </summary>
		public DataMenuBot(IControlMain controlMain) : base(controlMain)
		{
			_menu = controlMain as WebDataMenu;
		}

		#region Client side

		/// <summary>
		/// Gets the number of positional properties.
		/// </summary>
		protected override int PropCount
		{
			get { return DataMenuBotPropertyIds.PropertyCount; }
		}

		/// <summary>
		/// Gives the client the type and name of the menu.
		/// </summary>
		protected internal override void PopulateScriptDescriptor(ScriptBehaviorDescriptor descriptor)
		{
			base.PopulateScriptDescriptor(descriptor);
			descriptor.Name = this.Control.ID;
			descriptor.Type = "Infragistics.Web.UI.WebDataMenu";
		}

		/// <summary>
		/// Adds the script of the menu.
		/// </summary>
		protected override void RegisterScripts(List<ScriptReference> scriptReferences)
		{
			scriptReferences.Add(this.ResolveScriptReference("Infragistics.Web.UI.NavigationControls.WebDataMenu.js", "Infragistics.Web.UI.NavigationControls.WebDataMenu.js_obf", "igDataMenu.js"));
		}

		/// <summary>
		/// Writes the server-only settings the client needs.
		/// </summary>
		protected override void SaveClientProperties()
		{
			this.WriteClientOnlyProperty("SubMenuOpeningDelay", _menu.SubMenuOpeningDelay);
			this.WriteClientOnlyProperty("SubMenuClosingDelay", _menu.SubMenuClosingDelay);
			this.WriteClientOnlyProperty("EnableScrolling", _menu.EnableScrolling);
			this.WriteClientOnlyProperty("ActivateOnHover", _menu.ActivateOnHover);
			this.WriteClientOnlyProperty("CloseMenuOnClick", _menu.CloseMenuOnClick);
			base.SaveClientProperties();
		}

		/// <summary>
		/// Adds the item and group settings and the postback flags.
		/// </summary>
		protected override void SaveClientObjects(ArrayList propertyObjectList)
		{
			propertyObjectList.Add(_menu.ItemSettings);
			propertyObjectList.Add(_menu.GroupSettings);
			propertyObjectList.Add(_menu.AutoPostBackFlags);
		}

		/// <summary>
		/// Adds every item.
		/// </summary>
		protected override void SaveClientCollections(ArrayList collectionList)
		{
			collectionList.Add(_menu.AllItems);
		}

		/// <summary>
		/// Returns the style roles of the menu.
		/// </summary>
		protected override AppStyleInfo AppStyleInfo()
		{
			RoleInfo[] roles = new RoleInfo[]
			{
				new RoleInfo("Control", 0, null, 0),				//0
				new RoleInfo("MenuGroup", -1, null, 0),				//1
				new RoleInfo("MenuGroupHorizontal", -1, null, 0),	//2
				new RoleInfo("MenuGroupVertical", -1, null, 0),		//3
				new RoleInfo("MenuItem", -1, null, 0),				//4
				new RoleInfo("MenuItemHover", -1, null, 0),			//5
				new RoleInfo("MenuItemSelected", -1, null, 0),		//6
				new RoleInfo("MenuItemDisabled", -1, null, 0),		//7
				new RoleInfo("MenuItemSeparator", -1, null, 0),		//8
				new RoleInfo("MenuItemImage", -1, null, 0),			//9
				new RoleInfo("MenuItemText", -1, null, 0),			//10
				new RoleInfo("MenuItemParent", -1, null, 0),		//11
				new RoleInfo("MenuItemLink", -1, null, 0),			//12
			};
			return new AppStyleInfo("WebDataMenu", "ig_datamenu.css", "igdm_", roles);
		}

		#endregion

		#region Posted state

		/// <summary>
		/// Applies a posted selection: the item becomes the SelectedItem, and ItemSelected is queued.
		/// </summary>
		protected override void LoadClientCollectionsTransactionList(object[] collections)
		{
			base.LoadClientCollectionsTransactionList(collections);
			Dictionary<string, object> changes = collections.Length > 0 ? collections[0] as Dictionary<string, object> : null;
			if (changes == null)
				return;
			foreach (object[] change in changes.Values)
			{
				if (Convert.ToInt32(change[1], CultureInfo.InvariantCulture) != 0)
					continue;
				DataMenuItem item = (DataMenuItem)_menu.ResolveItem(Convert.ToString(change[0], CultureInfo.InvariantCulture));
				bool selected = (Convert.ToInt32(change[2], CultureInfo.InvariantCulture) & (int)ClientUIFlags.Selected) != 0;
				if (selected && _menu.SelectedItem != item)
				{
					_menu.SelectedItem = item;
					if (_menu.AutoPostBackFlags.ItemSelected != AutoPostBackFlag.Off)
						this.EventList.Add(new Pair(DataMenuItemProps.Selected, new DataMenuItemEventArgs(item)));
				}
				else if (!selected && _menu.SelectedItem == item)
				{
					_menu.SelectedItem = null;
				}
			}
		}

		/// <summary>
		/// Queues a posted click for the menu's RaisePostBackEvent.
		/// </summary>
		protected override void LoadAdditionalClientState(object state)
		{
			Dictionary<string, object> additional = (Dictionary<string, object>)state;
			if (!additional.ContainsKey("click"))
				return;
			DataMenuItem item = (DataMenuItem)_menu.ResolveItem(Convert.ToString(additional["click"], CultureInfo.InvariantCulture));
			this.EventList.Add(new Pair(DataMenuItemProps.Clicked, new DataMenuItemEventArgs(item)));
		}

		/// <summary>
		/// Raises ItemSelected; keeps the clicks for RaisePostBackEvent, which comes later.
		/// </summary>
		protected override void RaisePostDataChangedEvent()
		{
			_clicks = new List<Pair>();
			foreach (Pair pair in this.EventList.ToArray())
			{
				if ((DataMenuItemProps)pair.First == DataMenuItemProps.Selected)
					_menu.OnItemSelected((DataMenuItemEventArgs)pair.Second);
				else
					_clicks.Add(pair);
			}
		}

		/// <summary>
		/// Raises the queued events, keeping the clicks in EventList.
		/// </summary>
		protected internal override void HandleRaisePostDataChangedEvent()
		{
			base.HandleRaisePostDataChangedEvent();
			this.EventList.AddRange(_clicks);
			_clicks = null;
		}

		#endregion
	}
}
