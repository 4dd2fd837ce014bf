using Infragistics.Web.UI.Framework;
using System.Web.UI.WebControls;
using System.ComponentModel;
using System.Web.UI;
using Infragistics.Web.UI;
using Infragistics.Web.UI.GridControls;

namespace Infragistics.Web.UI.GridControls
{
    /// <summary>
    /// Class that represents client-side event properties and their getter and setter methods;  This is the base class containing the common
    /// client events.
    /// </summary>
    [System.Security.Permissions.PermissionSet(System.Security.Permissions.SecurityAction.Demand, Name = "FullTrust")]
    public class RowEditClientEvents : BehaviorClientEventsBase
    {
        #region Member Variables
		private const int EnteringEditModeID = 3;
		private const int EnteredEditModeID = 4;
		private const int ExitingEditModeID = 5;
		private const int ExitedEditModeID = 6;
		/// <summary>
		/// The names are listed in the same order as the IDs 3 to 6 above, so the first name goes
		/// with ID 3 and the last with ID 6. Keep the names and the IDs in step when adding an
		/// event.
		/// </summary>
		private readonly static string[] _namesLocal = new string[] { "EnteringEditMode", "EnteredEditMode", "ExitingEditMode", "ExitedEditMode" };
		/// <summary>
		/// This must equal the length of the names array and the number of IDs declared here.
		/// </summary>
		private const int NumberOfPropertiesLocal = 4;
		/// <summary>
		/// This is one past the last ID declared here (6 + 1 = 7). Raise it if another ID is added
		/// above.
		/// </summary>
		protected const int NumberOfProperties = 7; 
        #endregion

        #region Constructor

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="owner">The grid object.</param>
        /// <param name="trackViewState">Determines whether we will be tracking view state.</param>
        public RowEditClientEvents( WebDataGrid owner, bool trackViewState )
            : base( owner, trackViewState )
        {
			
			// This runs after the base constructor, so the names of this class are added after any
			// names the base class sets up.
			AddNames( _namesLocal );
        }

        #endregion


		#region Public Properties

		#region EnteringEditMode
		/// <summary>
		/// Gets/Sets the client-side event that occurs when the grid is about to be put into edit mode.
		/// </summary>
		[Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.EnteringRowEditEventArgs")]
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		[System.ComponentModel.DefaultValue("")]
		[System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + AssemblyRef.DesignerAssemblyName, typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.NotifyParentProperty(true)]
		[LocalizedDescription("LD_WDG_RE_CE_EnteringEditMode")]
		public string EnteringEditMode
		{
			get
			{
				// The value is read by numeric ID rather than by property name, so the ID constant
				// decides which slot each event uses.
				return this.GetProperty(EnteringEditModeID);
			}
			set
			{
				// The value is stored under the same ID the getter reads, so changing one ID
				// without the other would split the property across two slots.
				this.SetProperty(EnteringEditModeID, value);
			}
		}
		#endregion //EnteringEditMode
		#region EnteredEditMode
		/// <summary>
		/// Gets/Sets the client-side event that occurs when the grid has entered edit mode.
		/// </summary>
		[Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.EnteredRowEditEventArgs")]
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		[System.ComponentModel.DefaultValue("")]
		[System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + AssemblyRef.DesignerAssemblyName, typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.NotifyParentProperty(true)]
		[LocalizedDescription("LD_WDG_RE_CE_EnteredEditMode")]
		public string EnteredEditMode
		{
			get
			{
				return this.GetProperty(EnteredEditModeID);
			}
			set
			{
				this.SetProperty(EnteredEditModeID, value);
			}
		}
		#endregion //EnteredEditMode
		#region ExitingEditMode
		/// <summary>
		/// Gets/Sets the client-side event that occurs when the grid is about to exit edit mode.
		/// </summary>
		[Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.ExitingRowEditEventArgs")]
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		[System.ComponentModel.DefaultValue("")]
		[System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + AssemblyRef.DesignerAssemblyName, typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.NotifyParentProperty(true)]
		[LocalizedDescription("LD_WDG_RE_CE_ExitingEditMode")]
		public string ExitingEditMode
		{
			get
			{
				return this.GetProperty(ExitingEditModeID);
			}
			set
			{
				this.SetProperty(ExitingEditModeID, value);
			}
		}
		#endregion //ExitingEditMode
		#region ExitedEditMode
		/// <summary>
		/// Gets/Sets the client-side event that occurs when the grid has exited edit mode.
		/// </summary>
		[Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.ExitedRowEditEventArgs")]
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		[System.ComponentModel.DefaultValue("")]
		[System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + AssemblyRef.DesignerAssemblyName, typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.NotifyParentProperty(true)]
		[LocalizedDescription("LD_WDG_RE_CE_ExitedEditMode")]
		public string ExitedEditMode
		{
			get
			{
				return this.GetProperty(ExitedEditModeID);
			}
			set
			{
				this.SetProperty(ExitedEditModeID, value);
			}
		}
		#endregion //ExitedEditMode
		#endregion


	}
}
