using System;
using System.Collections;
using System.ComponentModel;
using System.Globalization;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.Framework.Data;

namespace Infragistics.Web.UI.NavigationControls
{
	#region NavItem

	/// <summary>
	/// An item of a navigation control (a tree node, a menu item): text, link, image and child items, addressed by its dotted indexes.
	/// </summary>
	[ParseChildren(true)]
	[PersistChildren(false)]
	public class NavItem : HierarchicalUIObject
	{
		#region Constants

		// Positional slots; DataTreeNode uses 9 and 12-18, DataMenuItem its PropertyIds.
		private const int TextID = 1;
		private const int ValueID = 2;
		private const int NavigateUrlID = 3;
		private const int TargetID = 4;
		private const int ToolTipID = 5;
		private const int ImageUrlID = 6;
		private const int ImageToolTipID = 7;
		private const int KeyID = 8;
		private const int IsEmptyParentID = 10;
		private const int ImageAltTextID = 11;
		// Server-only values.
		private const string TemplateIdID = "ni1";
		private const string DataPathID = "ni2";

		#endregion

		#region Members

		private NavControl _navControl;
		private NavItemCollection _innerItems;
		private object _dataItem;

		#endregion

		#region Properties

		/// <summary>
		/// Gets or sets the text of the item.
		/// </summary>
		[DefaultValue("")]
		[LocalizedCategory("LC_Appearance")]
		[NotifyParentProperty(true)]
		public virtual string Text
		{
			get { return this.GetValue(TextID, string.Empty); }
			set { this.SetValue(TextID, value); }
		}

		/// <summary>
		/// Gets or sets the value of the item.
		/// </summary>
		[DefaultValue("")]
		[LocalizedCategory("LC_Data")]
		public string Value
		{
			get { return this.GetValue(ValueID, string.Empty); }
			set { this.SetValue(ValueID, value); }
		}

		/// <summary>
		/// Gets or sets the tool tip of the item.
		/// </summary>
		[DefaultValue("")]
		[LocalizedCategory("LC_Appearance")]
		public string ToolTip
		{
			get { return this.GetValue(ToolTipID, string.Empty); }
			set { this.SetValue(ToolTipID, value); }
		}

		/// <summary>
		/// Gets or sets the url the item links to.
		/// </summary>
		[DefaultValue("")]
		[LocalizedCategory("LC_Behavior")]
		public string NavigateUrl
		{
			get { return this.GetValue(NavigateUrlID, string.Empty); }
			set { this.SetValue(NavigateUrlID, value); }
		}

		/// <summary>
		/// Gets or sets the window or frame the link opens in.
		/// </summary>
		[DefaultValue("")]
		[LocalizedCategory("LC_Behavior")]
		public string Target
		{
			get { return this.GetValue(TargetID, string.Empty); }
			set { this.SetValue(TargetID, value); }
		}

		/// <summary>
		/// Gets or sets the url of the item's image.
		/// </summary>
		[DefaultValue("")]
		[LocalizedCategory("LC_Appearance")]
		public string ImageUrl
		{
			get { return this.GetValue(ImageUrlID, string.Empty); }
			set { this.SetValue(ImageUrlID, value); }
		}

		/// <summary>
		/// Gets or sets the tool tip of the item's image.
		/// </summary>
		[DefaultValue("")]
		[LocalizedCategory("LC_Appearance")]
		public string ImageToolTip
		{
			get { return this.GetValue(ImageToolTipID, string.Empty); }
			set { this.SetValue(ImageToolTipID, value); }
		}

		/// <summary>
		/// Gets or sets the alternate text of the item's image.
		/// </summary>
		[DefaultValue("")]
		[LocalizedCategory("LC_Appearance")]
		public string ImageAltText
		{
			get { return this.GetValue(ImageAltTextID, string.Empty); }
			set { this.SetValue(ImageAltTextID, value); }
		}

		/// <summary>
		/// Gets or sets the key of the item.
		/// </summary>
		[DefaultValue("")]
		[LocalizedCategory("LC_Data")]
		public string Key
		{
			get { return this.GetValue(KeyID, string.Empty); }
			set { this.SetValue(KeyID, value); }
		}

