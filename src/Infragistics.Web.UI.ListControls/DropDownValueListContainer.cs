using System;
using System.ComponentModel;


namespace Infragistics.Web.UI.ListControls
{
    /// <summary>
    /// Represents a collection of <see cref="Infragistics.Web.UI.ListControls.DropDownItem"/> objects that are created by Data Binding
    /// </summary>
	public class DropDownValueListContainer : Infragistics.Web.UI.Framework.ObjectCollection
	{
		#region Member Variables
		/// <summary>
		/// Both flags are plain fields. Nothing shown here persists them or reads them back.
		/// </summary>
		private bool _readOnly;
		private bool _disabled;
		#endregion // Member Variables

		#region Properties

		/// <summary>
		/// Gets/sets whether a end user may interact with the inner text field of the WebComboBox when the list or combo editor are displayed.  
		/// </summary>
		/// <remarks>
		/// <p class="body">This property is valid only when the <see cref="Infragistics.Web.UI.ListControls.WebDropDown.DropDownStyle"/> property is set to: <b>DropmDownList</b>.  If set to true, end users can select an item from the list but may not edit the text in the editable portion of the control.</p>
		/// </remarks>
		/// <seealso cref="Infragistics.Web.UI.ListControls.WebDropDown.Editable"/>
		/// <seealso cref="Infragistics.Web.UI.ListControls.WebDropDown.DropDownStyle"/>
		/// <seealso cref="Infragistics.Web.UI.ListControls.WebDropDown.DropDownList"/>
		/// <seealso cref="Infragistics.Web.UI.ListControls.WebDropDown.InputDisplay"/>
		public bool ReadOnly
		{
			get
			{
				return this._readOnly;
			}
			set
			{
				this._readOnly = value;
			}
		}

		public bool Disabled
		{
			get
			{
				return this._disabled;
			}
			set
			{
				this._disabled = value;
			}
		}
		#endregion // Properties

		#region Methods
		/// <summary>
		/// Adds a <see cref="Infragistics.Web.UI.ListControls.DropDownItem"/> to the end of the <see cref="DropDownValueListContainer"/>
		/// </summary>
		/// <param name="item">The <b>DropDownItem</b> to add to the container</param>
		/// <seealso cref="Insert"/>
		/// <seealso cref="DropDownItem"/>
		public void Add(DropDownItem item)
		{
			this.InternalAdd( item );
			// The same rule as DropDownItemCollection.Add applies: the collection is marked dirty
			// only while view state is being tracked.
			if ( ( (System.Web.UI.IStateManager)this ).IsTrackingViewState )
			{
				this.SetDirty();
			}
		}

		/// <summary>
		/// Gets the zero-based index of a DropDownItem instance within a collection.
		/// </summary>
		/// <param name="item">The DropDownItem instance to locate.</param>
		/// <returns>The zero-based index of item within the collection, if found; otherwise, -1.</returns>
		public int IndexOf( DropDownItem item )
		{
			return base.IndexOf( item );
		}

		/// <summary>
		/// Inserts a DropDownItem instance to a collection at a specific location.
		/// </summary>
		/// <param name="index">Location in the collection to insert item.</param>
		/// <param name="item">DropDownItem instance to locate.</param>
		public void Insert(int index, DropDownItem item)
		{
			// Neither Insert nor Remove calls SetDirty; only Add does.
			this.InternalInsert( index, item );
		}

		/// <summary>
		/// Returns a value determining whether or not the specified item is contained in the collection.
		/// </summary>
		/// <param name="item">The DropDownItem instance to check for.</param>
		/// <returns>A boolean value determining whether or not the specified DropDownItem instance is contained in the collection.</returns>
		public bool Contains( DropDownItem item )
		{
			return base.Contains( item );
		}

        /// <summary>
        /// Removes a DropDownItem instance from the collection.
        /// </summary>
        /// <param name="item">DropDownItem instance to remove.</param>
        public void Remove( DropDownItem item )
        {
            this.InternalRemove( item );
        }
		#endregion // Methods

		#region Base class overrides

		protected internal override Infragistics.Web.UI.Framework.ICollectionObject CreateCollectionObject( string objectType )
		{
			// Returns null for every objectType, so this container never builds items itself.
			// Items must arrive as DropDownItem instances through Add or Insert. Any base code
			// that recreates entries through this factory receives null.
			return null;
		}

		#endregion //Base class overrides
	}
}
