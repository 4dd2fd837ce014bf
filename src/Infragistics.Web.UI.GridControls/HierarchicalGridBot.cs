using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.Web.UI.Framework;
using System.Web.UI.Design;
using Infragistics.Web.UI.Framework.AppStyling;

namespace Infragistics.Web.UI.GridControls
{
	internal class HierarchicalGridBot : RunBot
	{
		#region Fields

		protected internal const string CssStylePrefix      = "ighg_";
		protected internal const string CssFileName         = "ig_hierarchicalDataGrid.css";
		private		WebHierarchicalDataGrid					_grid;
		/// <summary>
		/// Filled by LoadClientObjects and consumed by LoadClientStateForBands. It is null until
		/// band entries arrive.
		/// </summary>
		private		object[]								_bandsObjectData;
		/// <summary>
		/// Stays null unless LoadAdditionalClientState receives a non-null action.
		/// </summary>
		private		WHDG_CallBackAction						_callbackAction = null;

		#endregion //Fields

		#region Constructor

		public HierarchicalGridBot(IControlMain controlMain) : base(controlMain)
		{
			// The result is null when controlMain is not a WebHierarchicalDataGrid. Members here
			// dereference Grid without a check, so they require one.
			this._grid = controlMain as WebHierarchicalDataGrid;
		}

		#endregion //Constructor

		public WebHierarchicalDataGrid Grid
		{
			#region Grid

			get
			{
				return this._grid;
			}

			#endregion //Grid
		}


	#region Base class overrides

		#region AppStyleInfo
		protected override AppStyleInfo AppStyleInfo()
		{
			// Holds 25 roles at indices 0 to 24. The array size must grow with any added role, or
			// the assignment goes out of range. A skipped index stays null.
			RoleInfo[] rolesInfo = new RoleInfo[25];




			// Used for cell roles. For ExpandableArea it yields "TBODY>TR>TD." followed by
			// "ighg_", the style-set placeholder and "ExpandableArea".
			const string AREA_SELECTORFORMAT    = "TBODY>TR>TD.{0}";
			// Used for row roles. {0} is the prefix plus placeholder and {1} is the role name, so
			// GroupedRow yields "TBODY>TR." + "ighg_" + placeholder + "GroupedRow" + ">TD".
			const string ROW_SELECTORFORMAT     = "TBODY>TR.{0}{1}>TD";


			rolesInfo[0] = new RoleInfo("Control", 0);

			rolesInfo[1] = new RoleInfo("ExpandButton");

			rolesInfo[2] = new RoleInfo("ExpandableArea",               -1, string.Format(AREA_SELECTORFORMAT, CssStylePrefix + StyleInfoCatalog.SelectorStyleSetNamePlaceHolder + "ExpandableArea"), 1000);

			rolesInfo[3] = new RoleInfo("ExpansionColumnHeader");

			rolesInfo[4] = new RoleInfo("ExpansionColumn");

			rolesInfo[5] = new RoleInfo("ExpansionColumnFooter");

			rolesInfo[6] = new RoleInfo("GroupArea");

			rolesInfo[7] = new RoleInfo("GroupIndentHeaderCell");

			rolesInfo[8] = new RoleInfo("GroupIndentFooterCell");

			rolesInfo[9] = new RoleInfo("GroupIndentAddNewRowCell");

			rolesInfo[10] = new RoleInfo("GroupIndentCell",             -1, string.Format(AREA_SELECTORFORMAT, CssStylePrefix + StyleInfoCatalog.SelectorStyleSetNamePlaceHolder + "GroupIndentCell"), 1200);

			rolesInfo[11] = new RoleInfo("GroupedRow",                  -1, string.Format(ROW_SELECTORFORMAT, CssStylePrefix + StyleInfoCatalog.SelectorStyleSetNamePlaceHolder, "GroupedRow"), 1100);

			rolesInfo[12] = new RoleInfo("GroupedColumn");

			rolesInfo[13] = new RoleInfo("GroupedColumnRightEdge");

			rolesInfo[14] = new RoleInfo("GroupedColumnRightEdgeEnd");

			rolesInfo[15] = new RoleInfo("GroupedBand");

			rolesInfo[16] = new RoleInfo("GroupedBandRightEdge");

			rolesInfo[17] = new RoleInfo("ColumnGroupingTopDragIndicator");

			rolesInfo[18] = new RoleInfo("ColumnGroupingMiddleDragIndicator");

			rolesInfo[19] = new RoleInfo("ColumnGroupingBottomDragIndicator");

			rolesInfo[20] = new RoleInfo("GroupedColumnLeftEdge");
 
			// The position in the array comes from the index, not the statement order. Slot 24 is
			// filled before slots 21 to 23.
			rolesInfo[24] = new RoleInfo("MergedCellExpanded",          -1, string.Format(AREA_SELECTORFORMAT, CssStylePrefix + StyleInfoCatalog.SelectorStyleSetNamePlaceHolder + "MergedCellExpanded"), 0);

			rolesInfo[21] = new RoleInfo("MergedCell",                 -1, string.Format(AREA_SELECTORFORMAT, CssStylePrefix + StyleInfoCatalog.SelectorStyleSetNamePlaceHolder + "MergedCell"), 0);

			rolesInfo[22] = new RoleInfo("MergedCellTop",               -1, string.Format(AREA_SELECTORFORMAT, CssStylePrefix + StyleInfoCatalog.SelectorStyleSetNamePlaceHolder + "MergedCellTop"), 0);

			rolesInfo[23] = new RoleInfo("MergedCellBottom",            -1, string.Format(AREA_SELECTORFORMAT, CssStylePrefix + StyleInfoCatalog.SelectorStyleSetNamePlaceHolder + "MergedCellBottom"), 0);

			return new AppStyleInfo("WebHierarchicalDataGrid", HierarchicalGridBot.CssFileName, HierarchicalGridBot.CssStylePrefix, rolesInfo);
		}
		#endregion //AppStyleInfo

