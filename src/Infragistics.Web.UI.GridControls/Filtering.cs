using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Web.UI;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.Framework.Data;

namespace Infragistics.Web.UI.GridControls
{
	#region Enums

	/// <summary>The way the client shows the filters.</summary>
	public enum FilteringType
	{
		/// <summary>A row of filter editors under the header.</summary>
		FilterRow,
		/// <summary>A drop-down of the column's values in the header.</summary>
		ExcelStyleFilter
	}

	/// <summary>How the client cases the unique values of a column in the filter drop-down.</summary>
	public enum UniqueValueCasing
	{
		/// <summary>Lower case.</summary>
		Lower
	}

	#endregion

	#region Filtering

	/// <summary>
	/// The filtering behaviour: its column filters (declared, added in code, or posted by the client) keep only the rows of the
	/// band that match all of them; a column whose ColumnFilteringSetting is not enabled is not filtered. A posted set of filters
	/// raises DataFiltering (which can cancel it), replaces the filters, binds the rows again and raises DataFiltered.
	/// </summary>
	public class Filtering : GridBehavior, IColumnSettings
	{
		#region Members

		private const string CaseSensitiveKey = "F_CS";
		private const string FilterTypeKey = "F_FT";

		private ColumnFilters _columnFilters;
		private ColumnFilteringSettings _columnSettings;
		private Dictionary<string, object> _postedFilters;

		#endregion

		#region Properties

		/// <summary>Gets the name of the behaviour.</summary>
		public override string Name
		{
			get { return "Filtering"; }
		}

		/// <summary>Gets the number of client properties: Enabled.</summary>
		protected override int PropCount
		{
			get { return 1; }
		}

		/// <summary>Gets or sets whether text filters of queryable data tell upper from lower case.</summary>
		[DefaultValue(false)]
		public bool CaseSensitive
		{
			get { return this.GetValue(CaseSensitiveKey, false); }
			set { this.SetValue(CaseSensitiveKey, value); }
		}

		/// <summary>Gets or sets the way the client shows the filters.</summary>
		[DefaultValue(FilteringType.FilterRow)]
		public FilteringType FilterType
		{
			get { return this.GetValue(FilterTypeKey, FilteringType.FilterRow); }
			set { this.SetValue(FilterTypeKey, value); }
		}

		/// <summary>
		/// Gets the filters applied to the rows. A row island starts with the filters of its band's behaviour.
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public ColumnFilters ColumnFilters
		{
			get
			{
				if (_columnFilters == null)
				{
					_columnFilters = new ColumnFilters(this.Grid);
					Filtering band = this.BandBehavior;
					if (band != null)
					{
						foreach (ColumnFilter filter in band.ColumnFilters)
							_columnFilters.Add((ColumnFilter)filter.Clone());
					}
					if (this.IsTrackingViewState)
						((IStateManager)_columnFilters).TrackViewState();
				}
				if (_columnFilters.Grid == null)
					_columnFilters.Grid = this.Grid;
				return _columnFilters;
			}
		}

		/// <summary>
		/// Gets the filtering settings of the columns. A row island starts with the settings of its band's behaviour.
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public ColumnFilteringSettings ColumnSettings
		{
			get
			{
				if (_columnSettings == null)
				{
					_columnSettings = new ColumnFilteringSettings(this.Grid);
					Filtering band = this.BandBehavior;
					if (band != null)
					{
						foreach (ColumnFilteringSetting setting in band.ColumnSettings)
							_columnSettings.Add((ColumnFilteringSetting)setting.Clone());
					}
					if (this.IsTrackingViewState)
						((IStateManager)_columnSettings).TrackViewState();
				}
				return _columnSettings;
			}
		}

		ColumnSettingCollection IColumnSettings.ColumnSettings
		{
			get { return this.ColumnSettings; }
		}

		string IColumnSettings.ItemName
		{
			get { return "ColumnFilteringSetting"; }
		}

		/// <summary>Gets the filtering behaviour of the band of a row island, when it is another one.</summary>
		private Filtering BandBehavior
		{
			get
			{
				ContainerGrid island = this.Grid as ContainerGrid;
				if (island == null || island.Band == null || !island.Band.BandHasBehaviors)
					return null;
				Filtering band = island.Band.Behaviors.GetBehavior<Filtering>();
				return band == this ? null : band;
			}
		}

		#endregion

		#region Filters

