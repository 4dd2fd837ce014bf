#region Using Directives

using System;
using System.Text;
using System.ComponentModel;
using System.Web;
using System.Web.UI;
using Infragistics.Web.UI.Framework;
using System.Web.UI.WebControls;
#endregion //Using Directives

namespace Infragistics.Web.UI.NavigationControls
{
	/// <summary>
	/// Represents an object that can contain settings which
	/// are used to display a group of levels in the <see cref="WebDataMenu"/> control.
	/// </summary>
	[TypeConverter( typeof( ExpandableObjectConverter ) )]
	[PersistenceMode( PersistenceMode.InnerProperty )]
    public partial class DataMenuGroupSettings : ObjectBase
	{
		#region constructor
		/// <summary>
		/// Initialized a new instance of the <see cref="DataMenuGroupSettings"/> class.
		/// </summary>
		/// <param name="fullAddress">The full address of the node.</param>
		public DataMenuGroupSettings( string fullAddress ) { OwnerItemFullAddress = fullAddress; }

		/// <summary>
		/// Initialized a new instance of the <see cref="DataMenuGroupSettings"/> class.
		/// </summary>
		public DataMenuGroupSettings( ) 
            : this( "")
		{
		}
		#endregion //constructor
	
		#region properties
        /// <summary>
        /// Kept out of the designer and persisted markup; the owning item supplies it through the
        /// constructor or Clone.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), NotifyParentProperty(true)]
        internal string OwnerItemFullAddress
        {
            get
            {
                // Defaults to an empty string, which is also what the parameterless constructor
                // passes in.
                return GetValue(PropertyIds.OwnerItemFullAddress, String.Empty);
            }
            set
            {
                SetValue(PropertyIds.OwnerItemFullAddress, value);
            }
        }
        /// <summary>
        /// Gets the full address of the item that owns this group.
        /// </summary>
        protected internal override string FullAddress
        {
            get
            {
                // Settings are addressed by their owning item's path, so they share that item's
                // address.
                return OwnerItemFullAddress;
            }
        }

		#region EnableAnimation

		/// <summary>
		/// Gets/sets a value indicating if the transition animations are run this level is displayed.
		/// </summary>
		/// <seealso cref="AnimationDuration"/>
		/// <seealso cref="AnimationEquationType"/>
		/// <seealso cref="AnimationType"/>
		[LocalizedDescription("LD_DM_GS_EnableAnimation")]
        [NotifyParentProperty(true)]
        [DefaultValue(typeof(bool), "true")]
		public bool EnableAnimation
		{
			get 
			{
				return GetValue( PropertyIds.EnableAnimation , true );
			}
			set
			{
				SetValue( PropertyIds.EnableAnimation , value );
			}
		}
		#endregion // EnableAnimation

		#region AnimationType
		/// <summary>
		/// Gets/sets a value indicating the type of animation used to display this level of items.
		/// </summary>
		/// <seealso cref="EnableAnimation"/>
		/// <seealso cref="AnimationDuration"/>
		/// <seealso cref="AnimationEquationType"/>
		[LocalizedDescription("LD_DM_GS_AnimationType")]
        [NotifyParentProperty(true)] 
        [DefaultValue(AnimationType.OpacityAnimation)]
		public AnimationType AnimationType
		{
			get 
			{
				// The default is passed as an int and the result cast back to the enum. Keep it in
				// step with the DefaultValue attribute and with IsEmpty.
				return ( AnimationType ) GetValue( PropertyIds.AnimationType , ( int )AnimationType.OpacityAnimation );
			}
			set
			{
				SetValue( PropertyIds.AnimationType , value );
			}
		}
		#endregion // AnimationType
		
