using System.Collections;
using System.Web.UI.WebControls;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.Framework.Data;

namespace Infragistics.Web.UI.ListControls
{
	/// <summary>
	/// Manages data binding of the items when WebDropDown.DataSource or DataSourceID is set.
	/// </summary>
	public class DropDownDataBindingManager : Infragistics.Web.UI.Framework.Data.DataBindingManager
	{
		#region Members

		private WebDropDown _dropDown;

		#endregion //Members

		/// <summary>
		/// Initializes a new instance of the DropDownDataBindingManager class.
		/// </summary>
		/// <param name="control">The owner drop-down of the manager.</param>
		public DropDownDataBindingManager(WebControl control)
			: base(control)
		{
			_dropDown = control as WebDropDown;
		}

		/// <summary>
		/// Returns the items of the drop-down.
		/// </summary>
		protected internal override IList CreateCollection(IDataObject parent)
		{
			return _dropDown.Items;
		}

		/// <summary>
		/// Creates an item and adds it to the items.
		/// </summary>
		protected internal override IDataObject CreateWebObject(IList collection)
		{
			DropDownItem item = (DropDownItem)_dropDown.CreateItem();
			((DropDownItemCollection)collection).Add(item);
			return item;
		}

		/// <summary>
		/// Raises ItemBound for the item bound to its record.
		/// </summary>
		protected internal override void OnItemBound(IDataObject dataObject)
		{
			_dropDown.OnItemBound(new DropDownItemBoundEventArgs(dataObject as DropDownItem));
		}

		/// <summary>
		/// Returns the DropDownItemBinding of the drop-down.
		/// </summary>
		public override DataBinding GetDefaultBinding()
		{
			return _dropDown.ItemBinding;
		}
	}
}
