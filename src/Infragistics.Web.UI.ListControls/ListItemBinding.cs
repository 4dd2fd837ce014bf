/*
 * Copies data source fields onto the common ListItem properties Target, ToolTip, Key and
 * NavigateUrl. PreBind turns the configured field names into property descriptors, and BindValue
 * reads those descriptors off each record, skipping any field that did not resolve. NavigateUrl is
 * built from a comma-separated field list, either through a composite format string or, without
 * one, straight from a single string field. DataMember and Depth are hidden and fixed, so they do
 * not apply to list items.
 */
using System;
using System.Collections;
using System.ComponentModel;
using Infragistics.Web.UI.EmbeddedTypeConverters;
using Infragistics.Web.UI.Framework.Data;
using System.Globalization;

namespace Infragistics.Web.UI.ListControls
{
    public class ListItemBinding : DataBinding
    {
        #region Constants

        /// <summary>
        /// Keys into the value store shared with DataBinding and DropDownItemBinding on the same
        /// object, so they must not collide with the keys used there.
        /// </summary>
        private const string NAVIGATEURLFORMATSTRING     = "n1";
        private const string NAVIGATEURL                 = "n2";
        private const string TARGET                      = "n3";
        private const string KEYTAG                      = "n4";
        private const string FORMATSTRING                = "n5";
        private const string TOOLTIP                     = "N12";
        private const string ENABLED                     = "N13";
        private const string VISIBLE                     = "N14";
        private const string ACCESSKEY                   = "N15";

        #endregion // Constants
        #region Member Variables

        /// <summary>
        /// Resolved in PreBind; each stays null when its field name is empty or matches no
        /// descriptor, and BindValue then leaves that item property untouched.
        /// </summary>
        PropertyDescriptor _targetDescriptor;
        PropertyDescriptor _toolTipDescriptor;
        PropertyDescriptor _keyDescriptor;
        /// <summary>
        /// Holds only the descriptors that were found, in the order their names appear in
        /// NavigateUrlFields, so list positions equal format placeholder indexes.
        /// </summary>
        ArrayList _navigateUrlDescriptors;

        #endregion // Member Variables

        #region Properties

        #region DataMember override

        /// <summary>
        /// Returns or sets the data member to use for bindings. The data
        /// member refers to a single group of data within a composite data
        /// source like a DataSet.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]        
        public new string DataMember
        {
            // Always empty, and the setter discards its value. Because this hides rather than
            // overrides, code holding a DataBinding reference still reaches the base property and
            // its stored value.
            get
            {
                return string.Empty;
            }
            set
            {
                
            }
        }
        #endregion //DataMember override

        #region Depth override

        /// <summary>
        /// Not used.  Hidden from designer.
        /// </summary>
        [Browsable( false )]
        [EditorBrowsable( EditorBrowsableState.Never )]        
        public new int Depth
        {
            get
            {
                // Fixed at -1 with a no-op setter; as with DataMember, a DataBinding-typed
                // reference still sees the base Depth.
                return -1;
            }
            set
            {
            }
        }
        #endregion

        #region NavigateUrlFormatString
        /// <summary>
        /// Format string that specifies how the NavigateUrlFields fields are combined to create the Url. 
        /// </summary>
        [DefaultValue( "" )]
        [LocalizedDescription( "LD_P_NavigateUrlFormatString" )]
        [NotifyParentProperty( true )]
        public string NavigateUrlFormatString
        {
            get
            {
                // Composite format whose placeholders {0}, {1} and so on take the resolved
                // NavigateUrlFields values in order. Format items such as {0:d} work because the
                // raw field values are passed in.
                return GetValue( NAVIGATEURLFORMATSTRING, string.Empty );
            }
            set
            {
                SetValue( NAVIGATEURLFORMATSTRING, value );
            }
        }
        #endregion // NavigateUrlFormatString

        #region NavigateUrlFields

		// The editor uses the view schema fields. The user only needs to set 1 field
		// to the formatstring. In addition the schema for the existing value is used when
		// the field is entered (in addition to the schema of the current item) so this will
		// apply even when binding at design-time.
		//
        [LocalizedDescription( "LD_P_NavigateUrlField" )]
        [DefaultValue( "" )]
        [NotifyParentProperty( true )]
        [TypeConverter( "System.Web.UI.Design.DataSourceViewSchemaConverter, System.Design, Version=2.0.3600.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a" )]
        public string NavigateUrlFields
        {
            get
            {
                // Comma-separated field names. The names are split on commas without trimming, so
                // write them without spaces, for example "Id,Name".
                return GetValue( NAVIGATEURL, string.Empty );
            }
            set
            {
                SetValue( NAVIGATEURL, value );
            }
        }
        #endregion // NavigateUrlFields

        #region TargetField
        /// <summary>
        /// The name of the field in the datasource in which the link targets are taken from. 
        /// </summary>
        [LocalizedDescription( "LD_P_TargetField" )]
        [DefaultValue( "" )]
        [NotifyParentProperty( true )]
        [TypeConverter( "System.Web.UI.Design.DataSourceViewSchemaConverter, System.Design, Version=2.0.3600.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a" )]
        public string TargetField
        {
            get
            {
                return GetValue( TARGET, string.Empty );
            }
            set
            {
                SetValue( TARGET, value );
            }
        }
        #endregion // TargetField

        #region ToolTipField