		#region CreateStyleBot
		protected override StyleBot CreateStyleBot()
		{
			return new HierarchicalGridStyleBot( this.Control, this );
		} 
		#endregion //CreateStyleBot	
    
		#region PopulateScriptDescriptor
		/// <summary>
		/// Populates the client script behavior descriptor that will be used to initialize the client side implementation. This is typically called by the PopulateDescriptor() method.
		/// </summary>
		/// <param name="descriptor">The descriptor that will be used to store the client side initialization properties and to declare client side events.</param>
		protected internal override void PopulateScriptDescriptor( ScriptBehaviorDescriptor descriptor )
		{
			base.PopulateScriptDescriptor( descriptor );

			// The client object is named after the grid's server ID.
			descriptor.Name = this.Grid.ID;

			descriptor.Type = "Infragistics.Web.UI.WebHierarchicalDataGrid";
		}   
		#endregion //PopulateScriptDescriptor
    
		#region RegisterIScriptControlScriptOverride
		/// <summary>
		/// Overridden to prevent ajax callback from descending onto the view 
		/// </summary>
		protected override void RegisterIScriptControlScript( Control c, ArrayList scripts )
		{
			// During a callback, script registration stops at any nested ContainerGrid other than
			// the top grid view, so their scripts are not registered.
			if ( c is ContainerGrid && this.IsCallback && c != this.Grid.GridView )
				return;

			base.RegisterIScriptControlScript( c, scripts );
		}
		#endregion //RegisterIScriptControlScriptOverride
		
		#region RegisterScriptDescriptors
		/// <summary>
		/// Registers the script descriptors of the grid and of its grid view.
		/// </summary>
		public override void RegisterScriptDescriptors() 
		{
			base.RegisterScriptDescriptors();
			// The grid view's descriptors are registered explicitly, after the grid's own.
			this.Grid.GridView.RunBot.RegisterScriptDescriptors();
		} 
		#endregion //RegisterScriptDescriptors    	
    
