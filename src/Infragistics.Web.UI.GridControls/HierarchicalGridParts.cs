using System;
using System.Collections;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.GridControls
{
	/// <summary>
	/// Renders the hierarchical grid: its element with its client-state field, then the root grid (GridView) with its row islands.
	/// </summary>
	public class HierarchicalGridRenderer : RendererBase
	{
		/// <summary>
		/// Creates the renderer.
		/// </summary>
		public HierarchicalGridRenderer()
		{
		}

		/// <summary>
		/// Renders the hierarchical grid.
		/// </summary>
		protected internal override void RenderContents(HtmlTextWriter writer)
		{
			WebHierarchicalDataGrid grid = (WebHierarchicalDataGrid)this.Control;
			writer.AddAttribute(HtmlTextWriterAttribute.Id, grid.ClientID);
			string css = this.StyleBot.GetCssClassAttribute(grid.CssClass, 0);
			if (!string.IsNullOrEmpty(css))
				writer.AddAttribute(HtmlTextWriterAttribute.Class, css);
			if (!grid.Width.IsEmpty)
				writer.AddStyleAttribute(HtmlTextWriterStyle.Width, grid.Width.ToString());
			if (!grid.Height.IsEmpty)
				writer.AddStyleAttribute(HtmlTextWriterStyle.Height, grid.Height.ToString());
			writer.RenderBeginTag(HtmlTextWriterTag.Div);
			this.RenderClientStateField(writer);
			grid.GridView.RenderControl(writer);
			writer.RenderEndTag();
		}
	}

	/// <summary>
	/// The style bot of the hierarchical grid.
	/// </summary>
	public class HierarchicalGridStyleBot : StyleBot
	{
		/// <summary>
		/// Creates the style bot of the control.
		/// </summary>
		public HierarchicalGridStyleBot(Control control, RunBot runBot) : base(control as WebControl, runBot)
		{
		}
	}

	/// <summary>
	/// The grouping settings of the hierarchical grid, the root of its bands' settings.
	/// </summary>
	public class HierarchicalGridGroupingSettings : GroupingSettings
	{
		/// <summary>
		/// Creates the settings of the grid.
		/// </summary>
		public HierarchicalGridGroupingSettings(WebHierarchicalDataGrid grid) : base(grid)
		{
		}
	}
}
