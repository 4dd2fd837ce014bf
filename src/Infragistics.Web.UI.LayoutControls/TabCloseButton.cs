using System;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls; 
using System.Globalization;
using System.Data;
using System.ComponentModel;
using System.Web.UI.Design;

using Infragistics.Shared;
using Infragistics.WebUI.Shared;
using Infragistics.WebUI;

namespace Infragistics.Web.UI.LayoutControls
{
	/// <summary>
	/// A class that encapsulates the information for rendering the close button on tabs in WebTab.
	/// </summary>
	public class TabCloseButton
	{
		/// <summary>
		/// The maximum animation duration for close button.
		/// </summary>
		private const int MaxAnimationDuration = 1500;
		private const string EnabledID = "TCB0";
		private const string CssClassID = "TCB1";
		private const string SizeCssClassID = "TCB2";
		private const string ImageUrlID = "TCB3";
		private const string HoverImageUrlID = "TCB4";
		private const string AnimationDurationID = "TCB5";
		private const string ImageAltTextID = "TBS6";
		private const string ToolTipID = "TBS7";

		/// <summary>
		/// Count of stored keys, used as the loop bound in Reset and IsEmpty. Indexes 0 to 5 map to
		/// "TCB" + i, while 6 and 7 are special-cased. Adding a property means raising this count
		/// and keeping that mapping in step.
		/// </summary>
		private const int NumberOfProps = 8;

		private WebTab _owner;
		
		/// <summary>
		/// The owner may be null; every accessor below then falls back to defaults instead of
		/// failing.
		/// </summary>
		internal TabCloseButton( WebTab owner ) 
		{ 
			_owner = owner; 
		}

		/// <summary>
		/// Returns the string representation of the object.
		/// </summary>
		/// <returns>Empty string if no properties are set, "(Has Data)" otherwise.</returns>
		public override string ToString()
		{
			// Designer display text: empty when nothing is set, otherwise the localized "has data"
			// text, or the literal fallback when that resource is missing or empty.
			if ( this.IsEmpty )
				return String.Empty;
			string s = SR.GetString( "LD_HasData" );
			if ( s != null && s.Length != 0 )
				return s;
			return "(Has Data)";
		}

		/// <summary>
		/// Specifies whether a tab close button is displayed in the control.
		/// </summary>
		[DefaultValue(false)]
		[LocalizedDescription("LD_TabCloseButton_P_Enabled")]
		[NotifyParentProperty(true)]
		public bool Enabled
		{
			get {
				// Any non-empty stored value reads as true. The setter writes "1" for true and
				// clears the key for false, so a disabled button counts as unset.
				return this.GetValue(EnabledID).Length > 0;
			}
			set {
				this.SetValue(EnabledID, value ? "1" : string.Empty);
			}
		}

		/// <summary>
		/// The CssClass for tab close button.
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_TabCloseButton_P_CssClass")]
		[DefaultValue("")]
		public string CssClass
		{
			get {
				return this.GetValue(CssClassID);
			}
			set {
				this.SetValue(CssClassID, value);
			}
		}

		/// <summary>
		/// The SizeCssClass for tab close button.
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_TabCloseButton_P_SizeCssClass")]
		[DefaultValue("")]
		public string SizeCssClass
		{
			get {
				return this.GetValue( SizeCssClassID );
			}
			set {
				this.SetValue( SizeCssClassID, value );
			}
		}

