using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Web.UI;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.Framework.AppStyling;

namespace Infragistics.Web.UI.GridControls
{
	#region Enums

	/// <summary>
	/// The sort direction of a column.
	/// </summary>
	public enum SortDirection
	{
		/// <summary>Not sorted.</summary>
		None = 0,
		/// <summary>Ascending.</summary>
		Ascending = 1,
		/// <summary>Descending.</summary>
		Descending = 2
	}

	#endregion

	#region Posted changes

	/// <summary>
	/// Notes which client properties of a behaviour the posted state changed, with the values they had.
	/// </summary>
	internal class PostedChanges
	{
		/// <summary>
		/// For each watched property id, the value it had before its first posted change. The entry
		/// stays until Take removes it.
		/// </summary>
		private Dictionary<int, string> _previous = new Dictionary<int, string>();

		/// <summary>
		/// Loads the posted properties into the behaviour through load, and notes the watched ones that changed; when rebind
		/// is set, a change makes the grid bind again unless it binds after this.
		/// </summary>
		internal void Load(GridBehavior behavior, int[] watched, Action load, bool rebind)
		{
			// Values are compared as invariant strings, with null read as empty. So a property
			// going from unset to an empty string counts as unchanged.
			string[] before = new string[watched.Length];
			for (int i = 0; i < watched.Length; i++)
				before[i] = Convert.ToString(behavior.GetValue<object>(watched[i], null), CultureInfo.InvariantCulture) ?? string.Empty;
			// load has to run between the two snapshots. The snapshot before it is what a later
			// Take hands back as the previous value.
			load();
			for (int i = 0; i < watched.Length; i++)
			{
				string after = Convert.ToString(behavior.GetValue<object>(watched[i], null), CultureInfo.InvariantCulture) ?? string.Empty;
				if (after == before[i])
					continue;
				// Only the first previous value is kept. After several Loads without a Take, the
				// value reported is the one from before all of them.
				if (!_previous.ContainsKey(watched[i]))
					_previous[watched[i]] = before[i];
				// This runs once for each changed property, so the grid may be asked more than
				// once to bind again.
				if (rebind && behavior.Grid != null)
					behavior.Grid.RequireDataBinding(true);
			}
		}

		/// <summary>
		/// Returns whether the property changed and takes its previous value (once).
		/// </summary>
		internal bool Take(int id, out string previous)
		{
			// Removing the entry makes the change reportable once. A second Take for the same id
			// returns false until Load notes a new change.
			if (!_previous.TryGetValue(id, out previous))
				return false;
			_previous.Remove(id);
			return true;
		}

		/// <summary>
		/// Raises an event of the grid (its handlers in GridEvents) and, for a row island of a band, the band's own handlers.
		/// </summary>
		internal static void Raise(WebDataGrid grid, object gridEventKey, object bandEventKey, EventArgs e)
		{
			// The grid's own handlers run before the band's. DynamicInvoke passes (grid, e), so
			// each handler must accept those two arguments.
			Delegate handler = grid.GridEvents[gridEventKey];
			if (handler != null)
				handler.DynamicInvoke(grid, e);
			// Band handlers are raised only for a ContainerGrid whose Band is a Band. A null
			// bandEventKey, as Selection passes, skips them.
			ContainerGrid island = grid as ContainerGrid;
			Band band = island == null ? null : island.Band as Band;
			handler = band == null || bandEventKey == null ? null : band.BehaviorEvents[bandEventKey];
			if (handler != null)
				handler.DynamicInvoke(grid, e);
		}

