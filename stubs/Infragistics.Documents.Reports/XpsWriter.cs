// A replacement of the maker's document library Infragistics.Documents.Reports, not that library:
// it holds only the members Fensarix.Web calls. Writes the laid-out pages as an XPS document: a zip
// package holding a fixed document sequence, one fixed document, a FixedPage per page and the fonts.
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Xml;

namespace Infragistics.Documents.Reports
{
	internal static class XpsWriter
	{
		private const string XpsNamespace = "http://schemas.microsoft.com/xps/2005/06";
		private const string RelsNamespace = "http://schemas.openxmlformats.org/package/2006/relationships";
		private const string RegularFontPart = "/Resources/ReportSans-Regular.ttf";
		private const string BoldFontPart = "/Resources/ReportSans-Bold.ttf";
		// XPS measures in 1/96 inch, the layout in points (1/72 inch).
		private const float Scale = 96f / 72f;

		internal static void Write(IList<LaidPage> pages, Stream stream)
		{
			bool regular = false, bold = false;
			using (ZipArchive zip = new ZipArchive(stream, ZipArchiveMode.Create, true))
			{
				WritePart(zip, "[Content_Types].xml", w =>
				{
					w.WriteStartElement("Types", "http://schemas.openxmlformats.org/package/2006/content-types");
					WriteDefault(w, "rels", "application/vnd.openxmlformats-package.relationships+xml");
					WriteDefault(w, "fdseq", "application/vnd.ms-package.xps-fixeddocumentsequence+xml");
					WriteDefault(w, "fdoc", "application/vnd.ms-package.xps-fixeddocument+xml");
					WriteDefault(w, "fpage", "application/vnd.ms-package.xps-fixedpage+xml");
					WriteDefault(w, "ttf", "application/vnd.ms-opentype");
					w.WriteEndElement();
				});
				WritePart(zip, "_rels/.rels", w => WriteRelationships(w, "http://schemas.microsoft.com/xps/2005/06/fixedrepresentation", "/FixedDocSeq.fdseq"));
				WritePart(zip, "FixedDocSeq.fdseq", w =>
				{
					w.WriteStartElement("FixedDocumentSequence", XpsNamespace);
					w.WriteStartElement("DocumentReference", XpsNamespace);
					w.WriteAttributeString("Source", "/Documents/1/FixedDoc.fdoc");
					w.WriteEndElement();
					w.WriteEndElement();
				});
				WritePart(zip, "Documents/1/FixedDoc.fdoc", w =>
				{
					w.WriteStartElement("FixedDocument", XpsNamespace);
					for (int i = 1; i <= pages.Count; i++)
					{
						w.WriteStartElement("PageContent", XpsNamespace);
						w.WriteAttributeString("Source", "Pages/" + i + ".fpage");
						w.WriteEndElement();
					}
					w.WriteEndElement();
				});

				for (int i = 0; i < pages.Count; i++)
				{
					LaidPage page = pages[i];
					bool pageRegular = false, pageBold = false;
					WritePart(zip, "Documents/1/Pages/" + (i + 1) + ".fpage", w =>
					{
						w.WriteStartElement("FixedPage", XpsNamespace);
						w.WriteAttributeString("Width", Number(page.Width));
						w.WriteAttributeString("Height", Number(page.Height));
						w.WriteAttributeString("xml", "lang", null, "en-US");
						foreach (PageOp op in page.Ops)
						{
							if (op.Kind == PageOpKind.Text)
							{
								pageBold |= op.Bold;
								pageRegular |= !op.Bold;
								w.WriteStartElement("Glyphs", XpsNamespace);
								w.WriteAttributeString("FontUri", op.Bold ? BoldFontPart : RegularFontPart);
								w.WriteAttributeString("FontRenderingEmSize", Number(op.FontSize));
								w.WriteAttributeString("OriginX", Number(op.X));
								w.WriteAttributeString("OriginY", Number(op.Y));
								w.WriteAttributeString("UnicodeString", op.Text.StartsWith("{") ? "{}" + op.Text : op.Text);
								w.WriteAttributeString("Fill", ColorString(op.Color));
								w.WriteEndElement();
								continue;
							}
							string data = string.Format(CultureInfo.InvariantCulture, "M {0},{1} L {2},{1} {2},{3} {0},{3} Z",
								Number(op.X), Number(op.Y), Number(op.X + op.Width), Number(op.Y + op.Height));
							w.WriteStartElement("Path", XpsNamespace);
							w.WriteAttributeString("Data", data);
							if (op.Kind == PageOpKind.Fill)
							{
								w.WriteAttributeString("Fill", ColorString(op.Color));
							}
							else
							{
								w.WriteAttributeString("Stroke", ColorString(op.Color));
								w.WriteAttributeString("StrokeThickness", Number(0.5f));
							}
							w.WriteEndElement();
						}
						w.WriteEndElement();
					});
					List<string> fonts = new List<string>();
					if (pageRegular)
						fonts.Add(RegularFontPart);
					if (pageBold)
						fonts.Add(BoldFontPart);
					WritePart(zip, "Documents/1/Pages/_rels/" + (i + 1) + ".fpage.rels", w =>
						WriteRelationships(w, "http://schemas.microsoft.com/xps/2005/06/required-resource", fonts.ToArray()));
					regular |= pageRegular;
					bold |= pageBold;
				}

				if (regular)
					WriteBytes(zip, RegularFontPart.Substring(1), ReportFonts.GetFontFile(false));
				if (bold)
					WriteBytes(zip, BoldFontPart.Substring(1), ReportFonts.GetFontFile(true));
			}
		}

		private delegate void PartWriter(XmlWriter writer);

		private static void WritePart(ZipArchive zip, string name, PartWriter write)
		{
			using (Stream entry = zip.CreateEntry(name).Open())
			using (XmlWriter writer = XmlWriter.Create(entry, new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
			{
				writer.WriteStartDocument();
				write(writer);
				writer.WriteEndDocument();
			}
		}

		private static void WriteBytes(ZipArchive zip, string name, byte[] data)
		{
			using (Stream entry = zip.CreateEntry(name).Open())
				entry.Write(data, 0, data.Length);
		}

		private static void WriteDefault(XmlWriter w, string extension, string contentType)
		{
			w.WriteStartElement("Default", "http://schemas.openxmlformats.org/package/2006/content-types");
			w.WriteAttributeString("Extension", extension);
			w.WriteAttributeString("ContentType", contentType);
			w.WriteEndElement();
		}

		private static void WriteRelationships(XmlWriter w, string type, params string[] targets)
		{
			w.WriteStartElement("Relationships", RelsNamespace);
			for (int i = 0; i < targets.Length; i++)
			{
				w.WriteStartElement("Relationship", RelsNamespace);
				w.WriteAttributeString("Id", "R" + (i + 1));
				w.WriteAttributeString("Type", type);
				w.WriteAttributeString("Target", targets[i]);
				w.WriteEndElement();
			}
			w.WriteEndElement();
		}

		private static string Number(float points)
		{
			return (points * Scale).ToString("0.##", CultureInfo.InvariantCulture);
		}

		private static string ColorString(Color color)
		{
			return "#" + color.A.ToString("X2") + color.R.ToString("X2") + color.G.ToString("X2") + color.B.ToString("X2");
		}
	}
}
