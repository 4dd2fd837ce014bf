using System;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.Framework.Data;

namespace Infragistics.Web.UI.ListControls
{
	#region ImageItem

	/// <summary>
	/// An image of a <see cref="WebImageViewer"/>.
	/// </summary>
	public class ImageItem : ListItem
	{
		private const int ImageUrlID = 5;
		private const int AltTextID = 6;

		/// <summary>
		/// Gets or sets the url of the image.
		/// </summary>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[Bindable(true)]
		[UrlProperty]
		[LocalizedDescription("LD_ImageItem_P_ImageUrl")]
		public string ImageUrl
		{
			get { return this.GetValue(ImageUrlID, string.Empty); }
			set { this.SetValue(ImageUrlID, value); }
		}

		/// <summary>
		/// Gets or sets the text shown in place of the image.
		/// </summary>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[Bindable(true)]
		[LocalizedDescription("LD_ImageItem_P_AltText")]
		public string AltText
		{
			get { return this.GetValue(AltTextID, string.Empty); }
			set { this.SetValue(AltTextID, value); }
		}

		/// <summary>
		/// Gets the number of positional properties: those of ListItem, ImageUrl and AltText.
		/// </summary>
		protected override int PropCount
		{
			get { return 7; }
		}
	}

	#endregion

	#region ImageItemCollection

	/// <summary>
	/// The images of a <see cref="WebImageViewer"/>.
	/// </summary>
	public class ImageItemCollection : ListItemCollection
	{
		/// <summary>
		/// Gets the image at the index.
		/// </summary>
		public new ImageItem this[int index]
		{
			get { return (ImageItem)base[index]; }
		}

		/// <summary>
		/// Adds the image.
		/// </summary>
		public ImageItem Add(ImageItem item)
		{
			this.InternalAdd(item);
			return item;
		}
	}

	#endregion

	#region ImageItemEventArgs

	/// <summary>
	/// The image of an ItemBound event.
	/// </summary>
	public class ImageItemEventArgs : EventArgs
	{
		private ImageItem _item;

		/// <summary>
		/// Creates the arguments.
		/// </summary>
		public ImageItemEventArgs(ImageItem item)
		{
			_item = item;
		}

		/// <summary>
		/// Gets the image.
		/// </summary>
		public ImageItem Item
		{
			get { return _item; }
		}
	}

	/// <summary>
	/// Handles the ItemBound event of an image viewer.
	/// </summary>
	public delegate void ImageItemEventHandler(object sender, ImageItemEventArgs e);

	#endregion

	#region ImageItemBinding

	/// <summary>
	/// The fields of the data items that the images are bound to.
	/// </summary>
	public class ImageItemBinding : DataBinding
	{
		private const string ImageUrlFieldID = "iv_b1";
		private const string AltTextFieldID = "iv_b2";
		private const string ToolTipFieldID = "iv_b3";

		private PropertyDescriptor _imageUrlDescriptor;
		private PropertyDescriptor _altTextDescriptor;
		private PropertyDescriptor _toolTipDescriptor;

		/// <summary>
		/// Gets or sets the field of the image url; empty binds the data item itself.
		/// </summary>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_P_ImageUrlField")]
		public string ImageUrlField
		{
			get { return this.GetValue(ImageUrlFieldID, string.Empty); }
			set { this.SetValue(ImageUrlFieldID, value); }
		}

		/// <summary>
		/// Gets or sets the field of the alternate text.
		/// </summary>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_P_AltTextField")]
		public string AltTextField
		{
			get { return this.GetValue(AltTextFieldID, string.Empty); }
			set { this.SetValue(AltTextFieldID, value); }
		}

		/// <summary>
		/// Gets or sets the field of the tool tip.
		/// </summary>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_P_ToolTipField")]
		public string ToolTipField
		{
			get { return this.GetValue(ToolTipFieldID, string.Empty); }
			set { this.SetValue(ToolTipFieldID, value); }
		}

		/// <summary>
		/// Finds the fields in the data; a field that is named and missing is an error.
		/// </summary>
		protected override void PreBind(PropertyDescriptorCollection descriptors)
		{
			base.PreBind(descriptors);
			_imageUrlDescriptor = Find(descriptors, this.ImageUrlField);
			_altTextDescriptor = Find(descriptors, this.AltTextField);
			_toolTipDescriptor = Find(descriptors, this.ToolTipField);
		}

		/// <summary>
		/// Copies the fields of the data item to the image.
		/// </summary>
		protected override void BindValue(IDataObject webObject, object value)
		{
			base.BindValue(webObject, value);
			ImageItem item = (ImageItem)webObject;
			item.ImageUrl = _imageUrlDescriptor == null ? Convert.ToString(value) : Convert.ToString(_imageUrlDescriptor.GetValue(value));
			if (_altTextDescriptor != null)
				item.AltText = Convert.ToString(_altTextDescriptor.GetValue(value));
			if (_toolTipDescriptor != null)
				item.ToolTip = Convert.ToString(_toolTipDescriptor.GetValue(value));
		}

		private static PropertyDescriptor Find(PropertyDescriptorCollection descriptors, string field)
		{
			if (field.Length == 0)
				return null;
			PropertyDescriptor descriptor = descriptors == null ? null : descriptors.Find(field, true);
			if (descriptor == null)
				throw new InvalidOperationException(SR.GetString("LE_FieldNotFound", field));
			return descriptor;
		}
	}

	#endregion

	/// <summary>
	/// A strip of images, declared or bound to data, with previous and next buttons; the selected image is posted back.
	/// </summary>
	[ToolboxData("<{0}:WebImageViewer runat=server></{0}:WebImageViewer>")]
	public class WebImageViewer : ListControl
	{
		#region Constants