		#region SaveClientProperties
		protected override void SaveClientProperties()
		{
			this.WriteClientOnlyProperty( "gvId", this.Grid.GridView.ClientID );
			// The animation settings are sent in the form the animation object produces for the
			// client.
			this.WriteClientOnlyProperty( "anim", this.Grid.ExpandCollapseAnimation.SaveToClient() );
			this.WriteClientOnlyProperty( "dataMem", this.Grid.DataMember );
			this.WriteClientOnlyProperty( "key", this.Grid.Key );

			// Sends the grid's band index address so the client can locate this band.
			this.WriteClientOnlyProperty("idxAdr", ((IBand)this.Grid).BandIndexAddress);

			// Sends 0 when the grid has no columns, which matches the column count written in
			// SaveClientObjects.
			this.WriteClientOnlyProperty("colNum", ((IBand)this.Grid).HasColumns ? ((IBand)this.Grid).Columns.Count : 0);

			// Write the callback action
			if (_callbackAction != null)
			{
				// Sent only when a grouping callback produced an action during
				// LoadAdditionalClientState.
				this.WriteClientOnlyProperty("cbAct", _callbackAction.Action);
				this.WriteClientOnlyProperty("cbBnd", _callbackAction.BandAddress);
			}

			// The base properties are written after the grid-specific ones.
			base.SaveClientProperties();
		}
		#endregion //SaveClientProperties

		#region LoadViewState

		/// <summary>
		/// Called when the view state is to be loaded.
		/// </summary>
		protected override void LoadViewState(object savedState)
		{
			// savedState must be the four-slot list built by SaveViewState. Any other shape fails
			// the cast or the indexing.
			ArrayList pair = (ArrayList)savedState;
			base.LoadViewState( pair[0] );

			if (pair[1] != null)
                ((IStateManager)this.Grid.ExpandButton).LoadViewState(pair[1]);
            if (pair[2] != null)
                ((IStateManager)this.Grid.CollapseButton).LoadViewState(pair[2]);

            if (pair[3] != null)
                ((IStateManager)this.Grid.GroupingSettings).LoadViewState(pair[3]);
        }
		#endregion //LoadViewState

		#region SaveViewState

		/// <summary>
		/// Called when the view state is to be saved.
		/// </summary>
		protected override object SaveViewState()
		{
			// Slot order is fixed: 0 is base state, 1 is the expand button, 2 is the collapse
			// button, 3 is the grouping settings. LoadViewState reads by these indices. The button
			// slots are null when the grid reports no such button, and LoadViewState skips null
			// slots.
			return new ArrayList
				{
					base.SaveViewState(),
					this.Grid.HasExpandButton ? ((IStateManager)this.Grid.ExpandButton).SaveViewState() : null,
					this.Grid.HasCollapseButton ? ((IStateManager)this.Grid.CollapseButton).SaveViewState() : null,
					((IStateManager)this.Grid.GroupingSettings).SaveViewState()
				};
		}
		#endregion //SaveViewState			

        #region SupportsAjaxIndicator 

        protected override bool SupportsAjaxIndicator
        {
            get
            {
                return true;
            }
        }

        #endregion

		#region SaveClientObjects
		/// <summary>
		/// Each collection's count is written before its items so LoadClientObjects knows how many
		/// entries to step over. Any reordering here must be mirrored there.
		/// </summary>
		protected override void SaveClientObjects( ArrayList propertyObjectList )
		{
			base.SaveClientObjects( propertyObjectList );

			// The grouping settings go first so LoadClientObjects can read them right after the
			// base entries.
			propertyObjectList.Add( this.Grid.GroupingSettings );

			BehaviorCount columnsCount = new BehaviorCount(((IBand)this.Grid).HasColumns ? ((IBand)this.Grid).Columns.Count : 0 );
			propertyObjectList.Add( columnsCount );

			if (((IBand)this.Grid).HasColumns)
			{
				foreach (GridField col in ((IBand)this.Grid).Columns)
				{
					propertyObjectList.Add( col );
				}
			}

			// Add bands collection
			BandsCountObj bandsCount = new BandsCountObj();
			// The band count precedes the band entries, one entry per band in collection order.
			bandsCount.Count = this.Grid.Bands.Count;
			propertyObjectList.Add( bandsCount );	

			foreach (Band band in this.Grid.Bands)
			{
				propertyObjectList.Add( band );	
       		}
		}
		#endregion //SaveClientObjects

