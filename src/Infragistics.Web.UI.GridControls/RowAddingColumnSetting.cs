/*
 * Holds a per-column default value for newly added grid rows and writes it to the client. The
 * value is kept both as an object and as a string, and setting either one updates the other.
 * Setting the object stores its ToString, and setting the string converts it to the column field's
 * type through ConvertStringToObject. SaveClientProperties runs that conversion from the string
 * again before it serializes the value. It then writes either a check-box state or display text,
 * depending on the column's field type.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Infragistics.Web.UI;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.Framework.Data;

namespace Infragistics.Web.UI.GridControls
{
    [SuppressMessage("Microsoft.Security", "CA2136:TransparencyAnnotations", Justification = "Infragistics code does not use SecuritySafeCritical attributes at this time.")]
    [SuppressMessage("Microsoft.Security", "CA2102:CatchNonClsCompliantExceptionsInGeneralHandlers")]
    [SuppressMessage("Microsoft.Security", "CA2103:ReviewImperativeSecurity")]
    [SuppressMessage("Microsoft.Security", "CA2123:OverrideLinkDemandsShouldBeIdenticalToBase")]
    [SuppressMessage("Microsoft.Security", "CA2122:DoNotIndirectlyExposeMethodsWithLinkDemands")]
    [SuppressMessage("Microsoft.Security", "CA2140:TransparentMethodsShouldNotReferenceCriticalCode", Justification="During the addition of .NET 4 and SL5 support existing demands have been left as they are however new code paths need not have the attributes explicitly specified.")]
    [SuppressMessage("Microsoft.Security", "CA2141:TransparentMethodsShouldNotDemand", Justification = "During the addition of .NET 4 and SL5 support existing demands have been left as they are however new code paths need not have the attributes explicitly specified.")]
    [System.Security.Permissions.PermissionSet( System.Security.Permissions.SecurityAction.Demand, Name = "FullTrust" )]
    public class RowAddingColumnSetting : ColumnEditSetting
    {
        /// <summary>
        /// Storage keys for the typed default value and its string form. Both setters write through
        /// these keys so the two forms stay paired.
        /// </summary>
        private const string DefaultValueId = "RA0";
        private const string DefaultValueAsStringId = "RA1";

        public RowAddingColumnSetting( WebDataGrid grid )
            : base( grid )
        {
        }
        public RowAddingColumnSetting( )
            : base( )
        {
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DefaultValue((string)null)]
        [LocalizedDescription("LD_P_DefaultValueID")]
        public object DefaultValue
        {
            get
            {
                // A null default means an unset DefaultValue reads as null.
                object defaultValue = null;
                return GetValue(DefaultValueId, defaultValue);
            }
            // Because ToString is stored next to the object, a later save reconverts from that
            // string. The value that reaches the client is therefore the string parsed into the
            // column's field type, not necessarily the object assigned here.
            set
            {
                this.SetValue(DefaultValueId, value);
                this.SetValue(DefaultValueAsStringId, value == null ? null : value.ToString());
            }
        }

        [System.ComponentModel.DefaultValue((string)null)]
        [LocalizedDescription("LD_P_DefaultValueID")]
        public string DefaultValueAsString
        {
            get { return this.GetValue(DefaultValueAsStringId, (string)null); }
            // Setting the string also replaces DefaultValue with its conversion, so a string that
            // cannot be converted throws here rather than later. This happens only when a grid is
            // present and not in design mode.
            set
            {
                this.SetValue(DefaultValueAsStringId, value);
                ConvertStringToObject(value);
            }
        }

        /// <summary>
        /// Turns a default-value string into an object of the type of the field whose key matches
        /// ColumnKey, and stores it as DefaultValue.
        /// </summary>
        internal void ConvertStringToObject(string value)
        {
            // In design mode, or without a grid, nothing is converted and DefaultValue keeps
            // whatever was stored before.
            if (Grid != null && !this.Grid.RunBot.DesignMode)
            {
                // If ColumnKey matches no field the target type is unknown, so conversion is
                // skipped.
                var fieldItem = Grid.Fields.FromKey(this.ColumnKey);
                if (fieldItem != null)
                {
                    // Both kinds of conversion failure come out as one InvalidCastException. Its
                    // localized message carries the string, the column key and the target type.
                    try
                    {
                        if (value == null)
                        {
                            this.SetValue(DefaultValueId, null);
                        }
                        else if (value == string.Empty)
                        {
                            // An empty string stays an empty string only for string columns. For
                            // any other type, such as an int column, empty means no default and
                            // null is stored.
                            if (fieldItem.Type == typeof(String))
                            {
                                this.SetValue(DefaultValueId, "");
                            }
                            else
                            {
                                this.SetValue(DefaultValueId, null);
                            }
                        }
                        else
                        {
                            this.SetValue(DefaultValueId, DataBot.ChangeType(value, fieldItem.Type));
                        }
                    }
                    catch (FormatException) // special message for this property
                    {
                        throw new InvalidCastException(
                            string.Format(SR.GetString("WDG_RowAddingDefaultValue"), DefaultValueAsString, ColumnKey, fieldItem.Type));
                    }
                    catch (InvalidCastException)
                    {
                        throw new InvalidCastException(
                            string.Format(SR.GetString("WDG_RowAddingDefaultValue"), DefaultValueAsString, ColumnKey, fieldItem.Type));

                    }

                }
            }
        }

        /// <summary>
        /// Serializes the default value for the client as radv. It then adds radc for check-box
        /// fields or radt for all other fields.
        /// </summary>
        protected override void SaveClientProperties()
        {
            base.SaveClientProperties();

            // Reconversion runs first so that a DefaultValueAsString set from markup yields a
            // typed value before it is serialized.
            ConvertStringToObject(DefaultValueAsString);

            if (this.DefaultValue != null && this.DefaultValue != DBNull.Value &&
                (typeof(DateTime).IsAssignableFrom(this.DefaultValue.GetType()) ||
                    typeof(Nullable<DateTime>).IsAssignableFrom(this.DefaultValue.GetType())))
            {
                // for DateTime add to output string without serializing otherwise it's coming out as JSON Date and app js code is messing up
                var defVal = (DateTime)this.DefaultValue;
                // The fields are year, month, day, hour, minute, second and millisecond, as
                // unpadded numbers joined by tildes. The whole string is then serialized as a JSON
                // string.
                var dateStr = string.Format("{0}~{1}~{2}~{3}~{4}~{5}~{6}", defVal.Year.ToString(), defVal.Month.ToString(),
                    defVal.Day.ToString(), defVal.Hour.ToString(), defVal.Minute.ToString(), defVal.Second.ToString(), defVal.Millisecond.ToString());
                this.WriteClientOnlyProperty("radv", this.BaseGrid.JavaScriptSerializer.Serialize(dateStr));
            }
            else
            {
                // All other values, including null and DBNull, are serialized directly.
                this.WriteClientOnlyProperty("radv", this.BaseGrid.JavaScriptSerializer.Serialize(this.DefaultValue));
            }

            // The same field lookup decides the second property. Without a grid or a matching
            // field, only radv is written.
            GridField field = Grid != null ? Grid.Fields.FromKey(this.ColumnKey) : null;

            if (field != null)
            {
                ICheckBoxField checkField;

                if (field is ICheckBoxField)
                {
                    checkField = field as ICheckBoxField;
                    // The check-box state is sent as its integer value. Returning here means
                    // check-box columns never get radt.
                    this.WriteClientOnlyProperty("radc", ((int)checkField.CalculateState(this.DefaultValue)).ToString());
                    return;
                }
                else
                {
                    // The display text comes from the field's own formatting of the default value.
                    this.WriteClientOnlyProperty("radt", Grid.Fields.FromKey(this.ColumnKey).FormatValue(this.DefaultValue));
                }
            }
        }
    }
}
