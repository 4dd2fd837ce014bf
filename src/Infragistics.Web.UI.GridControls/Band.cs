using System;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.ComponentModel;
using System.Drawing.Design;
using EnvDTE;
using Infragistics.Web.UI.Framework;
using System.Collections;
using Infragistics.Web.UI.Design;

using Infragistics.Web.UI.TabControls;

namespace Infragistics.Web.UI.GridControls
{
	/// <summary>
	///  The Band class represents a band of the data grid.
	/// </summary>
	/// <remarks>
	///  Use the <see cref="Band"/> class (or the tag for this class) when you want to have an <see cref="Infragistics.Web.UI.GridControls.WebHierarchicalDataGrid"/> control initialization .
	/// </remarks>
	/// <example>
	/// The following code sample illustrates how to use 
	/// the <see cref="Infragistics.Web.UI.GridControls.BandCollection"/> collection:
	/// 
	/// <code language="USSourceCode">
	///     Dim band As New Band()
	///     band.Key = "Band_0"
	///     band.DataKeyFields = "ProductID"
	///             
	///     WebHierarchicalDataGrid1.Bands.Add(band)
	///     WebHierarchicalDataGrid1.DataKeyFields = "ProductNameID"
	///     WebHierarchicalDataGrid1.DataSource = CreateDataSource()
	///     WebHierarchicalDataGrid1.DataBind()
	/// </code>
	/// </example>
    public class Band : ObjectBase, IBand, ICollectionObject
    {
		#region Members

		/// <summary>
		/// These objects serve only as identity keys into BehaviorEvents. Each event's add and
		/// remove must use the same key, and no two events may share one.
		/// </summary>
		internal static readonly object EventColumnMovedID = new object();
		internal static readonly object EventColumnResizedID = new object();
		internal static readonly object EventRowUpdatingID = new object();
		internal static readonly object EventRowUpdatedID = new object();
		internal static readonly object EventRowDeletingID = new object();
		internal static readonly object EventRowDeletedID = new object();
		internal static readonly object EventRowAddingID = new object();
		internal static readonly object EventRowAddedID = new object();
		internal static readonly object EventCalculateCustomSummaryID = new object();    
		internal static readonly object EventCalculateSummaryID        = new object();      
		internal static readonly object EventSummaryCalculatedID       = new object();      
		internal static readonly object EventDataFilteringID           = new object();
		internal static readonly object EventDataFilteredID            = new object();
		internal static readonly object EventPopulateUniqueFilterValuesID = new object();        
		internal static readonly object EventPageChangedID = new object();
		
		internal static readonly object EventColumnSortedID = new object();
		

		/// <summary>
		/// A string containing the key value of a column, that must be unique to
		/// allow the setting of the object properties using the identifier of this key.
		/// </summary>
		private const string KEY_KEY = "B0";

		/// <summary>
		/// These strings are the storage keys for the band's values and must stay unique within the
		/// band. Renaming one orphans any state already saved under the old key.
		/// </summary>
		private const string ALT_ITEM_CSS_KEY = "B1";
		private const string FOOTER_CAPTION_CSS_KEY         = "B2";
		private const string HEADER_CAPTION_CSS_KEY         = "B3";		
		private const string ITEM_CSS_KEY                   = "B4";
		private const string CELL_SPACING_KEY = "B5";
		private const string SHOW_FOOTER_KEY = "B6";
		private const string SHOW_HEADER_KEY = "B7";
		private const string DATA_MEMBER_KEY = "B8";
		private const string EXPANDABLE_AREA_CSS_KEY = "B9";

		private const string WIDTH_KEY = "B10";

		private const string EXPANSION_COLUMN_CSS_KEY = "B11";

		/// <summary>
		/// A string containing the key value of a default column width, that must be unique to
		/// allow the setting of the object properties using the identifier of this key.
		/// </summary>
		private const string DEFAULT_COLUMN_WIDTH_KEY 		= "B12";

		/// <summary>
		/// A string containing the key value of a DataKeyFields, that must be unique to
		/// allow the setting of the object properties using the identifier of this key.
		/// </summary>
		private const string DATA_KEY_FIELDS_KEY 			= "B13";
		

		/// <summary>
		/// A string containing the key value of the Height, that must be unique to
		/// allow the setting of the height using the identifier of this key.
		/// </summary>
		private const string HEIGHT_KEY = "B14";

		/// <summary>
		/// A string containing the key value of a AutoGenerateColumns, that must be unique to
		/// allow the setting of the object properties using the identifier of this key.
		/// </summary>
		private const string AUTOGENERATECOLUMNS_KEY = "B15";

		private BandCollection					_ownerCollection	= null;
		private BandCollection					_bands	= null;
		private BandBehaviors					_behaviors = null;
		private GridFieldCollection				_columnsCollection	= null;
		private WebHierarchicalDataGrid			_owner	= null;
		private GridBehaviorsImageButton		_expandButton	= null;
		private GridBehaviorsImageButton		_collapseButton	= null;
		private System.Nullable<bool>		    _enableEmptyRowIslands = null;
		private System.Nullable<bool>		    _enableChildlessRowsPopulation = null;

        private bool							_isSelfReference = false;
		private GroupingSettings				_groupingSettings = null;

		/// <summary>
		/// Holds the PostBack options.  This is created on demand by the <see cref="Band.AutoPostBackFlags"/> 
		/// property.
		/// </summary>
		private DataGridAutoPostBackFlags _autoPostBackFlags = null;

		/// <summary>
		/// Created on first use by BehaviorEvents, so bands with no handlers do not allocate a
		/// list.
		/// </summary>
		private System.ComponentModel.EventHandlerList					_events = null;

		private GridBehaviorEvents.RegisterScriptsHandler _registerScripts = null;

		#endregion // Members

		#region Events

		#region BehaviorEvents


