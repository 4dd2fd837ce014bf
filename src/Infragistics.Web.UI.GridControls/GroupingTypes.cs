using System;
using System.Collections;
using System.ComponentModel;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.GridControls
{
	// The group-by types of GroupingSettings: grouped columns, their per-column settings and the group comparers.

	/// <summary>
	/// Tells whether two values fall in the same group.
	/// </summary>
	public interface IGroupEqualityComparer
	{
		/// <summary>Returns whether the values fall in the same group.</summary>
		bool AreEqual(object x, object y);
	}

	/// <summary>
	/// Groups equal values (null and DBNull together).
	/// </summary>
	public class DefaultGroupComparer : IGroupEqualityComparer
	{
		/// <summary>Returns whether the values are equal.</summary>
		public bool AreEqual(object x, object y)
		{
			if (x is DBNull)
				x = null;
			if (y is DBNull)
				y = null;
			return object.Equals(x, y);
		}
	}

	/// <summary>
	/// A grouped column: its key and sort direction (client properties 0 and 1).
	/// </summary>
	public class GroupedColumn : ObjectBase, ICollectionObject
	{
		private ObjectCollection _owner;

		/// <summary>Creates a grouped column.</summary>
		public GroupedColumn()
		{
		}

		/// <summary>Creates the grouped column of the key.</summary>
		public GroupedColumn(string columnKey)
		{
			this.ColumnKey = columnKey;
		}

		/// <summary>Gets or sets the key of the column.</summary>
		[DefaultValue("")]
		public string ColumnKey
		{
			get { return this.GetValue(0, string.Empty); }
			set { this.SetValue(0, value); }
		}

		/// <summary>Gets or sets the sort direction of the groups.</summary>
		[DefaultValue(GroupingSortDirection.Ascending)]
		public GroupingSortDirection SortDirection
		{
			get { return this.GetValue(1, GroupingSortDirection.Ascending); }
			set { this.SetValue(1, (int)value); }
		}

		/// <summary>Gets the number of client properties.</summary>
		protected override int PropCount
		{
			get { return 2; }
		}

		string ICollectionObject.GetObjectType()
		{
			return this.GetType().Name;
		}

		int ICollectionObject.Index
		{
			get { return _owner == null ? -1 : _owner.IndexOf(this); }
		}

		void ICollectionObject.OnAddedToCollection(ObjectCollection owner)
		{
			_owner = owner;
		}

		void ICollectionObject.OnRemovedFromCollection(ObjectCollection owner)
		{
			_owner = null;
		}

		void ICollectionObject.SetDirty()
		{
			this.SetAllDirty();
		}
	}

	/// <summary>
	/// The grouped columns of a band.
	/// </summary>
	public class GroupedColumns : ObjectCollection
	{
		/// <summary>Creates the collection of the settings.</summary>
		public GroupedColumns(GroupingSettings owner)
		{
		}

		/// <summary>Gets the grouped column at the index.</summary>
		public GroupedColumn this[int index]
		{
			get { return (GroupedColumn)this.List[index]; }
		}

		/// <summary>Gets the grouped column of the key, or null.</summary>
		public GroupedColumn this[string columnKey]
		{
			get
			{
				foreach (GroupedColumn column in this.List)
				{
					if (column.ColumnKey == columnKey)
						return column;
				}
				return null;
			}
		}

		/// <summary>Adds a grouped column.</summary>
		public void Add(GroupedColumn column)
		{
			this.InternalAdd(column);
		}

		/// <summary>Inserts a grouped column.</summary>
		public void Insert(int index, GroupedColumn column)
		{
			this.InternalInsert(index, column);
		}

		/// <summary>Removes a grouped column.</summary>
		public void Remove(GroupedColumn column)
		{
			if (column != null)
				this.InternalRemove(column);
		}

		/// <summary>Creates a grouped column when view state is loaded.</summary>
		protected internal override ICollectionObject CreateCollectionObject(string objectType)
		{
			return new GroupedColumn();
		}
	}

	/// <summary>
	/// The grouping setting of a column: its group comparer.
	/// </summary>
	public class ColumnGroupingSetting : ColumnSetting
	{
		/// <summary>Creates a setting.</summary>
		public ColumnGroupingSetting()
		{
		}

		/// <summary>Gets or sets the comparer of the column's groups; null for the default one.</summary>
		[Browsable(false)]
		public IGroupEqualityComparer GroupComparer { get; set; }
	}

	/// <summary>
	/// The grouping settings of the columns.
	/// </summary>
	public class ColumnGroupingSettings : ColumnSettingCollection
	{
		/// <summary>Creates the collection.</summary>
		public ColumnGroupingSettings()
		{
		}

		/// <summary>Gets the setting of the column key, or null.</summary>
		public new ColumnGroupingSetting this[string columnKey]
		{
			get { return base[columnKey] as ColumnGroupingSetting; }
		}

		/// <summary>Creates a setting when view state is loaded.</summary>
		protected internal override ICollectionObject CreateCollectionObject(string objectType)
		{
			return new ColumnGroupingSetting();
		}
	}
}
