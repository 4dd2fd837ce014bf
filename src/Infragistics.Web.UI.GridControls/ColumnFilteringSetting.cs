using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.Web.UI.GridControls;
using Infragistics.Web.UI;

namespace Infragistics.Web.UI.GridControls
{
	/// <summary>
	/// Class ColumnFilteringSetting
	/// </summary>
	public class ColumnFilteringSetting : ColumnEditSetting
	{
		#region Static Members
		/// <summary>
		/// Storage keys for GetValue/SetValue; changing one changes where the value is kept.
		/// </summary>
		private const string FILTERSETTINGSDISABLEDCSSCLASS = "P0";
		private const string UNIQUEVALUECASING = "P1";
		private const string NULLVALUESTRING = "P2";
        #endregion

        #region Private / Internal Members
        /// <summary>
        /// These values live in plain fields rather than in the GetValue/SetValue store.
        /// </summary>
        private string _beforeFilterAppliedImageUrl;
		private string _beforeFilterAppliedAltText;
		private string _afterFilterAppliedImageUrl;
        #endregion

        #region Constructor
        /// <summary>
		/// Initializes a new instance of the <see cref="ColumnFilteringSetting"/> class.
        /// </summary>
		public ColumnFilteringSetting()
			: base()
		{ 
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ColumnFilteringSetting"/> class for the WebDataGrid object that is passed in.
		/// </summary>
		/// <param name="grid">The WebDataGrid object that will be related to this column filtering setting.</param>
		public ColumnFilteringSetting(WebDataGrid grid) : base(grid)  {}

		/// <summary>
		/// Initializes a new instance of the <see cref="ColumnFilteringSetting"/> class for the WebDataGrid object that is passed in and a specified table column.
		/// </summary>
		/// <param name="grid">The WebDataGrid object that will be related to this column filtering setting.</param>
		/// <param name="columnKey">Column key to bind the object to.</param>
		public ColumnFilteringSetting(WebDataGrid grid, string columnKey) : base(grid)
		{
			// The key is set after the base constructor has bound the grid.
			this.ColumnKey = columnKey;
		}
		#endregion
		#region Public Properties

		/// <summary>
		/// Enabled has no storage of its own: it is the inverse of ReadOnly, so setting either
		/// changes both. The default of true means ReadOnly is false.
		/// </summary>
		[DefaultValue(true)]
		[LocalizedDescription("LD_P_CFS_Enabled")]
		public bool Enabled
		{
			get
			{
				return !this.ReadOnly;
			}
			set
			{
				this.ReadOnly = !value;
			}
		}

		/// <summary>
		/// ReadOnly has different meaning in Filtering setting collection.
		/// </summary>
		[LocalizedDescription("LD_P_ReadOnly")]
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public override bool ReadOnly
		{
			// The attributes keep ReadOnly out of the designer and editor lists; Enabled exposes
			// the same flag.
			get
			{
				return base.ReadOnly;
			}
			set
			{
				base.ReadOnly = value;
			}
		}


		/// <summary>
        /// Gets/sets the image url used before the filter is applied
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_P_BeforeFilterAppliedImageUrl")]
        [DefaultValue("igg_Filter.gif")]
        public string BeforeFilterAppliedImageUrl
        {
            get
            {
				// A null field is replaced by the default on first read, so this getter does not
				// return null after being set to null.
				if (this._beforeFilterAppliedImageUrl == null || this._beforeFilterAppliedImageUrl.Length < 0)
					_beforeFilterAppliedImageUrl = "igg_Filter.gif";
                return _beforeFilterAppliedImageUrl;
            }
            set
            {
                _beforeFilterAppliedImageUrl = value;
            }
        }

		/// <summary>
		/// Gets/sets the alt text used before the filter is applied
		/// </summary>
		[LocalizedDescription("LD_P_BeforeFilterAppliedAltText")]
		[DefaultValue("Filter Not Applied")]
		[NotifyParentProperty(true)]
        public string BeforeFilterAppliedAltText
        {
            get
            {
				// The localized default is stored in the field on first read, so later reads on
				// this instance return that same text.
				if (this._beforeFilterAppliedAltText == null || this._beforeFilterAppliedAltText.Length < 0)
                    this._beforeFilterAppliedAltText = SR.GetString("LD_P_FilterNotAppToolTip");
                return _beforeFilterAppliedAltText;
            }
            set
            {
                _beforeFilterAppliedAltText = value;
            }
        }

		/// <summary>
		/// Gets/sets the image URL used when the filter is applied
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue("igg_FilterApplied.gif")]
		[LocalizedDescription("LD_P_AfterFilterAppliedImageUrl")]
        public string AfterFilterAppliedImageUrl
        {
            get
            {
				// Same lazy default as BeforeFilterAppliedImageUrl.
				if (this._afterFilterAppliedImageUrl == null || this._afterFilterAppliedImageUrl.Length < 0)
                    _afterFilterAppliedImageUrl = "igg_FilterApplied.gif";
                return _afterFilterAppliedImageUrl;
            }
            set
            {
                _afterFilterAppliedImageUrl = value;
            }
        }

