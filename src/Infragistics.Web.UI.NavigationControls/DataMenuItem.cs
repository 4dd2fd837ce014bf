#region Namespaces

using System;
using System.ComponentModel;
using System.Data;
using System.Drawing.Design;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.Web.UI.Framework;
using System.Security.Permissions;

#endregion // Namespaces




namespace Infragistics.Web.UI.NavigationControls
{
    #region DataMenuItem
    /// <summary>
    /// The base class for all items in this control. These items are allowed to nested, allowing 
    /// hierarchical data structures to exist with this structure.
    /// </summary>
    public partial class DataMenuItem : NavItem, INamingContainer
    {
        #region Constants

        /// <summary>
        /// State key for CssClass. It must not collide with any other key stored on this item.
        /// </summary>
        private const string CssClassID = "DI9";

        #endregion Constants

        #region Members
        /// <summary>
        /// Created lazily by GroupSettings, or replaced with a clone in Clone.
        /// </summary>
        private DataMenuGroupSettings _groupSettings;
        #endregion //Members

        #region Constructors

        /// <summary>
        /// Constructs a menu item
        /// </summary>
        public DataMenuItem()
            : this(string.Empty,
                    string.Empty,
                    string.Empty,
                    string.Empty,
                    string.Empty)
        {
        }

        /// <summary>
        /// Constructs a menu item
        /// </summary>
        public DataMenuItem(string aText)
            : this(aText,
                    string.Empty,
                    string.Empty,
                    string.Empty,
                    string.Empty)
        {
        }

        /// <summary>
        /// Constructs a menu item
        /// </summary>
        public DataMenuItem(string aText, string aNavigateUrl)
            : this(aText,
                    aNavigateUrl,
                    string.Empty,
                    string.Empty,
                    string.Empty)
        {
        }

        /// <summary>
        /// Constructs a menu item
        /// </summary>
        public DataMenuItem(string aText, string aNavigateUrl, string aTarget)
            : this(aText,
                    aNavigateUrl,
                    aTarget,
                    string.Empty,
                    string.Empty)
        {
        }

        /// <summary>
        /// Constructs a menu item
        /// </summary>
        public DataMenuItem(string aText, string aNavigateUrl, string aTarget, string aImageUrl)
            : this(aText,
                    aNavigateUrl,
                    aTarget,
                    aImageUrl,
                    string.Empty)
        {
        }

        /// <summary>
        /// Constructs a menu item
        /// </summary>
        public DataMenuItem(string aText, string aNavigateUrl, string aTarget, string aImageUrl, string aToolTip)
        {
            this.Text = aText;
            this.Target = aTarget;
            this.ToolTip = aToolTip;
            this.NavigateUrl = aNavigateUrl;
            this.ImageUrl = aImageUrl;
        }

        /// <summary>
        /// Constructs a menu item
        /// </summary>		
        public DataMenuItem(bool isSeparator)
            : this(string.Empty,
                    string.Empty,
                    string.Empty,
                    string.Empty,
                    string.Empty)
        {
            this.IsSeparator = isSeparator;
        }

        /// <summary>
        /// Constructs a menu item
        /// </summary>
        /// <param name="menu">The menu that owns the item.</param>
        public DataMenuItem(WebDataMenu menu)
        {
            this.NavControl = menu;
        }
        #endregion Constructors

        #region Public Properties

        #region "CssClass"

        /// <summary>
        /// Gets or sets a value that specifies the CSS class of the item.
        /// </summary>
        [LocalizedCategory("LC_Appearance"), DefaultValue(""), LocalizedDescription("LD_DM_IP_CssClass")]
        public string CssClass
        {
            get { return this.GetValue(CssClassID, String.Empty); }
            set { this.SetValue(CssClassID, value); }
        }

        #endregion //CssClass	

        #region ClientLevel
        /// <summary>
        /// Gets/sets a value indicating the client level used initially by this item.
        /// </summary>
        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int ClientLevel
        {
            get
            {
                // Until set explicitly, this follows the item's current Level.
                return GetValue(PropertyIds.ClientLevel, this.Level);
            }
            set
            {
                SetValue(PropertyIds.ClientLevel, value);
            }
        }
        #endregion // ClientLevel
        #region "IsSeparator"

        /// <summary>
        /// Gets or sets a value that specifies if the item is a separator.
        /// </summary>
        [Browsable(true),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
        LocalizedCategory( "LC_Appearance" ),
        LocalizedDescription("LD_DM_IP_IsSeparator"),
        DefaultValue(false)]
        public bool IsSeparator
        {
            get { return this.GetValue(PropertyIds.IsSeparator, false); }
            set { this.SetValue(PropertyIds.IsSeparator, value); }
        }

        #endregion //IsSeparator

