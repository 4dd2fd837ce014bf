using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Xml;

namespace Infragistics.Web.UI.GridControls
{
	#region Event arguments

	/// <summary>
	/// Arguments of the events about a row island (a ContainerGrid).
	/// </summary>
	public class RowIslandEventArgs : EventArgs
	{
		private ContainerGrid _rowIsland;

		/// <summary>
		/// Creates the arguments for the row island.
		/// </summary>
		public RowIslandEventArgs(ContainerGrid rowIsland)
		{
			_rowIsland = rowIsland;
		}

		/// <summary>
		/// Gets the row island.
		/// </summary>
		public ContainerGrid RowIsland
		{
			get { return _rowIsland; }
		}
	}

	/// <summary>
	/// Arguments of the events about a band.
	/// </summary>
	public class BandEventArgs : EventArgs
	{
		private IBand _band;

		/// <summary>
		/// Creates the arguments for the band.
		/// </summary>
		public BandEventArgs(IBand band)
		{
			_band = band;
		}

		/// <summary>
		/// Gets the band.
		/// </summary>
		public IBand Band
		{
			get { return _band; }
		}
	}

	/// <summary>
	/// Arguments of the events about a row.
	/// </summary>
	public class RowEventArgs : EventArgs
	{
		private GridRecord _row;

		/// <summary>
		/// Creates the arguments for the row.
		/// </summary>
		public RowEventArgs(GridRecord row)
		{
			_row = row;
		}

		/// <summary>
		/// Gets the row.
		/// </summary>
		public GridRecord Row
		{
			get { return _row; }
		}
	}

	/// <summary>
	/// Arguments of the events about a row of a ContainerGrid.
	/// </summary>
	public class ContainerRowEventArgs : EventArgs
	{
		private ContainerGridRecord _row;

		/// <summary>
		/// Creates the arguments for the row.
		/// </summary>
		public ContainerRowEventArgs(ContainerGridRecord row)
		{
			_row = row;
		}

		/// <summary>
		/// Gets the row.
		/// </summary>
		public ContainerGridRecord Row
		{
			get { return _row; }
		}
	}

	/// <summary>
	/// Arguments of the cancellable events about a row of a ContainerGrid.
	/// </summary>
	public class ContainerRowCancelEventArgs : ContainerRowEventArgs
	{
		/// <summary>
		/// Creates the arguments for the row.
		/// </summary>
		public ContainerRowCancelEventArgs(ContainerGridRecord row) : base(row)
		{
		}

		/// <summary>
		/// Gets or sets whether the action is cancelled.
		/// </summary>
		public bool Cancel { get; set; }
	}

	/// <summary>
	/// Arguments of the events about a grouped row.
	/// </summary>
	public class GroupedRowEventArgs : EventArgs
	{
		private GroupedRecord _row;

		/// <summary>
		/// Creates the arguments for the grouped row.
		/// </summary>
		public GroupedRowEventArgs(GroupedRecord row)
		{
			_row = row;
		}

		/// <summary>
		/// Gets the grouped row.
		/// </summary>
		public GroupedRecord GroupedRow
		{
			get { return _row; }
		}
	}

	/// <summary>
	/// Arguments of GroupedColumnsChanging.
	/// </summary>
	public class GroupedColumnsChangingEventArgs : CancelEventArgs
	{
		/// <summary>
		/// Creates the arguments.
		/// </summary>
		public GroupedColumnsChangingEventArgs(IBand band, GroupByChangeAction action, GroupedColumn[] columns, int newIndex)
		{
			this.Band = band;
			this.Action = action;
			this.EffectedColumns = columns;
			this.NewIndex = newIndex;
		}

		/// <summary>Gets the band.</summary>
		public IBand Band { get; private set; }
		/// <summary>Gets the change.</summary>
		public GroupByChangeAction Action { get; private set; }
		/// <summary>Gets the columns the change is about.</summary>
		public GroupedColumn[] EffectedColumns { get; private set; }
		/// <summary>Gets the new index of the columns.</summary>
		public int NewIndex { get; private set; }
	}

	/// <summary>
	/// Arguments of GroupedColumnsChanged.
	/// </summary>
	public class GroupedColumnsChangedEventArgs : EventArgs
	{
		/// <summary>
		/// Creates the arguments.
		/// </summary>
		public GroupedColumnsChangedEventArgs(IBand band, GroupByChangeAction action)
		{
			this.Band = band;
			this.Action = action;
		}