		/// <summary>
		/// Fired when a column finishes moving.
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_WDG_E_ColumnMoved")]		
		[GridBehavior(typeof(Infragistics.Web.UI.GridControls.ColumnMoving))]
		[DisplayName("ColumnMoving.ColumnMoved")]
		public event ColumnMovedEventHandler ColumnMoved
		{
			add
			{
				this.BehaviorEvents.AddHandler(EventColumnMovedID, value);
			}
			remove
			{
				this.BehaviorEvents.RemoveHandler(EventColumnMovedID, value);
			}
		}
		/// <summary>
		/// Fired when a column's event has been resized.
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_WDG_E_ColumnResized")]		
		[GridBehavior(typeof(Infragistics.Web.UI.GridControls.ColumnResizing))]
		[DisplayName("ColumnResizing.ColumnResized")]
		public event ColumnResizedEventHandler ColumnResized
		{
			add
			{
				this.BehaviorEvents.AddHandler(EventColumnResizedID, value);
			}
			remove
			{
				this.BehaviorEvents.RemoveHandler(EventColumnResizedID, value);
			}
		}
		/// <summary>
		///  Fires when updating all rows in the grid to the data source.
		/// </summary>
		/// <remarks>
		///    <para style="padding-bottom: 0px; margin-bottom: 0px"><img src="~/images/EditorNote.gif"/>
		///         <p style="padding-bottom: 0px; margin-bottom: 0px">
		///    The <see cref="RowUpdating"/> event fires when the <b>Update</b> method of the
		///    grid is called programmit 
		///    <see cref="Infragistics.Web.UI.GridControls.WebHierarchicalDataGrid.Behaviors.Update()">
		///    grid.Behaviors.Update</see>).</p>
		///    <p style="padding-bottom: 0px; margin-bottom: 0px">
		///    This event does not fire when new rows are added or rows are deleted.
		///    </p>
		/// </remarks>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_WDG_Updating_E_RowUpdating")]
		[GridBehavior(typeof(Infragistics.Web.UI.GridControls.EditingCore))]
		[DisplayName("EditingCore.RowUpdating")]
		public event RowUpdatingHandler RowUpdating
		{
			add
			{
				this.BehaviorEvents.AddHandler(EventRowUpdatingID, value);
			}
			remove
			{
				this.BehaviorEvents.RemoveHandler(EventRowUpdatingID, value);
			}
		}
		/// <summary>
		///  Fires after updating all rows to the data source.
		/// </summary>
		/// <remarks>
		///    <para style="padding-bottom: 0px; margin-bottom: 0px"><img src="~/images/EditorNote.gif"/>
		///         <p style="padding-bottom: 0px; margin-bottom: 0px">
		///    The <see cref="RowUpdated"/> event fires when the <b>Update</b> method of the
		///    grid is called programmatically
		///    <see cref="Infragistics.Web.UI.GridControls.WebHierarchicalDataGrid.Behaviors.Update()">
		///    grid.Behaviors.Update</see>).</p>
		///    <p style="padding-bottom: 0px; margin-bottom: 0px">
		///    This event does not fire when new rows are added or rows deleted.
		///    </p>
		/// </remarks>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_WDG_Updating_E_RowUpdated")]
		[GridBehavior(typeof(Infragistics.Web.UI.GridControls.EditingCore))]
		[DisplayName("EditingCore.RowUpdated")]
		public event RowUpdatedHandler RowUpdated
		{
			add
			{
				this.BehaviorEvents.AddHandler(EventRowUpdatedID, value);
			}
			remove
			{
				this.BehaviorEvents.RemoveHandler(EventRowUpdatedID, value);
			}
		}
		/// <summary>
		/// Fires before deleting selected rows from the grid
		/// </summary>
		/// <remarks>
		///    <para style="padding-bottom: 0px; margin-bottom: 0px"><img src="~/images/EditorNote.gif"/>
		///         <p style="padding-bottom: 0px; margin-bottom: 0px">
		///    The <see cref="RowsDeleting"/> event fires when selected rows are deleted programmatically
		///    <see cref="Infragistics.Web.UI.GridControls.WebHierarchicalDataGrid.Behaviors.DeleteSelectedRows()">
		///    grid.Behaviors.DeleteSelectedRows</see>).</p>
		///    <p style="padding-bottom: 0px; margin-bottom: 0px">
		///    This event does not fire when new rows are added or changed.
		///    </p>
		/// </remarks>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_WDG_Deleting_E_RowDeleting")]
		[GridBehavior(typeof(Infragistics.Web.UI.GridControls.EditingCore))]
		[DisplayName("EditingCore.RowsDeleting")]
		public event RowDeletingHandler RowsDeleting
		{
			add
			{
				this.BehaviorEvents.AddHandler(EventRowDeletingID, value);
			}
			remove
			{
				this.BehaviorEvents.RemoveHandler(EventRowDeletingID, value);
			}
		}
		/// <summary>
		/// Fires after deleting selected rows from the grid
		/// </summary>
		/// <remarks>
		///    <para style="padding-bottom: 0px; margin-bottom: 0px"><img src="~/images/EditorNote.gif"/>
		///         <p style="padding-bottom: 0px; margin-bottom: 0px">
		///    The <see cref="RowDeleted"/> event fires when selected rows are deleted programmatically
		///    <see cref="Infragistics.Web.UI.GridControls.WebHierarchicalDataGrid.Behaviors.DeleteSelectedRows()">
		///    grid.Behaviors.DeleteSelectedRows</see>).</p>
		///    <p style="padding-bottom: 0px; margin-bottom: 0px">
		///    This event does not fire when new rows are added or changed.
		///    </p>
		/// </remarks>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_WDG_Deleting_E_RowDeleted")]
		[GridBehavior(typeof(Infragistics.Web.UI.GridControls.EditingCore))]
		[DisplayName("EditingCore.RowDeleted")]
		public event RowDeletedHandler RowDeleted
		{
			add
			{
				this.BehaviorEvents.AddHandler(EventRowDeletedID, value);
			}
			remove
			{
				this.BehaviorEvents.RemoveHandler(EventRowDeletedID, value);
			}
		}
		/// <summary>
		/// Is fired programmatically before adding a row to the grid.
		/// </summary>
		/// <remarks>
		///    <para style="padding-bottom: 0px; margin-bottom: 0px"><img src="~/images/EditorNote.gif"/>
		///         <p style="padding-bottom: 0px; margin-bottom: 0px">
		///    The <see cref="RowAdding"/> event fires when <see cref="GridRecord">records</see> are added programmetically
		///    using the <b>AddNew</b> method of a <see cref="GridRecordCollection">collection</see>
		///    (such as <see cref="Infragistics.Web.UI.GridControls.WebHierarchicalDataGrid.Behaviors.Records">grid.Behaviors.Records</see>).</p>
		///    <para style="padding-bottom: 0px; margin-bottom: 0px">
		///    This event does not fire when new rows are changed or deleted. </para>
		/// </remarks>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_WDG_AddNewRow_E_RowAdding")]
		[GridBehavior(typeof(Infragistics.Web.UI.GridControls.EditingCore))]
		[DisplayName("EditingCore.RowAdding")]
		public event RowAddingHandler RowAdding
		{
			add
			{
				this.BehaviorEvents.AddHandler(EventRowAddingID, value);
			}
			remove
			{
				this.BehaviorEvents.RemoveHandler(EventRowAddingID, value);
			}
		}
		/// <summary>
		/// Is fired programmatically when a row is added to the to the grid
		/// </summary>
		/// <remarks>
		///    <para style="padding-bottom: 0px; margin-bottom: 0px"><img src="~/images/EditorNote.gif"/>
		///         <p style="padding-bottom: 0px; margin-bottom: 0px">
		///    The <see cref="RowAdded"/> event fires when <see cref="GridRecord">records</see> are added programmetically
		///    using the <b>AddNew</b> method of a <see cref="GridRecordCollection">collection</see>
		///    (such as <see cref="Infragistics.Web.UI.GridControls.WebHierarchicalDataGrid.Behaviors.Records">grid.Behaviors.Records</see>).</p>
		///    <para style="padding-bottom: 0px; margin-bottom: 0px">
		///    This event does not fire when new rows are changed or deleted. </para>
		/// </remarks>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_WDG_AddNewRow_E_RowAdded")]
		[GridBehavior(typeof(Infragistics.Web.UI.GridControls.EditingCore))]
		[DisplayName("EditingCore.RowAdded")]
		public event RowAddedHandler RowAdded
		{
			add
			{
				this.BehaviorEvents.AddHandler(EventRowAddedID, value);
			}
			remove
			{
				this.BehaviorEvents.RemoveHandler(EventRowAddedID, value);
			}
		}
		/// <summary>
		/// Descendantclasses can use this method to handle the 'calculate custom summary' event 
		/// thrown by the <see cref="Infragistics.Web.UI.GridControls.WebDataGrid"/> <see cref="Infragistics.Web.UI.GridControls.Band"/>.
		/// </summary>
		/// <remarks>
        /// <p>Use the <see cref="Infragistics.Web.UI.GridControls.SummaryRow.CalculateCustomSummary"/> property to specify a handler
		/// for the CalculateCustomSummary event.  The arguments passed the handler are <see cref="Infragistics.Web.UI.GridControls.CalculateCustomSummaryEventArgs"/>.</p>
		/// <p>Use the <see cref="Infragistics.Web.UI.GridControls.CalculateCustomSummaryEventArgs"/> to evaluate the aggregate function and summary field being processed.  
        /// Set the <see cref="CalculateCustomSummaryEventArgs.CustomSummaryValue"/> to this value.</p>
        /// <p>The CalculateCustomSummary event only fires once if there is more than one summary function defined.  
        /// To add multiple summary functions, cancel the event using the <see cref="CalculateCustomSummaryEventArgs.Cancel"/> event, 
        /// evaluate the current function and field through the associated properties of the event arguments, and 
        /// add <see cref="Infragistics.Web.UI.GridControls.SummaryOperand"/> objects to the <see cref="Infragistics.Web.UI.GridControls.Band.Summaries"/> 
        /// collection to set additional summary functions.</p>
        /// <p>When the event cancels the calculation with the Cancel property, the summary value is set to null and the SummaryCalculated event still fires.  
        /// When the event is cancelled, all other SummaryCalculated permutations are called.</p>
		/// </remarks>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_E_CalculateCustomSummary")]
		[GridBehavior(typeof(SummaryRow))]
		[DisplayName("SummaryRow.CalculateCustomSummary")]
		public event CalculateCustomSummaryHandler CalculateCustomSummary
		{
			add
			{
				// CalculateSummary uses the same handler type but a separate key, so the two
				// events keep separate handler lists.
				this.BehaviorEvents.AddHandler(EventCalculateCustomSummaryID, value);
			}
			remove
			{
				this.BehaviorEvents.RemoveHandler(EventCalculateCustomSummaryID, value);
			}        
		}
		/// <summary>
		/// Override this method to handle the 'calculate summary' event thrown by the 'WebDataGrid'.
		/// </summary>
		/// <remarks>
        /// <p>Use the <see cref="SummaryRow.CalculateSummary"/> property to specify a handler
		/// for the CalculateSummary event.  The arguments passed the handler are <see cref="CalculateCustomSummaryEventArgs"/>.</p>
        /// <p>Use the <see cref="CalculateCustomSummaryEventArgs"/> to evaluate the aggregate function and summary field being processed.  
        /// Set the <see cref="CalculateCustomSummaryEventArgs.CustomSummaryValue"/> to this value.</p>
        /// <p>The CalculateCustomSummary event only fires once if there is more than one summary function defined.  
        /// To add multiple summary functions, cancel the event using the <see cref="CalculateCustomSummaryEventArgs.Cancel"/> event, 
        /// evaluate the current function and field through the associated properties of the event arguments, and 
        /// add <see cref="SummaryOperand"/> objects to the <see cref="Band.Summaries"/> 
        /// collection to set additional summary functions.</p>
        /// <p>When the event cancels the calculation with the Cancel property, the summary value is set to null and the SummaryCalculated event still fires.  
        /// When the event is cancelled, all other SummaryCalculated permutations are called.</p>
		/// </remarks>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_E_CalculateSummary")]
		[GridBehavior(typeof(SummaryRow))]
		[DisplayName("SummaryRow.CalculateSummary")]
		public event CalculateCustomSummaryHandler CalculateSummary
		{
			add
			{
				this.BehaviorEvents.AddHandler(EventCalculateSummaryID, value);
			}
			remove
			{
				this.BehaviorEvents.RemoveHandler(EventCalculateSummaryID, value);
			}        
		}
		/// <summary>
		/// Descendantclasses can use this method to handle the 'summary calculated' event thrown by the 'WebDataGrid'.
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_E_SummaryCalculated")]
		[GridBehavior(typeof(SummaryRow))]
		[DisplayName("SummaryRow.SummaryCalculated")]
		public event SummaryCalculatedHandler SummaryCalculated
		{
			add
			{
				this.BehaviorEvents.AddHandler(EventSummaryCalculatedID, value);
			}
			remove
			{
				this.BehaviorEvents.RemoveHandler(EventSummaryCalculatedID, value);
			}        
		}
		/// <summary>
		/// Occurs when specifying settings for data filtering or paging.
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_E_DataFiltering")]
		[GridBehavior(typeof(Filtering))]
		[DisplayName("Filtering.DataFiltering")]
		public event DataFilteringHandler DataFiltering
		{
			add
			{
				this.BehaviorEvents.AddHandler(EventDataFilteringID, value);
			}
			remove
			{
				this.BehaviorEvents.RemoveHandler(EventDataFilteringID, value);
			}            
		}
		/// <summary>
		/// Occurs after data filtering and paging.
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_E_DataFiltered")]
		[GridBehavior(typeof(Filtering))]
		[DisplayName("Filtering.DataFiltered")]
		public event DataFilteredHandler DataFiltered
		{
			add
			{
				this.BehaviorEvents.AddHandler(EventDataFilteredID, value);
			}
			remove
			{
				this.BehaviorEvents.RemoveHandler(EventDataFilteredID, value);
			}
		}
		/// <summary>
		/// Occurs when the filtering row is created ands its child elements are initiailizing.
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_E_PopulateUniqueFilterValues")]
		[GridBehavior(typeof(Filtering))]
		[DisplayName("Filtering.PopulateUniqueFilterValues")]
		public event PopulateUniqueFilterValuesHandler PopulateUniqueFilterValues
		{
			add
			{
				this.BehaviorEvents.AddHandler(EventPopulateUniqueFilterValuesID, value);
			}
			remove
			{
				this.BehaviorEvents.RemoveHandler(EventPopulateUniqueFilterValuesID, value);
			}            
		}
		/// <summary>
		/// Occurs when the user pages to data not contained in the rendered page.
		/// </summary>
		/// <remarks>
		///    <para style="padding-bottom: 0px; margin-bottom: 0px"><img src="~/images/EditorNote.gif"/>
		///         <p style="padding-bottom: 0px; margin-bottom: 0px">
		///    The <see cref="PageIndexChanged"/> event fires when the PageIndexChanged gets changed (using scroll bar or programmtically
		///    <see cref="Infragistics.Web.UI.GridControls.WebHierarchicalDataGrid.Behaviors.Update()">
		///    grid.Behaviors.PageIndex</see>).</p>
		/// </remarks>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_WDG_E_PageIndexChanged")]
		[GridBehavior(typeof(Paging))]
		[DisplayName("Paging.PageIndexChanged")]
		public event PageIndexChangedHandler PageIndexChanged
		{
			add
			{
				this.BehaviorEvents.AddHandler(EventPageChangedID, value);
			}
			remove
			{
				this.BehaviorEvents.RemoveHandler(EventPageChangedID, value);
			}
		}
		/// <summary>
		/// Fires after sorting is completed.
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_WDG_E_ColumnSorted")]
		[GridBehavior(typeof(Sorting))]
		[DisplayName("Sorting.ColumnSorted")]
		public event ColumnSortedHandler ColumnSorted
		{
			add
			{
				this.BehaviorEvents.AddHandler(EventColumnSortedID, value);
			}
			remove
			{
				this.BehaviorEvents.RemoveHandler(EventColumnSortedID, value);
			}
		}

