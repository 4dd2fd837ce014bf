using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.LayoutControls
{
	/// <summary>
	/// Base class of the layout controls: controls made of panes that hold templates or child controls.
	/// </summary>
	public abstract class LayoutControl : ControlMain
	{
		#region Properties

		/// <summary>
		/// Gets the width declared on the control itself (its control style or the width of its inline style); empty when none is declared.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public Unit WidthOfControl
		{
			get { return this.GetDeclaredSize("width", true); }
		}

		/// <summary>
		/// Gets the height declared on the control itself (its control style or the height of its inline style); empty when none is declared.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public Unit HeightOfControl
		{
			get { return this.GetDeclaredSize("height", false); }
		}

		#endregion

		#region Methods

		/// <summary>
		/// Creates a pane of the control's pane collections.
		/// </summary>
		protected internal virtual LayoutPane CreateLayoutPane()
		{
			return new ContentPane();
		}

		private Unit GetDeclaredSize(string styleName, bool width)
		{
			if (this.ControlStyleCreated)
			{
				Unit size = width ? this.ControlStyle.Width : this.ControlStyle.Height;
				if (!size.IsEmpty)
					return size;
			}
			string value = this.Attributes.CssStyle[styleName];
			return ControlObject.ConvertToUnit(value, Unit.Empty, true);
		}

		/// <summary>
		/// Writes a style of a size when the size is set.
		/// </summary>
		internal static void AddUnitStyle(HtmlTextWriter writer, string name, Unit value)
		{
			if (!value.IsEmpty)
				writer.AddStyleAttribute(name, value.ToString(System.Globalization.CultureInfo.InvariantCulture));
		}

		/// <summary>
		/// Instantiates the templates of the panes once the control is initialized, so that their controls take part in the postback.
		/// </summary>
		protected override void OnInit(EventArgs e)
		{
			base.OnInit(e);
			this.EnsureTemplates();
		}

		#endregion
	}
}
