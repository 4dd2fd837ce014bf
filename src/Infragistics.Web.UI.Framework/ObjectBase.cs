using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Text;
using System.Web.Script.Serialization;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Infragistics.Web.UI.Framework
{
	/// <summary>
	/// Base class of the framework objects: a keyed property store kept in view state, whose positional
	/// properties (int keys), client-only properties, sub-objects and collections go to the client and come back.
	/// </summary>
	public class ObjectBase : IStateManager, IClientState
	{
		#region Constants

		private const string PositionalPrefix = "#";
		private const string FlagsSetKey = "#F";

		#endregion

		#region Members

		private StateBag _viewState;
		private bool _isTrackingViewState;
		private List<KeyValuePair<string, object>> _clientOnlyProperties;
		private object[] _transactionLists;
		private static JavaScriptSerializer _serializer;

		#endregion

		#region Constructors

		/// <summary>
		/// Creates an object that does not track view state yet.
		/// </summary>
		public ObjectBase()
		{
		}

		/// <summary>
		/// Creates an object that tracks view state at once when asked.
		/// </summary>
		/// <param name="trackViewState">True when the owner already tracks its view state.</param>
		public ObjectBase(bool trackViewState)
		{
			if (trackViewState)
				this.TrackViewState();
		}

		#endregion

		#region Properties

		/// <summary>
		/// Gets the store of the object's values.
		/// </summary>
		protected internal StateBag ViewState
		{
			get
			{
				if (_viewState == null)
				{
					_viewState = new StateBag(false);
					if (_isTrackingViewState)
						((IStateManager)_viewState).TrackViewState();
				}
				return _viewState;
			}
		}

		/// <summary>
		/// Gets whether the object tracks changes of its view state.
		/// </summary>
		protected internal bool IsTrackingViewState
		{
			get { return _isTrackingViewState; }
		}

		/// <summary>
		/// Gets whether the store holds any value.
		/// </summary>
		protected internal bool IsDataPossible
		{
			get { return _viewState != null && _viewState.Count > 0; }
		}

		/// <summary>
		/// Gets whether nothing is stored.
		/// </summary>
		[Browsable(false)]
		public virtual bool IsEmpty
		{
			get { return !this.IsDataPossible; }
		}

		/// <summary>
		/// Gets the number of positional properties that go to the client.
		/// </summary>
		protected virtual int PropCount
		{
			get { return 0; }
		}

		/// <summary>
		/// Gets the address of the object on the client.
		/// </summary>
		protected internal virtual string FullAddress
		{
			get { return null; }
		}

		/// <summary>
		/// Gets the JSON serializer of the client state.
		/// </summary>
		internal static JavaScriptSerializer Serializer
		{
			get
			{
				if (_serializer == null)
					_serializer = new JavaScriptSerializer();
				return _serializer;
			}
		}

		#endregion

		#region Store

		internal static string KeyOf(int id)
		{
			return PositionalPrefix + id.ToString(CultureInfo.InvariantCulture);
		}

		internal static string KeyOf(Enum id)
		{
			return KeyOf(Convert.ToInt32(id, CultureInfo.InvariantCulture));
		}

		/// <summary>
		/// Clears the store.
		/// </summary>
		internal virtual void Reset()
		{
			if (_viewState != null)
				_viewState.Clear();
		}

		/// <summary>
		/// Returns whether a value is stored under the key.
		/// </summary>
		public bool HasValue(string id)
		{
			return _viewState != null && _viewState[id] != null;
		}

		/// <summary>
		/// Reads the positional property, converted to the type of the default.
		/// </summary>
		public T GetValue<T>(int id, T defaultValue)
		{
			return this.Read(KeyOf(id), defaultValue);
		}

		/// <summary>
		/// Reads the server-only property, converted to the type of the default.
		/// </summary>
		public T GetValue<T>(string id, T defaultValue)
		{
			return this.Read(id, defaultValue);
		}

		/// <summary>
		/// Reads the positional property named by an enum, converted to the type of the default.
		/// </summary>
		public T GetValue<T>(Enum id, T defaultValue)
		{
			return this.Read(KeyOf(id), defaultValue);
		}

		/// <summary>
		/// Reads a Unit stored as a Unit or as its invariant string; empty or invalid gives the default.
		/// </summary>
		public Unit GetValue(int id, Unit defaultValue, bool flag)
		{
			return this.Read(KeyOf(id), defaultValue);
		}

		/// <summary>
		/// Reads a Unit stored as a Unit or as its invariant string; empty or invalid gives the default.
		/// </summary>
		public Unit GetValue(string id, Unit defaultValue, bool flag)
		{
			return this.Read(id, defaultValue);
		}

		/// <summary>
		/// Stores the positional property.
		/// </summary>
		public void SetValue<T>(int id, T value)
		{
			this.Write(KeyOf(id), value);
		}

		/// <summary>
		/// Stores the server-only property.
		/// </summary>
		public void SetValue<T>(string id, T value)
		{
			this.Write(id, value);
		}

		/// <summary>
		/// Stores the positional property named by an enum.
		/// </summary>
		public void SetValue<T>(Enum id, T value)
		{
			this.Write(KeyOf(id), value);
		}

		/// <summary>
		/// Stores the positional property; null removes it.
		/// </summary>
		public void SetValue(int id, object value)
		{
			this.Write(KeyOf(id), value);
		}

		/// <summary>
		/// Stores the server-only property; null removes it.
		/// </summary>
		public void SetValue(string id, object value)
		{
			this.Write(id, value);
		}

		/// <summary>
		/// Stores the value, or removes it when it equals the default.
		/// </summary>
		public void SetValue(string id, string value, string defaultValue)
		{
			this.Write(id, value == defaultValue ? null : value);
		}

		private T Read<T>(string key, T defaultValue)
		{
			if (_viewState == null)
				return defaultValue;
			return Coerce(_viewState[key], defaultValue);
		}

		private void Write(string key, object value)
		{
			if (value == null)
			{
				if (_viewState != null)
					_viewState.Remove(key);
				return;
			}
			this.ViewState[key] = value;
			if (_isTrackingViewState)
				_viewState.SetItemDirty(key, true);
		}

		/// <summary>
		/// Converts a stored value to the type of the default; what does not convert gives the default.
		/// </summary>
		internal static T Coerce<T>(object value, T defaultValue)
		{
			if (value == null)
				return defaultValue;
			Type type = typeof(T);
			if (type == typeof(object))
			{
				if (defaultValue == null || defaultValue.GetType() == value.GetType())
					return (T)value;
				type = defaultValue.GetType();
			}
			if (value is T && type == typeof(T))
				return (T)value;
			object converted = ChangeType(value, type);
			return converted == null ? defaultValue : (T)converted;
		}

		/// <summary>
		/// Converts a value, such as a posted JSON primitive or an invariant string, to the type; null when it does not convert.
		/// </summary>
		internal static object ChangeType(object value, Type type)
		{
			if (value == null)
				return null;
			if (type.IsInstanceOfType(value))
				return value;
			Type target = Nullable.GetUnderlyingType(type) ?? type;
			string text = value as string;
			try
			{
				if (target.IsEnum)
				{
					if (text != null)
						return text.Length == 0 ? null : Enum.Parse(target, text, true);
					return Enum.ToObject(target, Convert.ToInt64(value, CultureInfo.InvariantCulture));
				}
				if (target == typeof(bool))
				{
					if (text == null)
						return Convert.ToDouble(value, CultureInfo.InvariantCulture) != 0;
					if (text == "1" || text == "0")
						return text == "1";
					return text.Length == 0 ? null : (object)bool.Parse(text);
				}
				if (target == typeof(Unit))
				{
					if (text != null)
						return text.Length == 0 ? null : (object)Unit.Parse(text, CultureInfo.InvariantCulture);
					return Unit.Pixel(Convert.ToInt32(value, CultureInfo.InvariantCulture));
				}
				if (target == typeof(string))
				{
					if (value is Unit)
						return ((Unit)value).ToString(CultureInfo.InvariantCulture);
					IFormattable formattable = value as IFormattable;
					return formattable != null ? formattable.ToString(null, CultureInfo.InvariantCulture) : value.ToString();
				}
				if (value is IConvertible && typeof(IConvertible).IsAssignableFrom(target))
				{
					if (text != null && text.Length == 0)
						return null;
					return Convert.ChangeType(value, target, CultureInfo.InvariantCulture);
				}
				TypeConverter converter = TypeDescriptor.GetConverter(target);
				if (converter != null && converter.CanConvertFrom(value.GetType()))
					return converter.ConvertFrom(null, CultureInfo.InvariantCulture, value);
			}
			catch (FormatException)
			{
			}
			catch (InvalidCastException)
			{
			}
			catch (OverflowException)
			{
			}
			catch (ArgumentException)
			{
			}
			catch (NotSupportedException)
			{
			}
			return null;
		}

		#endregion

		#region Client flags

		/// <summary>
		/// Reads a client flag of slot 0; unset gives the default.
		/// </summary>
		public T GetValue<T>(ClientUIFlags flag, T defaultValue, ClientUIFlagType type)
		{
			int set = this.GetValue(FlagsSetKey, 0);
			if ((set & (int)flag) == 0)
				return defaultValue;
			bool on = (this.GetValue(0, 0) & (int)flag) != 0;
			if (type == ClientUIFlagType.DefaultableBoolean && !(defaultValue is bool))
				return Coerce<T>(on ? DefaultableBoolean.True : DefaultableBoolean.False, defaultValue);
			return Coerce<T>(on, defaultValue);
		}

		/// <summary>
		/// Sets a client flag of slot 0; NotSet clears it.
		/// </summary>
		public void SetValue(ClientUIFlags flag, DefaultableBoolean value)
		{
			int set = this.GetValue(FlagsSetKey, 0);
			if (value == DefaultableBoolean.NotSet)
			{
				this.SetValue(FlagsSetKey, set & ~(int)flag);
				return;
			}
			this.SetValue(FlagsSetKey, set | (int)flag);
			this.WriteFlag(flag, value == DefaultableBoolean.True);
		}

		/// <summary>
		/// Sets a client flag of slot 0 from a boolean or a DefaultableBoolean.
		/// </summary>
		public void SetValue<T>(ClientUIFlags flag, T value)
		{
			if (value is DefaultableBoolean)
				this.SetValue(flag, (DefaultableBoolean)(object)value);
			else
				this.SetValue(flag, Coerce(value, false) ? DefaultableBoolean.True : DefaultableBoolean.False);
		}

		/// <summary>
		/// Gives the client a flag's default when the flag has not been set.
		/// </summary>
		protected void EnsureFlag(ClientUIFlags flag, DefaultableBoolean value)
		{
			if ((this.GetValue(FlagsSetKey, 0) & (int)flag) == 0 && value != DefaultableBoolean.NotSet)
				this.WriteFlag(flag, value == DefaultableBoolean.True);
		}

		/// <summary>
		/// Gives the client a flag's default when the flag has not been set.
		/// </summary>
		protected void EnsureFlag(ClientUIFlags flag, bool value)
		{
			this.EnsureFlag(flag, value ? DefaultableBoolean.True : DefaultableBoolean.False);
		}

		/// <summary>
		/// Sets the defaults of the client flags before the client state is written.
		/// </summary>
		protected virtual void EnsureFlags()
		{
		}

		private void WriteFlag(ClientUIFlags flag, bool on)
		{
			int flags = this.GetValue(0, 0);
			this.SetValue(0, on ? flags | (int)flag : flags & ~(int)flag);
		}

		#endregion

		#region Client state out

		/// <summary>
		/// Adds a named property that goes to the client only.
		/// </summary>
		protected internal void WriteClientOnlyProperty(string name, object value)
		{
			if (_clientOnlyProperties == null)
				_clientOnlyProperties = new List<KeyValuePair<string, object>>();
			_clientOnlyProperties.Add(new KeyValuePair<string, object>(name, value));
		}

		/// <summary>
		/// Prepares the properties that go to the client. Overrides add theirs and call the base.
		/// </summary>
		protected virtual void SaveClientProperties()
		{
		}

		/// <summary>
		/// Adds the sub-objects whose state goes to the client, in a fixed order.
		/// </summary>
		protected virtual void SaveClientObjects(ArrayList propertyObjectList)
		{
		}

		/// <summary>
		/// Adds the collections whose items' state goes to the client.
		/// </summary>
		protected virtual void SaveClientCollections(ArrayList collectionList)
		{
		}

		/// <summary>
		/// Writes the client state: [positional properties, client-only properties, objects, collections].
		/// </summary>
		internal virtual void WriteClientStateCore(StringBuilder sb)
		{
			_clientOnlyProperties = null;
			this.EnsureFlags();
			this.SaveClientProperties();
			ArrayList objects = new ArrayList();
			this.SaveClientObjects(objects);
			ArrayList collections = new ArrayList();
			this.SaveClientCollections(collections);

			sb.Append('[');
			this.WritePositionalProperties(sb);
			sb.Append(',');
			this.WriteClientOnlyProperties(sb);
			sb.Append(',');
			WriteObjects(sb, objects);
			sb.Append(',');
			WriteCollections(sb, collections);
			sb.Append(']');
		}

		internal void WritePositionalProperties(StringBuilder sb)
		{
			sb.Append('[');
			int count = this.PropCount;
			for (int i = 0; i < count; i++)
			{
				if (i > 0)
					sb.Append(',');
				WriteJsonValue(sb, _viewState == null ? null : _viewState[KeyOf(i)]);
			}
			sb.Append(']');
		}

		internal void WriteClientOnlyProperties(StringBuilder sb)
		{
			sb.Append('{');
			if (_clientOnlyProperties != null)
			{
				for (int i = 0; i < _clientOnlyProperties.Count; i++)
				{
					if (i > 0)
						sb.Append(',');
					WriteJsonValue(sb, _clientOnlyProperties[i].Key);
					sb.Append(':');
					WriteJsonValue(sb, _clientOnlyProperties[i].Value);
				}
			}
			sb.Append('}');
			_clientOnlyProperties = null;
		}

		internal static void WriteObjects(StringBuilder sb, IList objects)
		{
			sb.Append('[');
			for (int i = 0; i < objects.Count; i++)
			{
				if (i > 0)
					sb.Append(',');
				IClientState state = objects[i] as IClientState;
				if (state != null)
					state.WriteClientState(sb);
				else
					WriteJsonValue(sb, objects[i]);
			}
			sb.Append(']');
		}

		internal static void WriteCollections(StringBuilder sb, IList collections)
		{
			sb.Append('[');
			for (int i = 0; i < collections.Count; i++)
			{
				if (i > 0)
					sb.Append(',');
				sb.Append('{');
				IEnumerable items = collections[i] as IEnumerable;
				int index = 0;
				if (items != null)
				{
					foreach (object item in items)
					{
						IClientState state = item as IClientState;
						if (state == null)
							continue;
						if (index > 0)
							sb.Append(',');
						ObjectBase objectBase = item as ObjectBase;
						string address = objectBase == null ? null : objectBase.FullAddress;
						WriteJsonValue(sb, address ?? index.ToString(CultureInfo.InvariantCulture));
						sb.Append(':');
						state.WriteClientState(sb);
						index++;
					}
				}
				sb.Append('}');
			}
			sb.Append(']');
		}

		/// <summary>
		/// Writes a value as JSON; a Unit as its invariant string.
		/// </summary>
		internal static void WriteJsonValue(StringBuilder sb, object value)
		{
			if (value is Unit)
				value = ((Unit)value).IsEmpty ? string.Empty : ((Unit)value).ToString(CultureInfo.InvariantCulture);
			else if (value is Enum)
				value = Convert.ToInt64(value, CultureInfo.InvariantCulture);
			Serializer.Serialize(value, sb);
		}

		#endregion

		#region Client state in

		/// <summary>
		/// Loads the posted positional properties.
		/// </summary>
		protected virtual void LoadPositionalProperties(object[] values)
		{
			if (values == null)
				return;
			for (int i = 0; i < values.Length; i++)
			{
				if (values[i] != null)
					this.LoadPositionalProperty(i, values[i]);
			}
		}

		/// <summary>
		/// Stores one posted positional property, converted to the type of the value it replaces; null removes it.
		/// </summary>
		protected void LoadPositionalProperty(int index, object value)
		{
			string key = KeyOf(index);
			if (value is decimal)
				value = Convert.ToDouble(value, CultureInfo.InvariantCulture);
			if (value != null && _viewState != null)
			{
				object current = _viewState[key];
				if (current != null && current.GetType() != value.GetType())
					value = ChangeType(value, current.GetType()) ?? value;
			}
			if (index == 0 && value is int)
				this.Write(FlagsSetKey, ~0);
			this.Write(key, value);
		}

		/// <summary>
		/// Loads the posted state of each sub-object, in SaveClientObjects order; returns how many entries it consumed.
		/// </summary>
		protected virtual int LoadClientObjects(object[] objects)
		{
			return 0;
		}

		/// <summary>
		/// Loads the posted state of the items of the collections.
		/// </summary>
		protected virtual void LoadClientCollections(object[] collections)
		{
		}

		/// <summary>
		/// Applies the posted changes of the sub-objects.
		/// </summary>
		protected virtual void LoadClientObjectsTransactionList()
		{
		}

		/// <summary>
		/// Applies the posted changes of the collections' items.
		/// </summary>
		protected virtual void LoadClientCollectionsTransactionList(object[] collections)
		{
		}

		/// <summary>
		/// Applies the posted property changes: index to value.
		/// </summary>
		protected virtual void LoadClientPropsTransactionList(Dictionary<string, object> list)
		{
			if (list == null)
				return;
			foreach (KeyValuePair<string, object> pair in list)
			{
				int index;
				if (int.TryParse(pair.Key, NumberStyles.Integer, CultureInfo.InvariantCulture, out index))
					this.LoadPositionalProperty(index, pair.Value);
			}
		}

		/// <summary>
		/// Loads the posted state: [positional properties, objects, collections, transaction lists].
		/// </summary>
		internal virtual void LoadClientStateCore(object[] state)
		{
			if (state == null)
				return;
			if (state.Length > 0)
				this.LoadPositionalProperties(state[0] as object[]);
			if (state.Length > 1 && state[1] is object[])
				this.LoadClientObjects((object[])state[1]);
			if (state.Length > 2 && state[2] is object[])
				this.LoadClientCollections((object[])state[2]);
			_transactionLists = state.Length > 3 ? state[3] as object[] : null;
		}

		/// <summary>
		/// Applies the posted transaction lists: [property changes, collection changes].
		/// </summary>
		internal virtual void LoadTransactionListsCore(object[] transactionLists)
		{
			if (transactionLists != null)
			{
				if (transactionLists.Length > 0)
					this.LoadClientPropsTransactionList(transactionLists[0] as Dictionary<string, object>);
				if (transactionLists.Length > 1 && transactionLists[1] is object[])
					this.LoadClientCollectionsTransactionList((object[])transactionLists[1]);
			}
			this.LoadClientObjectsTransactionList();
		}

		#endregion

		#region Clone

		/// <summary>
		/// Copies the object with its own copy of the store.
		/// </summary>
		public virtual object Clone()
		{
			ObjectBase clone = (ObjectBase)this.MemberwiseClone();
			clone._viewState = null;
			clone._clientOnlyProperties = null;
			this.CopyTo(clone);
			return clone;
		}

		/// <summary>
		/// Copies the stored values into the target.
		/// </summary>
		public virtual void CopyTo(ObjectBase target)
		{
			if (target == null || _viewState == null)
				return;
			foreach (string key in _viewState.Keys)
				target.Write(key, _viewState[key]);
		}

		#endregion

		#region View state

		/// <summary>
		/// Marks every stored value dirty, so all of it is saved.
		/// </summary>
		internal void SetAllDirty()
		{
			if (_viewState != null)
				_viewState.SetDirty(true);
		}

		/// <summary>
		/// Starts tracking changes.
		/// </summary>
		protected virtual void TrackViewState()
		{
			_isTrackingViewState = true;
			if (_viewState != null)
				((IStateManager)_viewState).TrackViewState();
		}

		/// <summary>
		/// Saves the changed values.
		/// </summary>
		protected virtual object SaveViewState()
		{
			return _viewState == null ? null : ((IStateManager)_viewState).SaveViewState();
		}

		/// <summary>
		/// Loads the saved values.
		/// </summary>
		protected virtual void LoadViewState(object savedState)
		{
			if (savedState != null)
				((IStateManager)this.ViewState).LoadViewState(savedState);
		}

		#endregion

		#region IStateManager

		bool IStateManager.IsTrackingViewState
		{
			get { return this.IsTrackingViewState; }
		}

		void IStateManager.LoadViewState(object state)
		{
			this.LoadViewState(state);
		}

		object IStateManager.SaveViewState()
		{
			return this.SaveViewState();
		}

		void IStateManager.TrackViewState()
		{
			this.TrackViewState();
		}

		#endregion

		#region IClientState

		void IClientState.LoadClientState(object[] state)
		{
			this.LoadClientStateCore(state);
		}

		void IClientState.LoadClientProperties(object[] props)
		{
			this.LoadPositionalProperties(props);
		}

		void IClientState.LoadPositionalProperty(int index, object value)
		{
			this.LoadPositionalProperty(index, value);
		}

		void IClientState.LoadTransationList(bool deferred)
		{
			object[] lists = _transactionLists;
			_transactionLists = null;
			this.LoadTransactionListsCore(lists);
		}

		void IClientState.WriteClientState(StringBuilder sb)
		{
			this.WriteClientStateCore(sb);
		}

		#endregion
	}
}