		/// <summary>
		/// Gets or sets whether the item is enabled.
		/// </summary>
		[DefaultValue(true)]
		[LocalizedCategory("LC_Behavior")]
		public bool Enabled
		{
			get { return this.GetValue(ClientUIFlags.Enabled, true, ClientUIFlagType.DefaultableBoolean); }
			set { this.SetValue(ClientUIFlags.Enabled, value ? DefaultableBoolean.True : DefaultableBoolean.False); }
		}

		/// <summary>
		/// Gets or sets whether the item is shown.
		/// </summary>
		[DefaultValue(true)]
		[LocalizedCategory("LC_Behavior")]
		public bool Visible
		{
			get { return this.GetValue(ClientUIFlags.Visible, true, ClientUIFlagType.DefaultableBoolean); }
			set { this.SetValue(ClientUIFlags.Visible, value ? DefaultableBoolean.True : DefaultableBoolean.False); }
		}

		/// <summary>
		/// Gets or sets the id of the control's ItemTemplate the item is shown with.
		/// </summary>
		[DefaultValue("")]
		[LocalizedCategory("LC_Data")]
		public string TemplateId
		{
			get { return this.GetValue(TemplateIdID, string.Empty); }
			set { this.SetValue(TemplateIdID, value); }
		}

		/// <summary>
		/// Gets or sets the template the item is shown with.
		/// </summary>
		[Browsable(false)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[TemplateContainer(typeof(TemplateContainer))]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new ITemplate Template
		{
			get { return base.Template; }
			set { base.Template = value; }
		}

		/// <summary>
		/// Gets or sets the record the item was bound to.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public object DataItem
		{
			get { return _dataItem; }
			set { _dataItem = value; }
		}

		/// <summary>
		/// Gets or sets the path of the record the item was bound to.
		/// </summary>
		[Browsable(false)]
		[DefaultValue("")]
		public string DataPath
		{
			get { return this.GetValue(DataPathID, string.Empty); }
			set { this.SetValue(DataPathID, value); }
		}

		/// <summary>
		/// Gets whether the item has child items.
		/// </summary>
		[Browsable(false)]
		public bool HasChildren
		{
			get { return _innerItems != null && _innerItems.Count > 0; }
		}

		/// <summary>
		/// Gets or sets whether the item has children in the data that are not bound yet.
		/// </summary>
		[Browsable(false)]
		[DefaultValue(false)]
		public bool IsEmptyParent
		{
			get { return this.GetValue(IsEmptyParentID, false); }
			set { this.SetValue(IsEmptyParentID, value); }
		}

		/// <summary>
		/// Gets the depth of the item: 0 for a root item.
		/// </summary>
		[Browsable(false)]
		public virtual int Level
		{
			get
			{
				NavItem parent = this.ParentItem;
				return parent == null ? 0 : parent.Level + 1;
			}
		}

		/// <summary>
		/// Gets or sets the control of the item; when not set, the control of the collection that holds it.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public NavControl NavControl
		{
			get
			{
				if (_navControl != null)
					return _navControl;
				NavItemCollection owner = this.Owner;
				if (owner != null)
					return owner.NavControl;
				return this.ControlMain as NavControl;
			}
			set { _navControl = value; }
		}

		/// <summary>
		/// Gets or sets the collection that holds the item.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new NavItemCollection Owner
		{
			get { return base.Owner as NavItemCollection; }
			set { base.Owner = value; }
		}

		/// <summary>
		/// Gets the item whose child the item is, or null for a root item.
		/// </summary>
		[Browsable(false)]
		public NavItem ParentItem
		{
			get
			{
				NavItemCollection owner = this.Owner;
				return owner == null ? null : owner.ParentItem;
			}
		}

		/// <summary>
		/// Gets the address of the item: the dotted indexes from the root, "-1" for a detached item.
		/// </summary>
		protected internal override string FullAddress
		{
			get
			{
				string index = this.Index.ToString(CultureInfo.InvariantCulture);
				NavItem parent = this.ParentItem;
				return parent == null ? index : parent.FullAddress + "." + index;
			}
		}

		/// <summary>
		/// Gets whether the child collection has been made.
		/// </summary>
		protected bool InnerItemsInitialized
		{
			get { return _innerItems != null; }
		}

		/// <summary>
		/// Gets or sets the child items; the control makes the collection on first use.
		/// </summary>
		protected NavItemCollection InnerItems
		{
			get
			{
				if (_innerItems == null)
				{
					NavControl control = this.NavControl;
					if (control != null)
					{
						NavItemCollection items = (NavItemCollection)control.CreateItemsCollection(this);
						this.InitializeReferences(items, control, this);
						this.InnerItems = items;
					}
				}
				return _innerItems;
			}
			set
			{
				_innerItems = value;
				if (_innerItems != null)
				{
					_innerItems.ParentItem = this;
					if (this.IsTrackingViewState && !((IStateManager)_innerItems).IsTrackingViewState)
						((IStateManager)_innerItems).TrackViewState();
				}
			}
		}

		internal NavItemCollection InnerItemsInternal
		{
			get { return _innerItems; }
		}

		internal override IList ChildItems
		{
			get { return _innerItems; }
		}

		#endregion

		#region Methods

		/// <summary>
		/// Joins the collection to its control and parent item.
		/// </summary>
		protected void InitializeReferences(NavItemCollection items, NavControl control, NavItem parent)
		{
			items.ParentItem = parent;
			if (control != null)
				items.ControlMain = control;
			else if (parent != null && parent.ControlMain != null)
				items.ControlMain = parent.ControlMain;
		}

		/// <summary>
		/// Loads client properties of the item.
		/// </summary>
		protected void LoadClientProperties(object[] values)
		{
			this.LoadPositionalProperties(values);
		}

		/// <summary>
		/// Instantiates the item's template (its TemplateId, its Template or the control's ItemTemplate) when not done yet.
		/// </summary>
		public void EnsureTemplate()
		{
			if (this.TemplateContainer != null)
				return;
			ControlMain control = this.NavControl;
			ITemplate template = this.Template;
			WebDataTree tree = control as WebDataTree;
			if (tree != null)
				template = tree.ResolveTemplate(this);
			if (template == null || control == null)
				return;
			control.RunBot.InstantiateTemplate(this, template);
			if (this.TemplateContainer != null)
				this.TemplateContainer.DataBind();
		}

		/// <summary>
		/// Returns the texts of the ancestors and the item joined by the delimiter.
		/// </summary>
		public string GetFullPath(string delimiter)
		{
			NavItem parent = this.ParentItem;
			return parent == null ? this.Text : parent.GetFullPath(delimiter) + delimiter + this.Text;
		}

		/// <summary>
		/// Returns the control of the id in the item's template, or null.
		/// </summary>
		public Control FindControl(string id)
		{
			return this.TemplateContainer == null ? null : this.TemplateContainer.FindControl(id);
		}

		#endregion

		#region View state

		/// <summary>
		/// Tracks the item and its children.
		/// </summary>
		protected override void TrackViewState()
		{
			base.TrackViewState();
			if (_innerItems != null && !((IStateManager)_innerItems).IsTrackingViewState)
				((IStateManager)_innerItems).TrackViewState();
		}

		/// <summary>
		/// Saves the item's values and its children's.
		/// </summary>
		protected override object SaveViewState()
		{
			object state = base.SaveViewState();
			object children = _innerItems == null ? null : ((IStateManager)_innerItems).SaveViewState();
			return state == null && children == null ? null : new Pair(state, children);
		}

		/// <summary>
		/// Loads the item's values and its children's.
		/// </summary>
		protected override void LoadViewState(object savedState)
		{
			Pair pair = savedState as Pair;
			if (pair == null)
			{
				base.LoadViewState(savedState);
				return;
			}
			base.LoadViewState(pair.First);
			if (pair.Second != null && this.InnerItems != null)
				((IStateManager)this.InnerItems).LoadViewState(pair.Second);
		}

		#endregion
	}

