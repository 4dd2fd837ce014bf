using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing.Design;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.Framework.Data;

namespace Infragistics.Web.UI.NavigationControls
{
	#region PropertyIds

	public partial class DataMenuItem
	{
		/// <summary>
		/// The positional properties of a menu item; NavItem's own slots stay below Text.
		/// </summary>
		public class PropertyIds
		{
			/// <summary>The text.</summary>
			public const int Text = 12;
			/// <summary>The level on the client.</summary>
			public const int ClientLevel = 13;
			/// <summary>The item is a separator.</summary>
			public const int IsSeparator = 14;
			/// <summary>The number of positional properties.</summary>
			public const int PropertyCount = 15;
		}
	}

	public partial class DataMenuItemSettings
	{
		/// <summary>
		/// The positional properties of the item settings.
		/// </summary>
		public class PropertyIds
		{
			/// <summary>The CSS class.</summary>
			public const int CssClass = 0;
			/// <summary>The CSS class under the mouse.</summary>
			public const int HoverCssClass = 1;
			/// <summary>The image.</summary>
			public const int ImageUrl = 2;
			/// <summary>The tool tip of the image.</summary>
			public const int ImageToolTip = 3;
			/// <summary>The target of the links.</summary>
			public const int Target = 4;
			/// <summary>The url of the links.</summary>
			public const int NavigateUrl = 5;
			/// <summary>The CSS class of the selected item.</summary>
			public const int SelectedCssClass = 6;
			/// <summary>The number of positional properties.</summary>
			public const int PropertyCount = 7;
		}
	}

	public partial class DataMenuGroupSettings
	{
		/// <summary>
		/// The positional properties of the group settings.
		/// </summary>
		public class PropertyIds
		{
			/// <summary>The address of the item whose submenu the settings are.</summary>
			public const int OwnerItemFullAddress = 0;
			/// <summary>The submenu is animated.</summary>
			public const int EnableAnimation = 1;
			/// <summary>The kind of animation.</summary>
			public const int AnimationType = 2;
			/// <summary>The duration of the animation.</summary>
			public const int AnimationDuration = 3;
			/// <summary>The easing of the animation.</summary>
			public const int AnimationEquationType = 4;
			/// <summary>The horizontal offset.</summary>
			public const int OffsetX = 5;
			/// <summary>The vertical offset.</summary>
			public const int OffsetY = 6;
			/// <summary>The width.</summary>
			public const int Width = 7;
			/// <summary>The height.</summary>
			public const int Height = 8;
			/// <summary>The orientation.</summary>
			public const int Orientation = 9;
			/// <summary>Where the submenu opens.</summary>
			public const int ExpandDirection = 10;
			/// <summary>The number of positional properties.</summary>
			public const int PropertyCount = 11;
		}
	}

	#endregion

	#region DataMenuAutoPostBackFlags

	/// <summary>
	/// Which item actions of the menu post back and raise their server events.
	/// </summary>
	public class DataMenuAutoPostBackFlags : ObjectBase
	{
		private const string ItemClickID = "A";
		private const string ItemSelectedID = "B";

		/// <summary>
		/// Creates the flags.
		/// </summary>
		public DataMenuAutoPostBackFlags(bool trackViewState) : base(trackViewState)
		{
		}

		/// <summary>
		/// Creates the flags of a menu declared in markup.
		/// </summary>
		public DataMenuAutoPostBackFlags()
		{
		}

		/// <summary>
		/// Gets or sets the postback of ItemClick.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(AutoPostBackFlag.Off)]
		public AutoPostBackFlag ItemClick
		{
			get { return (AutoPostBackFlag)this.GetValue(ItemClickID, 0); }
			set { this.SetValue(ItemClickID, (int)value); }
		}

		/// <summary>
		/// Gets or sets the postback of ItemSelected.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(AutoPostBackFlag.Off)]
		public AutoPostBackFlag ItemSelected
		{
			get { return (AutoPostBackFlag)this.GetValue(ItemSelectedID, 0); }
			set { this.SetValue(ItemSelectedID, (int)value); }
		}

		/// <summary>
		/// Gets whether both flags are off.
		/// </summary>
		public override bool IsEmpty
		{
			get { return this.ItemClick == AutoPostBackFlag.Off && this.ItemSelected == AutoPostBackFlag.Off; }
		}
	}

	#endregion

	#region DataMenuClientEvents

	/// <summary>
	/// The client-side event handlers of the menu.
	/// </summary>
	public class DataMenuClientEvents : ClientEventsBase
	{
		private const int ItemClickID = 3;
		private const int ItemSelectedID = 4;
		private static string[] _namesLocal = new string[] { "ItemClick", "ItemSelected" };
		private WebDataMenu _menu;

		/// <summary>
		/// Creates the client events of the menu.
		/// </summary>
		public DataMenuClientEvents(WebDataMenu owner, bool trackViewState) : base(owner, trackViewState)
		{
			this.AddNames(_namesLocal);
			_menu = owner;
		}

		/// <summary>
		/// ItemClick posts back when the menu has a server handler and its flag says so; ItemSelected as its flag says.
		/// </summary>
		protected override AutoPostBackFlag PostBackAction(int indexOfClientEventName)
		{
			if (indexOfClientEventName == ItemClickID && _menu.HasItemClick)
				return _menu.AutoPostBackFlags.ItemClick;
			if (indexOfClientEventName == ItemSelectedID)
				return _menu.AutoPostBackFlags.ItemSelected;
			return AutoPostBackFlag.Off;
		}
	}

	#endregion

	#region DataMenuBindingManager

	/// <summary>
	/// The data binding manager that creates the menu's items from a data source.
	/// </summary>
	public class DataMenuBindingManager : HierarchicalBindingManager
	{
		private WebDataMenu _menu;

		/// <summary>
		/// Creates the manager of the menu.
		/// </summary>
		public DataMenuBindingManager(WebControl control) : base(control)
		{
			_menu = control as WebDataMenu;
		}

		/// <summary>
		/// Creates the menu's binding.
		/// </summary>
		protected override NavItemBinding CreateNavItemBinding()
		{
			return new DataMenuItemBinding(_menu);
		}

		/// <summary>
		/// Gets the menu's bindings.
		/// </summary>
		public override DataBindingCollection DataBindings
		{
			get { return _menu.DataBindings; }
		}

		/// <summary>
		/// Binds the menu from its root.
		/// </summary>
		public override void DataBind(object dataSource)
		{
			if (this.RootWebObject == null)
				this.RootWebObject = new RootItem();
			base.DataBind(dataSource);
		}

		/// <summary>
		/// Returns the menu's items for the root, else the items of the parent item.
		/// </summary>
		protected internal override IList CreateCollection(IDataObject parent)
		{
			DataMenuItem item = parent as DataMenuItem;
			return item == null ? (IList)_menu.Items : item.Items;
		}

		/// <summary>
		/// Creates an item in the collection.
		/// </summary>
		protected internal override IDataObject CreateWebObject(IList collection)
		{
			DataMenuItem item = (DataMenuItem)_menu.CallCreateItem();
			((DataMenuItemCollection)collection).Add(item);
			return item;
		}

		/// <summary>
		/// Raises the menu's ItemBound.
		/// </summary>
		protected internal override void OnItemBound(IDataObject dataObject)
		{
			_menu.OnItemBound(new DataMenuItemEventArgs((DataMenuItem)dataObject));
		}
	}

	#endregion
}
