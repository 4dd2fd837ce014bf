/*
 * Declares three client-side event settings for row deleting. Each is a string stored by numeric
 * ID in the base client-events storage, and the constructor registers the names in the same order
 * as those IDs.
 */
using System;
using System.Web.UI;
using System.ComponentModel;
using System.Web;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.GridControls
{
    public class RowDeletingClientEvents : BehaviorClientEventsBase
    {
        #region Declarations
        /// <summary>
        /// Local IDs continue after the base positions: 3, 4 and 5 pair in order with the three
        /// entries of _namesLocal. NumberOfProperties, 6, is the highest ID plus one.
        /// </summary>
        private const int DeleteButtonDisplayingID = 3;
        private const int DeleteButtonDisplayedID = 4;
        private const int DeleteButtonHiddenID = 5;
        private const int NumberOfPropertiesLocal = 3;
        protected const int NumberOfProperties = 0x6;
        /// <summary>
        /// The order must match the IDs above: DeleteButtonDisplaying is entry 0 here and ID 3.
        /// </summary>
        private static string[] _namesLocal = new string[] { "DeleteButtonDisplaying", "DeleteButtonDisplayed", "DeleteButtonHidden" };
        #endregion

        #region Construction

        #region Public Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="RowDeletingClientEvents"/> class.
        /// </summary>
        /// <param name="owner">The grid that owns the client events.</param>
        /// <param name="trackViewState">Whether the view state is tracked.</param>
        public RowDeletingClientEvents(WebDataGrid owner, bool trackViewState)
            : base(owner, trackViewState)
        {
            // Registers the local names in the same order as IDs 3 to 5, after the base
            // constructor has run.
            AddNames(_namesLocal);
        }
        #endregion

        #endregion //Construction

        #region Properties

        /// <summary>
        /// Occurs before the delete link for a row is to be displayed.
        /// </summary>
        [DefaultValueAttribute("")]
        [NotifyParentProperty(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.DeleteRowButtonEventArgs")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [LocalizedDescription("LD_WDG_RD_CE_DeleteButtonDisplaying")]
        [SwitchToDesignView(true)]
        public string DeleteButtonDisplaying
        {
            // Reads and writes the string stored under ID 3; the next two properties do the same
            // with IDs 4 and 5.
            get { return GetProperty(DeleteButtonDisplayingID); }
            set { SetProperty(DeleteButtonDisplayingID, value); }
        }

        /// <summary>
        /// Occurs after a delete link for a row has been displayed.
        /// </summary>
        [DefaultValueAttribute("")]
        [NotifyParentProperty(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.DeleteRowButtonEventArgs")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [LocalizedDescription("LD_WDG_RD_CE_DeleteButtonDisplayed")]
        [SwitchToDesignView(true)]
        public string DeleteButtonDisplayed
        {
            // Uses ID 4, the second entry of _namesLocal.
            get { return GetProperty(DeleteButtonDisplayedID); }
            set { SetProperty(DeleteButtonDisplayedID, value); }
        }

        /// <summary>
        /// Occurs after the delete link for a row is hidden.
        /// </summary>
        [DefaultValueAttribute("")]
        [NotifyParentProperty(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.DeleteRowButtonEventArgs")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [LocalizedDescription("LD_WDG_RD_CE_DeleteButtonHidden")]
        [SwitchToDesignView(true)]
        public string DeleteButtonHidden
        {
            // Uses ID 5, the last local ID and the third entry of _namesLocal.
            get { return GetProperty(DeleteButtonHiddenID); }
            set { SetProperty(DeleteButtonHiddenID, value); }
        }

        #endregion
    }
}
