/*
 * Implements the server side of a hierarchical grid control. Its root level is a single
 * ContainerGrid child, created lazily, and many appearance members, behavior events and templates
 * are forwarded to that child. DataBind runs a fixed sequence over the whole band tree: it raises
 * InitializeBand and repairs column visible indexes for every band, then optionally generates
 * child bands from the hierarchical schema of a DataSet or schema provider. After that it notifies
 * bands of load, checks their key fields and finally binds the root ContainerGrid. Simple settings
 * are kept in RunBot's value store under the short keys declared first. Post data, view state and
 * callbacks are staged so that bands, columns, behaviors and the root grid are restored together.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Design;
using System.IO;
using System.Reflection;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.Framework.Data;
using Infragistics.Web.UI.Framework.Persistence;
using Infragistics.Web.UI.Framework.AppStyling;


namespace Infragistics.Web.UI.GridControls
{

    [LicenseProvider(typeof(UltraLicenseProvider))]
	[ToolboxData("<{0}:WebHierarchicalDataGrid runat=server Width=\"400px\" Height=\"350px\" />"), 
     ToolboxBitmap(typeof(WebHierarchicalDataGrid), @"WebHierarchicalDataGrid.png"),                      
     ValidationProperty("ValidationProperty")]
    [Designer("Infragistics.Web.UI.Design.WebHierarchicalDataGridDesigner,Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb")]
    [UltraLicense("WebHierarchicalDataGrid")]
	public class WebHierarchicalDataGrid: HierarchicalDataBoundControlMain, IBand, IPostBackDataHandler, ITemplateCollection
	{

        #region Behavior Keys
        /// <summary>
        /// Keys passed to RunBot.GetValue and RunBot.SetValue by the settings properties further
        /// down. Each property reads and writes through exactly one key, so two properties sharing
        /// a key would overwrite each other's stored value. Values are read back with the default
        /// given at the call site when nothing has been stored.
        /// </summary>
        private const string ENABLEAJAX = "HG0";
        private const string AUTOGENERATECOLUMNS = "HG1"; 
        private const string ALTITEMCSS = "HG2"; 
        private const string FOOTERCAPTIONCSSCLASS = "HG3"; 
        private const string HEADERCAPTIONCSSCLASS = "HG4"; 
        private const string ITEMCSSCLASS = "HG5"; 
        private const string CELLSPACING = "HG6"; 
        private const string SHOWFOOTER = "HG7"; 
        private const string SHOWHEADER = "HG8"; 
        private const string AUTOGENERATEBANDS = "HG9";
        private const string EXPANDABLEAREACSSCLASS = "HG10";  
        private const string MAXDATABINDDEPTH = "HG11";
        private const string KEY = "HG12";
        private const string ENABLERELATIVELAYOUT = "HG13";
        private const string EXPANSIONCOLUMNCSS = "HG14";
        private const string DEFAULTCOLUMNWIDTH = "HG15";
        private const string INITIALDATABINDDEPTH = "HG16";
        private const string DATAKEYFIELDS = "HG17";
        private const string INITIALEXPANDDEPTH = "HG18";
        private const string ISSELFREFERENCE = "HG19";        
        private const string DEFERLOADPOSTDATAPROCESSING = "HG20";
        #endregion

        #region ExpandCollapse images

        /// <summary>
        /// Default image file names for the expand button, handed to SetupDefaultImages in
        /// InitializeExpandButton. The three constants cover the normal, hovered and pressed
        /// states, in that order.
        /// </summary>
        public const string ExpandBtnImageUrl = "ighg_Expand.gif";
        public const string ExpandBtnImageUrlHovered = "ighg_ExpandHover.gif";
        public const string ExpandBtnImageUrlPressed = "ighg_ExpandPressed.gif";

        /// <summary>
        /// Default image file names for the collapse button, used by InitializeCollapseButton in
        /// the same normal, hovered and pressed order as the expand images.
        /// </summary>
        public const string CollapseBtnImageUrl = "ighg_Collapse.gif";
        public const string CollapseBtnImageUrlHovered = "ighg_CollapseHover.gif";
        public const string CollapseBtnImageUrlPressed = "ighg_CollapsePressed.gif";


        #endregion

        #region Members

        

        /// <summary>
        /// Set to true once DataBind has run to its end. On a first, non-postback request, a later
        /// DataBind call sees this flag and returns without binding a second time.
        /// </summary>
        private bool _isDataBound;
        /// <summary>
        /// Records that DataBind has already notified the band tree of load. OnPreRender checks it
        /// and only calls NotifyBandLoad itself when no binding happened during the request.
        /// </summary>
        private bool _bandsLoaded;
        /// <summary>
        /// The root ContainerGrid. It is created on the first read of GridView or in
        /// EnsureChildControls, and CreateGridView adds it to Controls. RefreshBehaviors,
        /// CallbackRender and SaveViewState read this field directly rather than through the
        /// property.
        /// </summary>
        private ContainerGrid _gridView;
        /// <summary>
        /// Created lazily by the Bands getter. HasBands, TrackViewState and SaveViewState test this
        /// field, so asking whether bands exist never creates the collection.
        /// </summary>
        private BandCollection _bands;
        /// <summary>
        /// Created lazily by the Behaviors getter. BandHasBehaviors tests this field, so the two
        /// always agree on whether a behavior collection exists.
        /// </summary>
        private BandBehaviors _behaviors;
        /// <summary>
        /// Created lazily by the Columns getter. HasColumns, TrackViewState and SaveViewState test
        /// the field rather than the property, so they never create the collection.
        /// </summary>
        private GridFieldCollection _columnsCollection;
        /// <summary>
        /// Created by InitializeExpandButton on the first read of ExpandButton. HasExpandButton
        /// reports whether that has happened yet.
        /// </summary>
        private GridBehaviorsImageButton _expandButton;
        private GridBehaviorsImageButton _collapseButton;
        /// <summary>
        /// Created on the first read of ExpandCollapseAnimation.
        /// ShouldSerializeExpandCollapseAnimation treats a null field as nothing to persist.
        /// </summary>
        private SlideFadeAnimation _expandCollapseAnimation;
        /// <summary>
        /// Reentrancy guard for DataBind. It is set before binding starts and cleared on each
        /// normal return path, so a nested DataBind call made while binding is in progress returns
        /// at once.
        /// </summary>
        private bool _dataBinding;
        /// <summary>
        /// Grouping settings created lazily through the IBand.GroupingSettings getter and tracked
        /// for view state when created after tracking has begun.
        /// </summary>
        private HierarchicalGridGroupingSettings _groupingSettings;
        /// <summary>
        /// Created lazily by AutoPostBackFlags. It is saved in slot 5 of the view state array only
        /// when it exists.
        /// </summary>
        private DataGridAutoPostBackFlags _autoPostBackFlags;
        /// <summary>
        /// True only while SaveViewState runs. SaveViewState sets it before collecting the child
        /// states and clears it after, so code reached from those saves can tell that a save is in
        /// progress.
        /// </summary>
        internal bool savingViewState;

        #region Events Implementation

        #region ActiveCellChanged

        /// <summary>
        /// Occurs after clicking on a cell.
        /// </summary>
        [LocalizedDescription("LD_E_ActiveCellChanged")]
        [LocalizedCategory("LC_Behavior")]
        [DisplayName("Activation.ActiveCellChanged")]
        [GridBehaviorAttribute(typeof(Activation))]
        public event ActiveCellChangedEventHandler ActiveCellChanged
        {
            add
            {
                // The handler is stored in the root grid's own event list under WebDataGrid's key,
                // so the root ContainerGrid is the one that raises it. Reading GridView here
                // creates the root grid if it does not exist yet, which means attaching this
                // handler also fires RowIslandCreated for the root island.
                GridView.GridEvents.AddHandler(WebDataGrid.EventActiveCellChangedID, value);
            }
            remove
            {
                // Removal must use the same root-grid list and key as the add accessor, or the
                // handler would stay attached.
                GridView.GridEvents.RemoveHandler(WebDataGrid.EventActiveCellChangedID, value);
            }
        }
        #endregion // ActiveCellChanged

        #region ActiveGroupedRowChanged

        /// <summary>
        /// Raised when the active grouped row is changed.
        /// </summary>
        [LocalizedDescription("LD_E_ActiveGroupedRowChanged")]
        [LocalizedCategory("LC_Behavior")]
        [DisplayName("Activation.ActiveGroupedRowChanged")]
        [GridBehaviorAttribute(typeof(Activation))]
        public event ActiveGroupedRowChangedEventHandler ActiveGroupedRowChanged
        {
            add
            {
                // This event uses ContainerGrid's own key, not a WebDataGrid key, but it is still
                // stored only on the root grid.
                GridView.GridEvents.AddHandler(ContainerGrid.EventActiveGroupedRowChangedID, value);
            }
            remove
            {
                GridView.GridEvents.RemoveHandler(ContainerGrid.EventActiveGroupedRowChangedID, value);
            }
        }
        #endregion // ActiveGroupedRowChanged

        #region ColumnMoved

        /// <summary>
        /// Key for this control's own Events list. It is kept apart from
        /// WebDataGrid.EventColumnMovedID, which is the key used on the root grid's list.
        /// </summary>
        internal static readonly object EventColumnMovedID = new object();

        /// <summary>
        /// Occurs when a column is moved.
        /// </summary>
        [LocalizedDescription("LD_WDG_E_ColumnMoved"),
        DisplayName("ColumnMoving.ColumnMoved"),
        LocalizedCategory("LC_Behavior"),
        GridBehaviorAttribute(typeof(ColumnMoving))]
        public event ColumnMovedEventHandler ColumnMoved
        {
            add
            {
                // The handler is registered twice: on the root grid, which raises column moves
                // there, and locally, so that OnColumnMoved can also call it for moves that arrive
                // through ProcessCallBack.
                GridView.GridEvents.AddHandler(WebDataGrid.EventColumnMovedID, value);
                this.Events.AddHandler(EventColumnMovedID, value);
            }
            remove
            {
                // Both registrations are removed together. Removing only one of them would leave
                // the handler firing from the other path.
                GridView.GridEvents.RemoveHandler(WebDataGrid.EventColumnMovedID, value);
                this.Events.RemoveHandler(EventColumnMovedID, value);
            }
        }

        /// <summary>
        /// Calls the locally registered handlers first, passing the band as sender. If the band is
        /// a Band instance, it then calls that band's own behavior-level handlers. Without a Band
        /// instance only the local handlers run. Either step is skipped when no handler is
        /// attached, so a move with no listeners does nothing here.
        /// </summary>
        internal protected virtual void OnColumnMoved( IBand band, ColumnMovingEventArgs e )
        {
            if (this.Events[EventColumnMovedID] != null)
                ((ColumnMovedEventHandler)this.Events[EventColumnMovedID])(band, e);
            // The band-level handlers are kept in the band's BehaviorEvents under Band's key,
            // which is a separate list from this control's Events.
            if (band is Band && ((Band)band).BehaviorEvents[Band.EventColumnMovedID] != null)
                ((ColumnMovedEventHandler)((Band)band).BehaviorEvents[Band.EventColumnMovedID])(band, e);
        }

        #endregion//ColumnMoved

        #region ColumnResized

        /// <summary>
        /// Local key for ColumnResized, kept apart from the root grid's
        /// WebDataGrid.EventColumnResizedID in the same way as the ColumnMoved key.
        /// </summary>
        internal static readonly object EventColumnResizedID = new object();

        /// <summary>
        /// Occurs when a column is resized.
        /// </summary>
        [LocalizedDescription("LD_WDG_E_ColumnResized"),
        DisplayName("ColumnResizing.ColumnResized"),
        LocalizedCategory("LC_Behavior"),
        GridBehaviorAttribute(typeof(ColumnResizing))]
        public event ColumnResizedEventHandler ColumnResized
        {
            add
            {
                // Registered on the root grid and locally, so OnColumnResized can raise the event
                // for resizes handled through ProcessCallBack.
                GridView.GridEvents.AddHandler(WebDataGrid.EventColumnResizedID, value);
                this.Events.AddHandler(EventColumnResizedID, value);

            }
            remove
            {
                GridView.GridEvents.RemoveHandler(WebDataGrid.EventColumnResizedID, value);
                this.Events.RemoveHandler(EventColumnResizedID, value);
            }
        }

        /// <summary>
        /// Follows the same order as OnColumnMoved: local handlers first, then the handlers of a
        /// Band instance's BehaviorEvents. Nothing happens when neither list has a handler.
        /// </summary>
        internal protected virtual void OnColumnResized( IBand band, ColumnResizingEventArgs e )
        {                       
            if (this.Events[EventColumnResizedID] != null)            
                ((ColumnResizedEventHandler)this.Events[EventColumnResizedID])(band, e);
            if (band is Band && ((Band)band).BehaviorEvents[Band.EventColumnResizedID] != null)
                ((ColumnResizedEventHandler)((Band)band).BehaviorEvents[Band.EventColumnResizedID])(band, e);
        }

        #endregion //ColumnResized

        #region RowUpdating

        /// <summary>
        /// Raised before a row is updated.
        /// </summary>
        [LocalizedDescription("LD_WDG_Updating_E_RowUpdating")]
        [LocalizedCategory("LC_Behavior")]
        [DisplayName("EditingCore.RowUpdating")]
        [GridBehaviorAttribute(typeof(EditingCore))]
        public event RowUpdatingHandler RowUpdating
        {
            add
            {
                // Like the other editing, summary, filtering, paging, selection and sorting events
                // below, this one is stored only on the root grid. This control has no matching On
                // method of its own for it.
                GridView.GridEvents.AddHandler(WebDataGrid.EventRowUpdatingID, value);
            }
            remove
            {
                GridView.GridEvents.RemoveHandler(WebDataGrid.EventRowUpdatingID, value);
            }
        }
        #endregion // RowUpdating

        #region RowUpdated

        /// <summary>
        /// Raised after a row is updated.
        /// </summary>
        [LocalizedDescription("LD_WDG_Updating_E_RowUpdated")]
        [LocalizedCategory("LC_Behavior")]
        [DisplayName("EditingCore.RowUpdated")]
        [GridBehaviorAttribute(typeof(EditingCore))]
        public event RowUpdatedHandler RowUpdated
        {
            add
            {
                GridView.GridEvents.AddHandler(WebDataGrid.EventRowUpdatedID, value);
            }
            remove
            {
                GridView.GridEvents.RemoveHandler(WebDataGrid.EventRowUpdatedID, value);
            }
        }
        #endregion // RowUpdated

        #region RowDeleting

        /// <summary>
        /// Raised before a row is deleted.
        /// </summary>
        [LocalizedDescription("LD_WDG_Deleting_E_RowDeleting")]
        [LocalizedCategory("LC_Behavior")]
        [DisplayName("EditingCore.RowsDeleting")]
        [GridBehaviorAttribute(typeof(EditingCore))]
        public event RowDeletingHandler RowsDeleting
        {
            add
            {
                // The public event name is RowsDeleting, while the key is the single-row
                // WebDataGrid deleting key. Handlers attached here therefore receive whatever the
                // root grid raises under that key.
                GridView.GridEvents.AddHandler(WebDataGrid.EventRowDeletingID, value);
            }
            remove
            {
                GridView.GridEvents.RemoveHandler(WebDataGrid.EventRowDeletingID, value);
            }
        }
        #endregion // RowsDeleting

        #region RowDeleted
        
        /// <summary>
        /// Raised after a row has been deleted.
        /// </summary>
        [LocalizedDescription("LD_WDG_Deleting_E_RowDeleted")]
        [LocalizedCategory("LC_Behavior")]
        [DisplayName("EditingCore.RowDeleted")]
        [GridBehaviorAttribute(typeof(EditingCore))]
        public event RowDeletedHandler RowDeleted
        {
            add
            {
                GridView.GridEvents.AddHandler(WebDataGrid.EventRowDeletedID, value);
            }
            remove
            {
                GridView.GridEvents.RemoveHandler(WebDataGrid.EventRowDeletedID, value);
            }
        }
        #endregion//RowDeleted

        #region RowAdding

        /// <summary>
        /// Raised before row is added (i.e. commited) to underlying store in Add Row Template.
        /// </summary>
        [LocalizedDescription("LD_WDG_AddNewRow_E_RowAdding")]
        [LocalizedCategory("LC_Behavior")]
        [DisplayName("EditingCore.RowAdding")]
        [GridBehaviorAttribute(typeof(EditingCore))]
        public event RowAddingHandler RowAdding
        {
            add
            {
                GridView.GridEvents.AddHandler(WebDataGrid.EventRowAddingID, value);
            }
            remove
            {
                GridView.GridEvents.RemoveHandler(WebDataGrid.EventRowAddingID, value);
            }
        }
        #endregion //RowAdding

        #region RowAdded

        /// <summary>
        /// Raised after a row is added (i.e. commited) to underlying store in Add Row Template.
        /// </summary>
        [LocalizedDescription("LD_WDG_AddNewRow_E_RowAdded")]
        [LocalizedCategory("LC_Behavior")]
        [DisplayName("EditingCore.RowAdded")]
        [GridBehaviorAttribute(typeof(EditingCore))]
        public event RowAddedHandler RowAdded
        {
            add
            {
                GridView.GridEvents.AddHandler(WebDataGrid.EventRowAddedID, value);
            }
            remove
            {
                GridView.GridEvents.RemoveHandler(WebDataGrid.EventRowAddedID, value);
            }
        }
        #endregion //RowAdded

        #region CalculateCustomSummary

        /// <summary>
        /// Raised after SummaryCalculated event, when a custom summary should be calculated.
        /// </summary>
        [LocalizedDescription("LD_E_CalculateCustomSummary")]
        [LocalizedCategory("LC_Behavior")]
        [DisplayName("SummaryRow.CalculateCustomSummary")]
        [GridBehaviorAttribute(typeof(SummaryRow))]
        public event CalculateCustomSummaryHandler CalculateCustomSummary
        {
            add
            {
                // CalculateCustomSummary and CalculateSummary share one handler type but use
                // different root-grid keys, so a handler attached to one is not called for the
                // other.
                GridView.GridEvents.AddHandler(WebDataGrid.EventCalculateCustomSummaryID, value);
            }
            remove
            {
                GridView.GridEvents.RemoveHandler(WebDataGrid.EventCalculateCustomSummaryID, value);
            }
        }
        #endregion // CalculateCustomSummary

        #region CalculateSummary

        /// <summary>
        /// Raised when a built-in summary should be calculated.
        /// </summary>
        [LocalizedDescription("LD_E_CalculateSummary")]
        [LocalizedCategory("LC_Behavior")]
        [DisplayName("SummaryRow.CalculateSummary")]
        [GridBehaviorAttribute(typeof(SummaryRow))]
        public event CalculateCustomSummaryHandler CalculateSummary
        {
            add
            {
                GridView.GridEvents.AddHandler(WebDataGrid.EventCalculateSummaryID, value);
            }
            remove
            {
                GridView.GridEvents.RemoveHandler(WebDataGrid.EventCalculateSummaryID, value);
            }
        }
        #endregion // CalculateSummary

        #region SummaryCalculated

        /// <summary>
        /// Raised after all summaries for a column have been calculated.
        /// </summary>
        [LocalizedDescription("LD_E_SummaryCalculated")]
        [LocalizedCategory("LC_Behavior")]
        [DisplayName("SummaryRow.SummaryCalculated")]
        [GridBehaviorAttribute(typeof(SummaryRow))]
        public event SummaryCalculatedHandler SummaryCalculated
        {
            add
            {
                GridView.GridEvents.AddHandler(WebDataGrid.EventSummaryCalculatedID, value);
            }
            remove
            {
                GridView.GridEvents.RemoveHandler(WebDataGrid.EventSummaryCalculatedID, value);
            }
        }
        #endregion // SummaryCalculated

        #region DataFiltering

        /// <summary>
        /// Raised before the data is filtered
        /// </summary>
        [LocalizedDescription("LD_E_DataFiltering")]
        [LocalizedCategory("LC_Behavior")]
        [DisplayName("Filtering.DataFiltering")]
        [GridBehaviorAttribute(typeof(Filtering))]
        public event DataFilteringHandler DataFiltering
        {
            add
            {
                // The filtering events follow the same forwarding pattern. Attaching one creates
                // the root grid as a side effect, like every accessor that reads GridView.
                GridView.GridEvents.AddHandler(WebDataGrid.EventDataFilteringID, value);
            }
            remove
            {
                GridView.GridEvents.RemoveHandler(WebDataGrid.EventDataFilteringID, value);
            }
        }
        #endregion // DataFiltering

        #region DataFiltered

        /// <summary>
        /// Raised after the data is filtered
        /// </summary>
        [LocalizedDescription("LD_E_DataFiltered")]
        [LocalizedCategory("LC_Behavior")]
        [DisplayName("Filtering.DataFiltered")]
        [GridBehaviorAttribute(typeof(Filtering))]
        public event DataFilteredHandler DataFiltered 
        {
            add
            {
                GridView.GridEvents.AddHandler(WebDataGrid.EventDataFilteredID, value);
            }
            remove
            {
                GridView.GridEvents.RemoveHandler(WebDataGrid.EventDataFilteredID, value);
            }   
        }
        #endregion // DataFiltered

        #region PopulateUniqueFilterValues

        /// <summary>
        /// Used to customize how the drop down filter list is populated.
        /// </summary>
        [LocalizedDescription("LD_E_PopulateUniqueFilterValues")]
        [LocalizedCategory("LC_Behavior")]
        [DisplayName("Filtering.PopulateUniqueFilterValues")]
        [GridBehaviorAttribute(typeof(Filtering))]
        public event PopulateUniqueFilterValuesHandler PopulateUniqueFilterValues 
        {
            add
            {
                GridView.GridEvents.AddHandler(WebDataGrid.EventPopulateUniqueFilterValuesID, value);
            }
            remove
            {
                GridView.GridEvents.RemoveHandler(WebDataGrid.EventPopulateUniqueFilterValuesID, value);
            }   
        }

        #endregion //PopulateUniqueFilterValues

        #region PageIndexChanged

        /// <summary>
        /// Occurs after the new page is displayed
        /// </summary>
        [LocalizedDescription("LD_WDG_E_PageIndexChanged"),
         LocalizedCategory("LC_Behavior"),
         DisplayName("Paging.PageIndexChanged"),
         GridBehaviorAttribute(typeof(Paging))]
        public event PageIndexChangedHandler PageIndexChanged
        {
            add
            {
                // The key is named for a page change, while the public name is PageIndexChanged.
                // Both refer to the same root-grid registration.
                GridView.GridEvents.AddHandler(WebDataGrid.EventPageChangedID, value);
            }
            remove
            {
                GridView.GridEvents.RemoveHandler(WebDataGrid.EventPageChangedID, value);
            }
        }

        #endregion // PageIndexChanged

        #region CellSelectionChanged

        /// <summary>
        /// Raised when the cell selection is changed.
        /// </summary>
        [LocalizedDescription("LD_E_CellSelectionChanged")]
        [LocalizedCategory("LC_Behavior")]
        [DisplayName("Selection.CellSelectionChanged")]
        [GridBehaviorAttribute(typeof(Selection))]
        public event SelectedCellEventHandler CellSelectionChanged
        {
            add
            {
                GridView.GridEvents.AddHandler(WebDataGrid.EventCellSelectionChangedID, value);
            }
            remove
            {
                GridView.GridEvents.RemoveHandler(WebDataGrid.EventCellSelectionChangedID, value);
            }
        }
        #endregion // CellSelectionChanged

        #region RowSelectionChanged

        /// <summary>
        /// Raised when the row selection is changed.
        /// </summary>
        [LocalizedDescription("LD_E_RowSelectionChanged")]
        [LocalizedCategory("LC_Behavior")]
        [DisplayName("Selection.RowSelectionChanged")]
        [GridBehaviorAttribute(typeof(Selection))]
        public event SelectedRowEventHandler RowSelectionChanged
        {
            add
            {
                GridView.GridEvents.AddHandler(WebDataGrid.EventRowSelectionChangedID, value);
            }
            remove
            {
                GridView.GridEvents.RemoveHandler(WebDataGrid.EventRowSelectionChangedID, value);
            }
        }
        #endregion // RowSelectionChanged

        #region ColumnSelectionChanged

        /// <summary>
        /// Raised when the column selection is changed.
        /// </summary>
        [LocalizedDescription("LD_E_ColumnSelectionChanged")]
        [LocalizedCategory("LC_Behavior")]
        [DisplayName("Selection.ColumnSelectionChanged")]
        [GridBehaviorAttribute(typeof(Selection))]
        public event SelectedColumnEventHandler ColumnSelectionChanged
        {
            add
            {
                GridView.GridEvents.AddHandler(WebDataGrid.EventColumnSelectionChangedID, value);
            }
            remove
            {
                GridView.GridEvents.RemoveHandler(WebDataGrid.EventColumnSelectionChangedID, value);
            }
        }
        #endregion // ColumnSelectionChanged

        #region ColumnSorted

        /// <summary>
        /// Occurs after the data grid is sorted.
        /// </summary>
        [LocalizedDescription("LD_WDG_E_ColumnSorted"),
         LocalizedCategory("LC_Behavior"),
         DisplayName("Sorting.ColumnSorted"),
         GridBehaviorAttribute(typeof(Sorting))]
        public event ColumnSortedHandler ColumnSorted
        {
            add
            {
                GridView.GridEvents.AddHandler(WebDataGrid.EventColumnSortedID, value);
            }
            remove
            {
                GridView.GridEvents.RemoveHandler(WebDataGrid.EventColumnSortedID, value);
            }
        }
        #endregion // ColumnSorted

        #endregion

        #endregion Members

        #region Properties

        /// <summary>
        /// Gets a value indicating whether design mode is active.
        /// </summary>
        protected internal bool DesignMode
        {
            get
            {
                // Re-exposes the inherited DesignMode flag as protected internal, so other types
                // in this assembly can branch on design time through this control.
                return base.DesignMode;
            }
        }

        #region Bands and Grid
        protected bool ShouldSerializeBands()
        {
            // Returning true makes the designer always write the Bands property, even when the
            // collection is empty or was never created.
            return true;
        }

        /// <summary>
        /// A collection of the bands in the hierarchical grid instance.
        /// </summary>
        [LocalizedDescription("LD_WHDG_P_Bands"),
        Editor("Infragistics.Web.UI.Design.BandTypeEditor,Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor)),
        PersistenceMode(PersistenceMode.InnerProperty),
        BandEditorBrowsable(false)]
        public BandCollection Bands
        {
            get
            {
                // Built lazily and linked to this control through InitializeReferences. If the
                // control is already tracking view state, the new collection starts tracking as
                // well. Without that step, changes made to a collection created late in the page
                // life cycle would not be saved.
                if (this._bands == null)
                {
                    this._bands = new BandCollection();
                    this._bands.InitializeReferences(this, this);
                    if (this.IsTrackingViewState)
                        ((IStateManager)this._bands).TrackViewState();
                }

                return this._bands;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the grid has child band collection.
        /// </summary>
        [Browsable(false),
            DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool HasBands
        {
            get
            {
                // Tests the field only, so reading HasBands never creates the band collection.
                // Recursive walks use this test before touching Bands.
                return (this._bands != null);
            }
        }

        /// <summary>
        /// Gets a value indicating for the outermost grid Band if EnableEmptyRowIslands or EnableChildlessRowsPopulation anywhere
        /// within the bands is true
        /// </summary>
        internal bool EnableEmptyRowIslandsInternal
        {
            // Reads the raw nullable fields without resolving them, so a field that is still null
            // counts as false. For example, with both fields null this returns false even if an
            // empty-row-islands behavior exists and has not been resolved yet.
            get
            {
                if (this._enableEmptyRowIslands == true ||
                _enableChildlessRowsPopulation == true)
                    return true;

                return false;
            }
        }

        /// <summary>
        /// Resolved lazily: while the backing field is null, the first read runs
        /// ResolveEnableEmptyRowIslands on this control, and later reads return the cached result.
        /// The setter writes the field directly, so a value assigned by the resolver or by a caller
        /// is never recomputed.
        /// </summary>
        bool IBand.EnableEmptyRowIslands
        {
            get
            {
                if (_enableEmptyRowIslands == null)
                    ResolveEnableEmptyRowIslands(this);

                return this._enableEmptyRowIslands == true;
            }
            set
            {
                _enableEmptyRowIslands = value;
            }
        }

        /// <summary>
        /// Shares its resolution with EnableEmptyRowIslands. Whichever of the two is read first
        /// resolves and fills both backing fields.
        /// </summary>
        bool IBand.EnableChildlessRowsPopulation
        {
            get
            {
                if (_enableChildlessRowsPopulation == null)
                    ResolveEnableEmptyRowIslands(this);

                return this._enableChildlessRowsPopulation == true;
            }
            set
            {
                _enableChildlessRowsPopulation = value;
            }
        }

        /// <summary>
        /// Resolves EnabledEmptyRowIslands and EnableChildlessRowsPopulation properties in hierarchy.
        /// </summary>
        internal void ResolveEnableEmptyRowIslands(IBand band)
        {
            // Finds the governing empty-row-islands behavior by searching this control's behaviors
            // first and then the band's. When band is this control, the same collection is
            // searched twice. The flags found are written onto the band, and when the behavior
            // allows inheritance they are also pushed down into the band's child bands. With no
            // behavior found, both flags end up false.
            bool bShowEmptyRowIslandBands = false;
            bool bPopulateEmptyRowIslandsWithRows = false;

            // Reading this.Behaviors creates the behavior collection when it does not exist yet,
            // so BandHasBehaviors is true after this call.
            IEmptyRowIslands emptyRowIslands = FindEmptyRowsBehavior(this.Behaviors);
            if (emptyRowIslands == null)
                emptyRowIslands = FindEmptyRowsBehavior(band.Behaviors);

            if (emptyRowIslands != null)
            {
                bShowEmptyRowIslandBands = emptyRowIslands.EnablesEmptyRowIslands;
                bPopulateEmptyRowIslandsWithRows = emptyRowIslands.EnableChildlessRowsPopulation;
                // Children inherit only when the behavior is inheritable, its EnableInheritance is
                // on and the band actually has bands. Otherwise child bands keep whatever their
                // own resolution gives them.
                if (emptyRowIslands is IInheritableBehavior && ((IInheritableBehavior)emptyRowIslands).EnableInheritance &&
                    band.HasBands)
                {
                    SetBandsEmptyRowIslands(band.Bands, bShowEmptyRowIslandBands, bPopulateEmptyRowIslandsWithRows);
                }
            }

            // Assigning through the IBand setters fills the nullable fields when band is this
            // control, which stops the lazy getters from running the resolver again.
            band.EnableEmptyRowIslands = bShowEmptyRowIslandBands;
            band.EnableChildlessRowsPopulation = bPopulateEmptyRowIslandsWithRows;
        }

        /// <summary>
        /// Returns the first behavior in collection order that implements IEmptyRowIslands, or null
        /// when none does. If several behaviors implement it, the later ones are ignored.
        /// </summary>
        private IEmptyRowIslands FindEmptyRowsBehavior(Behaviors behaviors)
        {
            foreach ( GridBehavior b in behaviors )
            {
                if ( b is IEmptyRowIslands )
                    return (IEmptyRowIslands)b;
            }

            return null;
        }


        /// <summary>
        /// Applies a parent's flags to each child band, one band at a time. A child without
        /// behaviors takes the parent's show flag and counts as inheriting, so its own children get
        /// the same values. A child with behaviors but no empty-rows behavior shows no empty
        /// islands, keeps the parent's populate flag and does not pass anything down. A child with
        /// its own behavior uses that behavior's two flags and passes them down only if the
        /// behavior is inheritable. For example, parent values (true, false) reach a child without
        /// behaviors as (true, false), and reach that child's children unchanged.
        /// </summary>
        private void SetBandsEmptyRowIslands(BandCollection bands, bool emptyRowIslands, bool childlessPopulation)
        {
            // Null or empty collections end the recursion.
            if (bands == null || bands.Count == 0)
                return;

            IEmptyRowIslands emptyIsland = null;
            bool showEmpty, inherited, populate;

            foreach (IBand childBand in bands)
            {
                emptyIsland = null;
                showEmpty = false;
                inherited = false;
                // populate starts from the parent's value, so only a child that has its own
                // empty-rows behavior can change it.
                populate = childlessPopulation;

                if (!childBand.BandHasBehaviors)
                {
                    inherited = showEmpty = emptyRowIslands;
                }
                else
                {
                    emptyIsland = FindEmptyRowsBehavior(childBand.Behaviors);
                    if (emptyIsland != null)
                    {
                        showEmpty = emptyIsland.EnablesEmptyRowIslands;
                        populate = emptyIsland.EnableChildlessRowsPopulation;
                        inherited = emptyIsland is IInheritableBehavior && ((IInheritableBehavior)emptyIsland).EnableInheritance;
                    }
                }

                childBand.EnableEmptyRowIslands = showEmpty;
                childBand.EnableChildlessRowsPopulation = populate;

                // The recursion goes down only through inheriting children. A grandchild below a
                // non-inheriting child keeps its existing values.
                if (childBand.HasBands)
                {
                    if (inherited)
                    {
                        SetBandsEmptyRowIslands(childBand.Bands, showEmpty, populate);
                    }
                }
            }
        }

        /// <summary>
        /// Checks only the direct child bands, not deeper levels. For a self-referencing root it
        /// also checks the root's own flags, which may trigger their lazy resolution.
        /// </summary>
        bool IBand.HasEmptyRowIslandBands
        {
            get
            {
                // Reading this.Bands creates an empty band collection if none exists. The loop
                // then finds nothing and falls through to the self-reference check.
                foreach (IBand b in this.Bands)
                {
                    if (b.EnableEmptyRowIslands || b.EnableChildlessRowsPopulation)
                    {
                        return true;
                    }
                }
                if(this.IsSelfReference)
                    if (((IBand)this).EnableEmptyRowIslands || ((IBand)this).EnableChildlessRowsPopulation)
                        return true;

                return false;
            }
        }
        protected bool ShouldSerializeGridView()
        {
            // Returning true makes the designer always include GridView when serializing.
            return true;
        }

        /// <summary>
        /// Gets instance of the grid bound to the root band.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ContainerGrid GridView
        {
            get
            {
                // Lazy creation means the first caller of any forwarding member, whether an event
                // accessor, an appearance property or a template property, is the one that builds
                // the root grid.
                if (_gridView == null)
                    CreateGridView();
                return _gridView;
            }
        }

        /// <summary>
        /// Builds the root grid with no parent row or owner, sets level 0 and uses this control as
        /// its band. It uses automatic client IDs and adds the grid to Controls so that it joins
        /// the control tree. RowIslandCreated is raised at once. A handler therefore sees the root
        /// island only if it was attached before anything first touched GridView, and that includes
        /// the behavior event accessors above.
        /// </summary>
        private void CreateGridView()
        {
            _gridView = new ContainerGrid(this, null, null);
            _gridView.ClientIDMode = System.Web.UI.ClientIDMode.AutoID;
            _gridView.Level = 0;
            _gridView.Band = this;
            this.Controls.Add(_gridView);
            OnRowIslandCreated(new RowIslandEventArgs(_gridView));
        }
        #endregion Bands and Grid

        /// <summary>
        /// Gets/Sets the name of the data member.
        /// </summary>
        [Browsable(false),
        EditorBrowsable(EditorBrowsableState.Never),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override string RootDataMember
        {
            // Passes straight through to the base property. It is hidden from the property grid
            // and from designer serialization.
            get
            {
                return base.RootDataMember;
            }
            set
            {
                base.RootDataMember = value;
            }

        }

        #region Extended properties

        /// <summary>
        /// Gets the <see cref="HierarchicalGridBindingManager"/> which manages 
        /// the binding operations.
        /// </summary>
        protected internal HierarchicalGridBindingManager DataBindingManager
        {
            get
            {
                // The cast holds because CreateDataBindingManager below always returns a
                // HierarchicalGridBindingManager.
                return (HierarchicalGridBindingManager)base.DataBindingManager;
            }
        }

        #endregion Extended properties

        #endregion Properties

        #region Behavior

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // rows are not kept in view state: a grid bound by DataSourceID selects them again on postback
            if (this.Page != null && this.Page.IsPostBack && this.IsBoundUsingDataSourceID && !this.EnableDataViewState)
                this.RequiresDataBinding = true;
            // Default editors are ensured only outside design mode. On every postback,
            // RecreateBandTemplates is raised for this control and then for each child band
            // depth-first, so handlers can rebuild server templates for every band.
            if (!DesignMode)
            {
                SharedGridEditorsLoader.EnsureDefaultEditors(this);
                if (this.Page != null && this.Page.IsPostBack)
                    RaiseRecreateBandTemplates(this);
            }
        }

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            // Records that Init has run. The root grid is also created here at the latest, because
            // GridView is read before its client events are copied.
            _initialized = true;
            GridView.CopyClientEventsToRunBot();
        }

        protected override void OnUnload(EventArgs e)
        {
            // Each band, starting with this control and going depth-first, gets OnUnLoad before
            // the base unload runs.
            NotifyBandUnload(this);
            base.OnUnload(e);
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);

            // To cover the case in which a grid does not have data source.
            if (!_bandsLoaded)
                NotifyBandLoad(this);
        }

        /// <summary>
        /// Raises InitializeBand for the band, then recurses into its child bands, so events arrive
        /// in pre-order. It then repairs column visible indexes. Child bands are handled before the
        /// parent's columns are fixed.
        /// </summary>
        private void InitBand(IBand band)
        {
            OnInitializeBand(new BandEventArgs(band));

            foreach (IBand s in band.Bands)
            {
                InitBand(s);
            }

            //correct visible indexes to avoid exception when visible indexes are missing in the sequence
            //NOTE: we don't normalize the visible indexes but only fix them to be unique
            if (band.HasColumns)
            {
                // All current visible indexes are first copied and every column is set to -1
                // through IVisibleItem. The second loop then restores them in column order through
                // the public setter. When each assignment happens, earlier columns already hold
                // restored values and later ones still hold -1. For example, stored indexes [2, 0,
                // 2] are written back one at a time in that order.
                int[] visibleIndexes = new int[band.Columns.Count];
                for (int i = 0; i < band.Columns.Count; i++)
                {
                    visibleIndexes[i] = band.Columns[i].VisibleIndex;
                    //invalidate the visible index, so the setter reordering algorithm does not execute
                    ((IVisibleItem)band.Columns[i]).VisibleIndex = -1;
                }
                for (int i = 0; i < band.Columns.Count; i++)
                {
                    band.Columns[i].VisibleIndex = visibleIndexes[i];
                }
            }
        }

        /// <summary>
        /// Reapplies the behavior of the grid and its child bands.
        /// </summary>
        public void RefreshBehaviors()
        {            
            // Reads the field directly, so the root grid must already exist, either through
            // GridView or EnsureChildControls, before this is called. Behaviors are deleted and
            // reloaded, then the root grid is flagged to rebind and to clear its existing records.
            _gridView.DeleteBehaviors();
            _gridView.Behaviors.LoadBehaviors();
            _gridView.RequireDataBinding(true);
            _gridView.RequireRecordsClear = true;
        }

        /// <summary>
        /// Binds a data source to the invoked server control and all its child controls. 
        /// </summary>
        public override void DataBind()
        {
            try
            {
                // The expand depth is checked only when the load depth is limited, that is, not
                // -1. It must then be between 0 and the load depth. For example, load depth 1 with
                // expand depth 2 throws, load depth 2 with expand depth 1 passes, and load depth
                // -1 accepts any expand depth. The exception is raised inside the try, so it goes
                // through the error-template handling below.
                if (InitialDataBindDepth != -1)
                    if (InitialExpandDepth > InitialDataBindDepth || InitialExpandDepth == -1)
                        throw new Exception(SR.GetString("LD_WHDG_InitExapndDepthException"));
                if (_dataBinding) 
                    return;
                
                // Set only after the depth check, so a failing depth check never leaves the guard
                // set.
                _dataBinding = true;

                // Handle cases with OOB null datasource in Page PostBacks
                // control should be bound already after the first DataBind in Page_Load
                
                //RequiresDataBinding should not be set to false so Data can be bound later
                if (_isDataBound && this.Page != null && !this.Page.IsPostBack)
                {
                    // The guard is cleared before this early return, so a later call in the same
                    // request is not blocked.
                    _dataBinding = false;
                    return;
                }

                // Runs before the data source checks, so InitializeBand handlers and the
                // visible-index repair run even when no data source turns out to be available.
                InitBand(this);
                
                // Setting both DataSource and DataSourceID is rejected. The exception is handled
                // by the catch below like any other binding failure.
                if (this.DataSource != null && this.DataSourceID.Length > 0)
                {
                    _dataBinding = false;
                    throw new InvalidOperationException(SR.GetString("DataBot_MultipleDataSources", this.ID));
                }

                // With no data source the method stops and clears RequiresDataBinding, so this
                // control is no longer flagged as needing a bind. Bands are not filled or notified
                // here, and OnPreRender later notifies them because _bandsLoaded stays false.
                object dataSource = this.GetDataSource();
                if (dataSource == null )
                {
                    _dataBinding = false;
                    this.RequiresDataBinding = false;
                    return;
                }

                // Applies only when the load depth is limited, including the default of 0, and the
                // request is not an AJAX postback. The shared editors loader, if one exists, gets
                // Flag 3 and the root grid once. A loader that already has Flag 3 is left
                // untouched.
                if (InitialDataBindDepth > -1 && !AppSettings.IsAjaxPostBack)
                {
                    SharedGridEditorsLoader loader = SharedGridEditorsLoader.GetSharedGridEditorsLoader(GridView, false);
                    if (loader != null)
                    {
                        if (loader.Flag != 3)
                        {
                            loader.Flag = 3;
                            loader.SetGrid(GridView);
                        }
                    }
                }
                FillBands( dataSource );
                NotifyBandLoad(this);
                _bandsLoaded = true;

                this.OnDataBinding(EventArgs.Empty);
                ValidateBands();
                GridView.DataBind();
                
                // RequiresDataBinding is cleared and the control is marked as bound before
                // DataBound is raised, so handlers see a bound control.
                RequiresDataBinding = false;

                this.MarkAsDataBound();
                this._isDataBound = true;


                this.OnDataBound(EventArgs.Empty);
                _dataBinding = false;
            }
            catch (Exception ex)
            {
                // When the failure wraps another exception, the inner stack trace is passed on
                // instead of the outer one.
                string stackTrace = ex.StackTrace;
                if (ex.InnerException != null)
                    stackTrace = ex.InnerException.StackTrace;

                // If the root grid's error template accepts the failure, the exception is
                // swallowed and the template is shown. Otherwise the exception is thrown again to
                // the caller.
                if (!this.GridView.InitErrorTemplate(ex.Message, stackTrace))
                {
                    throw ex;
                }
            }
        }

        private void ValidateBands()
        {
            // Validation starts at this control and reaches every band in the tree.
            ValidateBand(this);
        }

        private void ValidateBand(IBand band)
        {
            // With a limited load depth, which includes the default of 0, every band that has
            // child bands needs DataKeyFields. GetDataSourceObject matches parent items by those
            // key fields when a child island is later loaded from a plain enumerable source. Bands
            // without children are not checked.
            if (InitialDataBindDepth > -1 && string.IsNullOrEmpty(band.DataKeyFields) &&
                band.HasBands && band.Bands.Count > 0)
            {
                throw new Exception(SR.GetString("WHDG_LoadOnDemandKeysException"));
            }
            foreach (IBand s in band.Bands)
            {
                ValidateBand(s);
            }
        }

        /// <summary>
        /// Gets a data source object for the data member and asks it for the view of that member.
        /// Returns null when no DataSourceObject can be built or the view is not a
        /// DataSourceObjectView.
        /// </summary>
        internal virtual DataSourceObjectView GetDataView(string dataMember, ContainerGrid grid, bool searchChildren)
        {
            DataSourceObject dso = GetDataSourceObject(dataMember, grid, searchChildren) as DataSourceObject;
            if (dso != null)
            {
                return dso.GetView(dataMember) as DataSourceObjectView;
            }
            return null;
        }

        /// <summary>
        /// Builds a new DataSourceObject for the data member. Its DataSource is a data source
        /// control, the whole DataSource object, or, for a child grid of a plain enumerable source,
        /// the nested list found under the chain of parent rows. Returns null when neither
        /// DataSource nor a data source control is available.
        /// </summary>
        internal virtual IDataSource GetDataSourceObject(string dataMember, ContainerGrid grid, bool searchChildren)
        {

            // Try to get a DataSourceObject/WHDS instance
            IDataSource iDsObj = null;
            // Only when DataSource is not set does GetDataSource get a chance to supply a data
            // source control through IDataSource.
            if (this.DataSource == null)
            {
                iDsObj = this.GetDataSource() as IDataSource;
            }
            if (iDsObj == null && this.DataSource == null)
            {
                return null;
            }
            // A new object is created on every call, and only its DataSource differs between the
            // three branches below.
            DataSourceObject _dso = this.CreateDataSourceObject(dataMember);
            if (iDsObj == null)
            {                
                DataSourceType dataType = DataBot.AnalyzeDataSource(this.DataSource);
                
                // The nested-list search runs only for IEnumerable sources, for grids that have a
                // parent row and when searchChildren is true. Other cases use the whole
                // DataSource.
                if (dataType == DataSourceType.IEnumerable && grid.ParentRow != null && searchChildren != false)
                {
                    // dmInfo starts with this grid's DataMember and then adds each ancestor's
                    // non-empty DataMember, each followed by a comma. For a level-2 grid "Details"
                    // under "Orders" under an unnamed root, it becomes "Details,Orders,", which
                    // splits into "Details", "Orders" and an empty string.
                    string dmInfo = grid.DataMember + ",";
                    string[] tokenList;
                    Hashtable dataKeysByMember = new Hashtable();

                    // Walks from the parent row up through each owning grid to the root, recording
                    // the key fields of each level's data member.
                    ContainerGridRecord cur = grid.ParentRow;
                    while (cur != null)
                    {
                        ContainerGrid level = cur.OwnerControl;

                        if (!String.IsNullOrEmpty(level.DataMember))
                            dmInfo += level.DataMember + ",";

                        // update dataKeysByMember
                        if (!level.IsSelfReference || !dataKeysByMember.ContainsKey(level.DataMember))
                            dataKeysByMember.Add(level.DataMember, level.DataKeyFields);

                        cur = level.ParentRow;
                    }

                    tokenList = dmInfo.Split(new char[] { ',' });

                    PropertyInfo pi;
                    object dataList = this.DataSource;
                    object dataItem = null;
                    Type itemType = null;
                    // The parent row's data path is split on '/'. Key values are read from index 1
                    // onward, and token 0 is never compared.
                    String[] dataItemTokens = grid.ParentRow.DataPath.Split(new char[] { '/' });

                    // dataItemIndex will keep track of the actual index mapped in the tokenList
                    // (dataItem tokens may contain duplicates, so we should always use the actualItemIndex)
                    int dataItemIndex = 0;
                    // dataItemIndex advances past each level's key values plus one extra token.
                    // With one key per level, the root's key is compared with token 1 and the next
                    // level's key with token 3.
                    int dataKeyLength = 0;
                    // Tokens are visited from last to first, which is root first. With the example
                    // above, i = 2 uses the root's keys and then follows the "Orders" property. i
                    // = 1 uses the "Orders" keys and then follows "Details". Token 0 is only ever
                    // used as a property name.
                    for (int i = tokenList.Length - 1; i >= 1; i--)
                    {
                        // Several keys for one level are stored comma-separated, the same format
                        // FillBand writes with String.Join.
                        String[] keys = (dataKeysByMember[tokenList[i]] as String).Split(new char[] { ',' });

                        bool bIsMatch = false;

                        PropertyDescriptorCollection props = null;
                        // Check for the presence of the ITypedList interface
                        bool isTypedList = false;
                        // When the list is an ITypedList, its own property descriptors are used
                        // instead of reflection on the item type.
                        if (dataList is ITypedList)
                        {
                            isTypedList = true;
                            props = ((ITypedList)dataList).GetItemProperties(null);
                        }

                        foreach (object item in (dataList as System.Collections.IEnumerable))
                        {
                            // Default to true, the first time through
                            bIsMatch = true;

                            dataItem = null;
                            itemType = item.GetType();
                            dataKeyLength = 0;

                            // Every key of the level must match the path token at the matching
                            // position for the item to count. The first mismatch stops the check
                            // for that item.
                            foreach (String key in keys)
                            {
                                // If it is a typed list, use the property descriptors to get the proper data
                                if (isTypedList)
                                {

                                    PropertyDescriptor prop = props[key];
                                    object value = prop != null ? prop.GetValue(item) : null;
                                    // In the typed-list path, a key the list does not describe, or
                                    // a null key value, is counted as matching, and the next key
                                    // is checked.
                                    if (value == null || DataBot.Compare(value, dataItemTokens[1 + dataItemIndex + dataKeyLength]) == 0)
                                    {
                                        dataKeyLength++;
                                        continue;
                                    }
                                    bIsMatch = false;
                                    break;
                                }

                                // Otherwise the key is read by reflection on the item's runtime
                                // type and compared with the path token through DataBot.Compare.
                                if (DataBot.Compare(itemType.GetProperty(key).GetValue(item, null), dataItemTokens[1 + dataItemIndex + dataKeyLength]) != 0)
                                {
                                    bIsMatch = false;
                                    break;
                                }
                                dataKeyLength++;
                            }

                            // The first matching item wins. dataItemIndex then moves past this
                            // level's key tokens.
                            if (bIsMatch)
                            {
                                dataItemIndex += keys.Length;
                                dataItem = item;
                                break;
                            }
                        }

                        // The child list is the property named by the next token up. If the item's
                        // type has no such property, dataList stays the same list and the next
                        // level searches it again.
                        if (dataItem != null)
                        {
                            // need to check if the property name (grid datamember)  exists in the item type? i.e. what if we have self-references...
                            pi = itemType.GetProperty(tokenList[i - 1]);
                            if (pi != null)
                            {
                                dataList = pi.GetValue(dataItem, null);
                            }
                        }
                        else
                        {
                            // When no item matches the path at some level, the search ends with an
                            // exception.
                            throw new Exception(SR.GetString("DA_EX_ItemNotFound"));
                        }
                        dataItemIndex++;
                        
                    } // END FOR

                    // After the loop, dataList is the nested collection for this grid's level, and
                    // it becomes the data source object's source.
                    _dso.DataSource = dataList;
                }
                else
                {
                    _dso.DataSource = this.DataSource;
                }

            }
            else
            {
                _dso.DataSource = iDsObj;
            }

            return _dso;
        }

        /// <summary>
        /// Create a new instance of the DataSourceObject class
        /// </summary>
        protected virtual DataSourceObject CreateDataSourceObject(string dataMember)
        {
            // The virtual factory lets derived grids supply their own DataSourceObject type. This
            // one only stores the data member.
            DataSourceObject dso = new DataSourceObject(null, null);
            dso.DataMember = dataMember;
            return dso;
        }

        protected override void RaisePostDataChangedEvent()
        {
            // DataBind is called on postbacks only, and only when binding is still required. For
            // AJAX postbacks that also requires a callback on this control's RunBot or on the root
            // grid's RunBot.
            if (this.Page != null && this.Page.IsPostBack)
            {
                // Only call DataBind on Post back if we are not using AJAX or if
                // We are using Ajax and an initial databind hasn't been called.
                if (!AppSettings.IsAjaxPostBack ||
                    (AppSettings.IsAjaxPostBack && (RunBot.IsCallback || GridView.RunBot.IsCallback)))
                {
                    if (RequiresDataBinding)
                        DataBind();
                }
            }
            // RunBot handles the post data change on every call, whether or not a bind happened
            // above.
            RunBot.HandleRaisePostDataChangedEvent();
        }

        protected internal virtual void FillBands(object dataSource)
        {
            // Bands are generated only when AutoGenerateBands is on. At run time a null data
            // source also stops here. In design mode a null source goes on to the provider lookup,
            // which returns null for it.
            if (!AutoGenerateBands || (DesignMode == false && dataSource == null))
                return;

            // Only IHierarchicalSchemaProvider sources and DataSets yield a provider. Lists and
            // other sources return here without adding bands.
            IHierarchicalSchemaProvider provider = GetHierarchicalSchemaProvider(dataSource);

            // return if null or List
            if (provider == null)
                return;

            // MaxDataBindDepth, -1 by default, is passed on to the provider to limit how deep the
            // schema goes.
            List<IHierarchicalSchemaView> schemaList = provider.GetHierarchicalSchema(MaxDataBindDepth);
            if (schemaList.Count == 0)
                return;

            IHierarchicalSchemaView schemaView;
            // With a DataMember set, the schema view with exactly that data member is used, and a
            // missing one throws. Without a DataMember, the first view returned is used.
            if (!String.IsNullOrEmpty(this.DataMember))
            {
                schemaView = schemaList.Find(delegate(IHierarchicalSchemaView match)
                {
                    return this.DataMember.Equals(match.DataMember);
                });
                if (schemaView == null)
                    throw new Exception(String.Format("Invalid data member: {0}", this.DataMember));
            }
            else
            {
                schemaView = schemaList[0];
            }

            FillBand(this, schemaView);
        }

        /// <summary>
        /// Bind a band with a schema view
        /// </summary>
        protected void FillBand(IBand band, IHierarchicalSchemaView schemaView)
        {
            // update band info
            if (String.IsNullOrEmpty(band.DataMember) && band != this)
                band.DataMember = schemaView.DataMember;
            if (String.IsNullOrEmpty(band.Key))
                band.Key = schemaView.DataMember;

            // update primary keys
            DataField[] primaryKeys = schemaView.PrimaryKey;
            // Primary key column names are joined with commas only when no DataKeyFields are set.
            // For example, ["OrderID", "LineNo"] becomes "OrderID,LineNo".
            if (String.IsNullOrEmpty(band.DataKeyFields) && primaryKeys != null && primaryKeys.Length > 0)
            {
                String[] keyArray = new String[primaryKeys.Length];
                for (int i = 0; i < keyArray.Length; i++)
                {
                    keyArray[i] = primaryKeys[i].Name;
                }
                band.DataKeyFields = String.Join(",", keyArray);
            }
            band.IsSelfReference = schemaView.IsSelfReference;

            // add bands
            IBand b;
            BandEventArgs args;
            // A child view whose data member already has a band refills that band and adds nothing
            // new. Otherwise a new Band is added, linked to this control if needed, filled
            // recursively and then announced through InitializeBand. Because the announcement
            // comes after the recursive fill, grandchildren are announced before their parent
            // band.
            foreach (IHierarchicalSchemaView childView in schemaView.ChildViews)
            {
                b = band.Bands.FindByDataMember(childView.DataMember);
                if (b != null)
                {
                    // already exists
                    FillBand(b, childView);
                    continue;
                }

                b = new Band();
                band.Bands.Add((Band)b);
                if(band.Bands.ControlMain == null)
                    band.Bands.ControlMain = this;

                FillBand(b, childView);
                args = new BandEventArgs(b);
                OnInitializeBand(args);
            }
        }

        private void NotifyBandLoad(IBand band)
        {
            // Pre-order: the band's own OnLoad runs before its child bands'.
            band.OnLoad();
            foreach (IBand s in band.Bands)
            {
                NotifyBandLoad(s);
            }
        }

        private void NotifyBandUnload(IBand band)
        {
            band.OnUnLoad();
            foreach (IBand s in band.Bands)
            {
                NotifyBandUnload(s);
            }
        }

        /// <summary>
        /// Get the hierarchical schema provider by the specific data source
        /// </summary>
        protected internal IHierarchicalSchemaProvider GetHierarchicalSchemaProvider(object dataSource)
        {
            // A source that implements the provider interface is used directly. A DataSet is
            // wrapped in a DataSetHierarchicalSchemaProvider. Anything else returns null.
            if (dataSource is IHierarchicalSchemaProvider)
                return dataSource as IHierarchicalSchemaProvider;

            if (dataSource is System.Data.DataSet)
                return new DataSetHierarchicalSchemaProvider((System.Data.DataSet)dataSource);

            return null;
        }

        /// <summary>
        /// Remove the hierarchical grid's bands and columns.
        /// </summary>
        protected internal virtual void ClearLayout()
        {
            // The Columns, Behaviors and Bands getters used here create empty collections if none
            // exist, so they are present, though empty, after this call.
            Columns.Clear();
            ClearColumnSettings(Behaviors);
            this.Bands.Clear();
        }

        /// <summary>
        /// Visits every behavior, clears its column settings, recurses into behaviors that contain
        /// other behaviors, and lets behaviors that keep column data clear it.
        /// </summary>
        private void ClearColumnSettings(GridBehaviorCollection behaviors)
        {
            foreach (GridBehavior behavior in behaviors)
            {
                IColumnSettings columnSettingsBehavior = behavior as IColumnSettings;
                if (columnSettingsBehavior != null)
                    columnSettingsBehavior.ColumnSettings.Clear();

                IGridBehaviorContainer container = behavior as IGridBehaviorContainer;
                if (container != null)
                    ClearColumnSettings(container.Behaviors);

                IClearBehaviorColumnInfo clearColInfo = behavior as IClearBehaviorColumnInfo;
                if (clearColInfo != null)
                    clearColInfo.ClearBehaviorColumnInfo();
            }
        }

        protected override DataBindingManager CreateDataBindingManager(WebControl control)
        {
            // The grid binding manager created here is what the DataBindingManager property casts
            // back to.
            return new HierarchicalGridBindingManager(control);
        }

        protected override RunBot CreateRunBot()
        {
            // RunBot is a HierarchicalGridBot, which LoadViewState relies on when it casts RunBot
            // to load band client state.
            return new HierarchicalGridBot(this);
        }

        protected override RendererBase CreateRenderer()
        {
            return new HierarchicalGridRenderer();
        }
        /// <summary>
        /// Gets or sets an instance of the HierarchicalGridRenderer assosiated with WebHierarchicalDataGrid.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public HierarchicalGridRenderer Renderer
        {
            get
            {
                // Returns null if the base renderer is not a HierarchicalGridRenderer, for example
                // after a setter assigned another renderer type.
                return base.Renderer as HierarchicalGridRenderer;
            }
            set
            {
                base.Renderer = value;
            }
        }
        #endregion Behavior

        #region Behavior-driven Properties

        /// <summary>
        /// This property is obsolete and no longer used, please use <see cref="Infragistics.Web.UI.GridControls.BaseGrid.EnableAjax"></see>.
        /// </summary>
        [LocalizedDescription("LD_WDG_P_EnableAjax"),
        LocalizedCategory("LC_Behavior"),
        DefaultValue(true),
        BandEditorBrowsable(false)]
        public bool EnableAjax
        {
            get
            {
                // Stored in RunBot under its key and defaulting to true. Nothing else in this
                // class reads it.
                return RunBot.GetValue(ENABLEAJAX, true);
            }
            set 
            {
                RunBot.SetValue(ENABLEAJAX, value);
            }
        }

        /// <summary>
        /// Gets/Sets a value that indicates whether columns are automatically generated at run time based on the binding. 
        /// </summary>
        [LocalizedDescription("LD_WDG_P_AutoGenerateColumns"),
        LocalizedCategory("LC_Data"),
        DefaultValue(true),
        NotifyParentProperty(true)]
        public virtual bool AutoGenerateColumns
        {
            get 
            {
                return RunBot.GetValue(AUTOGENERATECOLUMNS, true);
            }
            set 
            {
                RunBot.SetValue(AUTOGENERATECOLUMNS, value);
            }
        }

        /// <summary>
        /// Gets/Sets a value that indicates whether bands are automatically generated at run time based on the binding. 
        /// </summary>
        [LocalizedDescription("LD_WHDG_P_AutoGenerateBands"),
        LocalizedCategory("LC_Data"),
        DefaultValue(true),
        NotifyParentProperty(true),
        BandEditorBrowsable(false)]
        public virtual bool AutoGenerateBands
        {
            get 
            {
                // Checked at the start of FillBands. When false, DataBind never adds bands from
                // the schema.
                return RunBot.GetValue(AUTOGENERATEBANDS, true);
            }
            set 
            {
                RunBot.SetValue(AUTOGENERATEBANDS, value);
            }
        }

        /// <summary>
        /// Gets/Sets the upper restriction for the MaxDataBindDepth property.
        /// </summary>
        [LocalizedDescription("LD_WHDG_P_MaxDataBindDepth"),
        LocalizedCategory("LC_Data"),
        DefaultValue(-1),
        BandEditorBrowsable(false)]
        public int MaxDataBindDepth
        {
            get 
            {
                // -1 is the default and is passed unchanged to GetHierarchicalSchema.
                return RunBot.GetValue(MAXDATABINDDEPTH, -1);
            }
            set 
            {
                RunBot.SetValue(MAXDATABINDDEPTH, value);
            }
        }

        /// <summary>
        /// Gets or sets the number of levels to load initially. 
        /// </summary>
        [LocalizedDescription("LD_WHDG_P_InitialDataBindDepth"),
        LocalizedCategory("LC_Data"),
        DefaultValue(0),
        BandEditorBrowsable(false)]
        public int InitialDataBindDepth
        {
            // The default 0 counts as a limited depth everywhere this class tests for a value
            // greater than -1, so load-on-demand validation and the loader setup run unless the
            // value is set to -1.
            get { return RunBot.GetValue(INITIALDATABINDDEPTH, 0); }
            set { RunBot.SetValue(INITIALDATABINDDEPTH, value); }
        }

        /// <summary>
        /// Gets or sets the initial levels of band which will be expanded. 
        /// </summary>
        [LocalizedDescription("LD_WHDG_P_InitialExpandDepth"),
        LocalizedCategory("LC_Data"),
        DefaultValue(0),
        BandEditorBrowsable(false)]
        public int InitialExpandDepth
        {
            // DataBind rejects -1 and any value above InitialDataBindDepth whenever the latter is
            // not -1.
            get { return RunBot.GetValue(INITIALEXPANDDEPTH, 0); }
            set { RunBot.SetValue(INITIALEXPANDDEPTH, value); }
        }

        #endregion Behavior-driven Properties

        #region Client Events Schema and Client Dependable Properties Schema

        protected bool ShouldSerializeClientEvents()
        {
            // Always serialized, because the events belong to the root grid and have no default of
            // their own here.
            return true;
        }

        /// <summary>
        /// The client events of the root grid.
        /// </summary>
        [LocalizedDescription("LD_P_ClientEvents"),
        PersistenceMode(PersistenceMode.InnerProperty),
        BandEditorBrowsable(false),
        LocalizedCategory("LC_Behavior"),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
        TypeConverter(typeof(ExpandableObjectConverter))]
        public ContainerGridClientEvents ClientEvents
        {
            // Returns the root grid's collection, so reading it creates the root grid if needed.
            get { return GridView.ClientEvents; }
        }

        #endregion

        #region Global properties

        /// <summary>
        /// Gets or sets a value that indicates whether the PostBack data processing will be done on Load event.
        /// By default this is set to true.
        /// When set to 'true', the PostBack data processing will be done in Load event, which means that the user can process the 
        /// PostBack data before the respective control event is processed, when set to 'false', the control must be part of the 
        /// Page controls collection or it will not be processed. 
        /// Useful in scenarios when the PostBack processing comes AFTER the pre-render handling in the control, 
        /// the event handler will be missed. 
        /// </summary>
        [DefaultValue(true),
        NotifyParentProperty(true),
        LocalizedCategory("LC_Behavior")]
        [LocalizedDescription("LD_WDG_P_DeferLoadPostDataProcessing")]
        public bool DeferLoadPostDataProcessing
        {
            get { return RunBot.GetValue(DEFERLOADPOSTDATAPROCESSING, true); }
            set { RunBot.SetValue(DEFERLOADPOSTDATAPROCESSING, value); }
        }

        #endregion global properties
#region Links
        /// <summary>
        /// Determines whether the AutoPostBackFlags has to be serialized. 
        /// </summary>
        /// <returns>True if the AutoPostBackFlags has to be serialized; otherwise false.</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected bool ShouldSerializeAutoPostBackFlags()
        {
            // Serialized only when the flags object exists and is not empty.
            return (_autoPostBackFlags != null && !_autoPostBackFlags.IsEmpty);
        }

        /// <summary>
        /// Gets the AutoPostBack flags associated with the user interface actions that changes the grid's layout.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
        PersistenceMode(PersistenceMode.InnerProperty),
        TypeConverter(typeof(ExpandableObjectConverter)),
        LocalizedDescription("LD_P_ColumnResizingAutoPostBackFlags"),
        NotifyParentProperty(true)]
        public DataGridAutoPostBackFlags AutoPostBackFlags
        {
            get
            {
                // The tracking flag is handed to the constructor, so flags created after tracking
                // began are still tracked.
                if (_autoPostBackFlags == null)
                    _autoPostBackFlags = new DataGridAutoPostBackFlags(this.IsTrackingViewState);

                return _autoPostBackFlags;
            }
        }

        /// <summary>
        /// Gets the Settings object which will contain information about the Expand Button.
        /// </summary>
        [LocalizedDescription("LD_WHDG_P_ExpandButton"),
        TypeConverter(typeof(ExpandableObjectConverter)),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
        NotifyParentProperty(true),
        PersistenceMode(PersistenceMode.InnerProperty),
        LocalizedCategory("LC_Appearance")]
        public GridBehaviorsImageButton ExpandButton
        {
            get
            {
                if (_expandButton == null)
                    InitializeExpandButton();

                return _expandButton;
            }
        }
        internal bool HasExpandButton
        {
            get
            {
                return _expandButton != null;
            }
        }

        /// <summary>
        /// Builds a new button with an empty first string and a localized tooltip. When a button
        /// already exists, its alt text and three image URLs are copied onto the new one before it
        /// replaces the field. The default image names are passed to SetupDefaultImages after that
        /// copy.
        /// </summary>
        private void InitializeExpandButton()
        {
            GridBehaviorsImageButton expandButton = new GridBehaviorsImageButton(RunBot, "", SR.GetString("LD_WHDG_ExpandBtnToolTip"));
            if (_expandButton != null)
            {
                expandButton.AltText = _expandButton.AltText;
                expandButton.ImageUrl = _expandButton.ImageUrl;
                expandButton.HoverImageUrl = _expandButton.HoverImageUrl;
                expandButton.PressedImageUrl = _expandButton.PressedImageUrl;
            }

            _expandButton = expandButton;
            _expandButton.SetupDefaultImages(
                ExpandBtnImageUrl,
                ExpandBtnImageUrlHovered,
                ExpandBtnImageUrlPressed);
        }

        /// <summary>
        /// Gets the Settings object which will contain information about the Collapse Button.
        /// </summary>
        [LocalizedDescription("LD_WHDG_P_CollapseButton"),
        PersistenceMode(PersistenceMode.InnerProperty),
        NotifyParentProperty(true),
        TypeConverter(typeof(ExpandableObjectConverter)),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
        LocalizedCategory("LC_Appearance")]
        public GridBehaviorsImageButton CollapseButton
        {
            get
            {
                if (_collapseButton == null)
                {
                    InitializeCollapseButton();
                }

                return _collapseButton;
            }
        }
        internal bool HasCollapseButton
        {
            get
            {
                return _collapseButton != null;
            }
        }
        /// <summary>
        /// Mirrors InitializeExpandButton with the collapse tooltip and the collapse default
        /// images.
        /// </summary>
        private void InitializeCollapseButton()
        {
            GridBehaviorsImageButton collapseButton = new GridBehaviorsImageButton(RunBot, "", SR.GetString("LD_WHDG_CollapseBtnToolTip"));
            if (_collapseButton != null)
            {
                collapseButton.AltText = _collapseButton.AltText;
                collapseButton.ImageUrl = _collapseButton.ImageUrl;
                collapseButton.HoverImageUrl = _collapseButton.HoverImageUrl;
                collapseButton.PressedImageUrl = _collapseButton.PressedImageUrl;
            }

            _collapseButton = collapseButton;
            _collapseButton.SetupDefaultImages(
                CollapseBtnImageUrl,
                CollapseBtnImageUrlHovered,
                CollapseBtnImageUrlPressed);
        }

        /// <summary>
        /// Gets the <see cref="HierarchicalGridGroupingSettings"></see> object associated with the control.
        /// </summary>
        [PersistenceMode(PersistenceMode.InnerProperty),
        LocalizedDescription("LD_WHDG_P_GroupingSettings"),
        NotifyParentProperty(true),
        TypeConverter(typeof(ExpandableObjectConverter)),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public HierarchicalGridGroupingSettings GroupingSettings
        {
            get
            {
                // The IBand implementation always creates a HierarchicalGridGroupingSettings, so
                // the cast returns the same object.
                return ((IBand)this).GroupingSettings as HierarchicalGridGroupingSettings;
            }
        }

        GroupingSettings IBand.GroupingSettings
        {
            get
            {
                if (_groupingSettings == null)
                {
                    // Created with this control as owner, and it starts tracking if tracking is
                    // already on.
                    _groupingSettings = new HierarchicalGridGroupingSettings(this);
                    if (this.IsTrackingViewState)
                        ((IStateManager)_groupingSettings).TrackViewState();
                }
                return _groupingSettings;
            }
        }

        /// <summary>
        /// Gets an object that contains functional events (work with), but don't raise server equivalents).
        /// </summary>
        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public GridHierarchicalBehaviorEvents BehaviorEvents
        {
            get
            {
                // Created on first use. The ShowFooter and ShowHeader setters go through here, so
                // setting either property creates this object.
                if (_functionalEvents == null)
                    _functionalEvents = new GridHierarchicalBehaviorEvents(this);
                return _functionalEvents;
            }
        }
        #endregion Links

        #region Editor Providers

        /// <summary>
        /// Gets a collection of editor providers used in the instance.
        /// </summary>
        [BandEditorBrowsable(false),
        DefaultValue(null),
        Editor("Infragistics.Web.UI.Design.EditorProvidersUITypeEditor,Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor)),
        NotifyParentProperty(true),
        LocalizedCategory("LC_Behavior"),
        LocalizedDescription("LD_P_EditorProviders"),
        TypeConverter("Infragistics.Web.UI.Design.ExpandableCollectionConverter,Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb"), 
        MergableProperty(false), 
        PersistenceMode(PersistenceMode.InnerProperty),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public EditorProviderCollection EditorProviders
        {
            get {
                // Editor providers live on the root grid, so the collection is shared with it.
                return GridView.EditorProviders;
            }
        }

        /// <summary>
        /// Gets a value indicating whether there are editor providers registered.
        /// </summary>
        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool HasEditorProviders
        {
            get {
                return GridView.HasEditorProviders;
            }
        }
        #endregion Editor Providers

        #region Client-Server differed

        #region Animation

        /// <summary>
        /// Property to control the Animations that occur with expand/collapse
        /// </summary>
        [LocalizedDescription("LD_WHDG_P_ExpandCollapseAnimation"),
        PersistenceMode(PersistenceMode.InnerProperty),
        TypeConverter(typeof(ExpandableObjectConverter)),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
        LocalizedCategory("LC_Behavior"),
        BandEditorBrowsable(false),
        NotifyParentProperty(true)]
        public SlideFadeAnimation ExpandCollapseAnimation
        {
            get {
                // Created on first read, bound to RunBot under the name "ExpandCollapseAnimation".
                if (_expandCollapseAnimation == null)
                    _expandCollapseAnimation = new SlideFadeAnimation(RunBot, "ExpandCollapseAnimation", 0, 0, 0, 0);

                return _expandCollapseAnimation;
            }
        }

        /// <summary>
        /// Determines whether the ExpandCollapseAnimation has to be serialized. 
        /// </summary>
        /// <returns>True if the ExpandCollapseAnimation has to be serialized; otherwise false.</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected bool ShouldSerializeExpandCollapseAnimation()
        {
            // Serialized only when the animation exists and has non-default settings.
            return (_expandCollapseAnimation != null) && !_expandCollapseAnimation.IsEmpty;
        }

        /// <summary>
        /// Resets ExpandCollapseAnimation object.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void ResetExpandCollapseAnimation()
        {
            // Resets only when there is something to reset, so calling this never creates the
            // animation.
            if (ShouldSerializeExpandCollapseAnimation())
                this.ExpandCollapseAnimation.Reset();
        }

        #endregion Animation

        #region Css Classes

        /// <summary>
        /// Sets the css class for the alternate row of each column.
        /// </summary>
        [BandEditorBrowsable(false),
         LocalizedDescription("LD_WDG_P_AltItemCssClass"),
         LocalizedCategory("LC_Appearance"),
         DefaultValue("")]
        public string AltItemCssClass
        {
            get { return RunBot.GetValue(ALTITEMCSS, String.Empty); }
            set { this.RunBot.SetValue(ALTITEMCSS, value); }
        }

        /// <summary>
        /// Sets the css class for the rows in the footer.
        /// </summary>
        [LocalizedDescription("LD_WDG_P_FooterCssClass"),
        LocalizedCategory("LC_Appearance"),
        DefaultValue("")]
        public string FooterCaptionCssClass
        {
            get { return RunBot.GetValue(FOOTERCAPTIONCSSCLASS, String.Empty); }
            set { RunBot.SetValue(FOOTERCAPTIONCSSCLASS, value); }
        }

        /// <summary>
        /// Sets the CssClass of the header rows.
        /// </summary>
        [LocalizedDescription("LD_WDG_P_HeaderCssClass"),
        LocalizedCategory("LC_Appearance"),
        DefaultValue("")]
        public string HeaderCaptionCssClass
        {
            get { return RunBot.GetValue(HEADERCAPTIONCSSCLASS, String.Empty); }
            set { RunBot.SetValue(HEADERCAPTIONCSSCLASS, value); }
        }

        /// <summary>
        /// Sets the css class for normal row items (can be changed by the AlternateItemCssClass and SelectedItemCssClass if needed)
        /// </summary>
        [LocalizedDescription("LD_WDG_P_ItemCssClass"),
        LocalizedCategory("LC_Appearance"),
        DefaultValue("")]
        public string ItemCssClass
        {
            get { return RunBot.GetValue(ITEMCSSCLASS, String.Empty); }
            set { RunBot.SetValue(ITEMCSSCLASS, value); }
        }

        /// <summary>
        /// Sets the css class for the area that becomes visible the user expands collapsed/rows.
        /// </summary>
        [LocalizedDescription("LD_WHDG_P_ExpandableAreaCssClass"),
        LocalizedCategory("LC_Appearance"),
        DefaultValue("")]
        public string ExpandableAreaCssClass
        {
            get { return RunBot.GetValue(EXPANDABLEAREACSSCLASS, String.Empty); }
            set { RunBot.SetValue(EXPANDABLEAREACSSCLASS, value); }
        }

        /// <summary>
        /// Sets the CssClass for the column containing the expand/collapse buttons.
        /// </summary>
        [LocalizedDescription("LD_WHDG_P_ExpansionColumnCss"),
        LocalizedCategory("LC_Appearance"),
        DefaultValue("")]
        public string ExpansionColumnCss
        {
            get { return RunBot.GetValue(EXPANSIONCOLUMNCSS, String.Empty); }
            set { RunBot.SetValue(EXPANSIONCOLUMNCSS, value); }
        }

        #endregion Css Classes

        /// <summary>
        /// Gets/Sets the default width of the columns displayed in a grid.
        /// </summary>
        [LocalizedDescription("LD_WDG_P_DefaultColumnWidth"),
        DefaultValue(typeof(Unit), ""),
        NotifyParentProperty(true)]
        public Unit DefaultColumnWidth
        {
            get 
            {
                // Unit.Empty is the default, so an unset width is read back as an empty unit.
                return RunBot.GetValue(DEFAULTCOLUMNWIDTH, Unit.Empty);
            }
            set 
            {
                // Only negative values throw. For example, -5px is rejected while 0px and the
                // empty default are accepted.
                if( value.Value < 0 )
                    throw new Exception(SR.GetString("WDG_DefaultColumnWidth_Exception"));
                RunBot.SetValue(DEFAULTCOLUMNWIDTH, value);
            }
        }

        /// <summary>
        /// Gets/Sets the cell spacing for bands.
        /// </summary>
        [LocalizedDescription("LD_WDG_P_CellSpacing"),
        LocalizedCategory("LC_Appearance"),
        DefaultValue(0)]
        public int CellSpacing
        {
            get 
            {
                return RunBot.GetValue(CELLSPACING, 0);
            }
            set 
            {
                RunBot.SetValue(CELLSPACING, value);
            }
        }
        
        /// <summary>
        /// Gets/Sets a value indicating whether the grid displays a footer.
        /// </summary>
        [LocalizedDescription("LD_Band_P_ShowFooter"),
        LocalizedCategory("LC_Layout"),
        DefaultValue(false),
        NotifyParentProperty(true)]
        public bool ShowFooter
        {
            get 
            {
                return RunBot.GetValue(SHOWFOOTER, false);
            }
            set 
            {
                // The value is stored first and the behavior events are told afterwards, so
                // listeners read the new value.
                RunBot.SetValue(SHOWFOOTER, value);
                BehaviorEvents.OnShowFooterChanged(this);
            }
        }

        /// <summary>
        /// Gets/Sets a value indicating whether the grid displays header column captions.
        /// </summary>
        [LocalizedDescription("LD_Band_P_ShowHeader"),
        LocalizedCategory("LC_Layout"),
        DefaultValue(true),
        NotifyParentProperty(true)]
        public bool ShowHeader
        {
            get 
            {
                return RunBot.GetValue(SHOWHEADER, true);
            }
            set
            {
                // Same order as ShowFooter: store, then notify listeners through BehaviorEvents.
                RunBot.SetValue(SHOWHEADER, value);
                BehaviorEvents.OnShowHeaderChanged(this);
            }
        }

        #endregion

        #region Additional properties

		/// <summary>
		/// Gets/Sets a value indicating whether the grid will preserve the datasource on postback.
		/// </summary>       
        [BandEditorBrowsable(false),
        PersistenceIgnore,
        DefaultValue(false),
        LocalizedCategory("LC_Data"),
        LocalizedDescription("LD_WDG_P_EnableDataViewState")]
        public bool EnableDataViewState
        {
            get
            {
                // Unlike most settings, this is kept directly in ViewState rather than RunBot, and
                // a missing entry reads as false. OnLoad and SaveViewState depend on it.
                object enableViewStateData = ViewState["EnableDataViewState"];
                if (enableViewStateData == null)
                    return false;
                return (bool)enableViewStateData;

            }
            set
            {
                ViewState["EnableDataViewState"] = value;
            }
        }

        /// <summary>
        /// Gets/Sets whether the band has relative layout
        /// </summary>
        [DefaultValue(false),
        LocalizedDescription("LD_WDG_P_EnableRelativeLayout"),
        LocalizedCategory("LC_Layout"),
        BandEditorBrowsable(false)]
        public virtual bool EnableRelativeLayout
        {
            get
            {
                return RunBot.GetValue(ENABLERELATIVELAYOUT, false);
            }
            set
            {
                RunBot.SetValue(ENABLERELATIVELAYOUT, value);
            }
        }

        /// <summary> 
        /// The width of the control
        /// </summary>
        public override Unit Width
        {
            get
            {
                return base.Width;
            }
            set
            {
                base.Width = value;
                // The outer control takes the given width. A percentage makes the root grid 100%
                // of it, so the percentage is not applied twice. For example, 50% gives an outer
                // width of 50% and a root-grid width of 100%, while 400px gives both 400px.
                if (value.Type == UnitType.Percentage)
                {
                    GridView.Width = Unit.Percentage(100);
                }
                else
                {
                    GridView.Width = value;
                }
            }
        }

        /// <summary> 
        /// The height of the control
        /// </summary>
        public override Unit Height
        {
            get
            {
                return base.Height;
            }
            set
            {
                base.Height = value;
                // Same split as Width: percentage heights make the root grid fill the outer
                // element at 100%, while fixed heights are copied as they are.
                if (value.Type == UnitType.Percentage)
                {
                    GridView.Height = Unit.Percentage(100);
                }
                else
                {
                    GridView.Height = value;
                }
            }
        }

        #region BandEditorBrowsable Mapped Properties

        /// <summary>
        /// Gets a value that indicates where the Infragistics.Web.UI controls can find their style sets and images on the Web server.		
        /// </summary>
        [BandEditorBrowsable(false)]
        public override string StyleSetPath
        {
            // The overrides in this region keep base behavior and only add
            // BandEditorBrowsable(false) so they stay off band editors.
            get
            {
                return base.StyleSetPath;
            }
            set
            {
                base.StyleSetPath = value;
            }
        }
        #region StyleSet/var
        /// <summary>
        /// Gets/Sets the actual StyleSet being used to format the grid
        /// </summary>
        [BandEditorBrowsable(false)]
        public override string StyleSetName
        {
            get
            {
                return base.StyleSetName;
            }
            set
            {
                base.StyleSetName = value;
            }
        }
        #endregion

        /// <summary>
        /// Gets/Sets whether the grid will be rendered as client side enabled.
        /// </summary>
        [BandEditorBrowsable(false)]
        public override bool Enabled
        {
            get
            {
                return base.Enabled;
            }
            set
            {
                base.Enabled = value;
            }
        }

        /// <summary>
        /// Gets/Sets whether themeing properties are applied to the grid.
        /// </summary>
        [BandEditorBrowsable(false)]
        public override bool EnableTheming
        {
            get
            {
                return base.EnableTheming;
            }
            set
            {
                base.EnableTheming = value;
            }
        }

        /// <summary>
        /// Gets/Sets whether view state enabled for grid.
        /// </summary>
        [BandEditorBrowsable(false)]
        public override bool EnableViewState
        {
            get
            {
                return base.EnableViewState;
            }
            set
            {
                base.EnableViewState = value;
            }
        }

        /// <summary>
        /// Gets/Sets whether the Grid is visible, setting this value to false
        /// prevent the grid from rendering editing functionality and hides the interface
        /// </summary>
        [BandEditorBrowsable(false)]
        public override bool Visible
        {
            get
            {
                return base.Visible;
            }
            set
            {
                base.Visible = value;
            }
        }

        /// <summary>
        /// Gets or sets the ID of the data source control (for example, an SqlDataSource control) that the grid will use to bind and retrieve its data.
        /// </summary>
        [BandEditorBrowsable(false)]
        public override string DataSourceID
        {
            get
            {
                return base.DataSourceID;
            }
            set
            {
                base.DataSourceID = value;
            }
        }

        /// <summary>
        /// Gets or sets the identifier of the UI element.
        /// </summary>
        [BandEditorBrowsable(false)]
        public override string ID
        {
            get
            {
                return base.ID;
            }
            set
            {
                base.ID = value;
            }
        }

        #region Additional properties mapped from ContainerGrid to WHDG

        #region Appearance

        /// <summary>
        /// Gets or sets the access key that allows you to quickly navigate to the web control.
        /// </summary>
        [BandEditorBrowsable(false)]
        public override string AccessKey
        {
            get
            {
                return base.AccessKey;
            }
            set
            {
                base.AccessKey = value;
            }
        }

        /// <summary>
        /// Gets or sets the background color of the Web grid.
        /// </summary>
        [BandEditorBrowsable(false)]
        public override Color BackColor
        {
            get
            {
                // Colors, borders, CSS class, font, skin, tab index and similar members below are
                // read from and written to the root grid instead of the outer control.
                return GridView.BackColor;
            }
            set
            {
                GridView.BackColor = value;
            }
        }

        /// <summary>
        /// Gets or sets the border color of the Web grid.
        /// </summary>
        [BandEditorBrowsable(false)]
        public override Color BorderColor
        {
            get
            {
                return GridView.BorderColor;
            }
            set
            {
                GridView.BorderColor = value;
            }
        }

        /// <summary>
        /// Gets or sets the border style of the Web grid.
        /// </summary>
        [BandEditorBrowsable(false)]
        public override BorderStyle BorderStyle
        {
            get
            {
                return GridView.BorderStyle;
            }
            set
            {
                GridView.BorderStyle = value;
            }
        }

        /// <summary>
        /// Gets or sets the border width of the Web grid.
        /// </summary>
        [BandEditorBrowsable(false)]
        public override Unit BorderWidth
        {
            get
            {
                return GridView.BorderWidth;
            }
            set
            {
                GridView.BorderWidth = value;
            }
        }

        /// <summary>
        /// Gets or sets the css class to use for the Web grid when it is rendered in the browser.
        /// </summary>
        [BandEditorBrowsable(false)]
        public override string CssClass
        {
            get
            {
                return GridView.CssClass;
            }
            set
            {
                GridView.CssClass = value;
            }
        }

        /// <summary>
        /// Gets the font styles to be applied to the Web grid.
        /// </summary>
        [BandEditorBrowsable(false)]
        public override FontInfo Font
        {
            get
            {
                return GridView.Font;
            }
        }

        /// <summary>
        /// Gets or sets the foreground color (typically the color of the text) of the Web grid.
        /// </summary>
        [BandEditorBrowsable(false)]
        public override Color ForeColor
        {
            get
            {
                return GridView.ForeColor;
            }
            set
            {
                GridView.ForeColor = value;
            }
        }

        /// <summary>
        /// Gets or sets the skin ID of the Web grid.
        /// </summary>
        [BandEditorBrowsable(false)]
        public override string SkinID
        {
            get
            {
                return GridView.SkinID;
            }
            set
            {
                GridView.SkinID = value;
            }
        }

        /// <summary>
        /// Gets or sets the tabIndex of the Web grid.
        /// </summary>
        [BandEditorBrowsable(false)]
        public override Int16 TabIndex
        {
            get
            {
                return GridView.TabIndex;
            }
            set
            {
                GridView.TabIndex = value;
            }
        }

        /// <summary>
        /// Gets or sets the tooltip of the Web grid.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        EditorBrowsable(EditorBrowsableState.Never),
        Browsable(false)]
        public override string ToolTip
        {
            get
            {
                // The tooltip stays on the outer control and is hidden from designers and
                // browsing.
                return base.ToolTip;
            }
            set
            {
                base.ToolTip = value;
            }
        }
        #endregion Appearance

        #endregion

        #endregion

        #region Data
        /// <summary>
        /// Gets/Sets the name of one or more fields (columns) in the bound data that are the key field. 
        /// </summary>
        [Editor("Infragistics.Web.UI.Design.BandSchemaDropDownUITypeEditor,Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor)),
        LocalizedCategory("LC_Data"),
        LocalizedDescription("LD_WDG_P_DataKeyFields"),
        DefaultValue("")]
        public virtual string DataKeyFields
        {
            get 
            {
                // Comma-separated key field names, empty by default. FillBand fills it from
                // primary keys when empty, and ValidateBand requires it on parent bands under a
                // limited load depth.
                return RunBot.GetValue(DATAKEYFIELDS, String.Empty);
            }
            set 
            {
                RunBot.SetValue(DATAKEYFIELDS, value);
            }
        }

        /// <summary>
        /// Gets/Sets the name of the DataMember that the grid is bound to for it's column information.
        /// </summary>
        public override string DataMember
        {
            get
            {
                return base.DataMember;
            }
            set
            {
                base.DataMember = value;
            }
        }

        /// <summary>
        /// Gets/Sets a value indicating whether the band is parent for itself.
        /// </summary>
        [LocalizedDescription("LD_WHDG_P_IsSelfReference"),
        LocalizedCategory("LC_Data"),
        DefaultValue(false)]
        public virtual bool IsSelfReference
        {
            get 
            {
                // FillBand overwrites this from the schema during band generation.
                // HasEmptyRowIslandBands also checks the root's own flags when it is true.
                return RunBot.GetValue(ISSELFREFERENCE, false);
            }
            set 
            {
                RunBot.SetValue(ISSELFREFERENCE, value);
            }
        }
        #endregion Data

        #region Column behaviors and ColumnType
        /// <summary>
        /// Shows whether the Grid has Columns
        /// </summary>
        [Browsable(false), 
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool HasColumns
        {
            get
            {
                return (this._columnsCollection != null);
            }
        }
        protected bool ShouldSerializeColumns()
        {
            // Always serialized, whatever the column count.
            return true;
        }
        /// <summary>
        /// Gets the collection of fields (columns) created.
        /// </summary>
        [Editor("Infragistics.Web.UI.Design.BandColumnsTypeEditor,Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor)),
        MergableProperty(false), // merging is done manually in the fields collection .
        PersistenceMode(PersistenceMode.InnerProperty),
        LocalizedCategory("LC_Layout"),
        LocalizedDescription("LD_WDG_P_Columns")]
        public GridFieldCollection Columns
        {
            get 
            {
                if (_columnsCollection == null)
                {
                    // Created lazily with this control as its band, and it starts tracking view
                    // state if tracking is already on.
                    _columnsCollection = new GridFieldCollection();
                    _columnsCollection.Band = this;
                    if (this.IsTrackingViewState)
                        ((IStateManager)_columnsCollection).TrackViewState();
                }
                return _columnsCollection;
            }
        }

        /// <summary>
        /// Gets the GridRecordCollection that stores the data rows in the browser.
        /// </summary>
        [Browsable(false), 
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public GridRecordCollection Rows
        {
            get {
                // The rows are the root grid's rows, so only the top level is reached from here.
                return GridView.Rows;
            }
        }
        #endregion Column behaviors and ColumnType

        #region Behaviors

        /// <summary>
        /// Gets the collection of grid behaviors associated with this grid instance.
        /// </summary>
        [LocalizedDescription("LD_P_Behaviors"),
        LocalizedCategory("LC_Behavior"),
        Editor("Infragistics.Web.UI.Design.BandBehaviorsTypeEditor,Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor)),
        PersistenceMode(PersistenceMode.InnerProperty),
        NotifyParentProperty(true),
        TypeConverter("Infragistics.Web.UI.Design.ExpandableCollectionConverter,Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb"),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
         DefaultValue(null), 
        MergableProperty(false)]
        public Behaviors Behaviors
        {
            get
            {
                if (_behaviors == null)
                {
                    // Created lazily with this control as owner and tracked if tracking has begun.
                    // BandHasBehaviors turns true from then on.
                    _behaviors = new BandBehaviors();
                    _behaviors.Owner = this;
                    if (this.IsTrackingViewState)
                        ((IStateManager)_behaviors).TrackViewState();
                }

                return _behaviors;
            }
        }

        /// <summary>
        /// Gets a value representing whether the instance has any behaviors defined.
        /// </summary>
        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool BandHasBehaviors
        {
            get
            {
                return _behaviors != null;
            }
        }

        /// <summary>
        /// Gets a value that indicates whether the data source has been assigned through DataSourceID or DataSource properties.
        /// </summary>
        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool HasDataSource
        {
            get
            {
                // True for either a non-empty DataSourceID or a non-null DataSource, matching the
                // two sources DataBind refuses to accept together.
                return !String.IsNullOrEmpty(DataSourceID) || DataSource != null;
            }
        }

        #region Links
        #region Key property

        /// <summary>
        /// Property to identify a client-side grid.
        /// </summary>
        [LocalizedCategory("LC_Data"),
        LocalizedDescription("LD_WHDG_P_Key"),
        DefaultValue("")]
        public string Key
        {
            get
            {
                // Empty by default. FillBand sets it to the root schema's data member when still
                // empty.
                return RunBot.GetValue(KEY, String.Empty);
            }
            set
            {
                RunBot.SetValue(KEY, value);
            }
        }
        #endregion Key

        #region IBand Members
        /// <summary>
        /// The root has no owning collection and the fixed address "0". GetBandFromStringAddress
        /// maps the first address token to this control without parsing it.
        /// </summary>
        System.Collections.IList IBand.OwnerCollection { get { return null; } }
        string IBand.BandIndexAddress { get { return "0"; } }
        
        /// <summary>
        /// Gets the settings of the indicator shown during AJAX requests.
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter)),
        NotifyParentProperty(true),
        LocalizedCategory("LC_Behavior"),
        BandEditorBrowsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
        PersistenceMode(PersistenceMode.InnerProperty),
        LocalizedDescription("LD_WDG_P_AjaxIndicator")]        
        public AjaxIndicator AjaxIndicator
        {
            get
            {                
                // The indicator belongs to RunBot, and this property only exposes it.
                return RunBot.AjaxIndicator; 
            }            
        }

        /// <summary>
        /// Determines whether the AjaxIndicator has to be serialized. 
        /// </summary>
        /// <returns>True if the AjaxIndicator has to be serialized; otherwise false.</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected bool ShouldSerializeAjaxIndicator()
        {
            // Serialized only when the indicator has non-default settings.
            return !this.AjaxIndicator.IsEmpty;
        }

        /// <summary>
        /// Resets AjaxIndicator object.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void ResetAjaxIndicator()
        {            
            this.AjaxIndicator.Reset();
        }

        #endregion IBand Members
        #endregion Links
        #endregion Behaviors

        #region Common properties

        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object ValidationProperty
        {
            // The class-level ValidationProperty attribute points here, and the value is always
            // null.
            get { return null; }
        }

        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Infragistics.Web.UI.Framework.Data.DataBindingCollection DataBindings
        {
            // Data bindings are not supported, and the collection is always null.
            get { return null; }
        }

        #endregion

        #region Shadowed properties

        protected override void EnsureChildControls()
        {
            base.EnsureChildControls();
            // The root grid is created here if nothing has created it yet, so the control tree has
            // its ContainerGrid child.
            if (_gridView == null)
                CreateGridView();
        }

        protected override void EnsureDataBound()
        {
            // With binding required and a DataSource object set, this binds directly. Every other
            // case, including DataSourceID binding, falls back to the base implementation.
            if (RequiresDataBinding && this.DataSource != null )
            {
                DataBind();
            }
            else
            {
                base.EnsureDataBound();
            }
        }

        #endregion Shadowed Properties

        #region Group By Events

        /// <summary>
        /// Raised before the new group is added. This event can be cancelled.
        /// </summary>
        [LocalizedCategory("LC_Data"),
        LocalizedDescription("LD_WHDG_E_GroupedColumnsChanging")]
        public event GroupedColumnsChangingEventHandler GroupedColumnsChanging
        {
            add
            {
                this.Events.AddHandler(EventGroupedColumnsChanging, value);
            }
            remove
            {
                this.Events.RemoveHandler(EventGroupedColumnsChanging, value);
            }
        }

        private static readonly object EventGroupedColumnsChanging = new object();

        /// <summary>
        /// Raised when the GroupedColumnsChanging event is fired.
        /// </summary>
        protected internal virtual bool OnGroupedColumnsChanging(IBand band, GroupByChangeAction action, GroupedColumn[] effectedColumns)
        {
            // Without a target position the overload passes -1 as the new index.
            return this.OnGroupedColumnsChanging(band, action, effectedColumns, -1);
        }

        /// <summary>
        /// Raised when the GroupedColumnsChanging event is fired.
        /// </summary>
        protected internal virtual bool OnGroupedColumnsChanging(IBand band, GroupByChangeAction action, GroupedColumn[] effectedColumns, int newIndex)
        {
            // Returns the handler's Cancel value. With no handler attached, the change is not
            // cancelled.
            if (this.Events[EventGroupedColumnsChanging] != null)
            {
                GroupedColumnsChangingEventArgs e = new GroupedColumnsChangingEventArgs(band, action, effectedColumns, newIndex);
                ((GroupedColumnsChangingEventHandler)this.Events[EventGroupedColumnsChanging])(this, e);
                return e.Cancel;
            }
            return false;
        }

        [LocalizedCategory("LC_Data"),
        LocalizedDescription("LD_WHDG_E_GroupedColumnsChanged")]
        public event GroupedColumnsChangedEventHandler GroupedColumnsChanged
        {
            add
            {
                this.Events.AddHandler(EventGroupedColumnsChanged, value);
            }
            remove
            {
                this.Events.RemoveHandler(EventGroupedColumnsChanged, value);
            }
        }

        private static readonly object EventGroupedColumnsChanged = new object();

        /// <summary>
        /// Raised with this control as sender. The band and action go in the event arguments.
        /// </summary>
        protected internal virtual void OnGroupedColumnsChanged(IBand band, GroupByChangeAction action)
        {
            if (this.Events[EventGroupedColumnsChanged] != null)
            {
                GroupedColumnsChangedEventArgs e = new GroupedColumnsChangedEventArgs(band, action);
                ((GroupedColumnsChangedEventHandler)this.Events[EventGroupedColumnsChanged])(this, e);
            }

        }

        #endregion
        #region RowIslands Events

        [LocalizedCategory("LC_Data"),
        LocalizedDescription("LD_WHDG_E_RowIslandCreated")]
        public event RowIslandEventHandler RowIslandCreated
        {
            add
            {
                this.Events.AddHandler(EventRowIslandCreated, value);
            }
            remove
            {
                this.Events.RemoveHandler(EventRowIslandCreated, value);
            }
        }

        private static readonly object EventRowIslandCreated = new object();

        protected internal virtual void OnRowIslandCreated(RowIslandEventArgs e)
        {

            // Raised from CreateGridView for the root island, with this control as sender.
            if (this.Events[EventRowIslandCreated] != null)
            {
                ((RowIslandEventHandler)this.Events[EventRowIslandCreated])(this, e);
            }
        }

        [LocalizedCategory("LC_Data"),
        LocalizedDescription("LD_WHDG_E_RowIslandDataBinding")]
        public event RowIslandEventHandler RowIslandDataBinding
        {
            add
            {
                this.Events.AddHandler(EventRowIslandDataBinding, value);
            }
            remove
            {
                this.Events.RemoveHandler(EventRowIslandDataBinding, value);
            }
        }

        private static readonly object EventRowIslandDataBinding = new object();

        protected internal virtual void OnRowIslandDataBinding(RowIslandEventArgs e)
        {

            if (this.Events[EventRowIslandDataBinding] != null)
            {
                ((RowIslandEventHandler)this.Events[EventRowIslandDataBinding])(this, e);
            }
        }

        [LocalizedCategory("LC_Data"),
        LocalizedDescription("LD_WHDG_E_RowIslandDataBound")]
        public event RowIslandEventHandler RowIslandDataBound
        {
            add
            {
                this.Events.AddHandler(EventRowIslandDataBound, value);
            }
            remove
            {
                this.Events.RemoveHandler(EventRowIslandDataBound, value);
            }
        }

        private static readonly object EventRowIslandDataBound = new object();

        protected internal virtual void OnRowIslandDataBound(RowIslandEventArgs e)
        {

            if (this.Events[EventRowIslandDataBound] != null)
            {
                ((RowIslandEventHandler)this.Events[EventRowIslandDataBound])(this, e);
            }
        }

        [LocalizedCategory("LC_Data"),
        LocalizedDescription("LD_WHDG_E_RowIslandsPopulating")]
        public event ContainerRowCancelEventHandler RowIslandsPopulating
        {
            add
            {
                this.Events.AddHandler(EventRowIslandsPopulating, value);
            }
            remove
            {
                this.Events.RemoveHandler(EventRowIslandsPopulating, value);
            }
        }

        private static readonly object EventRowIslandsPopulating = new object();

        /// <summary>
        /// Returns Cancel as set by the handler, and false when no handler is attached.
        /// </summary>
        protected internal virtual bool OnEventRowIslandsPopulating(ContainerRowCancelEventArgs e)
        {

            if (this.Events[EventRowIslandsPopulating] != null)
            {
                ((ContainerRowCancelEventHandler)this.Events[EventRowIslandsPopulating])(this, e);
                return e.Cancel;
            }

            return false;
        }

        [LocalizedCategory("LC_Data"),
        LocalizedDescription("LD_WHDG_E_RowIslandsPopulated")]
        public event ContainerRowEventHandler RowIslandsPopulated
        {
            add
            {
                this.Events.AddHandler(EventRowIslandsPopulated, value);
            }
            remove
            {
                this.Events.RemoveHandler(EventRowIslandsPopulated, value);
            }
        }

        private static readonly object EventRowIslandsPopulated = new object();

        protected internal virtual void OnEventRowIslandsPopulated(ContainerRowEventArgs e)
        {

            if (this.Events[EventRowIslandsPopulated] != null)
            {
                ((ContainerRowEventHandler)this.Events[EventRowIslandsPopulated])(this, e);
            }
        }
        #endregion


        #region InitializeBand

        /// <summary>
        /// Raised when a new band is created and initialized.
        /// </summary>
        [LocalizedCategory("LC_Data"),
        LocalizedDescription("LD_WHDG_E_InitializeBand")]
        public event InitializeBandEventHandler InitializeBand
        {
            add
            {
                this.Events.AddHandler(EventInitializeBand, value);
            }
            remove
            {
                this.Events.RemoveHandler(EventInitializeBand, value);
            }
        }

        private static readonly object EventInitializeBand = new object();

        protected internal virtual void OnInitializeBand(BandEventArgs e)
        {

            // Raised from InitBand and from FillBand for new bands, with this control as sender
            // and the band in the arguments.
            if (this.Events[EventInitializeBand] != null)
            {
                ((InitializeBandEventHandler)this.Events[EventInitializeBand])(this, e);
            }
        }
        #endregion //InitializeBand

        #region InitializeRow

        [LocalizedCategory("LC_Data"),
        LocalizedDescription("LD_WHDG_E_InitializeRow")]
        public event InitializeRowEventHandler InitializeRow
        {
            add
            {
                this.Events.AddHandler(EventInitializeRow, value);
            }
            remove
            {
                this.Events.RemoveHandler(EventInitializeRow, value);
            }
        }

        private static readonly object EventInitializeRow = new object();

        /// <summary>
        /// The Handles check comes first because the stored delegate is cast and called directly.
        /// HandlesInitializeRow is also internal, so callers can skip building row arguments when
        /// no handler is attached.
        /// </summary>
        protected internal virtual void OnInitializeRow(RowEventArgs e)
        {
            if (HandlesInitializeRow)
                ((InitializeRowEventHandler)this.Events[EventInitializeRow])(this, e);
        }

        internal bool HandlesInitializeRow
        {
            get
            {
                return this.Events[EventInitializeRow] != null;
            }
        }
        #endregion //InitializeRow
        #endregion
        #region Global events

        #region ItemCommand

        /// <summary>
        /// Occurs when a control within a row fires a command.
        /// </summary>
        [LocalizedCategory("LC_Behavior"),
        LocalizedDescription("LD_WDG_E_ItemCommand")]
        public event ItemCommandEventHandler ItemCommand
        {
            add
            {
                this.Events.AddHandler(EventItemCommand, value);
            }
            remove
            {
                this.Events.RemoveHandler(EventItemCommand, value);
            }
        }

        private static readonly object EventItemCommand = new object();

        /// <summary>
        /// Returns the handler's Handled flag, and false when nothing is attached.
        /// </summary>
        protected internal virtual bool OnItemCommand(HandleCommandEventArgs e)
        {
            if (HandlesItemCommand)
            {
                ((ItemCommandEventHandler)this.Events[EventItemCommand])(this, e);
                return e.Handled;
            }
            return false;
        }

        internal bool HandlesItemCommand
        {
            get
            {
                return this.Events[EventItemCommand] != null; 
            }
        }
        #endregion //ItemCommand

        #region HeaderCheckBoxClicked

        /// <summary>
        /// Occurs when the select CheckBox in the header of a column is clicked. 
        /// </summary>
        [LocalizedCategory("LC_Behavior"),
        LocalizedDescription("LD_WDG_E_HeaderCheckBoxClicked")]
        public event HeaderCheckBoxClickedEventHandler HeaderCheckBoxClicked
        {
            add
            {
                this.Events.AddHandler(EventHeaderCheckBoxClicked, value);
            }
            remove
            {
                this.Events.RemoveHandler(EventHeaderCheckBoxClicked, value);
            }
        }

        private static readonly object EventHeaderCheckBoxClicked = new object();

        protected internal virtual void OnHeaderCheckBoxClicked(HeaderCheckBoxEventArgs e)
        {
            if (HandlesHeaderCheckBoxClicked)
                ((HeaderCheckBoxClickedEventHandler)this.Events[EventHeaderCheckBoxClicked])(this, e);
        }

        internal bool HandlesHeaderCheckBoxClicked
        {
            get
            {
                return this.Events[EventHeaderCheckBoxClicked] != null;
            }
        }
        #endregion //HeaderCheckBoxClicked
        #region WHDG ViewState Loaded Event 
        private bool HasBandViewStateLoadedHandled
        {
            get { return this.Events[EventBandViewStateLoaded] != null; }
        }
        
        /// <summary>
        /// Occurs when you can apply additional logic for Load ViewState operation.
        /// </summary>
        [LocalizedCategory("LC_Data"),
        LocalizedDescription("LD_WDG_E_BandViewStateLoaded")]        
        public event BandViewStateLoadedEventHandler BandViewStateLoaded
        {
            add { this.Events.AddHandler(EventBandViewStateLoaded, value); }
            remove { this.Events.RemoveHandler(EventBandViewStateLoaded, value); }
        }
        
        private static readonly object EventBandViewStateLoaded = new object();

        protected internal virtual void OnBandViewStateLoaded(IBand band)
        {
            // Arguments are built only when a handler is attached.
            if (this.HasBandViewStateLoadedHandled)
            {
                BandViewStateLoadedEventHandler h = (BandViewStateLoadedEventHandler)this.Events[EventBandViewStateLoaded];
                BandEventArgs args = new BandEventArgs(band);
                
                h(this, args);
            }
        }
        /// <summary>
        /// Raised for this control and then for each child band depth-first. LoadViewState calls it
        /// right after the bands' state is restored.
        /// </summary>
        private void RaiseBandViewStateLoaded(IBand band)
        {            
            OnBandViewStateLoaded(band);
            if (band.HasBands)
            {
                foreach (IBand cBand in band.Bands)
                {
                    RaiseBandViewStateLoaded(cBand);
                }
            }
        }
        #endregion

        #region WHDG server templates recreation 
        private bool HasRecreateBandTemplatesHandled
        {
            get { return this.Events[EventRecreateBandTemplates] != null; }
        }

        /// <summary>
        /// Occurs on postback when the server templates of a band can be recreated.
        /// </summary>
        [LocalizedCategory("LC_Data"),
        LocalizedDescription("LD_WDG_E_RecreateBandTemplates")]
        public event RecreateBandTemplatesEventHandler RecreateBandTemplates
        {
            add { this.Events.AddHandler(EventRecreateBandTemplates, value); }
            remove { this.Events.RemoveHandler(EventRecreateBandTemplates, value); }
        }

        private static readonly object EventRecreateBandTemplates = new object();

        protected internal virtual void OnRecreateBandTemplates(IBand band)
        {
            if (this.HasRecreateBandTemplatesHandled)
            {
                RecreateBandTemplatesEventHandler h = (RecreateBandTemplatesEventHandler)this.Events[EventRecreateBandTemplates];
                BandEventArgs args = new BandEventArgs(band);

                h(this, args);
            }
        }
        /// <summary>
        /// Same depth-first walk as RaiseBandViewStateLoaded, and called from OnLoad on postbacks.
        /// </summary>
        private void RaiseRecreateBandTemplates(IBand band)
        {
            OnRecreateBandTemplates(band);
            if (band.HasBands)
            {
                foreach (IBand cBand in band.Bands)
                {
                    RaiseRecreateBandTemplates(cBand);
                }
            }
        }
        #endregion

        #region ContainerGridDataBinding

        #pragma warning disable 0419
        /// <summary>
        /// [This feature is deprecated; please utilize InitializeBand instead]
        /// </summary>
        [LocalizedCategory("LC_Data"),
        LocalizedDescription("LD_WDG_E_ContainerGridDataBinding")]
        public event DataBindingEventHandler ContainerGridDataBinding
        {
            add
            {
                this.Events.AddHandler(EventContainerGridDataBinding, value);
            }
            remove
            {
                this.Events.RemoveHandler(EventContainerGridDataBinding, value);
            }
        }
        #pragma warning restore 0419

        private bool HasDataBindingHandled
        {
            get
            {
                return this.Events[EventContainerGridDataBinding] != null;
            }
        }

        private static readonly object EventContainerGridDataBinding = new object();

        protected internal virtual void OnContainerGridDataBinding(ContainerGrid grid, DataBindingEventArgs e)
        {
            if (HasDataBindingHandled)
            {
                DataBindingEventHandler h = (DataBindingEventHandler)this.Events[EventContainerGridDataBinding];
                // The sender is the binding ContainerGrid, not this control.
                h(grid, e);
            }
        }
        #endregion //ContainerGridDataBinding
        #endregion
        #region RowExpanded

        /// <summary>
        /// Occurs when a row has been expanded.
        /// </summary>
        [LocalizedCategory("LC_Data"),
        LocalizedDescription("LD_WHDG_E_RowExpanded")]
        public event ContainerRowEventHandler RowExpanded
        {
            add
            {
                this.Events.AddHandler(EventRowExpanded, value);
            }
            remove
            {
                this.Events.RemoveHandler(EventRowExpanded, value);
            }
        }

        private static readonly object EventRowExpanded = new object();

        protected internal virtual void OnEventRowExpanded(ContainerGridRecord row)
        {
            // The sender is the grid that owns the row, which for nested rows is a child island
            // rather than this control.
            if (this.Events[EventRowExpanded] != null)
            {
                ((ContainerRowEventHandler)this.Events[EventRowExpanded])(
                    row.OwnerControl,
                    new ContainerRowEventArgs(row));
            }
        }
        #endregion// RowExpanded
        #region RowCollapsed

        /// <summary>
        /// Occurs when a row has been collapsed.
        /// </summary>
        [LocalizedCategory("LC_Data"),
        LocalizedDescription("LD_WHDG_E_RowCollapsed")]
        public event ContainerRowEventHandler RowCollapsed
        {
            add
            {
                this.Events.AddHandler(EventRowCollapsed, value);
            }
            remove
            {
                this.Events.RemoveHandler(EventRowCollapsed, value);
            }
        }

        private static readonly object EventRowCollapsed = new object();

        protected internal virtual void OnEventRowCollapsed(ContainerGridRecord row)
        {
            if (this.Events[EventRowCollapsed] != null)
            {
                ((ContainerRowEventHandler)this.Events[EventRowCollapsed])(
                    row.OwnerControl,
                    new ContainerRowEventArgs(row));
            }
        }
        #endregion// RowCollapsed
        #region GroupRow

        /// <summary>
        /// Occurs when a grouped row is initialized.
        /// </summary>
        [LocalizedCategory("LC_Data"),
        LocalizedDescription("LD_WHDG_E_GroupedRowInitialized")]
        public event GroupedRowInitializedEventHandler GroupedRowInitialized
        {
            add
            {
                this.Events.AddHandler(EventGroupedRowInitialized, value);
            }
            remove
            {
                this.Events.RemoveHandler(EventGroupedRowInitialized, value);
            }
        }

        private static readonly object EventGroupedRowInitialized = new object();

        protected internal virtual void OnEventGroupedRowInitialized(ContainerGrid grid, GroupedRecord row)
        {
            // The grid given by the caller is passed as sender.
            if (this.Events[EventGroupedRowInitialized] != null)
            {
                ((GroupedRowInitializedEventHandler)this.Events[EventGroupedRowInitialized])(
                    grid,
                    new GroupedRowEventArgs(row));
            }
        }
        #endregion // GroupRow

        #region IPostBackDataHandler Members

        #region LoadPostData
        /// <summary>
        /// LoadPostData processes right away only when this counter equals the number of child
        /// controls. Otherwise it stores the key and collection in the two fields below for later
        /// use.
        /// </summary>
        internal int loadPostDataChildCounter = 0;
        internal string postDataKeyInternal;
        internal NameValueCollection postCollectionInternal;

        public bool LoadPostData(String postDataKey, NameValueCollection postCollection)
        {
            if (loadPostDataChildCounter == Controls.Count)
            {
                // RunBot's result is returned only on the immediate path. The deferred path
                // returns true.
                return RunBot.HandleLoadPostData(postDataKey, postCollection);
            }
            else
            {
                postDataKeyInternal = postDataKey;
                postCollectionInternal = postCollection;
            }
            return true;
        }
        #endregion

        #region RaisePostDataChangedEvent
        /// <summary>
        /// Same counter pattern for the change event, and _raisePostDataChangedProcessed makes the
        /// work run at most once per control instance.
        /// </summary>
        internal int raisePostDataChangedEventChildCounter = 0;
        internal bool _initialized;
        private GridHierarchicalBehaviorEvents _functionalEvents;
        private bool _raisePostDataChangedProcessed = false;

        void IPostBackDataHandler.RaisePostDataChangedEvent()
        {
            if (raisePostDataChangedEventChildCounter == Controls.Count &&
                !_raisePostDataChangedProcessed)
            {
                RaisePostDataChangedEvent();
                _raisePostDataChangedProcessed = true;
            }
        }
        #endregion

        #endregion
        #region ViewState


        protected override void TrackViewState()
        {
            // Only sub-objects that already exist start tracking here. Ones created later start
            // tracking in their lazy getters.
            base.TrackViewState();
            if (_columnsCollection != null)
                ((IStateManager)Columns).TrackViewState();
            if (HasBands)
                ((IStateManager)Bands).TrackViewState();
            if(BandHasBehaviors)
                ((IStateManager)Behaviors).TrackViewState();
            if(_groupingSettings!= null)
                ((IStateManager)GroupingSettings).TrackViewState();            
        }

        /// <summary>
        /// Load the view state when using OOB model
        /// </summary>
        /// <param name="savedState"></param>
        protected override void LoadViewState(object savedState)
        {
            // The slot order must match SaveViewState: 0 base, 1 columns, 2 behaviors, 3 bands, 4
            // root grid, 5 postback flags, 6 source flag. A null slot means the object was never
            // created, and it is skipped without being created.
            ArrayList states = (ArrayList)savedState;
            
            base.LoadViewState(states[0]);
            
            if ( states[1] != null )
                ((IStateManager)this.Columns).LoadViewState(states[1]);
            if (states[2] != null)
                ((IStateManager)this.Behaviors).LoadViewState(states[2]);
            // After the bands are restored, BandViewStateLoaded is raised for the whole band tree.
            if (states[3] != null)
            {
                ((IStateManager)this.Bands).LoadViewState(states[3]);
                RaiseBandViewStateLoaded(this);
            } if (states[4] != null)
                ((IStateManager)this.GridView).LoadViewState(states[4]);

            if (states[5] != null)
                ((IStateManager)this.AutoPostBackFlags).LoadViewState(states[5]);
            // The source flag falls back to false when the slot is empty. Afterwards the client
            // state for bands is loaded through the hierarchical RunBot.
            if (states[6] != null)
            {
                this.SourceIsDSOrWHDS = (bool)states[6];
            }
            else
            {
                this.SourceIsDSOrWHDS = false;
            }
            ((HierarchicalGridBot)this.RunBot).LoadClientStateForBands();                
        }

        
        /// <summary>
        /// Save the view state when using OOB model
        /// </summary>
        protected override object SaveViewState()
        {
            // Pass the orderedCollectionState flag down to the ViewState
            this.savingViewState = true;

            // Create the array list holding the states
            ArrayList states = new ArrayList();

            // Adding states to a collection
            states.Add(base.SaveViewState());
            // Each slot stays null when its object was never created, which keeps the array at a
            // fixed length of seven.
            states.Add(this._columnsCollection != null ? ((IStateManager)Columns).SaveViewState() : null);
            states.Add(this.BandHasBehaviors ? ((IStateManager)Behaviors).SaveViewState() : null);
            states.Add(HasBands ? ((IStateManager)Bands).SaveViewState() : null);
            states.Add(_gridView != null ? ((IStateManager)GridView).SaveViewState() : null);
            states.Add(_autoPostBackFlags != null ? ((IStateManager)AutoPostBackFlags).SaveViewState() : null);
            
            // The data source's exact runtime type decides the flag, so a class derived from
            // DataSet compares as false.
            Type dsType = GetDataSource() != null ? (GetDataSource() != null ? GetDataSource().GetType() : null) : null;
            bool sourceIsDSOrWHDS = dsType == typeof(System.Data.DataSet) || dsType == typeof(Infragistics.Web.UI.DataSourceControls.WebHierarchicalDataSource) ? true : false;
            
            // On a first request with data view state enabled, the freshly computed flag is saved.
            // On postbacks, or without data view state, the value restored by LoadViewState is
            // carried forward.
            if (this.EnableDataViewState && !this.Page.IsPostBack)
            {
                states.Add(sourceIsDSOrWHDS);
            }
            else
            {
                states.Add(this.SourceIsDSOrWHDS);
            }

            // Process is over
            
            this.savingViewState = false;

            // Return states
            return states;
        }
       
        /// <summary>
        /// Restored from slot 6 of the view state array and written back on every save.
        /// </summary>
        internal bool SourceIsDSOrWHDS { get; set; }
        #endregion

        #region IBand Members

        /// <summary>
        /// The root's band hooks do nothing. NotifyBandLoad and NotifyBandUnload still walk on to
        /// the child bands.
        /// </summary>
        void IBand.OnLoad() { }
        void IBand.OnUnLoad() { }

        private string _dataKeyFields = String.Empty;
        /// <summary>
        /// null means not yet resolved. The IBand getters trigger ResolveEnableEmptyRowIslands
        /// while either field is still null.
        /// </summary>
        private bool? _enableEmptyRowIslands = null;
        private bool? _enableChildlessRowsPopulation = null;
        #endregion

        #region ITemplateCollection Members

        /// <summary>
        /// A visual element that represent a collection of instances of a different Infragistics Web Template class.
        /// </summary>
        [PersistenceMode(PersistenceMode.InnerProperty),
        LocalizedDescription("LD_P_Templates"),
        Browsable(false)]
        public ControlCollection Templates
        {
            // Templates and the empty-rows and error templates all belong to the root grid.
            get { return GridView.Templates; }
        }

        /// <summary>
        /// Server event which encapsulate code which usually executes on client showing "no data" or initial empty row.
        /// </summary>
        [Browsable(false),
        PersistenceMode(PersistenceMode.InnerProperty)]
        public ITemplate EmptyRowsTemplate
        {
            get { return GridView.EmptyRowsTemplate; }
            set { GridView.EmptyRowsTemplate = value; }
        }

        /// <summary>
        /// TemplateContainer which encapsulate code which usually executes on client when unhandled exception occurs thus HDG will not fail in JS
        /// </summary>
        [Browsable(false),
        PersistenceMode(PersistenceMode.InnerProperty)]
        public ITemplate ErrorTemplate
        {
            get { return GridView.ErrorTemplate; }
            set { GridView.ErrorTemplate = value; }
        }

        #endregion

        #region Callback

        /// <summary>
        /// Generate hidden css classes for hidden columns in bands.
        /// </summary>
        protected virtual void GenerateHiddenCssClasses(IBand band)
        {
            // Walks every band. For each column whose HiddenInternal is not Default, it registers
            // a style and stores the returned class name. The style is "display:none;" when the
            // column is hidden and empty otherwise. By C# precedence the test passes on any
            // non-AJAX request, or on an AJAX callback when the column has no class yet. Each
            // column in the collection is cast to ControlDataField.
            foreach (ControlDataField c in band.Columns)
            {
                if (!AppSettings.IsAjaxPostBack || RunBot.IsCallback && String.IsNullOrEmpty(c.HiddenCssClass))
                {
                    if (c.HiddenInternal != DefaultableBoolean.Default)
                    {
                        c.HiddenCssClass = AppSettings.AppStylingManager.CssRegistry.Add(
                                                        String.Format("{0}",
                                                        c.HiddenInternal == DefaultableBoolean.True
                                                        ? "display:none;" : String.Empty),
                                                        null);
                    }
                }
            }
            foreach (IBand b in band.Bands)
            {
                GenerateHiddenCssClasses(b);
            }

        }
        /// <summary>
        /// Callback rendering
        /// </summary>
        protected override void CallbackRender(CallbackObject callbackObject)
        {
            /*Sets the correct scroll value for ssd on postback*/
            if (_gridView != null)
                GridView.RegisterScriptDescriptorsForChildGrids();
            // The return list order matters to the receiving side: base entries come first, then
            // client state, then the rendered HTML, then the serialized style block.
            base.CallbackRender(callbackObject);
            // clientState
            StringBuilder clientState = new StringBuilder();
            ((IClientState)this.RunBot).WriteClientState(clientState);
            callbackObject.ReturnList.Add(clientState.ToString());
            // generating grid HTML with bands...            
            StringWriter stringWriter = new StringWriter();
            HtmlTextWriter htmlWriter = new HtmlTextWriter(stringWriter);
            // The grid and its bands are rendered to a string and added to the return list.
            RunBot.HandleRenderContents(htmlWriter, Renderer);
            callbackObject.ReturnList.Add(stringWriter.ToString());

            // generating CSS for columns which (hiddenCssClass) has not been used in the HTML markup...
            GenerateHiddenCssClasses(this);

            // The style block is taken after GenerateHiddenCssClasses, so it includes the
            // hidden-column classes registered there.
            callbackObject.ReturnList.Add(
                BaseGrid.JavaScriptSerializer.Serialize(
                    AppSettings.AppStylingManager.CssRegistry.GetStyleBlock(Page, false))
            );
        }

        internal void ProcessCallBack(String type, Dictionary<String, Object> actionInfo)
        {
            // Only "moveCol" and "resizeCol" are handled. Any other type does nothing. A band that
            // is not found, or has no columns, is also skipped.
            if (type == "moveCol")
            {
                IBand band = GetBandFromStringAddress(actionInfo["bandAdr"] as String);

                if (band != null && band.Columns.Count > 0)
                {
                    Dictionary<String, Object> moveInfo = actionInfo["moveInfo"] as Dictionary<String, Object>;
                    ControlDataField sourceColumn = GridView.FindInternalColumn(band.Columns, (String)moveInfo["SourceColumn"]);
                    int targetIndex = (int)moveInfo["TargetIndex"];
                    int originalIndex = (int)moveInfo["OriginalIndex"];

                    // The arguments capture the original index before VisibleIndex changes, so
                    // handlers see where the column came from.
                    ColumnMovingEventArgs e = new ColumnMovingEventArgs(sourceColumn, originalIndex);
                    // Moving right lowers the target by one, because removing the source column
                    // shifts later positions left. For example, original 1 with target 4 gives
                    // VisibleIndex 3, while original 4 with target 1 gives 1.
                    if (targetIndex > originalIndex)
                        --targetIndex;

                    sourceColumn.VisibleIndex = targetIndex;
                    OnColumnMoved(band, e);
                }
            }
            else if (type == "resizeCol")
            {
                IBand band = GetBandFromStringAddress(actionInfo["bandAdr"] as String);
                if (band != null && band.Columns.Count > 0)
                {
                    Dictionary<String, Object> resizeInfo = actionInfo["resizeInfo"] as Dictionary<String, Object>;
                    GridField sourceColumn = (GridField)GridView.FindInternalColumn(band.Columns, (String)resizeInfo["SourceColumn"]);

                    // The new size becomes a pixel unit. For example, "150" gives 150px.
                    Unit newUnit = Unit.Pixel(Convert.ToInt32(actionInfo["newSize"]));

                    Object[] resizedColumns = (Object[])resizeInfo["ResizedColumns"];
                    GridField[] resizedFields = new GridField[resizedColumns.Length];
                    for (int i = 0; i < resizedColumns.Length; i++)
                    {
                        resizedFields[i] = (GridField)GridView.FindInternalColumn(band.Columns, (String)resizedColumns[i]);
                    }

                    Object[] originalWidths = (Object[])resizeInfo["OriginalWidths"];
                    Unit[] origUnits = new Unit[originalWidths.Length];
                    for (int i = 0; i < originalWidths.Length; i++)
                    {
                        // Original widths come as strings, for example "120px", and are parsed
                        // into units in the same order as the resized columns.
                        origUnits[i] = Unit.Parse((String)originalWidths[i]);
                    }
                    // The event arguments are built before any width changes, so they carry the
                    // original widths next to the affected columns.
                    ColumnResizingEventArgs e = new ColumnResizingEventArgs(sourceColumn, resizedFields, origUnits);
                    for (int i = 0; i < resizedFields.Length; i++)
                    {
                        // A key that did not resolve to a column leaves a null entry, which is
                        // skipped. Every resolved column gets the same new width.
                        if (resizedFields[i] != null)
                        {
                            resizedFields[i].Width = newUnit;
                        }

                    }
                    OnColumnResized(band, e);
                }
            }
        }


        /// <summary>
        /// Splits the address on '_'. The first token is taken to mean this control, and each later
        /// token indexes into the current band's Bands. For example, "0_2_1" gives this control,
        /// then its band 2, then that band's band 1. An empty string gives one token and returns
        /// this control.
        /// </summary>
        private IBand GetBandFromStringAddress(string bandAdr)
        {
            String[] addressTokens = bandAdr.Split(new Char[] {'_'});
            IBand band = null;

            for (int i = 0; i < addressTokens.Length; i++)
            {
                if (i == 0)
                {
                    band = (IBand)this;
                }
                else
                {
                    band = band.Bands[Int32.Parse(addressTokens[i])];
                }
            }
            return band;
        }

        /// <summary>
        /// Allows the callback manager to serialize the collections and its parent properties when needed in a callback.
        /// </summary>
        protected internal override bool IsOptimizeCollectionsStateSupported
        {
            get
            {
                // Always true, so the callback manager may serialize collections and their parent
                // properties during callbacks.
                return true;
            }
        }
        #endregion

        #region Public methods

        /// <summary>
        /// Expand All children 
        /// </summary>
        public void ExpandAll()
        {
            // Only the root grid's top-level rows are visited, and each is cast to
            // ContainerGridRecord. How far down the expansion goes depends on ExpandChildren.
            foreach (ContainerGridRecord r in GridView.Rows)
            {
                r.ExpandChildren();             
            }
        }

        /// <summary>
        /// Collapse All children
        /// </summary>
        public void CollapseAll()
        {
            // Mirrors ExpandAll, calling CollapseChildren on each top-level root row.
            foreach (ContainerGridRecord r in GridView.Rows)
            {
                r.CollapseChildren();
            }
        }

        #endregion
    }

}
