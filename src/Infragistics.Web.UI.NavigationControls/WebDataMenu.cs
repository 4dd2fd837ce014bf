using System;
using System.Collections;
using System.Drawing.Design;
using System.ComponentModel;
using System.Collections.Generic;
using System.Text;
using System.Security;
using System.IO;
using System.Web;
using System.Web.Compilation;
using System.Web.UI;
using System.Web.UI.WebControls;

using Infragistics.Web.UI;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.Framework.Data;

namespace Infragistics.Web.UI.NavigationControls
{
	[ToolboxData("<{0}:WebDataMenu runat=\"server\" ></{0}:WebDataMenu>")]
	[PersistChildren(false)]
	[ParseChildren(true)]
	[Designer("Infragistics.Web.UI.Design.DataMenuDesigner,Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb")]
	[DefaultEvent("ItemClick")]
	[UltraLicense("WebDataMenu")]
	[LicenseProvider(typeof(UltraLicenseProvider))]
	[global::System.Drawing.ToolboxBitmap(typeof(WebDataMenu), "WebDataMenu.png")]
	public class WebDataMenu : NavControl, IPostBackEventHandler, INamingContainer
	{
		#region Constants
		private const string itemSelectedID = "itemSelected";
		private const string itemBoundID = "itemBound";
		private const string ItemClickID = "ItemClick";
		#endregion

		#region Fields
		private DataMenuItemSettings _itemSettings;
		private DataMenuGroupSettings _groupSettings;
		private DataMenuItem _selectedItem;
		#endregion Fields

		#region Constructor
		/// <summary>
		/// Sets the items and self references
		/// </summary>
		public WebDataMenu()
			: base()
		{
			// The value is discarded. The read is there for the Items getter's side effect of
			// setting up the item collection.
			DataMenuItemCollection items = this.Items;
			this._selectedItem = null;
		}
		#endregion Constructor

		#region Creation Methods
		/// <summary>
		/// Override for the Create items, creates a items own type of items collection.
		/// </summary>
		/// <param name="item">the owning item of thsi collection</param>
		/// <returns>Collection of items</returns>
		protected internal override HierarchicalObjectCollection CreateItemsCollection(HierarchicalUIObject item)
		{
			return new DataMenuItemCollection();
		}
		/// <summary>
		/// Create a new item for this control. 
		/// </summary>
		/// <returns>A new Menu item of type DataMenuItem</returns>
		protected internal override HierarchicalUIObject CreateItem()
		{
			return new DataMenuItem(this);
		}
		/// <summary>
		/// Wrapper to call the protected method CreateItem from an internal control
		/// </summary>
		/// <returns>A new DataMenuItem with this control as the owner</returns>
		internal HierarchicalUIObject CallCreateItem()
		{
			return CreateItem();
		}
		/// <summary>
		/// Create the custom data menu renderer
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		protected override RendererBase CreateRenderer()
		{
			return new DataMenuRenderer();
		}
		/// <summary>
		/// Create the run bot for this menu
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		protected override RunBot CreateRunBot()
		{
			return new DataMenuBot(this);
		}
		/// <summary>
		/// Create the databinding manager for this control
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		protected override DataBindingManager CreateDataBindingManager(WebControl control)
		{
			return new DataMenuBindingManager(control);
		}
		/// <summary>
		/// Great convenience for the run bot
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		protected internal DataMenuBindingManager DataBindingManager
		{
			// The "as" cast gives null for any other manager type. CreateDataBindingManager always
			// supplies a DataMenuBindingManager.
			get { return base.DataBindingManager as DataMenuBindingManager; }
		}
		/// <summary>
		/// On data bound, need to clear the current items before populating
		/// </summary>
		protected override void ClearDataItems()
		{
			// Inside a callback the current items are kept rather than cleared. The add and remove
			// handlers depend on the tree they just changed.
			if (this._isInsideCallback == false)
			{
				this.Items.Clear();
			}

		}
		/// <summary>
		/// Create the initial arguments for binding when a data source is set
		/// </summary>
		protected override System.Web.UI.DataSourceSelectArguments CreateDataSourceSelectArguments()
		{
			// An empty sort expression, so the data source returns its rows unsorted.
			return new System.Web.UI.DataSourceSelectArguments("");
		}
		#endregion Creation Methods

