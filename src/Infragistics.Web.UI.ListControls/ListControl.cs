using System;
using Microsoft.Win32;
using System.Collections;
using System.ComponentModel;
using System.Drawing.Design;
using System.Security.Permissions;
using Infragistics.Web.UI.Framework;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Infragistics.Web.UI.Shared;
using Infragistics.Web.UI.Framework.Data;

namespace Infragistics.Web.UI.ListControls
{
	public abstract class ListControl : FlatDataBoundControl
	{
		#region Events

		/// <summary>
		/// The name of the event.
		/// </summary>
        protected const string ITEMBOUND = "Item";

        protected internal virtual void OnItemBound(EventArgs e)
		{
			// Handlers are looked up under the ITEMBOUND key. With no subscribers the lookup
			// yields null and nothing is raised.
			EventHandler handler = (EventHandler)this.Events[ITEMBOUND];
			
			if (handler != null)
				handler(this, e);
		}

		#endregion // Events

		#region Protected Members

		private object _currentDataSource;

		protected override void OnInit(EventArgs e)
		{
            base.OnInit(e);
		}

		#endregion // Protected Members

		#region Data Binding

		private Infragistics.Web.UI.Framework.Data.DataBindingManager _dataBindingManager;

		#endregion // Data Binding

		#region Initialization

		#region Items

		#region Declarations
		private ListItemCollection _items;
		#endregion // Declarations

		#region Items
		/// <summary>
		/// A collection of the <see cref="ListControl"/>'s items.
		/// </summary>
        [Browsable(false)]
        protected internal ListItemCollection Items
		{
			get
			{
				if (this._items == null)
				{
					// The collection is created on first access and linked back to this control
					// once. Later reads return the same instance.
					this._items = (ListItemCollection)this.CreateItemsCollection(null);
					this._items.ControlMain = this;
				}
				return this._items;
			}
		}
		#endregion // Items

		#endregion // Items

		#region DataBindingManager

		/// <summary>
		/// Manages the binding of the control items to the data source and instantiation of item templates.
		/// </summary>
		protected internal Infragistics.Web.UI.Framework.Data.DataBindingManager DataBindingManager
		{
			get
			{
				if (this._dataBindingManager == null)
					this._dataBindingManager = this.CreateDataBindingManager(this);

				return this._dataBindingManager;
			}
		}

		#endregion DataBindingManager

		#region ItemBinding

		private DataBinding _itemBinding;

       /// <summary>
       /// Gets -read only- the control's item data binding.
       /// </summary>
        protected internal DataBinding ItemBinding
        {
            get
            {
                // The base CreateDataBinding returns null, so unless a subclass overrides it,
                // every read calls it again and ItemBinding stays null.
                if (this._itemBinding == null)
                    this._itemBinding = this.CreateDataBinding();

                return this._itemBinding;
            }
        }
 
	    #endregion ItemBinding

		#region CreateItemsCollection

		/// <summary>
		/// Creates the item data binding of the control.
		/// </summary>
		/// <returns>The base implementation returns null.</returns>
        protected virtual DataBinding CreateDataBinding()
		{
			return null;
		}

		#endregion // CreateItemsCollection

		#endregion // Initialization

		#region Base Overrides

		#region ClearDataItems

		/// <summary>
		/// Called when new data is set and rebind is requested.
		/// </summary>
		protected override void ClearDataItems()
		{
			// The items are cleared before a rebind so that new data replaces the old items rather
			// than adding to them.
			this.Items.Clear();
		}

		#endregion // ClearDataItems

		#region DataBind

		/// <summary>
		/// Overriden to bind controls to the assigned data source(s).
		/// </summary>
		public override void DataBind()
		{
			// Exactly one source may be set: both DataSource and DataSourceID together is an
			// error.
			if (null != this.DataSource && this.DataSourceID.Length > 0)
				throw new InvalidOperationException(SR.GetString("DataBot_MultipleDataSources", this.ID));

			// With neither source set, nothing happens. RequiresDataBinding keeps its value and
			// DataBound is not raised.
			if (null == this.DataSource && 0 == this.DataSourceID.Length )
				return;

			// The resolved source is kept in a field so the binding manager and later steps see
			// the same object for this pass.
			this._currentDataSource = this.GetDataSourceObject();

			this.DataBindingManager.DataBind(this._currentDataSource);

			// These three steps run only after binding succeeds, so an exception from the manager
			// leaves the control still flagged as needing binding. DataBound is raised last, so
			// handlers see the finished items.
			this.RequiresDataBinding = false;

			this.MarkAsDataBound();
			this.OnDataBound(EventArgs.Empty);
		}

