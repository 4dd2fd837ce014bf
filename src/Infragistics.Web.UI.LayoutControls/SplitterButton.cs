/*
 * Holds the images and alt texts for one collapse/expand button of a splitter bar, each kept in
 * the ObjectBase store through GetValue and SetValue under its own short key. Alt texts fall back
 * to the literal "[Default]" and URLs to the empty string. IsEmpty compares every property against
 * those exact defaults, and the owning SplitterBar relies on that result to decide whether the
 * button is serialized, saved or reset. ToString turns the same result into the designer's blank
 * or has-data label.
 */
namespace Infragistics.Web.UI.LayoutControls
{

	using System;
	using System.ComponentModel;
	using System.Diagnostics.CodeAnalysis;
	using System.Web.UI;
	using Infragistics.Web.UI.Framework;

    /// <summary>
    /// Class that represents the visual ui of the button for a splitbar.
    /// </summary>
    public class SplitterButton : ObjectBase
    {

		/// <summary>
		/// One key per property; two properties on the same key would read and write one stored
		/// value.
		/// </summary>
		private const string ExpandImageUrlID = "E";
        private const string ExpandImageHoverUrlID = "EH";
		private const string CollapseImageUrlID = "C";
		private const string CollapseImageHoverUrlID = "CH";
		private const string ExpandAltTextID = "EA";
        private const string CollapseAltTextID = "CA";

        /// <summary>
        /// Parameterized constructor.
        /// </summary>
        public SplitterButton(bool trackViewState): base(trackViewState){}
        /// <summary>
        /// Gets/sets the alt text for the expand image button.
        /// </summary>
        [NotifyParentProperty(true)]
        [DefaultValue("[Default]")]
        [LocalizedDescription("LD_SplitterButton_P_ExpandAltText")]
		public string ExpandAltText
		{
			get
			{
                // The "[Default]" fallback must match the DefaultValue attribute and the literal
                // in IsEmpty, or a default button stops counting as empty.
                return GetValue(ExpandAltTextID, "[Default]");
			}
			set
			{
                SetValue(ExpandAltTextID, value);
			}
		}

        /// <summary>
        /// Gets/sets the alt text for the collapse image button.
        /// </summary>
        [NotifyParentProperty(true)]
        [DefaultValue("[Default]")]
        [LocalizedDescription("LD_SplitterButton_P_CollapseAltText")]
		public string CollapseAltText
		{
			get
			{
                // Same "[Default]" fallback as ExpandAltText, also checked literally in IsEmpty.
                return GetValue(CollapseAltTextID, "[Default]");
			}
			set
			{
                SetValue(CollapseAltTextID, value);
			}
		}
		
		/// <summary>
		/// Gets/sets the url for the expanded image.
		/// </summary>
		[NotifyParentProperty(true)]
        [DefaultValue("")]
		[LocalizedDescription("LD_SplitterButton_P_ExpandImageUrl")]
		[UrlProperty]
        [
        #pragma warning disable 1584,1711,1572,1581,1580
        Editor( "System.Web.UI.Design.UrlEditor, System.Design, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", "System.Drawing.Design.UITypeEditor, System.Drawing, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a"),
        #pragma warning restore 1584,1711,1572,1581,1580
        ]
		public string ExpandImageUrl
		{
			get
			{
                // Empty means no image URL is set, the value IsEmpty tests with Length == 0.
                return GetValue(ExpandImageUrlID, string.Empty);
			}
			set
			{
                SetValue(ExpandImageUrlID, value);
			}
        }

        /// <summary>
        /// Gets/sets the url for the expanded image on hover.
        /// </summary>
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [LocalizedDescription("LD_SplitterButton_P_ExpandImageHoverUrl")]
        [UrlProperty]
        [
        #pragma warning disable 1584,1711,1572,1581,1580
        Editor("System.Web.UI.Design.UrlEditor, System.Design, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", "System.Drawing.Design.UITypeEditor, System.Drawing, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a"),
        #pragma warning restore 1584,1711,1572,1581,1580
        ]
        public string ExpandImageHoverUrl
        {
            get
            {
                return GetValue(ExpandImageHoverUrlID, string.Empty);
            }
            set
            {
                SetValue(ExpandImageHoverUrlID, value);
            }
        }

		/// <summary>
		/// Gets/sets the url for the collapsed image.
		/// </summary>
		[NotifyParentProperty(true)]
        [DefaultValue("")]
		[LocalizedDescription("LD_SplitterButton_P_CollapseImageUrl")]
		[UrlProperty]
        [
        #pragma warning disable 1584,1711,1572,1581,1580
        Editor("System.Web.UI.Design.UrlEditor, System.Design, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", "System.Drawing.Design.UITypeEditor, System.Drawing, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a"),
        #pragma warning restore 1584,1711,1572,1581,1580
        ]
		public string CollapseImageUrl
		{
			get
			{
				// Unset returns empty, keeping the button empty for this property.
				return GetValue(CollapseImageUrlID, string.Empty);
			}
			set
			{
				SetValue(CollapseImageUrlID, value);
			}
		}

        /// <summary>
        /// Gets/sets the url for the collapse image on hover.
        /// </summary>
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [LocalizedDescription("LD_SplitterButton_P_CollapseImageHoverUrl")]
        [UrlProperty]
        [
        #pragma warning disable 1584,1711,1572,1581,1580
        Editor("System.Web.UI.Design.UrlEditor, System.Design, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", "System.Drawing.Design.UITypeEditor, System.Drawing, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a"),
        #pragma warning restore 1584,1711,1572,1581,1580
        ]
        public string CollapseImageHoverUrl
        {
            get
            {
                return GetValue(CollapseImageHoverUrlID, string.Empty);
            }
            set
            {
                SetValue(CollapseImageHoverUrlID, value);
            }
        }

		/// <summary>
		/// Gets whether this object is empty 
		/// </summary>
		public override bool IsEmpty
		{
			get
			{
				// When IsDataPossible is false, the button counts as empty without reading any
				// property.
				if ( !IsDataPossible )
			    	return true;
			    	
				// The comparison is case-sensitive: explicitly setting "[Default]" still counts as
				// empty, while "[default]" counts as data. All six properties must be at their
				// defaults.
				return ExpandAltText.Equals("[Default]") &&
					ExpandImageUrl.Length == 0 &&
					CollapseAltText.Equals("[Default]") &&
                    ExpandImageHoverUrl.Length == 0 &&
					CollapseImageUrl.Length == 0 &&
                    CollapseImageHoverUrl.Length == 0;
			}
		}

        /// <inheritdoc/>
		public override string ToString()
		{
			// An empty button shows no text; otherwise the localized LD_HasData string is used, or
			// the literal when that resource is null or empty.
			if (this.IsEmpty)
				return string.Empty;

			string text = SR.GetString("LD_HasData");
			if (text != null && text.Length != 0)
				return text;

			return "(Has Data)";
		}

    }
}
