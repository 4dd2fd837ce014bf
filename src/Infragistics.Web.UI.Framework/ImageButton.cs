using System;
using System.ComponentModel;
using System.Web.UI;

namespace Infragistics.Web.UI.Framework
{
	/// <summary>
	/// An image that acts as a button, with its normal, hover and pressed images.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class ImageButton : ObjectBase
	{
		#region Constants

		private const string ImageUrlID = "IU";
		private const string HoverImageUrlID = "HU";
		private const string PressedImageUrlID = "PU";
		private const string ToolTipID = "TT";
		private const string VisibleID = "V";
		private const string AltTextID = "AT";

		#endregion

		#region Members

		private RunBot _runBot;
		private string _markerName;
		private string _defaultAltText;
		private string _defaultImageUrl = string.Empty;
		private string _defaultHoverImageUrl = string.Empty;
		private string _defaultPressedImageUrl = string.Empty;

		#endregion

		#region Constructors

		/// <summary>
		/// Creates the button.
		/// </summary>
		public ImageButton(bool trackViewState) : base(trackViewState)
		{
		}

		/// <summary>
		/// Creates the button of the control's bot, with its client marker and default alternate text.
		/// </summary>
		public ImageButton(RunBot runBot, string markerName, string defaultAltText)
		{
			_runBot = runBot;
			_markerName = markerName;
			_defaultAltText = defaultAltText;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Gets or sets the url of the image.
		/// </summary>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		public virtual string ImageUrl
		{
			get { return this.GetValue(ImageUrlID, string.Empty); }
			set { this.SetValue(ImageUrlID, value); }
		}

		/// <summary>
		/// Gets or sets the url of the image shown on hover.
		/// </summary>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		public virtual string HoverImageUrl
		{
			get { return this.GetValue(HoverImageUrlID, string.Empty); }
			set { this.SetValue(HoverImageUrlID, value); }
		}

		/// <summary>
		/// Gets or sets the url of the image shown while pressed.
		/// </summary>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		public virtual string PressedImageUrl
		{
			get { return this.GetValue(PressedImageUrlID, string.Empty); }
			set { this.SetValue(PressedImageUrlID, value); }
		}

		/// <summary>
		/// Gets or sets the tool tip.
		/// </summary>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		public virtual string ToolTip
		{
			get { return this.GetValue(ToolTipID, string.Empty); }
			set { this.SetValue(ToolTipID, value); }
		}

		/// <summary>
		/// Gets or sets whether the button shows.
		/// </summary>
		[DefaultValue(true)]
		[NotifyParentProperty(true)]
		public virtual bool Visible
		{
			get { return this.GetValue(VisibleID, true); }
			set { this.SetValue(VisibleID, value); }
		}

		/// <summary>
		/// Gets or sets the alternate text of the image.
		/// </summary>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		public string AltText
		{
			get { return this.GetValue(AltTextID, string.Empty); }
			set { this.SetValue(AltTextID, value); }
		}

		#endregion

		#region Methods

		/// <summary>
		/// Returns the alternate text to render: the one set, or the default.
		/// </summary>
		public string GetRenderAltText()
		{
			string altText = this.AltText;
			return altText.Length > 0 ? altText : (_defaultAltText ?? string.Empty);
		}

		/// <summary>
		/// Sets the images used when none is set.
		/// </summary>
		public void SetupDefaultImages(string imageUrl, string hoverImageUrl, string pressedImageUrl)
		{
			_defaultImageUrl = imageUrl ?? string.Empty;
			_defaultHoverImageUrl = hoverImageUrl ?? string.Empty;
			_defaultPressedImageUrl = pressedImageUrl ?? string.Empty;
		}

		private string Resolve(string url, string defaultUrl)
		{
			if (url.Length == 0)
				url = defaultUrl;
			return _runBot == null ? url : _runBot.StyleBot.ResolveImageUrl(url);
		}

		/// <summary>
		/// Writes the client-only properties: the resolved images.
		/// </summary>
		protected override void SaveClientProperties()
		{
			this.WriteClientOnlyProperty("img", this.Resolve(this.ImageUrl, _defaultImageUrl));
			this.WriteClientOnlyProperty("hImg", this.Resolve(this.HoverImageUrl, _defaultHoverImageUrl));
			this.WriteClientOnlyProperty("pImg", this.Resolve(this.PressedImageUrl, _defaultPressedImageUrl));
			base.SaveClientProperties();
		}

		/// <summary>
		/// Renders the image.
		/// </summary>
		public virtual void Render(HtmlTextWriter writer)
		{
			if (!this.Visible)
				return;
			writer.AddAttribute(HtmlTextWriterAttribute.Src, this.Resolve(this.ImageUrl, _defaultImageUrl));
			writer.AddAttribute(HtmlTextWriterAttribute.Alt, this.GetRenderAltText());
			if (this.ToolTip.Length > 0)
				writer.AddAttribute(HtmlTextWriterAttribute.Title, this.ToolTip);
			if (_runBot != null && !string.IsNullOrEmpty(_markerName))
				_runBot.AddXAttribute(writer, RendererBase.ClientAttributeMarker, _markerName);
			writer.RenderBeginTag(HtmlTextWriterTag.Img);
			writer.RenderEndTag();
		}

		#endregion
	}

	/// <summary>
	/// An image button that also has an image for its disabled state.
	/// </summary>
	public class DisabledImageButton : ImageButton
	{
		private const string DisabledImageUrlID = "DU";

		/// <summary>
		/// Creates the button.
		/// </summary>
		public DisabledImageButton(bool trackViewState) : base(trackViewState)
		{
		}

		/// <summary>
		/// Gets or sets the url of the image shown while disabled.
		/// </summary>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		public virtual string DisabledImageUrl
		{
			get { return this.GetValue(DisabledImageUrlID, string.Empty); }
			set { this.SetValue(DisabledImageUrlID, value); }
		}
	}

	/// <summary>
	/// An expand and collapse animation whose settings are stored in the owner's bot under the animation's name.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class SlideFadeAnimation : ObjectBase
	{
		#region Members

		private RunBot _owner;
		private string _name;
		private int[] _defaults;

		#endregion

		#region Constructors

		/// <summary>
		/// Creates the animation of the owner.
		/// </summary>
		public SlideFadeAnimation(RunBot owner, string name) : this(owner, name, 0, 0, 0, 0)
		{
		}

		/// <summary>
		/// Creates the animation of the owner with the default durations: slide open, slide close, fade open, fade close.
		/// </summary>
		public SlideFadeAnimation(RunBot owner, string name, int slideOpenDuration, int slideCloseDuration, int fadeOpenDuration, int fadeCloseDuration)
		{
			_owner = owner;
			_name = name;
			_defaults = new int[] { slideOpenDuration, slideCloseDuration, fadeOpenDuration, fadeCloseDuration };
		}

		#endregion

		#region Properties

		private int Get(int index)
		{
			return _owner.GetValue(_name + index.ToString(System.Globalization.CultureInfo.InvariantCulture), _defaults[index]);
		}

		private void Set(int index, int value)
		{
			_owner.SetValue(_name + index.ToString(System.Globalization.CultureInfo.InvariantCulture), value == _defaults[index] ? null : (object)value);
		}

		/// <summary>
		/// Gets or sets the duration of the slide when opening, in milliseconds.
		/// </summary>
		[NotifyParentProperty(true)]
		public int SlideOpenDuration
		{
			get { return this.Get(0); }
			set { this.Set(0, value); }
		}

		/// <summary>
		/// Gets or sets the duration of the slide when closing, in milliseconds.
		/// </summary>
		[NotifyParentProperty(true)]
		public int SlideCloseDuration
		{
			get { return this.Get(1); }
			set { this.Set(1, value); }
		}

		/// <summary>
		/// Gets or sets the duration of the fade when opening, in milliseconds.
		/// </summary>
		[NotifyParentProperty(true)]
		public int FadeOpenDuration
		{
			get { return this.Get(2); }
			set { this.Set(2, value); }
		}

		/// <summary>
		/// Gets or sets the duration of the fade when closing, in milliseconds.
		/// </summary>
		[NotifyParentProperty(true)]
		public int FadeCloseDuration
		{
			get { return this.Get(3); }
			set { this.Set(3, value); }
		}

		/// <summary>
		/// Gets whether every duration has its default.
		/// </summary>
		public override bool IsEmpty
		{
			get
			{
				for (int i = 0; i < _defaults.Length; i++)
				{
					if (this.Get(i) != _defaults[i])
						return false;
				}
				return true;
			}
		}

		#endregion

		#region Methods

		/// <summary>
		/// Sets every duration back to its default.
		/// </summary>
		public void Reset()
		{
			for (int i = 0; i < _defaults.Length; i++)
				this.Set(i, _defaults[i]);
		}

		/// <summary>
		/// Returns the durations for the client, without quotes: "slideOpen,slideClose,fadeOpen,fadeClose".
		/// </summary>
		public string SaveToClient()
		{
			return string.Join(",", new string[] {
				this.SlideOpenDuration.ToString(System.Globalization.CultureInfo.InvariantCulture),
				this.SlideCloseDuration.ToString(System.Globalization.CultureInfo.InvariantCulture),
				this.FadeOpenDuration.ToString(System.Globalization.CultureInfo.InvariantCulture),
				this.FadeCloseDuration.ToString(System.Globalization.CultureInfo.InvariantCulture) });
		}

		#endregion
	}

	/// <summary>
	/// Base of the framework objects that are controls.
	/// </summary>
	public class ControlObject : Control
	{
		/// <summary>
		/// Converts an invariant string to a Unit; empty or invalid gives the default.
		/// </summary>
		public static System.Web.UI.WebControls.Unit ConvertToUnit(string value, System.Web.UI.WebControls.Unit defaultValue, bool flag)
		{
			return ObjectBase.Coerce(value, defaultValue);
		}
	}

	/// <summary>
	/// The identity of a grid row: its index and its data key.
	/// </summary>
	public class IDPair
	{
		private object[] _key;

		/// <summary>
		/// Creates the identity.
		/// </summary>
		public IDPair(int index, object[] key)
		{
			_key = key;
		}

		/// <summary>
		/// Gets the data key of the row.
		/// </summary>
		public object[] Key
		{
			get { return _key; }
		}
	}
}
