using System;
using Infragistics.Web.UI.Framework;


namespace Infragistics.Web.UI.ListControls
{
	#region ListItemCollection
	/// <summary>
	/// Represents a collection of ListItem objects.
	/// </summary>
	public class ListItemCollection : Infragistics.Web.UI.Framework.ObjectCollection, System.Web.UI.IStateManager
	{
        #region Listcontrol Property

        /// <summary>
		/// Returns a reference to the owner ListControl instance.
		/// </summary>
		protected internal virtual ListControl ListControl
		{
			get
			{
				// The "as" cast yields null when the owner is not a ListControl. CreateItem would
				// then throw a NullReferenceException.
				return this.ControlMain as ListControl;
			}
		}
        #endregion Listcontrol Property

        #region Create collection object

        /// <summary>
		/// Creates a new collection object instance for the owner.
		/// </summary>
		/// <param name="objectType">The type of the object to create.</param>
		/// <returns>the newly created collection object.</returns>
		protected internal override ICollectionObject CreateCollectionObject( string objectType )
		{
			// objectType is ignored. Every object this collection creates, including ones rebuilt
			// from state, comes from the owner's CreateItem.
			return this.CreateItem( );
		}
        #endregion //Create collection object

        #region CreateItem

        /// <summary>
		/// Creates a new item instance through the owner ListControl.
		/// </summary>
		protected internal ListItem CreateItem( )
		{
			// If the owner's item is not a ListItem, the "as" cast yields null, and Add or Insert
			// would store null.
			ListItem item = this.ListControl.CreateItem( ) as ListItem;
			return item;
        }
        #endregion //CreateItem

        #region Add

        /// <summary>
		/// Creates a new item and adds it to the collection.
		/// </summary>
		protected internal ListItem Add( )
		{
			ListItem item = this.CreateItem( );
			this.InternalAdd( item );
            return item;
        }
        #endregion //Add

        #region Move
        /// <summary>
        /// Returns the same item it was given, so the call can be chained. The actual repositioning
        /// is done by InternalMove.
        /// </summary>
        protected internal ListItem Move(ListItem item, int index)
        {
            InternalMove( item, index );

            return item;
        }
        #endregion //Move

        #region Insert
        protected internal ListItem Insert( int index )
		{
			ListItem item = this.CreateItem( );
            this.InternalInsert( index, item );
			return item;
        }
        #endregion //Insert

        #region Remove

        public void Remove( ListItem item )
		{
			// An item not in the collection gives an IndexOf of -1, which is passed straight to
			// RemoveAt.
			this.RemoveAt( this.IndexOf( item ) );
        }
        #endregion //Remove

        #region OnInsertComplete
        protected override void OnInsertComplete( int index, object insertedItem )
		{
            // Base bookkeeping runs first. Owner is set only on ListItem instances; other objects
            // are stored without an owner.
            base.OnInsertComplete( index, insertedItem );
			ListItem newItem = insertedItem as ListItem;
			if ( newItem != null )
			{
				newItem.Owner = this;
			}
		}

        #endregion //OnInsertComplete

        #region Index related

        public void RemoveAt( int index )
		{
            base.RemoveAt(index);
        }

        public ListItem this[ int index ]
		{
			get
			{
				// An index at or past Count returns null instead of throwing: with 3 items,
				// this[3] is null. A negative index is not caught here and goes to the underlying
				// list.
				if (index < this.List.Count)
				{
					return (ListItem)this.List[ index ];
				}
				return null;
			}
			set
			{
                this.List[index] = value;
            }
		}
        #endregion //Index related
    }
    #endregion //ListItemCollection

    #region DropDownItemCollection
    /// <summary>
	/// Represents a collection of DropDownItem objects.
	/// </summary>
	public class DropDownItemCollection : ListItemCollection
	{
        #region Add

        /// <summary>
		/// Adds a DropDownItem to the collection.
		/// </summary>
		/// <param name="item">The DropDownItem to add.</param>
		public void Add( DropDownItem item )
		{
			this.InternalAdd( item );
            // The item is marked dirty only once view state tracking has begun. Items added before
            // tracking are not flagged. Within this class, only Add calls SetDirty.
            if (( (System.Web.UI.IStateManager)this ).IsTrackingViewState)
            {
				this.SetDirty();
            }
        }
        #endregion //Add

        #region IndexOf
        /// <summary>
		/// Gets the zero-based index of a DropDownItem instance within a collection.
		/// </summary>
		/// <param name="item">The DropDownItem instance to locate.</param>
		/// <returns>The zero-based index of item within the collection, if found; otherwise, -1.</returns>
		public int IndexOf( DropDownItem item )
		{
			return base.IndexOf( item );
        }
        #endregion //IndexOf

        #region Insert
        /// <summary>
		/// Inserts a DropDownItem instance to a collection at a specific location.
		/// </summary>
		/// <param name="index">Location in the collection to insert item.</param>
		/// <param name="item">DropDownItem instance to locate.</param>
		public void Insert(int index, DropDownItem item)
		{
            this.InternalInsert(index, item);
        }
        #endregion //Insert

        #region Contains
        /// <summary>
		/// Returns a value determining whether or not the specified item is contained in the collection.
		/// </summary>
		/// <param name="item">The DropDownItem instance to check for.</param>
		/// <returns>A boolean value determining whether or not the specified DropDownItem instance is contained in the collection.</returns>
		public bool Contains( DropDownItem item )
		{
			return base.Contains( item );
        }
        #endregion //Contains

        #region Remove

        /// <summary>
		/// Removes a DropDownItem instance from the collection.
		/// </summary>
		/// <param name="item">DropDownItem instance to remove.</param>
		public void Remove( DropDownItem item )
		{
            this.InternalRemove( item );
        }
        #endregion //Remove

        #region FindItemByValue
        /// <summary>
		/// Returns the first item with the specified value.
		/// </summary>
		/// <param name="value">The value to search for.</param>
		/// <returns>The first DropDownItem whose value matches the specified value. If not found, null is returned.</returns>
		public DropDownItem FindItemByValue( string value )
		{
			for ( int i = 0; i < this.Count; i++ )
			{
				// Matching ignores case under the invariant culture, so "ABC" finds an item whose
				// Value is "abc". The first match wins. Every item scanned before a match needs a
				// non-null Value.
				if ( this[ i ].Value.Equals( value, StringComparison.InvariantCultureIgnoreCase ) )
				{
					return this[ i ]; 
				}
			}
			return null;
        }
        #endregion //FindItemByValue

        #region Index related

        public new DropDownItem this[ int index ]
		{
			get
			{
				// An out-of-range index gives null, which passes through the cast. A stored
				// ListItem that is not a DropDownItem makes the cast throw InvalidCastException.
				return (DropDownItem)base[ index ];
			}
			set
			{
				base[ index ] = value;
			}
		}
        #endregion
    }
	#endregion //DropDownItemCollection

}
