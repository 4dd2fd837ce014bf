namespace Infragistics.Web.UI.EditorControls
{
    using System;
    using System.Text;
    using Infragistics.Web.UI.Framework;
    using Infrastruct = Infragistics.Web.UI;
    using EditorProps = Infragistics.Web.UI.EditorControls;

    using System.ComponentModel;
    #region SliderValueLabel

    /// <summary>
    /// Represents a type that creates a value label for the <see cref="XamSlider"/> control.
    /// </summary>
    public class SliderValueLabel : ObjectBase
    {
        #region Constants
        /// <summary>
        /// Single-letter view-state keys. Each must stay unique within this object and unchanged,
        /// or persisted state loads into the wrong property.
        /// </summary>
        private const String CssClassID = "A";
        private const String FormatID = "B";
        private const String LocationID = "C";
        private const String FloatHoverCssClassID = "D";
        private const String FloatCssClassID = "E";
        private const SliderValueLabelLocation DefaultLocation = SliderValueLabelLocation.Hidden;
        #endregion // Constants

        #region Constructors

        internal SliderValueLabel( bool trackViewState )
            : base( trackViewState )
        {
        }
        #endregion Constructors

        #region Properties

        #region CssClass

        /// <summary>
        /// Gets/sets the CSS class that is used to change the appearance of the value
        /// label for the <see cref="XamSlider"/> control.
        /// </summary>
        [NotifyParentProperty( true )]
        [LocalizedDescription("LD_SliderValueLabel_P_CssClass")]
        [DefaultValue( "" )]
        public String CssClass
        {
            get
            {
                return this.GetValue( CssClassID, String.Empty );
            }
            set
            {
                this.SetValue( CssClassID, value );
            }
        }

        #endregion // CssClass

        #region FloatCssClass

        [DefaultValue( "" )]
        [LocalizedDescription("LD_SliderValueLabel_P_FloatCssClass")]
        [NotifyParentProperty( true )]
        public String FloatCssClass
        {
            get
            {
                return this.GetValue( FloatCssClassID, String.Empty );
            }
            set
            {
                this.SetValue( FloatCssClassID, value );
            }
        }

        #endregion // FloatCssClass

        #region FloatHoveCssClass

        /// <summary>
        /// The class applied to the <see cref="XamSlider"/> Handles when they are being hovered while the 
        /// <see cref="XamSlider"/> ValueLabelLocation is Float
        /// </summary>
        [DefaultValue( "" )]
        [NotifyParentProperty( true )]
        [LocalizedDescription("LD_SliderValueLabel_P_FloatHoverCssClass")]
        public String FloatHoverCssClass
        {
            get
            {
                return this.GetValue( FloatHoverCssClassID, String.Empty );
            }
            set
            {
                this.SetValue( FloatHoverCssClassID, value );
            }
        }

        #endregion // FloatHoveredCssClass

        #region Format
        /// <summary>
        /// Gets/Sets the format string that is used to display the value in the value label 
        /// for the <see cref="XamSlider"/> control.
        /// </summary>
        [Localizable( true )]
        [LocalizedDescription("LD_SliderValueLabel_P_Format")]
        [DefaultValue( "" )]
        [NotifyParentProperty( true )]
        public String Format
        {
            get
            {
                return this.GetValue( FormatID, String.Empty );
            }
            set
            {
                this.SetValue( FormatID, value );
            }
        }

        #endregion // Format

        #region Location

        /// <summary>
        /// Gets/sets the <see cref="SliderValueLabelLocation"/> where the "valuelabel" is
        /// to be positioned.
        /// </summary>
        [DefaultValue( SliderValueLabelLocation.Hidden )]
        [LocalizedDescription("LD_SliderValueLabel_P_Location")]
        [NotifyParentProperty( true )]
        public SliderValueLabelLocation Location
        {
            get
            {
                // Stored as an int in view state. When nothing is stored it reads as Hidden,
                // matching the DefaultValue attribute.
                return (SliderValueLabelLocation)this.GetValue( LocationID, (int)SliderValueLabelLocation.Hidden );
            }
            set
            {
                this.SetValue( LocationID, (int)value );
            }
        }
        #endregion // Location
        #endregion // Properties

        #region Methods

        #region Overrides

        #region IsEmpty
        /// <summary>
        /// Determines whether there is any data in this object.
        /// </summary>
        public override bool IsEmpty
        {
            get
            {
                // When no data can exist, the label counts as empty without reading any property.
                if ( !this.IsDataPossible )
                    return true;

                // The label is empty only while every property checked here still holds its
                // default. This list must stay in step with the getters' defaults.
                return this.CssClass.Length == 0 &&
                    this.Format.Length == 0 &&
                    this.FloatHoverCssClass.Length == 0 &&
                    this.Location == SliderValueLabelLocation.Hidden;
            }
        }
        #endregion // IsEmpty

        #region ToString
        /// <summary>
        /// Converts the current property value to a string.
        /// </summary>
        /// <returns>Information about the object.</returns>
        public override string ToString()
        {
            // An empty label is shown as an empty string rather than a has-data marker.
            if ( this.IsEmpty )
                return String.Empty;

            // Falls back to a fixed English text when the resource lookup yields null or an empty
            // string.
            string hasData = SR.GetString( "LD_HasData" );
            if ( hasData != null && hasData.Length != 0 )
                return hasData;

            return "(Has Data)";
        }

        #endregion ToString

        #endregion Overrides

        #endregion // Methods
    }
    #endregion // SliderValueLabel
}