		/// <summary>Gets the band.</summary>
		public IBand Band { get; private set; }
		/// <summary>Gets the change.</summary>
		public GroupByChangeAction Action { get; private set; }
	}

	/// <summary>
	/// Arguments of ItemCommand.
	/// </summary>
	public class HandleCommandEventArgs : EventArgs
	{
		/// <summary>Gets or sets whether the command has been handled.</summary>
		public bool Handled { get; set; }
	}

	/// <summary>
	/// Arguments of HeaderCheckBoxClicked.
	/// </summary>
	public class HeaderCheckBoxEventArgs : EventArgs
	{
	}

	/// <summary>
	/// Arguments of ContainerGridDataBinding.
	/// </summary>
	public class DataBindingEventArgs : EventArgs
	{
		/// <summary>
		/// Creates the arguments for the grid about to be bound.
		/// </summary>
		public DataBindingEventArgs(ContainerGrid grid)
		{
			this.Grid = grid;
		}

		/// <summary>Gets the grid.</summary>
		public ContainerGrid Grid { get; private set; }
		/// <summary>Gets or sets the data the grid binds to; null keeps the bound data.</summary>
		public object DataSource { get; set; }
	}

	/// <summary>
	/// Arguments of ColumnMoved.
	/// </summary>
	public class ColumnMovingEventArgs : EventArgs
	{
		/// <summary>
		/// Creates the arguments for the moved column.
		/// </summary>
		public ColumnMovingEventArgs(ControlDataField column, int originalIndex)
		{
			this.Column = column;
			this.OriginalIndex = originalIndex;
		}

		/// <summary>Gets the column.</summary>
		public ControlDataField Column { get; private set; }
		/// <summary>Gets the visible index the column had.</summary>
		public int OriginalIndex { get; private set; }
	}

	/// <summary>
	/// Arguments of ColumnResized.
	/// </summary>
	public class ColumnResizingEventArgs : EventArgs
	{
		/// <summary>
		/// Creates the arguments for the resized columns.
		/// </summary>
		public ColumnResizingEventArgs(GridField column, GridField[] resizedColumns, Unit[] originalWidths)
		{
			this.Column = column;
			this.ResizedColumns = resizedColumns;
			this.OriginalWidths = originalWidths;
		}

		/// <summary>Gets the column dragged.</summary>
		public GridField Column { get; private set; }
		/// <summary>Gets the columns resized.</summary>
		public GridField[] ResizedColumns { get; private set; }
		/// <summary>Gets the widths the columns had.</summary>
		public Unit[] OriginalWidths { get; private set; }
	}

	/// <summary>
	/// Arguments of ActiveCellChanged.
	/// </summary>
	public class ActiveCellEventArgs : EventArgs
	{
		/// <summary>
		/// Creates the arguments for the cell that became active.
		/// </summary>
		public ActiveCellEventArgs(GridRecordItem currentActiveCell, GridRecordItem previousActiveCell)
		{
			this.CurrentActiveCell = currentActiveCell;
			this.PreviousActiveCell = previousActiveCell;
		}

		/// <summary>Gets the active cell.</summary>
		public GridRecordItem CurrentActiveCell { get; private set; }
		/// <summary>Gets the cell that was active before.</summary>
		public GridRecordItem PreviousActiveCell { get; private set; }
	}

	/// <summary>
	/// Arguments of the behaviours' XSL hooks: the writer of the stylesheet.
	/// </summary>
	public class RenderingXslEventArgs : EventArgs
	{
		/// <summary>
		/// Creates the arguments with the writer of the stylesheet.
		/// </summary>
		public RenderingXslEventArgs(XmlWriter writer)
		{
			this.Writer = writer;
		}

		/// <summary>Gets the writer of the stylesheet.</summary>
		public XmlWriter Writer { get; private set; }
	}

	/// <summary>
	/// Arguments of AfterGridRender: the writer of the page.
	/// </summary>
	public class RenderEventArgs : EventArgs
	{
		/// <summary>
		/// Creates the arguments with the writer.
		/// </summary>
		public RenderEventArgs(HtmlTextWriter writer)
		{
			this.Writer = writer;
		}

		/// <summary>Gets the writer.</summary>
		public HtmlTextWriter Writer { get; private set; }
	}

	/// <summary>
	/// Arguments of RegisterScripts: the list the behaviours add their script references to.
	/// </summary>
	public class RegisterScriptsEventArgs : EventArgs
	{
		private List<ScriptReference> _scriptReferences;

