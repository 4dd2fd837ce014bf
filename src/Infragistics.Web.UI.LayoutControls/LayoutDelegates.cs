using System;

namespace Infragistics.Web.UI.LayoutControls
{
	/// <summary>Handles the Moved event of a WebDialogWindow.</summary>
	public delegate void DialogWindowMovedEventHandler(object sender, DialogWindowMovedEventArgs e);

	/// <summary>Handles the Resized event of a WebDialogWindow.</summary>
	public delegate void DialogWindowResizedEventHandler(object sender, DialogWindowResizedEventArgs e);

	/// <summary>Handles the StateChanged event of a WebDialogWindow.</summary>
	public delegate void DialogWindowStateChangedEventHandler(object sender, DialogWindowStateChangedEventArgs e);

	/// <summary>Handles the Collapsed event of a WebSplitter.</summary>
	public delegate void SplitterPaneCollapsedEventHandler(object sender, SplitterPaneCollapsedEventArgs e);

	/// <summary>Handles the Expanded event of a WebSplitter.</summary>
	public delegate void SplitterPaneExpandedEventHandler(object sender, SplitterPaneExpandedEventArgs e);

	/// <summary>Handles the SplitterPaneSizeChanged event of a WebSplitter.</summary>
	public delegate void SplitterPaneSizeChangedEventHandler(object sender, SplitterPaneSizeChangedEventArgs e);

	/// <summary>Handles the SplitterBarPositionChanged event of a WebSplitter.</summary>
	public delegate void SplitterBarPositionChangedEventHandler(object sender, SplitterBarPositionChangedEventArgs e);
}
