using System;


namespace Infragistics.Web.UI.LayoutControls
{
	/// <summary>
	/// This object is passed as an argument to the SelectedIndexChanged event on the server.
	/// 
	/// </summary>
	public class TabSelectedIndexChangedEventArgs : EventArgs
	{
		/// <summary>
		/// Both indexes are stored exactly as the caller passes them and are never validated or
		/// changed.
		/// </summary>
		private int _oldIndex;
		private int _newIndex;
		/// <summary>
		/// Used to initialize a new instance of TabSelectedIndexChangedEventArgs
		/// </summary>
		/// <param name="oldIndex"></param>
		/// <param name="newIndex"></param>
		/// <exclude/>
		internal TabSelectedIndexChangedEventArgs(int oldIndex, int newIndex)
		{
			this._oldIndex = oldIndex;
			this._newIndex = newIndex;
		}

		/// <summary>
		/// Get the index of the tab before a new tab is selected.
		/// </summary>
        /// <value type="System.Int32">Integer representing the selected tab's old index.</value>
		public int OldIndex{
			get
			{
				return this._oldIndex;
			}
		}

		/// <summary>
		/// Get the index of the tab selected by the user.
		/// </summary>
		public int NewIndex{
			get
			{
				return this._newIndex;
			}
		}
	}

	/// <summary>
	/// This object is passed as an argument to all item events on the server.
	/// 
	/// </summary>
	public class TabItemEventArgs : EventArgs
	{
		/// <summary>
		/// Holds the item as passed with no null check, so handlers receive whatever the raiser
		/// supplied.
		/// </summary>
		private ContentTabItem _tabItem;
		/// <summary>
		/// Used to initialize a new instance of TabItemEventArgs
		/// </summary>
		/// <param name="tabItem"></param>
		/// <exclude/>
		internal TabItemEventArgs(ContentTabItem tabItem)
		{
			this._tabItem = tabItem;
		}

		/// <summary>
		/// Get the tab item that caused the server event.
		/// </summary>
		public ContentTabItem TabItem{
			get
			{
				return this._tabItem;
			}
		}
	}
}