		#endregion //BehaviorEvents


		#endregion

		#region IBand Members

		internal WebHierarchicalDataGrid Owner 
		{ 
			get
			{
				return this.OwnerInternal;
			}
		}

		private WebHierarchicalDataGrid OwnerInternal
        {
			get
			{
				// Resolves the grid lazily from the owning collection and caches it. If
				// ControlMain is not a WebHierarchicalDataGrid, the result stays null and is
				// looked up again on the next call.
				if (this._owner == null && this._ownerCollection != null)
				{
					this._owner = this._ownerCollection.ControlMain as WebHierarchicalDataGrid; 
				}
				return _owner; 
			}
			set 
			{
				// Propagation runs only on the first assignment of a non-null owner. Later changes
				// to another grid, or to null, only replace the field.
				bool setBandCollection = false; 

				// When a band is allocatted outside the context of a collection.  We need to 
				// insure that object changes are reflected onto the grid because some child 
				// collections hold a reference to their root owner.  If the band collection 
				// hasn't been initialized yet, we can simply set the property below, otherwise 
				// we need to go through the InitializeReferences method.
				if (this._owner == null && value != null)
				{
					setBandCollection = true;
				}

				this._owner = value; 

				// Child bands created before the owner was known get the grid as their
				// ControlMain. Buttons built against a placeholder RunBot are rebuilt against the
				// grid.
				if (setBandCollection)
				{
					if (this._bands != null)
					{
						if (this.Bands.ControlMain == null)
						{
							this.Bands.ControlMain = this.Owner; 
						}
					}

					this.ReInitializeBehaviorButtons();
				}
			} 
		}

		/// <summary>
		/// Rebuilds only the buttons already created; buttons not yet created pick up the owner
		/// when first read. Reading GroupingSettings here creates the settings object if it does
		/// not exist yet.
		/// </summary>
		internal void ReInitializeBehaviorButtons()
		{
			if (null != this._expandButton)
			{
				this.InitializeExpandButton();
			}
			if (null != this._collapseButton)
			{
				this.InitializeCollapseButton();
			}
				

			if (this.GroupingSettings.HasRemoveButton)
			{
				this.GroupingSettings.InitializeRemoveButton();
			}
		}
		#endregion // Members