		#region AnimationDuration
		/// <summary>
		/// Gets/sets a value indicating the duration (in seconds) of the animation used to display this level of items.
		/// </summary>
		/// <seealso cref="EnableAnimation"/>
		/// <seealso cref="AnimationType"/>
		/// <seealso cref="AnimationEquationType"/>
		[LocalizedDescription("LD_DM_GS_AnimationDuration")]
        [NotifyParentProperty(true)]
        [DefaultValue(typeof(int), "500")]
		public int AnimationDuration
		{
			get 
			{
				// This 500 must match the DefaultValue attribute, the IsEmpty check and nothing
				// else, or a default instance would not count as empty.
				return GetValue( PropertyIds.AnimationDuration , 500 );
			}
			set
			{
				SetValue( PropertyIds.AnimationDuration , value );
			}
		}
		#endregion // AnimationDuration

		#region AnimationEquationType
		/// <summary>
		/// Gets/sets a value indicating the type of easing function used in creating the animation for this level. 
		/// </summary>
		/// <seealso cref="EnableAnimation"/>
		/// <seealso cref="AnimationDuration"/>
		/// <seealso cref="AnimationType"/>
		[LocalizedDescription("LD_DM_GS_AnimationEquationType")]
        [NotifyParentProperty(true)]
        [DefaultValue(AnimationEquationType.EaseInOut)]
		public AnimationEquationType AnimationEquationType
		{
			get 
			{
				return ( AnimationEquationType ) GetValue( PropertyIds.AnimationEquationType, 
					( int ) AnimationEquationType.EaseInOut );
			}
			set
			{
				SetValue( PropertyIds.AnimationEquationType , value );
			}
		}
		#endregion // AnimationEquationType

		#region OffsetX

		/// <summary>
		/// Gets/sets a value that specifies the horizontal distance between this level and its parent item.
		/// </summary>
		/// <seealso cref="OffsetY"/>
		[DefaultValue( 0 )]
		[LocalizedDescription("LD_DM_GS_OffsetX")]
		[LocalizedCategory("LC_Appearance")]
        [NotifyParentProperty(true)]
		public int OffsetX
		{
			get
			{
				return GetValue(	PropertyIds.OffsetX , 0 );
			}
			set
			{
                SetValue( PropertyIds.OffsetX, value );
			}
		}

		#endregion // OffsetX

		#region OffsetY

		/// <summary>
		/// Gets/sets a value that specifies the vertical distance between this level and its parent item.
		/// </summary>
		/// <seealso cref="OffsetX"/>
		[DefaultValue(0)]
		[LocalizedDescription("LD_DM_GS_OffsetY")]
		[LocalizedCategory("LC_Appearance")]
        [NotifyParentProperty(true)]
		public int OffsetY
		{
			get
			{
				return GetValue(PropertyIds.OffsetY , 0 );
			}
			set
			{
				SetValue( PropertyIds.OffsetY, value );
			}
		}

		#endregion // OffsetY

		#region Width

		/// <summary>
		/// Gets/sets a value that specifies the width that can be used by this level.
		/// </summary>
		[LocalizedDescription("LD_DM_GS_Width")]
		[LocalizedCategory("LC_Appearance")]
        [NotifyParentProperty(true)]
		[DefaultValue(typeof(System.Web.UI.WebControls.Unit), "" )]
		public Unit Width
		{
			get
			{
				return GetValue( PropertyIds.Width , Unit.Empty );
			}
			set
			{
				SetValue( PropertyIds.Width , value );
			}
		}

		#endregion // Width

		#region Height

		/// <summary>
		/// Gets/sets a value that specifies the height that can be used by this level.
		/// </summary>
		[LocalizedDescription("LD_DM_GS_Height")]
		[LocalizedCategory("LC_Appearance")]
        [NotifyParentProperty(true)]
		[DefaultValue(typeof(System.Web.UI.WebControls.Unit), "" )]
		public Unit Height
		{
			get
			{
				return GetValue( PropertyIds.Height, Unit.Empty );
			}
			set
			{
				SetValue( PropertyIds.Height , value );
			}
		}

		#endregion // Height

		#region Orientation

