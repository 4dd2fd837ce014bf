using System;
using System.Collections;
using System.Web.UI;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.LayoutControls
{
	/// <summary>
	/// The panes of a layout control. Each pane is added to a container among the control's child controls, so that it renders,
	/// takes part in the postback and keeps its view state. When panes were added, removed or replaced, the collection saves
	/// where each pane came from (its place in the markup, or code) and rebuilds itself from that on the next postback.
	/// </summary>
	public class LayoutPaneCollection : ObjectCollection
	{
		#region Members

		private Control _container;
		private bool _structureChanged;

		#endregion

		#region Properties

		/// <summary>
		/// Gets or sets the pane at the index.
		/// </summary>
		public LayoutPane this[int index]
		{
			get { return (LayoutPane)this.List[index]; }
			set { this.List[index] = value; }
		}

		#endregion

		#region Methods

		/// <summary>
		/// Joins the collection to its control and to the container that holds the panes.
		/// </summary>
		internal void InitializeReferences(ControlMain owner, Control container)
		{
			this.ControlMain = owner;
			_container = container;
			for (int i = 0; i < this.InnerList.Count; i++)
				this.Attach((LayoutPane)this.InnerList[i], i);
		}

		/// <summary>
		/// Creates a pane of the owning control.
		/// </summary>
		protected LayoutPane CreateLayoutPane()
		{
			LayoutControl owner = this.ControlMain as LayoutControl;
			return owner == null ? new ContentPane() : owner.CreateLayoutPane();
		}

		/// <summary>
		/// Removes the pane.
		/// </summary>
		public void Remove(LayoutPane pane)
		{
			this.List.Remove(pane);
		}

		/// <summary>
		/// Creates a pane when the collection is rebuilt from view state.
		/// </summary>
		protected internal override ICollectionObject CreateCollectionObject(string objectType)
		{
			return this.CreateLayoutPane();
		}

		private void Attach(LayoutPane pane, int index)
		{
			pane.ControlMain = this.ControlMain as ControlMain;
			if (!this.IsTrackingViewState && pane._declaredIndex < 0)
				pane._declaredIndex = index;
			if (_container == null)
				return;
			if (pane.Parent == _container && _container.Controls.IndexOf(pane) == index)
				return;
			if (pane.Parent != null)
				pane.Parent.Controls.Remove(pane);
			_container.Controls.AddAt(Math.Min(index, _container.Controls.Count), pane);
		}

		private void Detach(LayoutPane pane)
		{
			if (_container != null && pane.Parent == _container)
				_container.Controls.Remove(pane);
			pane.ControlMain = null;
		}

		private void StructureChanged(LayoutPane added)
		{
			if (!this.IsTrackingViewState)
				return;
			_structureChanged = true;
			if (added != null)
				added.SetDirty();
		}

		#endregion

		#region CollectionBase overrides

		/// <summary>
		/// Puts the new pane in the container.
		/// </summary>
		protected override void OnInsertComplete(int index, object value)
		{
			base.OnInsertComplete(index, value);
			LayoutPane pane = (LayoutPane)value;
			this.Attach(pane, index);
			this.StructureChanged(pane);
		}

		/// <summary>
		/// Takes the removed pane out of the container.
		/// </summary>
		protected override void OnRemoveComplete(int index, object value)
		{
			base.OnRemoveComplete(index, value);
			this.Detach((LayoutPane)value);
			this.StructureChanged(null);
		}

		/// <summary>
		/// Takes the panes out of the container.
		/// </summary>
		protected override void OnClear()
		{
			foreach (LayoutPane pane in this.InnerList)
				this.Detach(pane);
			base.OnClear();
			this.StructureChanged(null);
		}

		/// <summary>
		/// Puts the new pane in the place of the old one.
		/// </summary>
		protected override void OnSetComplete(int index, object oldValue, object newValue)
		{
			base.OnSetComplete(index, oldValue, newValue);
			((ICollectionObject)oldValue).OnRemovedFromCollection(this);
			this.Detach((LayoutPane)oldValue);
			((ICollectionObject)newValue).OnAddedToCollection(this);
			LayoutPane pane = (LayoutPane)newValue;
			this.Attach(pane, index);
			this.StructureChanged(pane);
		}

		#endregion

		#region View state

		/// <summary>
		/// Saves, once panes were added or removed, the origin of each pane: its index in the markup or -1 for a pane added in code.
		/// </summary>
		protected override object SaveViewState()
		{
			if (!_structureChanged)
				return base.SaveViewState();
			int[] origins = new int[this.InnerList.Count];
			for (int i = 0; i < origins.Length; i++)
			{
				LayoutPane pane = (LayoutPane)this.InnerList[i];
				origins[i] = pane._declaredIndex;
				if (pane._declaredIndex < 0)
					pane.SetDirty();
			}
			return new Pair(origins, null);
		}

		/// <summary>
		/// Rebuilds the collection from the saved origins: the panes of the markup are kept where they were, the ones added in code are created again.
		/// </summary>
		protected override void LoadViewState(object savedState)
		{
			Pair state = savedState as Pair;
			if (state == null)
			{
				base.LoadViewState(savedState);
				return;
			}
			int[] origins = (int[])state.First;
			ArrayList declared = new ArrayList(this.InnerList);
			ArrayList panes = new ArrayList();
			foreach (int origin in origins)
				panes.Add(origin >= 0 && origin < declared.Count ? declared[origin] : this.CreateLayoutPane());
			foreach (LayoutPane pane in declared)
			{
				if (!panes.Contains(pane))
				{
					((ICollectionObject)pane).OnRemovedFromCollection(this);
					this.Detach(pane);
				}
			}
			this.InnerList.Clear();
			for (int i = 0; i < panes.Count; i++)
			{
				LayoutPane pane = (LayoutPane)panes[i];
				this.InnerList.Add(pane);
				((ICollectionObject)pane).OnAddedToCollection(this);
				this.Attach(pane, i);
			}
			_structureChanged = true;
		}

		#endregion
	}
}