		#region Public Properties

		#region Key 

		/// <summary>
		/// Gets or sets a string containing the key value of a object, that must be unique to
		/// allow the setting of the object properties using the identifier of this key.
		/// </summary>
		/// <remarks>
		/// Every objects in our framework should have a different key, the key is only used when setting
		/// the properties of the object, in the constructor or using the getter/setter.
		/// </remarks>
		[LocalizedDescription("LD_WHDG_P_Key")]
		[DefaultValue("")]
		[LocalizedCategory("LC_Data")]
        public string Key
		{
			get	{ return GetValue<string>(KEY_KEY, string.Empty); }
			set	{ this.SetValue(KEY_KEY, value); }
		}

		#endregion

		#region DataMember

		/// <summary>
		/// Gets or sets the name of the list or table in the data source for which the data-bound control is displaying data.
		/// </summary>
		/// <value>The name of the table within the data source for which the data-bound control displays data. The default is an empty string.</value>
		/// <remarks>
		/// The <see cref="DataMember"/> property is provided to use with data source controls, such as <see cref="System.Web.UI.WebControls.ObjectDataSource"/>, that contain more than one list or table in the data source. The <see cref="DataMember"/> property points to the exact list within the data source that you want the data-bound control to display. Although the <see cref="DataMember"/> property is a string property, you cannot set it to an arbitrary string containing a table name. Rather, you must set it to one of the valid values returned by the data source view's <see href="https://docs.microsoft.com/en-us/dotnet/api/system.web.ui.datasourceview.gettablenames">GetTableNames Method</see>.
		/// </remarks>
		[LocalizedCategory("LC_Data")]
		[DefaultValue("")]
		[LocalizedDescription("LD_HDBCM_P_DataMember")]
		public string DataMember
		{
			get	
			{ 
				return this.GetValue(DATA_MEMBER_KEY, string.Empty);
			}
			set	
			{ 
				this.SetValue(DATA_MEMBER_KEY, value);
			}
		}

		#endregion

		#region DataKeyFields

