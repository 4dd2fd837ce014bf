using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Text;
using System.Web;
using System.Web.Script.Serialization;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Xml;
using System.Xml.Xsl;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.Framework.AppStyling;
using Infragistics.Web.UI.Framework.Data;

namespace Infragistics.Web.UI.GridControls
{
	/// <summary>
	/// Base class of the grids.
	/// </summary>
	public abstract class BaseGrid : DataBoundControlMain
	{
		private static JavaScriptSerializer _serializer;

		/// <summary>
		/// Gets the serializer the grids use for JSON.
		/// </summary>
		public static JavaScriptSerializer JavaScriptSerializer
		{
			get
			{
				if (_serializer == null)
					_serializer = new JavaScriptSerializer();
				return _serializer;
			}
		}
	}

	/// <summary>
	/// The flat data grid: it binds the rows of its data, makes its fields from the declared columns and, when asked,
	/// from the data's fields, and renders the rows as XML turned into HTML by an XSLT stylesheet it builds, in which
	/// its behaviours take part through BehaviorEvents.
	/// </summary>
	[ParseChildren(true)]
	[PersistChildren(false)]
	public class WebDataGrid : BaseGrid, INamingContainer, ITemplateCollection
	{
		#region Event keys

		internal static readonly object EventActiveCellChangedID = new object();
		internal static readonly object EventColumnMovedID = new object();
		internal static readonly object EventColumnResizedID = new object();
		internal static readonly object EventRowUpdatingID = new object();
		internal static readonly object EventRowUpdatedID = new object();
		internal static readonly object EventRowDeletingID = new object();
		internal static readonly object EventRowDeletedID = new object();
		internal static readonly object EventRowAddingID = new object();
		internal static readonly object EventRowAddedID = new object();
		internal static readonly object EventCalculateCustomSummaryID = new object();
		internal static readonly object EventCalculateSummaryID = new object();
		internal static readonly object EventSummaryCalculatedID = new object();
		internal static readonly object EventDataFilteringID = new object();
		internal static readonly object EventDataFilteredID = new object();
		internal static readonly object EventPopulateUniqueFilterValuesID = new object();
		internal static readonly object EventPageChangedID = new object();
		internal static readonly object EventCellSelectionChangedID = new object();
		internal static readonly object EventRowSelectionChangedID = new object();
		internal static readonly object EventColumnSelectionChangedID = new object();
		internal static readonly object EventColumnSortedID = new object();

		#endregion

		#region Keys

		private const string EnableAjaxKey = "WDG0";
		private const string DataKeyFieldsKey = "WDG1";
		private const string AutoGenerateColumnsKey = "WDG2";
		private const string ShowHeaderKey = "WDG3";
		private const string ShowFooterKey = "WDG4";
		private const string ItemCssClassKey = "WDG5";
		private const string AltItemCssClassKey = "WDG6";
		private const string HeaderCaptionCssClassKey = "WDG7";
		private const string FooterCaptionCssClassKey = "WDG8";
		private const string CellSpacingKey = "WDG9";
		private const string DefaultColumnWidthKey = "WDG10";
		private const string EnableClientRenderingKey = "WDG11";
		private const string DataMemberKey = "WDG12";

		#endregion

		#region Members

		private EventHandlerList _gridEvents;
		private GridFieldCollection _columns;
		private GridFieldCollection _fields;
		private Behaviors _behaviors;
		private bool _behaviorsLoaded;
		private GridBehaviorEvents _behaviorEvents;
		private GridRecordCollection _rows;
		private RecordList _headerXml;
		private RecordList _footerXml;
		private DataGridAutoPostBackFlags _autoPostBackFlags;
		private EditorProviderCollection _editorProviders;
		private ITemplate _emptyRowsTemplate;
		private ITemplate _errorTemplate;
		private PlaceHolder _templateContainer;
		private string _errorMessage;
		private bool _isError;
		private DataSourceObjectView _dataView;

		#endregion

		#region Constructor

		/// <summary>
		/// Creates a grid.
		/// </summary>
		public WebDataGrid()
		{
		}

		#endregion

		#region Factories

		/// <summary>Creates the bot of the grid.</summary>
		protected override RunBot CreateRunBot()
		{
			return new GridBot(this);
		}

		/// <summary>Creates the renderer of the grid.</summary>
		protected override RendererBase CreateRenderer()
		{
			return new GridRenderer();
		}

		/// <summary>Creates the client events of the grid.</summary>
		protected override ClientEventsBase CreateClientEvents()
		{
			return new GridClientEvents(this, false);
		}

		/// <summary>Creates a row of the grid.</summary>
		protected internal virtual GridRecord CreateRecord()
		{
			return new GridRecord(this);
		}

		#endregion

		#region Properties

		/// <summary>Gets the serializer the grid uses for JSON (the behaviours' settings reach it through their grid).</summary>
		[Browsable(false)]
		public new JavaScriptSerializer JavaScriptSerializer
		{
			get { return BaseGrid.JavaScriptSerializer; }
		}

		/// <summary>Gets the handlers of the grid's behaviour events.</summary>
		internal virtual EventHandlerList GridEvents
		{
			get
			{
				if (_gridEvents == null)
					_gridEvents = new EventHandlerList();
				return _gridEvents;
			}
		}

		/// <summary>Gets the events that post back by themselves.</summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public DataGridAutoPostBackFlags AutoPostBackFlags
		{
			get
			{
				if (_autoPostBackFlags == null)
					_autoPostBackFlags = new DataGridAutoPostBackFlags(this.IsTrackingViewState);
				return _autoPostBackFlags;
			}
		}

		/// <summary>Gets or sets whether the grid talks to the server by AJAX.</summary>
		[DefaultValue(true)]
		public virtual bool EnableAjax
		{
			get { return this.RunBot.GetValue(EnableAjaxKey, true); }
			set { this.RunBot.SetValue(EnableAjaxKey, value); }
		}