	#endregion

	#region NavItemCollection

	/// <summary>
	/// The child items of a navigation control or of an item.
	/// </summary>
	public class NavItemCollection : HierarchicalObjectCollection
	{
		#region Members

		private NavItem _parentItem;

		#endregion

		#region Properties

		/// <summary>
		/// Gets the control of the collection.
		/// </summary>
		public NavControl NavControl
		{
			get
			{
				NavControl control = this.ControlMain as NavControl;
				if (control == null && _parentItem != null)
					control = _parentItem.NavControl;
				return control;
			}
		}

		/// <summary>
		/// Gets the item that holds the collection, or null for the root items.
		/// </summary>
		internal NavItem ParentItem
		{
			get { return _parentItem; }
			set { _parentItem = value; }
		}

		/// <summary>
		/// Gets or sets the item at the index.
		/// </summary>
		public NavItem this[int index]
		{
			get { return (NavItem)this.List[index]; }
			set { this.List[index] = value; }
		}

		#endregion

		#region Methods

		/// <summary>
		/// Creates an item through the control.
		/// </summary>
		protected internal virtual HierarchicalUIObject CreateItem()
		{
			NavControl control = this.NavControl;
			return control == null ? new NavItem() : control.CreateItem();
		}

		/// <summary>
		/// Creates an item when the collection is loaded from view state.
		/// </summary>
		protected internal override ICollectionObject CreateCollectionObject(string objectType)
		{
			return this.CreateItem() as ICollectionObject;
		}

