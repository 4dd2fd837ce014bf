using System;
using System.Collections;
using System.ComponentModel;
using System.Globalization;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.Web.UI.Framework.Data;

namespace Infragistics.Web.UI.Framework
{
	/// <summary>
	/// Base class of the data-bound controls: DataSource or DataSourceID, bound by the control's DataBindingManager,
	/// with the RequiresDataBinding rules of ASP.NET's data-bound controls.
	/// </summary>
	public abstract class DataBoundControlMain : ControlMain, IDataBoundControl
	{
		#region Members

		private object _dataSource;
		private bool _requiresDataBinding;
		private bool _initialized;
		private DataBindingManager _dataBindingManager;
		private IDataSource _currentDataSource;

		#endregion

		#region Events

		/// <summary>
		/// Occurs when the control has been bound.
		/// </summary>
		public event EventHandler DataBound;

		#endregion

		#region Properties

		/// <summary>
		/// Gets or sets the object the control is bound to.
		/// </summary>
		[Bindable(true)]
		[Browsable(false)]
		[DefaultValue(null)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual object DataSource
		{
			get { return _dataSource; }
			set
			{
				_dataSource = value;
				this.OnDataPropertyChanged();
			}
		}

		/// <summary>
		/// Gets or sets the id of the data source control the control is bound to.
		/// </summary>
		[DefaultValue("")]
		[Themeable(false)]
		public virtual string DataSourceID
		{
			get { return (string)this.ViewState["DataSourceID"] ?? string.Empty; }
			set
			{
				this.ViewState["DataSourceID"] = value;
				this.OnDataPropertyChanged();
			}
		}

		/// <summary>
		/// Gets or sets whether the control binds again before it renders.
		/// </summary>
		protected bool RequiresDataBinding
		{
			get { return _requiresDataBinding; }
			set { _requiresDataBinding = value; }
		}

		/// <summary>
		/// Gets whether the control is bound through DataSourceID.
		/// </summary>
		protected bool IsBoundUsingDataSourceID
		{
			get { return this.DataSourceID.Length > 0; }
		}

		/// <summary>
		/// Gets the manager that binds the control.
		/// </summary>
		protected DataBindingManager DataBindingManager
		{
			get
			{
				if (_dataBindingManager == null)
					_dataBindingManager = this.CreateDataBindingManager(this);
				return _dataBindingManager;
			}
		}

		#endregion

		#region Methods

		/// <summary>
		/// Creates the manager that binds the control.
		/// </summary>
		protected virtual DataBindingManager CreateDataBindingManager(WebControl control)
		{
			return null;
		}

		/// <summary>
		/// Removes the items made by data binding.
		/// </summary>
		protected virtual void ClearDataItems()
		{
		}

		/// <summary>
		/// Creates the select arguments for a data source control.
		/// </summary>
		protected virtual DataSourceSelectArguments CreateDataSourceSelectArguments()
		{
			return DataSourceSelectArguments.Empty;
		}

		/// <summary>
		/// Returns the data source: DataSource when set, else the control DataSourceID names.
		/// </summary>
		protected object GetDataSourceObject()
		{
			if (_dataSource != null)
				return _dataSource;
			string id = this.DataSourceID;
			if (id.Length == 0)
				return null;
			Control source = null;
			for (Control container = this.NamingContainer; container != null && source == null; container = container.NamingContainer)
				source = container.FindControl(id);
			if (source == null && this.Page != null)
				source = this.Page.FindControl(id);
			if (!(source is IDataSource) && !(source is IHierarchicalDataSource))
				throw new InvalidOperationException(SR.GetString("DataBot_DataSourceIDNotFound", id));
			return source;
		}

		/// <summary>
		/// Binds the control: DataSource or DataSourceID, not both.
		/// </summary>
		public override void DataBind()
		{
			if (_dataSource != null && this.DataSourceID.Length > 0)
				throw new InvalidOperationException(SR.GetString("DataBot_MultipleDataSources", this.ID));
			this.OnDataBinding(EventArgs.Empty);
			object dataSource = this.GetDataSourceObject();
			if (dataSource != null && this.DataBindingManager != null)
				this.DataBindingManager.DataBind(dataSource);
			this.RequiresDataBinding = false;
			this.MarkAsDataBound();
			this.OnDataBound(EventArgs.Empty);
		}

		/// <summary>
		/// Notes that the control has been bound.
		/// </summary>
		protected void MarkAsDataBound()
		{
			this.ViewState["_!DataBound"] = true;
		}

		/// <summary>
		/// Raises DataBound.
		/// </summary>
		protected virtual void OnDataBound(EventArgs e)
		{
			if (this.DataBound != null)
				this.DataBound(this, e);
		}

		/// <summary>
		/// Binds the control when it has to and is bound through DataSourceID.
		/// </summary>
		protected virtual void EnsureDataBound()
		{
			if (this.RequiresDataBinding && this.IsBoundUsingDataSourceID)
				this.DataBind();
		}

		private void OnDataPropertyChanged()
		{
			if (_initialized)
				this.RequiresDataBinding = true;
		}

		private void OnDataSourceChanged(object sender, EventArgs e)
		{
			this.RequiresDataBinding = true;
		}

		#endregion

		#region Life cycle

		/// <summary>
		/// Starts watching the data source control; the first request binds it.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			_initialized = true;
			if (this.IsBoundUsingDataSourceID && _currentDataSource == null)
			{
				_currentDataSource = this.GetDataSourceObject() as IDataSource;
				if (_currentDataSource != null)
					_currentDataSource.DataSourceChanged += this.OnDataSourceChanged;
				if (this.Page != null && (!this.Page.IsPostBack || this.ViewState["_!DataBound"] == null))
					this.RequiresDataBinding = true;
			}
			base.OnLoad(e);
		}

