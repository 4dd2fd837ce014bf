/*
 * Base for data-binding settings that copy data source fields onto web objects. Callers go through
 * the explicitly implemented IDataBinding members, which forward to protected virtual methods that
 * subclasses override. PreBind receives the property descriptors, which subclasses resolve into
 * the descriptors that BindValue later reads, so PreBind has to run before BindValue. Settings
 * live in the keyed value store inherited from ObjectBase, while the view schema is kept in
 * ViewState.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using Infragistics.Web.UI.Design;
using System.Web.UI;
using Infragistics.Web.UI.EmbeddedTypeConverters;
using System.Security.Permissions;
using System.Web;
using System.Web.UI.Design;
using System.Web.UI.WebControls;

namespace Infragistics.Web.UI.Framework.Data
{
    public class DataBinding : ObjectBase, IDataSourceViewSchemaAccessor, IDataBinding
    {
        #region Member Variables	

		/// <summary>
		/// Protected so subclasses can reach the same ViewState entry that backs the schema
		/// accessor at the end of this class.
		/// </summary>
		protected const string DATASOURCE_VIEW_SCHEMA = "W2";

		/// <summary>
		/// Keys into the inherited value store; subclasses add their own keys to the same store, so
		/// every key must stay unique across the class chain.
		/// </summary>
		private const string DEPTH			= "b1";
		private const string DATAMEMBER		= "b2";
		private const string KEYTAG			= "b3";

		/// <summary>
		/// Assigned only through IDataBinding.PreBind, so it is null until that call.
		/// </summary>
		private PropertyDescriptorCollection _descriptors;
		#endregion //Member Variables

		#region Constructor
		public DataBinding( )
		{
		}
		#endregion // Constructor

		#region Properties
		#region dataMember

		[DefaultValue("")]
		[LocalizedDescription("WebBinding_DataMember")]
		[LocalizedCategory("LC_DataCriteria")]
		public virtual string DataMember
		{
			get
			{
				return GetValue( DATAMEMBER, string.Empty );
			}
			set
			{
				SetValue( DATAMEMBER, value );
			}
		}
		#endregion //dataMember

		#region Depth
		[DefaultValue(-1)]
		[LocalizedDescription("WebBinding_Depth")]
		[LocalizedCategory("LC_DataCriteria")]
		public virtual int Depth
		{
			get
			{
				return GetValue( DEPTH, -1 );
			}
			set
			{
				SetValue( DEPTH, value );
			}
		}
		#endregion //Depth

		#region keyField

		[TypeConverter( "System.Web.UI.Design.DataSourceViewSchemaConverter, System.Design, Version=2.0.3600.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a" )]
		[LocalizedDescription( "WebBinding_KeyField" )]
		[DefaultValue( "" )]
		public virtual string KeyField
		{
			get
			{
				return GetValue(KEYTAG, string.Empty);
			}
            set
            {
                SetValue(KEYTAG, value);
            }
        }
		#endregion //keyField
		#endregion //Properties

		#region Protected Properties

		protected PropertyDescriptorCollection Descriptors
        {
            get
            {
                return _descriptors;
            }
        }

		#endregion // Protected Properties

		#region Protected Overridden Methods

		void IDataBinding.PreBind(PropertyDescriptorCollection descriptors)
		{
			// Stored before the virtual call so an overriding PreBind can already read
			// Descriptors.
			_descriptors = descriptors;
			this.PreBind( descriptors );
		}
		protected virtual void PreBind( PropertyDescriptorCollection descriptors )
		{
		}

		void IDataBinding.BindValue(IDataObject webObject, object value)
		{
			this.BindValue( webObject, value);
		}
		protected virtual void BindValue( IDataObject webObject, object value )
		{
		}

		bool IDataBinding.ShouldBindToNextLevel( IHierarchicalDataObject webObject, IHierarchyData hierarchyData )
		{
			return ShouldBindToNextLevel( webObject, hierarchyData ); 
		}

		/// <summary>
		/// Returning true lets hierarchical binding descend into every child level unless a
		/// subclass overrides this.
		/// </summary>
		protected virtual bool ShouldBindToNextLevel( IHierarchicalDataObject webObject, IHierarchyData hierarchyData )
		{
			return true;
		}
		#endregion //Protected Overridden Methods

		#region IDataSourceViewSchemaAccessor Members

		/// <summary>
		/// Serves the designer's DataSourceViewSchemaConverter named on KeyField, which reads this
		/// schema to offer field names.
		/// </summary>
		object IDataSourceViewSchemaAccessor.DataSourceViewSchema
		{
			get
			{
				return this.ViewState[DATASOURCE_VIEW_SCHEMA];
			}

			set
			{
				ViewState[DATASOURCE_VIEW_SCHEMA] = value;
			}
		}

		#endregion //IDataSourceViewSchemaAccessor Members
	}

}