		/// <summary>
		/// Returns whether the column can be filtered: it has no setting, or its setting is enabled.
		/// </summary>
		public bool IsColumnFilterable(string columnKey)
		{
			ColumnFilteringSetting setting = _columnSettings == null && this.BandBehavior == null ? null : this.ColumnSettings.GetFilterSettings(columnKey);
			return setting == null || setting.Enabled;
		}

		/// <summary>
		/// Returns the filter expression of the rows: the conditions of the filters of filterable columns, joined by AND.
		/// </summary>
		public string GetFilterExpression()
		{
			StringBuilder expression = new StringBuilder();
			foreach (ColumnFilter filter in this.ColumnFilters)
			{
				if (!this.IsColumnFilterable(filter.ColumnKey))
					continue;
				string condition = filter.GetDatabaseCondition();
				if (string.IsNullOrEmpty(condition))
					continue;
				if (expression.Length > 0)
					expression.Append(" AND ");
				expression.Append('(').Append(condition).Append(')');
			}
			return expression.ToString();
		}

		/// <summary>
		/// Returns the items of the data that match the filters, in their order. Rows of a DataSet are matched through their
		/// table; other items through a table of their fields' values.
		/// </summary>
		internal IEnumerable ApplyFilters(IEnumerable data)
		{
			if (data == null || !this.Enabled || this.Grid == null || this.Grid.Fields.Count == 0 || this.ColumnFilters.Count == 0)
				return data;
			string expression = this.GetFilterExpression();
			if (expression.Length == 0)
				return data;
			List<object> items = new List<object>();
			foreach (object item in data)
				items.Add(item);
			List<object> kept = new List<object>();
			DataRowView first = items.Count > 0 ? items[0] as DataRowView : null;
			if (first != null)
			{
				HashSet<DataRow> matching = new HashSet<DataRow>(first.Row.Table.Select(expression));
				foreach (object item in items)
				{
					if (matching.Contains(((DataRowView)item).Row))
						kept.Add(item);
				}
				return kept;
			}
			DataTable table = new DataTable();
			table.Locale = System.Globalization.CultureInfo.InvariantCulture;
			table.CaseSensitive = this.CaseSensitive;
			foreach (DataField field in DataAdapterBase.GetSchema(items))
				table.Columns.Add(field.Name, Nullable.GetUnderlyingType(field.Type) ?? field.Type);
			foreach (object item in items)
			{
				DataRow row = table.NewRow();
				foreach (DataColumn column in table.Columns)
					row[column] = DataAdapterBase.GetFieldValue(item, column.ColumnName) ?? DBNull.Value;
				table.Rows.Add(row);
			}
			foreach (DataRow row in table.Select(expression))
				kept.Add(items[table.Rows.IndexOf(row)]);
			return kept;
		}

		/// <summary>
		/// Binds the rows again so that the filters apply.
		/// </summary>
		private void Rebind()
		{
			WebDataGrid grid = this.Grid;
			if (grid is ContainerGrid)
				grid.DataBind();
			else
			{
				grid.RequireDataBinding(true);
				grid.EnsureDataBoundInternal();
			}
		}

		#endregion

		#region Events

		/// <summary>
		/// Raises DataFiltering with the posted filters; unless it is cancelled, they replace the filters, the rows are bound
		/// again and DataFiltered is raised.
		/// </summary>
		protected internal override void RaisePostDataChangedEvent()
		{
			Dictionary<string, object> posted = _postedFilters;
			_postedFilters = null;
			if (posted == null || this.Grid == null)
				return;
			ColumnFilters filters = new ColumnFilters(this.Grid);
			foreach (KeyValuePair<string, object> entry in posted)
			{
				if (!this.IsColumnFilterable(entry.Key))
					continue;
				ColumnFilter filter = new ColumnFilter(this.Grid, entry.Key);
				((IClientState)filter).LoadClientState(entry.Value as object[]);
				filters.Add(filter);
			}
			FilteringEventArgs filtering = new FilteringEventArgs(filters);
			DataFilteringHandler before = (DataFilteringHandler)this.Grid.GridEvents[WebDataGrid.EventDataFilteringID];
			if (before != null)
				before(this.Grid, filtering);
			if (filtering.Cancel)
				return;
			this.ColumnFilters.Clear();
			foreach (ColumnFilter filter in new ArrayList(filters))
			{
				filters.Remove(filter);
				this.ColumnFilters.Add(filter);
			}
			this.Rebind();
			DataFilteredHandler after = (DataFilteredHandler)this.Grid.GridEvents[WebDataGrid.EventDataFilteredID];
			if (after != null)
				after(this.Grid, new FilteredEventArgs(this.ColumnFilters));
		}

