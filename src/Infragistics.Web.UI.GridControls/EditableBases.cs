using System.ComponentModel;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.GridControls
{
	// The editing behaviours' issue (14) owns these two bases; the filtering behaviour derives from them (ColumnFilteringSetting,
	// FilteringClientEvents). They have the shape the editing branch gives them: once that branch is in, this file goes.

	#region ColumnEditSetting

	/// <summary>
	/// A column setting of an editing behaviour: whether the column is read-only (client property 0).
	/// </summary>
	public class ColumnEditSetting : ColumnSetting
	{
		/// <summary>Creates a setting.</summary>
		public ColumnEditSetting()
		{
		}

		/// <summary>Creates a setting of the grid.</summary>
		public ColumnEditSetting(WebDataGrid grid) : base(grid)
		{
		}

		/// <summary>Gets the number of client properties.</summary>
		protected override int PropCount
		{
			get { return 1; }
		}

		/// <summary>Gets or sets whether the cells of the column cannot be edited.</summary>
		[DefaultValue(false)]
		[NotifyParentProperty(true)]
		public virtual bool ReadOnly
		{
			get { return this.GetValue(0, false); }
			set { this.SetValue(0, value); }
		}

		/// <summary>Gets the key of the setting in the client state: the column key.</summary>
		protected internal override string FullAddress
		{
			get { return this.ColumnKey; }
		}
	}

	#endregion

	#region EditableClientEvents

	/// <summary>
	/// The client events of the editing behaviours: EnteringEditMode, EnteredEditMode, ExitingEditMode and ExitedEditMode (ids 3 to 6).
	/// </summary>
	public class EditableClientEvents : BehaviorClientEventsBase
	{
		/// <summary>The number of events up to this class.</summary>
		protected new const int NumberOfProperties = 7;

		/// <summary>The names of the events this class adds.</summary>
		protected static string[] _namesLocal = new string[] { "EnteringEditMode", "EnteredEditMode", "ExitingEditMode", "ExitedEditMode" };

		/// <summary>
		/// Creates the client events of an editing behaviour of the grid.
		/// </summary>
		public EditableClientEvents(WebDataGrid owner, bool trackViewState) : base(owner, trackViewState)
		{
			this.AddNames(_namesLocal);
		}
	}

	#endregion
}
