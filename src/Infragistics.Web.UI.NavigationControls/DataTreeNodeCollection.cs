using System;
using System.Web.UI;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.Framework.Transactions;

namespace Infragistics.Web.UI.NavigationControls
{
	/// <summary>
	/// Child nodes of a WebDataTree, either at the root or under a node.
	/// </summary>
	public class DataTreeNodeCollection : NavItemCollection
	{
		internal WebDataTree DataTree
		{
			get
			{
				return this.NavControl as WebDataTree;
			}
		}

        /// <summary>
        /// Creates a new data tree node with the given text and adds it to this collection.
        /// </summary>
        /// <param name="text"></param>
        public DataTreeNode Add(string text)
        {
            DataTreeNode item = (DataTreeNode)this.CreateItem();
            this.Add(item);
            // Text is assigned after the node has joined this collection.
            item.Text = text;
            return item;
        }

        /// <summary>
        /// Creates a new data tree node and adds it to this collection.
        /// </summary>
        /// <param name="text"></param>
        /// <param name="key"></param>
        public DataTreeNode Add(string text, string key)
        {
            DataTreeNode item = (DataTreeNode)this.CreateItem();
            this.Add(item);
            item.Text = text;
            item.Key = key;
            return item;
        }

        /// <summary>
        /// Adds a new DataTreeNode object to this collection.
        /// </summary>
        public void Add(DataTreeNode item)
        {
            base.InternalAdd(item);
            // References are set here only while view state is tracked.
            if (((IStateManager)this).IsTrackingViewState)
            {
                this.InitializeReferences(item);
            }
        }

        protected internal override HierarchicalUIObject CreateItem()
        {
            // It is used also to for trackingCollection.  It is going to be null. 
            if (this.ControlMain == null)
            {
                return new DataTreeNode();
            }

            return base.CreateItem();
        }

        /// <summary>
        /// Recursively points a node and all its descendants at this collection's control. When the
        /// child collection journals, a "c" record at -1 precedes one "t" record per child index.
        /// </summary>
        internal void InitializeReferences(DataTreeNode node )
		{
			node.ControlMain = this.ControlMain;
			node.Owner = this;

			if ( node.HasChildren )
			{
				node.Nodes.ControlMain = this.ControlMain;
				
				if ( node.Nodes._trackingJournal )
					node.Nodes.ViewStateJournal.AddRecord( -1, "c", null );

				foreach ( DataTreeNode child in node.Nodes )
				{
					node.Nodes.InitializeReferences( child );

					if ( node.Nodes._trackingJournal ) 
					{
						node.Nodes.ViewStateJournal.AddRecord( child.Index, "t", child );
					}
				}
			}
		}

        /// <summary>
        /// Adds an array of new data tree node objects to this collection.
        /// </summary>
        /// <param name="items"></param>
		public void AddRange(DataTreeNode[] items)
		{
			// A null array is ignored. Items go through Add in order, so each one gets the same
			// reference handling.
			if ( items == null )
				return;
			
			foreach ( DataTreeNode item in items )
				this.Add( item );
		}

        /// <summary>
        /// Inserts a data tree node at the given index (zero-based) into the collection. Indexes of nodes following it are increased by one.
        /// </summary>
        /// <param name="index"></param>
        /// <param name="item"></param>
		public void Insert(int index, DataTreeNode item )
		{
			// Unlike Add, this does not call InitializeReferences.
			base.InternalInsert( index, item );
		}

        /// <summary>
        /// Moves a data tree node to the given index in the collection. Attempting to move a node to an index beyond the bounds of the collection will result in an Exception being thrown.
        /// </summary>
        /// <param name="item"></param>
        /// <param name="index"></param>
        public void Move(DataTreeNode item, int index)
        {
            InternalMove(item, index);
        }

        /// <summary>
        /// Finds the index of the given data tree node in the collection. If the item is not found, -1 is returned.
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public int IndexOf(DataTreeNode item)
        {
            return base.IndexOf(item);
        }

        /// <summary>
        /// Checks if the given item exists inside this collection.
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public bool Contains(DataTreeNode item)
        {
            if (item == null)
            {
                // Null is never contained.
                return false;
            }

            return base.Contains(item);
        }

        /// <summary>
        /// Removes the given item from the collection.
        /// </summary>
        /// <param name="item"></param>
        public void Remove(DataTreeNode item)
        {
            // Null is ignored rather than passed on.
            if ( item != null )
                base.InternalRemove(item);
        }

        /// <summary>
        /// Returns the data tree node at the given index in the collection. Index is zero-based.
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public new DataTreeNode this[int index]
        {
            get
            {
                return (DataTreeNode)base[index];
            }

            set
            {
                base[index] = value;
            }
        }

		public DataTreeNode FindNodeByText( string text )
		{
			return (DataTreeNode)this.FindNavItemByText( text );
		}

		public DataTreeNode FindNodeByValue( string value )
		{
			return (DataTreeNode)this.FindNavItemByValue( value );
		}
		public DataTreeNode FindNodeByKey( string key )
		{
			return (DataTreeNode)this.FindNavItemByKey( key );
		}

    }
}
