#region Namespaces

using System;
using System.Web;
using System.Web.UI;
using Infragistics.Web.UI.Framework;

#endregion // Namespaces
namespace Infragistics.Web.UI.NavigationControls
{
	/// <summary>
	/// A custom collection of items in a menu.
	/// </summary>
	public class DataMenuItemCollection : NavItemCollection
	{
		/// <summary>
		/// Null when the collection is not attached to a WebDataMenu.
		/// </summary>
		internal WebDataMenu DataMenu { get { return this.NavControl as WebDataMenu; } }
			
			#region Public Methods

			#region Add
		/// <summary>
		/// Creates a new item and adds it to the collection.
		/// </summary>
		/// <param name="text">The text of the new item.</param>
		/// <returns>The new item.</returns>
		public DataMenuItem Add( string text )
		{
			// The item is added before its text is set. Add(item) has already assigned NavControl
			// from this collection.
			DataMenuItem item = ( DataMenuItem )this.CreateItem();
			this.Add( item );
			item.Text = text;
			item.NavControl = DataMenu;
			return item;
		}

		/// <summary>
		/// Creates a new item and adds it to the collection.
		/// </summary>
		/// <param name="text">The text of the new item.</param>
		/// <param name="key">The key of the new item.</param>
		/// <returns>The new item.</returns>
		public DataMenuItem Add( string text, string key )
		{
			// Add(item) has already assigned NavControl, so only text and key are set here.
			DataMenuItem item = ( DataMenuItem )this.CreateItem();
			this.Add( item );
			item.Text = text;
			item.Key = key;
			return item;
		}
		#endregion //Add

			#region AddItem

		/// <summary>
		/// Add item to the collection.
		/// </summary>
		/// <param name="item">The item to add.</param>
		public void Add( DataMenuItem item )
		{
            // A null item is ignored silently rather than added.
            if (item == null)
                return;
		    
            item.NavControl = DataMenu;
			// Assigning Selected back to itself runs its setter now that NavControl is set. A
			// preselected item then becomes the menu's SelectedItem.
			item.Selected	= item.Selected;
			base.InternalAdd( item );
            
            // References are rewired only while view state is tracked. Before that the item keeps
            // its own ControlMain and owner.
            if (((IStateManager)this).IsTrackingViewState)
            {
                InitializeReferences(item);
            }
		}


		/// <summary>
		/// Creates a new Item for this control.
		/// </summary>
		/// <returns>The new item.</returns>
		protected internal override HierarchicalUIObject CreateItem()
		{
			// A detached collection has no control to create items through, so it falls back to a
			// plain DataMenuItem.
			if ( this.ControlMain == null )
				return new DataMenuItem();
			else
				return  base.CreateItem();
		}

		/// <summary>
		/// Re-Initialize all references in this subtree to the root component
		/// </summary>
		internal void InitializeReferences( DataMenuItem item )
		{
			// ControlMain and owner are set for this item first, then the same is done for each
			// child against its parent's collection.
			item.ControlMain = this.ControlMain;
            item.Owner = this;

			if (item.HasChildren)
				((DataMenuItemCollection)item.Items).ControlMain = this.ControlMain;

            // Reading Items may create an empty collection for a detached item, in which case the
            // loop does nothing.
            foreach (DataMenuItem child in item.Items)
			{
				((DataMenuItemCollection)item.Items).InitializeReferences( child );
			}
		}
					#endregion //AddItem

			#region AddRange
		/// <summary>
		/// Allows you to add a collection of items to the items collection
		/// </summary>
		/// <param name="items">The items to add</param>
		public void AddRange( DataMenuItem[] items )
		{
			// A null array is ignored. Null elements are skipped by Add(item).
			if ( items != null )
			{
                foreach (DataMenuItem item in items)
                {
                    this.Add(item);
                }
			}
		}
			#endregion

			#region Insert
		/// <summary>
		/// Inserts an item at the specified index.
		/// </summary>
		/// <param name="index">The position to insert at.</param>
		/// <param name="item">The item to insert.</param>
		public void Insert( int index, DataMenuItem item )
		{
            // Unlike Add, this does not assign NavControl, sync Selected or rewire references.
            base.InternalInsert( index, item );
		}
			#endregion //Insert

			

			#region Move
		/// <summary>
		/// Moves an item to the specified position in the items collection.
		/// </summary>
		/// <param name="item">The item to move.</param>
		/// <param name="index">The new position.</param>
		public void Move( DataMenuItem item, int index )
		{
            base.InternalMove( item, index );
		}
			#endregion //Move

			#region IndexOf
		/// <summary>
		/// Determines a the index of the item in the collection
		/// </summary>
		/// <param name="item">The item to look for.</param>
		/// <returns>The index of the item.</returns>
		public int IndexOf( DataMenuItem item )
		{
			return base.IndexOf( item );
		}
			#endregion//IndexOf

			#region Contains
		/// <summary>
		///  Determines whether the item is contained in the collection.
		/// </summary>
		/// <param name="item">The item to look for.</param>
		/// <returns>true if the item is in the collection; otherwise false.</returns>
		public bool Contains( DataMenuItem item )
		{
			return base.Contains( item );
		}
			#endregion //Contains

			#region Remove
		/// <summary>
		/// Removes the item from the collection
		/// </summary>
		/// <param name="item">The item to remove.</param>
		public void Remove( DataMenuItem item )
		{
			 
            // If the removed item is the menu's selection, the selection is cleared first so it
            // does not point at an item outside the menu.
            if (this.DataMenu != null && this.DataMenu.SelectedItem == item)
                this.DataMenu.SelectedItem = null;

			base.InternalRemove( item );
		} //Remove
			#endregion //Remove
	

		#endregion //Public Methods

			#region Public Properties

				#region Indexer
		/// <summary>
		/// Returns the item at the specified index
		/// </summary>
		public DataMenuItem this[ int index ]
		{
			get
			{
				// Throws if the stored object is not a DataMenuItem.
				return ( DataMenuItem )base[ index ]; 
			}
			set
			{
				base[ index ] = value;
			}
		} //Item
				#endregion //Indexer

			#endregion // Properties

			#region FindDataMenuItemByText

		/// <summary>
		/// Walks the nodes visible nodes looking for a match on the text of each node.
		/// </summary>
		/// <param name="text">The text to seek for</param>
		/// <returns>The item, or null</returns>
		public DataMenuItem FindDataMenuItemByText( string text )
		{
			// A null result from the search passes through the cast as null.
			return ( DataMenuItem ) FindNavItemByText(text);
		}
			#endregion //FindDataMenuItemByText

			#region FindDataMenuItemByValue

		/// <summary>
		/// Walks the nodes visible nodes looking for a match on the value of each node.
		/// </summary>
		/// <param name="value">The value to seek for</param>
		/// <returns>The item, or null</returns>
		public DataMenuItem FindDataMenuItemByValue( string value )
		{
			return  (DataMenuItem) FindNavItemByValue(value);
		}
				#endregion //FindDataMenuItemByValue

			#region FindDataMenuItemByKey

		/// <summary>
		/// Walks the nodes visible nodes looking for a match on the Key of each node.
		/// </summary>
		/// <param name="key">The key to seek for</param>
		/// <returns>The item, or null</returns>
		public DataMenuItem FindDataMenuItemByKey( string key )
		{
			return  (DataMenuItem) FindNavItemByKey(key);
		}
				#endregion //FindDataMenuItemByKey
	}
}