		#region LoadClientObjects
		/// <summary>
		/// Reads entries in the same order SaveClientObjects writes them: base entries, grouping
		/// settings, column count, columns, band count, bands. Changing the order on either side
		/// misaligns every later index.
		/// </summary>
		protected override int LoadClientObjects(object[] objects)
		{
			int index = base.LoadClientObjects(objects);

			((IClientState)this.Grid.GroupingSettings).LoadClientState(objects[index] as object[]); index++;
			// Columns Information
			BehaviorCount columnsCount = new BehaviorCount(0);
			((IClientState)columnsCount).LoadClientState(objects[index] as object[]); index++;
			// Column entries are stepped over, not loaded. With 3 columns, index moves from the
			// count entry past three column entries to the band count.
			index+= columnsCount.Count;

			// Bands collection information
			BandsCountObj bandsCount = new BandsCountObj();
			((IClientState)bandsCount).LoadClientState(objects[index] as object[]); index++;

			// Save serialized bands information
			if (bandsCount.Count > 0)
			{
				// Band state is only stored here and applied later by LoadClientStateForBands.
				// When the band count is zero, the field keeps whatever it held before, which is
				// null unless set earlier.
				_bandsObjectData = new object[bandsCount.Count];
				for (int i = 0; i < _bandsObjectData.Length; i++)
				{
					// An entry that is not an object[] is stored as null.
					_bandsObjectData[i] = objects[index + i] as object[];
				}
			}

			index+= this.Grid.Bands.Count;

			return index;
		}
		#endregion //LoadClientObjects

		#region DeferLoadPostDataProcessing
		/// <summary>
		/// Called from ProcessStateChanges when the post data is about to be processed. This can be overridden to defer the processing of the data until later (such as the last call to ProcessStateChanges - from the InitializeControlProperties) by returning True.
		/// </summary>
		/// <returns></returns>
		/// <remarks>This primarily is used to defer the data binding of a control until the end of the page lifecycle. For example, if the control needs to be databound as a result of a client callback, we would want to defer that databinding, since its actual timing is based on the page lifecycle and not the callback directly. It will occur after the InitializeDefaults is raised.</remarks>
		protected override bool DeferLoadPostDataProcessing
		{
			get
			{
				// Processing is deferred when the grid requests it, and also whenever view state
				// has not been loaded yet.
				return this.Grid.DeferLoadPostDataProcessing || !this.LoadViewStateCalled;
			}
		}
		#endregion //DeferLoadPostDataProcessing

    #region LoadClientStateForBands

    internal void LoadClientStateForBands()
    {
		// Nothing is applied for a hidden grid, or when no band entries came back from the client.
		if ( !this.Grid.Visible || 
			 null == _bandsObjectData || 0 == _bandsObjectData.Length )
		{
			return;
		}

      // Pairs band i of the grid with saved entry i. This assumes the saved entries are in the
      // order SaveClientObjects wrote the bands, and that there are at least as many entries as
      // the grid has bands.
      for (int index = 0; index < this.Grid.Bands.Count; index++)
        ((IClientState)this.Grid.Bands[index]).LoadClientState(_bandsObjectData[index] as object[]);
    }

    #endregion //LoadClientStateForBands	

        #region PreLoadAdditionalClientState

        /// <summary>
        /// Loads the additional client state.
        /// </summary>
        /// <param name="state">The state.</param>
        protected override void PreLoadAdditionalClientState(object state)
        {
            // Each entry is expected to be a dictionary with an optional "type" string and an
            // optional "value" dictionary. Any exception raised while reading or processing the
            // entries reaches the catch below.
            try
            {
                // Load pending callbacks
                foreach (object item in state as object[])
                {
                    Dictionary<string, object> pendingCallback = item as Dictionary<string, object>;
                    Dictionary<string, object> pendingAction = null;

                    if (pendingCallback.ContainsKey("value"))
                    {
                        pendingAction = pendingCallback["value"] as Dictionary<string, object>;
                    }

                    string callbackType = null;
                    if (pendingCallback.ContainsKey("type"))
                    {
                        callbackType = pendingCallback["type"] as string;
                    }

                    if (callbackType != null && pendingCallback != null)
                    {
                        this.Grid.ProcessCallBack(callbackType, pendingAction);
                    }
                }
            }
            catch (Exception)
            {
                // If there is a ErrorTemplate, but EnableAjax is set to False clear the grid 
                if (Grid.GridView.HasErrorTemplate && !Grid.EnableAjax)
                    Grid.GridView.IsError = true;
                else
                    throw;
            }
        }

