// A replacement of the maker's document library Infragistics.Documents.Reports, not that library:
// it holds only the members Fensarix.Web calls. The report, its page settings and its publishing.
using System.Collections.Generic;
using System.IO;

namespace Infragistics.Documents.Reports.Report
{
	/// <summary>
	/// The file formats a <see cref="Report"/> can be published to.
	/// </summary>
	public enum FileFormat
	{
		PDF,
		XPS
	}

	/// <summary>
	/// The orientation of a section's pages.
	/// </summary>
	public enum PageOrientation
	{
		Portrait,
		Landscape
	}

	/// <summary>
	/// A page size in points.
	/// </summary>
	public class PageSize
	{
		private readonly float width;
		private readonly float height;

		public PageSize(float width, float height)
		{
			this.width = width;
			this.height = height;
		}

		public float Width { get { return this.width; } }

		public float Height { get { return this.height; } }
	}

	/// <summary>
	/// Standard paper sizes. Each call gives a new instance.
	/// </summary>
	public static class PageSizes
	{
		/// <summary>US Letter, 8.5 x 11 inches.</summary>
		public static PageSize Letter { get { return new PageSize(612f, 792f); } }
	}

	/// <summary>
	/// The margins of a section's pages, in points.
	/// </summary>
	public class PageMargins
	{
		public float Left;
		public float Right;
		public float Top;
		public float Bottom;

		public PageMargins(float all) : this(all, all, all, all) { }

		public PageMargins(float left, float right, float top, float bottom)
		{
			this.Left = left;
			this.Right = right;
			this.Top = top;
			this.Bottom = bottom;
		}

		/// <summary>Half-inch margins. Each call gives a new instance.</summary>
		public static PageMargins Narrow { get { return new PageMargins(36f); } }
	}

	/// <summary>
	/// A document made of sections; published as PDF or XPS.
	/// </summary>
	public class Report
	{
		private readonly List<Section.ReportSection> sections = new List<Section.ReportSection>();

		internal IList<Section.ReportSection> Sections { get { return this.sections; } }

		/// <summary>
		/// Adds a new section (a run of pages with its own page settings) at the end of the report.
		/// </summary>
		public Section.ISection AddSection()
		{
			Section.ReportSection section = new Section.ReportSection(this);
			this.sections.Add(section);
			return section;
		}

		/// <summary>
		/// Lays the report out into pages and writes it to the stream in the given format.
		/// </summary>
		public void Publish(Stream stream, FileFormat format)
		{
			IList<LaidPage> pages = ReportLayout.Run(this);
			if (format == FileFormat.XPS)
				XpsWriter.Write(pages, stream);
			else
				PdfWriter.Write(pages, stream);
		}
	}
}

namespace Infragistics.Documents.Reports.Utils
{
	/// <summary>
	/// Unit conversions.
	/// </summary>
	public static class Converter
	{
		/// <summary>
		/// Converts screen pixels (96 per inch) to points (72 per inch).
		/// </summary>
		public static float PixelsToPoints(float pixels)
		{
			return pixels * 72f / 96f;
		}
	}
}