		/// <summary>
		/// Creates the arguments with the list of references.
		/// </summary>
		public RegisterScriptsEventArgs(List<ScriptReference> scriptReferences)
		{
			_scriptReferences = scriptReferences;
		}

		/// <summary>Gets the list of script references.</summary>
		public List<ScriptReference> ScriptReferences
		{
			get { return _scriptReferences; }
		}
	}

	#endregion

	#region Delegates

	/// <summary>Handles ActiveCellChanged.</summary>
	public delegate void ActiveCellChangedEventHandler(object sender, ActiveCellEventArgs e);
	/// <summary>Handles ActiveGroupedRowChanged.</summary>
	public delegate void ActiveGroupedRowChangedEventHandler(object sender, GroupedRowEventArgs e);
	/// <summary>Handles ColumnMoved.</summary>
	public delegate void ColumnMovedEventHandler(object sender, ColumnMovingEventArgs e);
	/// <summary>Handles ColumnResized.</summary>
	public delegate void ColumnResizedEventHandler(object sender, ColumnResizingEventArgs e);
	/// <summary>Handles GroupedColumnsChanging.</summary>
	public delegate void GroupedColumnsChangingEventHandler(object sender, GroupedColumnsChangingEventArgs e);
	/// <summary>Handles GroupedColumnsChanged.</summary>
	public delegate void GroupedColumnsChangedEventHandler(object sender, GroupedColumnsChangedEventArgs e);
	/// <summary>Handles the row island events.</summary>
	public delegate void RowIslandEventHandler(object sender, RowIslandEventArgs e);
	/// <summary>Handles the cancellable row events of a ContainerGrid.</summary>
	public delegate void ContainerRowCancelEventHandler(object sender, ContainerRowCancelEventArgs e);
	/// <summary>Handles the row events of a ContainerGrid.</summary>
	public delegate void ContainerRowEventHandler(object sender, ContainerRowEventArgs e);
	/// <summary>Handles InitializeBand.</summary>
	public delegate void InitializeBandEventHandler(object sender, BandEventArgs e);
	/// <summary>Handles InitializeRow.</summary>
	public delegate void InitializeRowEventHandler(object sender, RowEventArgs e);
	/// <summary>Handles ItemCommand.</summary>
	public delegate void ItemCommandEventHandler(object sender, HandleCommandEventArgs e);
	/// <summary>Handles HeaderCheckBoxClicked.</summary>
	public delegate void HeaderCheckBoxClickedEventHandler(object sender, HeaderCheckBoxEventArgs e);
	/// <summary>Handles BandViewStateLoaded.</summary>
	public delegate void BandViewStateLoadedEventHandler(object sender, BandEventArgs e);
	/// <summary>Handles RecreateBandTemplates.</summary>
	public delegate void RecreateBandTemplatesEventHandler(object sender, BandEventArgs e);
	/// <summary>Handles ContainerGridDataBinding.</summary>
	public delegate void DataBindingEventHandler(object sender, DataBindingEventArgs e);
	/// <summary>Handles GroupedRowInitialized.</summary>
	public delegate void GroupedRowInitializedEventHandler(object sender, GroupedRowEventArgs e);

	#endregion

	#region Delegates of the behaviours' events