        #region Selected
        /// <summary>
        /// Returns a value indicating whether the item is selected.
        /// </summary>
        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool Selected
        {
            get
            {
                // Kept in the client UI flags so selection travels with the client state.
                return GetValue(ClientUIFlags.Selected, false, ClientUIFlagType.Boolean);
            }
            set
            {
                // The flag is stored first. With no NavControl, only the flag changes and the
                // menu's SelectedItem is left alone.
                SetValue(ClientUIFlags.Selected, value);
                if (this.NavControl != null)
                {
                    if (value)
                        this.Menu.SelectedItem = this;
                    else
                        this.Menu.ClearSelectedItem();
                }
            }
        }
        #endregion //Selected		

        #region Menu
        /// <summary>
        /// Gets a <see cref="Infragistics.Web.UI.NavigationControls.WebDataMenu"/> value that represents the menu to which the item belongs.
        /// </summary>
        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public WebDataMenu Menu
        {
            get
            {
                return this.NavControl as WebDataMenu;
            }
        }
        #endregion // Menu

        #region PreviousItem

        /// <summary>
        /// Gets a <see cref="Infragistics.Web.UI.NavigationControls.DataMenuItem"/> value that represents the sibling item directly preceding this item.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        Browsable(false)]
        public DataMenuItem PreviousItem
        {
            get
            {
                int myIndex = this.Index;
                DataMenuItemCollection items;

                // Top-level items have no parent item, so their siblings come from the control's
                // own collection.
                if (this.ParentItem != null)
                    items = this.ParentItem.Items;
                else
                    items = this.NavControl.Items as DataMenuItemCollection;

                // The first item has no predecessor and returns null.
                if (myIndex > 0)
                    return items[myIndex - 1];
                else
                    return null;
            }
        }
        #endregion // PreviousItem

        #region NextItem

        /// <summary>
        /// Gets a <see cref="Infragistics.Web.UI.NavigationControls.DataMenuItem"/> value that represents the sibling item immediately after this item.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        Browsable(false)]
        public DataMenuItem NextItem
        {
            get
            {
                int myIndex = this.Index;
                DataMenuItemCollection items;

                if (this.ParentItem != null)
                    items = this.ParentItem.Items;
                else
                    items = this.NavControl.Items as DataMenuItemCollection;

                // The last item, index Count - 1, has no successor and returns null.
                if (myIndex < items.Count - 1)
                    return items[myIndex + 1];
                else
                    return null;
            }
        }
        #endregion // NextItem

        #region ParentItem

        /// <summary>
        /// Gets a <see cref="Infragistics.Web.UI.NavigationControls.DataMenuItem"/> value that represents this item's parent node.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        Browsable(false)]
        public new DataMenuItem ParentItem
        {
            get
            {
                return base.ParentItem as DataMenuItem;
            }
        }

        #endregion // ParentItem

        #region Items

        /// <summary>
        /// Gets the collection of child items for this node.
        /// </summary>
        [PersistenceMode(PersistenceMode.InnerProperty),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
        LocalizedDescription("LD_DM_IP_Items"),
        Browsable(false)]
        public DataMenuItemCollection Items
        {
            get
            {
                // Only a detached item with no collection yet gets one created here. Once
                // NavControl is set, whatever InnerItems holds is returned, which is null if it is
                // not a DataMenuItemCollection.
                if (this.NavControl == null && !this.InnerItemsInitialized)
                {
                    DataMenuItemCollection tempItems = new DataMenuItemCollection();
                    InitializeReferences(tempItems, this.NavControl, this);

                    this.InnerItems = tempItems;
                } 
                               
                return this.InnerItems as DataMenuItemCollection;
            }
        }

        #endregion // Items

