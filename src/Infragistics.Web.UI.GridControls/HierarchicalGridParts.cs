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
			grid.GroupingSettings.RenderGroupArea(writer);
			// a grouping callback cleared the rows after the page bound them: bind them again
			grid.GridView.EnsureDataBoundInternal();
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

		/// <summary>
		/// Renders the group-by area when grouping is on: a label for each grouped column of every band, with the band's
		/// address, the column's key and its sort direction.
		/// </summary>
		internal void RenderGroupArea(HtmlTextWriter writer)
		{
			if (!this.EnableColumnGroupingResolved)
				return;
			WebHierarchicalDataGrid grid = (WebHierarchicalDataGrid)this.Band;
			writer.AddAttribute(HtmlTextWriterAttribute.Class, grid.RunBot.StyleBot.GetStyleClassString(6));
			writer.RenderBeginTag(HtmlTextWriterTag.Div);
			RenderGroupedColumns(writer, grid, grid.RunBot.StyleBot);
			writer.RenderEndTag();
		}

		private static void RenderGroupedColumns(HtmlTextWriter writer, IBand band, StyleBot styleBot)
		{
			GroupingSettings settings = band.GroupingSettings;
			foreach (GroupedColumn column in settings.GroupedColumns)
			{
				GridField field = band.HasColumns ? band.Columns.FromKey(column.ColumnKey) : null;
				writer.AddAttribute(HtmlTextWriterAttribute.Class, styleBot.GetStyleClassString(12, settings.GroupedColumnLabelCssClassResolved));
				writer.AddAttribute("bandAdr", band.BandIndexAddress);
				writer.AddAttribute("key", column.ColumnKey);
				writer.AddAttribute("sortDir", ((int)column.SortDirection).ToString(System.Globalization.CultureInfo.InvariantCulture));
				writer.RenderBeginTag(HtmlTextWriterTag.Span);
				writer.WriteEncodedText(field == null || string.IsNullOrEmpty(field.HeaderText) ? column.ColumnKey : field.HeaderText);
				writer.RenderEndTag();
			}
			if (band.HasBands)
			{
				foreach (IBand child in band.Bands)
					RenderGroupedColumns(writer, child, styleBot);
			}
		}
	}
}
