using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Web.UI;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.Framework.Data;

namespace Infragistics.Web.UI.NavigationControls
{
	/// <summary>
	/// Specifies the data source and the data fields used to data bind a menu item.
	/// </summary>
	public class DataMenuItemBinding : NavItemBinding
	{ 
		#region Member Variables
			#region Private
		/// <summary>
		/// State key for ImageUrlField. It must not collide with other keys stored on this binding.
		/// </summary>
		private const string ImageUrlFieldID = "item1";
		/// <summary>
		/// Filled by PreBind and read by BindValue. It stays null when ImageUrlField is empty or no
		/// field matches.
		/// </summary>
		private PropertyDescriptor _imageUrlDescriptor;
			#endregion //Private
		#endregion //Member Variables

		#region Constructor

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="control">The control that owns the binding.</param>
		public DataMenuItemBinding( HierarchicalDataBoundControlMain control )
			: base( control )
		{ }

		/// <summary>
		/// Constructor
		/// </summary>
		public DataMenuItemBinding( )
		{ }
		#endregion //Constructor

		#region Public Properties

			#region ImageUrlField
		/// <summary>
		/// Return or set the implage url data member.
		/// </summary>
		[TypeConverter( "System.Web.UI.Design.DataSourceViewSchemaConverter, "
		+ "System.Design, Version=2.0.3600.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a" )]
		[DefaultValue( "" ) ]
		[LocalizedDescription( "LD_MIB_P_ImageUrlField" )]
		public string ImageUrlField
		{
			get
			{
				// An empty string means no image URL is bound.
				return this.GetValue( ImageUrlFieldID, string.Empty );
			}
			set
			{
				this.SetValue( ImageUrlFieldID, value );
			}
		}
			#endregion //ImageUrlField

		#endregion //Public Properties

		#region Base Class Overrides

			#region Bind No Next Level

		/// <summary>
		/// Determines whether a next level should be bound from a next level of the hierarchy.
		/// </summary>
		/// <param name="webObject">The <see cref="IHierarchicalDataObject"/> to be bound.</param>
		/// <param name="hierarchyData">The <see cref="IHierarchyData"/> that is being bound to the <see cref="IHierarchicalDataObject"/>.</param>
		/// <returns>true if a next level should be bound from a the hierarchy; otherwise false.</returns>
		protected override bool ShouldBindToNextLevel( IHierarchicalDataObject webObject, IHierarchyData hierarchyData )
		{
			
			// Always true, so every level of the hierarchy is bound regardless of the item or
			// data.
			return true;
		}
			#endregion //Bind No Next Level
			
			#region PreBind

		/// <summary>
		/// Method provided so that derived classes can retrieve the property descriptors required to bind additional properties
		/// </summary>
		/// <param name="descriptors">The property descriptors</param>
		protected override void PreBind( PropertyDescriptorCollection descriptors )
		{
			// call the base implementation 
			base.PreBind( descriptors );

			// initialize the descriptors
			if ( !string.IsNullOrEmpty(this.ImageUrlField))
				this._imageUrlDescriptor = descriptors.Find( this.ImageUrlField, true );
		}					
			#endregion //PreBind

			#region BindValue

		/// <summary>
		/// Binds the value from the specified property descriptors to the given object
		/// </summary>
		/// <param name="webObject">The menu item to bind.</param>
		/// <param name="value">The data item that supplies the values.</param>
		protected override void BindValue( IDataObject webObject, object value )
		{
			// get our webObject
			DataMenuItem item = ( DataMenuItem )webObject;
						
			// if we have a descriptor, get it's value
			if ( this._imageUrlDescriptor != null )
				item.ImageUrl			= Convert.ToString( this._imageUrlDescriptor.GetValue( value ) );
		
			// call the base implementation
			base.BindValue( webObject, value );
		}						

			#endregion //BindValue
				
		#endregion //Base Class Overrides

    }
}
