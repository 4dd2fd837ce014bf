using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.Framework.Data;

namespace Infragistics.Web.UI.Framework.Data
{
	/// <summary>
	/// A field of the data: name, type and whether it allows nulls.
	/// </summary>
	public class DataField : IStateManager
	{
		private bool _tracking;

		/// <summary>Creates a field.</summary>
		public DataField()
		{
		}

		/// <summary>Creates the field of the name and type.</summary>
		public DataField(string name, Type type, bool allowDBNull)
		{
			this.Name = name;
			this.Type = type;
			this.AllowDBNull = allowDBNull;
		}

		/// <summary>Gets or sets the name.</summary>
		public string Name { get; set; }
		/// <summary>Gets or sets the type of the values.</summary>
		public Type Type { get; set; }
		/// <summary>Gets or sets whether the values may be null.</summary>
		public bool AllowDBNull { get; set; }

		bool IStateManager.IsTrackingViewState
		{
			get { return _tracking; }
		}

		void IStateManager.LoadViewState(object state)
		{
			Triplet triplet = state as Triplet;
			// State that is not a Triplet, null included, leaves the field unchanged.
			if (triplet == null)
				return;
			this.Name = (string)triplet.First;
			// throwOnError is false, so a saved type name that no longer resolves loads as a null
			// Type.
			this.Type = triplet.Second == null ? null : System.Type.GetType((string)triplet.Second, false);
			this.AllowDBNull = (bool)triplet.Third;
		}

		object IStateManager.SaveViewState()
		{
			// The assembly-qualified name lets Type.GetType find types outside mscorlib when the
			// state is loaded.
			return new Triplet(this.Name, this.Type == null ? null : this.Type.AssemblyQualifiedName, this.AllowDBNull);
		}

		void IStateManager.TrackViewState()
		{
			_tracking = true;
		}
	}

	/// <summary>
	/// The fields of the data.
	/// </summary>
	public class DataFieldCollection : List<DataField>
	{
		/// <summary>
		/// Returns the field of the name, or null.
		/// </summary>
		public DataField Find(string name, bool ignoreCase)
		{
			// Ordinal comparison ignores culture. Among names that differ only in case, the first
			// in the list wins.
			StringComparison comparison = ignoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;
			foreach (DataField field in this)
			{
				if (string.Equals(field.Name, name, comparison))
					return field;
			}
			return null;
		}
	}
}

namespace Infragistics.Web.UI.DataSourceControls
{
	/// <summary>
	/// The hierarchical data source control of the suite: only its type is known here (the hierarchical grid checks for it).
	/// </summary>
	public class WebHierarchicalDataSource : HierarchicalDataSourceControl
	{
		/// <summary>Returns no view: the control is not part of this assembly's working set.</summary>
		protected override HierarchicalDataSourceView GetHierarchicalView(string viewPath)
		{
			return null;
		}
	}
}

namespace Infragistics.Web.UI.GridControls
{
	#region DataSourceObject

	/// <summary>
	/// The data source of a grid: the bound object (a DataSet, a table, a list, or a data source control) with the data member the grid shows.
	/// </summary>
	public class DataSourceObject : IDataSource
	{
		private object _dataSource;
		private string _dataMember;
		private DataSourceObjectView _view;

		/// <summary>
		/// Creates the object over the data and data member.
		/// </summary>
		public DataSourceObject(object dataSource, string dataMember)
		{
			_dataSource = dataSource;
			_dataMember = dataMember;
		}

		/// <summary>Gets or sets the table or list member the grid shows.</summary>
		public string DataMember
		{
			get { return _dataMember ?? string.Empty; }
			set { _dataMember = value; }
		}

		/// <summary>Gets or sets the bound object.</summary>
		public object DataSource
		{
			get { return _dataSource; }
			set
			{
				_dataSource = value;
				// Dropping the view also drops its adapter and the Schema cached there, which
				// described the old data.
				_view = null;
				if (this.DataSourceChanged != null)
					this.DataSourceChanged(this, EventArgs.Empty);
			}
		}

		/// <summary>Occurs when the bound object changes.</summary>
		public event EventHandler DataSourceChanged;

		/// <summary>Returns the view of the data member.</summary>
		public DataSourceView GetView(string viewName)
		{
			// One view is cached per owner, and null and empty names count as the same name.
			// Asking for another name replaces the view, so ParentDataItem and
			// SelectTopLevelOfSelfReference set on the old view are lost.
			if (_view == null || _view.Name != (viewName ?? string.Empty))
				_view = new DataSourceObjectView(this, viewName ?? string.Empty);
			return _view;
		}

