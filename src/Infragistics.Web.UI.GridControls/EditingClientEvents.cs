using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Web.UI;
using Infragistics.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.Web.UI.Framework;
using System.Drawing.Design;

namespace Infragistics.Web.UI.GridControls
{
	#region EditingClientEvents
	/// <summary>
	/// Client-side events of the editing behaviors.
	/// </summary>
	public class EditingClientEvents : BehaviorClientEventsBase
	{
		#region Constructor

		/// <summary>
		/// Registers the ten local client event names. Their order in _namesLocal must follow the
		/// IDs declared below.
		/// </summary>
		public EditingClientEvents(WebDataGrid owner, bool trackViewState)
			: base(owner, trackViewState)
		{
			this.AddNames(EditingClientEvents._namesLocal);
		}
		#endregion // Constructor

		#region Properties

		internal WebDataGrid Grid
		{
			// Uses as, so an owner of another type gives null here instead of throwing.
			get { return this.Owner as WebDataGrid; }
			set { this.Owner = value; }
		}

		private IEditingBehavior Editing
		{
			get 
			{
				// With no owner there is nothing to search. Otherwise Owner is cast directly, so
				// an owner that is not a WebDataGrid throws InvalidCastException instead of
				// yielding null.
				if (null == this.Owner)
				{
					return null;
				}
				return ((WebDataGrid)this.Owner).Behaviors.GetBehaviorByInterface<IEditingBehavior>();
			}
		}

		#endregion // Properties

		#region Private members

		/// <summary>
		/// IDs 3 through 12 are this class's property slots. They must stay consecutive because
		/// NumberOfProperties is derived from the first ID plus the count.
		/// </summary>
		private const int RowUpdatingID = 3;
		private const int RowUpdatedID = 4;
		private const int RowsDeletingID = 5;
		private const int RowDeletedID = 6;
		private const int RowAddingID = 7;
		private const int RowAddedID = 8;
		private const int CellValueChangingID = 9;
		private const int CellValueChangedID = 10;
		private const int BatchUpdateUndoingID = 11;
		private const int BatchUpdateUndoneID = 12;
		private const int NumberOfPropertiesLocal = 10;
		/// <summary>
		/// 3 + 10 = 13 slots in total, hiding the base constant. Adding an event means adding an
		/// ID, raising NumberOfPropertiesLocal and appending its name to _namesLocal in the same
		/// position.
		/// </summary>
		protected new const int NumberOfProperties = RowUpdatingID + NumberOfPropertiesLocal;

		#endregion // Private members

        #region Events

