using System;

namespace Infragistics.Web.UI.LayoutControls
{
	/// <summary>
	/// The state of a WebDialogWindow. The numbers are the ones the client posts.
	/// </summary>
	public enum DialogWindowState
	{
		/// <summary>Shown at its size and place.</summary>
		Normal = 0,
		/// <summary>Only the header shows.</summary>
		Minimized = 1,
		/// <summary>Fills its parent.</summary>
		Maximized = 2,
		/// <summary>Not shown.</summary>
		Hidden = 3
	}

	/// <summary>
	/// Where a WebDialogWindow first shows.
	/// </summary>
	public enum DialogWindowPosition
	{
		/// <summary>At its Left and Top.</summary>
		Manual = 0,
		/// <summary>In the middle of the window.</summary>
		Centered = 1
	}

	/// <summary>
	/// The direction in which a splitter pane collapses.
	/// </summary>
	public enum CollapseDirection
	{
		/// <summary>The pane does not collapse.</summary>
		None = 0,
		/// <summary>The pane collapses towards the previous pane.</summary>
		PreviousPane = 1,
		/// <summary>The pane collapses towards the next pane.</summary>
		NextPane = 2
	}

	/// <summary>
	/// The place of the image of a tab relative to its text.
	/// </summary>
	public enum TabImageAlignment
	{
		/// <summary>Before the text.</summary>
		Leading = 0,
		/// <summary>After the text.</summary>
		Trailing = 1
	}
}