        #region GroupSettings
        /// <summary>
        /// Returns or sets the <see cref="DataMenuGroupSettings"/> that determines the appearance and behavior of the child items of this item.
        /// </summary>
		[TypeConverter( typeof( ExpandableObjectConverter ) )]
        [PersistenceMode( PersistenceMode.InnerProperty )]
        [DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
        [LocalizedCategory("LC_Behavior")]
        [LocalizedDescription("LD_DM_P_groupSettings")]
        public DataMenuGroupSettings GroupSettings
        {
            get
            {
                // The address is captured on first access. Moving the item later does not update
                // it.
                if ( _groupSettings == null )
                    _groupSettings = new DataMenuGroupSettings( this.FullAddress );

                return _groupSettings;
            }
            private set
            {
                _groupSettings = value;
            }
        }
        #endregion // GroupSettings

        /// <summary>
        /// Gets or sets the text to be rendered for this item.
        /// </summary>
        [Category("Data"), Bindable(true), DefaultValue(""), NotifyParentProperty(true)]
        public override string Text { get { return this.IsSeparator ? SR.GetString( "LD_DM_DMI_Separator_Designer" ) : GetValue( PropertyIds.Text, string.Empty ); } set { SetValue( PropertyIds.Text, value ); } }

        #endregion Public Properties

        #region Public Methods

        /// <summary>
        /// Removes the item from it's owning <see cref="Infragistics.Web.UI.NavigationControls.DataMenuItemCollection"/>.
        /// </summary>
        public void Remove()
        {
            // Top-level items are removed through ControlMain, which must be a WebDataMenu at this
            // point.
            if (this.ParentItem != null)
                this.ParentItem.Items.Remove(this);
            else
                ((WebDataMenu)this.ControlMain).Items.Remove(this);
        }

        /// <summary>
        /// Returns a copy of this <see cref="DataMenuItem"/>.
        /// </summary>
		public override object Clone()
		{
            DataMenuItem newItem = new DataMenuItem( this.NavControl as WebDataMenu );

			newItem.NavControl = this.NavControl;
			newItem.Value = this.Value;
			newItem.Text = this.Text;
			newItem.IsSeparator = this.IsSeparator;
			newItem.ToolTip = this.ToolTip;
			newItem.Enabled = this.Enabled;
			newItem.NavigateUrl = this.NavigateUrl;
			newItem.Target = this.Target;
			newItem.CssClass = this.CssClass;
			newItem.DataItem = this.DataItem;
			newItem.DataPath = this.DataPath;
			newItem.Enabled = this.Enabled;
			newItem.ImageUrl = this.ImageUrl;
			newItem.ImageToolTip = this.ImageToolTip;
			newItem.Key = this.Key;
			newItem.NavigateUrl = this.NavigateUrl;			
			// The flag is written directly so that copying does not run the Selected setter, which
			// would move the menu's SelectedItem to the clone.
			newItem.SetValue(ClientUIFlags.Selected, this.Selected);
			newItem.Target = this.Target;
			newItem.TemplateId = this.TemplateId;
			newItem.Text = this.Text;
			newItem.ToolTip = this.ToolTip;
			newItem.Value = this.Value;

            ((IStateManager)newItem).TrackViewState();

            // NavControl is assigned again just before FullAddress is read for the cloned group
            // settings.
            newItem.NavControl = this.NavControl;
            // The group settings get the clone's address rather than the source's.
            newItem.GroupSettings = this.GroupSettings.Clone(newItem.FullAddress);

			return newItem;
		}

        /// <summary>
        /// Returns a new <see cref="DataMenuItem"/> that is a deep copy of the item.
        /// </summary>
        /// <param name="deepClone">Determines whether the children are cloned as well.</param>
        public virtual DataMenuItem Clone(bool deepClone)
        {
            DataMenuItem newItem = (DataMenuItem)this.Clone();
            // Children are cloned only when requested and only if any exist. Otherwise the copy
            // has no child items.
            if (deepClone && this.HasChildren)
            {
                DataMenuItem newChildItem;

                foreach (DataMenuItem it in this.Items)
                {
                    // Recursion copies the whole subtree depth-first.
                    newChildItem = it.Clone(deepClone);

                    newItem.Items.Add(newChildItem);

                    // Each child is re-owned by the new parent's collection, so nothing points
                    // back at the source tree.
                    newChildItem.Owner = newItem.Items;

                    // Keeps the new collection on the same root control as the cloned parent.
                    newItem.Items.ControlMain = newItem.ControlMain;
                }
            }
            return newItem;
        }

        #endregion // Public Methods

        #region Internal Methods

        /// <summary>
        /// Loads the client properties from the specified values.
        /// </summary>
        /// <param name="values">The client property values.</param>
        internal void CallLoadClientProperties(object[] values)
        {
            this.LoadClientProperties(values);
        }

        #endregion // Internal Methods

		#region Overrides

			#region EnsureFlags
		/// <summary>
		/// Optimized method overridden to ensure that the client ui flags collection properly
		/// tracks the client state for items whenever it is created and tracked.
		/// </summary>
		protected override void EnsureFlags()
		{
			base.EnsureFlags();

			// The flag is ensured with the current value in both branches, so it always exists
			// once flags are created.
			if (this.Selected)
				this.EnsureFlag(ClientUIFlags.Selected, true);
			else
				this.EnsureFlag(ClientUIFlags.Selected, false);
		}
		#endregion //EnsureFlags

			#region PropCount

		/// <summary>
		/// The number of items to add to the state array
		/// </summary>
		protected override int PropCount
		{
			// Sizes the state array, so it must cover every id in DataMenuItem.PropertyIds.
			get { return DataMenuItem.PropertyIds.PropertyCount; }
		}
			#endregion //PropCount	
	
		#region FullAddress

        /// <summary>
        /// Gets a string value representing the full address (index path) of this item to the parent <see cref="WebDataMenu"/> (or <see cref="HierarchicalUIControl"/> if nested in an item template).
        /// </summary>
        protected internal override string FullAddress
        {
            get
            {
                // Same as the base address; overridden only to sit alongside the group settings'
                // address.
                return base.FullAddress;
            }
        }
		#endregion // FullAddress
		#endregion //Overrides
	}

	#endregion //DataMenuItem
}