		#region AutoPostBackFlags property
		/// <summary>
		/// Determines that the AutoPostBackFlags property has any value; used for design time serialization.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeAutoPostBackFlags()
		{
			// False when the flags were never created or hold no values, so the designer writes no
			// AutoPostBackFlags element.
			return (this._autoPostBackFlags != null) && (!this._autoPostBackFlags.IsEmpty);
		}

		private DataMenuAutoPostBackFlags _autoPostBackFlags;

		/// <summary>
		/// The AutoPostBackFlag properties to trigger server-side events on the client.
		/// </summary>
		[LocalizedDescription("LD_DM_P_AutoPostBackFlags")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public DataMenuAutoPostBackFlags AutoPostBackFlags
		{
			get
			{
				if (this._autoPostBackFlags == null)
				{
					// The flags object is created knowing whether view state tracking has already
					// begun, so it starts in the same tracking state as the control.
					this._autoPostBackFlags = new DataMenuAutoPostBackFlags(this.IsTrackingViewState);
				}
				return this._autoPostBackFlags;
			}
			set
			{
				this._autoPostBackFlags = value;
			}
		}
		#endregion AutoPostBackFlags property

		#region EnableExpandOnClick Property
		/// <summary>
		/// Determines whether to expand or collapse the sub menu on a single click. Only valid for Top Level Items.
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[DefaultValue(false)]
		[LocalizedDescription("LD_DM_P_EnableExpandOnClick")]
		public bool EnableExpandOnClick
		{
			get { return this.RunBot.GetValue(DataMenuBotPropertyIds.EnableExpandOnClick, false); }
			set { this.RunBot.SetValue(DataMenuBotPropertyIds.EnableExpandOnClick, value); }
		}
		#endregion EnableExpandOnClick Property

		#region SubMenuOpeningDelay Property
		/// <summary>
		/// Gets or sets the time, in milliseconds, a user is required to hover over the top-level menu item
		/// to expand a sub-level menu.
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue(0)]
		[LocalizedDescription("LD_DM_P_SubMenuOpeningDelay")]
		public int SubMenuOpeningDelay
		{
			// The fallback given to GetValue must match the DefaultValue attribute, or the
			// designer will persist a value that equals the real default.
			get { return this.RunBot.GetValue("SubMenuOpeningDelay", 0); }
			set { this.RunBot.SetValue("SubMenuOpeningDelay", value); }
		}
		#endregion SubMenuOpeningDelay Property

		#region SubMenuClosingDelay Property
		/// <summary>
		/// Gets or sets the time, in milliseconds, for the delay in closing a sub menu. 
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue(0)]
		[LocalizedDescription("LD_DM_P_SubMenuClosingDelay")]
		public int SubMenuClosingDelay
		{
			get { return this.RunBot.GetValue("SubMenuClosingDelay", 0); }
			set { this.RunBot.SetValue("SubMenuClosingDelay", value); }
		}
		#endregion SubMenuClosingDelay Property

		#region Scrolling Properties
		// Scrolling Properties

		#region Scrolling Speed Property
		/// <summary>
		/// Gets and sets the scrolling speed for selecting a new item.  
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[DefaultValue(ScrollingSpeed.Normal)]
		[LocalizedDescription("LD_DM_P_ScrollingSpeed")]
		public ScrollingSpeed ScrollingSpeed
		{
			get
			{
				return (ScrollingSpeed)this.RunBot.GetValue(DataMenuBotPropertyIds.ScrollingSpeed, ScrollingSpeed.Normal);
			}
			set { this.RunBot.SetValue(DataMenuBotPropertyIds.ScrollingSpeed, value); }
		}
		#endregion Scrolling Speed Property