		/// <summary>Returns the data member as the one view name.</summary>
		public ICollection GetViewNames()
		{
			// DataMember is never null, so the one name is at least empty.
			return new string[] { this.DataMember };
		}
	}

	/// <summary>
	/// The view of a DataSourceObject: it selects the rows of the data member (a DataSet's table, the list, the data
	/// source control's view) or, given a parent item, its child rows (through the DataSet relation, or the list property
	/// named after the data member).
	/// </summary>
	public class DataSourceObjectView : DataSourceView
	{
		#region Members

		private DataSourceObject _owner;
		private DataAdapterBase _adapter;

		#endregion

		#region Constructor

		/// <summary>
		/// Creates the view of the object.
		/// </summary>
		public DataSourceObjectView(DataSourceObject owner, string viewName) : base(owner, viewName)
		{
			_owner = owner;
		}

		#endregion

		#region Properties

		/// <summary>Gets the adapter that knows the fields of the data.</summary>
		public DataAdapterBase DataAdapter
		{
			get
			{
				if (_adapter == null)
					_adapter = new DataAdapterBase(this);
				return _adapter;
			}
		}

		/// <summary>Gets or sets the item of the parent row whose child rows the view selects.</summary>
		public object ParentDataItem { get; set; }

		/// <summary>Gets or sets whether a DataSet table that refers to itself selects only its top rows.</summary>
		public bool SelectTopLevelOfSelfReference { get; set; }

		internal DataSourceObject Owner
		{
			get { return _owner; }
		}

		#endregion

		#region Select

		/// <summary>
		/// Selects the rows at once.
		/// </summary>
		public IEnumerable Select(DataSourceSelectArguments arguments)
		{
			return this.ExecuteSelect(arguments ?? DataSourceSelectArguments.Empty);
		}

		/// <summary>
		/// Selects the rows of the data member, or the child rows of the parent item.
		/// </summary>
		protected override IEnumerable ExecuteSelect(DataSourceSelectArguments arguments)
		{
			string member = this.Name;
			if (this.ParentDataItem != null)
			{
				// A parent item overrides the owner's DataSource. No children yields an empty
				// array, not null, so callers can enumerate.
				return SelectChildren(this.ParentDataItem, member) ?? new object[0];
			}
			object source = _owner.DataSource;
			IDataSource dataSourceControl = source as IDataSource;
			// A DataSourceObject is itself an IDataSource. It is not asked for a view and goes
			// through Resolve instead.
			if (dataSourceControl != null && !(source is DataSourceObject))
			{
				IEnumerable selected = null;
				DataSourceView view = dataSourceControl.GetView(member);
				// A control with no view of the member's name falls back to its default view.
				if (view == null)
					view = dataSourceControl.GetView(string.Empty);
				// The delegate is the only way the rows come back. If it has not run by the time
				// Select returns, selected is still null and Resolve returns null.
				view.Select(arguments, delegate(IEnumerable data) { selected = data; });
				return Resolve(selected, member, false);
			}
			return Resolve(source, member, this.SelectTopLevelOfSelfReference);
		}

