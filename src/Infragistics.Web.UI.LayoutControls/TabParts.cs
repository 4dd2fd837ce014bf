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
	/// The rounded background of the content pane of a WebTab, kept in the WebTab under the keys RB0-RB1.
	/// </summary>
	public class TabRoundedBackground
	{
		private const string ImageUrlID = "RB0";
		private const string CssClassID = "RB1";
		private const int NumberOfProps = 2;

		private WebTab _owner;

		internal TabRoundedBackground(WebTab owner)
		{
			_owner = owner;
		}

		/// <summary>
		/// Gets or sets the image of the rounded background.
		/// </summary>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[UrlProperty]
		[LocalizedDescription("LD_TabRoundedBackground_P_ImageUrl")]
		public string ImageUrl
		{
			get { return this.GetValue(ImageUrlID); }
			set { this.SetValue(ImageUrlID, value); }
		}

		/// <summary>
		/// Gets or sets the CSS class of the rounded background.
		/// </summary>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_TabRoundedBackground_P_CssClass")]
		public string CssClass
		{
			get { return this.GetValue(CssClassID); }
			set { this.SetValue(CssClassID, value); }
		}

		private string GetValue(string id)
		{
			return _owner == null ? string.Empty : _owner.GetSubValue(id, string.Empty);
		}

		private void SetValue(string id, string value)
		{
			if (_owner != null)
				_owner.SetSubValue(id, value);
		}

		/// <summary>
		/// Sets every property back to its default.
		/// </summary>
		public void Reset()
		{
			for (int i = 0; i < NumberOfProps; i++)
				this.SetValue("RB" + i.ToString(System.Globalization.CultureInfo.InvariantCulture), null);
		}

		/// <summary>
		/// Gets whether no property is set.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool IsEmpty
		{
			get
			{
				for (int i = 0; i < NumberOfProps; i++)
				{
					if (this.GetValue("RB" + i.ToString(System.Globalization.CultureInfo.InvariantCulture)).Length > 0)
						return false;
				}
				return true;
			}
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