        #region RowUpdating
        /// <summary>
        /// Gets or sets the name of the client-side method that will be executed when a RowUpdating event is raised.
        /// </summary>
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CV_RowUpdating")]
		[SwitchToDesignView(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.CancelUpdateRowEventArgs")]
        public string RowUpdating
        {
            get { return this.GetProperty(EditingClientEvents.RowUpdatingID); }
            set { this.SetProperty(EditingClientEvents.RowUpdatingID, value); }
        }
        #endregion // RowUpdating

        #region RowUpdated
        /// <summary>
        /// Gets or sets the name of the client-side method that will be executed when a RowUpdated event is raised.
        /// </summary>
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CV_RowUpdated")]
		[SwitchToDesignView(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.RowUpdatedEventArgs")]
        public string RowUpdated
        {
            get { return this.GetProperty(EditingClientEvents.RowUpdatedID); }
            set { this.SetProperty(EditingClientEvents.RowUpdatedID, value); }
        }
        #endregion // RowUpdated

        #region RowsDeleting
        /// <summary>
        /// Gets or sets the name of the client-side method that will be executed when a RowsDeleting event is raised.
        /// </summary>
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CV_RowsDeleting")]
		[SwitchToDesignView(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.CancelRowsDeletingEventArgs")]
        public string RowsDeleting
        {
            get { return this.GetProperty(EditingClientEvents.RowsDeletingID); }
            set { this.SetProperty(EditingClientEvents.RowsDeletingID, value); }
        }
        #endregion // RowsDeleting

        #region RowDeleted
        /// <summary>
        /// Gets or sets the name of the client-side method that will be executed when a RowDeleted event is raised.
        /// </summary>
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CV_RowDeleted")]
		[SwitchToDesignView(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.RowsDeletedEventArgs")]
        public string RowDeleted
        {
            get { return this.GetProperty(EditingClientEvents.RowDeletedID); }
            set { this.SetProperty(EditingClientEvents.RowDeletedID, value); }
        }
        #endregion // RowDeleted

		#region RowAdding
		/// <summary>
		/// Gets or sets the name of the client-side method that will be executed when a RowAdding event is raised.
		/// </summary>
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_CV_RowAdding")]
		[SwitchToDesignView(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.CancelAddRowEventArgs")]
		public string RowAdding
		{
			get { return this.GetProperty(EditingClientEvents.RowAddingID); }
			set { this.SetProperty(EditingClientEvents.RowAddingID, value); }
		}
		#endregion // RowAdding

        #region RowAdded
        /// <summary>
        /// Gets or sets the name of the client-side method that will be executed when a RowAdded event is raised.
        /// </summary>
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CV_RowAdded")]
		[SwitchToDesignView(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.RowAddedEventArgs")]
        public string RowAdded
        {
            get { return this.GetProperty(EditingClientEvents.RowAddedID); }
            set { this.SetProperty(EditingClientEvents.RowAddedID, value); }
        }
        #endregion // RowAdded

        #region CellValueChanging
        /// <summary>
        /// Gets or sets the name of the client-side method that will be executed when a CellValueChanging event is raised.
        /// </summary>
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [System.ComponentModel.DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CV_CellValueChanging")]
		[SwitchToDesignView(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.CancelCellValueChangeEventArgs")]
        public string CellValueChanging
        {
            get { return this.GetProperty(EditingClientEvents.CellValueChangingID); }
            set { this.SetProperty(EditingClientEvents.CellValueChangingID, value); }
        }
        #endregion // CellValueChanging

        #region CellValueChanged
        /// <summary>
        /// Gets or sets the name of the client-side method that will be executed when a CellValueChanged event is raised.
        /// </summary>
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CV_CellValueChanged")]
		[SwitchToDesignView(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.CellValueChangedEventArgs")]
        public string CellValueChanged
        {
            get { return this.GetProperty(EditingClientEvents.CellValueChangedID); }
            set { this.SetProperty(EditingClientEvents.CellValueChangedID, value); }
        }
        #endregion // CellValueChanged

        #region BatchUpdateUndoing
        /// <summary>
        /// Gets or sets the name of the client-side method that will be executed when a BatchUpdateUndoing event is raised.
        /// </summary>
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CV_BatchUpdateUndoing")]
		[SwitchToDesignView(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.BatchUpdateUndoingEventArgsEventArgs")]
        public string BatchUpdateUndoing
        {
            get { return this.GetProperty(EditingClientEvents.BatchUpdateUndoingID); }
            set { this.SetProperty(EditingClientEvents.BatchUpdateUndoingID, value); }
        }
        #endregion // BatchUpdateUndoing

        #region BatchUpdateUndone
        /// <summary>
        /// Gets or sets the name of the client-side method that will be executed when a BatchUpdateUndone event is raised.
        /// </summary>
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CV_BatchUpdateUndone")]
		[SwitchToDesignView(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.BatchUpdateUndoneEventArgs")]
        public string BatchUpdateUndone
        {
            get { return this.GetProperty(EditingClientEvents.BatchUpdateUndoneID); }
            set { this.SetProperty(EditingClientEvents.BatchUpdateUndoneID, value); }
        }
		#endregion // BatchUpdateUndone
		
		#endregion // Events

		/// <summary>
		/// The three cancelable update, delete and add events post back to the server. The postback
		/// is asynchronous when EnableAjax is on and a full postback otherwise. While BatchUpdating
		/// is true they defer to the base like every other event.
		/// </summary>
		protected override AutoPostBackFlag PostBackAction( int indexOfClientEventName )
		{
			if (indexOfClientEventName == RowUpdatingID)
			{
                // Requires an owning grid with an editing behavior, since Editing is dereferenced
                // without a null check. The same holds for the two branches below.
                if(!Editing.BatchUpdating)
				return this.Grid.EnableAjax ? AutoPostBackFlag.Async : AutoPostBackFlag.On;
			}
			else if (indexOfClientEventName == RowsDeletingID)
			{
                if(!Editing.BatchUpdating)
				return this.Grid.EnableAjax ? AutoPostBackFlag.Async : AutoPostBackFlag.On;
			}
			else if (indexOfClientEventName == RowAddingID)
			{
                if(!Editing.BatchUpdating)
				return this.Grid.EnableAjax ? AutoPostBackFlag.Async : AutoPostBackFlag.On;
			}

			// Reached for every other event ID, and for the three above while BatchUpdating is
			// true.
			return base.PostBackAction( indexOfClientEventName );
		}
        /// <summary>
        /// Index i holds the client name for ID 3 + i; for example, index 2, "RowsDeleting",
        /// belongs to RowsDeletingID 5. The length must equal NumberOfPropertiesLocal (10).
        /// </summary>
        private static string[] _namesLocal = new string[] { "RowUpdating","RowUpdated","RowsDeleting","RowsDeleted","RowAdding","RowAdded","CellValueChanging","CellValueChanged","BatchUpdateUndoing","BatchUpdateUndone" };
	}
	#endregion // EditingClientEvents

    #region Event Args
    /// <summary>
    /// Shared arguments for the pre-edit events: the row's ID plus a Cancel flag that starts false
    /// and can be set by a handler.
    /// </summary>
    public class EditingEventArgs : EventArgs
    {
        public EditingEventArgs(IDPair rowID)
        {
            _rowID = rowID;
        }

        public IDPair RowID { get { return _rowID; } }
        public bool Cancel { get { return _cancel; } set { _cancel = value; } }

        private IDPair _rowID;
        private bool _cancel;
    }

    /// <summary>
    /// Shared arguments for the post-edit events. Exception is whatever the caller passed and may
    /// be null; ExceptionHandled starts false.
    /// </summary>
    public class EditedEventArgs : EventArgs
    {
        public EditedEventArgs(IDPair rowID, Exception exception)
        {
            _rowID = rowID;
            _exception = exception;
        }
        public IDPair RowID { get { return _rowID; } }
        public Exception Exception { get { return _exception; } }
        public bool ExceptionHandled { get { return _exceptionHandled; } set { _exceptionHandled = value; } }

        private IDPair _rowID;
        private Exception _exception;
        private bool _exceptionHandled;
    }

    public class RowUpdatingEventArgs : EditingEventArgs
    {
        /// <summary>
        /// Row must be non-null, because its IDPair is read in the base call before the body runs.
        /// This overload starts both unbound dictionaries empty, so they are never null.
        /// </summary>
        public RowUpdatingEventArgs(GridRecord row, System.Collections.Hashtable values, System.Collections.Hashtable oldValues)
            : base(row.IDPair)
        {
            _row = row;
            _values = values;
            _oldValues = oldValues;
            _unboundVals = new Dictionary<string, object>();
            _oldUnboundVals = new Dictionary<string, object>();
        }

        /// <summary>
        /// The unbound dictionaries are stored as given, so null arguments leave UnboundValues and
        /// OldUnboundValues null.
        /// </summary>
        public RowUpdatingEventArgs(GridRecord row, System.Collections.Hashtable values, System.Collections.Hashtable oldValues, Dictionary<string, object> unboundValues, Dictionary<string, object> oldUnboundValues)
            : base(row.IDPair)
        {
            _row = row;
            _values = values;
            _oldValues = oldValues;
            _unboundVals = unboundValues;
            _oldUnboundVals = oldUnboundValues;
        }

        public GridRecord Row { get { return _row; } }
        public System.Collections.Hashtable Values { get { return _values; } }
        public System.Collections.Hashtable OldValues { get { return _oldValues; } }
        public Dictionary<string, object> UnboundValues { get { return _unboundVals; } }
        public Dictionary<string, object> OldUnboundValues { get { return _oldUnboundVals; } }

        private GridRecord _row;
        private System.Collections.Hashtable _values;
        private System.Collections.Hashtable _oldValues;
        private Dictionary<string, object> _unboundVals;
        private Dictionary<string, object> _oldUnboundVals;
    }

    public class RowUpdatedEventArgs : EditedEventArgs
    {
        public RowUpdatedEventArgs(IDPair rowID, Exception exception)
            : base(rowID, exception)
        {
        }
    }

    /// <summary>
    /// Unlike EditingEventArgs, this carries the whole row rather than just its ID.
    /// </summary>
    public class RowDeletingEventArgs : EventArgs
    {
        public RowDeletingEventArgs(GridRecord row)
        {
            _row = row;
        }

        public GridRecord Row { get { return _row; } }
        public bool Cancel { get { return _cancel; } set { _cancel = value; } }

        private GridRecord _row;
        private bool _cancel;
    }

    public class RowDeletedEventArgs : EditedEventArgs
    {
        public RowDeletedEventArgs(IDPair rowID, Exception exception)
            : base(rowID, exception)
        {
        }
    }

    public class RowAddingEventArgs : EditingEventArgs
    {
        /// <summary>
        /// Both constructors pass null to the base, so RowID is always null for row adding. This
        /// overload starts UnboundValues empty.
        /// </summary>
        public RowAddingEventArgs(System.Collections.Hashtable values)
            : base(null)
        {
            _values = values;
            _unboundVals = new Dictionary<string, object>();
        }
        /// <summary>
        /// unboundValues is stored as given and may be null.
        /// </summary>
        public RowAddingEventArgs(System.Collections.Hashtable values, Dictionary<string, object> unboundValues)
            : base(null)
        {
            _values = values;
            _unboundVals = unboundValues;
        }

        public System.Collections.Hashtable Values { get { return _values; } }
        public Dictionary<string, object> UnboundValues { get { return _unboundVals; } }

        private System.Collections.Hashtable _values;
        private Dictionary<string, object> _unboundVals;
    }

    public class RowAddedEventArgs : EditedEventArgs
    {
        public RowAddedEventArgs(IDPair rowID, Exception exception)
            : base(rowID, exception)
        {
        }
    }
    #endregion // Event Args

    #region RowEditingClientBinding
	/// <summary>
	/// Represents a client binding for editing a row.
	/// </summary>
	public class RowEditingClientBinding : ObjectBase, ICollectionObject
	{
		#region Properties
		#region Public properties

		/// <summary>
		/// Gets or sets a column key.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// Use the <b>ColumnKey</b> property  to link a component in a <see cref="RowEditTemplate"/>
		/// to a column in the Grid.
		/// </para>
		/// <para class="note">
		/// <b>Note: </b>The <b>ColumnKey</b> should match the values in the Grid' <b>DataKeyFields</b> property
		/// for the edited row.<br /> In design mode, when the value is set and on an item which is inside a collection of 
		/// a Grid behavior, the select dialog for the <see cref="ControlID" /> property will filter the available options to
		/// those which are for that specific column key.
		/// </para>
		/// </remarks>
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[LocalizedDescription("LD_WDG_B_ERT_P_ColumnKey")]
		public string ColumnKey
		{
			get 
			{
				return this.GetValue(RowEditingClientBinding.ColumnKeyID, string.Empty);
			}
			set 
			{
				this.SetValue(RowEditingClientBinding.ColumnKeyID, value);
			}
		}

		/// <summary>
		/// Gets or sets a ControlID.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// Set the <b>ControlID</b> property to the id of a component inside a <see cref="RowEditTemplate"/> to which a column will
		/// be linked to.
		/// </para>
		/// </remarks>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_WDG_B_ERT_P_ControlID")]
		public string ControlID
		{
			get
			{
				return this.GetValue(RowEditingClientBinding.ControlIDID, string.Empty);
			}
			set
			{
				this.SetValue(RowEditingClientBinding.ControlIDID, value);
			}
		}

		/// <summary>
		/// Gets or sets the javascript to be called in order to return the value for the linked component in the row edit template.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// Use <b>GetValueJavaScript</b> to specify the javascript to be called in order to return the value for the linked component in the row edit template.
		/// </para>
		/// <para class="note">
		/// <b>Note:</b> On the client the code should use <b>this.element</b> to refer to the linked component.
		/// </para>
		/// </remarks>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_WDG_B_ERT_P_GetValueJavaScript")]
		public string GetValueJavaScript
		{
			get
			{
				return this.GetValue(RowEditingClientBinding.GetValueJavaScriptID, string.Empty);
			}
			set
			{
				this.SetValue(RowEditingClientBinding.GetValueJavaScriptID, value);
			}
		}

		/// <summary>
		/// Gets or sets the javascript to be called in order to set the value for the linked component in the row edit template.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// Use <b>SetValueJavaScript</b> to specify the javascript to be called in order to set the value for 
		/// the linked component in the row edit template.
		/// </para>
		/// <para class="note">
		/// <b>Note:</b> On the client the code should use <b>this.element</b> to refer to the linked component and <b>value</b> to refer
		/// to the value which should be set.
		/// </para>
		/// </remarks>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_WDG_B_ERT_P_SetValueJavaScript")]
		public string SetValueJavaScript
		{
			get
			{
				return this.GetValue(RowEditingClientBinding.SetValueJavaScriptID, string.Empty);
			}
			set
			{
				this.SetValue(RowEditingClientBinding.SetValueJavaScriptID, value);
			}
		}
		#endregion // Public properties

		#region Private properties

		#region PropCount

		/// <summary>
		/// Must equal the number of property IDs, 0 through 3 below. A new property needs both a
		/// new ID and a higher count.
		/// </summary>
		protected override int PropCount
		{
			get { return 4; }
		}

		#endregion // PropCount

		#endregion // Private properties
		#endregion // Properties

		#region ICollectionObject Members

		string ICollectionObject.GetObjectType()
		{
			return "RowEditingClientBinding";
		}

		void ICollectionObject.OnRemovedFromCollection(ObjectCollection owner)
		{
			this._parentCollection = null;
		}

		void ICollectionObject.OnAddedToCollection(ObjectCollection owner)
		{
			// as yields null for any other collection type, which leaves Index at -1 and
			// SaveClientProperties without a parent.
			this._parentCollection = owner as RowEditingClientBindingCollection;
		}

		/// <summary>
		/// Does nothing, so nothing is marked dirty through this path.
		/// </summary>
		void ICollectionObject.SetDirty()
		{
		}

		int ICollectionObject.Index
		{
			get
			{
				// -1 means the binding is not in a RowEditingClientBindingCollection.
				return this._parentCollection != null ? this._parentCollection.IndexOf(this) : -1;
			}
		}

		#endregion

		#region Overrides

		protected override void SaveClientProperties()
		{
			// Requires membership in a RowEditingClientBindingCollection, because
			// _parentCollection is dereferenced directly. When ControlID matches no control in the
			// template, cid and uid are omitted, but the base properties are still saved.
			Control childCtrl = this._parentCollection.RowEditing.FindControlInTemplate(this.ControlID);
			if (childCtrl != null)
			{
				this.WriteClientOnlyProperty(RowEditingClientBinding.ClientIDKey, childCtrl.ClientID);
				this.WriteClientOnlyProperty(RowEditingClientBinding.UniqueIDKey, childCtrl.UniqueID);
			}
			base.SaveClientProperties();
		}

		protected internal override string FullAddress
		{
			get
			{
				// The address is the column key alone, so two bindings with the same ColumnKey
				// share an address.
				return this.ColumnKey;
			}
		}
		#endregion // Overrides

		#region Private members

		#region Property IDs

		/// <summary>
		/// IDs 0 through 3 index the property slots counted by PropCount.
		/// </summary>
		private const int ColumnKeyID = 0;
		private const int ControlIDID = 1;
		private const int GetValueJavaScriptID = 2;
		private const int SetValueJavaScriptID = 3;
		/// <summary>
		/// Client-only keys under which the matched template control's ClientID and UniqueID are
		/// written.
		/// </summary>
		private const string ClientIDKey = "cid";
		private const string UniqueIDKey = "uid";

		#endregion // Property IDs

		#region Member Variables

		private RowEditingClientBindingCollection _parentCollection = null;

		#endregion // Member Variables
		#endregion // Private members
	}
	#endregion // RowEditingClientBinding
}