		#region EnableScrolling Property
		/// <summary>
		/// Gets and sets whether scrolling is allowed when the user clicks on an item.  
		/// </summary>
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[LocalizedCategory("LC_Behavior")]
		[DefaultValue(true)]
		[LocalizedDescription("LD_DM_P_EnableScrolling")]
		public bool EnableScrolling
		{
			get { return this.RunBot.GetValue("EnableScrolling", true); }
			set { this.RunBot.SetValue("EnableScrolling", value); }
		}
		#endregion EnableScrolling Property
		#endregion Scrolling Properties

		#region Navigation and Selection Properties

		#region ActivateOnHover Property
		/// <summary>
		/// Gets and sets whether a user has to click on an item to select it.
		/// </summary>
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[LocalizedCategory("LC_Behavior")]
		[DefaultValue(true)]
		[LocalizedDescription("LD_DM_P_ActivateOnHover")]
		public bool ActivateOnHover
		{
			get { return this.RunBot.GetValue("ActivateOnHover", true); }
			set { this.RunBot.SetValue("ActivateOnHover", value); }
		}
		#endregion ActivateOnHover Property

		#region CloseMenuOnClick Property
		/// <summary>
		/// Gets or sets a Boolean value indicating whether to close a menu after selecting an item. 
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Browsable(true)]
		[LocalizedCategory("LC_Behavior")]
		[DefaultValue(true)]
		[LocalizedDescription("LD_DM_P_CloseMenuOnClick")]
		public bool CloseMenuOnClick
		{
			get { return this.RunBot.GetValue("CloseMenuOnClick", true); }
			set { this.RunBot.SetValue("CloseMenuOnClick", value); }
		}
		#endregion CloseMenuOnClick Property

		#region IsContextMenu Property
		/// <summary>
		/// Determines whether the menu displays when the user right clicks on the element specified by the TargetElementID property and calls the preventDefault 
		/// function on the event object to prevent the standard browser context menu from displaying.
		/// If set to False, the plug-in does not consume the contextmenu events for the target element and instead allows the browser to handle those events 
		/// (default so the browser’s context menu shows). 
		/// </summary>
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[LocalizedCategory("LC_Behavior")]
		[DefaultValue(false)]
		[LocalizedDescription("LD_DM_P_IsContextMenu")]
		public bool IsContextMenu
		{
			get { return this.RunBot.GetValue(DataMenuBotPropertyIds.IsContextMenu, false); }
			set { this.RunBot.SetValue(DataMenuBotPropertyIds.IsContextMenu, value); }
		}
		#endregion IsContextMenu Property
		#endregion Navigation and Selection Properties

		#region SelectedItem Property
		/// <summary>
		/// Gets and sets the selected item for this menu.
		/// </summary>
		/// <exception cref="System.InvalidOperationException">
		/// Thrown if the SelectedItem is set to an item that is not contained in the navigation control.
		/// </exception>
		[Browsable(false)]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public DataMenuItem SelectedItem
		{
			get
			{
				// A null result is not cached, so while nothing is selected every read searches
				// the whole tree again.
				if ( this._selectedItem == null )
					this._selectedItem = this.FindSelectedRecursively( this.Items );
				return this._selectedItem;
			}
			set
			{
				// validate that the configured item is actually part of this menu
				if ( value != null )
				{
					// Two checks keep out items that don't belong here: the item must report this
					// menu as its NavControl, and its FullAddress must not contain "-1".
					// SaveControlState applies the same "-1" rule, so a selection accepted here
					// can always be saved as an address.
					if ( (WebDataMenu)value.NavControl != this || value.FullAddress.Contains("-1"))
						throw new InvalidOperationException( SR.GetString( "Ex_selectedItemNotInTree" ) );
				}

				// Returning early when the value is unchanged, and testing Selected before setting
				// it, keeps this setter from toggling an item whose flag is already in the wanted
				// state.
				if ( this._selectedItem == value )
					return;

				// The old item is deselected before the field moves to the new one, so at most one
				// item held by this setter is selected at a time.
				if (this._selectedItem != null && this._selectedItem.Selected)
					this._selectedItem.Selected = false;
				this._selectedItem = value;

				if (this._selectedItem != null && !this._selectedItem.Selected)
					this._selectedItem.Selected = true;
			}
		}

		/// <summary>
		/// Depth-first search that returns the first Selected item in document order. A selected
		/// parent wins over its children, and an empty tree gives null.
		/// </summary>
		private DataMenuItem FindSelectedRecursively(DataMenuItemCollection collection)
		{
			DataMenuItem selectedItem = null;
			foreach (DataMenuItem t in collection)
			{
				if (t.Selected)
				{
					selectedItem = t;
					break;
				}
				else
				{
					if (t.Items != null && t.Items.Count > 0)
					{
                        selectedItem = this.FindSelectedRecursively(t.Items);
					}
					if (selectedItem != null) break;
				}
			}
			return selectedItem;
		}

		/// <summary>
		/// Clears both the item's flag and the cache. The next SelectedItem read searches the tree
		/// again.
		/// </summary>
		internal void ClearSelectedItem()
		{
			if (_selectedItem != null && _selectedItem.Selected)
				_selectedItem.Selected = false;

			_selectedItem = null;
		}
		#endregion Selected Item Property

		#region Item Settings Property
		/// <summary>
		/// Settings for a menu items (specific to WebDataMenu only)
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[LocalizedDescription("LD_DM_P_itemSettings")]
		public DataMenuItemSettings ItemSettings
		{
			get
			{
				if ( this._itemSettings == null )
					this._itemSettings = new DataMenuItemSettings();
				return this._itemSettings;
			}
		}
		#endregion ItemSettings Property

		#region Group Settings Property
		/// <summary>
		/// Settings for a menu group of items (specific to WebDataMenu only)
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[LocalizedDescription("LD_DM_P_groupSettings")]
		public DataMenuGroupSettings GroupSettings
		{
			get
			{
				// The group settings are created with an empty string argument on first read.
				if ( this._groupSettings == null )
					this._groupSettings = new DataMenuGroupSettings(string.Empty);
				return this._groupSettings;
			}
		}
		#endregion GroupSettings Property

		#region Items Property
		/// <summary>
		/// Collection of items for this menu.
		/// </summary>
		[Editor( "Infragistics.Web.UI.Design.HierarchicalCollectionTypeEditor,Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) )]
		[LocalizedCategory("LC_Behavior")]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		[PersistenceMode( PersistenceMode.InnerProperty )]
		[LocalizedDescription("LD_DM_P_Items")]
		public DataMenuItemCollection Items
		{
			get
			{
				return base.Items as DataMenuItemCollection;
			}
		}

		/// <summary>
		/// Gets a DataMenuItem collection of all the items in the navigation tree.
		/// </summary>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[Browsable( false )]
		public ArrayList Allitems
		{
			get
			{
				return this.AllItems;
			}
		}
		#endregion Items Property

		#region DataMenu Events
		#region RaisePostDataChagedEvent
		/// <summary>
		/// Post data change call through to the run bot to determine if any commands or client-side events should be triggered.
		/// </summary>
		protected override void RaisePostDataChangedEvent()
		{
			// With view state switched off anywhere up the parent chain, or a rebind pending, the
			// items are rebuilt first. The run bot can then resolve the addresses it receives
			// against a populated tree.
			if (!this.EnableViewStateInternal || this.RequiresDataBinding)
				this.DataBind();

			this.RunBot.HandleRaisePostDataChangedEvent();
		}
		#endregion RaisePostDataChagedEvent

		#region OnBubbleEvent
		/// <summary>
		/// For templated items, catches the command event bubbled up from the controls inside an item's template.
		/// </summary>
		/// <param name="source">The control that raised the event</param>
		/// <param name="e">The event arguments</param>
		/// <returns>Always false, so the event keeps bubbling</returns>
		protected override bool OnBubbleEvent(object source, EventArgs e)
		{
			if (e is CommandEventArgs)
			{
				DataMenuItem item = null;
				System.Web.UI.Control container = source as System.Web.UI.Control;
				container = container.Parent;
				// Walks up to the nearest TemplateContainer, whose ID is used as the item's
				// address.
				while (container != null)
				{
					if (container is TemplateContainer)
					{
						item = (DataMenuItem)this.ResolveItem(container.ID);
						break;
					}
					container = container.Parent;
				}
			}

			// Returning false lets the command keep bubbling to the parent controls.
			return false;
			
		}
		#endregion OnBubbleEvent

		#region ItemSelected
		/// <summary>
		/// Event indiciating a DataMenu item has been selected. 
		/// </summary>
		[LocalizedDescription("LD_DM_E_itemSelected")]
		public event DataMenuItemEventHandler ItemSelected
		{
			add
			{
				this.Events.AddHandler( itemSelectedID, value );
			}
			remove
			{
				this.Events.RemoveHandler( itemSelectedID, value );
			}
		}

		/// <summary>
		/// Invokes an event handler for an itemSelected
		/// </summary>
		protected internal virtual void OnItemSelected( DataMenuItemEventArgs e )
		{
			DataMenuItemEventHandler itemSelectedHandler = this.Events[itemSelectedID] as DataMenuItemEventHandler;

			if ( null != itemSelectedHandler )
			{
				itemSelectedHandler( this, e );
			}
		}
		#endregion ItemSelect

		#region ItemBound
		/// <summary>
		/// Event indicating an menu item has been bound to an tree.
		/// </summary>
		[LocalizedCategory( "Data" )]
		[LocalizedDescription("LD_DM_E_itemBound")]
		public event DataMenuItemEventHandler ItemBound
		{
			add
			{
				this.Events.AddHandler( itemBoundID, value );
			}
			remove
			{
				this.Events.RemoveHandler( itemBoundID, value );
			}
		}

		/// <summary>
		/// Invokes an event handler for an itemBound
		/// </summary>
		protected internal virtual void OnItemBound( DataMenuItemEventArgs e )
		{
			DataMenuItemEventHandler itemBindHandler = this.Events[itemBoundID] as DataMenuItemEventHandler;

			if ( null != itemBindHandler )
			{
				itemBindHandler( this, e );
			}
		}
		#endregion ItemBound

		#region ItemClick
		/// <summary>
		/// Event fired on an item is clicked.
		/// </summary>
		[LocalizedDescription("LD_DM_E_itemClick")]
		public event DataMenuItemEventHandler ItemClick
		{
			add
			{
				this.Events.AddHandler(ItemClickID, value);
			}
			remove
			{
				this.Events.RemoveHandler(ItemClickID, value);
			}
		}

		/// <summary>
		/// Used by the run bot to determine if it needs to check for the ItemClick event being handled.
		/// </summary>
		protected internal bool HasItemClick { get { return (this.Events[ItemClickID] != null);  } }

		/// <summary>
		/// Invokes an event handler for an itemClick
		/// </summary>
		protected internal virtual void OnItemClick(DataMenuItemEventArgs e)
		{
			DataMenuItemEventHandler itemClickedHandler = this.Events[ItemClickID] as DataMenuItemEventHandler;

			if (null != itemClickedHandler)
			{
				itemClickedHandler(this, e);
			}
		}
		#endregion ItemClick
		#endregion DataMenu Events

		#region ClientEvents Property
		/// <summary>
		/// Gets access to the client-side events that can be configured for this menu.
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
		[PersistenceMode( PersistenceMode.InnerProperty )]
		[TypeConverter( typeof( ExpandableObjectConverter ) )]
		[LocalizedDescription("LD_DM_P_ClientEvents")]
		public virtual DataMenuClientEvents ClientEvents
		{
			get
			{
				return (DataMenuClientEvents)this.GetClientEventsObject();
			}
		}

		/// <summary>
		/// override the creation to create the DataMenu specific client events class
		/// </summary>
		protected override ClientEventsBase CreateClientEvents()
		{
			return new DataMenuClientEvents(this, this.IsTrackingViewState);
		}

		/// <summary>
		/// Determines that the ClientEvents has any values; used for design time serialization.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		protected bool ShouldSerializeClientEvents()
		{
			return (this.ClientEvents.IsEmpty == false);
		}
		#endregion ClientEvents Property

		#region Callback Stuff

		/// <summary>
		/// Test flag to indicate the current operation is inside a callback operation. Used to break out of recursive data binding.
		/// </summary>
		private bool _isInsideCallback = false;
		/// <summary>
		/// Telling property if the control is inside a call back event.
		/// </summary>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[Browsable( false )]
		public bool IsInsideCallback { get { return this._isInsideCallback; } }

		/// <summary>
		/// Track which callback type is being request. Used for add/remove/expand/collapse/selected
		/// </summary>
		private string _callbackType = null;
		/// <summary>
		/// Expose the callback type for the childrens easier access
		/// </summary>
		protected internal string CallbackType { get { return this._callbackType; } }
		 
		/// <summary>
		/// Test if this control can and should using viewstate. Base EnableViewState is not sufficent
		/// </summary>
		internal bool EnableViewStateInternal
		{
			get 
			{
				// View state counts as enabled only if this control and every ancestor have
				// EnableViewState set. One disabled parent makes this false.
				for (System.Web.UI.Control parentControl = this; parentControl != null; parentControl = parentControl.Parent)
				{
					if ( ! parentControl.EnableViewState)
						return false;
				}
				return true; 
			}
		}
		/// <summary>
		/// Callback handler when the callback is intiated on the client
		/// </summary>
		/// <param name="callbackObject">The callback information and context that is being processed</param>
		/// <example>
		/// Context parameter processed include:
		/// 	command - Add, Remove, Expand, Collapse
		/// 	key or address - the key that is being processed on
		/// </example>
		protected override void CallbackCreated(CallbackObject callbackObject)
		{
			// The flag is set first, so any data binding started while this callback runs skips
			// ClearDataItems and leaves the items this callback adds or removes in place.
			this._isInsideCallback = true;

			string key = string.Empty;

			string activeItemAddr = string.Empty;
			string selectedItemAddr = string.Empty;
			// "type" takes precedence over "eventName". Without either, CallbackType stays null
			// and neither branch runs.
			if (callbackObject.Context.ContainsKey("type"))
				this._callbackType = (string)callbackObject.Context["type"] ;
			else if (callbackObject.Context.ContainsKey("eventName"))
				this._callbackType  = (string)callbackObject.Context["eventName"] ;//older protocol

			// Adds only change the tree when the menu is not bound to DataSourceID or DataSource.
			// A bound menu rebuilds its items from the data, so any other add leaves the tree as
			// it is.
			if ( this.CallbackType == "add"
				&& !this.IsBoundUsingDataSourceID
				&& this.DataSource == null)
			{

				string text = (string)callbackObject.Context["text"];
				string sKey;
				DataMenuItem parentItem = null;
				// A missing or empty address adds the new item at the top level of the menu.
				if (callbackObject.Context.ContainsKey("address") )
				{
					sKey = (string) callbackObject.Context["address"];
					if (!String.IsNullOrEmpty(sKey))
                        parentItem = (DataMenuItem) this.ResolveItem( sKey );
				}

				DataMenuItem item;
				if (parentItem != null)
					item = parentItem.Items.Add(text) ;
				else
					item = this.Items.Add(text) ;


					
				// The new item and its parent go into the context because CallbackRender, which
				// runs later, reads them back to produce the HTML.
				callbackObject.Context["serverAdd"]  = item ;
				callbackObject.Context["parentItem"]  = parentItem ;

					
			}
			else if (this.CallbackType == "remove")
			{

				// The active and selected items are resolved before the removal, while their
				// addresses still match what the client sent. Their FullAddress is written back
				// afterwards, so the client receives addresses as they stand once the item is
				// gone.
				key = (string)callbackObject.Context["address"];
				DataMenuItem item = (DataMenuItem)this.ResolveItem(key );
				DataMenuItem activeItem = null;
				DataMenuItem selectedItem = null;
				if (callbackObject.Context.ContainsKey("activeItemAddress"))
				{
					activeItemAddr = (string)callbackObject.Context["activeItemAddress"];
					activeItem = (DataMenuItem)this.ResolveItem(activeItemAddr);
				}
				if (callbackObject.Context.ContainsKey("selectedItemAddress"))
				{
					selectedItemAddr = (string)callbackObject.Context["selectedItemAddress"];
					selectedItem = (DataMenuItem)this.ResolveItem(selectedItemAddr);
				}

				// The parent is read before Remove detaches the item. It decides below whether one
				// parent item or the whole top-level container is rendered again.
				DataMenuItem parentItem = item.ParentItem;
				item.Remove();
					
				callbackObject.Context["serverRemove"]  = item ;
					
				if (activeItem != null)
				{
					callbackObject.Context["activeItemAddress"]  = activeItem.FullAddress ;
				}
				if (selectedItem != null)
				{
					callbackObject.Context["selectedItemAddress"]  = selectedItem.FullAddress ;
				}
				// With no parent the removed item was top level, so the menu itself goes into the
				// context and CallbackRender redraws all of Items.
				if (parentItem != null)
				{
					callbackObject.Context["parentItem"]  = parentItem ;
				}
				else
				{
					// Not inside a item so must be a TOP level node.
					callbackObject.Context["menu"]  = this ;
				}


			}
		}

		/// <summary>
		/// This method initializes/resets the data menu renderer to a new HtmlTextWriter which renders the html content created so that individual 
		/// menu tasks (add, edit, and remove items) can be issued from the client using callbacks.
		/// </summary>
		/// <param name="callbackObject">The callback information and context that is being processed</param>
		/// <example>
		/// Context parameter processed include:
		/// 	command - Add, Remove, Expand, Collapse
		/// 	key or address - the key that is being processed on
		/// </example>
		protected override void CallbackRender(CallbackObject callbackObject)
		{
			DataMenuItem item = null;
			
			StringWriter stringWriter = new StringWriter();
			HtmlTextWriter writer = new HtmlTextWriter(stringWriter);
		
			// The first ReturnList entry is always the client state and the rendered HTML comes
			// second. The renderer writes into stringWriter, which the cases below read.
			this.RunBot.InitializeXAttributes();
			((DataMenuRenderer)this.Renderer).Initialize(writer);

			StringBuilder sb = new StringBuilder(5000);
			((IClientState)this.RunBot).WriteClientState(sb);
			callbackObject.ReturnList.Add( sb.ToString() );
		
			
			string command = this.CallbackType;

			switch (command)
			{
				case "add":
					DataMenuItem itemAdded = callbackObject.Context["serverAdd"] as DataMenuItem;
					item = callbackObject.Context["parentItem"] as DataMenuItem;
					// When the item has a parent, the parent is rendered so its whole group
					// reaches the client. A top-level add renders only the new item.
					DataMenuItem rootItem = itemAdded ;
					if (item != null) rootItem = item;

					if (itemAdded != null)
					{
						((DataMenuRenderer)this.Renderer).RenderItem( rootItem, null, writer , false);
						callbackObject.ReturnList.Add(stringWriter.ToString());
					}
					break;
				case "remove":
					item = callbackObject.Context.ContainsKey("parentItem") ? 
									callbackObject.Context["parentItem"] as DataMenuItem : null;
					WebDataMenu menu = callbackObject.Context.ContainsKey("menu") ?
										callbackObject.Context["menu"] as WebDataMenu : null;
					if (item != null)
					{
						((DataMenuRenderer)this.Renderer).RenderItem( item, null,writer, false);
					}
					else if (menu != null)
					{
						((DataMenuRenderer)this.Renderer).RenderContainer( menu.Items, writer );
					}
					// An entry is added even when nothing was rendered, so a remove always returns
					// two entries.
					callbackObject.ReturnList.Add(stringWriter.ToString());
					break;

			}
		}

		#endregion Callback Stuff

		#region ViewState and DataType Controllers
		
		private object _controlState;
		/// <summary>
		/// The current control state as a string. Specifically the selected item's address.
		/// </summary>
		protected internal object ControlState { get { return this._controlState; } }

		/// <summary>
		/// Load the control state of the object from the base implementation.
		/// </summary>
		/// <param name="savedState">The selected item's address</param>
		protected override void LoadControlState(object savedState)
		{
			this._controlState = savedState;
			// Control state is the selected item's address, or an empty string for no selection,
			// as written by SaveControlState.
			string itemAddr = (string)this._controlState;

			if (!string.IsNullOrEmpty(itemAddr))
				this.SelectedItem = (DataMenuItem)this.ResolveItem(itemAddr);
		}
		/// <summary>
		/// Save control state from  the base object. Versus the regular ViewState this can survive other persistence changes.
		/// </summary>
		protected override object SaveControlState()
		{
			this._controlState = string.Empty;
			// An address containing "-1" is stored as an empty string, so no selection is restored
			// on the next load.
			if (this.SelectedItem != null && !this.SelectedItem.FullAddress.Contains("-1"))
				this._controlState = this.SelectedItem.FullAddress;

			return this._controlState;
		}
		#endregion ViewState and DataType Controllers

		#region IPostBackEventHandler Members
		void IPostBackEventHandler.RaisePostBackEvent(string s)
		{
			DataMenuItemEventArgs itemArgs = null;

			// A null argument means the click came from the run bot's event list. Only the first
			// Clicked entry is raised.
			if (s == null)
			{
				// look for DataMenuItemProps.Clicked, in which case the ItemClick event is fired.
				foreach (Pair pair in this.RunBot.EventList)
				{
					if (pair.First is DataMenuItemProps && (DataMenuItemProps)pair.First == DataMenuItemProps.Clicked)
					{
						itemArgs = pair.Second as DataMenuItemEventArgs;
						break;
					}
				}
				if (itemArgs != null)
					this.OnItemClick(itemArgs);
			}
			else
			{
				// The argument is expected to look like "ItemClick:<address>". Only the second
				// colon-separated part is used as the address, and anything after a further colon
				// is ignored.
				string[] args = s.Split(':');

				if (args.Length < 2)
					return; //not valid, no index passed, do nothing

				DataMenuItem item = (DataMenuItem)this.ResolveItem(args[1]);

				// The item is resolved for every prefix, but only one starting with the ItemClick
				// name raises an event.
				if (s.StartsWith(ItemClickID))
				{
					itemArgs = new DataMenuItemEventArgs(item);
					this.OnItemClick(itemArgs);
				}
			}
		}
		#endregion IPostBackEventHandler Members

		#region INotifyOptionalPersistChanges Members

		/// <summary>
		/// Gets a value indicating whether the SettingsDirty flag can be used to determine whether succesive changes should 
		/// re-serialized this object. We want to enable this behavior for the menu since its a very large serialized object.
		/// </summary>
		protected internal override bool IsOptimizeCollectionsStateSupported
		{
			// Lets the settings-dirty flag limit re-serialization of the item collections to the
			// parts that changed.
			get { return true; }
		}

		#endregion
	}

}