	/// <summary>Handles RowUpdating.</summary>
	public delegate void RowUpdatingHandler(object sender, RowUpdatingEventArgs e);
	/// <summary>Handles RowUpdated.</summary>
	public delegate void RowUpdatedHandler(object sender, RowUpdatedEventArgs e);
	/// <summary>Handles RowsDeleting.</summary>
	public delegate void RowDeletingHandler(object sender, RowDeletingEventArgs e);
	/// <summary>Handles RowDeleted.</summary>
	public delegate void RowDeletedHandler(object sender, RowDeletedEventArgs e);
	/// <summary>Handles RowAdding.</summary>
	public delegate void RowAddingHandler(object sender, RowAddingEventArgs e);
	/// <summary>Handles RowAdded.</summary>
	public delegate void RowAddedHandler(object sender, RowAddedEventArgs e);
	/// <summary>Handles CalculateCustomSummary and CalculateSummary: returns the summary's value (null lets CalculateSummary keep the built-in one).</summary>
	public delegate object CalculateCustomSummaryHandler(object sender, CustomSummaryEventArgs e);
	/// <summary>Handles SummaryCalculated.</summary>
	public delegate void SummaryCalculatedHandler(object sender, SummaryEventArgs e);
	/// <summary>Handles DataFiltering.</summary>
	public delegate void DataFilteringHandler(object sender, FilteringEventArgs e);
	/// <summary>Handles DataFiltered.</summary>
	public delegate void DataFilteredHandler(object sender, FilteredEventArgs e);
	/// <summary>Handles PopulateUniqueFilterValues.</summary>
	public delegate void PopulateUniqueFilterValuesHandler(object sender, EventArgs e);
	/// <summary>Handles PageIndexChanged.</summary>
	public delegate void PageIndexChangedHandler(object sender, PagingEventArgs e);
	/// <summary>Handles CellSelectionChanged.</summary>
	public delegate void SelectedCellEventHandler(object sender, SelectedCellEventArgs e);
	/// <summary>Handles RowSelectionChanged.</summary>
	public delegate void SelectedRowEventHandler(object sender, SelectedRowEventArgs e);
	/// <summary>Handles ColumnSelectionChanged.</summary>
	public delegate void SelectedColumnEventHandler(object sender, SelectedColumnEventArgs e);
	/// <summary>Handles ColumnSorted.</summary>
	public delegate void ColumnSortedHandler(object sender, SortingEventArgs e);

	#endregion

	#region Enums

	/// <summary>
	/// The expansion state of a row.
	/// </summary>
	public enum ExpandState
	{
		/// <summary>Expanded.</summary>
		Expanded,
		/// <summary>Collapsed.</summary>
		Collapsed
	}

	/// <summary>
	/// Whether the child islands of a row have been filled.
	/// </summary>
	public enum PopulationState
	{
		/// <summary>Not filled yet.</summary>
		NotPopulated,
		/// <summary>Filled.</summary>
		Populated
	}

	/// <summary>
	/// The sort direction of a grouped column.
	/// </summary>
	public enum GroupingSortDirection
	{
		/// <summary>Not sorted.</summary>
		None = 0,
		/// <summary>Ascending.</summary>
		Ascending = 1,
		/// <summary>Descending.</summary>
		Descending = 2
	}

	/// <summary>
	/// A change of the grouped columns.
	/// </summary>
	public enum GroupByChangeAction
	{
		/// <summary>A column is grouped.</summary>
		Group,
		/// <summary>A column is ungrouped.</summary>
		Ungroup,
		/// <summary>A grouped column is moved.</summary>
		Move,
		/// <summary>The sort direction of a grouped column changes.</summary>
		ChangeSortDirection
	}

	#endregion

	#region Small types

	/// <summary>
	/// The action of a grouping callback that the client applies: written to the client as cbAct and cbBnd.
	/// </summary>
	public class WHDG_CallBackAction
	{
		/// <summary>
		/// The actions.
		/// </summary>
		public enum types
		{
			/// <summary>A grouping was removed.</summary>
			GroupingRemoval,
			/// <summary>A grouped column was added.</summary>
			AddedGroupCol,
			/// <summary>A grouped column was moved.</summary>
			MovedGroupCol,
			/// <summary>The grouping sort order changed.</summary>
			ChangeGroupingSortOrder
		}

		/// <summary>
		/// Creates the action for the band at the address.
		/// </summary>
		public WHDG_CallBackAction(types action, string bandAddress)
		{
			this.Action = action;
			this.BandAddress = bandAddress;
		}

		/// <summary>Gets the action.</summary>
		public types Action { get; private set; }
		/// <summary>Gets the address of the band.</summary>
		public string BandAddress { get; private set; }
	}

	/// <summary>
	/// The number of bands written to the client before the bands themselves.
	/// </summary>
	internal class BandsCountObj : ObjectBase
	{
		/// <summary>
		/// Gets or sets the number of bands.
		/// </summary>
		public int Count
		{
			get { return this.GetValue<int>(0, 0); }
			set { this.SetValue(0, value); }
		}

		protected override int PropCount
		{
			get { return 1; }
		}
	}

	/// <summary>
	/// The XSLT namespace of the stylesheets the grid builds.
	/// </summary>
	public static class HttpRunBot
	{
		/// <summary>The XSLT namespace.</summary>
		public const string XslTransformXmlns = "http://www.w3.org/1999/XSL/Transform";
	}

	#endregion
}

namespace Infragistics.Web.UI.GridControls.DataSource
{
	// GridFields.cs imports this namespace but uses none of its types: the namespace only has to exist.
	internal static class NamespaceDoc
	{
	}
}
