using System;
using System.ComponentModel;
using System.Web.UI;
using Infragistics.Web.UI.EditorControls;
using Infragistics.Web.UI.Framework;
namespace Infragistics.Web.UI.EditorControls {
	#region SliderTickmarkCssClasses class

    /// <summary>
    /// Provides access to style properties for the tickmarks and their labels for use by WebSlider.
    /// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class SliderTickmarkCssClasses {

		#region Consts

		/// <summary>
		/// The IsEmpty and Reset loops build these IDs as "CS" + i for i from 0 to NumberOfProps -
		/// 1, so the IDs must stay the unbroken run "CS0" to "CS24". A new class needs the next
		/// number and a larger NumberOfProps.
		/// </summary>
		private const string TickmarksHolderRightCssClassID = "CS0";
		private const string TickmarkMajorRightCssClassID = "CS1";
		private const string TickmarkMinorRightCssClassID = "CS2";
		private const string TickmarkLastRightCssClassID = "CS3";

		private const string TickmarksHolderTopCssClassID = "CS4";
		private const string TickmarkMajorTopCssClassID = "CS5";
		private const string TickmarkMinorTopCssClassID = "CS6";
		private const string TickmarkLastTopCssClassID = "CS7";

		private const string TickmarksHolderBottomCssClassID = "CS8";
		private const string TickmarkMajorBottomCssClassID = "CS9";
		private const string TickmarkMinorBottomCssClassID = "CS10";
		private const string TickmarkLastBottomCssClassID = "CS11";

		private const string TickmarksHolderLeftCssClassID = "CS12";
		private const string TickmarkMajorLeftCssClassID = "CS13";
		private const string TickmarkMinorLeftCssClassID = "CS14";
		private const string TickmarkLastLeftCssClassID = "CS15";

		private const string LabelsHolderCssClassID = "CS16";
		private const string LabelTopCssClassID = "CS17";
		private const string LabelBottomCssClassID = "CS18";
		private const string LabelLeftCssClassID = "CS19";
		private const string LabelRightCssClassID = "CS20";
		private const string LabelEdgeHorizCssClassID = "CS21";
		private const string LabelEdgeVertCssClassID = "CS22";
		private const string LabelFirstCssClassID = "CS23";
		private const string LabelLastCssClassID = "CS24";


		/// <summary>
		/// Must equal the number of "CS" IDs above. If it is lower, the highest IDs are skipped by
		/// IsEmpty and Reset. If it is higher, the loops read IDs that no property uses.
		/// </summary>
		private const int NumberOfProps = 25;


		#endregion // Consts

		#region Private Vars

        private SliderTickmarks _owner;

		#endregion Private Vars

		#region Constructor

        internal SliderTickmarkCssClasses(SliderTickmarks owner)
		{
			_owner = owner;
		}

		#endregion Constructor

		#region Properties