		/// <summary>
		/// Returns the rows of the data member in the object: a DataSet's table (the root table when the member is empty), a table's view, a list.
		/// </summary>
		internal static IEnumerable Resolve(object source, string member, bool topLevelOnly)
		{
			if (source == null)
				return null;
			DataSet dataSet = source as DataSet;
			if (dataSet != null)
			{
				// An empty member takes the root table, and a name the DataSet does not hold
				// throws. An empty DataSet has no root table, so it throws with an empty name.
				DataTable table = string.IsNullOrEmpty(member) ? DataSetHierarchicalSchemaProvider.GetRootTable(dataSet) : dataSet.Tables[member];
				if (table == null)
					throw new InvalidOperationException(string.Format("The DataSet has no table '{0}'.", member));
				source = table;
			}
			DataTable dataTable = source as DataTable;
			if (dataTable != null)
			{
				DataRelation self = DataSetHierarchicalSchemaProvider.GetSelfRelation(dataTable);
				// With a self relation such as ID/ParentID rows 1(null), 2(1), 3(null), only rows
				// 1 and 3 are kept. The result is a List of DataRowView, not a DataView, so
				// GetSchema finds the table through its first item, and an empty result gives an
				// empty schema.
				if (topLevelOnly && self != null)
				{
					DataView top = new DataView(dataTable);
					List<DataRowView> rows = new List<DataRowView>();
					foreach (DataRowView row in top)
					{
						if (row.Row.GetParentRow(self) == null)
							rows.Add(row);
					}
					return rows;
				}
				// DefaultView is the table's shared view, so a Sort or RowFilter set on it
				// elsewhere applies here too.
				return dataTable.DefaultView;
			}
			IListSource listSource = source as IListSource;
			if (listSource != null)
			{
				IList list = listSource.GetList();
				// For a list of lists, such as one with a typed list, the member names a property
				// read from the first item. An empty list, or a member that names no property,
				// returns the list itself.
				if (listSource.ContainsListCollection && list is ITypedList && !string.IsNullOrEmpty(member))
				{
					PropertyDescriptor property = ((ITypedList)list).GetItemProperties(null).Find(member, true);
					if (property != null && list.Count > 0)
						return property.GetValue(list[0]) as IEnumerable;
				}
				return list;
			}
			// A source that is not enumerable gives null.
			return source as IEnumerable;
		}

		/// <summary>
		/// Returns the child rows of the item: for a DataSet row the rows of the relation to the member's table (or to its own
		/// table when it refers to itself), for an object the list property named after the member.
		/// </summary>
		internal static IEnumerable SelectChildren(object parentItem, string member)
		{
			DataRowView rowView = parentItem as DataRowView;
			if (rowView != null)
			{
				DataRelation relation = null;
				// The first relation in ChildRelations that matches wins: child table name,
				// relation name, or, for an empty member, a relation of the table to itself.
				foreach (DataRelation candidate in rowView.Row.Table.ChildRelations)
				{
					if (candidate.ChildTable.TableName == member || (string.IsNullOrEmpty(member) && candidate.ChildTable == candidate.ParentTable) || candidate.RelationName == member)
					{
						relation = candidate;
						break;
					}
				}
				return relation == null ? null : rowView.CreateChildView(relation);
			}
			if (string.IsNullOrEmpty(member))
				return null;
			// The property lookup here is case-sensitive, unlike GetFieldValue, which ignores
			// case.
			PropertyDescriptor property = TypeDescriptor.GetProperties(parentItem).Find(member, false);
			return property == null ? null : property.GetValue(parentItem) as IEnumerable;
		}

		#endregion
	}

	/// <summary>
	/// Knows the fields of a view's data: the table's columns, the typed list's properties, or the first item's properties
	/// (child lists left out).
	/// </summary>
	public class DataAdapterBase
	{
		private DataSourceObjectView _view;
		private DataFieldCollection _schema;

		/// <summary>
		/// Creates the adapter of the view.
		/// </summary>
		public DataAdapterBase(DataSourceObjectView view)
		{
			_view = view;
		}

		/// <summary>Gets whether the grid filters the data itself, in memory through a table's filter expression: true for data
		/// that is a plain collection (a DataSet's rows, a list).</summary>
		public virtual bool RequireFilterableCollection
		{
			get { return true; }
		}

		/// <summary>Gets the fields, once InitSchema has found them; null before.</summary>
		public DataFieldCollection Schema
		{
			get { return _schema; }
		}

		/// <summary>
		/// Finds the fields of the view's data.
		/// </summary>
		public void InitSchema(DataSourceSelectArguments arguments)
		{
			// Runs a full Select of the view, which for a data source control runs its query. Each
			// call replaces the Schema, and a view-less adapter gets an empty one.
			_schema = GetSchema(_view == null ? null : _view.Select(arguments));
		}

		internal void SetSchema(DataFieldCollection schema)
		{
			_schema = schema;
		}

