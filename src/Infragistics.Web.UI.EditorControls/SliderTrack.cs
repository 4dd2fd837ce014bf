using System.ComponentModel;
using System.Web.UI;
namespace Infragistics.Web.UI.EditorControls
{
    #region TrackCssClassNames class

	/// <summary>
    /// Represents the collection of Cascading Style Sheet (CSS) class settings for the track.
	/// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class SliderTrackCssClasses
    {
        #region Private Vars

        private SliderTrack _owner;

        #endregion Private Vars

        #region Constructor

        internal SliderTrackCssClasses( SliderTrack owner )
        {
            _owner = owner;
        }

        #endregion Constructor

        #region Properties

        #region Public Properties

        #region TrackCssClass

        /// <summary>
        /// Gets or sets the CSS class name for the track.
        /// </summary>
        /// <seealso cref="FillCssClass"/>
        /// <seealso cref="SliderTrack.CssClasses"/>
        [LocalizedDescription("LD_SliderTrackCssClasses_P_TrackCssClass")]
        [NotifyParentProperty(true)]
        [DefaultValue( "" )]
        public string TrackCssClass
        {
            get
            {
                // "CS0" and "CS1" share the SliderTrack value store with its single-letter keys
                // "A" to "D", so new keys on either side must stay distinct.
                return this.GetValue( "CS0" );
            }
            set
            {
                this.SetValue( "CS0", value );
            }
        }
        #endregion // TrackCssClass

        #region FillCssClass

        /// <summary>
        /// Gets or sets the CSS class name for the fill.
        /// </summary>
        /// <seealso cref="TrackCssClass"/>
        /// <seealso cref="SliderTrack.FillValueMode"/>
        /// <seealso cref="SliderTrack.CssClasses"/>
        [LocalizedDescription("LD_SliderTrackCssClasses_P_FillCssClass")]
        [NotifyParentProperty(true)]
        [DefaultValue( "" )]
        public string FillCssClass
        {
            get
            {
                return this.GetValue( "CS1" );
            }
            set
            {
                this.SetValue( "CS1", value );
            }
        }
        #endregion // FillCssClass

        #endregion // Public Properties

        #endregion Properties

        #region Methods
 
        internal string GetValue( string id )
        {
			if ( _owner != null )
				return _owner.GetSubValue( id );

			return string.Empty;
		}

		internal void SetValue( string id, string val )
        {
			if ( _owner != null )
				_owner.SetSubValue( id, val );
        }

		#region IsEmpty
		/// <summary>
		/// Gets whether all the CssClass settings are at default values.
		/// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool IsEmpty
		{
			get
			{
				// The owner is always set here, since the only shown construction passes the
				// owning SliderTrack from its CssClasses getter.
				if ( ! _owner.IsDataPossible )
					return true;

				return this.TrackCssClass.Length == 0 &&
					    this.FillCssClass.Length == 0;
			}
		}
		#endregion // IsEmpty

        #region ToString()

        public override string ToString()
        {
			// No literal fallback is used here, unlike the ToString methods of SliderTrack and
			// SliderTickmarks, so the resource text is returned as it is.
			return this.IsEmpty ? string.Empty : SR.GetString("LD_HasData");
        }

        #endregion // ToString()

		#region Reset
		/// <summary>
		/// Resets the properties back to default values.
		/// </summary>
		public void Reset()
		{
			if ( ! _owner.IsDataPossible )
				return;

			// Both keys are written even when they are already empty.
			this.SetValue( "CS0", string.Empty );
			this.SetValue( "CS1", string.Empty );
		}
		#endregion // Reset

        #endregion // Methods
    }

	#endregion // TrackCssClassNames class

	/// <summary>
	/// Configures the track of the slider.
	/// </summary>
	/// <remarks>
	/// <para class="body">
	/// The track in the slider is used to represent the range from the start of the slider
	/// to the current value or a position on the track closest to the user's click.
	/// </para>
	/// </remarks>
	/// <seealso cref="WebSliderControl.TrackInfo"/>
	public class SliderTrack : ObjectBase
	{
		#region Constants

		/// <summary>
		/// These defaults serve both the DefaultValue attributes and the comparisons in IsEmpty, so
		/// one change affects both.
		/// </summary>
		private const SliderTrackFillValueMode DefaultFillValueMode = SliderTrackFillValueMode.All;
		private const SliderTrackClickAction DefaultClickAction = SliderTrackClickAction.MoveToPoint;
		private const SliderTrackClickAction DefaultDoubleClickAction = SliderTrackClickAction.None;

		private const string FillValueModeID = "A";
		private const string ClickActionID = "B";
		private const string DoubleClickActionID = "C";
        private const string VisibleID = "D";

		#endregion // Constants

		#region Member Variables

		private SliderTrackCssClasses _cssClasses;

		#endregion // Member Variables

		#region Constructor

		/// <summary>
		/// Creates a new SliderTrack instance. Note, it will track view state of its object model i.e.
		/// of itself.
		/// </summary>
		internal SliderTrack( bool trackViewState )
			: base( trackViewState )
		{
		}
		#endregion //Constructor	

