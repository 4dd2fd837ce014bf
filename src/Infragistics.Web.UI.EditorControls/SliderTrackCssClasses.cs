#region Using directives

using System.ComponentModel;

#endregion

namespace Infragistics.Web.UI.EditorControls
{
	/// <summary>
	/// Describes a set of css classes applied to the track of a slider.
	/// </summary>
	public class SliderTrackCssClasses
	{
		/// <summary>
		/// Reset and IsEmpty rebuild these keys as "CS" + index for index 0 to NumberOfProps - 1.
		/// Every key must follow that pattern with no gaps, because a key named otherwise would be
		/// neither cleared nor checked.
		/// </summary>
		private const string CssClassID						= "CS0";
		private const string ValueFillCssClassID			= "CS1";
		private const string SecondaryValueFillCssClassID	= "CS2";
		private const string MarginCssClassID				= "CS3";
		private const string HoverCssClassID				= "CS4";
		private const string FocusCssClassID				= "CS5";
		private const string DisabledCssClassID				= "CS6";
		private const string LeftOrTopEdgeCssClassID		= "CS7";
		private const string RightOrBottomEdgeCssClassID	= "CS8";
		private const string ValueEdgeCssClassID			= "CS9";
		/// <summary>
		/// Covers CS0 through CS9, so raise it together with any new key.
		/// </summary>
		private const int NumberOfProps = 10;

		/// <summary>
		/// All values live in the owner. This object only forwards reads and writes to it and holds
		/// no state of its own.
		/// </summary>
		private SliderTrack _owner;

		internal SliderTrackCssClasses( SliderTrack owner )
		{
			_owner = owner;
		}

		#region Properties

		/// <summary>
		/// Gets and sets the css class of the track.
		/// </summary>
		[LocalizedDescription("LD_SliderTrackCssClasses_P_CssClass")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		public string CssClass
		{
			get { return this.GetValue( CssClassID ); }
			set { this.SetValue( CssClassID, value ); }
		}

		/// <summary>
		/// Gets and sets the css class of the value fill.
		/// </summary>
		[LocalizedDescription("LD_SliderTrackCssClasses_P_ValueFillCssClass")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		public string ValueFillCssClass
		{
			get { return this.GetValue( ValueFillCssClassID ); }
			set { this.SetValue( ValueFillCssClassID, value ); }
		}

		/// <summary>
		/// Gets and sets the css class of the secondary value fill.
		/// </summary>
		[LocalizedDescription("LD_SliderTrackCssClasses_P_SecondaryValueFillCssClass")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		public string SecondaryValueFillCssClass
		{
			get { return this.GetValue( SecondaryValueFillCssClassID ); }
			set { this.SetValue( SecondaryValueFillCssClassID, value ); }
		}

		/// <summary>
		/// Gets and sets the css class of the margin.
		/// </summary>
		[LocalizedDescription("LD_SliderTrackCssClasses_P_MarginCssClass")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		public string MarginCssClass
		{
			get { return this.GetValue( MarginCssClassID ); }
			set { this.SetValue( MarginCssClassID, value ); }
		}

		/// <summary>
		/// Gets and sets the css class of the hover state.
		/// </summary>
		[LocalizedDescription("LD_SliderTrackCssClasses_P_HoverCssClass")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		public string HoverCssClass
		{
			get { return this.GetValue( HoverCssClassID ); }
			set { this.SetValue( HoverCssClassID, value ); }
		}

		/// <summary>
		/// Gets and sets the css class of the focus state.
		/// </summary>
		[LocalizedDescription("LD_SliderTrackCssClasses_P_FocusCssClass")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		public string FocusCssClass
		{
			get { return this.GetValue( FocusCssClassID ); }
			set { this.SetValue( FocusCssClassID, value ); }
		}

		/// <summary>
		/// Gets and sets the css class of the disabled state.
		/// </summary>
		[LocalizedDescription("LD_SliderTrackCssClasses_P_DisabledCssClass")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		public string DisabledCssClass
		{
			get { return this.GetValue( DisabledCssClassID ); }
			set { this.SetValue( DisabledCssClassID, value ); }
		}

		/// <summary>
		/// Gets and sets the css class of the left or top edge.
		/// </summary>
		[LocalizedDescription("LD_SliderTrackCssClasses_P_LeftOrTopEdgeCssClass")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		public string LeftOrTopEdgeCssClass
		{
			get { return this.GetValue( LeftOrTopEdgeCssClassID ); }
			set { this.SetValue( LeftOrTopEdgeCssClassID, value ); }
		}

		/// <summary>
		/// Gets and sets the css class of the value edge.
		/// </summary>
		[LocalizedDescription("LD_SliderTrackCssClasses_P_ValueEdgeCssClass")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		public string ValueEdgeCssClass
		{
			get { return this.GetValue( ValueEdgeCssClassID ); }
			set { this.SetValue( ValueEdgeCssClassID, value ); }
		}

		/// <summary>
		/// Gets and sets the css class of the right or bottom edge.
		/// </summary>
		[LocalizedDescription("LD_SliderTrackCssClasses_P_RightOrBottomEdgeCssClass")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		public string RightOrBottomEdgeCssClass
		{
			get { return this.GetValue( RightOrBottomEdgeCssClassID ); }
			set { this.SetValue( RightOrBottomEdgeCssClassID, value ); }
		}

		#endregion // Properties

		/// <summary>
		/// Without an owner every class reads as an empty string.
		/// </summary>
		internal string GetValue( string id )
		{
			if ( _owner != null )
				return _owner.GetSubValue( id );

			return string.Empty;
		}

		/// <summary>
		/// Without an owner an assignment is dropped silently.
		/// </summary>
		internal void SetValue( string id, string val )
		{
			if ( _owner != null )
				_owner.SetSubValue( id, val );
		}

		/// <summary>
		/// Clears all css classes.
		/// </summary>
		public void Reset()
		{
			// Without an owner, or when the owner cannot hold data, nothing is stored, so there is
			// nothing to clear.
			if ( _owner == null || !_owner.IsDataPossible )
				return;

			for ( int index = 0; index < NumberOfProps; index++ )
			{
				// Only keys that hold a value are written, so keys that are already empty are left
				// untouched.
				if ( this.GetValue( "CS" + index ).Length > 0 )
					this.SetValue( "CS" + index, string.Empty );
			}
		}

		/// <summary>
		/// Returns True if no css class is specified within this object.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		internal bool IsEmpty
		{
			get
			{
				// Without an owner, or when the owner cannot hold data, the classes count as
				// empty.
				if ( _owner == null || !_owner.IsDataPossible )
					return true;

				for ( int index = 0; index < NumberOfProps; index++ )
				{
					// A single non-empty class is enough to make the whole object non-empty.
					if ( this.GetValue( "CS" + index ).Length > 0 )
						return false;
				}

				return true;
			}
		}

		/// <summary>
		/// Returns a string describing the current attributes that are a part of this object
		/// </summary>
		public override string ToString()
		{
			if ( this.IsEmpty )
				return string.Empty;

			// If the resource lookup yields null or an empty string, a fixed English text is
			// returned instead.
			string hasData = SR.GetString("LD_HasData");
			if ( hasData != null && hasData.Length != 0 )
				return hasData;

			return "(Has Data)";
		}
	}
}
