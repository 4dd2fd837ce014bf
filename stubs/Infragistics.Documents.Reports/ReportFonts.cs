// A replacement of the maker's document library Infragistics.Documents.Reports, not that library:
// it holds only the members Fensarix.Web calls. The fonts: one sans-serif family, regular and bold,
// read from the machine's TrueType files (Debian: fonts-dejavu-core), for both PDF and XPS.
using System;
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

		private static readonly string[] RegularFiles =
		{
			"/usr/share/fonts/truetype/dejavu/DejaVuSans.ttf",
			"/usr/share/fonts/truetype/liberation/LiberationSans-Regular.ttf",
			Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Fonts), "arial.ttf")
		};
		private static readonly string[] BoldFiles =
		{
			"/usr/share/fonts/truetype/dejavu/DejaVuSans-Bold.ttf",
			"/usr/share/fonts/truetype/liberation/LiberationSans-Bold.ttf",
			Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Fonts), "arialbd.ttf")
		};

		private static readonly object sync = new object();
		private static readonly Dictionary<string, byte[]> files = new Dictionary<string, byte[]>();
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
			string face = bold ? BoldFace : RegularFace;
			lock (sync)
			{
				byte[] data;
				if (!files.TryGetValue(face, out data))
				{
					foreach (string path in bold ? BoldFiles : RegularFiles)
					{
						if (File.Exists(path))
						{
							data = File.ReadAllBytes(path);
							break;
						}
					}
					if (data == null)
						throw new InvalidOperationException("No TrueType font found for reports (on Debian install fonts-dejavu-core).");
					files[face] = data;
				}
				return data;
			}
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
