/*
 * Defines a grid field bound to a data-source column, an empty subclass of it, and the post-back
 * flags and client-event settings for cell activation. BoundDataField keeps its field name and
 * data-type string in the inherited property store. Setting the name or the source field copies
 * the change onto a counterpart field with the same Key in the grid's other column or field
 * collection. Its type resolution, display formatting and two-slot view state all build on the
 * same stored name, source field and type string. ActivationClientEvents reads
 * ActivationAutoPostBackFlags and the grid's Ajax setting to choose the post-back mode for
 * ActiveCellChanged.
 */
using System;
using System.Collections;
using System.Linq;
using System.ComponentModel;
using System.Drawing.Design;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Infragistics.Web.ComponentModel.Serialization;
using Infragistics.Web.UI.Framework.HTML;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.Framework.Data;
using System.Runtime.CompilerServices;
using Infragistics.Web.UI.GridControls.DataSource;
using Infragistics.Web.UI.Design;
using System.ComponentModel.Design.Serialization;
using Infragistics.JScript;
using Infragistics.Web.UI.Framework.ComponentModel.Permissions;

using System.Security.Permissions;

#pragma warning disable 1591
namespace Infragistics.Web.UI.GridControls
{
	public class BoundDataField : FormattedGridField
	{
		/// <summary>
		/// Keys under which DataFieldName and DataType are read and written in the inherited
		/// property store.
		/// </summary>
		private const string DataFieldNameProp = "BDF0";
		private const string DataTypeProp = "BDF3";

		/// <summary>
		/// Not kept in the property store; it survives round trips only through the second slot of
		/// SaveViewState, and only when the grid has EnableDataViewState set.
		/// </summary>
		private DataField _dataField;

		public BoundDataField ()
		{
		}

		public BoundDataField( bool trackViewState )
			: base( trackViewState )
		{
		}

