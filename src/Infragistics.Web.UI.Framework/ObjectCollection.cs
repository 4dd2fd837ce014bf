using System;
using System.Collections;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Infragistics.Web.UI.Framework
{
	/// <summary>
	/// A collection of framework objects whose items are saved in view state with their type keys and created again from them.
	/// </summary>
	public class ObjectCollection : CollectionBase, IStateManager
	{
		#region Members

		private WebControl _controlMain;
		private bool _isTrackingViewState;
		private bool _dirty;
		/// <summary>
		/// Whether structural changes are recorded in the journal.
		/// </summary>
		internal bool _trackingJournal;
		private ViewStateJournal _journal;

		#endregion

		#region Properties

		/// <summary>
		/// Gets or sets the control that owns the collection.
		/// </summary>
		public WebControl ControlMain
		{
			get { return _controlMain; }
			set { _controlMain = value; }
		}

		/// <summary>
		/// Gets the journal of the structural changes made while tracking.
		/// </summary>
		internal ViewStateJournal ViewStateJournal
		{
			get
			{
				if (_journal == null)
					_journal = new ViewStateJournal();
				return _journal;
			}
		}

		/// <summary>
		/// Gets whether the collection tracks changes of its view state.
		/// </summary>
		protected bool IsTrackingViewState
		{
			get { return _isTrackingViewState; }
		}

		#endregion

		#region Item creation

		/// <summary>
		/// Creates an item from its type key when view state is loaded.
		/// </summary>
		protected internal virtual ICollectionObject CreateCollectionObject(string objectType)
		{
			return null;
		}

		#endregion

		#region Mutators

		/// <summary>
		/// Adds the item; returns its index.
		/// </summary>
		protected internal int InternalAdd(ICollectionObject item)
		{
			return this.List.Add(item);
		}

		/// <summary>
		/// Inserts the item at the index.
		/// </summary>
		protected internal void InternalInsert(int index, ICollectionObject item)
		{
			this.List.Insert(index, item);
		}

		/// <summary>
		/// Removes the item.
		/// </summary>
		protected internal void InternalRemove(ICollectionObject item)
		{
			this.List.Remove(item);
		}

		/// <summary>
		/// Moves the item to the index.
		/// </summary>
		protected internal void InternalMove(ICollectionObject item, int newIndex)
		{
			int index = this.InnerList.IndexOf(item);
			if (index < 0 || index == newIndex)
				return;
			this.InnerList.RemoveAt(index);
			this.InnerList.Insert(Math.Min(newIndex, this.InnerList.Count), item);
			if (_isTrackingViewState)
				this.SetDirty();
		}

		/// <summary>
		/// Returns the index of the item.
		/// </summary>
		public int IndexOf(object item)
		{
			return this.InnerList.IndexOf(item);
		}

		/// <summary>
		/// Returns whether the collection holds the item.
		/// </summary>
		public bool Contains(object item)
		{
			return this.InnerList.Contains(item);
		}

		/// <summary>
		/// Marks the collection and all its items dirty, so the whole collection is saved.
		/// </summary>
		public void SetDirty()
		{
			_dirty = true;
			foreach (object item in this.InnerList)
			{
				ICollectionObject collectionObject = item as ICollectionObject;
				if (collectionObject != null)
					collectionObject.SetDirty();
			}
		}

		/// <summary>
		/// Records the whole collection in the journal: a clear and each item.
		/// </summary>
		internal void WriteTrackingJournal()
		{
			this.ViewStateJournal.AddRecord(-1, "c", null);
			for (int i = 0; i < this.InnerList.Count; i++)
				this.ViewStateJournal.AddRecord(i, "t", this.InnerList[i]);
			_dirty = true;
		}

		#endregion

		#region CollectionBase overrides

		/// <summary>
		/// Tells the item it was added.
		/// </summary>
		protected override void OnInsertComplete(int index, object value)
		{
			base.OnInsertComplete(index, value);
			ICollectionObject item = value as ICollectionObject;
			if (item != null)
				item.OnAddedToCollection(this);
			if (_isTrackingViewState)
			{
				_dirty = true;
				// an item added while tracking is saved whole: it tracks from now on and all its values are dirty
				IStateManager stateManager = value as IStateManager;
				if (stateManager != null && !stateManager.IsTrackingViewState)
					stateManager.TrackViewState();
				if (item != null)
					item.SetDirty();
			}
		}

		/// <summary>
		/// Tells the item it was removed.
		/// </summary>
		protected override void OnRemoveComplete(int index, object value)
		{
			base.OnRemoveComplete(index, value);
			ICollectionObject item = value as ICollectionObject;
			if (item != null)
				item.OnRemovedFromCollection(this);
			if (_isTrackingViewState)
				_dirty = true;
		}

		/// <summary>
		/// Tells the items they were removed.
		/// </summary>
		protected override void OnClear()
		{
			foreach (object value in this.InnerList)
			{
				ICollectionObject item = value as ICollectionObject;
				if (item != null)
					item.OnRemovedFromCollection(this);
			}
			base.OnClear();
			if (_isTrackingViewState)
				_dirty = true;
		}

		#endregion

		#region View state

		/// <summary>
		/// Starts tracking changes of the collection and its items.
		/// </summary>
		protected virtual void TrackViewState()
		{
			_isTrackingViewState = true;
			foreach (object item in this.InnerList)
			{
				IStateManager stateManager = item as IStateManager;
				if (stateManager != null)
					stateManager.TrackViewState();
			}
		}

		/// <summary>
		/// Saves the items: when the structure changed, every item's type key and state; otherwise the state of each item.
		/// </summary>
		protected virtual object SaveViewState()
		{
			int count = this.InnerList.Count;
			object[] states = new object[count];
			bool hasState = false;
			for (int i = 0; i < count; i++)
			{
				IStateManager stateManager = this.InnerList[i] as IStateManager;
				if (stateManager != null)
					states[i] = stateManager.SaveViewState();
				hasState |= states[i] != null;
			}
			if (_dirty)
			{
				string[] types = new string[count];
				for (int i = 0; i < count; i++)
				{
					ICollectionObject item = this.InnerList[i] as ICollectionObject;
					types[i] = item == null ? null : item.GetObjectType();
				}
				return new Triplet(true, types, states);
			}
			return hasState ? new Triplet(false, null, states) : null;
		}

		/// <summary>
		/// Loads the items: creates them again from their type keys when the whole collection was saved.
		/// </summary>
		protected virtual void LoadViewState(object savedState)
		{
			Triplet state = savedState as Triplet;
			if (state == null)
				return;
			object[] states = (object[])state.Third;
			if ((bool)state.First)
			{
				string[] types = (string[])state.Second;
				this.InnerList.Clear();
				for (int i = 0; i < types.Length; i++)
				{
					ICollectionObject item = this.CreateCollectionObject(types[i]);
					if (item != null)
						this.InternalAdd(item);
				}
				_dirty = true;
			}
			for (int i = 0; i < states.Length && i < this.InnerList.Count; i++)
			{
				IStateManager stateManager = this.InnerList[i] as IStateManager;
				if (stateManager != null && states[i] != null)
					stateManager.LoadViewState(states[i]);
			}
		}

		bool IStateManager.IsTrackingViewState
		{
			get { return _isTrackingViewState; }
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
	}

	/// <summary>
	/// A collection of items that have child items.
	/// </summary>
	public class HierarchicalObjectCollection : ObjectCollection
	{
	}

	/// <summary>
	/// The record of the structural changes of a collection: clear ("c"), item at index ("t"), insert ("i"), remove ("r").
	/// </summary>
	internal class ViewStateJournal
	{
		private ArrayList _records = new ArrayList();

		/// <summary>
		/// Adds a record, a Triplet of index, operation and item.
		/// </summary>
		public void AddRecord(int index, string operation, object item)
		{
			_records.Add(new Triplet(index, operation, item));
		}
	}
}
