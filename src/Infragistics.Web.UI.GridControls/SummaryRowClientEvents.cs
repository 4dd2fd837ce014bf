using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Web.UI;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.GridControls
{
    /// <summary>
    /// Represents the client-side events of the summary row behavior.
    /// </summary>
    public class SummaryRowClientEvents : BehaviorClientEventsBase
    {
        #region Constants

        /// <summary>
        /// The seven IDs run 3 to 9 in the same order as the seven entries of _namesLocal. Keep
        /// both in step when adding or removing an event.
        /// </summary>
        private const int SummaryCalculatedID = 3;
        private const int SummaryDropdownDisplayingID = 4;
        private const int SummaryDropdownDisplayedID = 5;
        private const int SummaryDropdownHidingID = 6;
        private const int SummaryDropdownHiddenID = 7;
        private const int CalculateCustomSummaryID = 8;
		private const int CalculateSummaryID = 9;

        /// <summary>
        /// Equals the length of _namesLocal and the count of IDs 3 through 9.
        /// </summary>
        private const int NumberOfPropertiesLocal = 7;

        /// <summary>
        /// One past the highest local ID (9 + 1). A derived class adding events would start its IDs
        /// at 10.
        /// </summary>
        protected const int NumberOfProperties = 10;

        #endregion

        #region Members

        private SummaryRow _gridSummaryRow;

        private SummaryRow SummaryRow
        {
            get
            {
                return _gridSummaryRow;
            }
        }

        #endregion // Members

        #region Constructor

        /// <summary>
        /// The owner and the tracking flag go to the base class; only the summary row is kept here.
        /// </summary>
        public SummaryRowClientEvents( WebDataGrid owner, SummaryRow gridSummaryRow, bool trackViewState )
            : base( owner, trackViewState )
        {
            // The static array is initialized before any instance constructor runs, so it is never
            // null here. Every instance registers the same seven names.
            this.AddNames( _namesLocal );
			_gridSummaryRow = gridSummaryRow;
        }

        #endregion // Constructor

        #region Public Properties

        #region SummaryCalculated

		/// <summary>
		/// Event that is raised when a summary value is calculated.
		/// </summary>
		/// <remarks>
		/// <p class="body">To use a JavaScript function specify its name.</p>
		///</remarks>
		[DefaultValue( "" )]
        [LocalizedDescription( "LD_CV_SummaryCalculated" )]
        [Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) )]
        [SwitchToDesignView( true )]
        [ClientSideEventArguments( new string[] { "sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.SummaryCalculatedArgs"
                                                  } )]
        [NotifyParentProperty( true )]
        public string SummaryCalculated
        {
            get
            {
                // Returns the name of a JavaScript function. An empty string is the designer
                // default, so it is not persisted.
                return this.GetProperty( SummaryCalculatedID );
            }
            set
            {
                this.SetProperty( SummaryCalculatedID, value );
            }
        }

        #endregion // SummaryCalculated

        #region SummaryDropdownDisplaying

		/// <summary>
		/// Event that is raised before the dropdown list of the summary row is displayed.
		/// </summary>
		/// <remarks>
		/// <p class="body">To use a JavaScript function specify its name.</p>
		///	</remarks>
		[DefaultValue( "" )]
		[LocalizedDescription( "LD_CV_SummaryDropdownDisplaying" )]
        [Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) )]
        [SwitchToDesignView( true )]
        [ClientSideEventArguments( new string[] { "sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.CancelDropDownEventArgs"
                                                  } )]
        [NotifyParentProperty( true )]
        public string SummaryDropdownDisplaying
        {
            get
            {
                // The handler receives cancelable arguments, so it can stop the dropdown from
                // opening.
                return this.GetProperty( SummaryDropdownDisplayingID );
            }
            set
            {
                this.SetProperty( SummaryDropdownDisplayingID, value );
            }
        }

        #endregion // SummaryDropdownDisplaying

        #region SummaryDropdownDisplayed

		/// <summary>
		/// Event that is raised after the dropdown list of the summary row is displayed.
		/// </summary>
		/// <remarks>
		/// <p class="body">To use a JavaScript function specify its name.</p>
		///	</remarks>
		[DefaultValue( "" )]
		[LocalizedDescription( "LD_CV_SummaryDropdownDisplayed" )]
        [Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) )]
        [SwitchToDesignView( true )]
        [ClientSideEventArguments( new string[] { "sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.DropDownEventArgs"
                                                  } )]
        [NotifyParentProperty( true )]
        public string SummaryDropdownDisplayed
        {
            get
            {
                // Raised after display with non-cancelable arguments; the dropdown is already
                // shown.
                return this.GetProperty( SummaryDropdownDisplayedID );
            }
            set
            {
                this.SetProperty( SummaryDropdownDisplayedID, value );
            }
        }

        #endregion // SummaryDropdownDisplayed

        #region SummaryDropdownHiding

		/// <summary>
		/// Event that is raised before the dropdown list of the summary row is hidden.
		/// </summary>
		/// <remarks>
		/// <p class="body">To use a JavaScript function specify its name.</p>
		///	</remarks>
		[DefaultValue( "" )]
		[LocalizedDescription( "LD_CV_SummaryDropdownHiding" )]
        [Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) )]
        [SwitchToDesignView( true )]
        [ClientSideEventArguments( new string[] { "sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.CancelDropDownEventArgs"
                                                  } )]
        [NotifyParentProperty( true )]
        public string SummaryDropdownHiding
        {
            get
            {
                // The handler receives cancelable arguments, so it can keep the dropdown open.
                return this.GetProperty( SummaryDropdownHidingID );
            }
            set
            {
                this.SetProperty( SummaryDropdownHidingID, value );
            }
        }

        #endregion // SummaryDropdownHiding

        #region SummaryDropdownHidden

		/// <summary>
		/// Event that is raised after the dropdown list of the summary row is hidden.
		/// </summary>
		/// <remarks>
		/// <p class="body">To use a JavaScript function specify its name.</p>
		///	</remarks>
		[DefaultValue( "" )]
		[LocalizedDescription( "LD_CV_SummaryDropdownHidden" )]
        [Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) )]
        [SwitchToDesignView( true )]
        [ClientSideEventArguments( new string[] { "sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.DropDownEventArgs"
                                                  } )]
        [NotifyParentProperty( true )]
        public string SummaryDropdownHidden
        {
            get
            {
                // Raised after hiding with non-cancelable arguments.
                return this.GetProperty( SummaryDropdownHiddenID );
            }
            set
            {
                this.SetProperty( SummaryDropdownHiddenID, value );
            }
        }

        #endregion // SummaryDropdownHidden

        #region CalculateCustomSummary

		/// <summary>
		/// Event that is raised when a non-built in summary calculation is required to be performed on client data.
		/// </summary>
		/// <remarks>
		/// <p class="body">To use a JavaScript function specify its name.</p>
		///	</remarks>
		[DefaultValue( "" )]
		[SwitchToDesignView( true )]
        [NotifyParentProperty( true )]
        [Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) )]
        [ClientSideEventArguments( new string[] { "sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.CalculateCustomSummaryArgs"
                                                  } )]
        [LocalizedDescription( "LD_CV_CalculateCustomSummary" )]
        public string CalculateCustomSummary
        {
            get
            {
                // Covers summaries that are not built in. CalculateSummary below covers the
                // built-in ones.
                return this.GetProperty( CalculateCustomSummaryID );
            }
            set
            {
                this.SetProperty( CalculateCustomSummaryID, value );
            }
        }

        #endregion // CalculateCustomSummary

        #region CalculateSummary

		/// <summary>
		/// Event that is raised when a built in summary calculation is required to be performed on client data.
		/// </summary>
		/// <remarks>
		/// <p class="body">To use a JavaScript function specify its name.</p>
		///	</remarks>
		[DefaultValue( "" )]
		[SwitchToDesignView( true )]
        [NotifyParentProperty( true )]
        [Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) )]
        [ClientSideEventArguments( new string[] { "sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.CalculateSummaryArgs"
                                                  } )]
        [LocalizedDescription( "LD_CV_CalculateSummary" )]
        public string CalculateSummary
        {
            get
            {
                // Same storage pattern as the other events; only the ID differs.
                return this.GetProperty( CalculateSummaryID );
            }
            set
            {
                this.SetProperty( CalculateSummaryID, value );
            }
        }

        #endregion // CalculateSummary

        #endregion // Public Properties

        #region ColumnSettings array

        /// <summary>
        /// The position in this array pairs with the ID constants: index 0 is ID 3, through index 6
        /// as ID 9. Reordering entries breaks that pairing.
        /// </summary>
        private static string[] _namesLocal = new string[]{
            "SummaryCalculated",
            "SummaryDropdownDisplaying",
            "SummaryDropdownDisplayed",
            "SummaryDropdownHiding",
            "SummaryDropdownHidden",
            "CalculateCustomSummary",
            "CalculateSummary"	

        };

        #endregion // ColumnSettings array
    }
}
