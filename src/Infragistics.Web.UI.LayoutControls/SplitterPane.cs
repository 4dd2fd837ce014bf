namespace Infragistics.Web.UI.LayoutControls {
    /// <summary>
    /// Represents a pane contained within a WebSplitter.
    /// </summary>
    public class SplitterPane : ContentPane {
        /// <summary>
        /// Keys 5 to 10 are the per-pane state slots. PropCount below returns 11, one past the
        /// highest key, so a new key needs PropCount raised as well.
        /// </summary>
        private const int CollapsedKey = 5;
        private const int CollapsedDirectionKey = 6;
        private const int LockedKey = 7;
        private const int MaxSizeKey = 8;
        private const int MinSizeKey = 9;
        private const int SizeKey = 10;

        /// <summary>
		/// Initializes new instance of the SplitterPane.
		/// </summary>
		public SplitterPane() {
			
		}

        /// <summary>
		/// Gets or sets whether the pane is visible on the page. 
		/// It works as opposed to the Collapsed property.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public override bool Visible {
			// This only forwards to the base. The override exists to carry the attributes that
			// hide Visible from the property grid and from IntelliSense.
			set {
				base.Visible=value;
			}
			
			get {
				return base.Visible;
			}
		}

        /// <summary>
		/// Gets or sets the CSS class to use when the pane is open.
		/// </summary>
		[LocalizedDescription("LD_SplitterPane_P_CssClass")]
		[System.ComponentModel.DefaultValue("")]
		[System.ComponentModel.NotifyParentProperty(true)]
		public string CssClass {
			// Forwards to the base CssClass. It is declared here to attach the description and the
			// empty default.
			get {
				return base.CssClass;
			}
			set {
				base.CssClass = value;
			}
		}
	
		/// <summary>
		/// Gets or sets whether the pane is currently collapsed.
		/// </summary>
		[LocalizedDescription("LD_SplitterPane_P_Collapsed")]
		[System.ComponentModel.DefaultValue(false)]
		[System.ComponentModel.NotifyParentProperty(true)]
		public bool Collapsed {
			get {
				// An unset pane reads as not collapsed.
				return this.GetValue(CollapsedKey, false);
			}
			set {
				this.SetValue(CollapsedKey, (object)value);
			}
		}

		/// <summary>
		/// Gets or sets the CollapsedDirection.
		/// </summary>
		[LocalizedDescription("LD_SplitterPane_P_CollapsedDirection")]
		[System.ComponentModel.DefaultValue(CollapseDirection.None)]
		[System.ComponentModel.NotifyParentProperty(true)]
		public CollapseDirection CollapsedDirection {
			get {
				// The default is passed as an int and cast back, so an unset pane reads as
				// CollapseDirection.None.
				return (CollapseDirection)this.GetValue(CollapsedDirectionKey, (int)CollapseDirection.None);
			}
			set {
				this.SetValue(CollapsedDirectionKey, (object)value);
			}
		}
    
		/// <summary>
		/// Gets or sets whether the pane is locked 
		/// which does not allow the SplitterBars to be moved on 
		/// the client-side.
		/// </summary>
		[LocalizedDescription("LD_SplitterPane_P_Locked")]
		[System.ComponentModel.DefaultValue(false)]
		[System.ComponentModel.NotifyParentProperty(true)]
		public bool Locked {
			get {
				return this.GetValue(LockedKey, false);
			}
			set {
				this.SetValue(LockedKey, (object)value);
			}
		}

		/// <summary>
		/// Gets or sets max size for the pane. The Unit must have Pixel or Percentage unit types.
		/// </summary>
		/// <exception cref="System.ArgumentException">Is thron if set to negative value or the Unit type is not pixel or percentage.</exception>
		[LocalizedDescription("LD_SplitterPane_P_MaxSize")]
		[System.ComponentModel.DefaultValue(typeof(System.Web.UI.WebControls.Unit),"")]
		[System.ComponentModel.NotifyParentProperty(true)]
		public System.Web.UI.WebControls.Unit MaxSize {
			// Unset reads as Unit.Empty, which means no maximum is stored.
			get {
				return this.GetValue(MaxSizeKey, System.Web.UI.WebControls.Unit.Empty, false);
			}
			set {
				
				// An empty Unit skips validation and is stored as string.Empty. Zero passes the
				// check because only values below 0 are rejected.
				if (!value.IsEmpty) {
					if (value.Value<0) {
						string strException=SR.GetString("LS_SplitterPane_MaxSizeNegativeException");
						// If the resource string is missing or empty, this literal message is used
						// so the exception never has a blank text.
						if (strException==null || strException.Length==0)
							strException="SplitterPane.MaxSize property can not be set to negative value";
						throw new System.ArgumentException(strException);
					}

					// Point, Em and other unit types are rejected. Only Pixel and Percentage get
					// through.
					if (!value.Type.Equals(System.Web.UI.WebControls.UnitType.Pixel) &&
						!value.Type.Equals(System.Web.UI.WebControls.UnitType.Percentage)) {
						string strException=SR.GetString("LS_SplitterPane_MaxSizeUnitException");
						if (strException==null || strException.Length==0)
							strException="SplitterPane.MaxSize property can be set only to UnitType Pixel or Percentage";
						throw new System.ArgumentException(strException);
					}
				}
				// The value is stored as text in the invariant culture, so a fractional value
				// keeps its decimal point under any thread culture. For example,
				// Unit.Percentage(12.5) becomes "12.5%" and Unit.Pixel(200) becomes "200px".
				this.SetValue(MaxSizeKey, value.IsEmpty ? string.Empty : value.ToString(System.Globalization.CultureInfo.InvariantCulture));
			}
		}

		/// <summary>
		/// Gets or sets min size for the pane. The Unit must have Pixel or Percentage unit types.
		/// </summary>
		/// <exception cref="System.ArgumentException">Is thron if set to negative value or the Unit type is not pixel or percentage.</exception>
		[LocalizedDescription("LD_SplitterPane_P_MinSize")]
		[System.ComponentModel.DefaultValue(typeof(System.Web.UI.WebControls.Unit),"10px")]
		[System.ComponentModel.NotifyParentProperty(true)]
		public System.Web.UI.WebControls.Unit MinSize {
			get {
				// An unset pane reads as 10px, matching the DefaultValue attribute above.
				return this.GetValue(MinSizeKey, System.Web.UI.WebControls.Unit.Pixel(10), false);
			}
			set {
				
				// The same rules as MaxSize apply: empty skips validation, negatives throw, and
				// only Pixel or Percentage is accepted.
				if (!value.IsEmpty) {
					if (value.Value<0) {
						string strException=SR.GetString("LS_SplitterPane_MinSizeNegativeException");
						if (strException==null || strException.Length==0)
							strException="SplitterPane.MinSize property can not be set to negative value";
						throw new System.ArgumentException(strException);
					}

					if (!value.Type.Equals(System.Web.UI.WebControls.UnitType.Pixel) &&
						!value.Type.Equals(System.Web.UI.WebControls.UnitType.Percentage)) {
						string strException=SR.GetString("LS_SplitterPane_MinSizeUnitException");
						if (strException==null || strException.Length==0)
							strException="SplitterPane.MinSize property can be set only to UnitType Pixel or Percentage";
						throw new System.ArgumentException(strException);
					}
				}
				// Stored as an invariant-culture string, for example Unit.Pixel(10) becomes
				// "10px". An empty Unit stores string.Empty.
				this.SetValue(MinSizeKey, value.IsEmpty ? string.Empty : value.ToString(System.Globalization.CultureInfo.InvariantCulture));
			}
		}
		
		/// <summary>
		/// Gets or sets size of the pane. The Unit must have Pixel or Percentage unit types.
		/// Setting the size does not ensure that it will be really respected because other factors 
		/// like MinSize or MaxSize of the current pane or of some other pane can intervene.
		/// </summary>
		/// <exception cref="System.ArgumentException">Is thron if set to negative value or the Unit type is not pixel or percentage.</exception>
		[LocalizedDescription("LD_SplitterPane_P_Size")]
		[System.ComponentModel.DefaultValue(typeof(System.Web.UI.WebControls.Unit),"")]
		[System.ComponentModel.NotifyParentProperty(true)]
		public System.Web.UI.WebControls.Unit Size {
			get {
				// Unset reads as Unit.Empty, meaning no requested size. Even when set, MinSize or
				// MaxSize of this pane or another pane can override it.
				return this.GetValue(SizeKey, System.Web.UI.WebControls.Unit.Empty, false);
			}
			set {
				
				// The same validation as MaxSize and MinSize applies: empty is allowed, 0 is
				// allowed, negatives throw, and only Pixel or Percentage is accepted.
				if (!value.IsEmpty) {
					if (value.Value<0) {
						string strException=SR.GetString("LS_SplitterPane_SizeNegativeException");
						if (strException==null || strException.Length==0)
							strException="SplitterPane.Size property can not be set to negative value";
						throw new System.ArgumentException(strException);
					}

					if (!value.Type.Equals(System.Web.UI.WebControls.UnitType.Pixel) &&
						!value.Type.Equals(System.Web.UI.WebControls.UnitType.Percentage)) {
						string strException=SR.GetString("LS_SplitterPane_SizeUnitException");
						if (strException==null || strException.Length==0)
							strException="SplitterPane.Size property can be set only to UnitType Pixel or Percentage";
						throw new System.ArgumentException(strException);
					}
				}
				// Stored as an invariant-culture string, for example Unit.Percentage(25) becomes
				// "25%".
				this.SetValue(SizeKey, value.IsEmpty ? string.Empty : value.ToString(System.Globalization.CultureInfo.InvariantCulture));
			}
		}





        protected override int PropCount {
			// Covers keys 0 to 10. Keys below 5 are not declared in this class.
			get { return 11; }
		}
		
		/// <summary>
		/// Writes the client-only properties of the pane.
		/// </summary>
		protected override void SaveClientProperties()
		{
			// "size" is written only when InitialSize is non-empty. With the default string.Empty,
			// no client size is sent.
			if (this.InitialSize.Length > 0)
			{
				this.WriteClientOnlyProperty("size", this.InitialSize);
			}
			
		    // "margin" is written only for a positive MarginFlag. Zero and negative values write
		    // nothing.
		    if (this.MarginFlag > 0)
		    {
		        this.WriteClientOnlyProperty("margin", this.MarginFlag);
		    }
			
			// The base properties are written after the pane-only ones.
			base.SaveClientProperties();
		}

		/// <summary>
		/// A string initialized with the value of Size property for initial purposes
		/// </summary>
        internal string InitialSize = string.Empty;

        /// <summary>
        /// Zero, the default, leaves "margin" out of the client properties in SaveClientProperties.
        /// </summary>
        internal int MarginFlag = 0;
    }
}