        #endregion

        #region LoadAdditionalClientState

        /// <summary>
        /// Base state loads first. The same pending-callback entries that
        /// PreLoadAdditionalClientState passed to the grid are then passed to the grouping settings
        /// here.
        /// </summary>
        protected override void LoadAdditionalClientState(object state)
        {
            base.LoadAdditionalClientState(state);

            try
            {
                // Load pending callbacks
                foreach (object item in state as object[])
                {
                    Dictionary<string, object> pendingCallback = item as Dictionary<string, object>;
                    Dictionary<string, object> pendingAction = null;

                    if (pendingCallback.ContainsKey("value"))
                    {
                        pendingAction = pendingCallback["value"] as Dictionary<string, object>;
                    }

                    string callbackType = null;
                    if (pendingCallback.ContainsKey("type"))
                    {
                        callbackType = pendingCallback["type"] as string;
                    }

                    // Entries with no "type" are skipped. Entries with no "value" are processed
                    // with a null action.
                    if (callbackType != null && pendingCallback != null)
                    {
                        WHDG_CallBackAction action = this.Grid.GroupingSettings.ProcessCallBack(this.Grid, callbackType, pendingAction);
                        // The last non-null action wins. An entry whose processing returns null
                        // does not clear an action set by an earlier entry.
                        _callbackAction = action ?? _callbackAction;
                    }
                }
            }
            catch (Exception)
            {
                // If there is a ErrorTemplate, but EnableAjax is set to False clear the grid 
                if (Grid.GridView.HasErrorTemplate && !Grid.EnableAjax)
                    Grid.GridView.IsError = true;
                else
                    throw;
            }
        }

        #endregion //LoadAdditionalClientState  

		#endregion // Base class overrides


		#region Private Members

		internal bool TreatEditorProvidersAsCallBack
		{
			get
			{
				// Reports the same value as IsCallback.
				return IsCallback;
			}
		}

		#endregion //Private Members
	}

	#region ContainerGridClientEvents class

	/// <summary>
	/// A collection of client-side event handlers that will be raised during an interaction with a <see cref="Infragistics.Web.UI.ContainerGrid"/>.
	/// </summary>
	public class ContainerGridClientEvents : GridClientEvents
	{
		#region Private Variables

		/// <summary>
		/// Local event IDs continue at 20 after the base class's. They run from 20 to 31, in the
		/// same order as _namesLocal.
		/// </summary>
		private const int PopulatingID = 20;
		private const int PopulatedID = 21;
		private const int RowExpandingID = 22;
		private const int RowExpandedID = 23;
		private const int RowCollapsingID = 24;
		private const int RowCollapsedID = 25;
		private const int GroupedRowExpandingID = 26;
		private const int GroupedRowExpandedID = 27;
		private const int GroupedRowCollapsingID = 28;
		private const int GroupedRowCollapsedID = 29;
		private const int GroupedColumnsChangingID = 30;
		private const int GroupedColumnsChangedID = 31;

        /// <summary>
        /// Equals the number of local IDs and of entries in _namesLocal, which is 12.
        /// </summary>
        private const int NumberOfPropertiesLocal = 12;

        /// <summary>
        /// Hides the base constant. 32 is the highest ID here, 31, plus one.
        /// </summary>
        protected new const int NumberOfProperties = 32;