		#endregion // DataBind

		#endregion // Base Overrides

		#region Templates

		#region Collection

		#region Fields

		private ItemTemplateCollection _templates;

		#endregion // Fields

		#region Methods

		#region Templates

		/// <summary>
		/// Returns or assigns the collection of templates for this control
		/// </summary>
		[Browsable(false)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[LocalizedDescription("LD_P_Templates")]
		public ItemTemplateCollection Templates
		{
			get
			{
				if (this._templates == null)
					this._templates = new ItemTemplateCollection(this);

				return this._templates;
			}
		}

		#endregion // Templates

		#region FindTemplateById

		/// <summary>
		/// Looks for a template with the specified id within the list of templates, return null if slot not found.
		/// </summary>
		/// <param name="templateId"></param>
		/// <returns></returns>
        public ItemTemplate FindTemplateById(string templateId)
		{
			foreach (ItemTemplate template in this.Templates)
			{
				// The compare is an ordinal, case-sensitive string match. The first template with
				// that id wins, and an empty collection gives null.
				if (template.TemplateID == templateId)
					return template;
			}

			return null;
		}

		#endregion // FindTemplateById

		#endregion // Methods

		#endregion // Collection

		#region Custom

		#region ItemTemplate

		private System.Web.UI.ITemplate _itemTemplate;

		/// <summary>
		/// Gets/sets the content template for the all of the items in the <see cref="ListControl"/>.
		/// </summary>
		/// <remarks>
		/// <p>No matter how you use templates with this programming model, you will be using the ItemTemplate declarative syntax</p></remarks>
		/// <p>Bind expressions should be used with the <i>container</i> instance as an owner, which exposes certain properties of the Bound item.</p>
        [Bindable(false), Browsable(false)]
        [TemplateContainer(typeof(TemplateContainer))]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public virtual System.Web.UI.ITemplate ItemTemplate
        {
            get
            {
                return this._itemTemplate;
            }
            set
            {
                this._itemTemplate = value;
            }
        }

        #endregion // ItemTemplate

        #region InstantiateTemplate 

        /// <summary>
        /// Applies a template to a specific item
        /// </summary>
        ///<remarks>
        ///<p>The passed object must be an item contained in the 
        /// control</p></remarks>
        /// <param name="item">The item to which to apply a template</param>
        /// <exception cref="Exception">Thrown when the item's template id matches no template.</exception>
        protected internal virtual void InstantiateTemplate(ListItem item)
        {
            // DO NOT Allow ContentTemplate of ListControl be applicable to list items
            System.Web.UI.ITemplate template = null;

            // The first match decides the template: an item that already has one is skipped, then
            // the item's own Template, then its TemplateId, then the control-wide ItemTemplate.
            if (item.HasTemplate)
                return;
            else if (item.Template != null)
                template = item.Template;
            else if (item.TemplateId != string.Empty)
            {
                // A TemplateId that names no entry in Templates is a hard error rather than a fall
                // back to ItemTemplate.
                ItemTemplate itemTemplate = this.FindTemplateById(item.TemplateId);
                if (itemTemplate == null)
                    throw new Exception("Template not found: " + item.TemplateId);
                template = itemTemplate.Template;
            }
            else if (this.ItemTemplate != null)
                template = this.ItemTemplate;

            // When none of the sources matched, template is still null here and is passed on as
            // null.
            this.RunBot.InstantiateTemplate(item, template);

            // after templates are instantiated bind to the container to show the default state of the container 
            if (item.TemplateContainer != null)
                item.TemplateContainer.DataBind();
        }

        #endregion // InstantiateTemplate

		#endregion // Custom

        #region Public

        /// <summary>
        /// Bind the necessary controls to the item templates and instantiate them into a container
        /// </summary>
        /// <remarks>
        /// This method is very useful if you want change the control's UI by user-provided templates. 
        /// The call to it instantiates two kinds of templates: first the control - global templates - 
        /// provided in the <see cref="ItemTemplate"/> and then the item-specific templates, provided
        /// for some of the items. Setting "strings" items or removing selected item would lead to need of 
        /// binding necessary data to the templates. To do the same, the <see cref="EnsureTemplates"/> could be called
        /// </remarks>
        public override void EnsureTemplates()
        {
            // Items that already hold a template are skipped by InstantiateTemplate, so repeated
            // calls only fill in items that lack one.
            this.InstantiateTemplates(this.Items);
        }

		#endregion // Public

        #region Non-public

        protected internal void InstantiateTemplates(ObjectCollection items)
        {
            foreach (ListItem item in items)
                this.InstantiateTemplate(item);
        }

        #endregion // Non-public

        #region ClearTemplates

        /// <summary>
        /// If templates are instantiated empties their TemplateContainers.
        /// </summary>
        /// <remarks>
        /// If you need complete cleanup you should call ReleaseTemplates (defined in WebControlBot base class)
        /// </remarks>
        public override void ClearTemplates()
        {
            this.ClearTemplates(this.Items);
        }

        #endregion // ReleaseTemplates

        #region ReleaseTemplates

        protected internal void ClearTemplates(ObjectCollection items)
        {
            foreach (ListItem item in items)
                item.ClearTemplate();
        }

        #endregion // ReleaseTemplates

        #endregion // Templates

		#region State Management

		#region Restore ViewState

		#region SaveViewState

		/// <summary>
		/// Overriden to save control's current state.
		/// </summary>
        protected override object SaveViewState()
		{
			// The slot order, base state then item state, must match the indexes read back in
			// LoadViewState.
			ArrayList states = new ArrayList( 2 );
			states.Add( base.SaveViewState() );
			states.Add( ((IStateManager)this.Items).SaveViewState() );

			return states;
        }

		#endregion // SaveViewState

		#region LoadViewState

		/// <summary>
		/// This method is called when a post back is made and the control state is being serialized into the view state bag.
		/// The control can override this method to perform custom operations when the view state is loaded.
		/// The base class implementation wires up the events and sets a property for error checking
		/// </summary>
		protected override void LoadViewState( object savedState )
		{
			ArrayList states = savedState as ArrayList;

			// State of any other shape or count is ignored as a whole, and neither part is
			// restored.
			if ( states != null && states.Count == 2 )
			{
				base.LoadViewState( states[0] );
				((IStateManager)this.Items).LoadViewState( states[1] );
			}

			// This runs even when no state was restored.
			this.RunBot.HandleLoadViewState();
		}

		protected override void TrackViewState()
		{
			// Base tracking starts before item tracking, so the item collection records changes
			// under the same tracking phase as the control.
			base.TrackViewState();

			((IStateManager)this.Items).TrackViewState();
		}

        #endregion // LoadViewState

        #endregion // Restore ViewState

        #endregion State Management

        #region GetItemByAddress

        /// <summary>
        /// Returns an UI-level <see cref="ListItem"/> at the given location
        /// </summary>
        /// <param name="fullAddress">The string representation of the address</param>
        /// <returns>The item with the given address. Since there is no snapshotting of the UI level Items, this is the returned structure and can be consumed intensively.</returns>
        protected internal ListItem ResolveItem( string fullAddress )
		{
			// Only a single-segment address resolves. For example "3" gives Items[3], while "1.2"
			// has two segments and gives null. A non-numeric segment makes int.Parse throw a
			// FormatException.
			string[] splittedAddress = fullAddress.Split( new char[] { '.'} );
			
			if ( splittedAddress.Length == 1 )
				return this.Items[ int.Parse( splittedAddress[ 0 ] ) ];

			return null;
		}

        #endregion // GetItemByAddress
    }
}
