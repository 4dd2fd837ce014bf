using System;
using System.Collections;
using System.ComponentModel;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.Shared;
using System.Security.Permissions;

namespace Infragistics.Web.UI.Framework.Data
{
	/// <summary>
	/// This class provides services for web objects that support binding to data items.
	/// </summary>
	[PersistenceModeAttribute(PersistenceMode.InnerProperty)]
	public abstract class DataBindingManager : ObjectBase
	{
		#region Private members

		private WebControl _control;
		
		private object _dataSource;
		private DataSourceType _dataSourceType;
		private IHierarchicalDataObject _rootWebObject;

		private bool _enableAjax;

	#endregion // Private members

		#region Abstract methods

		/// <summary>
		/// This method is invoked when the manager is created so it can setup the default "DataBinding" for the control.
		/// </summary>
		/// <returns>Returns the default data binding</returns>
		/// <remarks>
		/// This method will be invoked when a <see cref="DataBindingManager"/> is initialized and will be used to
		/// configure the <see cref="DataBindingView" /> of the control at runtime (Item 0). If this returns
		/// null, the view will remain "Generic" and all data items will be loaded into that view.
		/// </remarks>
		public abstract DataBinding GetDefaultBinding();

		/// <summary>
		/// This method will create the collection that will be used to track items of a particular type.
		/// </summary>
		/// <param name="parent">Reference to the parent object if any</param>
		/// <returns>Returns a collection that is specific to a particular type.</returns>
		protected internal abstract IList CreateCollection(IDataObject parent);

		/// <summary>
		/// This method is invoked to create the web object that corresponds to the data object and collection.
		/// </summary>
		/// <param name="collection">Indicates the collection of <see cref="IDataObject"/> items represented by the control.</param>
		/// <returns>Returns an instance of a type of <see cref="IDataObject"/> that corresponds to a item in the collection.</returns>
		protected internal abstract IDataObject CreateWebObject(IList collection);

		#endregion // Abstract methods

		#region Public interface

		/// <summary>
		/// This instantiates the instance of the class.
		/// </summary>
		/// <param name="control">Reference to the control whose view is the primary focus of the DataBindingManager.</param>
		public DataBindingManager(WebControl control)
		{
			_control = control;
		}

		#region DataBind

		/// <summary>
		/// Binds a data source to the invoking server control and all its child controls.
		/// </summary>
		/// <param name="dataSource">The IEnumerable used to populate the control.</param>
		public virtual void DataBind(object dataSource)
		{
			// A null source returns before anything changes, so the previous data source, its
			// analyzed type and the control's existing items are all kept.
			if (dataSource == null)
				return;

			// The source and its type are stored before a bot is chosen, so they stay updated even
			// when the unknown-type exception below is thrown.
			this._dataSource = dataSource;
			
			// analyze the data source to see its features
			this._dataSourceType = DataBot.AnalyzeDataSource(_dataSource);

			// create a data bot that will help manage the data binding process
			DataBot dataBot = this.CreateDataBindingBot(this._control, dataSource, this._dataSourceType);

			// The factory returns null for any type it does not map, and this turns that into an
			// error naming the control's ID.
			if ( dataBot == null )
				throw new InvalidOperationException(SR.GetString("DataBot_UnknownDataSourceType", _control.ID));

			// The control must implement IDataBoundControl. Otherwise c is null and the next call
			// throws.
			IDataBoundControl c = _control as IDataBoundControl;

			// Old items are cleared first, and the bindings are populated next, so the bot fills
			// an empty control using the current bindings.
			c.ClearDataItems();

			this.PopulateDataBindings();

			dataBot.DataBind();			
		}
		#endregion //DataBind

		#endregion // Public interface

		#region Internal Members

		#region RootWebObject

		/// <summary>
		/// This is the root data object for the associated control.
		/// </summary>
		/// <remarks>
		/// This value is generally only used when the control is handling hierarchical data.
		/// </remarks>
		protected internal IHierarchicalDataObject RootWebObject
		{
			get
			{
				return this._rootWebObject;
			}
			set
			{
				this._rootWebObject = value;
			}
		}
		#endregion RootWebObject

		#region DesignMode

		/// <summary>
		/// Returns a value indicating if the manager is being used at design-time.
		/// </summary>
		protected internal bool DesignMode
		{
			get
			{
				// Any call made without an HTTP context counts as design-time, not only calls from
				// a designer.
				return HttpContext.Current == null;
			}
		}
		#endregion //DesignMode

		#region MaxDataBindDepth
		/// <summary>
		/// The initial value must match the DefaultValue attribute below. The designer compares
		/// against that attribute to decide whether to persist the property.
		/// </summary>
		private int _maxDataBindDepth = -1;
		
