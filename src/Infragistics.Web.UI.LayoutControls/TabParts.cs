using System;
using System.ComponentModel;
using System.Web.UI;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.LayoutControls
{
	/// <summary>Handles the SelectedIndexChanged event of a WebTab.</summary>
	public delegate void TabSelectedIndexChangedEventHandler(object sender, TabSelectedIndexChangedEventArgs e);

	/// <summary>Handles the TabAdded, TabClosed and TabMoved events of a WebTab.</summary>
	public delegate void TabItemEventHandler(object sender, TabItemEventArgs e);

	/// <summary>
	/// The cascading style sheet classes of the add-new tab of a WebTab, kept in the WebTab under the prefix of the add-new tab.
	/// </summary>
	public class TabAddNewItemCssClasses : TabItemCssClasses
	{
		internal TabAddNewItemCssClasses(WebTab owner, string id) : base(owner, id)
		{
		}
	}

	/// <summary>
	/// The rounded background of the content pane of a WebTab, kept in the WebTab under the key RB1.
	/// </summary>
	public class TabRoundedBackground
	{
		private const string CssClassID = "RB1";

		private WebTab _owner;

		internal TabRoundedBackground(WebTab owner)
		{
			_owner = owner;
		}

		/// <summary>
		/// Gets or sets the CSS class of the rounded background.
		/// </summary>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_TabRoundedBackground_P_CssClass")]
		public string CssClass
		{
			get { return _owner == null ? string.Empty : _owner.GetSubValue(CssClassID, string.Empty); }
			set
			{
				if (_owner != null)
					_owner.SetSubValue(CssClassID, value);
			}
		}

		/// <summary>
		/// Sets every property back to its default.
		/// </summary>
		public void Reset()
		{
			this.CssClass = null;
		}

		/// <summary>
		/// Gets whether no property is set.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool IsEmpty
		{
			get { return this.CssClass.Length == 0; }
		}

		/// <summary>
		/// Returns a short text when settings are made.
		/// </summary>
		public override string ToString()
		{
			return this.IsEmpty ? string.Empty : "(Has Data)";
		}
	}
}
