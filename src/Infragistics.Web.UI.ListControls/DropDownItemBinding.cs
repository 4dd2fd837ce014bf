/*
 * Fills the Text and Value of each DropDownItem from two data source fields, on top of the Target,
 * ToolTip, Key and NavigateUrl handled by ListItemBinding. PreBind first falls back to the owning
 * WebDropDown's TextField and ValueField for any field left empty, then resolves both names into
 * property descriptors. BindValue lets the base class fill its properties, then converts the two
 * field values to strings. When one or both fields are missing it derives Text and Value from each
 * other or from the record itself.
 */
using System;
using System.ComponentModel;
using Infragistics.Web.UI.EmbeddedTypeConverters;
using Infragistics.Web.UI.Framework.Data;


namespace Infragistics.Web.UI.ListControls
{
    /// <summary>
    /// Represents a data-binding instance contained in the WebDropDown control.
    /// </summary>
    public class DropDownItemBinding : ListItemBinding
    {
        #region Constants

        private const string TEXT                        = "dd_b1";
        private const string VALUE                       = "dd_b2";

        #endregion // Constants

        #region Constructor
        public DropDownItemBinding( WebDropDown control )
        {
            // Read only by PreBind, and only while TextField or ValueField is empty.
            this._dropDown = control;
        }
        #endregion //Constructor

        #region Member Variables

        PropertyDescriptor _textDescriptor;
        PropertyDescriptor _valueDescriptor;
        WebDropDown _dropDown;

        #endregion // Member Variables

        #region Properties

        #region TextField
        /// <summary>
        /// The name of the field in the datasource in which the item texts are taken from. 
        /// </summary>
        [LocalizedDescription( "LD_P_TextField" )]
        [DefaultValue( "" )]
        [NotifyParentProperty( true )]
        [TypeConverter( "System.Web.UI.Design.DataSourceViewSchemaConverter, System.Design, Version=2.0.3600.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a" )]
        public string TextField
        {
            get
            {
                return GetValue( TEXT, string.Empty );
            }
            set
            {
                SetValue( TEXT, value );
            }
        }
        #endregion // TextField

        #region ValueField
        [LocalizedDescription( "LD_P_ValueField" )]
        [DefaultValue( "" )]
        [NotifyParentProperty( true )]
        [TypeConverter( "System.Web.UI.Design.DataSourceViewSchemaConverter, System.Design, Version=2.0.3600.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a" )]
        public string ValueField
        {
            get
            {
                return GetValue( VALUE, string.Empty );
            }
            set
            {
                SetValue( VALUE, value );
            }
        }
        #endregion // ValueField

        #endregion // Properties

        #region Base class overrides

        protected override void PreBind( PropertyDescriptorCollection descriptors )
        {
            base.PreBind( descriptors );

            if ( this.TextField.Equals( string.Empty ) )
            {
                // The control's field name is written into this binding's own property, so from
                // then on this binding keeps that name even if the control's TextField later
                // changes.
                this.TextField = _dropDown.TextField;
            }
            if ( this.ValueField.Equals( string.Empty ) )
            {
                this.ValueField = _dropDown.ValueField;
            }
            if ( !string.IsNullOrEmpty( this.TextField ) )
            {
                // Matches the field name without regard to case; a name matching no descriptor
                // leaves the descriptor null, so BindValue treats the field as unset.
                this._textDescriptor = descriptors.Find( TextField, true );
            }
            if ( !string.IsNullOrEmpty( this.ValueField ) )
            {
                this._valueDescriptor = descriptors.Find( ValueField, true );
            }
        }

        protected override void BindValue( IDataObject webObject, object value )
        {
            base.BindValue( webObject, value );
            // Throws InvalidCastException unless the bound object is a DropDownItem.
            DropDownItem item = (DropDownItem)webObject;
            if ( null != this._textDescriptor )
            {
                // Convert.ToString formats with the current culture and yields an empty string for
                // a null field value.
                item.Text = Convert.ToString( this._textDescriptor.GetValue( value ) );
            }
            if ( null != this._valueDescriptor )
            {
                item.Value = Convert.ToString( this._valueDescriptor.GetValue( value ) );
            }
            else
            {
                // Example: TextField "Name" and no value field; a record with Name = "Red" gets
                // Text "Red" and then Value "Red".
                if ( ( this._valueDescriptor == null ) && ( this._textDescriptor != null ) )
                {
                    item.Value = item.Text;
                }
                else
                {
                    // Reached only when neither field resolved: the record's own ToString becomes
                    // the Text, for example a plain string "Red" becomes Text "Red". The record
                    // must not be null on this path. If only the value field resolved, Text is
                    // left as it was.
                    if ( this._textDescriptor == null )
                    {
                        item.Text = value.ToString();
                    }
                }
            }

        }
        #endregion //Base class overrides
    }
}
