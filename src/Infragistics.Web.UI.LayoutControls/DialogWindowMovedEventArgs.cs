using System;
using System.Web.UI.WebControls;

namespace Infragistics.Web.UI.LayoutControls
{
	/// <summary>
	/// The arguments of the Moved event of a WebDialogWindow: the place before and after the move.
	/// </summary>
	public class DialogWindowMovedEventArgs : EventArgs
	{
		private Unit _oldLeft;
		private Unit _oldTop;
		private Unit _newLeft;
		private Unit _newTop;

		internal DialogWindowMovedEventArgs(Unit oldLeft, Unit oldTop, Unit newLeft, Unit newTop)
		{
			_oldLeft = oldLeft;
			_oldTop = oldTop;
			_newLeft = newLeft;
			_newTop = newTop;
		}

		/// <summary>Gets the left before the move.</summary>
		public Unit OldLeft
		{
			get { return _oldLeft; }
		}

		/// <summary>Gets the top before the move.</summary>
		public Unit OldTop
		{
			get { return _oldTop; }
		}

		/// <summary>Gets the left after the move.</summary>
		public Unit NewLeft
		{
			get { return _newLeft; }
		}

		/// <summary>Gets the top after the move.</summary>
		public Unit NewTop
		{
			get { return _newTop; }
		}
	}
}
