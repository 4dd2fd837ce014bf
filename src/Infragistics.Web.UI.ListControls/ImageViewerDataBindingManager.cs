using System.Collections;
using System.Web.UI.WebControls;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.Framework.Data;
namespace Infragistics.Web.UI.ListControls
{
	/// <summary>
	/// Manages data binding for Images when WebImageViewer.DataSource is set.
	/// </summary>
    public class ImageViewerDataBindingManager : Infragistics.Web.UI.Framework.Data.DataBindingManager
	{
		#region Members

		/// <summary>
		/// The control given to the constructor must be a WebImageViewer. The `as` cast leaves this
		/// null otherwise, and every override below dereferences it.
		/// </summary>
		private WebImageViewer	_imageViewer;

		#endregion //Members

        /// <summary>
        /// Initializes a new instance of the ImageViewerDataBindingManager class.
        /// </summary>
        /// <param name="control">The owner control to be associated to this instance of the manager.</param>
        public ImageViewerDataBindingManager( WebControl control ) 
            : base( control )
		{
			_imageViewer = control as WebImageViewer;
		}

        /// <summary>
        /// Creates and returns instance of the Collection class.
        /// </summary>
        /// <param name="parent">The parent IDataObject that the collection will be associated with.</param>
        /// <returns>A 'Collection' class instance.</returns>
		protected internal override IList CreateCollection( IDataObject parent )
		{
			// The parent is ignored. The viewer's own Items collection is returned, so bound items
			// land directly in the control.
			return _imageViewer.Items;
		}

        /// <summary>
        /// Creates and returns instance of the WebObject class.
        /// </summary>
        /// <param name="collection">The IList based Collection that the newly instantiated WebObject instance will be added to.</param>
        /// <returns>A 'WebObject' class instance.</returns>
		protected internal override IDataObject CreateWebObject( IList collection )
		{
		    // The viewer creates the item, so any item type it chooses is used for bound data.
		    Infragistics.Web.UI.Framework.CollectionUIObject result = _imageViewer.CallCreateItem();

            // The collection must be an ImageItemCollection, such as the one CreateCollection
            // returns. Otherwise imageItems is null.
            ImageItemCollection imageItems = collection as ImageItemCollection;
            // The item is added here, so callers receive it already in the collection.
            imageItems.Add(result as ImageItem);
		    
			return result;
		}

		/// <summary>
		/// Gets called on an individual IDataObject WebObject instance when it has been bound to it's backing data item.
		/// </summary>
		/// <param name="dataObject">The target dataObject for the item bound event.</param>
		protected internal override void OnItemBound( IDataObject dataObject )
		{
		    // Raises the viewer's item-bound notification with the bound item wrapped in
		    // ImageItemEventArgs.
		    _imageViewer.CallOnItemBound( new ImageItemEventArgs( dataObject as ImageItem ) );
		}

		/// <summary>
		/// Returns the default 'DataBinding' property instance.
		/// </summary>
		public override DataBinding GetDefaultBinding()
		{
			// Binding settings come from the viewer's ImageItemBinding, so changing that property
			// changes how every item is bound.
			return _imageViewer.ImageItemBinding;
		}
	}
}