		/// <summary>
		/// Gets or sets the name of the data field that provides the data for the GridField. 
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// The WebDataGrid uses the DataFieldName property to retrieve data from the data source and bind it to the GridField. 
		/// </p>
		/// </remarks>
		/// <example>
		/// Here is an example of how to define a GridField using declarative syntax.
		/// <code lang="ASPX">
		///  &lt;ig:WebDataGrid AutoGenerateFields="false" ID="grid1"&gt;
		///    &lt;Fields&gt;
		///		&lt;ig:BoundDataField Key="OrderID" /&gt;
		///		&lt;ig:BoundDataField Key="CustomerID" /&gt;
		///	   &lt;/Fields&gt;
		///  &lt;/ig:WebDataGrid&gt;
		/// </code>
		/// </example>
		[DefaultValue( "" )]
		[LocalizedCategory( "LC_Data" )]
		[LocalizedDescription( "LD_WDG_BDF_DataFieldName" )]
		public string DataFieldName
		{
			get
			{
				string name = GetValue(DataFieldNameProp, string.Empty);

				//fallback to Key
				if (name.Length == 0)
				{
					name = this.Key;
				}

				return name;
			}
			set
			{
				SetValue(DataFieldNameProp, value, string.Empty);

				if (this.Grid != null)
				{
					BoundDataField target = null;

					// Finds the counterpart with the same Key. If the grid has internal columns
					// that hold this field, it uses the internal column. Otherwise, if the public
					// Columns hold it and Fields is not empty, it uses Fields.
					if (this.Grid.HasColumnsInternal && this.Grid.ColumnsContains(this))
					{
						target = this.Grid.FindInternalColumn(this.Key) as BoundDataField;
					}
					else if (this.Grid.Columns.Contains(this) && this.Grid.Fields.Count > 0)
					{
						target = this.Grid.Fields.FromKey(this.Key) as BoundDataField;
					}

					if (target != null)
					{
						// Assigning through the property runs the counterpart's own setter, so
						// that field also stores the name and does its own counterpart lookup.
						target.DataFieldName = value;
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets the property that the GridField is bound to.
		/// </summary>
		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public DataField DataSourceField
		{
			get
			{
				return _dataField;
			}
			set
			{
				_dataField = value;

				// DataFieldName is the internal name that should be serialized
				if (_dataField == null)
					SetValue( DataFieldNameProp, string.Empty, string.Empty );
				else
					SetValue( DataFieldNameProp, _dataField.Name, string.Empty );

				if (this.Grid != null)
				{
					BoundDataField target = null;

					if (this.Grid.HasColumnsInternal && this.Grid.ColumnsContains(this))
					{
						target = this.Grid.FindInternalColumn(this.Key) as BoundDataField;
					}
					else if (this.Grid.Columns.Contains(this) && this.Grid.Fields.Count > 0)
					{
						target = this.Grid.Fields.FromKey(this.Key) as BoundDataField;
					}
					else if (this.Grid.Fields.Contains(this) && this.Grid.Columns.Count > 0)
					{
						target = this.Grid.Columns.FromKey(this.Key) as BoundDataField;
					}
					// This is a separate if rather than an else-if, so when it matches it replaces
					// any target chosen by the branches above.
					if (this.Grid.HasColumnsInternal && this.Grid.ColumnsInternalContains(this))
					{
						target = this.Grid.FindColumn(this.Key) as BoundDataField;
					}

					if (target != null)
					{
						// Writes the backing field directly, so the counterpart's setter, its name
						// store and its own counterpart lookup do not run.
						target._dataField = value;
					}
				}
			}
		}

		/// <summary>
		/// Gets and sets the Type of data in the data field.
		/// </summary>
		[LocalizedCategory( "LC_Data" )]
		[Editor( "Infragistics.Web.UI.Design.DataTypeEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) )]
		[DefaultValue( "" )]
		[LocalizedDescription( "LD_BDF_P_DataType" )]
		public virtual string DataType
		{
			get
			{
                return GetValue( DataTypeProp, string.Empty );
			}
			set
			{
                SetValue( DataTypeProp, value );
			}
		}

		public override Type Type
		{
			get
			{
				Type dataType = null;

				// The overrides apply only while the base type is string. A base type of int
				// returns int even if DataType is set. A DataType name that Type.GetType cannot
				// resolve falls through to the base type.
				if (base.Type == typeof( string ))
				{
					if (this.DataSourceField != null)
						return this.DataSourceField.Type;

					if (!string.IsNullOrEmpty(this.DataType))
					{
						dataType = Type.GetType(this.DataType);
						if (dataType != null)
							return dataType;
					}
				}
				return base.Type;
			}

			set
			{
				base.Type = value;
			}
		}

		/// <summary>
		/// Uses the same order as Type: source field, then DataType. When neither is set and the
		/// field belongs to a grid, it looks the DataFieldName up in the data adapter's schema.
		/// </summary>
		internal Type TypeResolved
		{
			get
			{
				if (base.Type == typeof( string ))
				{
					if (this.DataSourceField != null)
						return this.DataSourceField.Type;

					if (!string.IsNullOrEmpty(this.DataType))
						return Type.GetType(this.DataType);

					if (this.Grid != null)
					{
						// try to resolve using the schema
						DataAdapterBase adapter = this.Grid.GetDataView().DataAdapter;
						DataFieldCollection schema = adapter.Schema;

						if (schema == null)
						{
							// The schema is built on demand with default select arguments when the
							// adapter has not produced one yet.
							adapter.InitSchema(new DataSourceSelectArguments());
							schema = adapter.Schema;
						}

						if (schema != null)
						{
							DataField dataField = schema.Find(this.DataFieldName, true);
							if (dataField != null)
								return dataField.Type;
						}
					}
				}

				return base.Type; // return the default if the dataType attribute isn't set
			}
		}

		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public bool AllowDBNulls
		{
			get
			{
				// False when no source field is attached.
				return DataSourceField != null && DataSourceField.AllowDBNull;
			}
		}

		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public override bool IsNullable
		{
			get
			{
				// The field counts as nullable if the base says so or the bound source column
				// allows DBNull.
				return base.IsNullable || this.AllowDBNulls;
			}
		}

		public override void CopyPropertiesTo( ControlDataField field )
		{
			CopyPropertiesTo(field, true);
		}

		/// <summary>
		/// Copies the resolved DataFieldName, so a name that fell back to Key becomes an explicit
		/// name on the target. DataType is assigned only when it differs.
		/// </summary>
		internal override void CopyPropertiesTo(ControlDataField field, bool track)
		{
			base.CopyPropertiesTo(field, track);

			BoundDataField bdf = field as BoundDataField;
			if (bdf != null)
			{
				bdf.DataFormatString = this.DataFormatString;
				bdf.DataFieldName = this.DataFieldName;

				if (bdf.DataType != this.DataType)
					bdf.DataType = this.DataType;
			}

		}

		protected override void SaveClientProperties()
		{
			base.SaveClientProperties();
			// Sends the resolved data field name to the client under "dfn".
			this.WriteClientOnlyProperty("dfn", this.DataFieldName);
		}

		public override string FormatValue(object value)
		{
			return this.FormatValue(value, true);
		}

		/// <summary>
		/// A non-null result from the base is returned unchanged. Otherwise the text is built here,
		/// and a null value yields null.
		/// </summary>
		internal override string FormatValue(object value, bool htmlEncode)
		{
			string text = base.FormatValue(value, htmlEncode);

			if (text == null)
			{
				if (value != null)
				{
					// if the value is a date and no DataFormat was define use a short date
					// since the default value is an long format date which is oversized to display
					if (this.DataFormatString.Length > 0)
					{
						// A format string takes precedence over the type-specific cases; for
						// example, "{0:N2}" with 5 gives "5.00" in an invariant-style culture.
						text = string.Format(this.DataFormatString, value);
					}
					else if (value is DateTime)
						text = ((DateTime)value).ToString("d");
					// Show byte array fields in hex.
					else if (value is Byte[])
					{
						Byte[] bytes = (Byte[])value;
						// Byte arrays are shown as hex without separators, so bytes 0x0A and 0xFF
						// give "0x0AFF".
						text = "0x" + BitConverter.ToString(bytes).Replace("-", string.Empty);
					}
					else
					{
						text = value.ToString();
					}
				}

				// encode the value for html if so requested
				if (htmlEncode && this.HtmlEncode && text != null)
					text = HttpUtility.HtmlEncode(text);

				// Encode carriage returns.
				if (this.EnableMultiline && text != null)
					text = text.Replace("\n", "<br />");

				// If the text matches the raw value, no custom formatting needs to be sent to the client.
				if (text != null && value != null && this.Type != typeof(DateTime) && this.Type != typeof(Nullable<DateTime>) && text.Equals(value.ToString()))
					text = null;
			}

			return text;
		}

		protected override object SaveViewState()
		{
			// The state layout is index 0 for the base state and index 1 for the source field's
			// state or null. LoadViewState reads both indexes.
			System.Collections.ArrayList state = new ArrayList();
			state.Add(base.SaveViewState());

			// Store the correct viewstate for the underlaying datasource. 
			// On page load with callbacks or post back we need the correct viewstate to regenerate the DataSourceField.
            if (this.Grid != null && this.Grid.EnableDataViewState )
                state.Add(this._dataField == null ? null : ((IStateManager)this.DataSourceField).SaveViewState());
			else
				state.Add(null);
			return state;

		}

		protected override void LoadViewState(object state)
		{
			System.Collections.ArrayList list = (System.Collections.ArrayList)state;
			base.LoadViewState(list[0]);

			if (list[1] != null && this.Grid != null && this.Grid.EnableDataViewState )
			{
				DataField df = new DataField();
				((IStateManager)df).LoadViewState(list[1]);
				// Assigning through the property also restores the stored name and updates the
				// counterpart field.
				this.DataSourceField = df;
			}
		}

	}
	/// <summary>
	/// Adds no members of its own and only passes the trackViewState flag to the base.
	/// </summary>
	public class AutoGeneratedDataField : BoundDataField
	{
		public AutoGeneratedDataField()
			: base()
		{
		}

		public AutoGeneratedDataField( bool trackViewState )
			: base( trackViewState )
		{
		}
	}
	public class ActivationAutoPostBackFlags : ObjectBase
	{
		private const string ActiveCellChangedID = "activeCellChanged";
		public ActivationAutoPostBackFlags( bool trackViewState )
			: base( trackViewState )
		{
		}

		[DefaultValue( false )]
		[LocalizedDescription( "LD_ActivationAutoPostBackFlags_P_ActiveCellChanged" )]
		[NotifyParentProperty( true )]
		public bool ActiveCellChanged
		{
			get
			{
				return GetValue( ActiveCellChangedID, false );
			}
			set
			{
				SetValue( ActiveCellChangedID, value );
			}
		}
		#region Base class overrides

		/// <summary>
		/// Empty exactly when ActiveCellChanged is false, which is also the flag's default.
		/// </summary>
		public override bool IsEmpty
		{
			get
			{
				return ( false == ActiveCellChanged );
			}
		}

		public override string ToString()
		{
			if ( this.IsEmpty )
				return string.Empty;

			string hasData = SR.GetString( "LD_HasData" );

			// Falls back to a literal when the localized resource is missing or empty.
			if ( hasData == null || hasData.Length == 0 )
				return "(Has Data)";

			return hasData;
		}
		#endregion
	}
	public class ActivationClientEvents : BehaviorClientEventsBase
	{
		/// <summary>
		/// Property indices passed to GetProperty and SetProperty and compared in PostBackAction.
		/// The matching names are registered through AddNames in the constructor.
		/// </summary>
		private const int ActiveCellChangingID = 3;
		private const int ActiveCellChangedID = 4;
		private static string[] _namesLocal = new string[] { 
		"ActiveCellChanging", 
		"ActiveCellChanged" };

		private const int NumberOfPropertiesLocal = 2;

		protected new const int NumberOfProperties = 5;

		Activation _activation;

		public ActivationClientEvents( WebDataGrid owner, Activation activation, bool trackViewState )
			: base( owner, trackViewState )
		{
			AddNames( _namesLocal );

			_activation = activation;
		}

		#region Properties and Indexers

		/// <summary>
		/// Resolved through the owning Activation; PostBackAction dereferences it for the Ajax
		/// check.
		/// </summary>
		WebDataGrid Grid
		{
			get
			{
				return _activation.Grid;
			}
		}
		#endregion
			#region Main properties

		[LocalizedDescription( "LD_CV_ActiveCellChanging" )]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) )]
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[SwitchToDesignView( true )]
		[ClientSideEventArguments( "sender", "Infragistics.Web.UI.WebDataGrid",
			"eventArgs", "Infragistics.Web.UI.ActiveCellChangingEventArgs" )]
		public string ActiveCellChanging
		{
			get
			{
				return GetProperty( ActiveCellChangingID );
			}
			set
			{
				SetProperty( ActiveCellChangingID, value );
			}
		}

		[LocalizedDescription( "LD_CV_ActiveCellChanged" )]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) )]
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[SwitchToDesignView( true )]
		[ClientSideEventArguments( "sender", "Infragistics.Web.UI.WebDataGrid",
			"eventArgs", "Infragistics.Web.UI.ActiveCellChangedEventArgs" )]
		public string ActiveCellChanged
		{
			get
			{
				return GetProperty( ActiveCellChangedID );
			}
			set
			{
				SetProperty( ActiveCellChangedID, value );
			}
		}

		#endregion Main Properties

		#region Base Class Overrides
		/// <summary>
		/// For ActiveCellChanged, the flag being off gives Off. If the flag is on and the grid has
		/// EnableAjax off, the result is a full post-back (On); otherwise it is Async. Other
		/// indices are left to the base class.
		/// </summary>
		protected override AutoPostBackFlag PostBackAction( int indexOfClientEventName )
		{
			if ( false == _activation.AutoPostBackFlags.ActiveCellChanged && indexOfClientEventName == ActiveCellChangedID )
			{
				return AutoPostBackFlag.Off;
			}

			if ( false == Grid.EnableAjax && indexOfClientEventName == ActiveCellChangedID )
				return AutoPostBackFlag.On;
			else if ( indexOfClientEventName == ActiveCellChangedID )
				return AutoPostBackFlag.Async;

			return base.PostBackAction( indexOfClientEventName );
		}
		#endregion
	}
}
#pragma warning restore 1591