		[LocalizedDescription("LD_P_CFS_DisabledCssClass")]
		[DefaultValue("")]
		public string DisabledCssClass
		{
			get
			{
				// Returns an empty string when no class has been stored.
				return GetValue<string>(FILTERSETTINGSDISABLEDCSSCLASS, "");
			}
			set
			{
				SetValue(FILTERSETTINGSDISABLEDCSSCLASS, value);
			}
		}

		#region UniqueValueCasing
		/// <summary>
		/// Gets or sets the property that determines how unique values are cased
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue( typeof(UniqueValueCasing), "Lower")]
		[LocalizedDescription("LD_P_UniqueValueCasing")]
		public UniqueValueCasing UniqueValueCasing
		{
			get
			{
				// This fallback must match the DefaultValue attribute, or the designer will treat
				// the real default as a change.
				return this.GetValue<UniqueValueCasing>(UNIQUEVALUECASING, Infragistics.Web.UI.GridControls.UniqueValueCasing.Lower);
			}
			set
			{
				this.SetValue(UNIQUEVALUECASING, value);
			}
		}
		#endregion //UniqueValueCasing
		#region NullValueText
 
		/// <summary>
		/// Gets or sets the text that should represent the null value
		/// </summary>
		[LocalizedDescription("LD_P_NullValueString")]
		[DefaultValue( typeof(string), "Null")]
		[LocalizedCategory("LC_Appearance")]
		public string NullValueText
		{
			get
			{
				// Keep this fallback in step with the DefaultValue attribute above.
				return this.GetValue<string>(NULLVALUESTRING, "Null");
			}
			set
			{
				this.SetValue(NULLVALUESTRING, value);
			}
		}
		#endregion //NullValueText

		#endregion 
		#region Overrides

		#region Save Client Properties
		/// <summary>
		/// Writes this setting's client-only values, then lets the base class write its own.
		/// </summary>
		protected override void SaveClientProperties()
		{
			// Add the client property specific to this type
			this.WriteClientOnlyProperty("fse", this.Enabled);
			// The short names are the keys the values are written under; renaming one changes what
			// the client receives.
			this.WriteClientOnlyProperty("cfuvc", this.UniqueValueCasing);
			this.WriteClientOnlyProperty("fnvs", this.NullValueText);

			// Grid is null when the parameterless constructor is used, so the image values are
			// sent only when a grid with client rendering enabled is attached.
			if ( this.Grid != null &&
				this.Grid.EnableClientRendering == true )
			{
				// Resolve the images through the theme.
				this.WriteClientOnlyProperty("aftImg", this.Grid.RunBot.StyleBot.ResolveImageUrl( this.AfterFilterAppliedImageUrl ) );
				this.WriteClientOnlyProperty("befImg", this.Grid.RunBot.StyleBot.ResolveImageUrl( this.BeforeFilterAppliedImageUrl) );
				this.WriteClientOnlyProperty("befAlt", this.Grid.RunBot.StyleBot.ResolveImageUrl( this.BeforeFilterAppliedAltText) );
			}

			// Always call the base member
			base.SaveClientProperties();
		}
		#endregion // Save Client Properties

		#endregion
	}
}
