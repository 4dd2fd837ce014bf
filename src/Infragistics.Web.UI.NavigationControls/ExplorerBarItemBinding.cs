using System;
using System.Security.Permissions;
using System.ComponentModel;
using System.Drawing.Design;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics;
using System.ComponentModel.Design;
using Infragistics.Web.UI.Framework.Data;

namespace Infragistics.Web.UI.NavigationControls
{
	/// <summary>
	/// Adapts a DataTreeNodeBinding for explorer bar items. Every bindable property reads and
	/// writes the wrapped binding, so this class stores no field names of its own.
	/// </summary>
	public class ExplorerBarItemBinding : DataBinding
	{
		/// <summary>
		/// The wrapped binding. The explicit conversion from DataTreeNodeBinding replaces it, and
		/// it can then be null.
		/// </summary>
		private DataTreeNodeBinding _binding;
		#region Constructor
		public ExplorerBarItemBinding()
			: base()
		{
			_binding = new DataTreeNodeBinding();
		}
		#endregion //Constructor

		#region Properties

		#region private Properties

		#region DataTreeNodeBinding

		/// <summary>
		/// Recreates the wrapped binding when it is null, for example after converting from a null
		/// DataTreeNodeBinding, so property access never dereferences null.
		/// </summary>
		private DataTreeNodeBinding DataTreeNodeBinding
		{
			get
			{
				if (_binding == null)
				{
					_binding = new DataTreeNodeBinding();
				}
				return _binding;
			}
		}
		#endregion //DataTreeNodeBinding

		#endregion //private Properties	
	
		#region TextField

