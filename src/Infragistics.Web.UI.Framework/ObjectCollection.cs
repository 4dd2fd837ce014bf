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
			if (_trackingJournal)
				this.ViewStateJournal.AddRecord(newIndex, "m", index);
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
		/// Marks all the items dirty, so each is saved whole.
		/// </summary>
		public void SetDirty()
		{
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
			this.SetDirty();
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
				// an item added while tracking is saved whole: it tracks from now on and all its values are dirty
				IStateManager stateManager = value as IStateManager;
				if (stateManager != null && !stateManager.IsTrackingViewState)
					stateManager.TrackViewState();
				if (item != null)
					item.SetDirty();
			}
			if (_trackingJournal)
				this.ViewStateJournal.AddRecord(index, "i", value);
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
			if (_trackingJournal)
				this.ViewStateJournal.AddRecord(index, "r", null);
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
			if (_trackingJournal)
				this.ViewStateJournal.AddRecord(-1, "c", null);
		}

		#endregion

		#region View state

		/// <summary>
		/// Starts tracking changes of the collection and its items, and recording its structural changes in the journal.
		/// </summary>
		protected virtual void TrackViewState()
		{
			_isTrackingViewState = true;
			_trackingJournal = true;
			foreach (object item in this.InnerList)
			{
				IStateManager stateManager = item as IStateManager;
				if (stateManager != null)
					stateManager.TrackViewState();
			}
		}

		/// <summary>
		/// Saves the items: when the structure changed, the journal with the items' type keys; and the state of each item.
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
			object[] records = _journal == null ? null : _journal.SaveRecords();
			if (records != null)
				return new Triplet(true, records, states);
			return hasState ? new Triplet(false, null, states) : null;
		}

		/// <summary>
		/// Loads the items: when the structure changed, replays the journal on the items there are, so they keep their objects
		/// and only the items added are created again from their type keys; then the state of each item.
		/// </summary>
		protected virtual void LoadViewState(object savedState)
		{
			Triplet state = savedState as Triplet;
			if (state == null)
				return;
			object[] states = (object[])state.Third;
			if ((bool)state.First)
			{
				// the replayed changes are recorded again, so the journal is saved again
				foreach (Triplet record in (object[])state.Second)
				{
					int index = (int)record.First;
					string operation = (string)record.Second;
					if (operation == "c")
						this.Clear();
					else if (operation == "r")
						this.RemoveAt(index);
					else if (operation == "m")
						this.InternalMove((ICollectionObject)this.InnerList[(int)record.Third], index);
					else
					{
						ICollectionObject item = this.CreateCollectionObject((string)record.Third);
						if (item != null)
							this.InternalInsert(index, item);
					}
				}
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
	/// The record of the structural changes of a collection: clear ("c"), item at index ("t"), insert ("i"), remove ("r"), move ("m").
	/// </summary>
	internal class ViewStateJournal
	{
		private ArrayList _records = new ArrayList();

		/// <summary>
		/// Adds a record, a Triplet of index, operation and item (for a move, the index it came from); a clear makes the records before it needless.
		/// </summary>
		public void AddRecord(int index, string operation, object item)
		{
			if (operation == "c")
				_records.Clear();
			_records.Add(new Triplet(index, operation, item));
		}

		/// <summary>
		/// Returns the records for view state, each item as its type key; null when there are none.
		/// </summary>
		public object[] SaveRecords()
		{
			if (_records.Count == 0)
				return null;
			object[] records = new object[_records.Count];
			for (int i = 0; i < records.Length; i++)
			{
				Triplet record = (Triplet)_records[i];
				ICollectionObject item = record.Third as ICollectionObject;
				records[i] = item == null ? record : new Triplet(record.First, record.Second, item.GetObjectType());
			}
			return records;
		}
	}
}