		/// <summary>
		/// Gets or sets the name of the key field(s) in the underlying data grid control.text of the DataMember property. 
		/// </summary>
		/// <remarks>
		///    <para style="padding-bottom: 0px; margin-bottom: 0px">
		///    For data-bound grid controls, the System.Web.UI.WebControls.BaseDataList.DataKeyField property contains a string that identifies the name of the key field in the 
		///    underlying data source. This must be set to a unique identifier for the items displayed in the grid.
		///    </para>
		///    <para style="padding-bottom: 0px; margin-bottom: 0px">
		///    Immediate update editing requires that a data-grid control's DataKeyField property be set in order to specify the key field for the underlying data code.
		///    </para>
		///    <p style="padding-bottom: 0px; margin-bottom: 0px"><img src="~/images/EditorNote.gif"/>
		///    You set the 'WebHierarchicalDataGrid.DataKeyFields' property to a comma delimited list of key fields in the data source to build a key.  
		///    Use the key to retrieve objects from the grid such as rows or cells. 
		///    Similarly to the way you build a primary key from a table, you have to build a key from a set of key fields.
		///    </p>
		///    <p>
		///    If you do not set the 'WebHierarchicalDataGrid.DataKeyField', then by default, the grid build a key using all data keys in the grid.
		///    </p>
		/// </remarks>
		/// <example>
		///    <code language="Visual Basic">
		///    Sub LoadPage(Sender as Object, e as EventArgs)
		///      WebHierarchicalDataGrid1.DataKeyFields = "OrderID, ProductID"
		///    End Sub
		///    </code>
		/// </example>
		/// <example>
		///    <code language="C#">
		///    void LoadPage(Object Source, EventArgs e) 
		///    {
		///      WebHierarchicalDataGrid1.DataKeyFields = "OrderID, ProductID";
		///    }
		///    </code>
		/// </example>
		[LocalizedCategory("LC_Data")]
		[DefaultValue("")]
		[LocalizedDescription("LD_WDG_P_DataKeyFields")]
		[Editor("Infragistics.Web.UI.Design.BandSchemaDropDownUITypeEditor,Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		public virtual string DataKeyFields
		{
			get { return this.GetValue(DATA_KEY_FIELDS_KEY, string.Empty); }
			set	{ this.SetValue(DATA_KEY_FIELDS_KEY, value); }
		}

		#endregion

		#region IsSelfReference

		/// <summary>
		///  Gets or sets the value to indicate whether the band is a self reference band.
		/// </summary>
		/// <remarks>
		/// If you wish to populate the grid in hierarchical manner using collection of items of a single type, 
		/// then you should use this property.
		/// 
		/// When <see cref="WebHierarchicalDataGrid.DataMember">DataMember</see> property of the band is empty, the grid checks the type of the items 
		/// in the <see cref="WebHierarchicalDataGrid.DataSource">DataSource</see> assigned to it. If the grid finds a band with 
		/// <see cref="IsSelfReference">IsSelfReference</see> property set to True, then it populates the grid in a hierarchical manner. 
		/// </remarks>
		[LocalizedCategory("LC_Data")]
		[DefaultValue(false)]
		[LocalizedDescription("LD_WHDG_P_IsSelfReference")]
		public virtual bool IsSelfReference
		{
			get	{ return this._isSelfReference; }
			set	{ this._isSelfReference = value; }
		}

		#endregion

		#region AutoGenerateColumns

		/// <summary>
		///  Gets or sets a value that indicates whether columns are automatically generated for each field in the data source.
		/// </summary>
		/// <value>
		/// Default value is True. Set it to true to automatically generate columns for each field in the data source.
		/// </value>
		[LocalizedCategory("LC_Data")]
		[DefaultValue(true)]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_WDG_P_AutoGenerateColumns")]
		public virtual bool AutoGenerateColumns
		{
			get { return this.GetValue(AUTOGENERATECOLUMNS_KEY, true); }
			set { this.SetValue(AUTOGENERATECOLUMNS_KEY, value); }
		}

		#endregion

		#region OwnerCollection

		IList IBand.OwnerCollection
		{
			get { return this._ownerCollection; }
		}

        /// <summary>
        ///  Returns the 'BandCollection' that owns this 'Band'.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public BandCollection OwnerCollection
        {
            get { return this._ownerCollection; }
        }

		#endregion

		#region Bands

		/// <summary>
		/// Gets the collection of bands that belong to this band.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
		[Browsable(false)]
		public BandCollection Bands
		{
			get
			{
				// The collection is tied to the current Owner, which may still be null. The
				// OwnerInternal setter fills in ControlMain later. Tracking starts at once if the
				// band is already tracking, so changes made after creation are saved.
				if (this._bands == null)
				{
					this._bands = new BandCollection();
					this._bands.InitializeReferences(this.Owner, this); 

					if (this.IsTrackingViewState)
						((IStateManager)this._bands).TrackViewState();
				}
				return this._bands;
			}

		}

		/// <summary>
		/// Returns true if the 'Bands' property has been instantiated.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool HasBands
		{
			get
			{
				return (this._bands != null);				
			}
		}
		
		#endregion

		#region ExpandButton

		/// <summary>
		/// Gets a reference to the GridBehaviorsImageButton object that defines an image used for expanding all grid rows.
		/// </summary>
		/// <value>A reference to the GridBehaviorsImageButton object.</value>
		/// <remarks>
		/// The Band.ExpandButton property returns an instance of the GridBehaviorsImageButton object, 
		/// which defines properties that control the display of the image that corresponds to the 
		/// expand button. This image is displayed for all rows in a grid.
		/// </remarks>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[NotifyParentProperty(true)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[LocalizedDescription("LD_WHDG_P_ExpandButton")]
		[LocalizedCategory("LC_Appearance")]
		public GridBehaviorsImageButton ExpandButton
		{
			get
			{
				if (this._expandButton == null)
				{
					this.InitializeExpandButton();
				}
				return this._expandButton;
			}
		}

		/// <summary>
		/// Without an owner, the button is built on a RunBot made from null. Once the owner is
		/// known, the button is rebuilt on the grid's RunBot. Images the band already set are kept;
		/// otherwise the grid's own expand button images are copied, but only if the grid has
		/// created one.
		/// </summary>
		private void InitializeExpandButton()
		{
			if (this.Owner == null)
			{
				this._expandButton = new GridBehaviorsImageButton(new RunBot(null), "", SR.GetString("LD_WHDG_ExpandBtnToolTip"));
			}
			else
			{
				GridBehaviorsImageButton expandBtn = new GridBehaviorsImageButton(this.Owner.RunBot, "", SR.GetString("LD_WHDG_ExpandBtnToolTip"));			

				// The old button instance is replaced, not changed, so any reference taken to the
				// previous ExpandButton no longer belongs to the band.
				if (this._expandButton != null)
				{
					expandBtn.AltText			= this._expandButton.AltText;
					expandBtn.ImageUrl			= this._expandButton.ImageUrl;
					expandBtn.HoverImageUrl		= this._expandButton.HoverImageUrl;
					expandBtn.PressedImageUrl	= this._expandButton.PressedImageUrl;
				}
				else if (this.Owner.HasExpandButton)
				{
					expandBtn.AltText			= this.Owner.ExpandButton.AltText;
					expandBtn.ImageUrl			= this.Owner.ExpandButton.ImageUrl;
					expandBtn.HoverImageUrl		= this.Owner.ExpandButton.HoverImageUrl;
					expandBtn.PressedImageUrl	= this.Owner.ExpandButton.PressedImageUrl;
				}

				this._expandButton = expandBtn;
			}

			// The default image names are applied in both branches, after any images were copied.
			this._expandButton.SetupDefaultImages("ighg_Expand.gif", "ighg_ExpandHover.gif", "ighg_ExpandPressed.gif");
		}

		#endregion

		#region CollapseButton

		/// <summary>
		/// Gets a reference to the GridBehaviorsImageButton object that defines an image used for collapsing all grid rows.
		/// </summary>
		/// <value>A reference to the GridBehaviorsImageButton object.</value>
		/// <remarks>
		/// The Band.CollapseButton property returns an instance of the GridBehaviorsImageButton object, 
		/// which defines properties that control the display of the image that corresponds to the collapse button. 
		/// This image is displayed for all rows in a grid.
		/// </remarks>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[NotifyParentProperty(true)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[LocalizedDescription("LD_WHDG_P_CollapseButton")]
		[LocalizedCategory("LC_Appearance")]
		public GridBehaviorsImageButton CollapseButton
		{
			get
			{
				if (this._collapseButton == null)
				{
					this.InitializeCollapseButton();
				}
				return this._collapseButton;
			}
		}

		/// <summary>
		/// Same rules as InitializeExpandButton: a placeholder RunBot without an owner, and
		/// otherwise a rebuild that keeps the band's own images or inherits the grid's collapse
		/// button images.
		/// </summary>
		private void InitializeCollapseButton()
		{
			if (this.Owner == null)
			{
				this._collapseButton = new GridBehaviorsImageButton(new RunBot(null), "", SR.GetString("LD_WHDG_CollapseBtnToolTip"));
			}
			else
			{
				GridBehaviorsImageButton collapseBtn = new GridBehaviorsImageButton(this.Owner.RunBot, "", SR.GetString("LD_WHDG_CollapseBtnToolTip"));			
				if (this._collapseButton != null)
				{
					collapseBtn.AltText			= this._collapseButton.AltText;
					collapseBtn.ImageUrl		= this._collapseButton.ImageUrl;
					collapseBtn.HoverImageUrl	= this._collapseButton.HoverImageUrl;
					collapseBtn.PressedImageUrl	= this._collapseButton.PressedImageUrl;
				}
				else if (this.Owner.HasCollapseButton)
				{
					collapseBtn.AltText			= this.Owner.CollapseButton.AltText;
					collapseBtn.ImageUrl		= this.Owner.CollapseButton.ImageUrl;
					collapseBtn.HoverImageUrl	= this.Owner.CollapseButton.HoverImageUrl;
					collapseBtn.PressedImageUrl	= this.Owner.CollapseButton.PressedImageUrl;
				}

				this._collapseButton = collapseBtn;
			}

			this._collapseButton.SetupDefaultImages("ighg_Collapse.gif", "ighg_CollapseHover.gif", "ighg_CollapsePressed.gif");
		}

		#endregion

		#region GroupingSettings

		/// <summary>
		/// Gets a 'GroupingSettings' object that contains information about the appearance and interaction of the grouping drop area.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[NotifyParentProperty(true)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public GroupingSettings GroupingSettings
		{
			get
			{
				if (this._groupingSettings == null)
				{
					// The settings object is created with this band as its owner and starts
					// tracking if the band already is.
					this._groupingSettings = new GroupingSettings(this);
					if (IsTrackingViewState)
						((IStateManager)this._groupingSettings).TrackViewState();
				}
				return this._groupingSettings;
			}
		}

        #endregion

        #region HeaderCaptionCssClass

        /// <summary>
        /// Gets/Sets the CssClass of column headers
        /// </summary>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_WDG_P_HeaderCssClass")]
		[DefaultValue("")]
		public string HeaderCaptionCssClass
		{
			// Returns the grid's value until one is set on the band. Without an owner, it returns
			// the stored value or an empty string. The same rule applies to the other appearance
			// properties below.
			get
			{
				// Get value from band's owner if no value has been set
				if (!this.HasValue(HEADER_CAPTION_CSS_KEY) &&
					this.Owner != null)
					return this.Owner.HeaderCaptionCssClass;

				return this.GetValue(HEADER_CAPTION_CSS_KEY, string.Empty);
			}
			set
			{
				this.SetValue(HEADER_CAPTION_CSS_KEY, value);
			}
		}

		#endregion

		#region ItemCssClass

        /// <summary>
        /// Gets/Sets the CssClass of rows
        /// </summary>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_WDG_P_ItemCssClass")]
		[DefaultValue("")]
		public string ItemCssClass
		{
			get
			{
				// Get value from band's owner if no value has been set
				if (!this.HasValue(ITEM_CSS_KEY) &&
					this.Owner != null)
					return this.Owner.ItemCssClass;

				return this.GetValue(ITEM_CSS_KEY, string.Empty);
			}
			set
			{
				this.SetValue(ITEM_CSS_KEY, value);
			}
		}

		#endregion

		#region ExpandableAreaCssClass

		/// <summary>
		/// Gets/Sets the CssClass of ExpandableAreaCss
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_WHDG_P_ExpandableAreaCssClass")]
		[DefaultValue("")]
		public string ExpandableAreaCssClass
		{
			get
			{
				// Get value from band's owner if no value has been set
				if (!this.HasValue(EXPANDABLE_AREA_CSS_KEY) &&
					this.Owner != null)
					return this.Owner.ExpandableAreaCssClass;

				return this.GetValue(EXPANDABLE_AREA_CSS_KEY, string.Empty);
			}
			set
			{
				this.SetValue(EXPANDABLE_AREA_CSS_KEY, value);
			}
		}

		#endregion

		#region ExpansionColumnCssClass

		/// <summary>
		/// Gets/Sets the ExpansionColumnCssClass of expander column.
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_WHDG_P_ExpansionColumnCss")]
		[DefaultValue("")]
		public string ExpansionColumnCss
		{
			get
			{
				// Get value from band's owner if no value has been set
				if (!this.HasValue(EXPANSION_COLUMN_CSS_KEY) &&
					this.Owner != null)
					return this.Owner.ExpansionColumnCss;

				return this.GetValue(EXPANSION_COLUMN_CSS_KEY, string.Empty);
			}
			set
			{
                this.SetValue(EXPANSION_COLUMN_CSS_KEY, value);
			}
		}

		#endregion

		#region AltItemCssClass

        /// <summary>
        /// Gets/Sets the CssClass of alternate rows
        /// </summary>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_WDG_P_AltItemCssClass")]
		[DefaultValue("")]
		public string AltItemCssClass
		{
			get
			{
				// Get value from band's owner if no value has been set
				if (!this.HasValue(ALT_ITEM_CSS_KEY) &&
					this.Owner != null)
					return this.Owner.AltItemCssClass;

				return this.GetValue(ALT_ITEM_CSS_KEY, string.Empty);
			}
			set
			{
				this.SetValue(ALT_ITEM_CSS_KEY, value);
			}
		}

		#endregion

        #region FooterCaptionCssClass

        /// <summary>
        /// Gets/Sets the FooterCssClass of the columns.
        /// </summary>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_WDG_P_FooterCssClass")]
		[DefaultValue("")]
		public string FooterCaptionCssClass
		{
			get
			{
				// Get value from band's owner if no value has been set
				if (!this.HasValue(FOOTER_CAPTION_CSS_KEY) &&
					this.Owner != null)
					return this.Owner.FooterCaptionCssClass;

				return this.GetValue(FOOTER_CAPTION_CSS_KEY, string.Empty);
			}
			set
			{
				this.SetValue(FOOTER_CAPTION_CSS_KEY, value);
			}
		}

		#endregion

		#region CellSpacing

		/// <summary>
		/// Gets or sets the space between cells
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_WDG_P_CellSpacing")]
		[DefaultValue(0)]
		public int CellSpacing
		{
			// Falls back to the grid's CellSpacing until one is set on the band; without an owner,
			// the default is 0.
			get 
			{ 
				// Get value from band's owner if no value has been set
				if (!this.HasValue(CELL_SPACING_KEY) &&
					this.Owner != null)
					return this.Owner.CellSpacing;

				return this.GetValue(CELL_SPACING_KEY, 0); 
			}
			set { this.SetValue(CELL_SPACING_KEY, value); }
		}

		#endregion
		
		#region ShowFooter

		/// <summary>
		/// Determines if the footer area - the bottom row containing sums and averages - of the band is used.
		/// </summary>
		/// <value>True of false indicating if footers should be shown.</value>
		[LocalizedCategory("LC_Layout")]
		[LocalizedDescription("LD_Band_P_ShowFooter")]
		[DefaultValue(false)]
		[NotifyParentProperty(true)]
		public bool ShowFooter
		{
			// Inherits the grid's setting until the band has its own; the default without an owner
			// is false.
			get 
			{
				// Get value from band's owner if no value has been set
				if (!this.HasValue(SHOW_FOOTER_KEY) &&
					this.Owner != null)
					return this.Owner.ShowFooter;

				return this.GetValue(SHOW_FOOTER_KEY, false);
			}
			set 
			{ 
				this.SetValue(SHOW_FOOTER_KEY, value);

				// Only a band with a grid notifies it of the change; without an owner the value is
				// only stored.
				if (this.Owner != null)
					this.Owner.BehaviorEvents.OnShowFooterChanged(this);
			}
		}

        #endregion //ShowFooter

		#region ShowHeader
        
		/// <summary>
		/// Determines if the header row containing the column headers area is displayed in the band.
		/// </summary>
		/// <value>True of false indicating if the header row should be shown.</value>
		[LocalizedCategory("LC_Layout")]
		[LocalizedDescription("LD_Band_P_ShowHeader")]
		[NotifyParentProperty(true)]
		[DefaultValue(true)]
		public bool ShowHeader
		{
			// Inherits the grid's setting until the band has its own; the default without an owner
			// is true.
			get 
			{ 
				// Get value from band's owner if no value has been set
				if (!this.HasValue(SHOW_HEADER_KEY) &&
					this.Owner != null)
					return this.Owner.ShowHeader;

				return this.GetValue(SHOW_HEADER_KEY, true);
			}
			set 
			{ 
				this.SetValue(SHOW_HEADER_KEY, value);

				// As with ShowFooter, the grid is told only when the band has one.
				if (this.Owner != null)
					this.Owner.BehaviorEvents.OnShowHeaderChanged(this);
			}		
		}
	

		#endregion //ShowHeader

		#region Height
		/// <summary>
		///	Gets or sets the height of band.
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_Band_P_Height")]
		[DefaultValue(typeof(Unit), "")]
		public Unit Height
		{
			get { return this.GetValue(HEIGHT_KEY, Unit.Empty); }
			set { this.SetValue(HEIGHT_KEY, value); }
		}
		#endregion // Height
		
		#region Width

		/// <summary>
		/// Gets or sets the width of the band that is stored in view state.
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_Band_P_Width")]
		[DefaultValue(typeof(Unit), "")]
		public Unit Width
		{
			get 
			{ 
				return this.GetValue(WIDTH_KEY, Unit.Empty); 
			}
			set 
			{ 
				this.SetValue(WIDTH_KEY, value); 
			}
		}
		#endregion // Width

		#region DefaultColumnWidth

		/// <summary>
		/// Gets or sets the default column width of the objects in the 
		/// collection that are children and belong to this band.
		/// </summary>
		[LocalizedDescription("LD_WDG_P_DefaultColumnWidth")]
		[DefaultValue(typeof(Unit), "")]
		[NotifyParentProperty(true)]
		public Unit DefaultColumnWidth
		{
			get 
			{
				return this.GetValue<Unit>(DEFAULT_COLUMN_WIDTH_KEY, Unit.Empty); 
			}
			set
			{
				// Negative widths are rejected. Unit.Empty has a value of 0, so it passes and
				// resets the width.
				if (value.Value < 0.0)
				{
					throw new Exception(SR.GetString("WDG_DefaultColumnWidth_Exception"));
				}
				this.SetValue(DEFAULT_COLUMN_WIDTH_KEY, value);
			}
		}

		#endregion

		#region HasColumns
		/// <summary>Returns true if this band object has one or more grid fields (columns) defined.</summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool HasColumns
		{
			get
			{
				return (this._columnsCollection != null);				
			}
		}
		
		/// <summary>Returns true if the 'Columns' collection/Fields must be persistent.</summary>
		/// <returns>Returns true if the 'Columns' collection must be persistent.</returns>
		protected bool ShouldSerializeColumns() 
		{ 
			// Columns are always serialized, even when none were created.
			return true;
		}

		#endregion // HasColumns

		#region Columns

		/// <summary>Collection of grid fields used to define the band</summary>
		/// <remarks>
		/// <p class="body">If you are not using the <see cref="AutoGenerateColumns"/> property, 
		/// use this collection to add <see cref="GridField">columns</see>.</p>
		/// </remarks>
		[LocalizedCategory("LC_Layout")]
		[LocalizedDescription("LD_WDG_P_Columns")]
   		[Editor("Infragistics.Web.UI.Design.BandColumnsTypeEditor,Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[MergableProperty(false)]
		public GridFieldCollection Columns
		{
			get
			{
				if ( this._columnsCollection == null )
				{
					// Tracking starts immediately when the band is already tracking view state, so
					// changes made after creation are saved.
					this._columnsCollection = new GridFieldCollection();
					this._columnsCollection.Band = this;
					if ( this.IsTrackingViewState )
						((IStateManager)this._columnsCollection).TrackViewState();
				}
				return this._columnsCollection;
			}
		}

		#endregion // Columns

		#region Behaviors

		/// <summary>
		/// The object who defines the behaviors set at the band level.
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_P_Behaviors")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Editor("Infragistics.Web.UI.Design.BandBehaviorsTypeEditor,Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[NotifyParentProperty(true)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[TypeConverter("Infragistics.Web.UI.Design.ExpandableCollectionConverter,Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb")]
		[DefaultValue((string)null)]
		[MergableProperty(false)]
		public Behaviors Behaviors
		{
			get
			{
				if ( this._behaviors == null )
				{
					// define new
					this._behaviors = new BandBehaviors();
					// Behaviors created after tracking began start tracking here, so later changes
					// reach view state.
					this._behaviors.Owner = this;
								
					// check view state
					if ( this.IsTrackingViewState )
						((IStateManager)this._behaviors).TrackViewState();
				}
				return this._behaviors;
			}
		}

		/// <summary>Returns true if the behaviors have been instantiated (by the user or by the framework).</summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool BandHasBehaviors
		{
			get	{ return this._behaviors != null; } 
		}

		#endregion

		#region AutoPostBackFlags
		/// <summary>Returns true if any of the 'AutoPostBackFlag' properties has been changed from its default value</summary>
		/// <remarks>
		/// <p class="body">Call this method to determine if any flags in the <see cref="AutoPostBackFlags"/>
		/// object have their default properties - i.e. if the object does not need to be serialized as markup.</p>
		/// </remarks>
		[EditorBrowsable( EditorBrowsableState.Never )]
		protected bool ShouldSerializeAutoPostBackFlags()
		{
			// Markup is written only when the flags object exists and differs from its defaults,
			// so reading the property alone does not make it serialize.
			if ( this._autoPostBackFlags == null )
				return false;
			else
				return !this._autoPostBackFlags.IsEmpty;

		}
		/// <summary>
		/// Returns the object who contains properties (flags) that determine which grid actions will cause post backs automatically
		/// without the server coding having to call the __doPostBack function.
		/// </summary>
		[LocalizedDescription("LD_P_ColumnResizingAutoPostBackFlags")]
		[NotifyParentProperty(true)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public DataGridAutoPostBackFlags AutoPostBackFlags
		{
			get
			{
				// The current tracking state is passed to the constructor, not started through
				// TrackViewState as the other children are.
				if ( this._autoPostBackFlags == null )
					this._autoPostBackFlags = new DataGridAutoPostBackFlags( this.IsTrackingViewState );

				return this._autoPostBackFlags;
			}
		}
		#endregion // AutoPostBackFlags

		#endregion // Public Properties

		#region Private Properties

		/// <summary>
		/// Returns a collection that stores event delegates for the control.
		/// </summary>
		internal EventHandlerList BehaviorEvents
		{
			get
			{
				if ( this._events == null )
				{
					this._events = new EventHandlerList();	
				}
				return this._events;									 
			} 
		}

		#endregion


		#region Methods

		#region Public Methods

		#region GetObjectType

		/// <summary>
		/// Returns a string containing the type of the object.
		/// </summary>
		public string GetObjectType()
		{
			// The type name is the key the collection uses to create the item again, so a derived
			// band reports its own type name.
			return GetType().Name;
		}

		#endregion

		#region Index

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int Index
		{
			get
			{
				// Returns -1 while the band is not in a collection.
				if(this.OwnerCollection == null)
				{
					return -1;
				}
				else
				{
					return this.OwnerCollection.IndexOf(this);
				}
			}
		}
		#endregion

		#region IBand.EnableEmptyRowIslandsInternal

		/// <summary>
		/// True when either flag has been set to true. Unlike the IBand getters, an unset flag
		/// counts as false and is not resolved through the grid.
		/// </summary>
		internal bool EnableEmptyRowIslandsInternal
		{
			get
			{
				if ( null != this._enableEmptyRowIslands && (bool)this._enableEmptyRowIslands )
					return true;

				if ( null != this._enableChildlessRowsPopulation && (bool)this._enableChildlessRowsPopulation )
					return true;

				return false;
			}
		}

		#endregion // IBand.EnableEmptyRowIslandsInternal

		#region IBand.EnableEmptyRowIslands

		bool IBand.EnableEmptyRowIslands
		{
			get
			{
				// An unset value is left to the grid to resolve for this band. If it is still
				// unset afterwards, the band reports false. Uses _owner directly, so the band must
				// already have a grid.
				if ( false == this._enableEmptyRowIslands.HasValue )
					this._owner.ResolveEnableEmptyRowIslands( this );

				return null != this._enableEmptyRowIslands && (bool)this._enableEmptyRowIslands;
			}
			set
			{
				this._enableEmptyRowIslands = value;
			}
		}

		#endregion // IBand.EnableEmptyRowIslands

		#region IBand.EnableChildlessRowsPopulation

		bool IBand.EnableChildlessRowsPopulation
		{
			get
			{
				// Resolved through the same grid call as EnableEmptyRowIslands.
				if ( false == this._enableChildlessRowsPopulation.HasValue )
					this._owner.ResolveEnableEmptyRowIslands( this );

				return null != this._enableChildlessRowsPopulation && (bool)this._enableChildlessRowsPopulation;
			}
			set
			{
				this._enableChildlessRowsPopulation = value;
			}
		}

		#endregion // IBand.EnableChildlessRowsPopulation

		#region IBand.HasEmptyRowIslandBands

		bool IBand.HasEmptyRowIslandBands
		{
			get
			{
				// Enumerating Bands creates the child collection if it does not exist yet.
				foreach ( IBand band in this.Bands )
				{
					if ( band.EnableEmptyRowIslands || band.EnableChildlessRowsPopulation )
						return true;
				}

				// A self-referencing band repeats itself as its own child level, so its own flags
				// count as well.
				if ( this.IsSelfReference )
				{
					if ( ((IBand)this).EnableEmptyRowIslands || ((IBand)this).EnableChildlessRowsPopulation )
						return true;
				}

				return false;
			}
		}

		#endregion // IBand.HasEmptyRowIslandBands

		#region IBand.OnLoad

		void IBand.OnLoad()
		{
			this.OnLoad();
		}

		#endregion // IBand.OnLoad

		#region IBand.OnUnLoad

		void IBand.OnUnLoad()
		{
			this.OnUnload();
		}

		#endregion // IBand.OnUnLoad

		#region IBand.BandIndexAddress

		string IBand.BandIndexAddress
		{
			get
			{
				// Builds the address by appending this band's index to the parent's address; for
				// example, a parent address of "0" and index 2 give "0_2". It is only defined
				// while the band is in a collection whose Owner is an IBand.
				return ((IBand)this.OwnerCollection.Owner).BandIndexAddress + "_" + Index;
			}
		}

		#endregion

		#endregion // Public Methods

		#region Internal Methods

		#region ICollectionObject Members

		/// <summary>
		/// Only the collection link is cleared; the cached grid in _owner stays set.
		/// </summary>
		void ICollectionObject.OnRemovedFromCollection(ObjectCollection owner)
		{
			this._ownerCollection = null;
		}

		/// <summary>
		/// Goes through OwnerInternal so the first-owner propagation in its setter runs for child
		/// bands and buttons.
		/// </summary>
		void ICollectionObject.OnAddedToCollection(ObjectCollection owner)
		{
			this._ownerCollection = owner as BandCollection;
			this.OwnerInternal = this._ownerCollection.ControlMain as WebHierarchicalDataGrid; 
		}

		/// <summary>
		/// After the band is added to a collection, every stored key is marked dirty so the whole
		/// state is saved, not just the changes made after tracking began.
		/// </summary>
		void ICollectionObject.SetDirty()
		{
			// When an object is added the the collection, we need to mark all its properties dirty.
			foreach ( string key in this.ViewState.Keys )
				this.ViewState.SetItemDirty( key, true );
		}

		#endregion

		#endregion // Internal Methods

		#endregion // Methods

		#region Event Relay Methods

		#region OnLoad

		protected internal virtual void OnLoad()
		{
			// Subscribes at most once, since the stored handler is checked, and only once the grid
			// reports a data-bind depth of 0 or more. The delegate is kept so OnUnload can remove
			// the same instance.
			if (this.Owner != null && this.Owner.InitialDataBindDepth >= 0 && null == _registerScripts)
			{
				this._registerScripts = new GridBehaviorEvents.RegisterScriptsHandler(this.BehaviorEvents_RegisterScripts);
				this.Owner.GridView.BehaviorEvents.RegisterScripts += this._registerScripts;
			}		
		}

		/// <summary>
		/// Lets each behavior set on this band add its script references to the grid's script
		/// registration.
		/// </summary>
		private void BehaviorEvents_RegisterScripts(object sender, RegisterScriptsEventArgs e)
		{
			foreach (IGridBehavior behavior in this.Behaviors)
			{
				behavior.RegisterScripts(e.ScriptReferences);
			}
		}
		#endregion //OnLoad

		#region OnUnload
		/// <summary>
		/// Cleans up any resources being used.
		/// </summary>
		protected internal virtual void OnUnload()
		{
			// Unsubscribes only if OnLoad subscribed. Reads Owner again, so it relies on the band
			// still having the grid it had at load.
			if (null != this._registerScripts)
			{
				this.Owner.GridView.BehaviorEvents.RegisterScripts -= this._registerScripts;
				this._registerScripts = null;
			}

			// Call UnloadBehaviors on the behavior collection
			this.Behaviors.UnloadBehaviors();
		}
		#endregion //OnUnload
		#endregion // Event Relay Methods

		#region Mehods
		#region Private Methods

		#region SaveViewState

		/// <summary>
		/// Saves changes to the view state for the Band
		/// </summary>
		protected override object SaveViewState()
		{
			// Saves a fixed eight-slot list that LoadViewState reads by index (0 is the base, 1
			// columns, 2 expand button, 3 collapse button, 4 bands, 5 behaviors, 6 grouping, 7
			// postback flags). Add new slots only at the end and in both methods.
			ArrayList state = new ArrayList();
			state.Add(base.SaveViewState());
			// Each slot checks the field rather than the property, so saving never creates an
			// object that was never used; such a slot holds null.
			state.Add(this._columnsCollection != null ? ((IStateManager)Columns).SaveViewState() : null);
			state.Add(this._expandButton != null ? ((IStateManager)this.ExpandButton).SaveViewState() : null);
			state.Add(this._collapseButton != null ? ((IStateManager)this.CollapseButton).SaveViewState() : null);
			state.Add(this._bands != null ? ((IStateManager)this.Bands).SaveViewState() : null);
			state.Add(this._behaviors != null ? ((IStateManager)this.Behaviors).SaveViewState() : null);
			state.Add(this._groupingSettings != null ? ((IStateManager)this.GroupingSettings).SaveViewState() : null);
			state.Add(this._autoPostBackFlags != null ? ((IStateManager)this.AutoPostBackFlags).SaveViewState() : null);
			
			return state;
		}

		#endregion // SaveViewState

		#region LoadViewState

		/// <summary>
		/// Loads the view state of the band.
		/// </summary>
		/// <param name="savedState">An object that represents the control state to restore.</param>
		protected override void LoadViewState( object savedState )
		{
			// Expects the ArrayList produced by SaveViewState. A null slot leaves that child
			// uncreated, while a non-null slot creates the child through its lazy property before
			// loading it.
			ArrayList state = (ArrayList)savedState;
			base.LoadViewState(state[0]);
			
			//Column Collection
			if (state[1] != null)
			{
				((IStateManager)Columns).LoadViewState(state[1]);
			}
			
			//Expand button
			if (state[2] != null)
			{
				((IStateManager)this.ExpandButton).LoadViewState(state[2]);
			}
			if (state[3] != null)
			{
				((IStateManager)this.CollapseButton).LoadViewState(state[3]);
			}

			// Bands
			if ( state[4] != null )
			{
				((IStateManager)this.Bands).LoadViewState(state[4]);
			}

			if ( state[5] != null )
			{
				((IStateManager)this.Behaviors).LoadViewState(state[5]);
			}

			if ( state[6] != null )
			{
				((IStateManager)this.GroupingSettings).LoadViewState(state[6]);
			}
			if ( state[7] != null )
				((IStateManager)this.AutoPostBackFlags).LoadViewState(state[7]);
		}

		#endregion // LoadViewState
		
		#region TrackViewState

		/// <summary>
		/// Starts tracking changes to the view state.
		/// </summary>
		protected override void TrackViewState()
		{
			base.TrackViewState();
			
			// Only children that already exist are told to track here. Children created later
			// start tracking in their own lazy getters, which check IsTrackingViewState.
			if (((IStateManager)this).IsTrackingViewState)
			{
				// track columns
				if (this._columnsCollection != null)
					((IStateManager)this._columnsCollection).TrackViewState();
				
				// track expand button
				if (this._expandButton != null)
					((IStateManager)this._expandButton).TrackViewState();
					
				// track collapse button
				if (this._collapseButton != null)
					((IStateManager)this._collapseButton).TrackViewState();
				
				// track children bands
				if ( null != this._bands )
					((IStateManager)this._bands).TrackViewState();

				// track behaviors
				if ( null != this._behaviors )
					((IStateManager)this._behaviors).TrackViewState();

				if ( null != this._groupingSettings )
					((IStateManager)this._groupingSettings).TrackViewState();
				if ( null != this._autoPostBackFlags )
					((IStateManager)this._autoPostBackFlags).TrackViewState();
			}
		}

		#endregion // TrackViewState
        
		#endregion // Private Methods

		#region Internal Methods

		#region SaveClientProperties

		protected override void SaveClientProperties()
		{
			// The dataMember is required by the grid on the client
			this.WriteClientOnlyProperty("dataMem", this.DataMember);
			this.WriteClientOnlyProperty("key", this.Key);
			this.WriteClientOnlyProperty("idxAdr", ((IBand)this).BandIndexAddress);

			// Reports 0 without touching Columns, so a band with no columns does not create an
			// empty collection.
			this.WriteClientOnlyProperty("colNum", this.HasColumns ? Columns.Count : 0);
            
			base.SaveClientProperties();
		}

		#endregion // SaveClientProperties

		#region SaveClientObjects

		/// <summary>
		/// The order here is the contract LoadClientObjects reads back: GroupingSettings, the count
		/// entry, every column, then every child band.
		/// </summary>
		protected override void SaveClientObjects(ArrayList propertyObjectList)
		{
			base.SaveClientObjects(propertyObjectList);

			propertyObjectList.Add(this.GroupingSettings);

			// We need the behavior count when we reload the band from the client since it
			// has an ExpandableObjectConverter on the Behaviors property
			// and therefore client state can't be restored until the
			// server object exists with the appropriate number of
			// behavior items
			BehaviorCount behaviorCount = new BehaviorCount(this.HasColumns 
				? this.Columns.Count
				: 0);

			// The value stored is the column count written just below, and 0 when the column
			// collection was never created. The loader adds it to its position to skip the column
			// entries.
			propertyObjectList.Add(behaviorCount);

			if ( this.HasColumns )
			{
                foreach (GridField column in this.Columns)
                    propertyObjectList.Add(column);
			}

			//Save the bands
			foreach ( Band band in this.Bands )
				propertyObjectList.Add( band );
		}

		#endregion // SaveClientObjects

		#region LoadClientObjects

		/// <summary>
		/// Reads the posted objects in the order SaveClientObjects wrote them: the base objects,
		/// then GroupingSettings, then the BehaviorCount entry, then one entry per column, then one
		/// per child band. For example, if the base reads 2 entries and there are 4 columns,
		/// GroupingSettings is at 2, the count is at 3, columns fill 4 to 7, and bands start at 8.
		/// Changing the order on one side without the other shifts every later entry.
		/// </summary>
		protected override int LoadClientObjects(object[] objects)
		{
			int count = base.LoadClientObjects(objects);

			((IClientState)this.GroupingSettings).LoadClientState(objects[count] as object[]);
			count++;

			// We need the behavior count when we reload the band from the client since it
			// has an ExpandableObjectConverter on the Behaviors property
			// and therefore client state can't be restored until the
			// server object exists with the appropriate number of
			// behavior items
			BehaviorCount behaviorCount = new BehaviorCount(0);
			((IClientState)behaviorCount).LoadClientState(objects[count] as object[]);
			count++;
			
			// We need to skip the columns since they are
			// loaded on the client from the Band constructor
			count += behaviorCount.Count;

			// Child bands are matched to posted entries by position against the bands that already
			// exist on the server. The posted list must have the same number of bands, in the same
			// order.
			for ( int i = 0; i < this.Bands.Count; i++ )
			{
				((IClientState)this.Bands[i]).LoadClientState(objects[count + i] as object[]);
			}

			// Returns the number of entries used so far, so a derived class can read its own
			// entries after this point.
			return count + this.Bands.Count;
		}

		#endregion // LoadClientObjects

		#endregion // Internal Methods

		#endregion // Methods
	}
}
