/*
 * Immutable event arguments for dialog window resize and window-state changes. Each class takes
 * its old and new values once, in an internal constructor, and exposes them only through read-only
 * properties.
 */
using System;
using System.Web.UI.WebControls;

namespace Infragistics.Web.UI.LayoutControls
{
	public class DialogWindowResizedEventArgs : EventArgs
	{
		private Unit _oldWidth;
		private Unit _oldHeight;
		private Unit _newWidth;
		private Unit _newHeight;

		/// <summary>
		/// The constructor is internal, so only this assembly creates these; handlers can compare
		/// the old size with the new size but cannot change either.
		/// </summary>
		internal DialogWindowResizedEventArgs( Unit oldWidth, Unit oldHeight, Unit newWidth, Unit newHeight )
		{
			_oldWidth = oldWidth;
			_oldHeight = oldHeight;
			_newWidth = newWidth;
			_newHeight = newHeight;
		}

		public Unit OldWidth
		{
			get
			{
				return _oldWidth;
			}
		}

		public Unit OldHeight
		{
			get
			{
				return _oldHeight;
			}
		}

		public Unit NewWidth
		{
			get
			{
				return _newWidth;
			}
		}

		public Unit NewHeight
		{
			get
			{
				return _newHeight;
			}
		}
	}

	public class DialogWindowStateChangedEventArgs : EventArgs
	{
		private DialogWindowState _oldState;
		private DialogWindowState _newState;

		/// <summary>
		/// The old and new states are stored just as given, so a handler can receive equal values
		/// if the caller passes the same state twice.
		/// </summary>
		internal DialogWindowStateChangedEventArgs( DialogWindowState oldState, DialogWindowState newState )
		{
			_oldState = oldState;
			_newState = newState;
		}

		public DialogWindowState OldState
		{
			get
			{
				return _oldState;
			}
		}

		public DialogWindowState NewState
		{
			get
			{
				return _newState;
			}
		}
	}
}