		/// <summary>Gets or sets whether the data's fields are kept in view state.</summary>
		[DefaultValue(false)]
		public virtual bool EnableDataViewState
		{
			get { object value = this.ViewState["EnableDataViewState"]; return value != null && (bool)value; }
			set { this.ViewState["EnableDataViewState"] = value; }
		}

		/// <summary>Gets or sets whether the rows are rendered on the client.</summary>
		[DefaultValue(false)]
		public bool EnableClientRendering
		{
			get { return this.RunBot.GetValue(EnableClientRenderingKey, false); }
			set { this.RunBot.SetValue(EnableClientRenderingKey, value); }
		}

		/// <summary>Gets or sets the table or list member of the data the grid shows.</summary>
		[DefaultValue("")]
		public virtual string DataMember
		{
			get { return this.RunBot.GetValue(DataMemberKey, string.Empty); }
			set { this.RunBot.SetValue(DataMemberKey, value); }
		}

		/// <summary>Gets or sets the key fields of the rows, comma-separated.</summary>
		[DefaultValue("")]
		public virtual string DataKeyFields
		{
			get { return this.RunBot.GetValue(DataKeyFieldsKey, string.Empty); }
			set { this.RunBot.SetValue(DataKeyFieldsKey, value); }
		}

		/// <summary>Gets or sets whether columns are made for the data's fields.</summary>
		[DefaultValue(true)]
		public virtual bool AutoGenerateColumns
		{
			get { return this.RunBot.GetValue(AutoGenerateColumnsKey, true); }
			set { this.RunBot.SetValue(AutoGenerateColumnsKey, value); }
		}

		/// <summary>Gets or sets whether the header row is shown.</summary>
		[DefaultValue(true)]
		public virtual bool ShowHeader
		{
			get { return this.RunBot.GetValue(ShowHeaderKey, true); }
			set { this.RunBot.SetValue(ShowHeaderKey, value); }
		}

		/// <summary>Gets or sets whether the footer row is shown.</summary>
		[DefaultValue(false)]
		public virtual bool ShowFooter
		{
			get { return this.RunBot.GetValue(ShowFooterKey, false); }
			set { this.RunBot.SetValue(ShowFooterKey, value); }
		}

		/// <summary>Gets or sets the class of the rows.</summary>
		[DefaultValue("")]
		public virtual string ItemCssClass
		{
			get { return this.RunBot.GetValue(ItemCssClassKey, string.Empty); }
			set { this.RunBot.SetValue(ItemCssClassKey, value); }
		}

		/// <summary>Gets or sets the class of the alternate rows.</summary>
		[DefaultValue("")]
		public virtual string AltItemCssClass
		{
			get { return this.RunBot.GetValue(AltItemCssClassKey, string.Empty); }
			set { this.RunBot.SetValue(AltItemCssClassKey, value); }
		}

		/// <summary>Gets or sets the class of the header captions.</summary>
		[DefaultValue("")]
		public virtual string HeaderCaptionCssClass
		{
			get { return this.RunBot.GetValue(HeaderCaptionCssClassKey, string.Empty); }
			set { this.RunBot.SetValue(HeaderCaptionCssClassKey, value); }
		}

		/// <summary>Gets or sets the class of the footer captions.</summary>
		[DefaultValue("")]
		public virtual string FooterCaptionCssClass
		{
			get { return this.RunBot.GetValue(FooterCaptionCssClassKey, string.Empty); }
			set { this.RunBot.SetValue(FooterCaptionCssClassKey, value); }
		}

		/// <summary>Gets or sets the spacing of the cells.</summary>
		[DefaultValue(0)]
		public virtual int CellSpacing
		{
			get { return this.RunBot.GetValue(CellSpacingKey, 0); }
			set { this.RunBot.SetValue(CellSpacingKey, value); }
		}

		/// <summary>Gets or sets the width of the columns without one.</summary>
		[DefaultValue(typeof(Unit), "")]
		public virtual Unit DefaultColumnWidth
		{
			get { return this.RunBot.GetValue(DefaultColumnWidthKey, Unit.Empty, true); }
			set { this.RunBot.SetValue(DefaultColumnWidthKey, value.IsEmpty ? null : (object)value); }
		}

		/// <summary>Gets the declared columns.</summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public virtual GridFieldCollection Columns
		{
			get
			{
				if (_columns == null)
				{
					_columns = new GridFieldCollection();
					if (this.IsTrackingViewState)
						((IStateManager)_columns).TrackViewState();
				}
				return _columns;
			}
		}

		/// <summary>Gets the fields the grid renders: copies of the declared columns and the generated ones.</summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public GridFieldCollection Fields
		{
			get
			{
				if (_fields == null)
					_fields = new GridFieldCollection(this);
				return _fields;
			}
		}

		/// <summary>Gets the behaviours of the grid.</summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public virtual Behaviors Behaviors
		{
			get
			{
				if (_behaviors == null)
				{
					_behaviors = new Behaviors();
					_behaviors.ControlMain = this;
					this.FillBehaviors(_behaviors);
					if (this.IsTrackingViewState)
						((IStateManager)_behaviors).TrackViewState();
				}
				return _behaviors;
			}
		}

		/// <summary>Gets the hooks of the behaviours.</summary>
		[Browsable(false)]
		public GridBehaviorEvents BehaviorEvents
		{
			get
			{
				if (_behaviorEvents == null)
					_behaviorEvents = new GridBehaviorEvents(this);
				return _behaviorEvents;
			}
		}

		/// <summary>Gets the rows.</summary>
		[Browsable(false)]
		public GridRecordCollection Rows
		{
			get
			{
				if (_rows == null)
					_rows = new GridRecordCollection(this);
				return _rows;
			}
		}

		/// <summary>Gets the rows.</summary>
		[Browsable(false)]
		public GridRecordCollection Records
		{
			get { return this.Rows; }
		}