        #region TickmarkMinorTopCssClass
        /// <summary>
		/// Gets/sets the CSS class for the minor TOP tickmarks.
		/// </summary>
        [LocalizedDescription("LD_SliderTickmarkCssClasses_P_TickmarkMinorTopCssClass")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
		public string TickmarkMinorTopCssClass
		{
			get
			{
				return this.GetValue( TickmarkMinorTopCssClassID );
			}
			set
			{
				this.SetValue( TickmarkMinorTopCssClassID, value );
			}
		}
		#endregion // TickmarkMinorTopCssClass

        #region TickmarkMajorTopCssClass
        /// <summary>
		/// Gets/sets the CSS class for the major TOP tickmarks.
		/// </summary>
        [LocalizedDescription("LD_SliderTickmarkCssClasses_P_TickmarkMajorTopCssClass")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
		public string TickmarkMajorTopCssClass
		{
			get
			{
				return this.GetValue( TickmarkMajorTopCssClassID );
			}
			set
			{
				this.SetValue( TickmarkMajorTopCssClassID, value );
			}
		}
		#endregion // TickmarkMajorTopCssClass

        #region TickmarkLastTopCssClass
        /// <summary>
		/// Gets/sets the CSS class for the last TOP tickmark.
		/// </summary>
        [LocalizedDescription("LD_SliderTickmarkCssClasses_P_TickmarkLastTopCssClass")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
		public string TickmarkLastTopCssClass
		{
			get
			{
				return this.GetValue( TickmarkLastTopCssClassID );
			}
			set
			{
				this.SetValue( TickmarkLastTopCssClassID, value );
			}
		}
		#endregion // TickmarkLastTopCssClass

        #region TickmarkMinorBottomCssClass
        /// <summary>
		/// Gets/sets the CSS class for the minor BOTTOM tickmarks.
		/// </summary>
        [LocalizedDescription("LD_SliderTickmarkCssClasses_P_TickmarkMinorBottomCssClass")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
		public string TickmarkMinorBottomCssClass
		{
			get
			{
				return this.GetValue( TickmarkMinorBottomCssClassID );
			}
			set
			{
				this.SetValue( TickmarkMinorBottomCssClassID, value );
			}
		}
		#endregion // TickmarkMinorBottomCssClass 

        #region TickmarkMajorBottomCssClass
        /// <summary>
		/// Gets/sets the CSS class for the major BOTTOM tickmarks.
		/// </summary>
        [LocalizedDescription("LD_SliderTickmarkCssClasses_P_TickmarkMajorBottomCssClass")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
		public string TickmarkMajorBottomCssClass
		{
			get
			{
				return this.GetValue( TickmarkMajorBottomCssClassID );
			}
			set
			{
				this.SetValue( TickmarkMajorBottomCssClassID, value );
			}
		}
		#endregion // TickmarkMajorBottomCssClass

        #region TickmarkLastBottomCssClass
        /// <summary>
		/// Gets/sets the CSS class for the last BOTTOM tickmark.
		/// </summary>
        [LocalizedDescription("LD_SliderTickmarkCssClasses_P_TickmarkLastBottomCssClass")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
		public string TickmarkLastBottomCssClass
		{
			get
			{
				return this.GetValue( TickmarkLastBottomCssClassID );
			}
			set
			{
				this.SetValue( TickmarkLastBottomCssClassID, value );
			}
		}
		#endregion // TickmarkLastBottomCssClass

        #region TickmarkMinorLeftCssClass
        /// <summary>
		/// Gets/sets the CSS class for the MINOR tickmark on the LEFT.
		/// </summary>
        [LocalizedDescription("LD_SliderTickmarkCssClasses_P_TickmarkMinorLeftCssClass")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
		public string TickmarkMinorLeftCssClass
		{
			get
			{
				return this.GetValue( TickmarkMinorLeftCssClassID );
			}
			set
			{
				this.SetValue( TickmarkMinorLeftCssClassID, value );
			}
		}
		#endregion // TickmarkMinorLeftCssClass

        #region TickmarkMajorLeftCssClass
        /// <summary>
		/// Gets/sets the CSS class for the MAJOR tickmark on the LEFT.
		/// </summary>
        [LocalizedDescription("LD_SliderTickmarkCssClasses_P_TickmarkMajorLeftCssClass")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
		public string TickmarkMajorLeftCssClass
		{
			get
			{
				return this.GetValue( TickmarkMajorLeftCssClassID );
			}
			set
			{
				this.SetValue( TickmarkMajorLeftCssClassID, value );
			}
		}
		#endregion // TickmarkMajorLeftCssClass

        #region TickmarkLastLeftCssClass
        /// <summary>
		/// Gets/sets the CSS classname for the LAST tickmark on the LEFT.
		/// </summary>
        [LocalizedDescription("LD_SliderTickmarkCssClasses_P_TickmarkLastLeftCssClass")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
		public string TickmarkLastLeftCssClass
		{
			get
			{
				return this.GetValue( TickmarkLastLeftCssClassID );
			}
			set
			{
				this.SetValue( TickmarkLastLeftCssClassID, value );
			}
		}
		#endregion // TickmarkLastLeftCssClass

        #region TickmarkMinorRightCssClass
        /// <summary>
		/// Gets/sets the CSS class for the MINOR tickmark on the RIGHT.
		/// </summary>
        [LocalizedDescription("LD_SliderTickmarkCssClasses_P_TickmarkMinorRightCssClass")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
		public string TickmarkMinorRightCssClass
		{
			get
			{
				return this.GetValue( TickmarkMinorRightCssClassID );
			}
			set
			{
				this.SetValue( TickmarkMinorRightCssClassID, value );
			}
		}
		#endregion // TickmarkMinorRightCssClass

        #region TickmarkMajorRightCssClass
        /// <summary>
		/// Gets/sets the CSS classname for the MAJOR tickmark on the RIGHT.
		/// </summary>
        [LocalizedDescription("LD_SliderTickmarkCssClasses_P_TickmarkMajorRightCssClass")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
		public string TickmarkMajorRightCssClass
		{
			get
			{
				return this.GetValue( TickmarkMajorRightCssClassID );
			}
			set
			{
				this.SetValue( TickmarkMajorRightCssClassID, value );
			}
		}
		#endregion // TickmarkMajorRightCssClass

        #region TickmarkLastRightCssClass
        /// <summary>
		/// Gets/sets the CSS class for the LAST tickmark on the RIGHT.
		/// </summary>
        [LocalizedDescription("LD_SliderTickmarkCssClasses_P_TickmarkLastRightCssClass")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
		public string TickmarkLastRightCssClass
		{
			get
			{
				return this.GetValue( TickmarkLastRightCssClassID );
			}
			set
			{
				this.SetValue( TickmarkLastRightCssClassID, value );
			}
		}
		#endregion // TickmarkLastRightCssClass

        #region LabelTopCssClass
        /// <summary>
		/// Gets/sets the CSS class to be used for the labels at the TOP of the slider.
		/// </summary>
        [LocalizedDescription("LD_SliderTickmarkCssClasses_P_LabelTopCssClass")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
		public string LabelTopCssClass
		{
			get
			{
				return this.GetValue( LabelTopCssClassID );
			}
			set
			{
				this.SetValue( LabelTopCssClassID, value );
			}
		}
		#endregion // LabelTopCssClass

        #region LabelBottomCssClass
        /// <summary>
		/// Gets/sets the CSS class for labels at the BOTTOM.
		/// </summary>
        [LocalizedDescription("LD_SliderTickmarkCssClasses_P_LabelBottomCssClass")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
		public string LabelBottomCssClass
		{
			get
			{
				return this.GetValue( LabelBottomCssClassID );
			}
			set
			{
				this.SetValue( LabelBottomCssClassID, value );
			}
		}
		#endregion // LabelBottomCssClass

        #region LabelEdgeHorizCssClass
        /// <summary>
		/// Gets/sets the CSS class for the edge labels of a horizontal slider.
		/// </summary>
        [LocalizedDescription("LD_SliderTickmarkCssClasses_P_LabelEdgeHorizCssClass")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
		public string LabelEdgeHorizCssClass
		{
			get
			{
				return this.GetValue( LabelEdgeHorizCssClassID );
			}
			set
			{
				this.SetValue( LabelEdgeHorizCssClassID, value );
			}
		}
		#endregion // LabelEdgeHorizCssClass

        #region LabelLeftCssClass
        /// <summary>
		/// Gets/sets the CSS class for the label at the LEFT.
		/// </summary>
        [LocalizedDescription("LD_SliderTickmarkCssClasses_P_LabelLeftCssClass")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
		public string LabelLeftCssClass
		{
			get
			{
				return this.GetValue( LabelLeftCssClassID );
			}
			set
			{
				this.SetValue( LabelLeftCssClassID, value );
			}
		}
		#endregion // LabelLeftCssClass

        #region LabelRightCssClass
        /// <summary>
		/// Gets/sets the CSS class for labels at the RIGHT.
		/// </summary>
        [LocalizedDescription("LD_SliderTickmarkCssClasses_P_LabelRightCssClass")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
		public string LabelRightCssClass
		{
			get
			{
				return this.GetValue( LabelRightCssClassID );
			}
			set
			{
				this.SetValue( LabelRightCssClassID, value );
			}
		}
		#endregion // LabelRightCssClass 

        #region LabelEdgeVertCssClass
        /// <summary>
		/// Gets/sets the CSS class for the edge labels of a vertical slider.
		/// </summary>
        [LocalizedDescription("LD_SliderTickmarkCssClasses_P_LabelEdgeVertCssClass")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
		public string LabelEdgeVertCssClass
		{
			get
			{
				return this.GetValue( LabelEdgeVertCssClassID );
			}
			set
			{
				this.SetValue( LabelEdgeVertCssClassID, value );
			}
		}
		#endregion // LabelEdgeVertCssClass

        #region LabelsHolderCssClass
        /// <summary>
		/// Gets/sets the CSS class for the element that wraps all labels of the slider, and is used to position them.
		/// </summary>
        [LocalizedDescription("LD_SliderTickmarkCssClasses_P_LabelsHolderCssClass")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
		public string LabelsHolderCssClass
		{
			get
			{
				return this.GetValue( LabelsHolderCssClassID );
			}
			set
			{
				this.SetValue( LabelsHolderCssClassID, value );
			}
		}
		#endregion // LabelsHolderCssClass

        #region LabelFirstCssClass
        /// <summary>
		/// Gets/sets the CSS class for the first label.
		/// </summary>
        [LocalizedDescription("LD_SliderTickmarkCssClasses_P_LabelFirstCssClass")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
		public string LabelFirstCssClass
		{
			get
			{
				return this.GetValue( LabelFirstCssClassID );
			}
			set
			{
				this.SetValue( LabelFirstCssClassID, value );
			}
		}
		#endregion // LabelFirstCssClass

        #region LabelLastCssClass
        /// <summary>
		/// Gets/sets the CSS class for the last label.
		/// </summary>
        [LocalizedDescription("LD_SliderTickmarkCssClasses_P_LabelLastCssClass")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
		public string LabelLastCssClass
		{
			get
			{
				return this.GetValue( LabelLastCssClassID );
			}
			set
			{
				this.SetValue( LabelLastCssClassID, value );
			}
		}
		#endregion // LabelLastCssClass

         #region TickmarksHolderTopCssClass
        /// <summary>
		/// Gets/Sets the CSS class to be used by the element that wraps all the tickmarks at the top.
		/// </summary>
        [LocalizedDescription("LD_SliderTickmarkCssClasses_P_TickmarksHolderTopCssClass")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
		public string TickmarksHolderTopCssClass
		{
			get
			{
				return this.GetValue( TickmarksHolderTopCssClassID );
			}
			set
			{
				this.SetValue( TickmarksHolderTopCssClassID, value );
			}
		}
		#endregion // TickmarksHolderTopCssClass

        #region TickmarksHolderBottomCssClass
        /// <summary>
		/// Gets/sets the CSS class to be used by the element that wraps all the tickmarks at the bottom.
		/// </summary>
        [LocalizedDescription("LD_SliderTickmarkCssClasses_P_TickmarksHolderBottomCssClass")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
		public string TickmarksHolderBottomCssClass
		{
			get
			{
				return this.GetValue( TickmarksHolderBottomCssClassID );
			}
			set
			{
				this.SetValue( TickmarksHolderBottomCssClassID, value );
			}
		}
		#endregion // TickmarksHolderBottomCssClass

        #region TickmarksHolderLeftCssClass
        /// <summary>
		/// Gets/sets the CSS class to be used by the element that wraps all the tickmarks at the left.
		/// </summary>
        [LocalizedDescription("LD_SliderTickmarkCssClasses_P_TickmarksHolderLeftCssClass")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
		public string TickmarksHolderLeftCssClass
		{
			get
			{
				return this.GetValue( TickmarksHolderLeftCssClassID );
			}
			set
			{
				this.SetValue( TickmarksHolderLeftCssClassID, value );
			}
		}
		#endregion // TickmarksHolderLeftCssClass

        #region TickmarksHolderRightCssClass
        /// <summary>
		/// Gets/sets the CSS class to be used by the element that wraps all the tickmarks at the right.
		/// </summary>
        [LocalizedDescription("LD_SliderTickmarkCssClasses_P_TickmarksHolderRightCssClass")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
		public string TickmarksHolderRightCssClass
		{
			get
			{
				return this.GetValue( TickmarksHolderRightCssClassID );
			}
			set
			{
				this.SetValue( TickmarksHolderRightCssClassID, value );
			}
		}
		#endregion // TickmarksHolderRightCssClass

		#endregion Properties

		#region Methods

		/// <summary>
		/// Without an owner every read is the empty string, and SetValue below drops writes without
		/// any error.
		/// </summary>
		internal string GetValue( string id )
		{
            if ( _owner != null )
                return _owner.GetSubValue( id );

            return string.Empty;
		}
		#region SetValue
		internal void SetValue( string id, string val )
		{
            if ( _owner != null )
                _owner.SetSubValue( id, val );
		}

		#endregion // SetValue

		#region IsEmpty
		/// <summary>
		/// Gets whether all the CssClass settings are at default value.
		/// </summary>
		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public bool IsEmpty
		{
			get
			{
                // With no owner, or an owner that cannot hold data, the values are not read at all
                // and the set counts as empty.
                if ( _owner == null || !_owner.IsDataPossible )
                    return true;

            	for ( int i = 0; i < NumberOfProps; i ++ )
                {
					if ( this.GetValue( "CS" + i ).Length > 0 )
						return false;
				}

				return true;
			}
		}
		#endregion // IsEmpty

		#region ToString()

		public override string ToString()
		{
			if ( this.IsEmpty )
				return string.Empty;

			// Falls back to the literal text when the resource is missing or empty.
			string text = SR.GetString("LD_HasData");
			if ( text != null && text.Length != 0 )
				return text;

			return "(Has Data)";
		}
		#endregion // ToString()

        #region Reset
        /// <summary>
		/// Resets the properties back to default values.
		/// </summary>
        public void Reset()
		{
            if ( _owner == null || !_owner.IsDataPossible )
                return;
            
			for ( int i = 0; i < NumberOfProps; i ++ )
			{
				// Only keys that hold text are written, so keys that were never set are not
				// touched.
				if ( 0 < this.GetValue( "CS" + i ).Length )
					this.SetValue( "CS" + i, string.Empty );
			}
		}
		#endregion // Reset

		#endregion // Methods
    }

	#endregion // SliderTickmarkCssClasses class
}
namespace Infragistics.Web.UI.EditorControls {


	/// <summary>
	/// Configures the tickmarks and labels of tickmarks.
	/// </summary>
	/// <remarks>
	/// <para class="body">Tickmarks identify the position of the value in the slider. The <see cref="SliderTrack"/> for example
	/// can be used to represent the range of the slider from the minimum value to the maximum value of the slider.
	/// The tickmarks give a better sense of the target value.</para>
	/// </remarks>
	/// <seealso cref="WebSliderControl.Tickmarks"/>
	public class SliderTickmarks : ObjectBase
	{
		#region Constants

		/// <summary>
		/// These single-letter keys share one value store with the "CSn" keys that
		/// SliderTickmarkCssClasses writes through GetSubValue and SetSubValue. A new key here must
		/// not clash with any "CS" ID.
		/// </summary>
		private const string LocationID = "A";
		private const string LabelLocationID = "B";
		private const string NumberOfMinorTickmarksID = "C";
		private const string NumberOfMajorTickmarksID = "D";
		private const string NumberOfLabelsID = "E";
		private const string FirstTickmarkValueID = "F";
		private const string LastTickmarkValueID = "G";

		private const string LabelFormatStringID = "P";

		private const string TickmarkClickActionID = "K";
		private const string TickmarkDoubleClickActionID = "L";
		private const string LabelClickActionID = "M";
		private const string LabelDoubleClickActionID = "N";
		private const string CustomLabelsTextID = "O";

		/// <summary>
		/// These defaults feed both the DefaultValue attributes and the comparisons in IsEmpty.
		/// Changing one here changes what counts as a non-default setting in both places.
		/// </summary>
		private const SliderTickmarksLocation DefaultLocation = SliderTickmarksLocation.Both;
		private const SliderTickmarkLabelLocation DefaultLabelLocation = SliderTickmarkLabelLocation.BottomOrRight;

		private const SliderTickmarkClickAction DefaultTickmarkClickAction = SliderTickmarkClickAction.None;
		private const SliderTickmarkClickAction DefaultTickmarkDoubleClickAction = SliderTickmarkClickAction.MoveToTick;
		private const SliderTickmarkLabelClickAction DefaultLabelClickAction = SliderTickmarkLabelClickAction.None;
		private const SliderTickmarkLabelClickAction DefaultLabelDoubleClickAction = SliderTickmarkLabelClickAction.MoveToLabel;

		private const int DefaultNumberOfLabels = 2;
		private const int DefaultNumberOfMajorTickMarks = 3;
		private const int DefaultNumberOfMinorTickMarks = 4;

		#endregion // Constants

		#region Member Variables

		private SliderTickmarkCssClasses _cssClasses;

		private WebSlider _owner;

		#endregion // Member Variables

		#region Constructor

		/// <summary>
		/// Creates a new SliderTickmarks instance.
		/// </summary>
		internal SliderTickmarks(WebSlider owner, bool trackViewState)
			: base(trackViewState)
		{
			_owner = owner;
		}
		#endregion //Constructor	

		#region Properties

		#region Public Properties

        #region FirstTickmarkValue

        /// <summary>
        /// Gets or sets value of the tickmark that identifies the start of the slider (at 0% position).
        /// </summary>
        /// <remarks>
        /// <para class="body">For example, this could be a Date or a Number e.g. if the slider is supposed to be configurable for dates, 
        /// one could specify the min date via this property.</para>
        /// </remarks>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[TypeConverter( typeof( ValueStringConverter ) )]
		[LocalizedDescription( "LD_SliderTickmarks_P_FirstTickmarkValue" )]
		[NotifyParentProperty(true)]
		public object FirstTickmarkValue
        {
            get
            {
                // The value is kept on the owner as the string FirstTickmarkValueAsString and
                // converted on every read. Without an owner the getter returns null and the setter
                // does nothing.
                if ( _owner != null )
                    return _owner.StringToObject( _owner.FirstTickmarkValueAsString, true );

                return null;
            }
            set
            {
                // The owner property is named by a string literal here, so renaming
                // FirstTickmarkValueAsString on the owner is not caught at compile time.
                if ( _owner != null )
                    _owner.SetStringProp( "FirstTickmarkValueAsString", value, true );
            }
        }

        /// <summary>
        /// Returns true if the FirstTickmarkValue property has been set by the user.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		protected bool ShouldSerializeFirstTickmarkValue()
		{
			return _owner != null && _owner.FirstTickmarkValueAsString.Length > 0;
		}

		/// <summary>
		/// Resets the FirstTickmarkValue property to its default value.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		public void ResetFirstTickmarkValue( )
		{
            if ( _owner != null )
                _owner.SetStringProp( "FirstTickmarkValueAsString", string.Empty, true );
		}

		#endregion // FirstTickmarkValue

		#region LastTickmarkValue

		/// <summary>
		/// Gets or sets value of the tickmark that identifies the end of the slider (at 100% position).
		/// </summary>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[TypeConverter( typeof( ValueStringConverter ) )]
		[LocalizedDescription( "LD_SliderTickmarks_P_LastTickmarkValue" )]
		[NotifyParentProperty(true)]
		public object LastTickmarkValue
		{
			get
			{
                if ( _owner != null )
                    return _owner.StringToObject( _owner.LastTickmarkValueAsString, true );

                return null;
			}
			set
			{
                // Same rule as FirstTickmarkValue: the string must match the owner property name
                // LastTickmarkValueAsString.
                if ( _owner != null )
                    _owner.SetStringProp( "LastTickmarkValueAsString", value, true );
			}
		}

		/// <summary>
		///  Returns true if the LastTickmarkValue property has been set by the user.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		protected bool ShouldSerializeLastTickmarkValue()
		{
			return _owner != null && _owner.LastTickmarkValueAsString.Length > 0;
		}

		/// <summary>
		/// Resets the LastTickmarkValue property to its default value.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		public void ResetLastTickmarkValue( )
		{
            if ( _owner != null )
                _owner.SetStringProp( "LastTickmarkValueAsString", string.Empty, true );
		}

		#endregion // LastTickmarkValue

        #region Location

        /// <summary>
		/// Gets or sets a value that indicates which side of the slider the tickmarks are rendered on.
		/// </summary>
		/// <seealso cref="LabelLocation"/>
		/// <seealso cref="SliderTickmarksLocation"/>
		[DefaultValue( DefaultLocation )]
		[LocalizedDescription( "LD_SliderTickmarks_P_Location" )]
		[NotifyParentProperty(true)]
		public SliderTickmarksLocation Location
		{
			get
			{
				// Stored as an int and cast back. Any stored int outside the enum is returned as
				// that raw value.
				return (SliderTickmarksLocation)this.GetValue( LocationID, (int)DefaultLocation );
			}
			set
			{
				this.SetValue( LocationID, (int)value );
			}
		}
		#endregion // Location 

        #region LabelLocation

        /// <summary>
		/// Gets or sets a value that indicates which locations for the labels are rendered on.
		/// </summary>
		/// <seealso cref="Location"/>
		/// <seealso cref="SliderTickmarkLabelLocation"/>
		[DefaultValue( DefaultLabelLocation )]
		[LocalizedDescription( "LD_SliderTickmarks_P_LabelLocation" )]
		[NotifyParentProperty(true)]
		public SliderTickmarkLabelLocation LabelLocation
		{
			get
			{
				return (SliderTickmarkLabelLocation)this.GetValue( LabelLocationID, (int)DefaultLabelLocation );
			}
			set
			{
				this.SetValue( LabelLocationID, (int)value );
			}
		}
		#endregion // LabelLocation 

        #region LabelFormatString

        /// <summary>
		/// Gets or sets a string that's used to format the labels.
		/// </summary>
        /// <seealso cref="CustomLabelsText"/>
		[Localizable( true )]
		[DefaultValue( "" )]
		[LocalizedDescription( "LD_SliderTickmarks_P_LabelFormatString" )]
		[NotifyParentProperty(true)]
		public string LabelFormatString
		{
			get
			{
				return GetValue( LabelFormatStringID, string.Empty );
			}
			set
			{
				SetValue( LabelFormatStringID, value );
			}
		}

        #endregion // LabelFormatString

        #region NumberOfMinorTickmarks

        /// <summary>
		/// Gets or sets the number of minor tickmarks to show between major tickmarks.
		/// </summary>
		/// <seealso cref="NumberOfMajorTickmarks"/>
		/// <seealso cref="NumberOfLabels"/>
		[DefaultValue( DefaultNumberOfMinorTickMarks )]
		[LocalizedDescription( "LD_SliderTickmarks_P_NumberOfMinorTickmarks" )]
		[NotifyParentProperty(true)]
		public int NumberOfMinorTickmarks
		{
			get
			{
				// No range check is made: zero or negative counts are stored and returned as
				// given.
				return GetValue( NumberOfMinorTickmarksID, DefaultNumberOfMinorTickMarks );
			}
			set
			{
				SetValue( NumberOfMinorTickmarksID, value );
			}
		}

        #endregion // NumberOfMinorTickmarks

        #region NumberOfMajorTickmarks

        /// <summary>
		/// Gets or sets the number of major tickmarks to show between start and end of the slider.
		/// </summary>
		[DefaultValue( DefaultNumberOfMajorTickMarks )]
		[LocalizedDescription( "LD_SliderTickmarks_P_NumberOfMajorTickmarks" )]
		[NotifyParentProperty(true)]
		public int NumberOfMajorTickmarks
		{
			get
			{
				return GetValue( NumberOfMajorTickmarksID, DefaultNumberOfMajorTickMarks );
			}
			set
			{
				SetValue( NumberOfMajorTickmarksID, value );
			}
		}

        #endregion // NumberOfMajorTickmarks

        #region NumberOfLabels

        /// <summary>
		/// Gets or sets the number of labels to show between the start and end of the slider.
		/// </summary>
		[DefaultValue( DefaultNumberOfLabels )]
		[LocalizedDescription( "LD_SliderTickmarks_P_NumberOfLabels" )]
		[NotifyParentProperty(true)]
		public int NumberOfLabels
		{
			get
			{
				return GetValue( NumberOfLabelsID, DefaultNumberOfLabels );
			}
			set
			{
				SetValue( NumberOfLabelsID, value );
			}
		}
		#endregion // NumberOfLabels
        
        #region TickmarkClickAction
		/// <summary>
		/// Gets or sets how the slider would respond when the tickmark is clicked.
		/// </summary>
		[DefaultValue( DefaultTickmarkClickAction )]
		[LocalizedDescription( "LD_SliderTickmarks_P_TickmarkClickAction" )]
		[NotifyParentProperty(true)]
		public SliderTickmarkClickAction TickmarkClickAction
		{
			get
			{
				return (SliderTickmarkClickAction)this.GetValue( TickmarkClickActionID, (int)DefaultTickmarkClickAction );
			}
			set
			{
				this.SetValue( TickmarkClickActionID, (int)value );
			}
		}
		#endregion // TickmarkClickAction

        #region TickmarkDoubleClickAction
		/// <summary>
		/// Gets or sets how the slider would respond when the tickmark is double clicked.
		/// </summary>
		[DefaultValue( DefaultTickmarkDoubleClickAction )]
		[LocalizedDescription("LD_SliderTickmarks_P_TickmarkDoubleClickAction")]
		[NotifyParentProperty(true)]
		public SliderTickmarkClickAction TickmarkDoubleClickAction
		{
			get
			{
				return (SliderTickmarkClickAction)this.GetValue( TickmarkDoubleClickActionID, (int)DefaultTickmarkDoubleClickAction );
			}
			set
			{
				this.SetValue( TickmarkDoubleClickActionID, (int)value );
			}
		}
		#endregion // TickmarkDoubleClickAction

        #region LabelClickAction
		/// <summary>
		/// Gets or sets how the slider would respond when the label associated with a tickmark is clicked.
		/// </summary>
		[DefaultValue( DefaultLabelClickAction )]
		[LocalizedDescription( "LD_SliderTickmarks_P_LabelClickAction" )]
		[NotifyParentProperty(true)]
		public SliderTickmarkLabelClickAction LabelClickAction
		{
			get
			{
				return (SliderTickmarkLabelClickAction)this.GetValue( LabelClickActionID, (int)DefaultLabelClickAction );
			}
			set
			{
				this.SetValue( LabelClickActionID, (int)value );
			}
		}
		#endregion // LabelClickAction

        #region LabelDoubleClickAction
		/// <summary>
		/// Gets or sets how the slider would respond when the label associated with a tickmark is double clicked.
		/// </summary>
		[DefaultValue( DefaultLabelDoubleClickAction )]
		[LocalizedDescription( "LD_SliderTickmarks_P_LabelDoubleClickAction" )]
		[NotifyParentProperty( true )]
		public SliderTickmarkLabelClickAction LabelDoubleClickAction
		{
			get
			{
				return (SliderTickmarkLabelClickAction)this.GetValue( LabelDoubleClickActionID, (int)DefaultLabelDoubleClickAction );
			}
			set
			{
				this.SetValue( LabelDoubleClickActionID, (int)value );
			}
		}
		#endregion // LabelDoubleClickAction

        #region CustomLabelsText

        /// <summary>
        /// Gets or sets the text defining labels for sliders.
        /// </summary>
        /// <remarks>
        /// <para class="body">Use this property if you don't want the labels for the tickmarks to be auto-generated. 
        /// Separate each label by the Enter key which
		/// can be specified by '\n'.</para>
        /// </remarks>
        /// <example>
        /// <code>
        /// <div>
        /// &lt;igtxt:WebSlider ID="Slider1" runat="server">
        /// &lt;Tickmarks
        ///            NumberOfLabels="5"
        ///            CustomLabelsText="Slider 1 Label 1
        /// Slider 1 Label 2
        /// Slider 1 Label 3
        /// Slider 1 Label 4
        /// Yet another 'Slider 1 Label 5'"&gt;
        /// &lt;/Tickmarks&gt;
        /// &lt;/igtxt:WebSlider>
        /// </div>
        /// </code>
        /// </example>
        /// <seealso cref="LabelFormatString"/>
        /// <seealso cref="GetCustomLabelAt"/>
        /// <seealso cref="SetCustomLabelAt"/>
        [DefaultValue( "" )]
        [NotifyParentProperty( true )]
		[Editor( typeof(System.ComponentModel.Design.MultilineStringEditor), typeof(System.Drawing.Design.UITypeEditor) )]
		[LocalizedDescription( "LD_SliderTickmarks_P_CustomLabelsText" )]
		public string CustomLabelsText
        {
            get
            {
                return GetValue( CustomLabelsTextID, string.Empty );
            }
            set
            {
                SetValue( CustomLabelsTextID, value );
            }
        }

        #endregion // CustomLabelsText

		#region CssClasses

		/// <summary>
		/// Gets the CSS class settings for the tickmarks and their labels.
		/// </summary>
		[LocalizedDescription("LD_SliderTickmarks_P_CssClasses")]
		[PersistenceMode( PersistenceMode.InnerProperty )]
		[NotifyParentProperty(true)]
		[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
		public SliderTickmarkCssClasses CssClasses
		{
			get
			{
				// Created on first read. Until then ShouldSerializeCssClasses reports nothing to
				// serialize.
				if ( null == _cssClasses )
					_cssClasses = new SliderTickmarkCssClasses( this );

				return _cssClasses;
			}
		}

		/// <summary>
		/// Used by Property browsers to determine if need to SerializeCssClasses.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeCssClasses()
		{
			// Stays false while CssClasses has never been read, whatever "CSn" values the store
			// holds. IsEmpty below therefore depends on whether the CssClasses object has been
			// created.
			return _cssClasses != null && !_cssClasses.IsEmpty;
		}

		/// <summary>
		/// Used by Property browsers to reset CssClasses back to default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetCssClasses()
		{
			// Reset runs only when the CSS classes already exist and hold a value, so this call
			// never creates the CssClasses object.
			if (this.ShouldSerializeCssClasses())
				this.CssClasses.Reset();
		}
		#endregion //CssClasses
		#endregion // Public Properties

		#endregion // Properties

		#region Private/Internal Methods

		 	#region GetLabels

		/// <summary>
		/// Returns null rather than an empty array when CustomLabelsText is empty. GetCustomLabelAt
		/// and SetCustomLabelAt both test for null to mean "no labels yet".
		/// </summary>
		internal string[] GetLabels( )
		{
			string s = this.CustomLabelsText;
			if ( s.Length == 0 )
				return null;
            
			// convert windows newline to linux newline
			s = s.Replace( "\r", "" );

			// split by \n
			string [] strArray = s.Split( '\n' );

			return strArray;
		}
		#endregion // GetLabels

		#region SetCustomLabelAt
		/// <summary>
		/// Convenience method for setting label at the specified index in the labels list as defined by the CustomLabelsText property.
		/// </summary>
		/// <param name="label">The label to set at the specified index.</param>
		/// <param name="index">The index of the label that is to be set.</param>
		/// <seealso cref="CustomLabelsText"/>
		/// <seealso cref="LabelFormatString"/>
		public void SetCustomLabelAt( string label, int index )
		{
			// validate index
			if ( index < 0 )
				return;

			// get labels
			string [] strArray = this.GetLabels();

			// check if there are no labels yet
			if ( strArray == null )
			{
				// With no labels yet, every slot before index is null and is written as an empty
				// label. SetCustomLabelAt("X", 2) on empty text stores "\n\nX", which reads back
				// as three labels: "", "", "X".
				strArray = new string[ index + 1 ];
			}
			else if ( index > strArray.Length - 1 )
			{
				string [] tempArray = new string[ index + 1 ];

				int i = strArray.Length;
				// Copies the existing labels into the larger array from the end down. The slots
				// between the old length and index stay null and are written as empty labels.
				while ( --i >= 0 )
				{
					tempArray[ i ] = strArray[ i ];
				}

				strArray = tempArray;
			}

			// A null label is written as an empty string when the text is rebuilt below.
			strArray[ index ] = label;

			// rebuild
			System.Text.StringBuilder sb = new System.Text.StringBuilder();

			int len = strArray.Length;

			// rebuild the array into a string
			for ( int i = 0; i < len; i ++ )
			{
				label = strArray[ i ];
						
				sb.Append( label == null ? string.Empty : label );

				// A newline goes only between labels, never after the last one, so splitting in
				// GetLabels gives back exactly len entries. A label that itself contains '\n'
				// becomes several labels on the next read.
				if ( i + 1 != len )
					sb.Append( '\n' );
			}

			// save
			this.CustomLabelsText = sb.ToString();
		}


		#endregion // SetCustomLabelAt

		#region GetCustomLabelAt
		/// <summary>
		/// Convenience method for getting label at the specified index in the labels list as defined by the CustomLabelsText property.
		/// </summary>
		/// <param name="index">The index of the label that is to be returned.</param>
		/// <returns>The label at the specified index.</returns>
		/// <seealso cref="CustomLabelsText"/>
        /// <seealso cref="LabelFormatString"/>
		public string GetCustomLabelAt( int index )
		{
			// validate
			if ( index < 0 )
                return string.Empty;

			// get labels
			string [] strArray = this.GetLabels();

			// An index past the last label, or no labels at all, gives the empty string, so this
			// method never returns null.
			if ( strArray == null || index > strArray.Length - 1 )
                return string.Empty;

			string str = strArray[ index ];
			return str != null ? str : string.Empty;
		}
		#endregion // GetCustomLabelAt

		#region GetSubValue
	
		/// <summary>
		/// Unread or unset keys come back as the empty string. That is why every CSS class property
		/// reads as "" and never as null, and why the Length checks in SliderTickmarkCssClasses do
		/// not test for null.
		/// </summary>
		internal string GetSubValue( string id )
		{
			return this.GetValue( id, string.Empty );
		}
		#endregion // GetSubValue
	
		#region SetSubValue
		internal void SetSubValue( string id, string val )
		{
			this.SetValue( id, val );
		}
		#endregion // SetSubValue
	
		#endregion // Private/Internal Methods

		#region Overrides

		#region IsEmpty
		/// <summary>
		/// Gets whether all the properties of this tickmark object are at default value.
		/// </summary>
		[
		Browsable( false ),
		DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )
		]
		public override bool IsEmpty
		{
			get
			{
				// These are checked before IsDataPossible because the first and last values live
				// on the owning WebSlider, not in this object's own state. A value set there still
				// counts as data when this object cannot hold any.
				if ( this.ShouldSerializeFirstTickmarkValue() || 
					this.ShouldSerializeLastTickmarkValue() )
					return false;

				// FirstTickmarkValue and LastTickmarkValue have already been checked above, so
				// only this object's own settings remain to be tested.
				if ( ! this.IsDataPossible )
					return true;

				// Each property is compared with the same constant its DefaultValue attribute
				// uses. A new property must be added here as well, or it will not count toward
				// IsEmpty.
				return this.LabelFormatString.Length == 0 && 
						this.Location == DefaultLocation && 
						this.LabelLocation == DefaultLabelLocation &&
						this.NumberOfLabels == DefaultNumberOfLabels &&
						this.NumberOfMajorTickmarks == DefaultNumberOfMajorTickMarks &&
						this.NumberOfMinorTickmarks == DefaultNumberOfMinorTickMarks &&
						this.TickmarkClickAction == DefaultTickmarkClickAction &&
						this.TickmarkDoubleClickAction == DefaultTickmarkDoubleClickAction &&
						this.LabelClickAction == DefaultLabelClickAction &&
						this.LabelDoubleClickAction == DefaultLabelDoubleClickAction &&
						this.CustomLabelsText.Length == 0 &&
                        ! this.ShouldSerializeCssClasses();
            }
		}
		#endregion // IsEmpty

		#region ToString

		/// <summary>
		/// Returns the textual representation of this object. 
		/// </summary>
		/// <returns>Returns the textual representation of this object</returns>
		public override string ToString( )
		{
			if ( this.IsEmpty )
				return string.Empty;

			// Same fallback as in SliderTickmarkCssClasses.ToString: the literal is used when the
			// resource is missing or empty.
			string text = SR.GetString( "LD_HasData" );
			if ( text != null && text.Length != 0 )
				return text;

			return "(Has Data)";
		}
		#endregion // ToString

		#endregion // Overrides
	}
}