		/// <summary>
		/// Indicates how deep to traverse the data sources chain when a view is databound.
		/// </summary>
		[DefaultValue(-1)]
		public virtual int MaxDataBindDepth
		{
			get 
			{ 
				return this._maxDataBindDepth; 
			}
			set 
			{
				this._maxDataBindDepth = value;
			}
		}

		#endregion //MaxDataBindDepth

	

		#region CreateDataBindingBot

		/// <summary>
		/// Instantiates the appropriate implementation of <see cref="DataBot" /> based on the <paramref name="type"/>.
		/// </summary>
		/// <param name="control">Reference to the control associated with the data binding operation.</param>
		/// <param name="dataSource">Reference to the data source.</param>
		/// <param name="type">The type of data source</param>
		/// <returns>An implementation of <see cref="DataBot"/>.</returns>
		protected virtual DataBot CreateDataBindingBot(WebControl control, object dataSource, DataSourceType type)
		{
			// Each analyzed source type maps to one bot. Every type not listed here falls through
			// to null, which DataBind rejects.
			if (type == DataSourceType.DataSourceObject)
			{
				return new DSDataBot(control, dataSource, this);	
			}
			else if (type == DataSourceType.IListSource)
			{
				return new FlatDataBot(control, dataSource, this);
			}
			else if (type == DataSourceType.IEnumerable)
			{
				// The analysis classified this source as IEnumerable, so the cast is expected to
				// yield a non-null reference.
				return new EnumDataBot(control, dataSource as IEnumerable, this);
			}
			else if (type == DataSourceType.IHierarchicalEnumerable ||
					 type == DataSourceType.IHierarchicalDataSource ||
					 type == DataSourceType.INavigateUIData)
			{
				return new HierarchicalDataBot(control, dataSource, this);
			}

			return null;
		}
		#endregion // CreateDataBindingBot

		#region PopulateDataBindings

		/// <summary>
		/// Initializes the data bindings
		/// </summary>
		protected virtual void PopulateDataBindings()
		{
			
		}
		#endregion // PopulateDataBindings

		#region DataBindings

		/// <summary>
		/// The collection of data bindings.
		/// </summary>
		public virtual DataBindingCollection DataBindings
		{
			get
			{
				// The base class exposes no bindings, so derived managers override this to supply
				// their own collection.
				return null;
			}
		}
		#endregion // DataBindings

		#region EnableAjax

		/// <summary>
		/// Returns or sets whether to enable ajax operations
		/// </summary>
		protected internal bool EnableAjax
		{
			get
			{
				return _enableAjax;
			}
			set
			{
				this._enableAjax = value;
			}
		} 
		#endregion //EnableAjax

		#region CreateDataSourceSelectArguments

		/// <summary>
		/// This has the same requirement as DataBind: the control must implement IDataBoundControl,
		/// or the call below throws.
		/// </summary>
		protected internal DataSourceSelectArguments CreateDataSourceSelectArguments()
		{
			IDataBoundControl dataBoundControl = this._control as IDataBoundControl;
			return dataBoundControl.CreateDataSourceSelectArguments();
		}

		#endregion //CreateDataSourceSelectArguments

		#region DataSource

		/// <summary>
		/// Returns a reference to the data source from which data should be retrieved
		/// </summary>
		protected object DataSource
		{
			get
			{
				return _dataSource;
			}
		}
		#endregion //DataSource

		#region DataSourceType

		/// <summary>
		/// Returns the type of data source identified using <see cref="DataBot.AnalyzeDataSource(object)" />
		/// </summary>
		protected DataSourceType DataSourceType
		{
			get 
			{
				return _dataSourceType;
			}
		}
		#endregion //DataSourceType

		#region CreateRootObject

		/// <summary>
		/// Optionally creates the root object of a hierarchical structure.
		/// </summary>
		/// <returns></returns>
		protected internal virtual IDataObject CreateRootObject()
		{
			// A null result means no root object is created. Derived managers for hierarchical
			// data override this.
			return null;
		}

		#endregion //CreateRootObject

		#region OnItemBound

		/// <summary>
		/// Invoked when an <see cref="IDataObject"/> implementation is created and bound to a value from the data source.
		/// </summary>
		/// <param name="dataObject"></param>
		protected internal virtual void OnItemBound(IDataObject dataObject)
		{
		}
		#endregion // OnItemBound
		#region Control

		/// <summary>
		/// Returns the instance of the control with which this manager is associated.
		/// </summary>
		protected WebControl Control
		{
			get
			{
				return _control;
			}
		}		
		#endregion //Control

		#endregion //Internal Members. 		
	}
}