		/// <summary>
		/// Listed in ID order, from Populating (20) to GroupedColumnsChanged (31). A new event
		/// needs its name appended here and the next free ID.
		/// </summary>
		private static string[] _namesLocal = new string[]
		{
			"Populating",
			"Populated",
			"RowExpanding",
			"RowExpanded",
			"RowCollapsing",
			"RowCollapsed",
			"GroupedRowExpanding",
			"GroupedRowExpanded",
			"GroupedRowCollapsing",
			"GroupedRowCollapsed",
			"GroupedColumnsChanging",
			"GroupedColumnsChanged"
		};

		#endregion //Private Variables

		#region Constructor
		/// <summary>
		/// Creates a new ContainerGridClientEvents instance.
		/// </summary>
		/// <param name="owner">The object that implements IExposesClientEvents</param>
		/// <param name="trackViewState">Whether to track the ViewState as the values change.</param>
		public ContainerGridClientEvents( ContainerGrid owner, bool trackViewState ) : base( owner, trackViewState )
		{
			// Registers the local names in addition to those of the base class.
			this.AddNames(ContainerGridClientEvents._namesLocal);
		}

		#endregion //Constructor	

		#region Client Events	
    
		#region Populating

		/// <summary>
		/// This client-side event is triggered when the root table of the grid has been dynamically finished loaded on the client.
		/// </summary>
		[LocalizedDescription("LD_CV_WHDGEventsPopulating")]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[ClientSideEventArguments(new string[]
		{
			"sender",
			"Infragistics.Web.UI.ContainerGrid",
			"eventArgs",
			"Infragistics.Web.UI.CancelContainerGridRowEventArgs"
		})]
		[NotifyParentProperty(true)]
		[SwitchToDesignView(true)]            
		public string Populating
		{
			get { return GetProperty(ContainerGridClientEvents.PopulatingID); }
			set { SetProperty(ContainerGridClientEvents.PopulatingID, value); }			
		}
    
		#endregion //Populating
    
		#region Populated

		/// <summary>
		/// This client-side event triggered when the root table of the grid has finished loading on the client.
		/// </summary>
		[LocalizedDescription("LD_CV_WHDGEventsPopulated")]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[ClientSideEventArguments(new string[]
		{
			"sender",
			"Infragistics.Web.UI.ContainerGrid",
			"row",
			"Infragistics.Web.UI.ContainerGridRow"
		})]
		[NotifyParentProperty(true)]
		[SwitchToDesignView(true)]         
		public string Populated
		{
		    get { return GetProperty(ContainerGridClientEvents.PopulatedID); }
			set { SetProperty(ContainerGridClientEvents.PopulatedID, value); }			
		}
    
		#endregion //Populated

		#region RowExpanding

		/// <summary>
		/// Client-side event that is triggered prior to a row being expanded as the result of a user interaction.
		/// </summary>
		[LocalizedDescription("LD_CV_WHDGEventsRowExpanding")]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[ClientSideEventArguments(new string[]
		{
			"sender",
			"Infragistics.Web.UI.ContainerGrid",
			"eventArgs",
			"Infragistics.Web.UI.CancelContainerGridRowEventArgs"
		})]
		[NotifyParentProperty(true)]
		[SwitchToDesignView(true)]
		public string RowExpanding
		{
			get { return this.GetProperty(ContainerGridClientEvents.RowExpandingID); }
			set { this.SetProperty(ContainerGridClientEvents.RowExpandingID, value); }			
		}
		
		#endregion //RowExpanding

		#region RowExpanded

		/// <summary>
		/// Client-side event that is triggered after a row has been expanded as the result of a user interaction.
		/// </summary>
		[LocalizedDescription("LD_CV_WHDGEventsRowExpanded")]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[ClientSideEventArguments(new string[]
		{
			"sender",
			"Infragistics.Web.UI.ContainerGrid",
			"eventArgs",
			"Infragistics.Web.UI.ContainerGridRowEventArgs"
		})]
		[NotifyParentProperty(true)]
		[SwitchToDesignView(true)]
		public string RowExpanded
		{
			get { return this.GetProperty(ContainerGridClientEvents.RowExpandedID); }
			set { this.SetProperty(ContainerGridClientEvents.RowExpandedID, value); }			
		}
		
