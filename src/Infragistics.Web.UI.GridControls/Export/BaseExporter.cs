using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.Framework.AppStyling;

namespace Infragistics.Web.UI.GridControls
{
	/// <summary>
	/// The document formats of WebDocumentExporter.
	/// </summary>
	public enum FileFormat
	{
		PDF,
		XPS
	}

	/// <summary>
	/// What an exporter does with the document it made.
	/// </summary>
	public enum ExportMode
	{
		/// <summary>Sends the document to the browser as a file download; the page is not rendered.</summary>
		Download,
		/// <summary>Leaves the document to the page, through the exporter's events.</summary>
		Custom
	}

	/// <summary>
	/// Which rows of a grid an exporter writes.
	/// </summary>
	public enum DataExportMode
	{
		/// <summary>Every row of the data source: paging and virtual scrolling are turned off while exporting.</summary>
		AllDataInDataSource,
		/// <summary>The rows the grid holds now.</summary>
		DataInGridOnly
	}

	/// <summary>
	/// Base class of the grid exporters: the download of the document, rebinding the grid to all its data and the style loading.
	/// The control renders nothing.
	/// </summary>
	public abstract class BaseExporter : WebControl
	{
		#region Members

		private static readonly Regex StyleBlockRegex = new Regex(@"<style[^>]*>(.*?)</style>", RegexOptions.Singleline | RegexOptions.IgnoreCase);
		private static readonly Regex LinkRegex = new Regex(@"<link\b[^>]*>", RegexOptions.IgnoreCase);
		private static readonly Regex HrefRegex = new Regex(@"href\s*=\s*[""']([^""']+)[""']", RegexOptions.IgnoreCase);
		private List<GridBehavior> _disabledBehaviors = new List<GridBehavior>();

		#endregion

		#region Properties

		/// <summary>
		/// Gets or sets whether the document is sent as a download or left to the page.
		/// </summary>
		[DefaultValue(ExportMode.Download)]
		[LocalizedDescription("LD_P_ExportMode")]
		[LocalizedCategory("LC_Behavior")]
		public ExportMode ExportMode
		{
			get
			{
				object value = ViewState["ExportMode"];
				return value == null ? ExportMode.Download : (ExportMode)value;
			}
			set { ViewState["ExportMode"] = value; }
		}

		/// <summary>
		/// Gets or sets whether all rows of the data source or only the grid's current rows are exported.
		/// </summary>
		[DefaultValue(DataExportMode.AllDataInDataSource)]
		[LocalizedDescription("LD_P_DataExportMode")]
		[LocalizedCategory("LC_Behavior")]
		public DataExportMode DataExportMode
		{
			get
			{
				object value = ViewState["DataExportMode"];
				return value == null ? DataExportMode.AllDataInDataSource : (DataExportMode)value;
			}
			set { ViewState["DataExportMode"] = value; }
		}

		/// <summary>
		/// Gets or sets whether the colours and fonts of the page's CSS classes are applied to the document.
		/// </summary>
		[DefaultValue(true)]
		[LocalizedDescription("LD_P_EnableStylesExport")]
		[LocalizedCategory("LC_Appearance")]
		public bool EnableStylesExport
		{
			get
			{
				object value = ViewState["EnableStylesExport"];
				return value == null || (bool)value;
			}
			set { ViewState["EnableStylesExport"] = value; }
		}

		/// <summary>
		/// Gets or sets the file name of the download, without its extension.
		/// </summary>
		[DefaultValue("Document")]
		[LocalizedDescription("LD_P_DownloadName")]
		[LocalizedCategory("LC_Behavior")]
		public string DownloadName
		{
			get
			{
				string value = ViewState["DownloadName"] as string;
				return string.IsNullOrEmpty(value) ? "Document" : value;
			}
			set { ViewState["DownloadName"] = value; }
		}

		/// <summary>
		/// Gets the content type of the document.
		/// </summary>
		protected abstract string MimeType { get; }

		/// <summary>
		/// Gets the file extension of the document, without the dot.
		/// </summary>
		protected abstract string DownloadExtension { get; }

		#endregion

		#region Methods

		/// <summary>
		/// Exports a flat grid.
		/// </summary>
		public abstract void Export(WebDataGrid grid);

		/// <summary>
		/// Exports a hierarchical grid.
		/// </summary>
		public abstract void Export(WebHierarchicalDataGrid grid);

		/// <summary>
		/// Exports grids one after the other into one document.
		/// </summary>
		public abstract void Export(params WebControl[] grids);

