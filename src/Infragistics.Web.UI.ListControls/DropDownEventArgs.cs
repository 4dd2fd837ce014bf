using System;

namespace Infragistics.Web.UI.ListControls
{
	#region DropDownSelectionInfo
	/// <summary>
	/// Holds only the item reference given at construction. Unlike the other argument classes here,
	/// its constructor is public.
	/// </summary>
	public class DropDownItemEventArgs : EventArgs
	{
		private DropDownItem _item;

		public DropDownItemEventArgs(DropDownItem item)
		{
			this._item = item;
		}

		/// <summary>
		/// Returns the <see cref="Infragistics.Web.UI.ListControls.DropDownItem">DropDownItem</see> involved in the current event.
		/// </summary>
		public DropDownItem Item
		{
			get
			{
				return this._item;
			}
		}
	}
	#endregion

	#region DropDownValueChangedEventArgs
	/// <summary>
	/// Specifies information about the <see cref="Infragistics.Web.UI.ListControls.WebDropDown.WebDropDown.ValueChanged"/> event of the <see cref="WebDropDown.DropDownControl"/>. This class cannot be inherited.
	/// </summary>
	public class DropDownValueChangedEventArgs : EventArgs
	{
		/// <summary>
		/// Both values are kept as plain objects, with no type enforced. Handlers must cast to
		/// whatever type the raiser passed.
		/// </summary>
		private object _newValue;
		private object _oldValue;

		/// <summary>
		/// Constructs an instance of <b>DropDownValueChangedEventArgs</b>
		/// </summary>
		/// <param name="newValue">The value of the drop down after the value changed.</param>
		/// <param name="oldValue">The value of the drop down prior to the value changed.</param>
		internal DropDownValueChangedEventArgs(object newValue, object oldValue)
		{
			// The new value comes first and the old value second. Swapping them at a call site
			// would silently invert OldValue and NewValue.
			this._newValue = newValue;
			this._oldValue = oldValue;
		}

		/// <summary>
		/// Gets the <see cref="WebDropDown.WebDropDown.Value">Value</see> of the <see cref="WebDropDown.DropDownControl"/> prior to the value being changed.
		/// </summary>
		/// <value>The Value of the DropDownControl prior to the value being changed.</value>
		public object OldValue
		{
			get
			{
				return this._oldValue;
			}
		}

		/// <summary>
		/// Gets the <see cref="WebDropDown.WebDropDown.Value">Value</see> of the <see cref="WebDropDown.DropDownValueChangedEventArgs"/> after the value is changed.
		/// </summary>
		public object NewValue
		{
			get
			{
				return this._newValue;
			}
		}
	}
	#endregion

	#region DropDownSelectionChangedEventArgs
	/// <summary>
	/// Specifies information about the <see cref="Infragistics.Web.UI.ListControls.WebDropDown.WebDropDown.SelectionChanged">SelectionChanged</see> event of the <see cref="Infragistics.Web.UI.ListControls.WebDropDown.WebDropDown.SelectionChanged" /> control. This class cannot be inherited.
	/// </summary>
	public class DropDownSelectionChangedEventArgs : EventArgs
	{
		private object _newValue;
		private object _oldValue;

		/// <summary>
		/// Constructs an instance of <see cref="DropDownSelectionChangedEventArgs"/>
		/// </summary>
		/// <param name="newValue">The value of the drop down after the value changed.</param>
		/// <param name="oldValue">The value of the drop down prior to the value changed.</param>
		internal DropDownSelectionChangedEventArgs(object newValue, object oldValue)
		{
			// The same order applies here: new selection first, then old. Both are exposed as
			// object, so handlers cast to the collection type that was passed in.
			this._newValue = newValue;
			this._oldValue = oldValue;
		}

		/// <summary>
		/// A ListItemsCollection that represents the selection in its original state.
		/// </summary>
		/// <value>A ListItemsCollection</value>
		/// <seealso cref="Infragistics.Web.UI.ListControls.DropDownSelectionChangedEventArgs.NewSelection"/>
		public object OldSelection
		{
			get
			{
				// Returns the second constructor argument.
				return this._oldValue;
			}
		}

		/// <summary>
		/// A ListItemsCollenction that represents the selection in its new state.
		/// </summary>
		/// <value>A ListItemsCollection</value>
		/// <seealso cref="Infragistics.Web.UI.ListControls.DropDownSelectionChangedEventArgs.OldSelection"/>
		public object NewSelection
		{
			get
			{
				// Returns the first constructor argument.
				return this._newValue;
			}
		}
	}
	#endregion

	#region DropDownValueDoesNotExistEventArgs
	/// <summary>
	/// Specifies information about the <see cref="Infragistics.Web.UI.ListControls.WebDropDown.WebDropDown.ValueNotInList">ValueNotInList</see> event of the <see cref="Infragistics.Web.UI.ListControls.WebDropDown.WebDropDown.ValueNotInList" /> control. This class cannot be inherited.
	/// </summary>
	public class DropDownValueDoesNotExistEventArgs : EventArgs
	{
		/// <summary>
		/// Whatever object the raiser supplies is stored as is, including null.
		/// </summary>
		private object _value;

		internal DropDownValueDoesNotExistEventArgs(object value)
		{
			this._value = value;
		}

		/// <summary>
		/// Returns the string displayed by the inner dropdown or edit box.
		/// </summary>
		public object Value
		{
			get
			{
				return this._value;
			}
		}
	}
	#endregion