		#endregion //RowExpanded

		#region RowCollapsing

		/// <summary>
		/// Client-side event that is triggered prior to a row being collapsed as the result of a user interaction.
		/// </summary>
		[LocalizedDescription("LD_CV_WHDGEventsRowCollapsing")]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[ClientSideEventArguments(new string[]
		{
			"sender",
			"Infragistics.Web.UI.ContainerGrid",
			"eventArgs",
			"Infragistics.Web.UI.CancelContainerGridRowEventArgs"
		})]
		[NotifyParentProperty(true)]
		[SwitchToDesignView(true)]
		public string RowCollapsing
		{
			get { return this.GetProperty(ContainerGridClientEvents.RowCollapsingID); }
			set { this.SetProperty(ContainerGridClientEvents.RowCollapsingID, value); }			
		}
		
		#endregion //RowCollapsing

		#region RowCollapsed

		/// <summary>
		/// Client-side event that is triggered after a row has been collapsed as the result of a user interaction.
		/// </summary>
		[LocalizedDescription("LD_CV_WHDGEventsRowCollapsed")]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[ClientSideEventArguments(new string[]
		{
			"sender",
			"Infragistics.Web.UI.ContainerGrid",
			"eventArgs",
			"Infragistics.Web.UI.ContainerGridRowEventArgs"
		})]
		[NotifyParentProperty(true)]
		[SwitchToDesignView(true)]
		public string RowCollapsed
		{
			get { return this.GetProperty(ContainerGridClientEvents.RowCollapsedID); }
			set { this.SetProperty(ContainerGridClientEvents.RowCollapsedID, value); }			
		}
		
		#endregion //RowCollapsed

		#region GroupedRowExpanding

		/// <summary>
		/// Specifies the client script that should be invoked before a &lt;GroupedRow&gt; is expanded from client-side code.
		/// </summary>
		[LocalizedDescription("LD_CV_WHDGEventsGroupedRowExpanding")]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[ClientSideEventArguments(new string[]
		{
			"sender",
			"Infragistics.Web.UI.ContainerGrid",
			"eventArgs",
			"Infragistics.Web.UI.CancelGroupedRowEventArgs"
		})]
		[NotifyParentProperty(true)]
		[SwitchToDesignView(true)]
		public string GroupedRowExpanding
		{
			get { return this.GetProperty(ContainerGridClientEvents.GroupedRowExpandingID); }
			set { this.SetProperty(ContainerGridClientEvents.GroupedRowExpandingID, value); }				
		}
		#endregion //GroupedRowExpanding	
	
		#region GroupedRowExpanded

		/// <summary>
		/// Specifies the client script that will execute after a &lt;GroupedRow&gt; has been expanded from client-side code.
		/// </summary>
		[LocalizedDescription("LD_CV_WHDGEventsGroupedRowExpanded")]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[NotifyParentProperty(true)]
		[ClientSideEventArguments(new string[]
		{
			"sender",
			"Infragistics.Web.UI.ContainerGrid",
			"eventArgs",
			"Infragistics.Web.UI.GroupedRowEventArgs"
		})]
		[SwitchToDesignView(true)]
		public string GroupedRowExpanded
		{
			get { return this.GetProperty(ContainerGridClientEvents.GroupedRowExpandedID); }
			set { this.SetProperty(ContainerGridClientEvents.GroupedRowExpandedID, value); }				
		}
		#endregion //GroupedRowExpanded	

		#region GroupedRowCollapsing

		/// <summary>
		/// Specifies the client script that should be invoked before a &lt;GroupedRow&gt; is collapsed from client-side code.
		/// </summary>
		[LocalizedDescription("LD_CV_WHDGEventsGroupedRowCollapsing")]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[ClientSideEventArguments(new string[]
		{
			"sender",
			"Infragistics.Web.UI.ContainerGrid",
			"eventArgs",
			"Infragistics.Web.UI.CancelGroupedRowEventArgs"
		})]
		[NotifyParentProperty(true)]
		[SwitchToDesignView(true)]
		public string GroupedRowCollapsing
		{
			get { return this.GetProperty(ContainerGridClientEvents.GroupedRowCollapsingID); }
			set { this.SetProperty(ContainerGridClientEvents.GroupedRowCollapsingID, value); }				
		}
		#endregion //GroupedRowCollapsing	