		/// <summary>
		///  Gets/sets the field that will provide the text value for the corresponding ExplorerBarItem object.
		/// </summary>
		[TypeConverter("System.Web.UI.Design.DataSourceViewSchemaConverter, System.Design, Version=2.0.3600.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[LocalizedCategory("LC_Data")]
		[DefaultValue("")]
		[LocalizedDescription("LD_NIB_P_TextField")]
		public string TextField
		{
			get
			{
				return this.DataTreeNodeBinding.TextField;
			}
			set
			{
				this.DataTreeNodeBinding.TextField = value;
			}
		}
		#endregion //TextField
	
		#region TextFormatString

		/// <summary>
		/// Gets /sets the format that will be used to format the text of the ExplorerBarItem object.
		/// </summary>
		[LocalizedCategory("LC_Data")]
		[DefaultValue("")]
		[LocalizedDescription("LD_NIB_P_TextFormatString")]
		public string TextFormatString
		{
			get
			{
				return this.DataTreeNodeBinding.TextFormatString;
			}
			set
			{
				this.DataTreeNodeBinding.TextFormatString = value;
			}
		}
		#endregion //TextFormatString
	
        #region ValueField

        /// <summary>
        /// Gets/sets the field that will provide the value for the corresponding ExplorerBarItem object.
        /// </summary>
        [TypeConverter("System.Web.UI.Design.DataSourceViewSchemaConverter, System.Design, Version=2.0.3600.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [DefaultValue("")]
        [LocalizedCategory("LC_Data")]
        [LocalizedDescription("LD_NIB_P_ValueField")]
        public string ValueField
        {
            get
            {
                return this.DataTreeNodeBinding.ValueField;
            }
            set
            {
                this.DataTreeNodeBinding.ValueField = value;
            }
        }
        #endregion //ValueField
	
		#region NavigateUrlField

		/// <summary>
		/// Gets/sets the field that will provide the Url to navigate to when the ExplorerBarItem object is selected.
		/// </summary>
		[TypeConverter("System.Web.UI.Design.DataSourceViewSchemaConverter, System.Design, Version=2.0.3600.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[DefaultValue("")]
		[LocalizedCategory("LC_Data")]
		[LocalizedDescription("LD_NIB_P_NavigateUrlFields")]
		public string NavigateUrlField
		{
			get
			{
				// The inner property is named NavigateUrlFields, plural, while this wrapper
				// exposes it as NavigateUrlField.
				return this.DataTreeNodeBinding.NavigateUrlFields;
			}
			set
			{
				this.DataTreeNodeBinding.NavigateUrlFields = value;
			}
		}
		#endregion //NavigateUrlField
	
		#region NavigateUrlFormatString

		/// <summary>
		/// Gets /sets the format that will be used to format the NavigateUrl of the ExplorerBarItem object.
		/// </summary>
		[DefaultValue("")]
		[LocalizedCategory("LC_Data")]
		[LocalizedDescription("LD_NIB_P_NavigateUrlFormatString")]
		public string NavigateUrlFormatString
		{
			get
			{
				return this.DataTreeNodeBinding.NavigateUrlFormatString;
			}
			set
			{
				this.DataTreeNodeBinding.NavigateUrlFormatString = value;
			}
		}
		#endregion //NavigateUrlFormatString

		#region TargetField
		/// <summary>
		/// Specifies the target field where the browser displays content when a link associated with an ExplorerBarItem is clicked. 
		/// </summary>
		[TypeConverter("System.Web.UI.Design.DataSourceViewSchemaConverter, System.Design, Version=2.0.3600.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[DefaultValue("")]
		[LocalizedCategory("LC_Data")]
		[LocalizedDescription("LD_NIB_P_TargetField")]
		public string TargetField
		{
			get
			{
				return this.DataTreeNodeBinding.TargetField;
			}
			set
			{
				this.DataTreeNodeBinding.TargetField = value;
			}
		}
		#endregion //TargetField
	
        #region DataMember
        /// <summary>
        /// Gets or sets the name of the specific list of data to bind to from a specific DataSet / DataViewManager you assign to the DataSource property of the grid.
        /// </summary>
        [DefaultValue("")]
        [LocalizedCategory("LC_Data")]
        [LocalizedDescription("WebBinding_DataMember")]
        public override string DataMember
        {
            get
            {
                // The override stores DataMember on the wrapped binding, so it stays in step with
                // the other field settings here.
                return this.DataTreeNodeBinding.DataMember;
            }
            set
            {
                this.DataTreeNodeBinding.DataMember = value;
            }
        }
        #endregion //DataMember

        #region KeyField
        /// <summary>
        /// Gets or sets the name of the field in the data source that acts as a unique identifier
        /// for the generated data records.
        /// </summary>
        [DefaultValue("")]
        [LocalizedCategory("LC_Data")]
        [LocalizedDescription("WebBinding_KeyField")]
        [TypeConverter("System.Web.UI.Design.DataSourceViewSchemaConverter, System.Design, Version=2.0.3600.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public override string KeyField
        {
            get
            {
                // The unique key field also lives on the wrapped binding, alongside the other
                // field settings.
                return this.DataTreeNodeBinding.KeyField;
            }
            set
            {
                this.DataTreeNodeBinding.KeyField = value;
            }
        }
        #endregion // KeyField

        #region ImageUrlField

        /// <summary>
        /// Gets/sets the field that will provide the Url for the image to display in the ExplorerBarItem object.
        /// </summary>
        [TypeConverter("System.Web.UI.Design.DataSourceViewSchemaConverter, System.Design, Version=2.0.3600.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [DefaultValue("")]
        [LocalizedCategory("LC_Data")]
        [LocalizedDescription("LD_WEB_NIB_ImageUrlField")]
        public string ImageUrlField
        {
            get
            {
                return this.DataTreeNodeBinding.ImageUrlField;
            }
            set
            {
                this.DataTreeNodeBinding.ImageUrlField = value;
            }
        }
        #endregion //ImageUrlField

        #region ToolTipField

        /// <summary>
        /// Gets/sets the field that will provide the tooltip for the ExplorerBarItem object.
        /// </summary>
        [TypeConverter("System.Web.UI.Design.DataSourceViewSchemaConverter, System.Design, Version=2.0.3600.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [DefaultValue("")]
        [LocalizedCategory("LC_Data")]
        [LocalizedDescription("LD_NIB_P_ToolTipField")]
        public string ToolTipField
        {
            get
            {
                return this.DataTreeNodeBinding.ToolTipField;
            }
            set
            {
                this.DataTreeNodeBinding.ToolTipField = value;
            }
        }

        #endregion //ToolTipField

        #region DefaultText

        /// <summary>
        /// Gets/sets the default text value for the ExplorerBarItem if none is specified in the bound data.
        /// </summary>
        [LocalizedCategory("LC_Data")]
        [DefaultValue("")]
        [LocalizedDescription("LD_NIB_P_DefaultText")]
        public string DefaultText
        {
            get
            {
                return this.DataTreeNodeBinding.DefaultText;
            }
            set
            {
                this.DataTreeNodeBinding.DefaultText = value;
            }
        }
        #endregion //DefaultText

		#endregion //Properties

		#region Operators
		
		#region Explicit DataTreeNodeBinding-to-ExplorerBarItemBinding Conversion
		/// <summary>
		/// Explicitly converts a DataTreeNodeBinding object to an ExplorerBarItemBinding object
		/// </summary>
		/// <param name="nodeBinding" type="DataTreeNodeBinding">DataTreeNodeBinding to convert</param>
		/// <returns type="ExplorerBarItemBinding">the resulting explorer bar item binding object.</returns>
		public static explicit operator ExplorerBarItemBinding(DataTreeNodeBinding nodeBinding)
		{
			// The binding made by the constructor is thrown away at once and replaced below.
			ExplorerBarItemBinding b = new ExplorerBarItemBinding();
			// The result shares this instance rather than a copy. A change through either object
			// shows through both, so converting back with the other operator returns the same
			// object.
			b._binding = nodeBinding;
			return b;
		}
		#endregion //Explicit DataTreeNodeBinding-to-ExplorerBarItemBinding Conversion
	
		#region Explicit ExplorerBarItemBinding-to-DataTreeNodeBinding Conversion
		/// <summary>
		/// Explicitly converts a ExplorerBarItemBinding to a DataTreeNodeBinding object.
		/// </summary>
		/// <param name="binding" type="ExplorerBarItemBinding">the ExplorerBarItemBinding to convert.</param>
		/// <returns type="DataTreeNodeBinding">the resulting data tree node binding object</returns>
		public static explicit operator DataTreeNodeBinding(ExplorerBarItemBinding binding)
		{
			// Returns the wrapped instance itself, creating one first if it is null. A null
			// argument throws NullReferenceException.
			return binding.DataTreeNodeBinding;
		}
		#endregion //Explicit ExplorerBarItemBinding-to-DataTreeNodeBinding Conversion
	
		#endregion //Operators
	}
}
