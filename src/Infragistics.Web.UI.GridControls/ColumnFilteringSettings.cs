using System;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Infragistics.Web.UI.GridControls
{
	/// <summary>
	/// Specifies the ColumnFiltering Settings collection
	/// </summary>
	/// <remarks>
	/// Use the ColumnFilteringSettings to set properties on individual columns of the WebDataGrid.
	/// </remarks>
	public class ColumnFilteringSettings : ColumnSettingCollection
	{
		#region Constructor
		/// <summary>
		/// Initializes a new instance of the <see cref="ColumnFilteringSettings"/> class.
		/// </summary>
		public ColumnFilteringSettings()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ColumnFilteringSettings"/> class.
		/// </summary>
		/// <param name="grid">The WebDataGrid object that the column filtering settings will apply to.</param>
		public ColumnFilteringSettings(WebDataGrid grid)
			: base(grid)
		{ }
		#endregion
		#region Collection Methods
		/// <summary>
		/// Creates the collection object.
		/// </summary>
		/// <param name="objectType">Type of the object.</param>
		/// <returns>An <see cref="ICollectionObject"/> containing the collection.</returns>
		protected internal override ICollectionObject CreateCollectionObject(string objectType)
		{
			// objectType is ignored; every item is recreated as a ColumnFilteringSetting.
			return new ColumnFilteringSetting(this.Grid);
		}

		/// <summary>
		/// Appends the specified column filtering setting object to the collection.
		/// </summary>
		/// <param name="item">The <see cref="ColumnFilteringSetting"/> to add to the collection</param>
		public void Add(ColumnFilteringSetting item)
		{
			InternalAdd(item);
			// While tracking, the collection is marked dirty so the added item is saved in view
			// state.
			if (((IStateManager)this).IsTrackingViewState)
				SetDirty();
		}
		
		/// <summary>
		/// Gets the index of the column filtering setting (if available)
		/// </summary>
		/// <param name="item">The object to search for within the collection</param>
		/// <returns>The index of the item</returns>
		public int IndexOf(ColumnFilteringSetting item)
		{
			return base.IndexOf(item);
		}

		/// <summary>
		/// Searches for the ColumnFilteringSetting by the key and returns it.
		/// </summary>
		/// <param name="key">Column key</param>
		/// <returns>ColumnFilteringSetting having the Key parameter. If not found, returns null</returns>
		public ColumnFilteringSetting GetFilterSettings(string key)
		{
			// Case-insensitive under the current culture. Keys that differ only in case resolve to
			// the earliest item.
			foreach (ColumnFilteringSetting item in this.List)
				if (String.Equals(item.ColumnKey, key, StringComparison.CurrentCultureIgnoreCase))
					return item;
			return null;
		}

		/// <summary>
		/// Inserts a ColumnFilteringSetting object into the collection at the specified index.
		/// </summary>
		/// <param name="index">The index position to insert the item into</param>
		/// <param name="item">ColumnFilteringSetting object to insert</param>
		public void Insert(int index, ColumnFilteringSetting item)
		{
			base.InternalInsert(index, item);
		}
		
		/// <summary>
		/// Returns a boolean value indicating whether the collection contains a specified column filtering setting.
		/// </summary>
		/// <param name="item">The column filtering setting to check for.</param>
		/// <returns>Boolean value indicating if the collection contains the column filtering setting.</returns>
		public bool Contains(ColumnFilteringSetting item)
		{
			// The cast selects the base overload instead of calling this method again.
			return base.Contains((ColumnSetting)item);
		}

		/// <summary>
		/// Removes the specified column filtering setting.
		/// </summary>
		/// <param name="item">The column filtering setting object to remove.</param>
		public void Remove(ColumnFilteringSetting item)
		{
			base.InternalRemove(item);
		}

		#endregion
		#region Properties

		/// <summary>
		/// Gets the ColumnFilteringSetting by the column key name.
		/// </summary>
		/// <remarks>
		/// This property returns a <see cref="ColumnFilteringSetting"/> object.
		/// </remarks>
		public ColumnFilteringSetting this[string columnKey]
		{
			get
			{
				// Returns null when the item under the key is not a ColumnFilteringSetting.
				return base[columnKey] as ColumnFilteringSetting;
			}
		}
		/// <summary>
		/// Gets the ColumnFilteringSetting by its index of the collection.
		/// </summary>
		/// <remarks>
		/// This property returns a <see cref="ColumnFilteringSetting"/> object.
		/// </remarks>
		public ColumnFilteringSetting this[int index]
		{
			get
			{
				// The cast throws if the item at the index is of another setting type.
				return ((ColumnFilteringSetting)this.List[index]);
			}
			set
			{
				this.List[index] = value;
			}
		}

		#endregion
	}
}