		/// <summary>
		/// Null or empty input gives an empty list. Empty entries are dropped ("a,,b" gives a and
		/// b), and entries are not trimmed.
		/// </summary>
		internal static List<string> Split(string list)
		{
			List<string> items = new List<string>();
			if (!string.IsNullOrEmpty(list))
				items.AddRange(list.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries));
			return items;
		}
	}

	#endregion

	#region Sorting

	/// <summary>
	/// A sorted column: its key and direction.
	/// </summary>
	public class SortedColumnInfo
	{
		/// <summary>Creates the information of the sorted column.</summary>
		public SortedColumnInfo(string columnKey, SortDirection sortDirection)
		{
			this.ColumnKey = columnKey;
			this.SortDirection = sortDirection;
		}

		/// <summary>Gets the key of the column.</summary>
		public string ColumnKey { get; private set; }
		/// <summary>Gets the direction.</summary>
		public SortDirection SortDirection { get; private set; }
	}

	/// <summary>
	/// The sorted columns of a grid, in the order they sort the rows: kept as the behaviour's client property 1, "key:direction,...".
	/// </summary>
	public class SortedColumnInfoCollection : IEnumerable
	{
		private Sorting _owner;

		internal SortedColumnInfoCollection(Sorting owner)
		{
			_owner = owner;
		}

		/// <summary>
		/// The property is parsed again on every read, so callers get a fresh list. Changes reach
		/// the stored state only through Save.
		/// </summary>
		private List<SortedColumnInfo> Items
		{
			get { return Parse(_owner.GetValue(Sorting.SortedColumnsID, string.Empty)); }
		}

		internal static List<SortedColumnInfo> Parse(string list)
		{
			List<SortedColumnInfo> items = new List<SortedColumnInfo>();
			foreach (string entry in PostedChanges.Split(list))
			{
				// Splitting at the last colon keeps colons in the key, e.g. "a:b:2" gives key
				// "a:b", Descending. Each entry needs a colon and an integer after it, or parsing
				// throws. Keys must not contain ',' because the list is split on commas.
				int colon = entry.LastIndexOf(':');
				items.Add(new SortedColumnInfo(entry.Substring(0, colon), (SortDirection)int.Parse(entry.Substring(colon + 1), CultureInfo.InvariantCulture)));
			}
			return items;
		}

		/// <summary>
		/// Each entry is the key and the direction as an integer, e.g. "Name" Descending becomes
		/// "Name:2".
		/// </summary>
		private void Save(List<SortedColumnInfo> items)
		{
			List<string> entries = new List<string>();
			foreach (SortedColumnInfo item in items)
				entries.Add(item.ColumnKey + ":" + ((int)item.SortDirection).ToString(CultureInfo.InvariantCulture));
			_owner.SetValue(Sorting.SortedColumnsID, string.Join(",", entries.ToArray()));
		}

		/// <summary>Sorts by the column too, after the columns already sorted (or changes its direction).</summary>
		public void Add(string columnKey, SortDirection sortDirection)
		{
			List<SortedColumnInfo> items = this.Items;
			// Removing first means a re-added column moves to the end of the sort order, e.g.
			// "A:1,B:1" after Add("A", Descending) becomes "B:1,A:2".
			items.RemoveAll(item => item.ColumnKey == columnKey);
			items.Add(new SortedColumnInfo(columnKey, sortDirection));
			this.Save(items);
		}

		/// <summary>Enumerates the sorted columns.</summary>
		public IEnumerator GetEnumerator()
		{
			return this.Items.GetEnumerator();
		}
	}

	/// <summary>
	/// Sorts the rows of a grid by its sorted columns; a posted change of them raises ColumnSorted.
	/// </summary>
	public class Sorting : GridBehavior
	{
		/// <summary>
		/// Index of the sorted-column list among the client properties; PropCount must cover it.
		/// </summary>
		internal const int SortedColumnsID = 1;
		private SortedColumnInfoCollection _sortedColumns;
		private PostedChanges _changes = new PostedChanges();

		/// <summary>Gets the name of the behaviour.</summary>
		public override string Name
		{
			get { return "Sorting"; }
		}

		/// <summary>Gets the sorted columns.</summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public SortedColumnInfoCollection SortedColumns
		{
			get
			{
				if (_sortedColumns == null)
					_sortedColumns = new SortedColumnInfoCollection(this);
				return _sortedColumns;
			}
		}

		/// <summary>Gets the number of client properties: Enabled and the sorted columns.</summary>
		protected override int PropCount
		{
			get { return 2; }
		}

		/// <summary>Loads the posted properties and notes a change of the sorted columns.</summary>
		protected override void LoadPositionalProperties(object[] values)
		{
			// Rebinding is requested so that a posted change of sorting binds the rows again.
			_changes.Load(this, new int[] { SortedColumnsID }, () => base.LoadPositionalProperties(values), true);
		}

		/// <summary>
		/// Raises ColumnSorted for the column whose sorting the posted state changed: the first one sorted anew, else the first
		/// one no longer sorted (with SortDirection.None).
		/// </summary>
		protected internal override void RaisePostDataChangedEvent()
		{
			string previous;
			if (!_changes.Take(SortedColumnsID, out previous) || this.Grid == null)
				return;
			List<SortedColumnInfo> before = SortedColumnInfoCollection.Parse(previous);
			List<SortedColumnInfo> after = SortedColumnInfoCollection.Parse(this.GetValue(SortedColumnsID, string.Empty));
			// This finds the first column that is new or has a new direction, e.g. before "A:1"
			// and after "A:2,B:1" it gives A with Descending.
			SortedColumnInfo changed = after.Find(a => !before.Exists(b => b.ColumnKey == a.ColumnKey && b.SortDirection == a.SortDirection));
			if (changed == null)
			{
				// This is reached only when nothing was added or redirected, so a removed column
				// is reported with None. If only the order changed, no event is raised.
				SortedColumnInfo removed = before.Find(b => !after.Exists(a => a.ColumnKey == b.ColumnKey));
				if (removed == null)
					return;
				changed = new SortedColumnInfo(removed.ColumnKey, SortDirection.None);
			}
			PostedChanges.Raise(this.Grid, WebDataGrid.EventColumnSortedID, Band.EventColumnSortedID,
				new SortingEventArgs(this.Grid.FindColumn(changed.ColumnKey), changed.SortDirection));
		}
	}

	#endregion

	#region Paging

	/// <summary>
	/// Shows the rows of a grid a page at a time: PageIndex is client property 1; a posted change raises PageIndexChanged.
	/// After the grid binds, a pager lists the pages under the rows.
	/// </summary>
	public class Paging : GridBehavior
	{
		private const int PageIndexID = 1;
		private const int PageSizeID = 2;
		/// <summary>
		/// Stays 1 until TakePage counts the bound rows.
		/// </summary>
		private int _pageCount = 1;
		private PostedChanges _changes = new PostedChanges();

		/// <summary>Gets the name of the behaviour.</summary>
		public override string Name
		{
			get { return "Paging"; }
		}

		/// <summary>Gets or sets the index of the page shown.</summary>
		[DefaultValue(0)]
		public int PageIndex
		{
			get { return this.GetValue(PageIndexID, 0); }
			set { this.SetValue(PageIndexID, value); }
		}

		/// <summary>Gets or sets the number of rows of a page.</summary>
		[DefaultValue(10)]
		public int PageSize
		{
			get { return this.GetValue(PageSizeID, 10); }
			set { this.SetValue(PageSizeID, value); }
		}

		/// <summary>Gets the number of pages of the rows bound last.</summary>
		[Browsable(false)]
		public int PageCount
		{
			get { return _pageCount; }
		}

		/// <summary>Gets the number of client properties: Enabled, the page index and the page size.</summary>
		protected override int PropCount
		{
			get { return 3; }
		}

		/// <summary>
		/// Returns the items of the current page, after counting the pages; a page index past the last page becomes the last page.
		/// </summary>
		internal List<object> TakePage(List<object> items)
		{
			// Forcing a size of at least 1 keeps a PageSize of zero or below from dividing by
			// zero.
			int size = Math.Max(1, this.PageSize);
			// This is ceiling division: 25 items at size 10 give 3 pages. No items still give 1
			// page.
			_pageCount = Math.Max(1, (items.Count + size - 1) / size);
			// The index is clamped to [0, pageCount - 1], e.g. PageIndex 5 with 3 pages becomes 2.
			// Writing the clamped value back changes the client state too.
			int index = Math.Max(0, Math.Min(this.PageIndex, _pageCount - 1));
			if (index != this.PageIndex)
				this.PageIndex = index;
			int start = index * size;
			// Here 25 items, size 10 and index 2 give start 20 and count 5. No items give start 0
			// and count 0.
			return items.GetRange(start, Math.Min(size, items.Count - start));
		}

		/// <summary>Writes the page count with the client state.</summary>
		protected override void SaveClientProperties()
		{
			// This is a client-only property, written before the base properties and never loaded
			// back from the post.
			this.WriteClientOnlyProperty("pageCount", _pageCount);
			base.SaveClientProperties();
		}

		/// <summary>Loads the posted properties and notes a change of the page index.</summary>
		protected override void LoadPositionalProperties(object[] values)
		{
			// Rebinding is requested so that the rows of the new page are bound.
			_changes.Load(this, new int[] { PageIndexID }, () => base.LoadPositionalProperties(values), true);
		}

		/// <summary>Raises PageIndexChanged when the posted page index differs from the saved one.</summary>
		protected internal override void RaisePostDataChangedEvent()
		{
			string previous;
			if (!_changes.Take(PageIndexID, out previous) || this.Grid == null)
				return;
			int oldIndex;
			// If parsing fails, oldIndex stays 0, which is also the PageIndex default.
			int.TryParse(previous, NumberStyles.Integer, CultureInfo.InvariantCulture, out oldIndex);
			// This compares numbers, so an unset value and "0", which differ as strings, raise no
			// event.
			if (oldIndex == this.PageIndex)
				return;
			PostedChanges.Raise(this.Grid, WebDataGrid.EventPageChangedID, Band.EventPageChangedID, new PagingEventArgs(oldIndex, this.PageIndex));
		}

		/// <summary>Gets the role of the pager and of its current page.</summary>
		protected override RoleInfo GetRoleInfo(int index)
		{
			// Index 0 is the pager div and 1 is the current page's span. RenderPager resolves its
			// classes with the same indexes.
			return new RoleInfo(index == 0 ? "Pager" : "PagerCurrentPage");
		}

		/// <summary>Starts rendering the pager after the grid.</summary>
		protected override void OnLoad()
		{
			base.OnLoad();
			// The handler is removed in OnUnload with the same delegate, so it is never left
			// attached twice.
			if (this.Grid != null)
				this.Grid.BehaviorEvents.AfterGridRender += this.RenderPager;
		}

		/// <summary>Stops rendering the pager.</summary>
		protected override void OnUnload()
		{
			if (this.Grid != null)
				this.Grid.BehaviorEvents.AfterGridRender -= this.RenderPager;
			base.OnUnload();
		}

		private void RenderPager(object sender, RenderEventArgs e)
		{
			if (!this.Enabled)
				return;
			HtmlTextWriter writer = e.Writer;
			writer.AddAttribute(HtmlTextWriterAttribute.Class, this.ResolveCssClass(null, 0));
			writer.RenderBeginTag(HtmlTextWriterTag.Div);
			// This is clamped in case PageIndex was set higher after the pages were counted.
			int current = Math.Min(this.PageIndex, _pageCount - 1);
			for (int i = 0; i < _pageCount; i++)
			{
				// AddAttribute applies to the next RenderBeginTag only, so just the current span
				// gets the class.
				if (i == current)
					writer.AddAttribute(HtmlTextWriterAttribute.Class, this.ResolveCssClass(null, 1));
				// pageIdx is zero-based while the visible text is one-based.
				writer.AddAttribute("pageIdx", i.ToString(CultureInfo.InvariantCulture));
				writer.RenderBeginTag(HtmlTextWriterTag.Span);
				writer.Write((i + 1).ToString(CultureInfo.InvariantCulture));
				writer.RenderEndTag();
			}
			writer.RenderEndTag();
		}
	}

	#endregion

	#region Selection

	/// <summary>
	/// Selected rows, cells or columns of a grid: their addresses, comma-separated, in a client property of the Selection
	/// behaviour (or in a copy taken for the event arguments).
	/// </summary>
	public class SelectedObjectCollection<T> : IEnumerable<T> where T : class
	{
		private Func<string> _get;
		private Action<string> _set;
		private Func<T, string> _address;
		private Func<string, T> _resolve;

		internal SelectedObjectCollection(Func<string> get, Action<string> set, Func<T, string> address, Func<string, T> resolve)
		{
			_get = get;
			_set = set;
			_address = address;
			_resolve = resolve;
		}

		/// <summary>
		/// Addresses are resolved on every read. Those that no longer resolve are skipped here but
		/// stay in the stored property.
		/// </summary>
		private List<T> Items
		{
			get
			{
				List<T> items = new List<T>();
				foreach (string address in PostedChanges.Split(_get()))
				{
					T item = _resolve(address);
					if (item != null)
						items.Add(item);
				}
				return items;
			}
		}

		/// <summary>Selects the object.</summary>
		public void Add(T item)
		{
			List<string> addresses = PostedChanges.Split(_get());
			// Removing first keeps the address unique and moves an object selected again to the
			// end.
			addresses.Remove(_address(item));
			addresses.Add(_address(item));
			_set(string.Join(",", addresses.ToArray()));
		}

		/// <summary>Enumerates the selected objects.</summary>
		public IEnumerator<T> GetEnumerator()
		{
			return this.Items.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return this.GetEnumerator();
		}
	}

	/// <summary>The selected rows: addresses are row indexes.</summary>
	public class SelectedRowCollection : SelectedObjectCollection<GridRecord>
	{
		/// <summary>
		/// A row's address is its position in Grid.Rows. After the rows are bound in another order,
		/// the same address resolves to another row.
		/// </summary>
		internal SelectedRowCollection(Func<string> get, Action<string> set, Selection owner)
			: base(get, set, row => row.Index.ToString(CultureInfo.InvariantCulture), owner.ResolveRow)
		{
		}
	}

	/// <summary>The selected cells: addresses are "rowIndex:columnKey".</summary>
	public class SelectedCellCollection : SelectedObjectCollection<GridRecordItem>
	{
		/// <summary>
		/// A cell address looks like "3:Name". ResolveCell splits at the first colon, so the key
		/// may contain colons.
		/// </summary>
		internal SelectedCellCollection(Func<string> get, Action<string> set, Selection owner)
			: base(get, set, cell => cell.Row.Index.ToString(CultureInfo.InvariantCulture) + ":" + cell.Column.Key, owner.ResolveCell)
		{
		}
	}

	/// <summary>The selected columns: addresses are column keys.</summary>
	public class SelectedColumnCollection : SelectedObjectCollection<GridField>
	{
		internal SelectedColumnCollection(Func<string> get, Action<string> set, Selection owner)
			: base(get, set, column => column.Key, owner.ResolveColumn)
		{
		}
	}

	/// <summary>
	/// Selects rows, cells and columns of a grid (client properties 1, 2 and 3); a posted change raises RowSelectionChanged,
	/// CellSelectionChanged or ColumnSelectionChanged. Before the grid renders, the selected rows and cells get the classes
	/// of the roles SelectedRow and SelectedCell (the cells of a selected column too).
	/// </summary>
	public class Selection : GridBehavior
	{
		private const int SelectedRowsID = 1;
		private const int SelectedCellsID = 2;
		private const int SelectedColumnsID = 3;
		private PostedChanges _changes = new PostedChanges();

		/// <summary>Gets the name of the behaviour.</summary>
		public override string Name
		{
			get { return "Selection"; }
		}

		/// <summary>Gets the selected rows.</summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public SelectedRowCollection SelectedRows
		{
			// Every access builds a new collection over the same property; nothing is cached.
			get { return new SelectedRowCollection(() => this.GetValue(SelectedRowsID, string.Empty), v => this.SetValue(SelectedRowsID, v), this); }
		}

		/// <summary>Gets the selected cells.</summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public SelectedCellCollection SelectedCells
		{
			get { return new SelectedCellCollection(() => this.GetValue(SelectedCellsID, string.Empty), v => this.SetValue(SelectedCellsID, v), this); }
		}

		/// <summary>Gets the selected columns.</summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public SelectedColumnCollection SelectedColumns
		{
			get { return new SelectedColumnCollection(() => this.GetValue(SelectedColumnsID, string.Empty), v => this.SetValue(SelectedColumnsID, v), this); }
		}

		/// <summary>Gets the number of client properties: Enabled, the selected rows, cells and columns.</summary>
		protected override int PropCount
		{
			get { return 4; }
		}

		internal GridRecord ResolveRow(string address)
		{
			// A non-integer address makes int.Parse throw. An index out of range gives null, and
			// the enumeration skips it.
			int index = int.Parse(address, CultureInfo.InvariantCulture);
			// Grid must be set; both callers in this class check it first.
			return index >= 0 && index < this.Grid.Rows.Count ? this.Grid.Rows[index] : null;
		}

		internal GridRecordItem ResolveCell(string address)
		{
			int colon = address.IndexOf(':');
			GridRecord row = this.ResolveRow(address.Substring(0, colon));
			return row == null ? null : row.Items.FindItemByKey(address.Substring(colon + 1));
		}

		internal GridField ResolveColumn(string key)
		{
			return this.Grid.Fields.FromKey(key);
		}

		/// <summary>Loads the posted properties and notes the selections that changed.</summary>
		protected override void LoadPositionalProperties(object[] values)
		{
			// No rebinding is requested, because selection does not change which rows are bound.
			_changes.Load(this, new int[] { SelectedRowsID, SelectedCellsID, SelectedColumnsID }, () => base.LoadPositionalProperties(values), false);
		}

		/// <summary>Raises the events of the selections the posted state changed.</summary>
		protected internal override void RaisePostDataChangedEvent()
		{
			if (this.Grid == null)
				return;
			string previous;
			// Each selection's event is raised on its own, in the order rows, cells, columns. The
			// previous collection reads the posted-before value, not the current property.
			if (_changes.Take(SelectedRowsID, out previous))
				PostedChanges.Raise(this.Grid, WebDataGrid.EventRowSelectionChangedID, null,
					new SelectedRowEventArgs(this.SelectedRows, new SelectedRowCollection(() => previous, null, this)));
			// This is a separate variable because the lambdas capture variables. Reusing previous
			// would make the row arguments read the cells' value.
			string previousCells;
			if (_changes.Take(SelectedCellsID, out previousCells))
				PostedChanges.Raise(this.Grid, WebDataGrid.EventCellSelectionChangedID, null,
					new SelectedCellEventArgs(this.SelectedCells, new SelectedCellCollection(() => previousCells, null, this)));
			string previousColumns;
			if (_changes.Take(SelectedColumnsID, out previousColumns))
				PostedChanges.Raise(this.Grid, WebDataGrid.EventColumnSelectionChangedID, null,
					new SelectedColumnEventArgs(this.SelectedColumns, new SelectedColumnCollection(() => previousColumns, null, this)));
		}

		/// <summary>Gets the roles of the selected rows and cells.</summary>
		protected override RoleInfo GetRoleInfo(int index)
		{
			// Index 0 is for rows and 1 for cells, matching the ResolveCssClass calls in
			// BehaviorEvents_PreRender.
			return new RoleInfo(index == 0 ? "SelectedRow" : "SelectedCell");
		}

		/// <summary>Marks the selected rows and cells, and the cells of the selected columns, with their classes.</summary>
		protected override void BehaviorEvents_PreRender(object sender)
		{
			if (this.Grid == null || !this.Enabled)
				return;
			string rowCss = this.ResolveCssClass(null, 0);
			string cellCss = this.ResolveCssClass(null, 1);
			foreach (GridRecord row in this.SelectedRows)
				row.CssClass = string.IsNullOrEmpty(row.CssClass) ? rowCss : row.CssClass + " " + rowCss;
			// Cells of the selected columns are added only when not already in the list, so each
			// cell gets the class once.
			List<GridRecordItem> cells = new List<GridRecordItem>(this.SelectedCells);
			foreach (GridField column in this.SelectedColumns)
			{
				foreach (GridRecord row in this.Grid.Rows)
				{
					GridRecordItem cell = row.Items.FindItemByKey(column.Key);
					if (cell != null && !cells.Contains(cell))
						cells.Add(cell);
				}
			}
			foreach (GridRecordItem cell in cells)
			{
				// The column's class is used only when the cell's class is null. An empty cell
				// class ends up as the selected class alone.
				string css = cell.CssClass ?? cell.Column.CssClass;
				cell.CssClass = string.IsNullOrEmpty(css) ? cellCss : css + " " + cellCss;
			}
		}
	}

	#endregion

	#region Event arguments

	/// <summary>
	/// Arguments of ColumnSorted.
	/// </summary>
	public class SortingEventArgs : EventArgs
	{
		/// <summary>Creates the arguments for the sorted column.</summary>
		public SortingEventArgs(GridField column, SortDirection sortDirection)
		{
			this.Column = column;
			this.SortDirection = sortDirection;
		}

		/// <summary>Gets the column.</summary>
		public GridField Column { get; private set; }
		/// <summary>Gets the new direction (None when the column is no longer sorted).</summary>
		public SortDirection SortDirection { get; private set; }
	}

	/// <summary>
	/// Arguments of PageIndexChanged.
	/// </summary>
	public class PagingEventArgs : EventArgs
	{
		/// <summary>Creates the arguments.</summary>
		public PagingEventArgs(int oldPageIndex, int newPageIndex)
		{
			this.OldPageIndex = oldPageIndex;
			this.NewPageIndex = newPageIndex;
		}

		/// <summary>Gets the index of the page shown before.</summary>
		public int OldPageIndex { get; private set; }
		/// <summary>Gets the index of the page shown now.</summary>
		public int NewPageIndex { get; private set; }
	}

	/// <summary>
	/// Arguments of RowSelectionChanged.
	/// </summary>
	public class SelectedRowEventArgs : EventArgs
	{
		/// <summary>Creates the arguments.</summary>
		public SelectedRowEventArgs(SelectedRowCollection currentSelectedRows, SelectedRowCollection previousSelectedRows)
		{
			this.CurrentSelectedRows = currentSelectedRows;
			this.PreviousSelectedRows = previousSelectedRows;
		}

		/// <summary>Gets the selected rows.</summary>
		public SelectedRowCollection CurrentSelectedRows { get; private set; }
		/// <summary>Gets the rows selected before.</summary>
		public SelectedRowCollection PreviousSelectedRows { get; private set; }
	}

	/// <summary>
	/// Arguments of CellSelectionChanged.
	/// </summary>
	public class SelectedCellEventArgs : EventArgs
	{
		/// <summary>Creates the arguments.</summary>
		public SelectedCellEventArgs(SelectedCellCollection currentSelectedCells, SelectedCellCollection previousSelectedCells)
		{
			this.CurrentSelectedCells = currentSelectedCells;
			this.PreviousSelectedCells = previousSelectedCells;
		}

		/// <summary>Gets the selected cells.</summary>
		public SelectedCellCollection CurrentSelectedCells { get; private set; }
		/// <summary>Gets the cells selected before.</summary>
		public SelectedCellCollection PreviousSelectedCells { get; private set; }
	}

	/// <summary>
	/// Arguments of ColumnSelectionChanged.
	/// </summary>
	public class SelectedColumnEventArgs : EventArgs
	{
		/// <summary>Creates the arguments.</summary>
		public SelectedColumnEventArgs(SelectedColumnCollection currentSelectedColumns, SelectedColumnCollection previousSelectedColumns)
		{
			this.CurrentSelectedColumns = currentSelectedColumns;
			this.PreviousSelectedColumns = previousSelectedColumns;
		}

		/// <summary>Gets the selected columns.</summary>
		public SelectedColumnCollection CurrentSelectedColumns { get; private set; }
		/// <summary>Gets the columns selected before.</summary>
		public SelectedColumnCollection PreviousSelectedColumns { get; private set; }
	}

	#endregion
}