		#endregion

		#region Client state

		/// <summary>Creates the client events of the behaviour.</summary>
		protected override ClientEventsBase CreateClientEvents()
		{
			return new FilteringClientEvents(this.Grid, this, false);
		}

		/// <summary>Writes the case sensitivity ("cs") and the filter type ("ft").</summary>
		protected override void SaveClientProperties()
		{
			this.WriteClientOnlyProperty("cs", this.CaseSensitive);
			this.WriteClientOnlyProperty("ft", this.FilterType);
			base.SaveClientProperties();
		}

		/// <summary>Writes the filters and the column settings.</summary>
		protected override void SaveClientCollections(ArrayList collectionList)
		{
			base.SaveClientCollections(collectionList);
			collectionList.Add(this.ColumnFilters);
			collectionList.Add(this.ColumnSettings);
		}

		/// <summary>
		/// Keeps the posted filters: collection 0 maps each column key to the state of its filter, [properties, [condition]];
		/// they are applied when the grid raises its events.
		/// </summary>
		protected override void LoadClientCollections(object[] collections)
		{
			base.LoadClientCollections(collections);
			Dictionary<string, object> posted = collections.Length > 0 ? collections[0] as Dictionary<string, object> : null;
			if (posted != null)
				_postedFilters = posted;
		}

		#endregion

		#region View state

		/// <summary>Saves the behaviour, its filters and its column settings.</summary>
		protected override object SaveViewState()
		{
			object own = base.SaveViewState();
			object filters = _columnFilters == null ? null : ((IStateManager)_columnFilters).SaveViewState();
			object settings = _columnSettings == null ? null : ((IStateManager)_columnSettings).SaveViewState();
			return own == null && filters == null && settings == null ? null : new Triplet(own, filters, settings);
		}

		/// <summary>Loads the behaviour, its filters and its column settings.</summary>
		protected override void LoadViewState(object savedState)
		{
			Triplet state = savedState as Triplet;
			if (state == null)
			{
				base.LoadViewState(savedState);
				return;
			}
			base.LoadViewState(state.First);
			if (state.Second != null)
				((IStateManager)this.ColumnFilters).LoadViewState(state.Second);
			if (state.Third != null)
				((IStateManager)this.ColumnSettings).LoadViewState(state.Third);
		}

		/// <summary>Tracks the behaviour, its filters and its column settings.</summary>
		protected override void TrackViewState()
		{
			base.TrackViewState();
			if (_columnFilters != null)
				((IStateManager)_columnFilters).TrackViewState();
			if (_columnSettings != null)
				((IStateManager)_columnSettings).TrackViewState();
		}

		#endregion
	}

	#endregion

	#region Types the filters use

	/// <summary>
	/// Tells the JavaScript type of a column's values: "number", "date", "boolean" or "string".
	/// </summary>
	public class JsTypeResolver
	{
		/// <summary>
		/// Returns the JavaScript type of the .NET type.
		/// </summary>
		public string ResolveTypeId(Type type)
		{
			type = type == null ? typeof(string) : (Nullable.GetUnderlyingType(type) ?? type);
			if (type == typeof(DateTime))
				return "date";
			if (type == typeof(bool))
				return "boolean";
			switch (Type.GetTypeCode(type))
			{
				case TypeCode.Byte: case TypeCode.SByte: case TypeCode.Int16: case TypeCode.UInt16: case TypeCode.Int32: case TypeCode.UInt32:
				case TypeCode.Int64: case TypeCode.UInt64: case TypeCode.Single: case TypeCode.Double: case TypeCode.Decimal:
					return "number";
			}
			return "string";
		}
	}

	/// <summary>
	/// An adapter of queryable data, whose filters are dynamic LINQ predicates.
	/// </summary>
	public interface IQueryableDataSourceAdapter
	{
	}

	/// <summary>
	/// An adapter of entity data, whose filters are Entity SQL conditions.
	/// </summary>
	public class DynamicDataSourceAdapter : DataAdapterBase
	{
		/// <summary>Creates the adapter of the view.</summary>
		public DynamicDataSourceAdapter(DataSourceObjectView view) : base(view)
		{
		}

		/// <summary>Gets false: the data source filters the data itself.</summary>
		public override bool RequireFilterableCollection
		{
			get { return false; }
		}
	}

	/// <summary>
	/// A bound column whose values are shown as check boxes.
	/// </summary>
	public class BoundCheckBoxField : BoundDataField
	{
	}

	#endregion
}
