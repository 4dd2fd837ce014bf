using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Text;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.GridControls
{
	#region GridRecord

	/// <summary>
	/// A row of a grid: its data item, data key, cells and the attributes written with it to the records' XML.
	/// </summary>
	public class GridRecord
	{
		#region Members

		private WebDataGrid _owner;
		private int _index = -1;
		private object _dataItem;
		private object[] _dataKey;
		private GridRecordItemCollection _items;
		private Hashtable _xmlAttributes;

		#endregion

		#region Constructor

		/// <summary>
		/// Creates a row of the grid.
		/// </summary>
		public GridRecord(WebDataGrid owner)
		{
			_owner = owner;
		}

		#endregion

		#region Properties

		/// <summary>Gets the grid of the row.</summary>
		public WebDataGrid Owner
		{
			get { return _owner; }
		}

		/// <summary>Gets the index of the row among the grid's rows; -1 for a row outside them.</summary>
		public int Index
		{
			get { return _index; }
			internal set { _index = value; }
		}

		/// <summary>Gets the data item the row was bound to, during the request that bound it.</summary>
		public object DataItem
		{
			get { return _dataItem; }
			internal set { _dataItem = value; }
		}

		/// <summary>Gets the values of the grid's DataKeyFields for the row.</summary>
		public object[] DataKey
		{
			get { return _dataKey ?? new object[0]; }
			internal set { _dataKey = value; }
		}

		/// <summary>Gets the index and the key of the row.</summary>
		public IDPair IDPair
		{
			get { return new IDPair(_index, this.DataKey); }
		}

		/// <summary>Gets the cells of the row.</summary>
		public GridRecordItemCollection Items
		{
			get
			{
				if (_items == null)
					_items = new GridRecordItemCollection();
				return _items;
			}
		}

		/// <summary>Gets the attributes written with the row to the records' XML, e.g. rowType.</summary>
		public Hashtable XmlAttributes
		{
			get
			{
				if (_xmlAttributes == null)
					_xmlAttributes = new Hashtable();
				return _xmlAttributes;
			}
		}

		/// <summary>Gets or sets the class of the row.</summary>
		public string CssClass { get; set; }

		#endregion
	}

	/// <summary>
	/// A cell of a row.
	/// </summary>
	public class GridRecordItem
	{
		private GridRecord _row;
		private GridField _column;
		private object _value;
		private string _text;

		/// <summary>
		/// Creates the cell of the column in the row.
		/// </summary>
		public GridRecordItem(GridRecord row, GridField column, object value)
		{
			_row = row;
			_column = column;
			_value = value;
		}

		/// <summary>Gets the row.</summary>
		public GridRecord Row
		{
			get { return _row; }
		}

		/// <summary>Gets the column.</summary>
		public GridField Column
		{
			get { return _column; }
		}

		/// <summary>Gets or sets the value.</summary>
		public object Value
		{
			get { return _value; }
			set
			{
				_value = value;
				_text = null;
			}
		}

		/// <summary>Gets or sets the HTML of the cell: the column's formatting of the value unless set.</summary>
		public string Text
		{
			get
			{
				if (_text != null)
					return _text;
				string text = _column.FormatValue(_value);
				if (text == null)
					text = _value == null ? string.Empty : Convert.ToString(_value, CultureInfo.CurrentCulture);
				return text;
			}
			set { _text = value; }
		}

		/// <summary>Gets or sets the class of the cell.</summary>
		public string CssClass { get; set; }
	}

	/// <summary>
	/// The cells of a row.
	/// </summary>
	public class GridRecordItemCollection : IEnumerable
	{
		private List<GridRecordItem> _items = new List<GridRecordItem>();

		internal GridRecordItemCollection()
		{
		}

		/// <summary>Gets the number of cells.</summary>
		public int Count
		{
			get { return _items.Count; }
		}

		/// <summary>Gets the cell at the index.</summary>
		public GridRecordItem this[int index]
		{
			get { return _items[index]; }
		}

		/// <summary>Returns the cell of the column key, or null.</summary>
		public GridRecordItem FindItemByKey(string key)
		{
			foreach (GridRecordItem item in _items)
			{
				if (item.Column.Key == key)
					return item;
			}
			return null;
		}

		internal void Add(GridRecordItem item)
		{
			_items.Add(item);
		}

		/// <summary>Enumerates the cells.</summary>
		public IEnumerator GetEnumerator()
		{
			return _items.GetEnumerator();
		}
	}

	#endregion

	#region ContainerGridRecord

	/// <summary>
	/// A row of a ContainerGrid: it holds the child row islands of the row, one per child band
	/// (and one for its own band when the band refers to itself), and their expansion.
	/// </summary>
	public class ContainerGridRecord : GridRecord
	{
		#region Members

		private List<ContainerGrid> _rowIslands;
		private bool _expanded;
		private PopulationState _populateState = PopulationState.NotPopulated;

		#endregion

		#region Constructor

		/// <summary>
		/// Creates a row of the ContainerGrid.
		/// </summary>
		public ContainerGridRecord(ContainerGrid owner) : base(owner)
		{
		}

		#endregion

		#region Properties

		/// <summary>Gets the ContainerGrid of the row.</summary>
		public ContainerGrid OwnerControl
		{
			get { return (ContainerGrid)this.Owner; }
		}

		/// <summary>Gets the child row islands of the row.</summary>
		public List<ContainerGrid> RowIslands
		{
			get
			{
				if (_rowIslands == null)
					_rowIslands = new List<ContainerGrid>();
				return _rowIslands;
			}
		}

		/// <summary>Gets whether the row has row islands.</summary>
		public bool HasRowIslands
		{
			get { return _rowIslands != null && _rowIslands.Count > 0; }
		}

		/// <summary>Gets whether the child islands of the row have been filled.</summary>
		public PopulationState PopulateState
		{
			get { return _populateState; }
			internal set { _populateState = value; }
		}

		/// <summary>
		/// Gets or sets whether the child islands are shown. Expanding a row whose islands are not filled fills them,
		/// raising RowIslandsPopulating (which can cancel) and RowIslandsPopulated; then RowExpanded or RowCollapsed.
		/// </summary>
		public bool Expanded
		{
			get { return _expanded; }
			set
			{
				if (value == _expanded)
					return;
				if (value)
					this.OwnerControl.ExpandRow(this);
				else
					this.OwnerControl.CollapseRow(this);
			}
		}

		internal bool ExpandedInternal
		{
			get { return _expanded; }
			set { _expanded = value; }
		}

		/// <summary>
		/// Gets the address of the row in the hierarchy: its index, preceded for a child row by the parent row's address and the island's index, e.g. "3.0.1".
		/// </summary>
		public string Address
		{
			get
			{
				ContainerGrid owner = this.OwnerControl;
				string index = this.Index.ToString(CultureInfo.InvariantCulture);
				if (owner.ParentRow == null)
					return index;
				return owner.ParentRow.Address + "." + owner.IslandIndex.ToString(CultureInfo.InvariantCulture) + "." + index;
			}
		}

		/// <summary>
		/// Gets the path of the row's data: the parent row's path, then "/" and the key values, then "/" and the row's index.
		/// The hierarchical grid walks it to find the child list of the row in an object graph.
		/// </summary>
		public string DataPath
		{
			get
			{
				StringBuilder sb = new StringBuilder();
				ContainerGridRecord parent = this.OwnerControl.ParentRow;
				if (parent != null)
					sb.Append(parent.DataPath);
				sb.Append('/');
				object[] key = this.DataKey;
				for (int i = 0; i < key.Length; i++)
				{
					if (i > 0)
						sb.Append('/');
					sb.Append(Convert.ToString(key[i], CultureInfo.InvariantCulture));
				}
				sb.Append('/').Append(this.Index.ToString(CultureInfo.InvariantCulture));
				return sb.ToString();
			}
		}

		#endregion

		#region Methods

		/// <summary>
		/// Expands the row and, under it, every child row.
		/// </summary>
		public void ExpandChildren()
		{
			this.Expanded = true;
			if (!_expanded)
				return;
			foreach (ContainerGrid island in this.RowIslands)
			{
				foreach (ContainerGridRecord row in island.Rows)
					row.ExpandChildren();
			}
		}

		/// <summary>
		/// Collapses every child row and then the row.
		/// </summary>
		public void CollapseChildren()
		{
			if (_rowIslands != null)
			{
				foreach (ContainerGrid island in _rowIslands)
				{
					foreach (ContainerGridRecord row in island.Rows)
						row.CollapseChildren();
				}
			}
			this.Expanded = false;
		}

		#endregion
	}

	/// <summary>
	/// A row that heads a group of rows with equal values of a grouped column: the rows of the group, and for a column
	/// grouped before others the grouped rows of the next grouped column.
	/// </summary>
	public class GroupedRecord : GridRecord
	{
		private List<GridRecord> _rows = new List<GridRecord>();
		private List<GroupedRecord> _childGroupRows = new List<GroupedRecord>();

		/// <summary>
		/// Creates a grouped row of the grid.
		/// </summary>
		public GroupedRecord(WebDataGrid owner) : base(owner)
		{
		}

		/// <summary>Gets the value the rows of the group share (that of the first row).</summary>
		public object Value { get; internal set; }

		/// <summary>Gets the depth of the grouped row: the index of its column among the grouped columns.</summary>
		public int Level { get; internal set; }

		/// <summary>Gets or sets whether the rows of the group are shown.</summary>
		public bool Expanded { get; set; }

		/// <summary>Gets or sets the HTML of the grouped row: GroupedRowTextMask filled with the column's caption, the value and the row count.</summary>
		public string Text { get; set; }

		/// <summary>Gets the rows of the group, at every depth.</summary>
		public List<GridRecord> Rows
		{
			get { return _rows; }
		}

		/// <summary>Gets the grouped rows of the next grouped column.</summary>
		public List<GroupedRecord> ChildGroupRows
		{
			get { return _childGroupRows; }
		}
	}

	#endregion

	#region Collections

	/// <summary>
	/// The rows of a grid.
	/// </summary>
	public class GridRecordCollection : IEnumerable
	{
		private WebDataGrid _owner;
		private List<GridRecord> _records = new List<GridRecord>();

		internal GridRecordCollection(WebDataGrid owner)
		{
			_owner = owner;
		}

		/// <summary>Gets the number of rows.</summary>
		public int Count
		{
			get { return _records.Count; }
		}

		/// <summary>Gets the row at the index.</summary>
		public GridRecord this[int index]
		{
			get { return _records[index]; }
		}

		/// <summary>Creates a row of the grid that is not in the collection.</summary>
		public GridRecord CreateRecord()
		{
			return _owner.CreateRecord();
		}

		/// <summary>Returns the row of the data key, or null.</summary>
		public GridRecord FromKey(object[] dataKey)
		{
			foreach (GridRecord record in _records)
			{
				object[] key = record.DataKey;
				if (key.Length != dataKey.Length)
					continue;
				bool match = true;
				for (int i = 0; i < key.Length && match; i++)
					match = object.Equals(key[i], dataKey[i]) || Convert.ToString(key[i], CultureInfo.InvariantCulture) == Convert.ToString(dataKey[i], CultureInfo.InvariantCulture);
				if (match)
					return record;
			}
			return null;
		}

		internal void Add(GridRecord record)
		{
			record.Index = _records.Count;
			_records.Add(record);
		}

		internal void Clear()
		{
			_records.Clear();
		}

		/// <summary>Enumerates the rows.</summary>
		public IEnumerator GetEnumerator()
		{
			return _records.GetEnumerator();
		}
	}

	/// <summary>
	/// Auxiliary rows written to the header or the footer of the records' XML (e.g. the add-new row).
	/// </summary>
	public class RecordList : IEnumerable
	{
		private List<GridRecord> _records = new List<GridRecord>();

		/// <summary>Adds a row.</summary>
		public void Add(GridRecord record)
		{
			_records.Add(record);
		}

		/// <summary>Inserts a row.</summary>
		public void Insert(int index, GridRecord record)
		{
			_records.Insert(index, record);
		}

		/// <summary>Returns whether the list holds the row.</summary>
		public bool Contains(GridRecord record)
		{
			return _records.Contains(record);
		}

		/// <summary>Removes a row.</summary>
		public void Remove(GridRecord record)
		{
			_records.Remove(record);
		}

		/// <summary>Enumerates the rows.</summary>
		public IEnumerator GetEnumerator()
		{
			return _records.GetEnumerator();
		}
	}

	#endregion
}