		/// <summary>
		/// Binds the control when it has to.
		/// </summary>
		protected override void OnPreRender(EventArgs e)
		{
			this.EnsureDataBound();
			base.OnPreRender(e);
		}

		#endregion

		#region IDataBoundControl

		void IDataBoundControl.ClearDataItems()
		{
			this.ClearDataItems();
		}

		DataSourceSelectArguments IDataBoundControl.CreateDataSourceSelectArguments()
		{
			return this.CreateDataSourceSelectArguments();
		}

		#endregion
	}

	/// <summary>
	/// Base class of the controls bound to flat data: the items of their collection.
	/// </summary>
	public abstract class FlatDataBoundControl : DataBoundControlMain
	{
		/// <summary>
		/// Creates the collection of the items.
		/// </summary>
		protected internal virtual ObjectCollection CreateItemsCollection(object parent)
		{
			return null;
		}

		/// <summary>
		/// Creates an item.
		/// </summary>
		protected internal virtual CollectionUIObject CreateItem()
		{
			return null;
		}
	}

	/// <summary>
	/// Base class of the controls bound to hierarchical data: DataMember, RootDataMember and the bindings of the levels.
	/// </summary>
	public abstract class HierarchicalDataBoundControlMain : DataBoundControlMain
	{
		private DataBindingCollection _dataBindings;

		/// <summary>
		/// Gets or sets the table or member of the data source the control is bound to.
		/// </summary>
		[DefaultValue("")]
		public virtual string DataMember
		{
			get { return (string)this.ViewState["DataMember"] ?? string.Empty; }
			set { this.ViewState["DataMember"] = value; }
		}

		/// <summary>
		/// Gets or sets the view path of a hierarchical data source the control is bound to.
		/// </summary>
		[DefaultValue("")]
		public virtual string RootDataMember
		{
			get { return (string)this.ViewState["RootDataMember"] ?? string.Empty; }
			set { this.ViewState["RootDataMember"] = value; }
		}

		/// <summary>
		/// Gets the bindings of the data members and levels.
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public virtual DataBindingCollection DataBindings
		{
			get
			{
				if (_dataBindings == null)
					_dataBindings = new DataBindingCollection();
				return _dataBindings;
			}
		}

		/// <summary>
		/// Returns the data source: DataSource when set, else the control DataSourceID names.
		/// </summary>
		protected object GetDataSource()
		{
			return this.GetDataSourceObject();
		}
	}

	/// <summary>
	/// Base class of the navigation controls: a hierarchy of items addressed by their dotted indexes.
	/// </summary>
	public abstract class NavControl : HierarchicalDataBoundControlMain
	{
		private HierarchicalObjectCollection _items;

		/// <summary>
		/// Creates the collection of the children of the item; null for the root.
		/// </summary>
		protected internal abstract HierarchicalObjectCollection CreateItemsCollection(HierarchicalUIObject parent);

		/// <summary>
		/// Creates an item.
		/// </summary>
		protected internal abstract HierarchicalUIObject CreateItem();

		/// <summary>
		/// Gets the root items; the controls show them under their own typed name (a public one would make the page parser's lookup of theirs ambiguous).
		/// </summary>
		protected internal HierarchicalObjectCollection Items
		{
			get
			{
				if (_items == null)
				{
					_items = this.CreateItemsCollection(null);
					_items.ControlMain = this;
				}
				return _items;
			}
		}

		/// <summary>
		/// Gets every item of the hierarchy, parents before their children.
		/// </summary>
		[Browsable(false)]
		public ArrayList AllItems
		{
			get
			{
				ArrayList all = new ArrayList();
				AddItems(all, this.Items);
				return all;
			}
		}

		private static void AddItems(ArrayList all, IEnumerable items)
		{
			if (items == null)
				return;
			foreach (object item in items)
			{
				all.Add(item);
				AddItems(all, ChildrenOf(item));
			}
		}

		/// <summary>
		/// Returns the child items of an item.
		/// </summary>
		internal static IEnumerable ChildrenOf(object item)
		{
			HierarchicalUIObject parent = item as HierarchicalUIObject;
			return parent == null ? null : parent.ChildItems;
		}

		/// <summary>
		/// Returns the item of the dotted address, e.g. "0.2.1", or null.
		/// </summary>
		public HierarchicalUIObject ResolveItem(string address)
		{
			if (string.IsNullOrEmpty(address))
				return null;
			IList items = this.Items;
			HierarchicalUIObject item = null;
			foreach (string part in address.Split('.'))
			{
				int index;
				if (items == null || !int.TryParse(part, NumberStyles.Integer, CultureInfo.InvariantCulture, out index) || index < 0 || index >= items.Count)
					return null;
				item = items[index] as HierarchicalUIObject;
				items = ChildrenOf(item) as IList;
			}
			return item;
		}

		/// <summary>
		/// Tracks the changes of the items.
		/// </summary>
		protected override void TrackViewState()
		{
			base.TrackViewState();
			((IStateManager)this.Items).TrackViewState();
		}

		/// <summary>
		/// Saves the items, so that items added in code or bound are there again on postback.
		/// </summary>
		protected override object SaveAdditionalViewState()
		{
			return ((IStateManager)this.Items).SaveViewState();
		}

		/// <summary>
		/// Loads the items.
		/// </summary>
		protected override void LoadAdditionalViewState(object savedState)
		{
			if (savedState != null)
				((IStateManager)this.Items).LoadViewState(savedState);
		}
	}
}