		/// <summary>
		/// Returns the fields of the data.
		/// </summary>
		internal static DataFieldCollection GetSchema(IEnumerable data)
		{
			DataFieldCollection schema = new DataFieldCollection();
			if (data == null)
				return schema;
			DataView view = data as DataView;
			DataTable table = view != null ? view.Table : null;
			if (table == null)
			{
				// Only the first item is looked at, and the loop breaks whatever it is. Empty data
				// finds no table.
				foreach (object item in data)
				{
					DataRowView rowView = item as DataRowView;
					if (rowView != null)
						table = rowView.Row.Table;
					break;
				}
			}
			if (table != null)
			{
				foreach (DataColumn column in table.Columns)
					schema.Add(new DataField(column.ColumnName, column.DataType, column.AllowDBNull));
				return schema;
			}
			PropertyDescriptorCollection properties = null;
			if (data is ITypedList)
				properties = ((ITypedList)data).GetItemProperties(null);
			else
			{
				foreach (object item in data)
				{
					// A null first item leaves no properties, so the schema is empty even if later
					// items are not null.
					if (item != null)
						properties = TypeDescriptor.GetProperties(item);
					break;
				}
			}
			if (properties == null)
				return schema;
			foreach (PropertyDescriptor property in properties)
			{
				Type type = property.PropertyType;
				// Strings are kept although they are IEnumerable. Other enumerable properties,
				// child lists and byte[] alike, are left out.
				if (type != typeof(string) && typeof(IEnumerable).IsAssignableFrom(type))
					continue;
				// Reference types and Nullable<T> allow null: int gives false, int? and string
				// give true.
				schema.Add(new DataField(property.Name, type, !type.IsValueType || Nullable.GetUnderlyingType(type) != null));
			}
			return schema;
		}

		/// <summary>
		/// Returns the value of the field in the item; null for DBNull or a missing field.
		/// </summary>
		internal static object GetFieldValue(object item, string fieldName)
		{
			if (item == null || string.IsNullOrEmpty(fieldName))
				return null;
			object value = null;
			DataRowView rowView = item as DataRowView;
			if (rowView != null)
			{
				// A missing column gives null instead of throwing.
				if (rowView.Row.Table.Columns.Contains(fieldName))
					value = rowView[fieldName];
			}
			else
			{
				DataRow row = item as DataRow;
				if (row != null)
				{
					if (row.Table.Columns.Contains(fieldName))
						value = row[fieldName];
				}
				else
				{
					IDictionary dictionary = item as IDictionary;
					if (dictionary != null)
						value = dictionary[fieldName];
					else
					{
						// The property name is matched ignoring case.
						PropertyDescriptor property = TypeDescriptor.GetProperties(item).Find(fieldName, true);
						if (property != null)
							value = property.GetValue(item);
					}
				}
			}
			// DBNull becomes null, so callers test only for null.
			return value is DBNull ? null : value;
		}
	}

	#endregion

	#region Hierarchical schema

	/// <summary>
	/// Gives the hierarchy of the data: a view per table or list, with its key and its child views.
	/// </summary>
	public interface IHierarchicalSchemaProvider
	{
		/// <summary>Returns the top views, as deep as the depth (-1: no limit).</summary>
		List<IHierarchicalSchemaView> GetHierarchicalSchema(int maxDepth);
	}

	/// <summary>
	/// A level of the data's hierarchy.
	/// </summary>
	public interface IHierarchicalSchemaView
	{
		/// <summary>Gets the table or member name.</summary>
		string DataMember { get; }
		/// <summary>Gets the key fields.</summary>
		DataField[] PrimaryKey { get; }
		/// <summary>Gets whether the level refers to itself.</summary>
		bool IsSelfReference { get; }
		/// <summary>Gets the child levels.</summary>
		IEnumerable<IHierarchicalSchemaView> ChildViews { get; }
	}

	/// <summary>
	/// The hierarchy of a DataSet: a view per table, children through the relations; a relation of a table to itself
	/// makes the view self-referencing instead of a child.
	/// </summary>
	public class DataSetHierarchicalSchemaProvider : IHierarchicalSchemaProvider
	{
		private DataSet _dataSet;

		/// <summary>
		/// Creates the provider of the DataSet.
		/// </summary>
		public DataSetHierarchicalSchemaProvider(DataSet dataSet)
		{
			_dataSet = dataSet;
		}

