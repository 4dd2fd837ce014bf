using Infragistics.Web.UI.Framework;
using System.Web.UI.WebControls;
using System.Web.UI;
using Infragistics.Web.UI;
using Infragistics.Web.UI.GridControls;
using System.Diagnostics.CodeAnalysis;

namespace Infragistics.Web.UI.GridControls
{
    /// <summary>
    /// Class that represents client-side event properties and their getter and setter methods;  This is the base class containing the common
    /// client events.
    /// </summary>
    [SuppressMessage("Microsoft.Security", "CA2136:TransparencyAnnotations", Justification = "Infragistics code does not use SecuritySafeCritical attributes at this time.")]
    [System.Security.Permissions.PermissionSet( System.Security.Permissions.SecurityAction.Demand, Name = "FullTrust" )]
    public class RowAddingClientEvents : EditableClientEvents
    {
        #region Constructor

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="owner">The grid object.</param>
        /// <param name="trackViewState">Determines whether we will be tracking view state.</param>
        public RowAddingClientEvents( WebDataGrid owner, bool trackViewState )
            : base( owner, trackViewState )
        {
        }

        #endregion

    }
}
