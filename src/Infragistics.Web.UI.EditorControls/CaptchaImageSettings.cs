using System;
using System.ComponentModel;
using System.Drawing;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.EditorControls
{
	/// <summary>
	/// How a <see cref="WebCaptcha"/> makes its challenge text and draws its image.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class CaptchaImageSettings : ObjectBase
	{
		#region Constants

		/// <summary>
		/// The width of the image, and of the input editor, when none is set.
		/// </summary>
		public static readonly Unit DefaultImageWidth = Unit.Pixel(200);

		/// <summary>
		/// The height of the image when none is set.
		/// </summary>
		public static readonly Unit DefaultImageHeight = Unit.Pixel(50);

		internal const int DefaultTextLength = 6;
		// letters and digits, without those that look alike (0/O, 1/l/I)
		internal const string DefaultCharacterSet = "abcdefghijkmnpqrstuvwxyzABCDEFGHJKLMNPQRSTUVWXYZ23456789";

		private const string TextLengthID = "TL";
		private const string CharacterSetID = "CS";
		private const string EnableUniqueCharsID = "UC";
		private const string EnableCaseSensitivityID = "CSE";
		private const string WidthID = "W";
		private const string HeightID = "H";
		private const string FontFamilyID = "FF";
		private const string FontColorID = "FC";
		private const string BackgroundColorID = "BC";

		#endregion //Constants

		#region Constructor

		/// <summary>
		/// Creates the settings with their defaults.
		/// </summary>
		public CaptchaImageSettings()
		{
		}

		#endregion //Constructor

		#region Properties

		/// <summary>
		/// Gets or sets the number of characters of a random challenge.
		/// </summary>
		[DefaultValue(DefaultTextLength)]
		[NotifyParentProperty(true)]
		public int TextLength
		{
			get { return this.GetValue(TextLengthID, DefaultTextLength); }
			set
			{
				if (value < 1)
					throw new ArgumentOutOfRangeException("value");
				this.SetValue(TextLengthID, value);
			}
		}

		/// <summary>
		/// Gets or sets the characters a random challenge is drawn from.
		/// </summary>
		[DefaultValue(DefaultCharacterSet)]
		[NotifyParentProperty(true)]
		public string CharacterSet
		{
			get { return this.GetValue(CharacterSetID, DefaultCharacterSet); }
			set
			{
				if (string.IsNullOrEmpty(value))
					throw new ArgumentException("CharacterSet", "value");
				this.SetValue(CharacterSetID, value);
			}
		}

		/// <summary>
		/// Gets or sets whether a random challenge uses each character once at most.
		/// </summary>
		[DefaultValue(false)]
		[NotifyParentProperty(true)]
		public bool EnableUniqueChars
		{
			get { return this.GetValue(EnableUniqueCharsID, false); }
			set { this.SetValue(EnableUniqueCharsID, value); }
		}

		/// <summary>
		/// Gets or sets whether the entry must match the case of the challenge.
		/// </summary>
		[DefaultValue(false)]
		[NotifyParentProperty(true)]
		public bool EnableCaseSensitivity
		{
			get { return this.GetValue(EnableCaseSensitivityID, false); }
			set { this.SetValue(EnableCaseSensitivityID, value); }
		}

		/// <summary>
		/// Gets or sets the width of the image, in pixels.
		/// </summary>
		[DefaultValue(typeof(Unit), "200px")]
		[NotifyParentProperty(true)]
		public Unit Width
		{
			get { return this.GetValue(WidthID, DefaultImageWidth, false); }
			set { this.SetValue(WidthID, value.IsEmpty ? null : (object)value); }
		}

		/// <summary>
		/// Gets or sets the height of the image, in pixels.
		/// </summary>
		[DefaultValue(typeof(Unit), "50px")]
		[NotifyParentProperty(true)]
		public Unit Height
		{
			get { return this.GetValue(HeightID, DefaultImageHeight, false); }
			set { this.SetValue(HeightID, value.IsEmpty ? null : (object)value); }
		}

		/// <summary>
		/// Gets or sets the font family of the text; empty for the generic sans-serif font.
		/// </summary>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		public string FontFamily
		{
			get { return this.GetValue(FontFamilyID, string.Empty); }
			set { this.SetValue(FontFamilyID, value); }
		}

		/// <summary>
		/// Gets or sets the color of the text and the noise.
		/// </summary>
		[DefaultValue(typeof(Color), "DarkSlateBlue")]
		[NotifyParentProperty(true)]
		public Color FontColor
		{
			get { return this.GetValue(FontColorID, Color.DarkSlateBlue); }
			set { this.SetValue(FontColorID, value); }
		}

		/// <summary>
		/// Gets or sets the background color of the image.
		/// </summary>
		[DefaultValue(typeof(Color), "WhiteSmoke")]
		[NotifyParentProperty(true)]
		public Color BackgroundColor
		{
			get { return this.GetValue(BackgroundColorID, Color.WhiteSmoke); }
			set { this.SetValue(BackgroundColorID, value); }
		}

		#endregion //Properties
	}
}