		internal const int SelectedIndexID = 1;

		private static readonly object ItemBoundEvent = new object();
		private static readonly object SelectedIndexChangedEvent = new object();

		#endregion

		#region Factories

		/// <summary>
		/// Creates the bot of the image viewer.
		/// </summary>
		protected override RunBot CreateRunBot()
		{
			return new ImageViewerBot(this);
		}

		/// <summary>
		/// Creates the renderer of the image viewer.
		/// </summary>
		protected override RendererBase CreateRenderer()
		{
			return new ImageViewerRenderer();
		}

		/// <summary>
		/// Creates the client events of the image viewer.
		/// </summary>
		protected override ClientEventsBase CreateClientEvents()
		{
			return new ImageViewerClientEvents(this, this.IsTrackingViewState);
		}

		/// <summary>
		/// Creates the collection of the images.
		/// </summary>
		protected internal override ObjectCollection CreateItemsCollection(object parent)
		{
			return new ImageItemCollection();
		}

		/// <summary>
		/// Creates an image.
		/// </summary>
		protected internal override CollectionUIObject CreateItem()
		{
			return new ImageItem();
		}

		/// <summary>
		/// Creates the manager that binds the images.
		/// </summary>
		protected override DataBindingManager CreateDataBindingManager(WebControl control)
		{
			return new ImageViewerDataBindingManager(control);
		}

		/// <summary>
		/// Creates the binding of the images.
		/// </summary>
		protected override DataBinding CreateDataBinding()
		{
			return new ImageItemBinding();
		}

		#endregion

		#region Properties

		/// <summary>
		/// Gets the client events of the image viewer.
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[LocalizedDescription("LD_WebImageViewer_P_ClientEvents")]
		public ImageViewerClientEvents ClientEvents
		{
			get { return (ImageViewerClientEvents)this.GetClientEventsObject(); }
		}

		/// <summary>
		/// Gets the images.
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[LocalizedDescription("LD_WebImageViewer_P_Items")]
		public new ImageItemCollection Items
		{
			get { return (ImageItemCollection)base.Items; }
		}

		/// <summary>
		/// Gets the fields the images are bound to.
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[LocalizedDescription("LD_WebImageViewer_P_ImageItemBinding")]
		public ImageItemBinding ImageItemBinding
		{
			get { return (ImageItemBinding)this.ItemBinding; }
		}

		/// <summary>
		/// Gets the settings of the indicator shown while an asynchronous request runs.
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[LocalizedDescription("LD_P_AjaxIndicator")]
		public AjaxIndicator AjaxIndicator
		{
			get { return this.RunBot.AjaxIndicator; }
		}

		/// <summary>
		/// Gets or sets the index of the selected image; -1 for none.
		/// </summary>
		[DefaultValue(-1)]
		[LocalizedDescription("LD_WebImageViewer_P_SelectedIndex")]
		public int SelectedIndex
		{
			get { return this.RunBot.GetValue(SelectedIndexID, -1); }
			set
			{
				if (value < -1)
					throw new ArgumentOutOfRangeException("value");
				this.RunBot.SetValue(SelectedIndexID, value);
			}
		}

		/// <summary>
		/// Gets the selected image, or null.
		/// </summary>
		[Browsable(false)]
		public ImageItem SelectedItem
		{
			get
			{
				int index = this.SelectedIndex;
				return index >= 0 && index < this.Items.Count ? this.Items[index] : null;
			}
		}

		/// <summary>
		/// Gets whether SelectedIndexChanged has a handler, so the client posts back when an image is selected.
		/// </summary>
		internal bool HasSelectedIndexChanged
		{
			get { return this.Events[SelectedIndexChangedEvent] != null; }
		}

		#endregion

		#region Events

		/// <summary>
		/// Occurs for each image made from a data item.
		/// </summary>
		[LocalizedDescription("LD_WebImageViewer_E_ItemBound")]
		public event ImageItemEventHandler ItemBound
		{
			add { this.Events.AddHandler(ItemBoundEvent, value); }
			remove { this.Events.RemoveHandler(ItemBoundEvent, value); }
		}

		/// <summary>
		/// Occurs when a posted selection differs from the selection before.
		/// </summary>
		[LocalizedDescription("LD_WebImageViewer_E_SelectedIndexChanged")]
		public event EventHandler SelectedIndexChanged
		{
			add { this.Events.AddHandler(SelectedIndexChangedEvent, value); }
			remove { this.Events.RemoveHandler(SelectedIndexChangedEvent, value); }
		}

		/// <summary>
		/// Raises ItemBound.
		/// </summary>
		protected internal override void OnItemBound(EventArgs e)
		{
			ImageItemEventHandler handler = (ImageItemEventHandler)this.Events[ItemBoundEvent];
			if (handler != null)
				handler(this, (ImageItemEventArgs)e);
		}

		/// <summary>
		/// Raises SelectedIndexChanged.
		/// </summary>
		protected internal virtual void OnSelectedIndexChanged(EventArgs e)
		{
			EventHandler handler = (EventHandler)this.Events[SelectedIndexChangedEvent];
			if (handler != null)
				handler(this, e);
		}

		#endregion

		#region Binding manager calls

		/// <summary>
		/// Creates an image for the binding manager.
		/// </summary>
		internal CollectionUIObject CallCreateItem()
		{
			return this.CreateItem();
		}

		/// <summary>
		/// Raises ItemBound for the binding manager.
		/// </summary>
		internal void CallOnItemBound(ImageItemEventArgs e)
		{
			this.OnItemBound(e);
		}

		#endregion
	}
}
