using System;
using System.Collections;

namespace Infragistics.Web.UI.Framework.Data
{
	/// <summary>
	/// A collection class for the <see cref="DataBinding"/> -based objects.
	/// </summary>
	public class DataBindingCollection: CollectionBase
	{
		#region Constructor(s)
		/// <summary>
		/// Constructor. Initializes a new instance of the <see cref="DataBindingCollection"/> class.
		/// </summary>
		public DataBindingCollection()
			: base()
		{
		}

		/// <summary>
		/// Constructor. Initializes a new instance of the <see cref="DataBindingCollection"/> class.
		/// </summary>
		/// <param name="capacity">The initial capacity of the collection.</param>
		public DataBindingCollection( int capacity ) 
			: base( capacity )
		{
		}
		
		#endregion //Constructor(s)

		#region Public Methods

		#region Add
		/// <summary>
		/// Adds a new <see cref="Framework.Data.DataBinding"/> -based object to the collection.
		/// </summary>
		/// <param name="binding">The <c>DataBinding</c> object to add.</param>
		public virtual void Add( DataBinding binding )
		{
			InnerList.Add( binding );
		}
		#endregion // Add

		#region Remove
		/// <summary>
		/// Removes the specified <see cref="Framework.Data.DataBinding"/> -based object from the collection.
		/// </summary>
		/// <param name="binding">The <c>DataBinding</c> object to remove.</param>
		public virtual void Remove( DataBinding binding )
		{
			InnerList.Remove( binding );
		}
		#endregion // Remove

		#region Index Access Property

		/// <summary>
		/// Gets or sets the <see cref="Infragistics.Web.UI.Framework.Data.DataBinding"/>-based object at the specified index.
		/// </summary>
		public DataBinding this[ int index ]
		{
			get { return (DataBinding)InnerList[ index ]; }
			set { InnerList[ index ] = value; }
		}

		#endregion // Index Access Property

		#region Key Access Property

		/// <summary>
		/// Gets or sets the <see cref="Infragistics.Web.UI.Framework.Data.DataBinding"/>-based object at the specified key.
		/// </summary>
		public DataBinding this[ string key ]
		{
			get
			{
				foreach ( DataBinding binding in InnerList )
				{
					if ( binding.KeyField == key )
						return binding;
				}
				return null;
			}
			set
			{
				for ( int i = 0; i < Count; i++ )
				{
					if ( this[ i ].KeyField == key )
					{
						this[ i ] = value;
					}
				}
			}
		}

		#endregion // Key Access Property


		#endregion // Public Methods
	}
}
