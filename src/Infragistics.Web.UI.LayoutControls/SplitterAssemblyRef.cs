/*
 * Declares name constants for the splitter's type and client script resources, and event-argument
 * classes that hand handlers the pane or panes an event concerns. It also declares a flags object
 * that keeps one auto-postback setting per splitter event. The flags read and write through the
 * ObjectBase value store under one-letter keys, each defaulting to Off. IsEmpty and ToString both
 * build on those three stored values.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.ComponentModel;

using Infragistics.Web.UI;
using System.Web.UI.Design;
using Infragistics.Web.UI.Framework;
using System.Drawing.Design;
using Infragistics.Web.Shared;

namespace Infragistics.Web.UI.LayoutControls
{
	//  Note: The client framework uses the string values of these types (names must match)
	//  when it determines what assemblies to load when loading an app from viewstate.
	class SplitterAssemblyRef
	{
		internal const string SplitterTypeName = "Infragistics.Web.UI.WebSplitter";

		internal const string SplitterBehavior = "igSplitter.js";
		internal const string SplitterFolder = "Infragistics.Web.UI.LayoutControls.WebSplitter.js";
		internal const string SplitterFolder_release = "Infragistics.Web.UI.LayoutControls.WebSplitter.js_obf";
	}

	#region SplitterPaneCollapsedEventArgs

	/// <summary>
	/// Carries the pane that collapsed. Like the expanded and size-changed classes below, it has an
	/// internal constructor, so only this assembly creates it, and handlers get the pane through a
	/// read-only property.
	/// </summary>
	public class SplitterPaneCollapsedEventArgs : EventArgs
	{
		private SplitterPane _pane;

		internal SplitterPaneCollapsedEventArgs( SplitterPane pane )
		{
			_pane = pane;
		}

		public SplitterPane Pane
		{
			get
			{
				return _pane;
			}
		}
	}

	#endregion //SplitterPaneCollapsedEventArgs

	#region SplitterPaneExpandedEventArgs

	public class SplitterPaneExpandedEventArgs : EventArgs
	{
		private SplitterPane _pane;

		internal SplitterPaneExpandedEventArgs( SplitterPane pane )
		{
			_pane = pane;
		}

		public SplitterPane Pane
		{
			get
			{
				return _pane;
			}
		}
	}

	#endregion //SplitterPaneExpandedEventArgs

	#region SplitterPaneSizeChangedEventArgs

	public class SplitterPaneSizeChangedEventArgs : EventArgs
	{
		private SplitterPane _pane;

		internal SplitterPaneSizeChangedEventArgs( SplitterPane pane )
		{
			_pane = pane;
		}

		public SplitterPane Pane
		{
			get
			{
				return _pane;
			}
		}
	}

	#endregion //SplitterPaneSizeChangedEventArgs

	#region SplitterBarPositionChangedEventArgs

	/// <summary>
	/// Carries the two panes passed in when a splitter bar position changes, exposed read-only in
	/// the order the constructor received them.
	/// </summary>
	public class SplitterBarPositionChangedEventArgs : EventArgs
	{
		private SplitterPane _previousPane;
		private SplitterPane _nextPane;

		internal SplitterBarPositionChangedEventArgs( SplitterPane previousPane, SplitterPane nextPane )
		{
			_previousPane = previousPane;
			_nextPane = nextPane;
		}

		public SplitterPane PreviousPane
		{
			get
			{
				return _previousPane;
			}
		}

		public SplitterPane NextPane
		{
			get
			{
				return _nextPane;
			}
		}
	}

	#endregion //SplitterBarPositionChangedEventArgs

	#region SplitterAutoPostBackFlags

	public class SplitterAutoPostBackFlags : ObjectBase
	{
		#region Constructor

		/// <summary>
		/// The tracking flag is passed straight to ObjectBase.
		/// </summary>
		public SplitterAutoPostBackFlags( bool trackViewState )
			: base( trackViewState )
		{ }

		#endregion //Constructor

		#region Private Vars

		/// <summary>
		/// Keys into the ObjectBase value store. Each property stores its enum as an int under its
		/// key and reads it back with Off as the default when nothing is stored.
		/// </summary>
		private const string CollapsedID = "C";
		private const string ExpandedID = "E";
		private const string SplitterBarPositionChangedID = "P";

		#endregion

		#region Public Properties

		[LocalizedDescription("LD_SplitterAutoPostBackFlags_P_Collapsed")]
		[DefaultValue( AutoPostBackFlag.Off )]
		[NotifyParentProperty( true )]
		public AutoPostBackFlag Collapsed
		{
			get
			{
				return (AutoPostBackFlag)this.GetValue(CollapsedID, (int)AutoPostBackFlag.Off);
			}
			set
			{
			    this.SetValue(CollapsedID, (int)value);
			}
		}

		[LocalizedDescription("LD_SplitterAutoPostBackFlags_P_Expanded")]
		[DefaultValue( AutoPostBackFlag.Off )]
		[NotifyParentProperty( true )]
		public AutoPostBackFlag Expanded
		{
			get
			{
				return (AutoPostBackFlag)this.GetValue( ExpandedID, (int)AutoPostBackFlag.Off );
			}
			set
			{
			    this.SetValue(ExpandedID, (int)value);
			}
		}

		[LocalizedDescription("LD_SplitterAutoPostBackFlags_P_SplitterBarPositionChanged")]
		[DefaultValue( AutoPostBackFlag.Off )]
		[NotifyParentProperty( true )]
		public AutoPostBackFlag SplitterBarPositionChanged
		{
			get
			{
				return (AutoPostBackFlag)this.GetValue( SplitterBarPositionChangedID, (int)AutoPostBackFlag.Off );
			}
			set
			{
			    this.SetValue(SplitterBarPositionChangedID, (int)value);
			}
		}

		public override bool IsEmpty
		{
			get
			{
				// When no data is possible, the object counts as empty whatever flags are stored.
				if (!IsDataPossible)
					return true;

				// ORs the three flags as ints, so the object is empty only when every flag is
				// zero; any one non-zero flag makes it non-empty.
				return 0 == (int)((int)Collapsed | (int)Expanded | (int)SplitterBarPositionChanged);
				
			}
		}

		#endregion //Properties

		#region Private methods

		/// <summary>
		/// Display text: an empty string when IsEmpty is true, otherwise the localized LD_HasData
		/// text, or the literal fallback when that resource comes back null or empty.
		/// </summary>
		public override string ToString()
		{
			if ( IsEmpty )
				return string.Empty;

			string str = Shared.SR.GetString("LD_HasData");

			if (str != null && str.Length > 0)
				return str;
			else
				return "(Has Data)";
		}

		#endregion //Private methods
	}

	#endregion //SplitterAutoPostBackFlags
}
