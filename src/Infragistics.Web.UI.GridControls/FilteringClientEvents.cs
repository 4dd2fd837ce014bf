using System;
using System.ComponentModel;
using System.Linq;
using System.Security.Permissions;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.GridControls
{
    /// <summary>
    /// Contains all of the client events that belong to the Filtering behavior.
    /// </summary> 
    public class FilteringClientEvents : EditableClientEvents
    {
        /// <summary>
        /// These IDs continue after the first seven slots, so 7 + NumberOfPropertiesLocal (7) =
        /// NumberOfProperties (14); a new event needs the next ID and both counts raised by one.
        /// </summary>
        private const int DataFilteringID = 7;
        private const int DataFilteredID = 8;
        private const int ColumnFilterAddedID = 9;
        private const int FilterDropdownDisplayingID = 10;
        private const int FilterDropdownDisplayedID = 11;
        private const int FilterDropdownHidingID = 12;
        private const int FilterDropdownHiddenID = 13;
        private const int NumberOfPropertiesLocal = 7;

        /// <summary>
        /// Hides the base constant so that this class reports the base slots plus its own seven, 7
        /// + 7 = 14.
        /// </summary>
        protected new const int NumberOfProperties = 14;
        private Filtering _gridFiltering;




        /// <summary>
        /// Private accessor for the Filtering object passed to the constructor, used only to reach
        /// the owning grid's EnableAjax setting.
        /// </summary>
        private Filtering Filtering
        {
            get
            {
                return _gridFiltering;
            }
        }

        /// <summary>
        /// Creates an instance of a FilteringClientEvents object.
        /// </summary>
        /// <param name="owner">The grid that owns the events.</param>
        /// <param name="gridFiltering">The Filtering object.</param>
        /// <param name="trackViewState">Indicates whether the object should track its view state.</param>
        public FilteringClientEvents(WebDataGrid owner, Filtering gridFiltering, bool trackViewState)
            :
            base(owner, trackViewState) 
        {
            // Registers the seven local event names on top of the base set; the static array is
            // initialized before any instance is built, so it is never null here.
            this.AddNames(_namesLocal);
            // PostBackAction dereferences Filtering.Grid, so gridFiltering must be non-null by the
            // time postback actions are queried.
            _gridFiltering = gridFiltering;
        }

        /// <summary>
        /// The JavaScript event handler that is called before data filtering occurs.
        /// </summary>
        [ClientSideEventArguments("sender", Globals.xNamespace + ".WebDataGrid", "eventArgs", Globals.xNamespace + ".CancelApplyFiltersEventArgs")]
        [SwitchToDesignView(true)]
        [DefaultValue("")]
        [global::System.ComponentModel.NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Globals.xDesignAssemblyName + ", Version=" + Globals.xAssemblyVersion + ", Culture=neutral, PublicKeyToken=" + Globals.xAssemblyPublicKey, typeof(global::System.Drawing.Design.UITypeEditor))]
        [LocalizedDescription("LD_CV_DataFiltering")]
        public string DataFiltering
        {
            get
            {
                // Each event handler text is kept in the property slot addressed by its ID, so the
                // getter and setter must use the same constant.
                return GetProperty(DataFilteringID);
            }
            set
            {
                SetProperty(DataFilteringID, value);
            }
        }

        /// <summary>
        /// The JavaScript event handler that is called after data filtering has occurred.
        /// </summary>
        [ClientSideEventArguments("sender", Globals.xNamespace + ".WebDataGrid", "eventArgs", Globals.xNamespace + ".DataFilteredArgs")]
        [SwitchToDesignView(true)]
        [DefaultValue("")]
        [global::System.ComponentModel.NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Globals.xDesignAssemblyName + ", Version=" + Globals.xAssemblyVersion + ", Culture=neutral, PublicKeyToken=" + Globals.xAssemblyPublicKey, typeof(global::System.Drawing.Design.UITypeEditor))]
        [LocalizedDescription("LD_CV_DataFiltered")]
        public string DataFiltered
        {
            get
            {
                return GetProperty(DataFilteredID);
            }
            set
            {
                SetProperty(DataFilteredID, value);
            }
        }

        /// <summary>
        /// The JavaScript event handler that is called after a filter has been added for a column.
        /// </summary>
        [ClientSideEventArguments("sender", Globals.xNamespace + ".WebDataGrid", "eventArgs", Globals.xNamespace + ".ColumnFilterAddedArgs")]
        [SwitchToDesignView(true)]
        [DefaultValue("")]
        [global::System.ComponentModel.NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Globals.xDesignAssemblyName + ", Version=" + Globals.xAssemblyVersion + ", Culture=neutral, PublicKeyToken=" + Globals.xAssemblyPublicKey, typeof(global::System.Drawing.Design.UITypeEditor))]
        [LocalizedDescription("LD_CV_ColumnFilterAdded")]
        public string ColumnFilterAdded
        {
            get
            {
                return GetProperty(ColumnFilterAddedID);
            }
            set
            {
                SetProperty(ColumnFilterAddedID, value);
            }
        }

        /// <summary>
        /// The JavaScript event handler that is called before a column drop-down is displayed.
        /// </summary>
        [ClientSideEventArguments("sender", Globals.xNamespace + ".WebDataGrid", "eventArgs", Globals.xNamespace + ".CancelDropDownEventArgs")]
        [SwitchToDesignView(true)]
        [DefaultValue("")]
        [global::System.ComponentModel.NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Globals.xDesignAssemblyName + ", Version=" + Globals.xAssemblyVersion + ", Culture=neutral, PublicKeyToken=" + Globals.xAssemblyPublicKey, typeof(global::System.Drawing.Design.UITypeEditor))]
        [LocalizedDescription("LD_CV_FilterDropdownDisplaying")]
        public string FilterDropdownDisplaying
        {
            get
            {
                return GetProperty(FilterDropdownDisplayingID);
            }
            set
            {
                SetProperty(FilterDropdownDisplayingID, value);
            }
        }

        /// <summary>
        /// The JavaScript event handler that is called after a column drop-down has been displayed.
        /// </summary>
        [ClientSideEventArguments("sender", Globals.xNamespace + ".WebDataGrid", "eventArgs", Globals.xNamespace + ".DropDownEventArgs")]
        [SwitchToDesignView(true)]
        [DefaultValue("")]
        [global::System.ComponentModel.NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Globals.xDesignAssemblyName + ", Version=" + Globals.xAssemblyVersion + ", Culture=neutral, PublicKeyToken=" + Globals.xAssemblyPublicKey, typeof(global::System.Drawing.Design.UITypeEditor))]
        [LocalizedDescription("LD_CV_FilterDropdownDisplayed")]
        public string FilterDropdownDisplayed
        {
            get
            {
                return GetProperty(FilterDropdownDisplayedID);
            }
            set
            {
                SetProperty(FilterDropdownDisplayedID, value);
            }
        }

        /// <summary>
        /// The JavaScript event handler that is called before a column drop-down is hidden.
        /// </summary>
        [ClientSideEventArguments("sender", Globals.xNamespace + ".WebDataGrid", "eventArgs", Globals.xNamespace + ".CancelDropDownEventArgs")]
        [SwitchToDesignView(true)]
        [DefaultValue("")]
        [global::System.ComponentModel.NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Globals.xDesignAssemblyName + ", Version=" + Globals.xAssemblyVersion + ", Culture=neutral, PublicKeyToken=" + Globals.xAssemblyPublicKey, typeof(global::System.Drawing.Design.UITypeEditor))]
        [LocalizedDescription("LD_CV_FilterDropdownHiding")]
        public string FilterDropdownHiding
        {
            get
            {
                return GetProperty(FilterDropdownHidingID);
            }
            set
            {
                SetProperty(FilterDropdownHidingID, value);
            }
        }

        /// <summary>
        /// The JavaScript event handler that is called after a column drop-down has been hidden.
        /// </summary>
        [ClientSideEventArguments("sender", Globals.xNamespace + ".WebDataGrid", "eventArgs", Globals.xNamespace + ".DropDownEventArgs")]
        [SwitchToDesignView(true)]
        [DefaultValue("")]
        [global::System.ComponentModel.NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Globals.xDesignAssemblyName + ", Version=" + Globals.xAssemblyVersion + ", Culture=neutral, PublicKeyToken=" + Globals.xAssemblyPublicKey, typeof(global::System.Drawing.Design.UITypeEditor))]
        [LocalizedDescription("LD_CV_FilterDropdownHidden")]
        public string FilterDropdownHidden
        {
            get
            {
                return GetProperty(FilterDropdownHiddenID);
            }
            set
            {
                SetProperty(FilterDropdownHiddenID, value);
            }
        }

        /// <summary>
        /// This method is called from ClientEvents.PostBackAction(int indexOfClientEventName). It determines the appropriate post back action that the server should take.
        /// </summary>
        /// <param name="indexOfClientEventName">Index of the ClientEvent that is being checked</param>
        /// <returns>An AutoPostBack flag that determines whether auto postbacks should be off or enabled, and whether to enable the Ajax transaction for the event</returns>
        protected override AutoPostBackFlag PostBackAction( int indexOfClientEventName )
        {
            // if the index of the ClientEvent being checked is the index of the Filtering event...
            if ( indexOfClientEventName == DataFilteringID )
            {
                // ... use an ajax postback when ajax is enabled
                if ( this.Filtering.Grid.EnableAjax )
                {
                    return AutoPostBackFlag.Async;
                }
                return AutoPostBackFlag.On;
            }
            // otherwise delegate to the base class
            return base.PostBackAction( indexOfClientEventName );
        }

        /// <summary>
        /// Order must follow the IDs: position 0 pairs with DataFilteringID 7 and position 6 with
        /// FilterDropdownHiddenID 13. The length must equal NumberOfPropertiesLocal, and 'new'
        /// hides the base class's own name list.
        /// </summary>
        private static new string[] _namesLocal = new string[] { "DataFiltering",
                                                                  "DataFiltered",
                                                                  "ColumnFilterAdded",
                                                                  "FilterDropdownDisplaying",
                                                                  "FilterDropdownDisplayed",
                                                                  "FilterDropdownHiding",
                                                                  "FilterDropdownHidden" };
    }
}
