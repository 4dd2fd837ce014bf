using System.Web.UI;
using System.ComponentModel;
using System.Web.UI.WebControls;
using Infragistics.Web.UI.Framework.Collections;

namespace Infragistics.Web.UI.NavigationControls
{
    /// <summary>
    /// A collection of ExplorerBarItem objects.
    /// </summary>
    public class ExplorerBarItemCollection : ExplorerBarItemBaseCollection
    {
		/// <summary>
		/// Initializes a new instance of the ExplorerBarItemCollection class.
		/// </summary>
		/// <param name="owner" type="ExplorerBarItemBase">The object that created that collection.</param>
		public ExplorerBarItemCollection(ExplorerBarItemBase owner)
			: base()
		{
			// Kept in the base field, and the typed Owner property below casts it back.
			_owner = owner;
		}

        #region Properties
        #region Owner
        /// <summary>
		/// Gets the object that created this collection.
        /// </summary>
        [Browsable(false)]
        public new ExplorerBarItemBase Owner
        {
			// The constructor only accepts an ExplorerBarItemBase, so this is null only when null
			// was passed in.
			get { return _owner as ExplorerBarItemBase; }
        }
        #endregion //Owner

        #region Indexer
        /// <summary>
        /// Gets/sets a ExplorerBarItem by its index in the collection.
        /// </summary>
        public new ExplorerBarItem this[int index]
        {
            // Throws InvalidCastException if an element is not an ExplorerBarItem.
            get { return (ExplorerBarItem)base[index]; }
            set { base[index] = value; }
        }
        #endregion //Indexer
		#endregion //Properties

		#region Methods

		#region Public Methods

		#region Add
		/// <summary>
		/// Adds an item to the group collection
		/// </summary>
		public void Add(ExplorerBarItem item)
		{
			// Attaches the item's tree node to the owner's node before adding the item, keeping
			// the tree and this collection parallel. A null owner throws here, before the
			// collection changes.
			Owner.TreeNode.Nodes.Add(item.TreeNode);
			base.Add(item);
		}

		/// <summary>
		/// Adds an item in the collection and returns it.
		/// </summary>
		/// <param name="text">The text to display</param>
		/// <returns>the Item added.</returns>
		public new ExplorerBarItem Add(string text)
		{
			ExplorerBarItem retVal = new ExplorerBarItem(text);
			// Routed through Add(ExplorerBarItem) so the new item's tree node is attached too.
			this.Add(retVal);

			return retVal;
		}

		/// <summary>
		/// Adds an item in the collection and returns it.
		/// </summary>
		/// <param name="text">The text to display</param>
		/// <param name="value">The value associated with this item.</param>
		/// <returns>The item added</returns>
		public new ExplorerBarItem Add(string text, string value)
		{
			ExplorerBarItem retVal = new ExplorerBarItem(text, value);
			this.Add(retVal);

			return retVal;
		}

		/// <summary>
		/// Adds an item in the collection and returns it.
		/// </summary>
		/// <param name="text">The text to display</param>
		/// <param name="value">The value associated with this item.</param>
		/// <param name="navigateUrl">Navigate url</param>
		/// <param name="imageUrl">The url of the image.</param>
		/// <returns>The item added</returns>
		public new ExplorerBarItem Add(string text, string value, string navigateUrl, string imageUrl)
		{
			ExplorerBarItem retVal = new ExplorerBarItem(text, value, navigateUrl, imageUrl);
			this.Add(retVal);

			return retVal;
		}

		#endregion //Add

		#region Remove

		/// <summary>
		/// Removes the specified ExplorerBarItem from the collection.
		/// </summary>
		/// <param name="item">The ExplorerBarItem to remove</param>
		/// <returns>Whether the item was removed.</returns>
		public override bool Remove(ExplorerBarItemBase item)
		{
			// The node is detached from the owner's tree whether or not the base removal finds the
			// item.
			Owner.TreeNode.Nodes.Remove(item.TreeNode);
			return base.Remove(item);
		}

		#endregion //Remove

		#endregion //Public Methods

		#region Internal Methods

		/// <summary>
		/// Adds an ExplorerBarItem to this collection but does not add the TreeNode of the item to the Owner's TreeNode. The TreeNode is already added when bound.
		/// </summary>
		/// <param name="item">The ExplorerBarItem to add</param>
		internal void AddOnNodeBound(ExplorerBarItem item)
		{
			// Calling Add here would attach the same tree node to the owner a second time.
			base.Add(item);
		}

		#endregion //Internal Methods
		#endregion //Methods
    }
}