		#region GroupedRowCollapsed

		/// <summary>
		/// Specifies the client script that will execute after a &lt;GroupedRow&gt; has been collapsed from client-side code.
		/// </summary>
		[LocalizedDescription("LD_CV_WHDGEventsGroupedRowCollapsed")]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[NotifyParentProperty(true)]
		[ClientSideEventArguments(new string[]
		{
			"sender",
			"Infragistics.Web.UI.ContainerGrid",
			"eventArgs",
			"Infragistics.Web.UI.GroupedRowEventArgs"
		})]
		[SwitchToDesignView(true)]
		public string GroupedRowCollapsed
		{
			get { return this.GetProperty(ContainerGridClientEvents.GroupedRowCollapsedID); }
			set { this.SetProperty(ContainerGridClientEvents.GroupedRowCollapsedID, value); }				
		}
		#endregion //GroupedRowCollapsed	

		#region GroupedColumnsChanging

		/// <summary>
		/// Specifies the client script to execute before the columns in the grid are grouped or ungrouped. This script can be used to cancel the grouping or ungrouping operation.
		/// </summary>
		[LocalizedDescription("LD_CV_WHDGEventsGroupedColumnsChanging")]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[ClientSideEventArguments(new string[]
		{
			"sender",
			"Infragistics.Web.UI.ContainerGrid",
			"eventArgs",
			"Infragistics.Web.UI.CancelGroupedColumnsEventArgs"
		})]
		[NotifyParentProperty(true)]
		[SwitchToDesignView(true)]
		public string GroupedColumnsChanging
		{
			get { return this.GetProperty(ContainerGridClientEvents.GroupedColumnsChangingID); }
			set { this.SetProperty(ContainerGridClientEvents.GroupedColumnsChangingID, value);	}				
		}
		#endregion //GroupedColumnsChanging	

		#region GroupedColumnsChanged

		/// <summary>
		/// Specifies the client script to execute after the columns in the grid have been grouped or un grouped.
		/// </summary>
		[LocalizedDescription("LD_CV_WHDGEventsGroupedColumnsChanged")]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[NotifyParentProperty(true)]
		[ClientSideEventArguments(new string[]
		{
			"sender",
			"Infragistics.Web.UI.ContainerGrid",
			"eventArgs",
			"Infragistics.Web.UI.GroupedColumnsEventArgs"
		})]
		[SwitchToDesignView(true)]
		public string GroupedColumnsChanged
		{
			get { return this.GetProperty(ContainerGridClientEvents.GroupedColumnsChangedID); }
			set { this.SetProperty(ContainerGridClientEvents.GroupedColumnsChangedID, value); }				
		}
		#endregion //GroupedColumnsChanged	

		#endregion //Client Events	
    
		#region Base class overrides

		#region PostBackAction
		/// <summary>
		/// Only Populating is overridden. All other events keep the base postback behaviour.
		/// </summary>
		protected override AutoPostBackFlag PostBackAction(int indexOfClientEventName)
		{
			// The main grid may be null, so the check below tests it before use.
			WebHierarchicalDataGrid grid = ((ContainerGrid)this.Owner).MainGrid;

			// Populating posts back only when a main grid exists and its InitialDataBindDepth is 0
			// or more. The postback is asynchronous when Ajax is enabled and a full postback
			// otherwise.
			if (indexOfClientEventName == ContainerGridClientEvents.PopulatingID && grid != null && grid.InitialDataBindDepth >= 0)
			{
				if (grid.EnableAjax)
					return AutoPostBackFlag.Async;
				else
					return AutoPostBackFlag.On;
			}

			return base.PostBackAction(indexOfClientEventName);
		}
		#endregion //PostBackAction

		#endregion //Base class overrides
	}
	#endregion //ContainerGridClientEvents class
}