		/// <summary>
		/// Returns the first item, at any depth, with the text.
		/// </summary>
		public NavItem FindNavItemByText(string text)
		{
			return this.Find(delegate(NavItem item) { return item.Text == text; });
		}

		/// <summary>
		/// Returns the first item, at any depth, with the value.
		/// </summary>
		public NavItem FindNavItemByValue(string value)
		{
			return this.Find(delegate(NavItem item) { return item.Value == value; });
		}

		/// <summary>
		/// Returns the first item, at any depth, with the key.
		/// </summary>
		public NavItem FindNavItemByKey(string key)
		{
			return this.Find(delegate(NavItem item) { return item.Key == key; });
		}

		private NavItem Find(Predicate<NavItem> match)
		{
			foreach (NavItem item in this.InnerList)
			{
				if (match(item))
					return item;
				NavItemCollection children = item.InnerItemsInternal;
				NavItem found = children == null ? null : children.Find(match);
				if (found != null)
					return found;
			}
			return null;
		}

		/// <summary>
		/// Joins the added item and its children to the collection's control.
		/// </summary>
		protected override void OnInsertComplete(int index, object value)
		{
			base.OnInsertComplete(index, value);
			this.JoinItem((NavItem)value);
		}

		/// <summary>
		/// Saves the items; when the structure changed, the whole state of every item and its children, so they can be made again.
		/// </summary>
		protected override object SaveViewState()
		{
			Triplet state = base.SaveViewState() as Triplet;
			if (state != null && (bool)state.First)
			{
				MarkDirty(this);
				state = base.SaveViewState() as Triplet;
			}
			return state;
		}

		private void JoinItem(NavItem item)
		{
			if (this.ControlMain != null)
				item.ControlMain = this.ControlMain;
			NavItemCollection children = item.InnerItemsInternal;
			if (children == null)
				return;
			children.ParentItem = item;
			if (this.ControlMain != null)
				children.ControlMain = this.ControlMain;
			foreach (NavItem child in children.InnerList)
				children.JoinItem(child);
		}

		private static void MarkDirty(NavItemCollection items)
		{
			items.SetDirty();
			foreach (NavItem item in items.InnerList)
			{
				if (item.InnerItemsInternal != null)
					MarkDirty(item.InnerItemsInternal);
			}
		}

		#endregion
	}

	#endregion

	#region RootItem

	/// <summary>
	/// The virtual root above the root items while a navigation control is bound.
	/// </summary>
	public class RootItem : IHierarchicalDataObject
	{
	}

	#endregion
}