	/// <summary>
	/// Specifies information about the <see cref="Infragistics.Web.UI.ListControls.WebDropDown.WebDropDown.AutoCompleteStart">AutoCompleteStart</see> event of the <see cref="Infragistics.Web.UI.ListControls.WebDropDown.WebDropDown.AutoCompleteStart" /> control. This class cannot be inherited.
	/// </summary>
	public class DropDownAutoCompleteStartEventArgs : EventArgs
	{
		/// <summary>
		/// Whatever object the raiser supplies is stored as is, including null.
		/// </summary>
		private object _value;

		internal DropDownAutoCompleteStartEventArgs(object value)
		{
			this._value = value;
		}

		/// <summary>
		/// Returns the string displayed by the inner dropdown or edit box.
		/// </summary>
		public object Value
		{
			get
			{
				return this._value;
			}
		}
	}

	#region DropDownItemsRequestedEventArgs
	/// <summary>
	/// Specifies information about the <see cref="Infragistics.Web.UI.ListControls.WebDropDown.WebDropDown.ItemsRequested">ItemsRequested</see> event of the <see cref="Infragistics.Web.UI.ListControls.WebDropDown.WebDropDown.ItemsRequested" /> control. This class cannot be inherited.
	/// </summary>
	public class DropDownItemsRequestedEventArgs : EventArgs
	{
		/// <summary>
		/// Whatever object the raiser supplies is stored as is, including null.
		/// </summary>
		private object _value;

		internal DropDownItemsRequestedEventArgs(object value)
		{
			this._value = value;
		}

		/// <summary>
		/// Returns the string displayed by the inner dropdown or edit box.
		/// </summary>
		public object Value
		{
			get
			{
				return this._value;
			}
		}
	}
	#endregion

	#region DropDownItemAddedEventArgs
	/// <summary>
	/// Specifies information about the <see cref="Infragistics.Web.UI.ListControls.WebDropDown.WebDropDown.ItemAdded">ItemAdded</see> event of the <see cref="Infragistics.Web.UI.ListControls.WebDropDown.WebDropDown.ItemAdded" /> control. This class cannot be inherited.
	/// </summary>
	public class DropDownItemAddedEventArgs : EventArgs
	{
		/// <summary>
		/// Whatever object the raiser supplies is stored as is, including null.
		/// </summary>
		private object _value;

		internal DropDownItemAddedEventArgs(object value)
		{
			this._value = value;
		}

		/// <summary>
		/// Returns the string displayed by the inner dropdown or edit box.
		/// </summary>
		public object Value
		{
			get
			{
				return this._value;
			}
		}
	}
	#endregion

	#region DropDownItemRemovedEventArgs
	/// <summary>
	/// Specifies information about the <see cref="Infragistics.Web.UI.ListControls.WebDropDown.WebDropDown.ItemRemoved">ItemRemoved</see> event of the <see cref="Infragistics.Web.UI.ListControls.WebDropDown.WebDropDown.ItemRemoved" /> control. This class cannot be inherited.
	/// </summary>
	public class DropDownItemRemovedEventArgs : EventArgs
	{
		/// <summary>
		/// Whatever object the raiser supplies is stored as is, including null.
		/// </summary>
		private object _value;

		internal DropDownItemRemovedEventArgs(object value)
		{
			this._value = value;
		}

		/// <summary>
		/// Returns the string displayed by the inner dropdown or edit box.
		/// </summary>
		public object Value
		{
			get
			{
				return this._value;
			}
		}
	}
	#endregion

	#region DropDownItemInsertedEventArgs
	/// <summary>
	/// Specifies information about the <see cref="Infragistics.Web.UI.ListControls.WebDropDown.WebDropDown.ItemInserted">ItemInserted</see> event of the <see cref="Infragistics.Web.UI.ListControls.WebDropDown.WebDropDown.ItemInserted" /> control. This class cannot be inherited.
	/// </summary>
	public class DropDownItemInsertedEventArgs : EventArgs
	{
		private object _value;
		/// <summary>
		/// Kept as int but exposed through an object-typed property.
		/// </summary>
		private int _index;

		internal DropDownItemInsertedEventArgs(object value, int index)
		{
			this._value = value;
			this._index = index;
		}

		/// <summary>
		/// Returns the string displayed by the inner dropdown or edit box.
		/// </summary>
		public object Value
		{
			get
			{
				return this._value;
			}
		}

		/// <summary>
		/// Returns the index of the drop down item inserted.
		/// </summary>
		public object Index
		{
			get
			{
				// The int is boxed on every read. Readers must unbox with an (int) cast. Comparing
				// two Index results with == compares references, so two reads of index 2 are not
				// ==.
				return this._index;
			}
		}
	}
	#endregion

	#region DropDownItemBoundEventArgs
	/// <summary>
	/// Value is whatever the binding step passes in; no constraint is placed on it here.
	/// </summary>
	public class DropDownItemBoundEventArgs : EventArgs
	{
		private object _value;

		internal DropDownItemBoundEventArgs(object value)
		{
			this._value = value;
		}

		/// <summary>
		/// Returns the string displayed by the inner dropdown or edit box.
		/// </summary>
		public object Value
		{
			get
			{
				return this._value;
			}
		}
	}
	#endregion

	#region DropDownItemsBoundEventArgs
	/// <summary>
	/// Value is whatever the binding step passes in; no constraint is placed on it here.
	/// </summary>
	public class DropDownItemsBoundEventArgs : EventArgs
	{
		private object _value;

		internal DropDownItemsBoundEventArgs(object value)
		{
			this._value = value;
		}

		/// <summary>
		/// Returns the string displayed by the inner dropdown or edit box.
		/// </summary>
		public object Value
		{
			get
			{
				return this._value;
			}
		}
	}
	#endregion
}
