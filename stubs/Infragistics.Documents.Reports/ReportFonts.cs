// A replacement of the maker's document library Infragistics.Documents.Reports, not that library:
// it holds only the members Fensarix.Web calls. The fonts: one sans-serif family, regular and bold,
// read from the machine's DejaVu Sans files (Debian: fonts-dejavu-core), for both PDF and XPS.
using System.Collections.Generic;
using System.IO;

using PdfSharp.Drawing;
using PdfSharp.Fonts;

namespace Infragistics.Documents.Reports
{
	internal sealed class ReportFonts : IFontResolver
	{
		internal const string FamilyName = "Report Sans";
		private const string RegularFace = "ReportSans-Regular";
		private const string BoldFace = "ReportSans-Bold";

		private const string RegularFile = "/usr/share/fonts/truetype/dejavu/DejaVuSans.ttf";
		private const string BoldFile = "/usr/share/fonts/truetype/dejavu/DejaVuSans-Bold.ttf";

		private static readonly object sync = new object();
		private static readonly Dictionary<string, XFont> fonts = new Dictionary<string, XFont>();

		/// <summary>
		/// Gives PDFsharp this resolver unless the application has set one of its own.
		/// </summary>
		internal static void EnsureResolver()
		{
			lock (sync)
			{
				if (GlobalFontSettings.FontResolver == null)
					GlobalFontSettings.FontResolver = new ReportFonts();
			}
		}

		internal static XFont GetFont(float size, bool bold)
		{
			string key = size.ToString(System.Globalization.CultureInfo.InvariantCulture) + (bold ? "b" : "r");
			lock (sync)
			{
				XFont font;
				if (!fonts.TryGetValue(key, out font))
				{
					font = new XFont(FamilyName, size, bold ? XFontStyleEx.Bold : XFontStyleEx.Regular);
					fonts[key] = font;
				}
				return font;
			}
		}

		/// <summary>
		/// The TrueType file of the regular or bold face.
		/// </summary>
		internal static byte[] GetFontFile(bool bold)
		{
			return File.ReadAllBytes(bold ? BoldFile : RegularFile);
		}

		FontResolverInfo IFontResolver.ResolveTypeface(string familyName, bool bold, bool italic)
		{
			return new FontResolverInfo(bold ? BoldFace : RegularFace);
		}

		byte[] IFontResolver.GetFont(string faceName)
		{
			return GetFontFile(faceName == BoldFace);
		}
	}
}
