/*
 * Cell editing client events; this type adds no members and only passes the owning grid and
 * view-state tracking flag to its base.
 */
using Infragistics.Web.UI;
using Infragistics.Web.UI.GridControls;

namespace Infragistics.Web.UI.GridControls
{
    /// <summary>
	/// Class CellEditingClientEvents
	/// </summary>
	public class CellEditingClientEvents : EditableClientEvents    
	{
		#region Constructors
        public CellEditingClientEvents(WebDataGrid owner, bool trackViewState) : base(owner, trackViewState){}
		#endregion //Constructors
	}
}