		/// <summary>
		/// Returns the top tables' views first (the one an empty DataMember binds first), then the other tables'.
		/// </summary>
		public List<IHierarchicalSchemaView> GetHierarchicalSchema(int maxDepth)
		{
			List<IHierarchicalSchemaView> views = new List<IHierarchicalSchemaView>();
			if (_dataSet == null)
				return views;
			// Order is root first, then the other top tables, then every remaining table, each
			// once. A child table therefore also gets a top-level view of its own.
			DataTable root = GetRootTable(_dataSet);
			List<DataTable> tables = new List<DataTable>();
			if (root != null)
				tables.Add(root);
			foreach (DataTable table in _dataSet.Tables)
			{
				if (table != root && IsTopTable(table))
					tables.Add(table);
			}
			foreach (DataTable table in _dataSet.Tables)
			{
				if (!tables.Contains(table))
					tables.Add(table);
			}
			foreach (DataTable table in tables)
				views.Add(new DataTableSchemaView(table, 0, maxDepth, new List<DataTable>()));
			return views;
		}

		/// <summary>
		/// Returns the table an empty DataMember binds to: the first table with no parent but itself; else the first table.
		/// </summary>
		public static DataTable GetRootTable(DataSet dataSet)
		{
			foreach (DataTable table in dataSet.Tables)
			{
				if (IsTopTable(table))
					return table;
			}
			// The fallback applies when every table has a foreign parent, as with A and B related
			// both ways. An empty DataSet gives null.
			return dataSet.Tables.Count > 0 ? dataSet.Tables[0] : null;
		}

		/// <summary>
		/// Returns the relation of the table to itself, or null.
		/// </summary>
		public static DataRelation GetSelfRelation(DataTable table)
		{
			foreach (DataRelation relation in table.ChildRelations)
			{
				if (relation.ChildTable == table)
					return relation;
			}
			return null;
		}

		/// <summary>
		/// A table with no parent relations, or only ones to itself, is a top table.
		/// </summary>
		private static bool IsTopTable(DataTable table)
		{
			foreach (DataRelation relation in table.ParentRelations)
			{
				if (relation.ParentTable != table)
					return false;
			}
			return true;
		}

		private class DataTableSchemaView : IHierarchicalSchemaView
		{
			private DataTable _table;
			private List<IHierarchicalSchemaView> _children = new List<IHierarchicalSchemaView>();

			public DataTableSchemaView(DataTable table, int depth, int maxDepth, List<DataTable> path)
			{
				_table = table;
				path.Add(table);
				// A maxDepth of 0 adds no children and 1 adds one level; a negative value has no
				// limit.
				if (maxDepth < 0 || depth < maxDepth)
				{
					foreach (DataRelation relation in table.ChildRelations)
					{
						// A relation to itself is reported through IsSelfReference, not as a
						// child.
						if (relation.ChildTable == table || path.Contains(relation.ChildTable))
							continue;
						// Each child gets its own copy of the path, so siblings do not see each
						// other's branches. The path only stops cycles: in A to B to A, B's child
						// A is skipped.
						_children.Add(new DataTableSchemaView(relation.ChildTable, depth + 1, maxDepth, new List<DataTable>(path)));
					}
				}
			}

			public string DataMember
			{
				get { return _table.TableName; }
			}

			public DataField[] PrimaryKey
			{
				get
				{
					DataColumn[] key = _table.PrimaryKey;
					// A new array of new fields is built on each call. A table with no key gives
					// an empty array.
					DataField[] fields = new DataField[key.Length];
					for (int i = 0; i < key.Length; i++)
						fields[i] = new DataField(key[i].ColumnName, key[i].DataType, key[i].AllowDBNull);
					return fields;
				}
			}

			public bool IsSelfReference
			{
				get { return GetSelfRelation(_table) != null; }
			}

			public IEnumerable<IHierarchicalSchemaView> ChildViews
			{
				get { return _children; }
			}
		}
	}

	/// <summary>
	/// The binding manager of the hierarchical grid. The grid binds its row islands itself (ContainerGrid.DataBind),
	/// so the manager has no items of its own to make.
	/// </summary>
	public class HierarchicalGridBindingManager : DataBindingManager
	{
		/// <summary>
		/// Creates the manager of the grid.
		/// </summary>
		public HierarchicalGridBindingManager(WebControl control) : base(control)
		{
		}

		/// <summary>Returns no default binding: the grid's columns come from its bands.</summary>
		public override DataBinding GetDefaultBinding()
		{
			return null;
		}

		/// <summary>Returns no collection: the rows are made by the row islands.</summary>
		protected internal override IList CreateCollection(IDataObject parent)
		{
			return null;
		}

		/// <summary>Returns no object: the rows are made by the row islands.</summary>
		protected internal override IDataObject CreateWebObject(IList collection)
		{
			return null;
		}
	}

	#endregion
}
