using System;
using System.Collections;
using System.ComponentModel;
using System.Globalization;
using System.Web.UI;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.GridControls
{
	#region Activation

	/// <summary>
	/// The behaviour that keeps the active cell of the grid: client property 1 holds its address "rowIndex:columnKey";
	/// a posted change raises ActiveCellChanged on the grid.
	/// </summary>
	public class Activation : GridBehavior
	{
		#region Members

		private const int ActiveCellID = 1;
		private ActivationAutoPostBackFlags _autoPostBackFlags;
		private string _previousAddress;
		private bool _changed;

		#endregion

		#region Properties

		/// <summary>
		/// Gets the name of the behaviour.
		/// </summary>
		public override string Name
		{
			get { return "Activation"; }
		}

		/// <summary>
		/// Gets the events that post back by themselves.
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[NotifyParentProperty(true)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public ActivationAutoPostBackFlags AutoPostBackFlags
		{
			get
			{
				if (_autoPostBackFlags == null)
					_autoPostBackFlags = new ActivationAutoPostBackFlags(this.IsTrackingViewState);
				return _autoPostBackFlags;
			}
		}

		/// <summary>
		/// Gets or sets the active cell; null when no cell is active.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public GridRecordItem ActiveCell
		{
			get { return this.ResolveCell(this.GetValue(ActiveCellID, string.Empty)); }
			set { this.SetValue(ActiveCellID, value == null ? null : AddressOf(value)); }
		}

		/// <summary>
		/// Gets the number of client properties: Enabled and the active cell.
		/// </summary>
		protected override int PropCount
		{
			get { return 2; }
		}

		#endregion

		#region Methods

		private static string AddressOf(GridRecordItem cell)
		{
			return cell.Row.Index.ToString(CultureInfo.InvariantCulture) + ":" + cell.Column.Key;
		}

		private GridRecordItem ResolveCell(string address)
		{
			if (string.IsNullOrEmpty(address))
				return null;
			int colon = address.IndexOf(':');
			return this.Grid.Rows[int.Parse(address.Substring(0, colon), CultureInfo.InvariantCulture)].Items.FindItemByKey(address.Substring(colon + 1));
		}

		/// <summary>
		/// Creates the client events of the behaviour.
		/// </summary>
		protected override ClientEventsBase CreateClientEvents()
		{
			return new ActivationClientEvents(this.Grid, this, false);
		}

		/// <summary>
		/// Loads the posted properties and notes whether the active cell changed.
		/// </summary>
		protected override void LoadPositionalProperties(object[] values)
		{
			string before = this.GetValue(ActiveCellID, string.Empty);
			base.LoadPositionalProperties(values);
			string after = this.GetValue(ActiveCellID, string.Empty);
			if (before != after)
			{
				_previousAddress = before;
				_changed = true;
			}
		}

		/// <summary>
		/// Raises ActiveCellChanged on the grid when the posted active cell differs from the saved one.
		/// </summary>
		protected internal override void RaisePostDataChangedEvent()
		{
			if (!_changed)
				return;
			_changed = false;
			this.Grid.OnActiveCellChanged(new ActiveCellEventArgs(this.ActiveCell, this.ResolveCell(_previousAddress)));
		}

		#endregion

		#region View state

		/// <summary>
		/// Saves the behaviour and its flags.
		/// </summary>
		protected override object SaveViewState()
		{
			object own = base.SaveViewState();
			object flags = _autoPostBackFlags == null ? null : ((IStateManager)_autoPostBackFlags).SaveViewState();
			return own == null && flags == null ? null : new Pair(own, flags);
		}

		/// <summary>
		/// Loads the behaviour and its flags.
		/// </summary>
		protected override void LoadViewState(object savedState)
		{
			Pair pair = savedState as Pair;
			if (pair == null)
				return;
			base.LoadViewState(pair.First);
			if (pair.Second != null)
				((IStateManager)this.AutoPostBackFlags).LoadViewState(pair.Second);
		}

		/// <summary>
		/// Tracks the behaviour and its flags.
		/// </summary>
		protected override void TrackViewState()
		{
			base.TrackViewState();
			if (_autoPostBackFlags != null)
				((IStateManager)_autoPostBackFlags).TrackViewState();
		}

		/// <summary>
		/// Copies the stored values and the flags.
		/// </summary>
		public override void CopyTo(ObjectBase target)
		{
			base.CopyTo(target);
			Activation activation = target as Activation;
			if (activation != null && _autoPostBackFlags != null)
				_autoPostBackFlags.CopyTo(activation.AutoPostBackFlags);
		}

		#endregion
	}

	#endregion

	#region Behaviours known by name (a named GridBehavior)

	/// <summary>Virtual scrolling of the rows; the exporter turns it off to export all rows.</summary>
	public class VirtualScrolling : GridBehavior
	{
		/// <summary>Gets the name of the behaviour.</summary>
		public override string Name { get { return "VirtualScrolling"; } }
	}

	/// <summary>Row selectors, the cells before the rows; the exporter widens the page by their width when the grid has them.</summary>
	public class RowSelectors : GridBehavior
	{
		/// <summary>Gets the name of the behaviour.</summary>
		public override string Name { get { return "RowSelectors"; } }
	}

	/// <summary>Moving columns (its events are raised by the hierarchical grid's callbacks).</summary>
	public class ColumnMoving : GridBehavior
	{
		/// <summary>Gets the name of the behaviour.</summary>
		public override string Name { get { return "ColumnMoving"; } }
	}

	/// <summary>Resizing columns (its events are raised by the hierarchical grid's callbacks).</summary>
	public class ColumnResizing : GridBehavior
	{
		/// <summary>Gets the name of the behaviour.</summary>
		public override string Name { get { return "ColumnResizing"; } }
	}

	#endregion

	#region Editor providers

	/// <summary>
	/// Shares the editors of the editor providers between the row islands of a hierarchical grid: the loader is
	/// kept in the page's items, one per page.
	/// </summary>
	public class SharedGridEditorsLoader
	{
		private const string ItemsKey = "Infragistics.SharedGridEditorsLoader";
		private WebDataGrid _grid;

		/// <summary>
		/// Gets or sets the state of the loader (3: the editors are loaded on demand by the grid).
		/// </summary>
		public int Flag { get; set; }

		/// <summary>
		/// Sets the grid that owns the shared editors.
		/// </summary>
		public void SetGrid(WebDataGrid grid)
		{
			_grid = grid;
		}

		/// <summary>
		/// Makes the page's loader when the control is on a page.
		/// </summary>
		public static void EnsureDefaultEditors(Control control)
		{
			if (control != null && control.Page != null)
				GetLoader(control.Page, true);
		}

		/// <summary>
		/// Returns the loader of the grid's page; made when asked to.
		/// </summary>
		public static SharedGridEditorsLoader GetSharedGridEditorsLoader(WebDataGrid grid, bool create)
		{
			Page page = grid == null ? null : grid.Page;
			if (page == null)
				return null;
			return GetLoader(page, create);
		}

		private static SharedGridEditorsLoader GetLoader(Page page, bool create)
		{
			SharedGridEditorsLoader loader = page.Items[ItemsKey] as SharedGridEditorsLoader;
			if (loader == null && create)
			{
				loader = new SharedGridEditorsLoader();
				page.Items[ItemsKey] = loader;
			}
			return loader;
		}
	}

	#endregion
}
