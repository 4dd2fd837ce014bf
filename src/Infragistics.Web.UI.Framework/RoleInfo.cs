using System;

namespace Infragistics.Web.UI.Framework
{
	/// <summary>
	/// A role of a control's app styling.
	/// </summary>
	public class RoleInfo
	{
		#region Members

		private string _roleName;
		private int _index;
		private string _selector;

		#endregion

		#region Constructors

		/// <summary>
		/// Creates the role.
		/// </summary>
		public RoleInfo(string roleName) : this(roleName, -1)
		{
		}

		/// <summary>
		/// Creates the role with its index.
		/// </summary>
		public RoleInfo(string roleName, int index)
		{
			_roleName = roleName;
			_index = index;
		}

		/// <summary>
		/// Creates the role with its index, selector and order.
		/// </summary>
		public RoleInfo(string roleName, int index, string selector, int order) : this(roleName, index)
		{
			_selector = selector;
		}

		/// <summary>
		/// Creates the role with its index, selector and state.
		/// </summary>
		public RoleInfo(string roleName, int index, string selector, RoleState state) : this(roleName, index)
		{
			_selector = selector;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Gets or sets the name of the role.
		/// </summary>
		public string RoleName
		{
			get { return _roleName; }
			set { _roleName = value; }
		}

		/// <summary>
		/// Gets or sets the index of the role.
		/// </summary>
		public int Index
		{
			get { return _index; }
			set { _index = value; }
		}

		/// <summary>
		/// Gets or sets the CSS selector of the role.
		/// </summary>
		public string Selector
		{
			get { return _selector; }
			set { _selector = value; }
		}

		#endregion
	}
}