		#region Properties

		#region Public Properties

		#region FillValueMode

		/// <summary>
		/// Gets or sets a value that indicates what range of values on the track are filled.
		/// </summary>
		/// <seealso cref="SliderTrackFillValueMode"/>
		/// <seealso cref="SliderTrackCssClasses.FillCssClass"/>
		[DefaultValue( DefaultFillValueMode )]
		[LocalizedDescription("LD_SliderTrack_P_FillValueMode")]
		[NotifyParentProperty(true)]
		public SliderTrackFillValueMode FillValueMode
		{
			get
			{
				return (SliderTrackFillValueMode)this.GetValue( FillValueModeID, (int)DefaultFillValueMode );
			}
			set
			{
                this.SetValue( FillValueModeID, (int)value );
			}
		}
		#endregion // FillValueMode

		#region ClickAction
		/// <summary>
		/// Gets or sets the action to take when the track is clicked.
        /// </summary>
		[DefaultValue( DefaultClickAction )]
        [LocalizedDescription("LD_SliderTrack_P_ClickAction")]
		[NotifyParentProperty(true)]
		public SliderTrackClickAction ClickAction
		{
			get
			{
				return (SliderTrackClickAction)this.GetValue( ClickActionID, (int)DefaultClickAction );
			}
			set
			{
				this.SetValue( ClickActionID, (int)value );
			}
		}
        #endregion // ClickAction

        #region DoubleClickAction
		/// <summary>
		/// Gets or sets the action to take when the track is double clicked.
		/// </summary>
		[LocalizedDescription("LD_SliderTrack_P_DoubleClickAction")]
		[DefaultValue( DefaultDoubleClickAction )]
		[NotifyParentProperty( true )]
		public SliderTrackClickAction DoubleClickAction
		{
			get
			{
				return (SliderTrackClickAction)this.GetValue( DoubleClickActionID, (int)DefaultDoubleClickAction );
			}
			set
			{
				this.SetValue( DoubleClickActionID, (int)value );
			}
		}
		#endregion // DoubleClickAction

        #region Visible

        /// <summary>
		/// Gets or sets whether the track is visible.
		/// </summary>
		[LocalizedDescription("LD_SliderTrack_P_Visible")]
		[DefaultValue( true )]
		[NotifyParentProperty( true )]
		public bool Visible
		{
			get
			{
				// Defaults to true when unset, and IsEmpty counts only a hidden track as a
				// non-default setting.
				return this.GetValue( VisibleID, true );
			}
			set
			{
				this.SetValue( VisibleID, value );
			}
		}
		#endregion // Visible

		#region CssClasses

		/// <summary>
		/// Gets a collection of CssClass properties for this element.
		/// </summary>
		[LocalizedDescription("LD_SliderTrack_P_CssClasses")]
		[PersistenceMode( PersistenceMode.InnerProperty )]
		[NotifyParentProperty(true)]
		[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
		public SliderTrackCssClasses CssClasses
		{
			get
			{
				// Created on first read. Until then ShouldSerializeCssClasses is false, and so is
				// the check in IsEmpty.
				if ( null == _cssClasses )
					_cssClasses = new SliderTrackCssClasses( this );

				return _cssClasses;
			}
		}

		/// <summary>
		/// Used by Property browsers to determine if need to SerializeCssClasses.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeCssClasses()
		{
			return _cssClasses != null && !_cssClasses.IsEmpty;
		}

		/// <summary>
		/// Used by Property browsers to reset CssClasses back to default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetCssClasses()
		{
			if (this.ShouldSerializeCssClasses())
				this.CssClasses.Reset();
		}
		#endregion // CssClasses
		#endregion // Public Properties

		#endregion // Properties

		#region Private/Internal Methods

		#region GetSubValue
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
		/// Gets whether all the properties of this track object are at default value.
		/// </summary>
		[
		Browsable( false ),
		DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )
		]
		public override bool IsEmpty
		{
			get
		{
				// When this object cannot hold data it reports empty without reading any property.
				if ( ! this.IsDataPossible )
					return true;

				// Every public setting must appear here, or a changed value will not make the
				// track count as non-empty.
				return this.FillValueMode == DefaultFillValueMode && 
						this.ClickAction == DefaultClickAction && 
						this.DoubleClickAction == DefaultDoubleClickAction &&
						this.Visible &&
                        !this.ShouldSerializeCssClasses();
			}
		}
		#endregion // IsEmpty

		#region ToString

		/// <summary>
		/// Returns the textual representation of this object.
		/// </summary>
		/// <returns>Returns the textual representation of this object.</returns>
		public override string ToString( )
		{
			if ( this.IsEmpty )
				return string.Empty;

			string text = SR.GetString( "LD_HasData" );
			if ( text != null && text.Length != 0 )
				return text;

			return "(Has Data)";
		}
		#endregion // ToString

		#endregion // Overrides
	}
}