        [LocalizedDescription( "LD_P_ToolTipField" )]
        [DefaultValue( "" )]
        [NotifyParentProperty( true )]
        [TypeConverter( "System.Web.UI.Design.DataSourceViewSchemaConverter, System.Design, Version=2.0.3600.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a" )]
        public string ToolTipField
        {
            get 
            {
                return GetValue( TOOLTIP, string.Empty );
            }
            set
            {
                SetValue( TOOLTIP, value );
            }
        }
        #endregion // ToolTipField

        #region KeyField
        /// <summary>
        /// The name of the field in the datasource in which the key values are taken from. 
        /// </summary>
        [LocalizedDescription( "LD_P_KeyField" )]
        [DefaultValue( "" )]
        [NotifyParentProperty( true )]
        [TypeConverter( "System.Web.UI.Design.DataSourceViewSchemaConverter, System.Design, Version=2.0.3600.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a" )]
        public string KeyField
        {
            get
            {
                // Stored under its own key, separate from the key behind DataBinding.KeyField,
                // which code holding a DataBinding reference would read instead.
                return GetValue( KEYTAG, string.Empty );
            }
            set
            {
                SetValue( KEYTAG, value );
            }
        }
        #endregion // KeyField

        #endregion // Properties

        #region Base class overrides

        /// <summary>
        /// DataBinding.PreBind does nothing, and the descriptors are already cached by the
        /// interface method, so no base call is needed here.
        /// </summary>
        protected override void PreBind( PropertyDescriptorCollection descriptors )
        {
            if ( !string.IsNullOrEmpty( TargetField ) )
            {
                this._targetDescriptor = descriptors.Find( TargetField, true );
            }
            if ( !string.IsNullOrEmpty( ToolTipField ) )
            {
                this._toolTipDescriptor = descriptors.Find( ToolTipField, true );
            }
            if ( !string.IsNullOrEmpty( KeyField ) )
            {
                this._keyDescriptor = descriptors.Find( KeyField, true );
            }
            /* Create an ArrayList to hold PropertyDescriptors */
            /* that will be found in the NavigateUrlFields     */
            string[] navigateUrlFields = NavigateUrlFields.Split( new char[] { ',' } );
            if ( navigateUrlFields.Length > 0)
            {
                // The URL descriptor list is rebuilt on each PreBind, so descriptors from an
                // earlier call are not carried over.
                this._navigateUrlDescriptors = new ArrayList( 2 );
                foreach ( string dataField in navigateUrlFields )
                {
                    PropertyDescriptor thisDescriptor = descriptors.Find( dataField, true );
                    // Names with no match are dropped, which shifts later placeholders: with
                    // "Id,Bad,Name" the Name value ends up as {1}, not {2}.
                    if ( null != thisDescriptor )
                    {
                        this._navigateUrlDescriptors.Add( thisDescriptor );
                    }
                }
            }
        }

        protected override void BindValue( IDataObject webObject, object value )
        {
            // Throws InvalidCastException unless the bound object is a ListItem;
            // DataBinding.BindValue is empty, so not calling it loses nothing.
            ListItem listItem = (ListItem)webObject;
            if ( null != this._targetDescriptor )
            {
                // FieldValueToString turns null and DBNull into null instead of the empty string
                // Convert.ToString would give.
                listItem.Target = FieldValueToString( this._targetDescriptor.GetValue( value ) );
            }
            if ( null != this._toolTipDescriptor )
            {
                listItem.ToolTip = FieldValueToString( this._toolTipDescriptor.GetValue( value ) );
            }
            if ( null != this._keyDescriptor )
            {
                listItem.Key = FieldValueToString( this._keyDescriptor.GetValue( value ) );
            }
            if ( null != this._navigateUrlDescriptors )
            {
                ArrayList arrParamValues = new ArrayList( 2 );
                foreach ( object valueItem in this._navigateUrlDescriptors )
                {
                    // Values are added raw, nulls included, so string.Format applies formatting
                    // and null becomes empty text.
                    arrParamValues.Add( ( (PropertyDescriptor)valueItem ).GetValue( value ) );
                }
                // Example: fields "Id,Name" and format "item/{0}/{1}" with Id = 7 and Name = "Red"
                // give "item/7/Red". A placeholder index beyond the number of resolved fields
                // makes string.Format throw FormatException. Without a format string, NavigateUrl
                // is set only when exactly one field resolved and its value is a string; an int
                // field leaves it unchanged.
                if ( ! string.IsNullOrEmpty(  this.NavigateUrlFormatString ) )
                {
                    listItem.NavigateUrl = string.Format( System.Globalization.CultureInfo.CurrentCulture, this.NavigateUrlFormatString, arrParamValues.ToArray() );
                }
                else
                    if ( ( 1 == arrParamValues.Count ) && ( arrParamValues[0] is string ) )
                        listItem.NavigateUrl = (String)arrParamValues[0];
            }
        }
        public override string ToString()
        {
            // Returns an empty string for every instance instead of the type name object.ToString
            // would give.
            return string.Empty;
        }

        private static string FieldValueToString( object fieldValue )
        {
            // Example: 3.5 under a culture using a decimal comma becomes "3,5", since conversion
            // follows CurrentCulture.
            if ( null == fieldValue || fieldValue is DBNull )
                return null;
            return Convert.ToString( fieldValue, CultureInfo.CurrentCulture );
        }

        #endregion //Base class overrides
    }
}
