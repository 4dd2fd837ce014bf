using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Text.RegularExpressions;

namespace Infragistics.Web.UI.GridControls
{
	/// <summary>
	/// The CSS rules of the page that an exporter applies to the document: the rules of the linked style sheets,
	/// then those of the page's own style blocks, which win. Looked up by class name.
	/// </summary>
	internal class StyleSheet
	{
		#region Members

		private StyleList _linkedClasses = new StyleList();
		private StyleList _pageClasses = new StyleList();

		#endregion

		#region Properties

		/// <summary>
		/// Gets the rules of the linked style sheets.
		/// </summary>
		public StyleList LinkedClasses
		{
			get { return _linkedClasses; }
		}

		/// <summary>
		/// Gets the rules of the page's style blocks.
		/// </summary>
		public StyleList PageClasses
		{
			get { return _pageClasses; }
		}

		#endregion

		#region Methods

		/// <summary>
		/// Returns the style of a class attribute (space separated class names): each class's linked rules, then its page rules.
		/// </summary>
		public CssStyle GetStyle(string cssClasses)
		{
			CssStyle style = new CssStyle();
			if (string.IsNullOrEmpty(cssClasses))
				return style;
			foreach (string name in cssClasses.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
			{
				_linkedClasses.ApplyTo(name, style);
				_pageClasses.ApplyTo(name, style);
			}
			return style;
		}

		#endregion
	}

	/// <summary>
	/// CSS declarations by class name, read from CSS text. Only rules whose selector ends in a single class are kept.
	/// </summary>
	internal class StyleList
	{
		#region Members

		private static readonly Regex CommentRegex = new Regex(@"/\*.*?\*/", RegexOptions.Singleline);
		private static readonly Regex RuleRegex = new Regex(@"([^{}]+)\{([^{}]*)\}");
		private static readonly Regex ClassRegex = new Regex(@"^[A-Za-z0-9_-]*\.([A-Za-z0-9_-]+)$");
		private Dictionary<string, Dictionary<string, string>> _classes = new Dictionary<string, Dictionary<string, string>>();

		#endregion

		#region Methods

		/// <summary>
		/// Adds the rules of CSS text, or of each CSS text of a list.
		/// </summary>
		public void AddStyles(object styles)
		{
			string css = styles as string;
			if (css == null)
			{
				IEnumerable list = styles as IEnumerable;
				if (list != null)
				{
					foreach (object item in list)
						this.AddStyles(item);
				}
				return;
			}

			foreach (Match rule in RuleRegex.Matches(CommentRegex.Replace(css, string.Empty)))
			{
				foreach (string selector in rule.Groups[1].Value.Split(','))
				{
					string[] parts = selector.Trim().Split(new char[] { ' ', '>', '+', '~' }, StringSplitOptions.RemoveEmptyEntries);
					Match name = parts.Length == 0 ? Match.Empty : ClassRegex.Match(parts[parts.Length - 1]);
					if (!name.Success)
						continue;
					Dictionary<string, string> declarations;
					if (!_classes.TryGetValue(name.Groups[1].Value, out declarations))
						_classes[name.Groups[1].Value] = declarations = new Dictionary<string, string>();
					foreach (string declaration in rule.Groups[2].Value.Split(';'))
					{
						int colon = declaration.IndexOf(':');
						if (colon > 0)
							declarations[declaration.Substring(0, colon).Trim().ToLowerInvariant()] = declaration.Substring(colon + 1).Replace("!important", string.Empty).Trim();
					}
				}
			}
		}

		/// <summary>
		/// Sets on the style what the rules of the class declare.
		/// </summary>
		internal void ApplyTo(string className, CssStyle style)
		{
			Dictionary<string, string> declarations;
			if (!_classes.TryGetValue(className, out declarations))
				return;
			foreach (KeyValuePair<string, string> declaration in declarations)
			{
				switch (declaration.Key)
				{
					case "background":
					case "background-color":
						Color back = CssStyle.ParseColor(declaration.Value);
						if (!back.IsEmpty)
							style.BackColor = back;
						break;
					case "color":
						Color fore = CssStyle.ParseColor(declaration.Value);
						if (!fore.IsEmpty)
							style.ForeColor = fore;
						break;
					case "font-weight":
						int weight;
						style.Bold = declaration.Value.StartsWith("bold", StringComparison.OrdinalIgnoreCase) ||
							(int.TryParse(declaration.Value, out weight) && weight >= 600);
						break;
					case "font-size":
						float size = CssStyle.ParseFontSize(declaration.Value);
						if (size > 0)
							style.FontSize = size;
						break;
				}
			}
		}

		#endregion
	}

	/// <summary>
	/// What the document takes of a CSS style: colours, weight and size of the text.
	/// </summary>
	internal class CssStyle
	{
		private static readonly Regex RgbRegex = new Regex(@"rgba?\(\s*(\d+)\s*,\s*(\d+)\s*,\s*(\d+)", RegexOptions.IgnoreCase);

		public Color BackColor = Color.Empty;
		public Color ForeColor = Color.Empty;
		public bool? Bold;
		/// <summary>Font size in points; 0 when not set.</summary>
		public float FontSize;

		/// <summary>
		/// Reads a CSS colour (#rgb, #rrggbb, rgb(), a colour name), alone or within a shorthand value; Color.Empty if none.
		/// </summary>
		internal static Color ParseColor(string value)
		{
			Match rgb = RgbRegex.Match(value);
			if (rgb.Success)
				return Color.FromArgb(Math.Min(255, int.Parse(rgb.Groups[1].Value)), Math.Min(255, int.Parse(rgb.Groups[2].Value)), Math.Min(255, int.Parse(rgb.Groups[3].Value)));
			foreach (string token in value.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
			{
				string hex = token.StartsWith("#") ? token.Substring(1) : null;
				if (hex != null && hex.Length == 3)
					hex = new string(new char[] { hex[0], hex[0], hex[1], hex[1], hex[2], hex[2] });
				int argb;
				if (hex != null && hex.Length == 6 && int.TryParse(hex, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out argb))
					return Color.FromArgb(255, Color.FromArgb(argb));
				Color named = Color.FromName(token);
				if (named.IsKnownColor && !named.IsSystemColor && named != Color.Transparent)
					return named;
			}
			return Color.Empty;
		}

		/// <summary>
		/// Reads a CSS font size in pt or px as points; 0 for other units.
		/// </summary>
		internal static float ParseFontSize(string value)
		{
			value = value.Trim().ToLowerInvariant();
			float size;
			if (value.EndsWith("pt") && float.TryParse(value.Substring(0, value.Length - 2), NumberStyles.Float, CultureInfo.InvariantCulture, out size))
				return size;
			if (value.EndsWith("px") && float.TryParse(value.Substring(0, value.Length - 2), NumberStyles.Float, CultureInfo.InvariantCulture, out size))
				return size * 72f / 96f;
			return 0;
		}
	}
}
