/*
 * Holds the settings of an asynchronous-postback busy indicator and turns them into a JavaScript
 * array literal for the client. When an owning RunBot is given, each property is read from and
 * written to that owner's key/value store under its own AI_X key. Without an owner, the private
 * backing fields hold the values. SharedAjaxIndicator keeps one owner-less instance per HTTP
 * request in HttpContext.Items. Render builds the array; when given a control, it first fills
 * unset values from the app-styling manager and the "infragistics.web" configuration section.
 */
using System;
using System.Globalization;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Collections;
using System.Configuration;
using System.Drawing.Design;
using System.ComponentModel;

using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.Framework.AppStyling;
using System.Web.UI.Design;

namespace Infragistics.Web.UI
{
	public class AjaxIndicator
	{

		/// <summary>
		/// When non-null, getters read only from this store; the backing fields are still written
		/// by the setters but are not consulted, except for AltText, which falls back to _altText.
		/// </summary>
		internal Infragistics.Web.UI.Framework.RunBot		 _owner;

		private const DefaultableBoolean					 DefaultEnabled = DefaultableBoolean.NotSet;
		private const DefaultableBoolean					 DefaultEnabledGlobal = DefaultableBoolean.True;
		private const String								 DefaultImageUrl = "ig_ajaxIndicator.gif";
		private const String								 DefaultAltText = "Async post";

		/// <summary>
		/// Keys looked up in the "infragistics.web" configuration section, only by Render when it
		/// is given a control.
		/// </summary>
		private const String								 WebConfigEnabled = "ajaxIndicatorEnabled";
		private const String								 WebConfigBlockArea = "ajaxIndicatorBlockArea";
		private const String								 WebConfigImageUrl = "ajaxIndicatorImageUrl";
		private const String								 WebConfigText = "ajaxIndicatorText";

		/// <summary>
		/// Keys in the owner's value store, one per property; two properties sharing a key would
		/// overwrite each other's stored value.
		/// </summary>
		private const string								 LocationID = "AI_X0";
		private const string								 RelativeToControlID = "AI_X1";
		private const string								 EnabledID = "AI_X2";
		private const string								 BlockAreaID = "AI_X3";
		private const string								 OffsetLeftID = "AI_X4";
		private const string								 OffsetTopID = "AI_X5";
		private const string								 CssClassID = "AI_X6";
		private const string								 BlockCssClassID = "AI_X7";
		private const string								 ImageUrlID = "AI_X8";
		private const string								 TextID = "AI_X9";
		private const string								 FadeInDurationID = "AI_X10";
		private const string								 FadeInEquationTypeID = "AI_X11";
		private const string								 FadeOutDurationID = "AI_X12";
		private const string								 FadeOutEquationTypeID = "AI_X13";
		private const string								 AltTextID = "AI_X14";

		/// <summary>
		/// Backing values used when there is no owner; their initial values match the defaults the
		/// owner-based getters return for unset keys.
		/// </summary>
		private RelativeLocation							 _location = RelativeLocation.NotSet;
		private DefaultableBoolean							 _relativeToControl = DefaultableBoolean.NotSet;
		private DefaultableBoolean							 _enabled = DefaultableBoolean.NotSet;
		private AjaxIndicatorBlockArea						 _blockArea = AjaxIndicatorBlockArea.NotSet;
		private int?										 _offsetLeft = null;
		private int?										 _offsetTop = null;
		private String										 _cssClass = String.Empty;
		private String										 _blockCssClass = String.Empty;
		private String										 _imageUrl = String.Empty;
		private String										 _innerHtml = String.Empty;
		private AnimationEquationType						 _fadeInEquationType = AnimationEquationType.EaseInOut;
		private AnimationEquationType						 _fadeOutEquationType = AnimationEquationType.EaseInOut;
		private int?										 _fadeInDuration = null;
		private int?										 _fadeOutDuration = null;
		/// <summary>
		/// Null means no explicit alt text, so the getter falls back to the localized or built-in
		/// default.
		/// </summary>
		private String										 _altText = null;

		private const String								 ASYNC_INDICATOR_KEY = "IG_INDICATOR_SCRIPT";
		/// <summary>
		/// Set by the first Render call; afterwards Render returns null whenever it is given a
		/// control.
		/// </summary>
		private bool										 _saved = false;

