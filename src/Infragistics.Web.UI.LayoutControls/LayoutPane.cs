using System;
using System.ComponentModel;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.LayoutControls
{
	/// <summary>
	/// A pane of a layout control: a control whose properties are kept in a keyed store that goes to the client
	/// with the control's client state and is kept in the pane's view state.
	/// </summary>
	[ParseChildren(true)]
	[PersistChildren(false)]
	[ToolboxItem(false)]
	public class LayoutPane : WebControl, IClientState, ICollectionObject
	{
		#region Members

		private PaneStore _store;
		private ControlMain _controlMain;
		private ObjectCollection _collection;

		/// <summary>
		/// The index of the pane among the panes declared in the markup; -1 for a pane added in code.
		/// </summary>
		internal int _declaredIndex = -1;

		#endregion

		#region Constructor

		/// <summary>
		/// Creates the pane.
		/// </summary>
		public LayoutPane() : base(HtmlTextWriterTag.Div)
		{
			_store = new PaneStore(this);
		}

		#endregion

		#region Properties

		/// <summary>
		/// Gets or sets the control that owns the pane.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public ControlMain ControlMain
		{
			get { return _controlMain; }
			set { _controlMain = value; }
		}

		/// <summary>
		/// Gets the number of positional properties that go to the client.
		/// </summary>
		protected virtual int PropCount
		{
			get { return 0; }
		}

		#endregion

		#region Store

		/// <summary>
		/// Reads the positional property, converted to the type of the default.
		/// </summary>
		public T GetValue<T>(int id, T defaultValue)
		{
			return _store.GetValue(id, defaultValue);
		}

		/// <summary>
		/// Reads the server-only property, converted to the type of the default.
		/// </summary>
		public T GetValue<T>(string id, T defaultValue)
		{
			return _store.GetValue(id, defaultValue);
		}

		/// <summary>
		/// Reads a Unit stored as a Unit or as its invariant string; empty or invalid gives the default.
		/// </summary>
		public Unit GetValue(int id, Unit defaultValue, bool flag)
		{
			return _store.GetValue(id, defaultValue, flag);
		}

		/// <summary>
		/// Stores the positional property; null removes it.
		/// </summary>
		public void SetValue(int id, object value)
		{
			_store.SetValue(id, value);
		}

		/// <summary>
		/// Stores the server-only property; null removes it.
		/// </summary>
		public void SetValue(string id, object value)
		{
			_store.SetValue(id, value);
		}

		#endregion

		#region Client state

		/// <summary>
		/// Prepares the client-only properties of the pane. Overrides add theirs and call the base.
		/// </summary>
		protected virtual void SaveClientProperties()
		{
		}

		/// <summary>
		/// Adds a named property that goes to the client only.
		/// </summary>
		protected void WriteClientOnlyProperty(string name, object value)
		{
			_store.WriteClientOnlyProperty(name, value);
		}

		#endregion

		#region Rendering

		/// <summary>
		/// Renders the content of the pane; the renderer of the owning control writes the element around it.
		/// </summary>
		protected override void Render(HtmlTextWriter writer)
		{
			this.RenderChildren(writer);
		}

		#endregion

		#region View state

		/// <summary>
		/// Starts tracking changes of the pane and its store.
		/// </summary>
		protected override void TrackViewState()
		{
			base.TrackViewState();
			((IStateManager)_store).TrackViewState();
		}

		/// <summary>
		/// Saves [the control's state, the store's state].
		/// </summary>
		protected override object SaveViewState()
		{
			object baseState = base.SaveViewState();
			object storeState = ((IStateManager)_store).SaveViewState();
			if (baseState == null && storeState == null)
				return null;
			return new Pair(baseState, storeState);
		}

		/// <summary>
		/// Loads the control's state and the store's state.
		/// </summary>
		protected override void LoadViewState(object savedState)
		{
			Pair state = savedState as Pair;
			if (state == null)
			{
				base.LoadViewState(savedState);
				return;
			}
			base.LoadViewState(state.First);
			if (state.Second != null)
				((IStateManager)_store).LoadViewState(state.Second);
		}

		#endregion

		#region IClientState

		void IClientState.LoadClientState(object[] state)
		{
			((IClientState)_store).LoadClientState(state);
		}

		void IClientState.LoadClientProperties(object[] props)
		{
			((IClientState)_store).LoadClientProperties(props);
		}

		void IClientState.LoadPositionalProperty(int index, object value)
		{
			((IClientState)_store).LoadPositionalProperty(index, value);
		}

		void IClientState.LoadTransationList(bool deferred)
		{
			((IClientState)_store).LoadTransationList(deferred);
		}

		void IClientState.WriteClientState(StringBuilder sb)
		{
			((IClientState)_store).WriteClientState(sb);
		}

		#endregion

		#region ICollectionObject

		string ICollectionObject.GetObjectType()
		{
			return this.GetType().FullName;
		}

		int ICollectionObject.Index
		{
			get { return _collection == null ? -1 : _collection.IndexOf(this); }
		}

		void ICollectionObject.OnAddedToCollection(ObjectCollection owner)
		{
			_collection = owner;
		}

		void ICollectionObject.OnRemovedFromCollection(ObjectCollection owner)
		{
			if (_collection == owner)
				_collection = null;
		}

		/// <summary>
		/// Marks every stored value dirty, so the whole pane is saved.
		/// </summary>
		public void SetDirty()
		{
			_store.SetAllDirty();
			this.ViewState.SetDirty(true);
		}

		#endregion

		#region PaneStore

		/// <summary>
		/// The keyed store of the pane: the framework's object store, sized and filled by the pane.
		/// </summary>
		private class PaneStore : ObjectBase
		{
			private LayoutPane _pane;

			public PaneStore(LayoutPane pane)
			{
				_pane = pane;
			}

			protected override int PropCount
			{
				get { return _pane.PropCount; }
			}

			protected override void SaveClientProperties()
			{
				_pane.SaveClientProperties();
				base.SaveClientProperties();
			}
		}

		#endregion
	}
}