		/// <summary>Gets the auxiliary rows of the header.</summary>
		[Browsable(false)]
		public RecordList HeaderXml
		{
			get
			{
				if (_headerXml == null)
					_headerXml = new RecordList();
				return _headerXml;
			}
		}

		/// <summary>Gets the auxiliary rows of the footer.</summary>
		[Browsable(false)]
		public RecordList FooterXml
		{
			get
			{
				if (_footerXml == null)
					_footerXml = new RecordList();
				return _footerXml;
			}
		}

		/// <summary>Gets the editor providers of the grid.</summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public EditorProviderCollection EditorProviders
		{
			get
			{
				if (_editorProviders == null)
				{
					_editorProviders = new EditorProviderCollection();
					_editorProviders.ControlMain = this;
				}
				return _editorProviders;
			}
		}

		/// <summary>Gets whether the grid has editor providers.</summary>
		[Browsable(false)]
		public bool HasEditorProviders
		{
			get { return _editorProviders != null && _editorProviders.Count > 0; }
		}

		/// <summary>Gets or sets the template shown when there are no rows.</summary>
		[Browsable(false)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[TemplateContainer(typeof(TemplateContainer))]
		public ITemplate EmptyRowsTemplate
		{
			get { return _emptyRowsTemplate; }
			set { _emptyRowsTemplate = value; }
		}

		/// <summary>Gets or sets the template shown when binding fails.</summary>
		[Browsable(false)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[TemplateContainer(typeof(TemplateContainer))]
		public ITemplate ErrorTemplate
		{
			get { return _errorTemplate; }
			set { _errorTemplate = value; }
		}

		/// <summary>Gets the control the behaviours put their templates in.</summary>
		[Browsable(false)]
		public Control TemplateContainerControl
		{
			get
			{
				if (_templateContainer == null)
				{
					_templateContainer = new PlaceHolder();
					_templateContainer.ID = "tc";
					this.Controls.Add(_templateContainer);
				}
				return _templateContainer;
			}
		}

		/// <summary>Gets the template controls of the grid.</summary>
		[Browsable(false)]
		public ControlCollection Templates
		{
			get { return this.TemplateContainerControl.Controls; }
		}

		internal bool HasErrorTemplate
		{
			get { return _errorTemplate != null; }
		}

		internal bool IsError
		{
			get { return _isError; }
			set { _isError = value; }
		}

		internal bool RequireRecordsClear { get; set; }

		internal bool HasColumnsInternal
		{
			get { return false; }
		}

		/// <summary>Gets the visible fields in their order.</summary>
		internal List<GridField> VisibleFields
		{
			get
			{
				List<GridField> fields = new List<GridField>();
				foreach (GridField visible in this.Fields.GetVisibleOrder())
				{
					if (!visible.Hidden)
						fields.Add(visible);
				}
				return fields;
			}
		}

		#endregion

		#region Column lookups

		internal bool ColumnsContains(GridField field)
		{
			return this.Columns.Contains(field);
		}

		internal bool ColumnsInternalContains(GridField field)
		{
			return false;
		}

		internal ControlDataField FindInternalColumn(string key)
		{
			return this.Fields.FromKey(key);
		}

		internal ControlDataField FindInternalColumn(GridFieldCollection columns, string key)
		{
			return columns == null ? null : columns.FromKey(key);
		}

		/// <summary>Returns the field of the key, else the declared column of the key, or null.</summary>
		public GridField FindColumn(string key)
		{
			return this.Fields.FromKey(key) ?? this.Columns.FromKey(key);
		}

		#endregion

		#region Behaviours

		/// <summary>
		/// Fills the grid's behaviours when they are first made.
		/// </summary>
		protected virtual void FillBehaviors(Behaviors behaviors)
		{
		}

		/// <summary>
		/// Loads the behaviours once.
		/// </summary>
		internal void EnsureBehaviorsLoaded()
		{
			if (_behaviorsLoaded)
				return;
			_behaviorsLoaded = true;
			this.Behaviors.LoadBehaviors();
		}

		internal void DeleteBehaviors()
		{
			if (_behaviors != null)
			{
				_behaviors.UnloadBehaviors();
				_behaviors.Clear();
			}
			_behaviors = null;
			_behaviorsLoaded = false;
		}

		/// <summary>
		/// Raises ActiveCellChanged to the handlers of the grid.
		/// </summary>
		internal void OnActiveCellChanged(ActiveCellEventArgs e)
		{
			ActiveCellChangedEventHandler handler = (ActiveCellChangedEventHandler)this.GridEvents[EventActiveCellChangedID];
			if (handler != null)
				handler(this, e);
		}

		#endregion

		#region Client events

		/// <summary>
		/// Makes the client events, so that the bot writes them with the client state.
		/// </summary>
		public void CopyClientEventsToRunBot()
		{
			this.GetClientEventsObject();
		}

		#endregion

		#region Data binding

		/// <summary>
		/// Notes that the grid binds again before it renders.
		/// </summary>
		internal void RequireDataBinding(bool require)
		{
			this.RequiresDataBinding = require;
		}

		/// <summary>
		/// Clears the rows and tells the behaviours.
		/// </summary>
		internal void PartialResetToDefault()
		{
			this.ClearRecords();
			if (_behaviors != null)
			{
				foreach (GridBehavior behavior in _behaviors)
					behavior.PartialClear();
			}
		}

		/// <summary>
		/// Binds the grid when it has to.
		/// </summary>
		public void EnsureDataBoundInternal()
		{
			this.EnsureDataBound();
		}

		/// <summary>
		/// Binds when it has to and DataSource (or DataSourceID) is set.
		/// </summary>
		protected override void EnsureDataBound()
		{
			if (this.RequiresDataBinding && (this.DataSource != null || this.IsBoundUsingDataSourceID))
				this.DataBind();
		}

		/// <summary>
		/// Returns the view of the grid's data.
		/// </summary>
		internal virtual DataSourceObjectView GetDataView()
		{
			if (_dataView == null)
			{
				object source = this.GetDataSourceObject();
				if (source == null)
					return null;
				DataSourceObject dso = new DataSourceObject(source, this.DataMember);
				_dataView = (DataSourceObjectView)dso.GetView(this.DataMember);
			}
			return _dataView;
		}

		/// <summary>
		/// Binds the grid: selects the rows, makes the fields and the records.
		/// </summary>
		public override void DataBind()
		{
			_dataView = null;
			this.OnDataBinding(EventArgs.Empty);
			DataSourceObjectView view = this.GetDataView();
			IEnumerable data = view == null ? null : view.Select(this.CreateDataSourceSelectArguments());
			this.BindRecords(data, view);
			this.RequiresDataBinding = false;
			this.MarkAsDataBound();
			this.OnDataBound(EventArgs.Empty);
		}

		/// <summary>
		/// Makes the fields and the rows of the data.
		/// </summary>
		internal void BindRecords(IEnumerable data, DataSourceObjectView view)
		{
			this.EnsureBehaviorsLoaded();
			this.ClearRecords();
			_isError = false;
			this.CreateFields(data, view);
			if (data == null)
				return;
			if (this.Behaviors.Filtering != null)
				data = this.Behaviors.Filtering.ApplyFilters(data);
			data = this.ShapeData(data);
			string[] keyFields = SplitKeys(this.DataKeyFields);
			foreach (object item in data)
			{
				GridRecord record = this.CreateRecord();
				record.DataItem = item;
				object[] key = new object[keyFields.Length];
				for (int i = 0; i < keyFields.Length; i++)
					key[i] = DataAdapterBase.GetFieldValue(item, keyFields[i]);
				record.DataKey = key;
				foreach (GridField field in this.Fields)
				{
					BoundDataField bound = field as BoundDataField;
					object value = bound == null ? null : DataAdapterBase.GetFieldValue(item, bound.DataFieldName);
					record.Items.Add(new GridRecordItem(record, field, value));
				}
				this.Rows.Add(record);
				this.OnRecordBound(record);
			}
		}

		/// <summary>
		/// Orders the data by the sort keys (stable: equal items keep their order) and keeps the items of the current page.
		/// </summary>
		internal IEnumerable ShapeData(IEnumerable data)
		{
			List<object> items = new List<object>();
			foreach (object item in data)
				items.Add(item);
			List<KeyValuePair<GridField, bool>> keys = new List<KeyValuePair<GridField, bool>>();
			this.AddSortKeys(keys);
			if (keys.Count > 0)
				items = new List<object>(System.Linq.Enumerable.OrderBy(items, item => item, Comparer<object>.Create((x, y) => CompareItems(x, y, keys))));
			Paging paging = this.Behaviors.GetBehavior<Paging>();
			return paging != null && paging.Enabled ? paging.TakePage(items) : items;
		}

		private static int CompareItems(object x, object y, List<KeyValuePair<GridField, bool>> keys)
		{
			foreach (KeyValuePair<GridField, bool> key in keys)
			{
				BoundDataField bound = key.Key as BoundDataField;
				if (bound == null)
					continue;
				object a = DataAdapterBase.GetFieldValue(x, bound.DataFieldName);
				object b = DataAdapterBase.GetFieldValue(y, bound.DataFieldName);
				int result = Comparer.Default.Compare(a is DBNull ? null : a, b is DBNull ? null : b);
				if (result != 0)
					return key.Value ? -result : result;
			}
			return 0;
		}

		/// <summary>
		/// Adds the fields the rows are ordered by, each with true when descending: the sorted columns of the Sorting behaviour.
		/// </summary>
		internal protected virtual void AddSortKeys(List<KeyValuePair<GridField, bool>> keys)
		{
			Sorting sorting = this.Behaviors.GetBehavior<Sorting>();
			if (sorting == null || !sorting.Enabled)
				return;
			foreach (SortedColumnInfo sorted in sorting.SortedColumns)
			{
				GridField field = this.Fields.FromKey(sorted.ColumnKey);
				if (field != null && sorted.SortDirection != SortDirection.None)
					keys.Add(new KeyValuePair<GridField, bool>(field, sorted.SortDirection == SortDirection.Descending));
			}
		}

		/// <summary>
		/// Called for each bound row.
		/// </summary>
		protected internal virtual void OnRecordBound(GridRecord record)
		{
		}

		internal static string[] SplitKeys(string keys)
		{
			if (string.IsNullOrEmpty(keys))
				return new string[0];
			string[] parts = keys.Split(',');
			for (int i = 0; i < parts.Length; i++)
				parts[i] = parts[i].Trim();
			return parts;
		}

		/// <summary>
		/// Makes the fields: a copy of each declared column, then, with AutoGenerateColumns, a field for each data field not declared.
		/// </summary>
		private void CreateFields(IEnumerable data, DataSourceObjectView view)
		{
			this.Fields.Clear();
			foreach (GridField column in this.Columns)
			{
				GridField copy = (GridField)Activator.CreateInstance(column.GetType());
				column.CopyPropertiesTo(copy);
				this.Fields.Add(copy);
			}
			if (!this.AutoGenerateColumns)
				return;
			DataFieldCollection schema = DataAdapterBase.GetSchema(data);
			if (view != null)
				view.DataAdapter.SetSchema(schema);
			foreach (DataField dataField in schema)
			{
				GridField existing = this.Fields.FromKey(dataField.Name);
				if (existing != null)
				{
					BoundDataField boundExisting = existing as BoundDataField;
					if (boundExisting != null && boundExisting.DataSourceField == null && boundExisting.DataFieldName == dataField.Name)
						boundExisting.DataSourceField = dataField;
					continue;
				}
				AutoGeneratedDataField field = new AutoGeneratedDataField();
				field.Key = dataField.Name;
				field.Header.Text = dataField.Name;
				this.Fields.Add(field);
				field.DataSourceField = dataField;
				field.Type = dataField.Type;
			}
		}

		/// <summary>
		/// Removes the rows.
		/// </summary>
		protected internal virtual void ClearRecords()
		{
			this.Rows.Clear();
		}

		/// <summary>
		/// Shows the error template with the message when the grid has one.
		/// </summary>
		internal bool InitErrorTemplate(string message, string stackTrace)
		{
			if (_errorTemplate == null)
				return false;
			_isError = true;
			_errorMessage = message;
			return true;
		}

		#endregion

		#region Life cycle

		/// <summary>
		/// Loads the behaviours and binds when it has to, then lets the behaviours prepare.
		/// </summary>
		protected override void OnPreRender(EventArgs e)
		{
			base.OnPreRender(e);
			this.EnsureBehaviorsLoaded();
			foreach (GridBehavior behavior in this.Behaviors)
				behavior.PreRender();
			this.BehaviorEvents.OnPreRender();
		}

		/// <summary>
		/// Unloads the behaviours.
		/// </summary>
		protected override void OnUnload(EventArgs e)
		{
			if (_behaviors != null && _behaviorsLoaded)
				_behaviors.UnloadBehaviors();
			base.OnUnload(e);
		}

		/// <summary>
		/// Raises the queued server events of the grid and of its behaviours.
		/// </summary>
		protected override void RaisePostDataChangedEvent()
		{
			base.RaisePostDataChangedEvent();
			if (_behaviors != null)
			{
				foreach (GridBehavior behavior in _behaviors)
					behavior.RaisePostDataChangedEvent();
			}
		}

		#endregion

		#region View state

		/// <summary>
		/// Saves the columns, the behaviours and the flags.
		/// </summary>
		protected override object SaveAdditionalViewState()
		{
			object columns = _columns == null ? null : ((IStateManager)_columns).SaveViewState();
			object behaviors = _behaviors == null ? null : ((IStateManager)_behaviors).SaveViewState();
			object flags = _autoPostBackFlags == null ? null : ((IStateManager)_autoPostBackFlags).SaveViewState();
			return columns == null && behaviors == null && flags == null ? null : new Triplet(columns, behaviors, flags);
		}

		/// <summary>
		/// Loads the columns, the behaviours and the flags.
		/// </summary>
		protected override void LoadAdditionalViewState(object savedState)
		{
			Triplet state = savedState as Triplet;
			if (state == null)
				return;
			if (state.First != null && this.SavesColumns)
				((IStateManager)this.Columns).LoadViewState(state.First);
			if (state.Second != null)
				((IStateManager)this.Behaviors).LoadViewState(state.Second);
			if (state.Third != null)
				((IStateManager)this.AutoPostBackFlags).LoadViewState(state.Third);
		}

		/// <summary>Gets whether the grid's own view state holds its columns.</summary>
		protected virtual bool SavesColumns
		{
			get { return true; }
		}

		/// <summary>
		/// Tracks the columns, the behaviours and the flags.
		/// </summary>
		protected override void TrackViewState()
		{
			base.TrackViewState();
			if (_columns != null)
				((IStateManager)_columns).TrackViewState();
			if (_behaviors != null)
				((IStateManager)_behaviors).TrackViewState();
			if (_autoPostBackFlags != null)
				((IStateManager)_autoPostBackFlags).TrackViewState();
		}

		#endregion

		#region Rendering

		/// <summary>
		/// Writes the expansion cell of a record into the stylesheet; the flat grid has none.
		/// </summary>
		internal protected virtual void RenderExpansionCellXsl(XmlWriter writer, string expansionCss)
		{
		}

		/// <summary>
		/// Writes the header cell of the expansion column; the flat grid has none.
		/// </summary>
		internal protected virtual void RenderExpansionHeaderXsl(XmlWriter writer, bool footer)
		{
		}

		/// <summary>
		/// Gets the number of leading cells before the fields (the expansion column).
		/// </summary>
		internal protected virtual int LeadingCellCount
		{
			get { return 0; }
		}

		/// <summary>
		/// Writes the record's own XML content after its cells (e.g. the child islands).
		/// </summary>
		internal protected virtual void WriteRecordXmlExtras(XmlWriter writer, GridRecord record)
		{
		}

		/// <summary>
		/// Returns the class of a row.
		/// </summary>
		internal virtual string GetRecordCssClass(GridRecord record)
		{
			string css = record.Index % 2 == 1 && this.AltItemCssClass.Length > 0 ? this.AltItemCssClass : this.ItemCssClass;
			string roleCss = this.RunBot.StyleBot.GetStyleClassString(record.Index % 2 == 1 ? GridBot.AltItemRole : GridBot.ItemRole);
			css = string.IsNullOrEmpty(css) ? roleCss : roleCss + " " + css;
			if (!string.IsNullOrEmpty(record.CssClass))
				css += " " + record.CssClass;
			return css;
		}

		/// <summary>
		/// Builds the XSLT stylesheet of the grid: the table with its header, the record template, the cell templates, and
		/// the behaviours' parts.
		/// </summary>
		internal string BuildStylesheet()
		{
			StringBuilder sb = new StringBuilder();
			XmlWriterSettings settings = new XmlWriterSettings();
			settings.OmitXmlDeclaration = true;
			settings.ConformanceLevel = ConformanceLevel.Document;
			using (XmlWriter writer = XmlWriter.Create(sb, settings))
			{
				string xsl = HttpRunBot.XslTransformXmlns;
				List<GridField> fields = this.VisibleFields;
				StyleBot styleBot = this.RunBot.StyleBot;
				writer.WriteStartElement("xsl", "stylesheet", xsl);
				writer.WriteAttributeString("version", "1.0");
				writer.WriteStartElement("output", xsl);
				writer.WriteAttributeString("method", "html");
				writer.WriteAttributeString("indent", "no");
				writer.WriteEndElement();

				// the table
				writer.WriteStartElement("template", xsl);
				writer.WriteAttributeString("match", "/");
				writer.WriteStartElement("table");
				writer.WriteAttributeString("class", styleBot.GetStyleClassString(GridBot.TableRole));
				writer.WriteAttributeString("cellspacing", this.CellSpacing.ToString(CultureInfo.InvariantCulture));
				writer.WriteStartElement("thead");
				if (this.ShowHeader)
				{
					writer.WriteStartElement("tr");
					writer.WriteAttributeString("class", styleBot.GetStyleClassString(GridBot.HeaderRole));
					this.RenderExpansionHeaderXsl(writer, false);
					foreach (GridField field in fields)
						this.WriteCaptionCell(writer, "th", field, field.HeaderText, field.Header.CssClass, this.HeaderCaptionCssClass, GridBot.HeaderCaptionRole);
					writer.WriteEndElement();
				}
				writer.WriteStartElement("for-each", xsl);
				writer.WriteAttributeString("select", "Grid/Header");
				this.BehaviorEvents.OnAfterHeaderXslRender(writer);
				writer.WriteEndElement();
				writer.WriteEndElement(); // thead
				writer.WriteStartElement("tbody");
				writer.WriteStartElement("apply-templates", xsl);
				writer.WriteAttributeString("select", "Grid/Rows/*");
				writer.WriteEndElement();
				writer.WriteEndElement(); // tbody
				writer.WriteStartElement("tfoot");
				writer.WriteStartElement("for-each", xsl);
				writer.WriteAttributeString("select", "Grid/Footer");
				this.BehaviorEvents.OnBeforeFooterXslRender(writer);
				writer.WriteEndElement();
				if (this.ShowFooter)
				{
					writer.WriteStartElement("tr");
					writer.WriteAttributeString("class", styleBot.GetStyleClassString(GridBot.FooterRole));
					this.RenderExpansionHeaderXsl(writer, true);
					foreach (GridField field in fields)
						this.WriteCaptionCell(writer, "td", field, field.Footer.Text, field.Footer.CssClass, this.FooterCaptionCssClass, GridBot.FooterCaptionRole);
					writer.WriteEndElement();
				}
				if (this.HasColumnWidths(fields) && !this.BehaviorEvents.OnBeforeRenderingFooterSizeRow())
				{
					writer.WriteStartElement("tr");
					writer.WriteAttributeString("class", styleBot.GetStyleClassString(GridBot.SizeRowRole));
					for (int i = 0; i < this.LeadingCellCount; i++)
					{
						writer.WriteStartElement("td");
						writer.WriteEndElement();
					}
					foreach (GridField field in fields)
					{
						writer.WriteStartElement("td");
						Unit width = field.Width.IsEmpty ? this.DefaultColumnWidth : field.Width;
						if (!width.IsEmpty)
							writer.WriteAttributeString("style", "width:" + width.ToString(CultureInfo.InvariantCulture));
						writer.WriteEndElement();
					}
					writer.WriteEndElement();
				}
				writer.WriteEndElement(); // tfoot
				writer.WriteEndElement(); // table
				writer.WriteEndElement(); // template

				// a record
				writer.WriteStartElement("template", xsl);
				writer.WriteAttributeString("match", "Record");
				this.BehaviorEvents.OnBeforeAuxiliaryRecordXslRender(writer);
				writer.WriteStartElement("tr");
				writer.WriteAttributeString("class", "{@class}");
				writer.WriteAttributeString("adr", "{@adr}");
				WriteHiddenXsl(writer, "@hidden");
				this.BehaviorEvents.OnBeforeRecordItemsXslRender(writer, null, null);
				if (!this.BehaviorEvents.OnRecordItemsXslRendering(writer, false))
				{
					writer.WriteStartElement("apply-templates", xsl);
					writer.WriteAttributeString("select", "Items");
					writer.WriteEndElement();
				}
				writer.WriteEndElement(); // tr
				writer.WriteStartElement("if", xsl);
				writer.WriteAttributeString("test", "Islands");
				writer.WriteStartElement("tr");
				writer.WriteStartElement("if", xsl);
				writer.WriteAttributeString("test", "not(@expanded = '1') or @hidden");
				writer.WriteStartElement("attribute", xsl);
				writer.WriteAttributeString("name", "style");
				writer.WriteString("display:none");
				writer.WriteEndElement();
				writer.WriteEndElement();
				writer.WriteStartElement("td");
				writer.WriteAttributeString("class", this.ExpandableAreaCss);
				writer.WriteAttributeString("colspan", (fields.Count + this.LeadingCellCount).ToString(CultureInfo.InvariantCulture));
				writer.WriteStartElement("value-of", xsl);
				writer.WriteAttributeString("select", "Islands");
				writer.WriteAttributeString("disable-output-escaping", "yes");
				writer.WriteEndElement();
				writer.WriteEndElement(); // td
				writer.WriteEndElement(); // tr
				writer.WriteEndElement(); // if
				writer.WriteEndElement(); // template

				// the cells
				writer.WriteStartElement("template", xsl);
				writer.WriteAttributeString("match", "Items");
				writer.WriteStartElement("apply-templates", xsl);
				writer.WriteAttributeString("select", "Item");
				writer.WriteEndElement();
				writer.WriteEndElement();
				writer.WriteStartElement("template", xsl);
				writer.WriteAttributeString("match", "Item");
				writer.WriteStartElement("td");
				writer.WriteStartElement("if", xsl);
				writer.WriteAttributeString("test", "@class");
				writer.WriteStartElement("attribute", xsl);
				writer.WriteAttributeString("name", "class");
				writer.WriteStartElement("value-of", xsl);
				writer.WriteAttributeString("select", "@class");
				writer.WriteEndElement();
				writer.WriteEndElement();
				writer.WriteEndElement();
				writer.WriteStartElement("value-of", xsl);
				writer.WriteAttributeString("select", ".");
				writer.WriteAttributeString("disable-output-escaping", "yes");
				writer.WriteEndElement();
				writer.WriteEndElement(); // td
				writer.WriteEndElement(); // template

				this.WriteGroupTemplateXsl(writer, fields.Count);
				this.BehaviorEvents.OnCreateCustomTemplates(writer);
				writer.WriteEndElement(); // stylesheet
			}
			return sb.ToString();
		}

		/// <summary>
		/// Writes an attribute style="display:none" when the XPath test holds.
		/// </summary>
		internal static void WriteHiddenXsl(XmlWriter writer, string test)
		{
			string xsl = HttpRunBot.XslTransformXmlns;
			writer.WriteStartElement("if", xsl);
			writer.WriteAttributeString("test", test);
			writer.WriteStartElement("attribute", xsl);
			writer.WriteAttributeString("name", "style");
			writer.WriteString("display:none");
			writer.WriteEndElement();
			writer.WriteEndElement();
		}

		/// <summary>
		/// Writes the template of the grouped rows; the flat grid has none.
		/// </summary>
		internal protected virtual void WriteGroupTemplateXsl(XmlWriter writer, int fieldCount)
		{
		}

		/// <summary>Gets the class of the cell that holds the child islands.</summary>
		internal virtual string ExpandableAreaCss
		{
			get { return string.Empty; }
		}

		private bool HasColumnWidths(List<GridField> fields)
		{
			if (!this.DefaultColumnWidth.IsEmpty)
				return fields.Count > 0;
			foreach (GridField field in fields)
			{
				if (!field.Width.IsEmpty)
					return true;
			}
			return false;
		}

		private void WriteCaptionCell(XmlWriter writer, string tag, GridField field, string text, string captionCss, string gridCss, int role)
		{
			writer.WriteStartElement(tag);
			StringBuilder css = new StringBuilder(this.RunBot.StyleBot.GetStyleClassString(role));
			foreach (string extra in new string[] { gridCss, captionCss })
			{
				if (!string.IsNullOrEmpty(extra))
					css.Append(css.Length > 0 ? " " : string.Empty).Append(extra);
			}
			if (css.Length > 0)
				writer.WriteAttributeString("class", css.ToString());
			writer.WriteAttributeString("key", field.Key);
			Unit width = field.Width.IsEmpty ? this.DefaultColumnWidth : field.Width;
			if (!width.IsEmpty)
				writer.WriteAttributeString("style", "width:" + width.ToString(CultureInfo.InvariantCulture));
			writer.WriteString(text ?? string.Empty);
			writer.WriteEndElement();
		}

		/// <summary>
		/// Writes the records' XML: the header's auxiliary rows, the rows with their cells, the footer's auxiliary rows.
		/// </summary>
		internal string BuildRecordsXml()
		{
			StringBuilder sb = new StringBuilder();
			XmlWriterSettings settings = new XmlWriterSettings();
			settings.OmitXmlDeclaration = true;
			using (XmlWriter writer = XmlWriter.Create(sb, settings))
			{
				List<GridField> fields = this.VisibleFields;
				writer.WriteStartElement("Grid");
				writer.WriteStartElement("Header");
				foreach (GridRecord record in this.HeaderXml)
					this.WriteRecordXml(writer, record, fields, false);
				writer.WriteEndElement();
				writer.WriteStartElement("Rows");
				this.WriteRowsXml(writer, fields);
				writer.WriteEndElement();
				writer.WriteStartElement("Footer");
				foreach (GridRecord record in this.FooterXml)
					this.WriteRecordXml(writer, record, fields, false);
				writer.WriteEndElement();
				writer.WriteEndElement();
			}
			return sb.ToString();
		}

		/// <summary>
		/// Writes the rows' XML; a grid that groups its rows writes its grouped rows between them.
		/// </summary>
		internal protected virtual void WriteRowsXml(XmlWriter writer, List<GridField> fields)
		{
			foreach (GridRecord record in this.Rows)
				this.WriteRecordXml(writer, record, fields, true);
		}

		internal void WriteRecordXml(XmlWriter writer, GridRecord record, List<GridField> fields, bool dataRow)
		{
			writer.WriteStartElement("Record");
			if (dataRow)
			{
				writer.WriteAttributeString("class", this.GetRecordCssClass(record));
				writer.WriteAttributeString("adr", record.Index.ToString(CultureInfo.InvariantCulture));
			}
			foreach (DictionaryEntry attribute in record.XmlAttributes)
				writer.WriteAttributeString(Convert.ToString(attribute.Key, CultureInfo.InvariantCulture), Convert.ToString(attribute.Value, CultureInfo.InvariantCulture));
			writer.WriteStartElement("Items");
			foreach (GridField field in fields)
			{
				GridRecordItem item = record.Items.FindItemByKey(field.Key);
				writer.WriteStartElement("Item");
				string css = item == null ? field.CssClass : (item.CssClass ?? field.CssClass);
				if (!string.IsNullOrEmpty(css))
					writer.WriteAttributeString("class", css);
				writer.WriteString(item == null ? string.Empty : item.Text);
				writer.WriteEndElement();
			}
			writer.WriteEndElement();
			if (dataRow)
				this.WriteRecordXmlExtras(writer, record);
			writer.WriteEndElement();
		}

		/// <summary>
		/// Returns the HTML table of the grid: the records' XML turned into HTML by the grid's stylesheet.
		/// </summary>
		internal string RenderRecordsHtml()
		{
			XslCompiledTransform transform = new XslCompiledTransform();
			using (XmlReader stylesheet = XmlReader.Create(new StringReader(this.BuildStylesheet())))
				transform.Load(stylesheet);
			StringWriter output = new StringWriter(CultureInfo.InvariantCulture);
			using (XmlReader records = XmlReader.Create(new StringReader(this.BuildRecordsXml())))
				transform.Transform(records, null, output);
			return output.ToString();
		}

		/// <summary>
		/// Renders the template of the grid's state: the error template, or the empty-rows template when there are no rows.
		/// </summary>
		internal void RenderStateTemplate(HtmlTextWriter writer)
		{
			ITemplate template = _isError ? _errorTemplate : (this.Rows.Count == 0 ? _emptyRowsTemplate : null);
			if (template == null)
				return;
			TemplateContainer container = new TemplateContainer(null);
			container.ID = _isError ? "err" : "empty";
			template.InstantiateIn(container);
			if (_isError && container.Controls.Count == 0 && _errorMessage != null)
				container.Controls.Add(new LiteralControl(HttpUtility.HtmlEncode(_errorMessage)));
			this.Controls.Add(container);
			container.DataBind();
			container.RenderControl(writer);
			this.Controls.Remove(container);
		}

		#endregion
	}

	#region GridBot and renderer

	/// <summary>
	/// The bot of the grid: its app styling, its client state (the behaviours) and its queued server events.
	/// </summary>
	internal class GridBot : RunBot
	{
		internal const int ControlRole = 0;
		internal const int TableRole = 1;
		internal const int HeaderRole = 2;
		internal const int HeaderCaptionRole = 3;
		internal const int ItemRole = 4;
		internal const int AltItemRole = 5;
		internal const int FooterRole = 6;
		internal const int FooterCaptionRole = 7;
		internal const int SizeRowRole = 8;

		private WebDataGrid _grid;

		public GridBot(WebDataGrid grid) : base(grid as IControlMain)
		{
			_grid = grid;
		}

		protected override AppStyleInfo AppStyleInfo()
		{
			RoleInfo[] roles = new RoleInfo[]
			{
				new RoleInfo("Control", 0),
				new RoleInfo("Table"),
				new RoleInfo("HeaderRow"),
				new RoleInfo("HeaderCaption"),
				new RoleInfo("Item"),
				new RoleInfo("AltItem"),
				new RoleInfo("FooterRow"),
				new RoleInfo("FooterCaption"),
				new RoleInfo("SizeRow")
			};
			return new AppStyleInfo("WebDataGrid", "ig_dataGrid.css", "igg_", GridBehavior.AppendRoles(roles, _grid.Behaviors));
		}

		protected internal override void PopulateScriptDescriptor(ScriptBehaviorDescriptor descriptor)
		{
			base.PopulateScriptDescriptor(descriptor);
			descriptor.Type = "Infragistics.Web.UI.WebDataGrid";
		}

		protected override void RegisterScripts(List<ScriptReference> scriptReferences)
		{
			scriptReferences.Add(this.ResolveScriptReference(null, null, "igDataGrid.js"));
			foreach (IGridBehavior behavior in _grid.Behaviors)
				behavior.RegisterScripts(scriptReferences);
			_grid.BehaviorEvents.OnRegisterScripts(scriptReferences);
		}

		protected override void SaveClientProperties()
		{
			this.WriteClientOnlyProperty("dataKeyFields", _grid.DataKeyFields);
			this.WriteClientOnlyProperty("rowCount", _grid.Rows.Count);
			base.SaveClientProperties();
		}

		/// <summary>
		/// Writes the behaviours, in their order.
		/// </summary>
		protected override void SaveClientObjects(ArrayList propertyObjectList)
		{
			base.SaveClientObjects(propertyObjectList);
			foreach (GridBehavior behavior in _grid.Behaviors)
				propertyObjectList.Add(behavior);
		}

		/// <summary>
		/// Loads the posted state of the behaviours, in their order.
		/// </summary>
		protected override int LoadClientObjects(object[] objects)
		{
			return GridBehavior.LoadClientStates(_grid.Behaviors, objects, base.LoadClientObjects(objects));
		}

		/// <summary>
		/// Applies the transaction lists of the behaviours too.
		/// </summary>
		protected override void LoadTransactionList(bool deferLoadPostDataProcessing)
		{
			base.LoadTransactionList(deferLoadPostDataProcessing);
			foreach (GridBehavior behavior in _grid.Behaviors)
				((IClientState)behavior).LoadTransationList(deferLoadPostDataProcessing);
		}
	}

	/// <summary>
	/// Renders the grid: its element, the client-state field, the table made by the XSLT stylesheet, the state templates,
	/// the behaviours' templates, and what the behaviours add after the grid.
	/// </summary>
	public class GridRenderer : RendererBase
	{
		/// <summary>
		/// Renders the grid.
		/// </summary>
		protected internal override void RenderContents(HtmlTextWriter writer)
		{
			WebDataGrid grid = (WebDataGrid)this.Control;
			this.AddAttributesToRender(writer);
			if (grid.ID == null)
				writer.AddAttribute(HtmlTextWriterAttribute.Id, grid.ClientID);
			string css = this.StyleBot.GetCssClassAttribute(grid.CssClass, GridBot.ControlRole);
			if (!string.IsNullOrEmpty(css))
				writer.AddAttribute(HtmlTextWriterAttribute.Class, css);
			writer.RenderBeginTag(HtmlTextWriterTag.Div);
			this.RenderClientStateField(writer);
			if (!grid.IsError)
				writer.Write(grid.RenderRecordsHtml());
			grid.RenderStateTemplate(writer);
			// a behaviour's template container (e.g. RowEditingTemplate's) is rendered by its behaviour after the grid
			foreach (Control child in grid.TemplateContainerControl.Controls)
			{
				TemplateContainer container = child as TemplateContainer;
				if (container == null || !(container.Item is ITemplateBehavior))
					child.RenderControl(writer);
			}
			grid.BehaviorEvents.OnAfterGridRender(writer);
			writer.RenderEndTag();
		}
	}

	#endregion
}