		/// <summary>
		/// Sends the document as the whole response, a download named DownloadName with the exporter's extension, and ends the response.
		/// </summary>
		protected void DownloadDocument(byte[] document)
		{
			HttpResponse response = this.Page.Response;
			response.Clear();
			response.ContentType = this.MimeType;
			response.AddHeader("Content-Disposition", "attachment; filename=\"" + this.DownloadName + "." + this.DownloadExtension + "\"");
			response.AddHeader("Content-Length", document.Length.ToString());
			response.BinaryWrite(document);
			response.End();
		}

		/// <summary>
		/// With DataExportMode AllDataInDataSource, turns off virtual scrolling and paging and rebinds the flat grid, so that every row is exported.
		/// didTryToRebind tells that a behaviour was turned off; didRebind that the grid was rebound here
		/// (a hierarchical grid is rebound by its caller).
		/// </summary>
		protected void RebindToAllData(ref bool didRebind, ref bool didTryToRebind, VirtualScrolling virtualScrolling, Paging paging)
		{
			_disabledBehaviors.Clear();
			if (this.DataExportMode != DataExportMode.AllDataInDataSource)
				return;

			foreach (GridBehavior behavior in new GridBehavior[] { virtualScrolling, paging })
			{
				if (behavior != null && behavior.Enabled)
				{
					behavior.Enabled = false;
					_disabledBehaviors.Add(behavior);
					didTryToRebind = true;
				}
			}

			WebDataGrid grid = didTryToRebind ? _disabledBehaviors[0].Grid : null;
			if (grid != null && !(grid is ContainerGrid))
			{
				grid.RequireDataBinding(true);
				grid.DataBind();
				didRebind = true;
			}
		}

		/// <summary>
		/// Turns back on what RebindToAllData turned off, and rebinds the grid it rebound.
		/// </summary>
		protected void RestoreBinding(bool didRebind, bool didTryToRebind, VirtualScrolling virtualScrolling, Paging paging)
		{
			if (!didTryToRebind)
				return;
			foreach (GridBehavior behavior in _disabledBehaviors)
				behavior.Enabled = true;
			WebDataGrid grid = _disabledBehaviors.Count > 0 ? _disabledBehaviors[0].Grid : null;
			_disabledBehaviors.Clear();
			if (didRebind && grid != null)
			{
				grid.RequireDataBinding(true);
				grid.DataBind();
			}
		}

		/// <summary>
		/// Returns the CSS text of the control's app-styling file and of the style sheets the page links, read from the site's files.
		/// </summary>
		protected object LoadLinkedStyles(RunBot runBot)
		{
			List<string> styles = new List<string>();
			List<string> paths = new List<string>();
			AppStyleInfo info = runBot == null ? null : runBot.GetAppStyleInfo();
			if (info != null && !string.IsNullOrEmpty(info.CssFileName))
			{
				AppStylingManager manager = StyleBot.GetRuntimeAppStylingManager();
				paths.Add(VirtualPathUtility.Combine(VirtualPathUtility.AppendTrailingSlash(VirtualPathUtility.AppendTrailingSlash(manager.StyleSetPath) + manager.StyleSetName), info.CssFileName));
			}
			foreach (Match link in LinkRegex.Matches(this.GetPageHead()))
			{
				Match href = HrefRegex.Match(link.Value);
				if (href.Success && link.Value.IndexOf("stylesheet", StringComparison.OrdinalIgnoreCase) >= 0)
					paths.Add(HttpUtility.HtmlDecode(href.Groups[1].Value));
			}

			foreach (string path in paths)
			{
				if (path.Contains("://") || path.StartsWith("//"))
					continue;
				string file;
				try
				{
					file = this.Page.MapPath(path.Split('?')[0]);
				}
				catch (HttpException)
				{
					continue;
				}
				if (File.Exists(file))
					styles.Add(File.ReadAllText(file));
			}
			return styles;
		}

		/// <summary>
		/// Returns the CSS text of the style blocks in the page's head.
		/// </summary>
		protected object LoadPageStyles()
		{
			List<string> styles = new List<string>();
			foreach (Match block in StyleBlockRegex.Matches(this.GetPageHead()))
				styles.Add(block.Groups[1].Value);
			return styles;
		}

		private string GetPageHead()
		{
			if (this.Page.Header == null)
				return string.Empty;
			using (StringWriter writer = new StringWriter())
			{
				this.Page.Header.RenderControl(new HtmlTextWriter(writer));
				return writer.ToString();
			}
		}

		/// <summary>
		/// Renders nothing: the exporter has no markup.
		/// </summary>
		protected override void Render(HtmlTextWriter writer)
		{
		}

		#endregion
	}
}