		/// <summary>
		/// Gets/sets a value that specifies the location of this level in relation to its parent item. 
		/// </summary>
		[LocalizedDescription("LD_DM_GS_Orientation")]
		[DefaultValue(typeof(Orientation), "Vertical"  )]
		[LocalizedCategory("LC_Appearance")]
        [NotifyParentProperty(true)]
		public Orientation Orientation
		{
			get
			{
				// The default is boxed to object and the result cast back. It must equal the
				// DefaultValue attribute and the value tested in IsEmpty.
				return ( Orientation ) GetValue( PropertyIds.Orientation , ( object )Orientation.Vertical );
			}
			set
			{
                SetValue( PropertyIds.Orientation, value );
			}
		}
		#endregion // Orientation

		#region ExpandDirection

		/// <summary>
		/// Gets/sets a value that specifies the horizontal location of this level in relation to the root level.		
		/// </summary>
		[LocalizedDescription("LD_DM_GS_ExpandDirection")]
		[DefaultValue(typeof(ExpandDirection), "Auto")]
		[LocalizedCategory("LC_Appearance")]
        [NotifyParentProperty(true)]
		public ExpandDirection ExpandDirection
		{
			get
			{
				return (ExpandDirection) GetValue( PropertyIds.ExpandDirection, ( object )ExpandDirection.Auto );
			}
			set
			{
				SetValue( PropertyIds.ExpandDirection , value );
			}
		}
		#endregion // ExpandDirection
		#endregion //properties

		/// <summary>
		/// The number of items to add to the state array
		/// </summary>
		protected override int PropCount
		{
			// Sizes the state array, so it must cover every id in
			// DataMenuGroupSettings.PropertyIds.
			get { return DataMenuGroupSettings.PropertyIds.PropertyCount; }
		}

		/// <summary>
		/// Overridden. Returns an empty string when all properties are in the default state; otherwise a text indicating that data is set.
		/// </summary>
		public override string ToString()
		{
			// An empty result lets the property grid show nothing for untouched settings.
			if (this.IsEmpty)
				return string.Empty;
			return SR.GetString("LD_HasData");
		}

		/// <summary>
		/// Gets a value indicating whether all properties are in the defaut state
		/// </summary>
		[Browsable(false)]
        public bool IsEmpty
		{
			get
			{
				// Every public setting must appear here with the same default its getter uses. A
				// setting left out makes a changed instance still report empty.
				// OwnerItemFullAddress is not compared, so the address alone never makes an
				// instance non-empty.
				return ( this.AnimationDuration == 500 &&
					this.AnimationEquationType == AnimationEquationType.EaseInOut &&
					this.AnimationType == AnimationType.OpacityAnimation &&
					this.EnableAnimation &&
					this.ExpandDirection == ExpandDirection.Auto &&
					this.Height == Unit.Empty &&
					this.Width == Unit.Empty &&
					this.OffsetX == 0 &&
					this.OffsetY == 0 &&
					this.Orientation == Orientation.Vertical);
			}
		}

        /// <summary>
        /// Returns a clone of this <see cref="DataMenuGroupSettings"/>.
        /// </summary>
        /// <param name="FullAddress">A string representing the full address (index path) that will be assigned as the value of the <see cref="OwnerItemFullAddress"/> property of the clone</param>
        public DataMenuGroupSettings Clone(string FullAddress)
        {
            // The clone takes the address passed in, not this instance's. Any new setting has to
            // be copied here as well, or clones fall back to its default.
            DataMenuGroupSettings newSettings = new DataMenuGroupSettings(FullAddress);
            newSettings.AnimationDuration = this.AnimationDuration;
            newSettings.AnimationEquationType = this.AnimationEquationType;
            newSettings.AnimationType = this.AnimationType;
            newSettings.EnableAnimation = this.EnableAnimation;
            newSettings.ExpandDirection = this.ExpandDirection;
            newSettings.Height = this.Height;
            newSettings.OffsetX = this.OffsetX;
            newSettings.OffsetY = this.OffsetY;
            newSettings.Orientation = this.Orientation;
            newSettings.Width = this.Width; 
            
            return newSettings;
        }
			
	}
}
