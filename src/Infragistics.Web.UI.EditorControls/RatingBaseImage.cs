using System;
using System.Text;
using Infragistics.Web.UI.Framework;
using System.ComponentModel;

namespace Infragistics.Web.UI.EditorControls
{
    /// <summary>
    /// Represents a Base Rating Image
    /// </summary>
    public class RatingBaseImage : ObjectBase
    {
        #region Prop Ids

        /// <summary>
        /// Slot indices 0 to 4 for the CSS classes. PropCount returns 5, so a new indexed slot must
        /// raise PropCount as well.
        /// </summary>
        private const int ImageCssClassID = 0;
        private const int SelectedImageCssClassID = 1;
        private const int HoveredImageCssClassID = 2;
        private const int DisabledImageCssClassID = 3;
        private const int DisabledSelectedImageCssClassID = 4;

        #region Class Variables

        /// <summary>
        /// ToolTipFormat is stored under a string key rather than an index, so it is not one of the
        /// five counted slots.
        /// </summary>
        private const string ToolTipFormatID = "RI0";
        /// <summary>
        /// Each instance reads this default from resources. ToString compares against it to tell
        /// whether the format was changed.
        /// </summary>
        private String DefaultToolTipFormat = SR.GetString("LD_WR_P_ToolTipFormatString");

        #endregion Class Variables

        #endregion		

        #region Constructor

        /// <summary>
        /// Rating Base Image Constructor
        /// </summary>
        public RatingBaseImage()
        { }

        #endregion Constructor

        #region Properties

        #region ImageCssClass

        /// <summary>
        /// Gets or sets the url of the empty rating image that is displayed in the <see cref="WebRating"/>.
        /// </summary>
        [DefaultValue("")]
        [LocalizedDescription("LD_WR_P_EmptyImageUrl")]
        [NotifyParentProperty(true)]
        public string ImageCssClass
        {
            get
            {
                // When no class is stored this returns an empty string, which is what ToString
                // tests by Length.
                return base.GetValue(ImageCssClassID, String.Empty);
            }
            set
            {
                base.SetValue(ImageCssClassID, value);
            }
        }

        #endregion ImageCssClass

        #region SelectedImageCssClass

        /// <summary>
        /// Gets or sets the url of the CssClass
        /// </summary>
        [DefaultValue("")]
        [LocalizedDescription("LD_WR_P_SelectedImageUrl")]
        [NotifyParentProperty(true)]
        public string SelectedImageCssClass
        {
            get
            {
                return base.GetValue(SelectedImageCssClassID, String.Empty);
            }
            set
            {
                base.SetValue(SelectedImageCssClassID, value);
            }
        }
        #endregion SelectedImageCssClass

        #region DisabledImageCssClass

        /// <summary>
        /// Gets or sets the url of the CssClass
        /// </summary>
        [DefaultValue("")]
        [LocalizedDescription("LD_WR_P_EmptyImageUrl")]
        [NotifyParentProperty(true)]
        public string DisabledImageCssClass
        {
            get
            {
                return base.GetValue(DisabledImageCssClassID, String.Empty);
            }
            set
            {
                base.SetValue(DisabledImageCssClassID, value);
            }
        }
        #endregion DisabledImageCssClass

        #region DisabledSelectedImageCssClass

        /// <summary>
        /// Gets or sets the url of the CssClass
        /// </summary>
        [DefaultValue("")]
        [LocalizedDescription("LD_WR_P_SelectedImageUrl")]
        [NotifyParentProperty(true)]
        public string DisabledSelectedImageCssClass
        {
            get
            {
                return base.GetValue(DisabledSelectedImageCssClassID, String.Empty);
            }
            set
            {
                base.SetValue(DisabledSelectedImageCssClassID, value);
            }
        }
        #endregion DisabledSelectedImageCssClass

        #region HoveredImageCssClass

        /// <summary>
        /// Gets or sets the url of the CssClass
        /// </summary>
        [DefaultValue("")]
        [LocalizedDescription("LD_WR_P_HoveredImageUrl")]
        [NotifyParentProperty(true)]
        public string HoveredImageCssClass
        {
            get
            {
                return base.GetValue(HoveredImageCssClassID, String.Empty);
            }
            set
            {
                base.SetValue(HoveredImageCssClassID, value);
            }
        }
        #endregion HoveredImageCssClass

        #region ToolTipFormat

        /// <summary>
        /// Gets or sets a string used to return the new tooltip value.
        /// </summary>
        [LocalizedDescription("LD_WR_P_ToolTipFormat")]
        [LocalizedDefaultValue("LD_WR_P_ToolTipFormatString")]
        [NotifyParentProperty(true)]
        public virtual String ToolTipFormat
        {
            get
            {
                // When nothing is stored this falls back to the resource default, the same text
                // named by LocalizedDefaultValue.
                return base.GetValue(ToolTipFormatID, DefaultToolTipFormat);
            }
            set
            {
                base.SetValue(ToolTipFormatID, value);
            }
        }

        #endregion ToolTipFormat

        #endregion Properties

        #region Overriden methods

        #region PropCount

        /// <summary>
        /// Count of the Props Defined in this class
        /// </summary>
        protected override int PropCount { get { return 5; } }

        #endregion PropCount

        #region ToString

        /// <summary>
        /// Overriden ToString method
        /// </summary>
        /// <returns>Returns empty string</returns>
        public override string ToString()
        {
            // Only these four values decide the result, and the two disabled classes are not
            // checked. Setting ToolTipFormat to text equal to the default still counts as
            // unchanged, because the strings are compared by value.
            if (this.ImageCssClass.Length == 0
                && this.SelectedImageCssClass.Length == 0
                && this.HoveredImageCssClass.Length == 0
                && this.ToolTipFormat == DefaultToolTipFormat)
            {
                return string.Empty;
            }
            else
            {
                return SR.GetString("LD_HasData", "(Has Data)");
            }
        }

        #endregion ToString

        #endregion Overriden methods
    }
}