		/// <summary>
		/// The ImageUrl for tab close button.
		/// </summary>
		[LocalizedDescription("LD_TabCloseButton_P_ImageUrl")]
		[NotifyParentProperty(true)]
		[Editor(typeof(UrlEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DefaultValue("")]
		[UrlProperty]
		public string ImageUrl
		{
			get {
				return GetValue( ImageUrlID );
			}
			set {
				SetValue( ImageUrlID, value );
			}
		}

		/// <summary>
		/// The Hover ImageUrl for tab close button.
		/// </summary>
		[LocalizedDescription("LD_TabCloseButton_P_HoverImageUrl")]
		[NotifyParentProperty(true)]
		[Editor(typeof(UrlEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DefaultValue("")]
		[UrlProperty]
		public string HoverImageUrl
		{
			get {
				return GetValue( HoverImageUrlID );
			}
			set {
				SetValue( HoverImageUrlID, value );
			}
		}

		/// <summary>
		/// The AnimationDuration for the tab close button. Legal values are 0 to 1500ms.
		/// </summary>
		[DefaultValue(0)]
		[LocalizedDescription("LD_TabCloseButton_P_AnimationDuration")]
		[NotifyParentProperty(true)]
		public int AnimationDuration
		{
			get {
				string s = GetValue( AnimationDurationID );
				// The setter only ever writes invariant-culture digits or an empty string, so
				// parsing uses the invariant culture too. A non-numeric value stored by other
				// means would throw here.
				if ( s.Length > 0 )
					return int.Parse( s, CultureInfo.InvariantCulture );
				return 0;
			}
			set {
				string s = string.Empty;
				// Clamps to 0..1500 ms before storing. For example, 2000 is stored as "1500" and
				// -5 becomes 0.
				if ( value < 0 ) value = 0;
				if ( value > TabCloseButton.MaxAnimationDuration ) value = TabCloseButton.MaxAnimationDuration;
				// Zero is stored as an empty string, so the key reads as unset and IsEmpty stays
				// true. The getter maps empty back to 0.
				if ( value != 0 )
					s = value.ToString( CultureInfo.InvariantCulture );
				SetValue( AnimationDurationID, s );
			}
		}

		/// <summary>
		/// Gets/sets the alt text to use for the image.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// The default value <b>[default]</b> will result in the rendered close
		/// buttons AlternateText being set to the string <b>Close</b>.
		/// </para>
		/// </remarks>
		[DefaultValue("[Default]")]
		[LocalizedDescription("LD_TabCloseButton_P_ImageAltText")]
		[NotifyParentProperty(true)]
		public string ImageAltText
		{
			get {
				// "[Default]" is returned when no value is stored, and GetAltText turns it into
				// the rendered text. Reset and IsEmpty use the same marker, so all three must
				// agree on its exact spelling.
				return this.GetValue(ImageAltTextID, "[Default]");
			}
			set {
				this.SetValue(ImageAltTextID, value);
			}
		}

		/// <summary>
		/// The ToolTip for tab close button.
		/// </summary>
		[LocalizedDescription("LD_TabCloseButton_P_ToolTip")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		public string ToolTip
		{
			get {
				return this.GetValue( ToolTipID );
			}
			set {
				this.SetValue( ToolTipID, value );
			}
		}

		internal string GetValue(string id)
		{
            // Without an owner there is no storage: getters return empty, SetValue does nothing,
            // and IsEmpty reports true.
            if (this._owner == null)
                return string.Empty;
            return _owner.GetSubValue(id, string.Empty);
		}

		internal string GetValue(string id, string def)
		{
            // Without an owner the caller's default is returned, so ImageAltText still reads
            // "[Default]".
            if (this._owner == null)
                return def;
            return _owner.GetSubValue(id, def);
		}

		internal void SetValue(string id, string val)
		{
		    if (null == this._owner)
		        return;

            _owner.SetSubValue(id, val);
		}

		internal string GetAltText()
		{
			string s = this.ImageAltText;
			// Only the exact, case-sensitive marker falls back; any other value, including an
			// empty string, is rendered as given. The fallback is the localized resource, then the
			// literal "Close" when that resource is missing or empty.
			if ( !s.Equals("[Default]") )
				return s;

			s = SR.GetString("LD_TabCloseButton_AltText");
			if ( s != null && s.Length != 0 )
				return s;

			return "Close";
		}

		/// <summary> 
		/// Resets all of the properties for the tab close button to their default values. 
		/// </summary>
		public void Reset()
		{
            if (this._owner == null)
                return;

			int i;
			for ( i = 0; i < NumberOfProps; i++)
			{
				// Indexes 6 and 7 cannot use the "TCB" + i keys below, because ImageAltTextID and
				// ToolTipID use the "TBS" prefix. They are reset through their properties instead.
				// The alt text goes back to the "[Default]" marker rather than to an empty string,
				// since that marker is what the getter reports when nothing is stored.
				if ( i == 6 )
				{
					if ( this.ImageAltText.Equals("[Default]") == false )
						this.ImageAltText = "[Default]";
				}
				else if ( i == 7 )
				{
					if ( this.ToolTip.Length > 0 )
						this.ToolTip = String.Empty;
				}
				else
				{
					// Covers "TCB0" to "TCB5". A key is written only when it currently holds a
					// value, so unset keys are left untouched.
					if (this.GetValue("TCB" + i).Length > 0 )
						this.SetValue("TCB" + i, String.Empty );
				}
			}
		}

		/// <summary>
		/// Specifies whether any of the properties of the object have been set.
		/// </summary>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[Browsable(false)]
		public bool IsEmpty
		{
			get {
			    if (null == _owner)
			        return true;

				int i;
				for ( i = 0; i < TabCloseButton.NumberOfProps; i++ )
				{
					// As in Reset, indexes 6 and 7 are checked through their properties, because
					// their keys are "TBS6" and "TBS7", not "TCB" + i. An alt text equal to
					// "[Default]" counts as unset.
					if ( i == 6 )
					{
						if ( this.ImageAltText.Equals("[Default]") == false )
							return false;
						continue;
					}

					if ( i == 7 )
					{
						if ( this.ToolTip.Length > 0 )
							return false;
						continue;
					}

					if (this.GetValue("TCB" + i).Length > 0)
						return false;
				}
				return true;
			}
		}
	}

    /// <summary>
    /// Summary description for TabContentPane.
    /// </summary>
    public class TabContentPane
    {
        /// <summary>
        /// The CssClass for tab content pane
        /// </summary>
        private const string CssClassID = "CP0";

        /// <summary>
        /// The HolderCssClass for tab content pane
        /// </summary>
        private const string HolderCssClassID = "CP1";

        /// <summary>
        /// The MaxWidth for tab content pane
        /// </summary>
        private const string MaxWidthID = "CP2";

        /// <summary>
        /// The MinWidth for tab content pane
        /// </summary>
        private const string MinWidthID = "CP3";

        /// <summary>
        /// The MaxHeight for tab content pane
        /// </summary>
        private const string MaxHeightID = "CP4";

        /// <summary>
        /// The MinHeight for tab content pane
        /// </summary>
        private const string MinHeightID = "CP5";

        /// <summary>
        /// The AutoSizing for tab content pane
        /// </summary>
        private const string AutoSizeID = "CP6";

        /// <summary>
        /// The HolderInnerCssClass for tab content pane
        /// </summary>
        private const string HolderInnerCssClassID = "CP7";

        /// <summary>
        /// Loop bound for Reset and IsEmpty, which build keys as "CP" + i. The IDs must stay
        /// numbered "CP0" to "CP7" without gaps, and a new property needs this count raised.
        /// </summary>
        private const int NumberOfProps = 8;

        private WebTab _owner;
        private TabRoundedBackground _roundedBackground;

        /// <summary>
        /// Initialies a new instance of the TabContentPane class.
        /// </summary>
        /// <param name="owner">The owning WebTab object.</param>
        internal TabContentPane(WebTab owner)
        {
            _owner = owner;
        }

        /// <summary>
        /// Returns the string representation of the object.
        /// </summary>
        /// <returns>Empty string if no properties are set, "(Has Data)" otherwise.</returns>
        public override string ToString()
        {
            if (this.IsEmpty)
                return string.Empty;
            string s = SR.GetString("LD_HasData");
            if (s != null && s.Length != 0)
                return s;
            return "(Has Data)";
        }

        /// <summary>
        /// The CssClass for tab content pane.
        /// </summary>
        [LocalizedDescription("LD_TabContentPane_P_CssClass")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string CssClass
        {
            get
            {
                return this.GetValue(TabContentPane.CssClassID);
            }
            set
            {
                this.SetValue(TabContentPane.CssClassID, value);
            }
        }

        /// <summary>
        /// The HolderCssClass for tab content pane.
        /// </summary>
        [LocalizedDescription("LD_TabContentPane_P_HolderCssClass")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string HolderCssClass
        {
            get
            {
                return this.GetValue(TabContentPane.HolderCssClassID);
            }
            set
            {
                this.SetValue(TabContentPane.HolderCssClassID, value);
            }
        }

        /// <summary>
        /// The HolderInnerCssClass for tab content pane.
        /// </summary>
        [LocalizedDescription("LD_TabContentPane_P_HolderInnerCssClass")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string HolderInnerCssClass
        {
            get
            {
                return this.GetValue(TabContentPane.HolderInnerCssClassID);
            }
            set
            {
                this.SetValue(TabContentPane.HolderInnerCssClassID, value);
            }
        }

        /// <summary>
        /// The MaxWidth for tab content pane.
        /// </summary>
        [LocalizedDescription("LD_TabContentPane_P_MaxWidth")]
        [DefaultValue(0)]
        [NotifyParentProperty(true)]
        public int MaxWidth
        {
            get
            {
                // Parsed with the invariant culture to match the setter's format; an empty value
                // reads as 0.
                string s = this.GetValue(TabContentPane.MaxWidthID);
                if (s.Length > 0)
                    return int.Parse(s, CultureInfo.InvariantCulture);
                return 0;
            }
            set
            {
                string s = string.Empty;
                // Negative sizes clamp to 0, and 0 is stored as empty, so the key counts as unset
                // in IsEmpty. MinWidth, MaxHeight and MinHeight follow the same rule.
                if (value < 0) value = 0;
                if (value != 0)
                    s = value.ToString(CultureInfo.InvariantCulture);
                SetValue(TabContentPane.MaxWidthID, s);
            }
        }

        /// <summary>
        /// The MinWidth for tab content pane.
        /// </summary>
        [LocalizedDescription("LD_TabContentPane_P_MinWidth")]
        [DefaultValue(0)]
        [NotifyParentProperty(true)]
        public int MinWidth
        {
            get
            {
                string s = this.GetValue(TabContentPane.MinWidthID);
                if (s.Length > 0)
                    return int.Parse(s, CultureInfo.InvariantCulture);
                return 0;
            }
            set
            {
                string s = string.Empty;
                if (value < 0) value = 0;
                if (value != 0)
                    s = value.ToString(CultureInfo.InvariantCulture);
                SetValue(TabContentPane.MinWidthID, s);
            }
        }

        /// <summary>
        /// The MaxHeight for tab content pane.
        /// </summary>
        [LocalizedDescription("LD_TabContentPane_P_MaxHeight")]
        [DefaultValue(0)]
        [NotifyParentProperty(true)]
        public int MaxHeight
        {
            get
            {
                string s = this.GetValue(TabContentPane.MaxHeightID);
                if (s.Length > 0)
                    return int.Parse(s, CultureInfo.InvariantCulture);
                return 0;
            }
            set
            {
                string s = string.Empty;
                if (value < 0) value = 0;
                if (value != 0)
                    s = value.ToString(CultureInfo.InvariantCulture);
                SetValue(TabContentPane.MaxHeightID, s);
            }
        }

        /// <summary>
        /// The MinHeight for tab content pane.
        /// </summary>
        [LocalizedDescription("LD_TabContentPane_P_MinHeight")]
        [DefaultValue(0)]
        [NotifyParentProperty(true)]
        public int MinHeight
        {
            get
            {
                string s = this.GetValue(TabContentPane.MinHeightID);
                if (s.Length > 0)
                    return int.Parse(s, CultureInfo.InvariantCulture);
                return 0;
            }
            set
            {
                string s = string.Empty;
                if (value < 0) value = 0;
                if (value != 0)
                    s = value.ToString(CultureInfo.InvariantCulture);
                SetValue(TabContentPane.MinHeightID, s);
            }
        }

        /// <summary>
        /// The AutoSizeID for tab content pane.
        /// </summary>
        [LocalizedDescription("LD_TabContentPane_P_AutoSize")]
        [DefaultValue(false)]
        [NotifyParentProperty(true)]
        public bool AutoSize
        {
            get
            {
                return this.GetValue(TabContentPane.AutoSizeID).Length > 0;
            }
            set
            {
                // Stores "1" for true and empty for false, so false leaves the key unset.
                this.SetValue(TabContentPane.AutoSizeID, value ? "1" : "");
            }
        }

        /// <summary>
        /// The rounded background to use for the content pane.
        /// </summary>
        [LocalizedCategory("LC_Behavior")]
        [LocalizedDescription("LD_TabContentPane_P_RoundedBackground")]
        [NotifyParentProperty(true)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public TabRoundedBackground RoundedBackground
        {
            get
            {
                // Created on first access and bound to the same owner as the pane. Merely reading
                // this property, as the designer may, creates the instance.
                if (_roundedBackground == null)
                    _roundedBackground = new TabRoundedBackground(_owner);
                return _roundedBackground;
            }
        }

        /// <summary>
        /// Indicates whether the RoundedBackground object should be persisted at design time.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected bool ShouldSerializeRoundedBackground()
        {
            // Reads the field rather than the property, so checking serialization never creates
            // the object. A background that was never accessed counts as empty.
            return (_roundedBackground != null && !_roundedBackground.IsEmpty);
        }

        /// <summary>
        /// Resets the RoundedBackground object to its default state.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void ResetRoundedBackground()
        {
            // Does nothing when the background was never created or holds no values.
            if (this.ShouldSerializeRoundedBackground())
                this.RoundedBackground.Reset();
        }

        internal string GetValue(string id)
        {
            if (this._owner == null)
                return string.Empty;
            return this._owner.GetSubValue(id, string.Empty);
        }

        internal void SetValue(string id, string val)
        {
            if (this._owner == null) return;
            this._owner.SetSubValue(id, val);
        }

        /// <summary>
        /// Resets all of the properties for the tab content pane to their default values.
        /// </summary>
        public void Reset()
        {
            if (this._owner == null)
                return;

            int i;
            for (i = 0; i < TabContentPane.NumberOfProps; i++)
            {
                // Writes only keys that currently hold a value.
                if (this.GetValue("CP" + i).Length > 0)
                    this.SetValue("CP" + i, String.Empty);
            }

            // The loop covers only the pane's own "CP" keys; the rounded background is cleared
            // through its own Reset.
            this.ResetRoundedBackground();
        }

        /// <summary>
        /// Specifies whether any of the properties of the object have been set.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsEmpty
        {
            get
            {
                if (null == this._owner)
                    return true;

                int i;
                for (i = 0; i < TabContentPane.NumberOfProps; i++)
                {
                    if (this.GetValue("CP" + i).Length > 0)
                        return false;
                }

                // A rounded background with values makes the pane non-empty even when every "CP"
                // key is empty.
                if (ShouldSerializeRoundedBackground())
                    return false;

                return true;
            }
        }
    }
    
    /// <summary>
    /// Summary description for TabCssClasses.
    /// </summary>
    public class TabCssClasses
    {
        /// <summary>
        /// The CssClass
        /// </summary>
        private const string CssClassID = "CSS0";

        /// <summary>
        /// The HeaderHolderCssClass
        /// </summary>
        private const string HeaderHolderCssClassID = "CSS1";

        /// <summary>
        /// The TabsHolderWithoutScrollCssClass
        /// </summary>
        private const string TabsHolderWithoutScrollCssClassID = "CSS2";

        /// <summary>
        /// The TabsHolderWithScrollCssClass
        /// </summary>
        private const string TabsHolderWithScrollCssClassID = "CSS3";

        /// <summary>
        /// The TabsHolderInnerWithScrollCssClass
        /// </summary>
        private const string TabsHolderInnerWithScrollCssClassID = "CSS4";

        /// <summary>
        /// The OverlappingTabsCssClass
        /// </summary>
        private const string OverlappingTabsCssClassID = "CSS5";

        /// <summary>
        /// Loop bound for Reset and IsEmpty, which build keys as "CSS" + i. The IDs must stay
        /// numbered "CSS0" to "CSS5", and a new property needs this count raised.
        /// </summary>
        private const int NumberOfProps = 6;

        private WebTab _owner;

        /// <summary>
        /// Initialies a new instance of the TabCssClasses class.
        /// </summary>
        /// <param name="owner">The owning WebTab object.</param>
        internal TabCssClasses(WebTab owner)
        {
            _owner = owner;
        }

        /// <summary>
        /// Returns the string representation of the object.
        /// </summary>
        /// <returns>Empty string if no properties are set, "(Has Data)" otherwise.</returns>
        public override string ToString()
        {
            if (this.IsEmpty)
                return string.Empty;
            string s = SR.GetString("LD_HasData");
            if (s != null && s.Length != 0)
                return s;
            return "(Has Data)";
        }

        /// <summary>
        /// The CssClass
        /// </summary>
        [LocalizedDescription("LD_TabCssClasses_P_CssClass")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string CssClass
        {
            get
            {
                return this.GetValue(TabCssClasses.CssClassID);
            }
            set
            {
                this.SetValue(TabCssClasses.CssClassID, value);
            }
        }

        /// <summary>
        /// The HeaderHolderCssClass
        /// </summary>
        [LocalizedDescription("LD_TabCssClasses_P_HeaderHolderCssClass")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string HeaderHolderCssClass
        {
            get
            {
                return this.GetValue(TabCssClasses.HeaderHolderCssClassID);
            }
            set
            {
                this.SetValue(TabCssClasses.HeaderHolderCssClassID, value);
            }
        }

        /// <summary>
        /// The TabsHolderWithoutScrollCssClass
        /// </summary>
        [LocalizedDescription("LD_TabCssClasses_P_TabsHolderWithoutScrollCssClass")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string TabsHolderWithoutScrollCssClass
        {
            get
            {
                return this.GetValue(TabCssClasses.TabsHolderWithoutScrollCssClassID);
            }
            set
            {
                this.SetValue(TabCssClasses.TabsHolderWithoutScrollCssClassID, value);
            }
        }

        /// <summary>
        /// The TabsHolderWithScrollCssClass
        /// </summary>
        [LocalizedDescription("LD_TabCssClasses_P_TabsHolderWithScrollCssClass")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string TabsHolderWithScrollCssClass
        {
            get
            {
                return this.GetValue(TabCssClasses.TabsHolderWithScrollCssClassID);
            }
            set
            {
                this.SetValue(TabCssClasses.TabsHolderWithScrollCssClassID, value);
            }
        }


        /// <summary>
        /// The TabsHolderInnerWithScrollCssClass
        /// </summary>
        [LocalizedDescription("LD_TabCssClasses_P_TabsHolderInnerWithScrollCssClass")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string TabsHolderInnerWithScrollCssClass
        {
            get
            {
                return this.GetValue(TabCssClasses.TabsHolderInnerWithScrollCssClassID);
            }
            set
            {
                this.SetValue(TabCssClasses.TabsHolderInnerWithScrollCssClassID, value);
            }
        }

        /// <summary>
        /// The OverlappingTabsCssClass
        /// </summary>
        [LocalizedDescription("LD_TabCssClasses_P_OverlappingTabsCssClassID")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string OverlappingTabsCssClass
        {
            get
            {
                return this.GetValue(TabCssClasses.OverlappingTabsCssClassID);
            }
            set
            {
                this.SetValue(TabCssClasses.OverlappingTabsCssClassID, value);
            }
        }

        internal string GetValue(string id)
        {
            if (this._owner == null)
                return string.Empty;
            return this._owner.GetSubValue(id, string.Empty);
        }

        internal void SetValue(string id, string val)
        {
            if (this._owner == null)
                return;
            _owner.SetSubValue(id, val);
        }

        /// <summary> 
        /// Resets all of the properties for the tab css classes to their default values. 
        /// </summary>
        public void Reset()
        {
            if (this._owner == null)
                return;

            int i;
            for (i = 0; i < TabCssClasses.NumberOfProps; i++)
            {
                // Writes only keys that currently hold a value.
                if (this.GetValue("CSS" + i).Length > 0)
                    this.SetValue("CSS" + i, String.Empty);
            }
        }

        /// <summary>
        /// Specifies whether any of the properties of the object have been set.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsEmpty
        {
            get
            {
                if (null == this._owner)
                    return true;

                int i;
                for (i = 0; i < TabCssClasses.NumberOfProps; i++)
                {
                    // Returns on the first key with a value. With no owner the result is already
                    // true above.
                    if (this.GetValue("CSS" + i).Length > 0)
                        return false;
                }
                return true;
            }
        }
    }
}
