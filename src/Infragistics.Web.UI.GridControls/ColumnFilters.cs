using System;
using Infragistics.Web.UI.GridControls;
using System.Web.UI;
using Infragistics.Web.UI;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.GridControls
{
	/// <summary>
	/// The collection of ColumnFilter
	/// </summary>
	public class ColumnFilters : ObjectCollection
	{
		#region Private Members
		private IBand _band;
		private WebDataGrid _grid;
		/// <summary>
		/// When true, each column key appears at most once; Add and Insert replace an existing
		/// filter with the same key.
		/// </summary>
		private bool _ensureUniqueKey = true;
		#endregion

        #region Constructor
        /// <summary>
		/// Initializes a new instance of <see cref="ColumnFilters"/> class.
        /// </summary>
		public ColumnFilters(WebDataGrid grid)
		{
			this._grid = grid;
        }

		/// <summary>
		/// Initializes a new instance of <see cref="ColumnFilters"/> class.
		/// </summary>
		public ColumnFilters(WebDataGrid grid, bool ensureUniqueKey)
		{
			this._grid = grid;
			this._ensureUniqueKey = ensureUniqueKey;
		}
		#endregion

		#region Overrides
		/// <summary>
		/// Creates the collection object.
		/// </summary>
		/// <param name="objectType">Type of the object.</param>
		/// <returns>A new <see cref="ColumnFilter"/>.</returns>
		protected internal override ICollectionObject CreateCollectionObject(string objectType)
		{
			// objectType is ignored; every created item is a ColumnFilter bound to this
			// collection's grid.
			return new ColumnFilter(this._grid);
		}
		#endregion

		#region Public
		#region Methods
		#region Add
		/// <summary>
		/// Adds a ColumnFilter to the collection.
		/// </summary>
		/// <param name="item">The ColumnFilter to add to the collection.</param>
		public void Add(ColumnFilter item)
		{

			// The old filter is removed, and the new one goes at the end rather than taking the
			// old one's place.
			if (this._ensureUniqueKey)
			{
				DeleteColumnFilterIfExists(item);
			}

			this.InternalAdd(item);

			// Changes are marked dirty only while view state is tracked, so adds made before
			// tracking starts are not recorded.
			if (((IStateManager)this).IsTrackingViewState)
				this.SetDirty();
        }
		#endregion Add
		#region IndexOf
		/// <summary>
		/// Returns the index in the collection of the ColumnFilter.
		/// </summary>
		/// <param name="item">The ColumnFilter to look for in the collection.</param>
		/// <returns>An Integer representing the index of the ColumnFilter.</returns>
		public int IndexOf(ColumnFilter item)
		{
			return base.IndexOf(item);
		}
		#endregion IndexOf

		#region GetFilter
		/// <summary>
		/// Returns the <see cref="ColumnFilter"/> object corresponding to the column key provided.
		/// </summary>
		/// <param name="key">The key of the column to get the ColumnFilter for.</param>
		/// <returns>A <see cref="ColumnFilter"/> object representing the key provided.</returns>
		public ColumnFilter GetFilter(string key)
		{
			// Returns the first filter with an ordinal key match, or null. A null key matches a
			// filter whose ColumnKey is null.
			foreach (ColumnFilter filter in this.List)
				if (String.Equals(filter.ColumnKey, key))
					return filter;
			return null;
		}

		#endregion //GetFilter
		#region Insert
		/// <summary>
		/// Inserts a ColumnFilter into the collection.
		/// </summary>
		/// <param name="index">The index of where the ColumnFilter should be placed in the collection.</param>
		/// <param name="item">The ColumnFilter to insert into the collection.</param>
		public void Insert(int index, ColumnFilter item)
		{
			// The old filter is removed before inserting, so the index applies to the list after
			// that removal.
			if (this._ensureUniqueKey)
			{
				DeleteColumnFilterIfExists(item);
			}

            base.InternalInsert(index, item);
		}
		#endregion Insert
		#region Contains
		/// <summary>
		/// Returns True if the collection contains the specified ColumnFilter.
		/// </summary>
		/// <param name="item">The ColumnFilter to look for in the collection.</param>
		/// <returns>A boolean value indicating the presence of the ColumnFilter.</returns>
		public bool Contains(ColumnFilter item)
		{
			return base.Contains(item);
		}
		#endregion Contains
		#region Contains
		/// <summary>
		/// Returns True if the collection contains a ColumnFilter for the specified column key.
		/// </summary>
		/// <param name="key">The column key to look for in the collection.</param>
		/// <returns>A boolean value indicating the presence of the ColumnFilter.</returns>
		public bool Contains(string key)
		{
			// Uses the same matching as GetFilter.
			foreach (ColumnFilter filter in this.List)
				if (String.Equals(filter.ColumnKey, key))
					return true;
			return false;
		}
		#endregion Contains

		#region Remove
		/// <summary>
		/// Removes the specified ColumnFilter from the collection.
		/// </summary>
		/// <param name="item">The ColumnFilter to remove from the collection.</param>
		public void Remove(ColumnFilter item)
		{
			base.InternalRemove(item);
		}
		#endregion Remove 
		#endregion
		#region Properties
		#region Item
		/// <summary>
		/// Returns the ColumnFilter at the specified index of the collection.
		/// </summary>
		/// <param name="index">The location in the collection to get the ColumnFilter.</param>
		/// <returns>The <see cref="ColumnFilter"/> at the specified location.</returns>
		public ColumnFilter this[int index]
		{
			get
			{
                return ((ColumnFilter)this.List[index]);
            }
			set
			{
				// Assigning through the indexer skips the unique-key check.
				this.List[index] = value;
			}
		}

		/// <summary>
		/// Gets the <see cref="ColumnFilter"/> object corresponding to the column key provided.
		/// </summary>
		/// <value>The value is a <see cref="ColumnFilter"/> object </value>
		public ColumnFilter this[string columnKey]
		{
			get
			{
				// Null when no filter exists for the key.
				return this.GetFilter(columnKey);
			}
		}
		#endregion Item
		#endregion
		#endregion Public

		#region Internal
		#region Properties
		#region Grid
		protected internal WebDataGrid Grid
		{
			get
			{
				return this._grid;
			}
			set
			{
				this._grid = value;
			}
        }
		#endregion Grid
		#region Band

		/// <summary>
		/// Gets/sets the band
		/// </summary>
		protected internal IBand Band
		{
			get
			{
				return this._band;
			}
			set
			{
				this._band = value;
			}
		}
        #endregion
		#endregion Properties
		#endregion Internal

		#region Private

		#region Methods

		#region DeleteColumnFilterIfExists
		private void DeleteColumnFilterIfExists(ColumnFilter item)
		{
			// item must not be null; its ColumnKey is read directly.
			ColumnFilter cfExisting = this.GetFilter(item.ColumnKey);
			if (cfExisting != null)
				this.Remove(cfExisting);
        }
		#endregion DeleteColumnFilterIfExists
		#endregion //Methods

		#endregion Private
	}
}