		/// <summary>
		/// An owner-less instance starts with Enabled = True, which ShouldSerializeEnabled and
		/// ResetEnabled treat as the default in that mode.
		/// </summary>
		internal AjaxIndicator( RunBot rb )
		{
			_owner = rb;

			if ( rb == null )
			{
				this._enabled = DefaultableBoolean.True;
			}
		}

		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_AI_P_Enabled")]
		public DefaultableBoolean			Enabled
		{
			get
			{
				// An unset key reads as NotSet, the default when an owner exists.
				if ( this._owner != null )
					return (DefaultableBoolean)this._owner.GetValue(EnabledID, (int)DefaultEnabled);

				return this._enabled;
			}
			set 
			{
				this._enabled = value;
				if ( this._owner != null )
					this._owner.SetValue(EnabledID, (int)this._enabled);
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeEnabled()
		{
			// The default depends on the mode: True without an owner, NotSet with one. For
			// example, an owner-less instance with Enabled = NotSet reports true and is not
			// considered empty.
			DefaultableBoolean d = this.Enabled;
			DefaultableBoolean enableAfter = ( this._owner == null ) ? DefaultableBoolean.True : DefaultableBoolean.NotSet;

			return ( d != enableAfter );
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetEnabled()
		{
			if ( this._owner == null )
			{
				this.Enabled = DefaultableBoolean.True;
			}
			else
			{
				this.Enabled = DefaultableBoolean.NotSet;
			}
		}

		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_AI_P_AltText")]
		public string					AltText
		{ 
			get
			{
				// Precedence: a string stored in the owner, then _altText, then the localized
				// resource, then the built-in "Async post".
				Object value = null;
				if ( this._owner != null )
					value = this._owner.GetValue(AltTextID, (string)null);

				if ( value is string )
					return (string)value;

				string defaultAlt = this._altText;

				if ( defaultAlt == null )
					defaultAlt = SR.GetString("LD_AI_P_AltText_Default");

				if ( defaultAlt == null )
					defaultAlt = AjaxIndicator.DefaultAltText;

				return defaultAlt; 
			}
			set 
			{
				// The new value is compared with the currently effective text (stored value or
				// default), not with _altText; if they match, nothing is stored, so assigning the
				// default text leaves ShouldSerializeAltText false.
				object val = null;
				if ( this._owner != null )
					val = this._owner.GetValue(AltTextID, (string)null);

				String currentTooltip = null;

				if ( val is string )
				{
					currentTooltip = (string)val;
				}
				if ( currentTooltip == null )
					currentTooltip = SR.GetString("LD_AI_P_AltText_Default");

				if ( currentTooltip == null )
					currentTooltip = AjaxIndicator.DefaultAltText;

				if ( currentTooltip.Equals( value ) )
					return;

				this._altText = value;
				if ( this._owner != null )
					this._owner.SetValue(AltTextID, value);
			}
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeAltText()
		{
			// True only when an explicit value is stored, not when the text comes from a default.
			if (this._owner != null)
			{
				return (this._owner.GetValue(AltTextID, (string)null) != null);
			}
			else
			{
				return (this._altText != null);
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetAltText()
		{
			if (this._owner != null)
			{
				this._owner.SetValue(AltTextID, null);
			}
			this._altText = null;
		}

		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[LocalizedDescription("LD_AI_P_CssClass")]
		public string					CssClass
		{ 
			get
			{
				if ( this._owner != null )
					return this._owner.GetValue(CssClassID, String.Empty);

				return this._cssClass;
			}
			set 
			{
				// Trimmed and stripped of double quotes and commas because Render places the class
				// inside double quotes in the array literal; for example " a,b\"c " becomes "abc".
				// Null becomes an empty string.
				this._cssClass = value == null ? String.Empty : value.Trim().Replace("\"", "").Replace(",", "");
				if ( this._owner != null )
					this._owner.SetValue(CssClassID, this._cssClass);
			}
		}

		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_AI_P_BlockCssClass")]
		public string					BlockCssClass
		{ 
			get
			{
				if ( this._owner != null )
					return this._owner.GetValue(BlockCssClassID, String.Empty);

				return this._blockCssClass;
			}
			set 
			{
				this._blockCssClass = value == null ? String.Empty : value.Trim().Replace("\"", "").Replace(",", "");
				if ( this._owner != null )
					this._owner.SetValue(BlockCssClassID, this._blockCssClass);
			}
		}


		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[LocalizedDescription("LD_AI_P_Text")]
		public string					Text
		{ 
			get
			{
				if ( this._owner != null )
					return this._owner.GetValue(TextID, String.Empty);

				return this._innerHtml;
			}
			set 
			{
				// Stored unescaped; Render escapes backslashes and quotes when emitting it.
				this._innerHtml = value == null ? String.Empty : value;
				if ( this._owner != null )
					this._owner.SetValue(TextID, this._innerHtml);
			}
		}

		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[Editor(typeof(UrlEditor), typeof(UITypeEditor))]
		[LocalizedDescription("LD_AI_P_ImageUrl")]
		public string ImageUrl
		{
			get
			{
				if (this._owner != null)
				{
					return this._owner.GetValue(ImageUrlID, String.Empty);
				}
				return this._imageUrl;
			}
			set
			{
				this._imageUrl = (value == null) ? String.Empty : value;
				if (this._owner != null)
				{
					this._owner.SetValue(ImageUrlID, this._imageUrl);
				}
			}
		}

		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_AI_P_RelativeToControl")]
		[DefaultValue(DefaultableBoolean.NotSet)]
		public DefaultableBoolean RelativeToControl
		{ 
			get
			{
				if ( this._owner != null )
					return (DefaultableBoolean)this._owner.GetValue(RelativeToControlID, (int)DefaultableBoolean.NotSet);

				return this._relativeToControl;
			}
			set 
			{
				this._relativeToControl = value;
				if ( this._owner != null )
					this._owner.SetValue(RelativeToControlID, (int)this._relativeToControl);
			}
		}

		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_AI_P_BlockArea")]
		[DefaultValue(AjaxIndicatorBlockArea.NotSet)]
		public AjaxIndicatorBlockArea BlockArea
		{ 
			get
			{
				if ( this._owner != null )
					return (AjaxIndicatorBlockArea)this._owner.GetValue(BlockAreaID, (int)AjaxIndicatorBlockArea.NotSet);

				return this._blockArea;
			}
			set 
			{
				this._blockArea = value;
				if ( this._owner != null )
					this._owner.SetValue(BlockAreaID, (int)this._blockArea);
			}
		}

		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_AI_P_OffsetLeft")]
		[DefaultValue(null)]
		public int? OffsetLeft
		{ 
			get
			{
				if ( this._owner != null )
				{
					// Anything in the store other than a boxed int, including a missing key, reads
					// as null.
					object v = this._owner.GetValue(OffsetLeftID, (object)null);
					if (v is int)
						return (int)v;
					return null;
				}
				return this._offsetLeft;
			}
			set 
			{
				this._offsetLeft = value;
				if ( this._owner != null )
				{
					// Null is passed through to the store so that the getter reads back null
					// instead of a number.
					if ( !value.HasValue )
						this._owner.SetValue(OffsetLeftID, null);
					else
						this._owner.SetValue(OffsetLeftID, value.Value);
				}
			}
		}

		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_AI_P_OffsetTop")]
		[DefaultValue(null)]
		public int? OffsetTop
		{ 
			get
			{
				if ( this._owner != null )
				{
					object v = this._owner.GetValue(OffsetTopID, (object)null);
					if (v is int)
						return (int)v;
					return null;
				}

				return this._offsetTop;
			}
			set 
			{
				this._offsetTop = value;
				if ( this._owner != null )
				{
					if ( !value.HasValue )
						this._owner.SetValue(OffsetTopID, null);
					else
						this._owner.SetValue(OffsetTopID, value.Value);
				}
			}
		}

		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_AI_P_Location")]
		[DefaultValue(RelativeLocation.NotSet)]
		public RelativeLocation				Location
		{ 
			get
			{
				if ( this._owner != null )
					return (RelativeLocation)this._owner.GetValue(LocationID, (int)RelativeLocation.NotSet);

				return this._location;
			}
			set 
			{
				this._location = value;
				if ( this._owner != null )
					this._owner.SetValue(LocationID, (int)this._location);
			}
		}

		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_AI_P_FadeInEquationType")]
		[DefaultValue(AnimationEquationType.EaseInOut)]
		public AnimationEquationType FadeInEquationType
		{ 
			get
			{
				if ( this._owner != null )
					return (AnimationEquationType)this._owner.GetValue(FadeInEquationTypeID, (int)AnimationEquationType.EaseInOut);

				return this._fadeInEquationType;
			}
			set 
			{
				this._fadeInEquationType = value;
				if ( this._owner != null )
					this._owner.SetValue(FadeInEquationTypeID, (int)this._fadeInEquationType);
			}
		}

		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_AI_P_FadeOutEquationType")]
		[DefaultValue(AnimationEquationType.EaseInOut)]
		public AnimationEquationType		FadeOutEquationType
		{ 
			get
			{
				if ( this._owner != null )
					return (AnimationEquationType)this._owner.GetValue(FadeOutEquationTypeID, (int)AnimationEquationType.EaseInOut);

				return this._fadeOutEquationType;
			}
			set 
			{
				this._fadeOutEquationType = value;
				if ( this._owner != null )
					this._owner.SetValue(FadeOutEquationTypeID, (int)this._fadeOutEquationType);
			}
		}

		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_AI_P_FadeInDuration")]
		[DefaultValue(null)]
		public int?							FadeInDuration
		{ 
			get
			{
				if ( this._owner != null )
				{
					object v = this._owner.GetValue(FadeInDurationID, (object)null);
					if (v is int)
						return (int)v;
					return null;
				}

				return this._fadeInDuration;
			}
			set 
			{
				// Negative durations are clamped to 0 (for example -200 becomes 0); null stays
				// null because a lifted comparison with null is false.
				if ( value < 0 && value != null)
					value = 0;

				this._fadeInDuration = value;
				if ( this._owner != null )
				{
					if ( !value.HasValue )
						this._owner.SetValue(FadeInDurationID, null);
					else
						this._owner.SetValue(FadeInDurationID, value.Value);
				}
			}
		}

		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_AI_P_FadeOutDuration")]
		[DefaultValue(null)]
		public int?							FadeOutDuration
		{ 
			get
			{
				if ( this._owner != null )
				{
					object v = this._owner.GetValue(FadeOutDurationID, (object)null);
					if (v is int)
						return (int)v;
					return null;
				}

				return this._fadeOutDuration;
			}
			set 
			{
				// Same clamping as FadeInDuration: negative values become 0 and null is kept.
				if ( value < 0 && value != null )
					value = 0;

				this._fadeOutDuration = value;
				if ( this._owner != null )
				{
					if ( !value.HasValue )
						this._owner.SetValue(FadeOutDurationID, null);
					else
						this._owner.SetValue(FadeOutDurationID, value.Value);
				}
			}
		}

		/// <summary>
		/// Lazily creates one owner-less instance per request, so its Enabled starts as True. Later
		/// calls in the same request return the same object. Outside a request it returns null.
		/// </summary>
		public static AjaxIndicator SharedAjaxIndicator
		{
			get {
				AjaxIndicator ai = null;
				
				HttpContext context = HttpContext.Current;

				if ( context == null || context.Items == null )
					return ai;

				ai = context.Items[ASYNC_INDICATOR_KEY] as AjaxIndicator;
				if ( ai == null )
				{
					ai = new AjaxIndicator(null);
					context.Items[ASYNC_INDICATOR_KEY] = ai;
				}
				return ai;
			}
		}

		/// <summary>
		/// Each property is compared with its default; Enabled and AltText use their
		/// ShouldSerialize checks so the mode-specific default is respected.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public bool IsEmpty
		{
			get
			{
				// This structure is empty if all the values are empty (or null)
				const DefaultableBoolean		notSetBoolean = DefaultableBoolean.NotSet;
				const AjaxIndicatorBlockArea	notSetBlockArea = AjaxIndicatorBlockArea.NotSet;
				const RelativeLocation			notSetLocation = RelativeLocation.NotSet;

				return ( 
						this.Location == notSetLocation
					&&	this.RelativeToControl == notSetBoolean
					&&	this.ShouldSerializeEnabled() == false
					&&	this.BlockArea == notSetBlockArea
					&&	( this.OffsetLeft == null )
					&&	( this.OffsetTop == null )
					&&	this.CssClass.Length == 0
					&&	this.ImageUrl.Length == 0
					&&	this.BlockCssClass.Length == 0
					&&	this.Text.Length == 0
					&&	this.FadeInEquationType == AnimationEquationType.EaseInOut
					&&	this.FadeOutEquationType == AnimationEquationType.EaseInOut
					&&	( this.FadeOutDuration == null )
					&&	( this.FadeInDuration == null )
					&&	this.ShouldSerializeAltText() == false
				);
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public void Reset()
		{
			// Assigning through the setters, rather than the fields, also clears the owner's
			// stored values.
			if (this.IsEmpty)
				return;

			this.Location = RelativeLocation.NotSet;
			this.RelativeToControl = DefaultableBoolean.NotSet;
			this.Enabled = DefaultableBoolean.NotSet;
			this.BlockArea = AjaxIndicatorBlockArea.NotSet;
			this.OffsetLeft = null;
			this.OffsetTop = null;
			this.CssClass = String.Empty;
			this.ImageUrl = String.Empty;
			this.BlockCssClass = String.Empty;
			this.Text = String.Empty;
			this.FadeInEquationType = AnimationEquationType.EaseInOut;
			this.FadeOutEquationType = AnimationEquationType.EaseInOut;
			this.FadeOutDuration = null;
			this.FadeInDuration = null;
			this.ResetAltText();
		}

		/// <summary>
		/// Returns a 15-slot array in the order: image, text, location, CSS class,
		/// relative-to-control, enabled, left offset, top offset, block area, block CSS class,
		/// fade-in duration, fade-in equation, fade-out duration, fade-out equation, alt text.
		/// Unset slots are left empty between commas, as in "[,,3,...".
		/// </summary>
		internal string Render( WebControl shared )
		{
			// _saved is also set by calls without a control, so any later call that passes a
			// control returns null.
			if ( this._saved && shared != null )
				return null;

			this._saved = true;

			// If there is no server state for the AjaxIndicator and it 
			// is rendered for a shared/common component then we want to 
			// return an empty settings array instead of emitting an empty
			// settings entry for each given component that uses this indicator.
			//
			if (shared == null && this.IsEmpty)
				return "[]";

			StringBuilder sb = new StringBuilder("[");
			// Local copies let the control path substitute styling and configuration defaults
			// without writing them back to the properties.
			String cImageUrl = this.ImageUrl;
			String cCssClass = this.CssClass;
			String cBlockCssClass = this.BlockCssClass;
			String cText = this.Text;
			DefaultableBoolean enabled = this.Enabled;
			AjaxIndicatorBlockArea blockArea = this.BlockArea;

			if ( shared != null )
			{
				AppStylingManager appStyling = StyleBot.GetRuntimeAppStylingManager();
				String name = appStyling.StyleSetName;
				if ( name == null || name.Length == 0 )
					name="Default";

				String cPath = appStyling.StyleSetPath;
				if ( !cPath.EndsWith("/") )
					cPath += "/";


				// this item are used with the page level indicator
				if ( cCssClass.Length == 0 )
				{
					if ( !name.Equals("Default") )
						cCssClass = name;
					cCssClass = "ig_" + cCssClass + "AjaxIndicator";
				}

				if ( cBlockCssClass.Length == 0 )
				{
					if ( !name.Equals("Default") )
						cBlockCssClass = name;
					cBlockCssClass = "ig_" + cBlockCssClass + "AjaxIndicatorBlock";
				}

				Hashtable config = ConfigurationManager.GetSection("infragistics.web") as Hashtable;
				if ( config != null )
				{
					String value;
					// The configuration value is consulted unless Enabled is explicitly False, so
					// "false" in configuration can switch off an indicator that is True or NotSet.
					// The comparison is case-insensitive, and values other than true or false are
					// ignored.
					if ( DefaultableBoolean.False != enabled )
						value = config[ AjaxIndicator.WebConfigEnabled ] as String;
					else
						value = null;

					if ( value != null )
					{
						value = value.ToLower( CultureInfo.CurrentCulture );

						if ( value.Equals("true") )
							enabled = DefaultableBoolean.True;
						else if ( value.Equals("false") )
							enabled = DefaultableBoolean.False;
					}

					// The configured block area applies only when none is set here; unrecognized
					// strings leave it NotSet.
					if ( blockArea == AjaxIndicatorBlockArea.NotSet )
						value = config[ AjaxIndicator.WebConfigBlockArea ] as String;
					else
						value = null;

					if ( value != null )
					{
						value = value.ToLower( CultureInfo.CurrentCulture );

						if ( value.Equals("control") )
							blockArea = AjaxIndicatorBlockArea.Control;
						else if ( value.Equals("page") )
							blockArea = AjaxIndicatorBlockArea.Page;
						else if ( value.Equals("disabled") )
							blockArea = AjaxIndicatorBlockArea.Disabled;
					}

					// Configured image and text apply only when the property is empty, and an
					// empty configured string is ignored.
					if ( cImageUrl.Length == 0 )
						value = config[ AjaxIndicator.WebConfigImageUrl ] as String;
					else
						value = null;

					if ( value != null && value.Length > 0 )
						cImageUrl = value;

					if ( cText.Length == 0 )
						value = config[ AjaxIndicator.WebConfigText ] as String;
					else
						value = null;

					if ( value != null && value.Length > 0 )
						cText = value;
				}

				// if no image was specified and we have the default text or none at all then use our default image url
				if ( cText.Length == 0 || cText.IndexOf( "{0}" ) >= 0 )
				{
					if ( cImageUrl.Length == 0 )
						cImageUrl = AjaxIndicator.DefaultImageUrl;
				}

				if ( cImageUrl.Length > 0 )
				{
					// if it doesn't represent a virtual path then get it from the style set
					if ( cImageUrl[0] != '.' && cImageUrl[0] != '~' && cImageUrl[0] != '/' )
					{
						cImageUrl = appStyling.ResolveUrlPath( cPath + name + "/images/" + cImageUrl, shared );
					}
					else if ( shared.Page != null )
						cImageUrl = shared.Page.ResolveClientUrl( cImageUrl );
				}
			}
			else if ( this._owner != null && cImageUrl.Length > 0 )
				cImageUrl = this._owner.StyleBot.ResolveImageUrl( cImageUrl, true );


			if ( cImageUrl.Length > 0 )
				sb.Append('"').Append( cImageUrl ).Append('"');
			
			sb.Append(',');

			if ( cText.Length > 0 )
				sb.Append('"').Append( cText.Replace("\\", "\\\\").Replace("\"", "\\\"") ).Append('"');

			sb.Append( ',' );

			if ( this.Location != RelativeLocation.NotSet )
				sb.Append( (int)this.Location );

			sb.Append( ',' );

			if ( cCssClass.Length > 0 )
				sb.Append('"').Append( cCssClass ).Append('"');

			sb.Append( ',' );

			if ( this.RelativeToControl != DefaultableBoolean.NotSet )
				sb.Append( this.RelativeToControl == DefaultableBoolean.True ? 1 : 2 );

			sb.Append( ',' );

			if ( enabled != DefaultableBoolean.NotSet )
				sb.Append( enabled == DefaultableBoolean.True ? 1 : 2 );

			sb.Append( ',' );

			if ( this.OffsetLeft != null )
				sb.Append( this.OffsetLeft );

			sb.Append( ',' );

			if ( this.OffsetTop != null )
				sb.Append( this.OffsetTop );

			sb.Append( ',' );

			// Formatted with the invariant culture so the number is always plain digits.
			if ( blockArea != AjaxIndicatorBlockArea.NotSet )
				sb.Append( ((int)blockArea).ToString( CultureInfo.InvariantCulture ) );

			sb.Append( ',' );

			if ( cBlockCssClass.Length > 0 )
				sb.Append('"').Append( cBlockCssClass ).Append('"');

			sb.Append( ',' );

			if ( this.FadeInDuration != null )
				sb.Append( this.FadeInDuration );

			sb.Append( ',' );
			// Equation types are always written, even at their EaseInOut default.
			sb.Append( (int)this.FadeInEquationType );
			sb.Append( ',' );

			if ( this.FadeOutDuration != null )
				sb.Append( this.FadeOutDuration );

			sb.Append( ',' );

			sb.Append( (int)this.FadeOutEquationType );
			sb.Append( ',' );

			String altText = this.AltText;

			// Quotes and backslashes are removed rather than escaped; the slot is always written,
			// as "" when the text is empty.
			if ( altText.Length > 0)
				altText = altText.Replace("'","").Replace("\"","").Replace("\\","");

			sb.Append('"').Append( altText ).Append('"');

			sb.Append( ']' );

			return sb.ToString();
		}
		/// <summary>
		/// Returns an empty string when every setting is at its default, otherwise a localized
		/// marker string.
		/// </summary>
		public override string ToString()
		{
			if ( this.IsEmpty )
				return String.Empty;

			return SR.GetString("LD_HasData");
		}
	}
}
