using System;
using System.Collections;
using System.Globalization;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.Web.UI.Framework.Data;

namespace Infragistics.Web.UI.Framework
{
	/// <summary>
	/// A framework object that shows in a control: it has client flags, a template and the control that owns it.
	/// </summary>
	public class UIObject : ObjectBase
	{
		#region Members

		private WebControl _controlMain;
		private ITemplate _template;
		private TemplateContainer _templateContainer;

		#endregion

		#region Constructors

		/// <summary>
		/// Creates the object.
		/// </summary>
		public UIObject()
		{
		}

		/// <summary>
		/// Creates the object, tracking view state at once when asked.
		/// </summary>
		public UIObject(bool trackViewState) : base(trackViewState)
		{
		}

		#endregion

		#region Properties

		/// <summary>
		/// Gets or sets the control that owns the object.
		/// </summary>
		public WebControl ControlMain
		{
			get { return _controlMain; }
			set { _controlMain = value; }
		}

		/// <summary>
		/// Gets or sets the template of the object.
		/// </summary>
		public ITemplate Template
		{
			get { return _template; }
			set { _template = value; }
		}

		/// <summary>
		/// Gets whether the object has a template.
		/// </summary>
		public bool HasTemplate
		{
			get { return _template != null; }
		}

		/// <summary>
		/// Gets the container the template was instantiated in.
		/// </summary>
		public TemplateContainer TemplateContainer
		{
			get { return _templateContainer; }
			internal set { _templateContainer = value; }
		}

		#endregion

		#region Methods

		/// <summary>
		/// Removes the instantiated template from the control.
		/// </summary>
		protected internal void ClearTemplate()
		{
			if (_templateContainer != null && _templateContainer.Parent != null)
				_templateContainer.Parent.Controls.Remove(_templateContainer);
			_templateContainer = null;
		}

		#endregion
	}

	/// <summary>
	/// An item of an ObjectCollection that shows in a control and can be made by data binding.
	/// </summary>
	public class CollectionUIObject : UIObject, ICollectionObject, IDataObject
	{
		#region Members

		private ObjectCollection _owner;

		#endregion

		#region Constructors

		/// <summary>
		/// Creates the item.
		/// </summary>
		public CollectionUIObject()
		{
		}

		#endregion

		#region Properties

		/// <summary>
		/// Gets or sets the collection that holds the item.
		/// </summary>
		public ObjectCollection Owner
		{
			get { return _owner; }
			set { _owner = value; }
		}

		/// <summary>
		/// Gets the index of the item in its collection.
		/// </summary>
		public int Index
		{
			get { return _owner == null ? -1 : _owner.IndexOf(this); }
		}

		/// <summary>
		/// Gets the address of the item on the client: its index.
		/// </summary>
		protected internal override string FullAddress
		{
			get { return this.Index.ToString(CultureInfo.InvariantCulture); }
		}

		#endregion

		#region ICollectionObject

		string ICollectionObject.GetObjectType()
		{
			return this.GetType().FullName.Replace('.', '~');
		}

		int ICollectionObject.Index
		{
			get { return this.Index; }
		}

		void ICollectionObject.OnAddedToCollection(ObjectCollection owner)
		{
			_owner = owner;
			if (this.ControlMain == null)
				this.ControlMain = owner.ControlMain;
			if (((IStateManager)owner).IsTrackingViewState)
			{
				this.TrackViewState();
				this.SetAllDirty();
			}
		}

		void ICollectionObject.OnRemovedFromCollection(ObjectCollection owner)
		{
			if (_owner == owner)
				_owner = null;
		}

		void ICollectionObject.SetDirty()
		{
			this.SetAllDirty();
		}

		#endregion
	}

	/// <summary>
	/// An item that has child items.
	/// </summary>
	public class HierarchicalUIObject : CollectionUIObject, IHierarchicalDataObject
	{
		/// <summary>
		/// Creates the item.
		/// </summary>
		public HierarchicalUIObject()
		{
		}

		/// <summary>
		/// Gets the child items; the item family gives them.
		/// </summary>
		internal virtual IList ChildItems
		{
			get { return null; }
		}
	}
}
