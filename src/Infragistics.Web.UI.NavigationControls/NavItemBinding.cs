using System;
using System.Collections;
using System.ComponentModel;
using System.Globalization;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.Framework.Data;
using Infragistics.Web.UI.NavigationControls;

namespace Infragistics.Web.UI.NavigationControls
{
	/// <summary>
	/// Binds the text, value, link, target, tool tip and key of a navigation item to the fields of a record.
	/// </summary>
	public class NavItemBinding : DataBinding
	{
		#region Constants

		private const string TextFieldID = "nb1";
		private const string TextFormatStringID = "nb2";
		private const string ValueFieldID = "nb3";
		private const string NavigateUrlFieldsID = "nb4";
		private const string NavigateUrlFormatStringID = "nb5";
		private const string TargetFieldID = "nb6";
		private const string ToolTipFieldID = "nb7";
		private const string DefaultTextID = "nb8";

		#endregion

		#region Members

		private PropertyDescriptor _textDescriptor;
		private PropertyDescriptor _valueDescriptor;
		private PropertyDescriptor _targetDescriptor;
		private PropertyDescriptor _toolTipDescriptor;
		private PropertyDescriptor _keyDescriptor;
		private PropertyDescriptor[] _navigateUrlDescriptors;

		#endregion

		#region Constructors

		/// <summary>
		/// Creates the binding.
		/// </summary>
		public NavItemBinding()
		{
		}

		/// <summary>
		/// Creates the binding of the control.
		/// </summary>
		public NavItemBinding(HierarchicalDataBoundControlMain control)
		{
		}

		#endregion

		#region Properties

		/// <summary>
		/// Gets or sets the field of the item's text.
		/// </summary>
		[DefaultValue("")]
		public string TextField
		{
			get { return this.GetValue(TextFieldID, string.Empty); }
			set { this.SetValue(TextFieldID, value); }
		}

		/// <summary>
		/// Gets or sets the format of the item's text, {0} being the field's value.
		/// </summary>
		[DefaultValue("")]
		public string TextFormatString
		{
			get { return this.GetValue(TextFormatStringID, string.Empty); }
			set { this.SetValue(TextFormatStringID, value); }
		}

		/// <summary>
		/// Gets or sets the field of the item's value.
		/// </summary>
		[DefaultValue("")]
		public string ValueField
		{
			get { return this.GetValue(ValueFieldID, string.Empty); }
			set { this.SetValue(ValueFieldID, value); }
		}

		/// <summary>
		/// Gets or sets the comma-separated fields of the item's url.
		/// </summary>
		[DefaultValue("")]
		public string NavigateUrlFields
		{
			get { return this.GetValue(NavigateUrlFieldsID, string.Empty); }
			set { this.SetValue(NavigateUrlFieldsID, value); }
		}

		/// <summary>
		/// Gets or sets the format of the item's url, {0}, {1}, ... being the values of NavigateUrlFields.
		/// </summary>
		[DefaultValue("")]
		public string NavigateUrlFormatString
		{
			get { return this.GetValue(NavigateUrlFormatStringID, string.Empty); }
			set { this.SetValue(NavigateUrlFormatStringID, value); }
		}

		/// <summary>
		/// Gets or sets the field of the item's target.
		/// </summary>
		[DefaultValue("")]
		public string TargetField
		{
			get { return this.GetValue(TargetFieldID, string.Empty); }
			set { this.SetValue(TargetFieldID, value); }
		}

		/// <summary>
		/// Gets or sets the field of the item's tool tip.
		/// </summary>
		[DefaultValue("")]
		public string ToolTipField
		{
			get { return this.GetValue(ToolTipFieldID, string.Empty); }
			set { this.SetValue(ToolTipFieldID, value); }
		}

		/// <summary>
		/// Gets or sets the text of the items whose record gives none.
		/// </summary>
		[DefaultValue("")]
		public string DefaultText
		{
			get { return this.GetValue(DefaultTextID, string.Empty); }
			set { this.SetValue(DefaultTextID, value); }
		}

		#endregion

		#region Binding

		/// <summary>
		/// Finds the descriptors of the bound fields.
		/// </summary>
		protected override void PreBind(PropertyDescriptorCollection descriptors)
		{
			_textDescriptor = Find(descriptors, this.TextField);
			_valueDescriptor = Find(descriptors, this.ValueField);
			_targetDescriptor = Find(descriptors, this.TargetField);
			_toolTipDescriptor = Find(descriptors, this.ToolTipField);
			_keyDescriptor = Find(descriptors, this.KeyField);
			_navigateUrlDescriptors = null;
			if (this.NavigateUrlFields.Length > 0)
			{
				string[] fields = this.NavigateUrlFields.Split(',');
				_navigateUrlDescriptors = new PropertyDescriptor[fields.Length];
				for (int i = 0; i < fields.Length; i++)
					_navigateUrlDescriptors[i] = Find(descriptors, fields[i].Trim());
			}
		}

		/// <summary>
		/// Gives the record's values to the item.
		/// </summary>
		protected override void BindValue(IDataObject webObject, object value)
		{
			NavItem item = (NavItem)webObject;
			INavigateUIData navigateData = value as INavigateUIData;
			IHierarchyData hierarchyData = value as IHierarchyData;

			string text = ToText(_textDescriptor, value);
			if (text != null && this.TextFormatString.Length > 0)
				text = string.Format(CultureInfo.CurrentCulture, this.TextFormatString, _textDescriptor.GetValue(value));
			if (string.IsNullOrEmpty(text))
				text = this.DefaultText;
			if (string.IsNullOrEmpty(text) && _textDescriptor == null)
				text = navigateData != null ? navigateData.Name : value.ToString();
			item.Text = text;

			string itemValue = ToText(_valueDescriptor, value);
			if (itemValue == null && navigateData != null)
				itemValue = navigateData.Value;
			item.Value = itemValue ?? item.Text;

			string url = null;
			if (_navigateUrlDescriptors != null)
			{
				object[] values = new object[_navigateUrlDescriptors.Length];
				for (int i = 0; i < values.Length; i++)
					values[i] = _navigateUrlDescriptors[i] == null ? null : _navigateUrlDescriptors[i].GetValue(value);
				if (this.NavigateUrlFormatString.Length > 0)
					url = string.Format(CultureInfo.InvariantCulture, this.NavigateUrlFormatString, values);
				else if (values[0] != null)
					url = Convert.ToString(values[0], CultureInfo.InvariantCulture);
			}
			else if (navigateData != null)
			{
				url = navigateData.NavigateUrl;
			}
			if (url != null)
				item.NavigateUrl = url;

			string target = ToText(_targetDescriptor, value);
			if (target != null)
				item.Target = target;
			string toolTip = ToText(_toolTipDescriptor, value);
			if (toolTip == null && navigateData != null)
				toolTip = navigateData.Description;
			if (toolTip != null)
				item.ToolTip = toolTip;
			string key = ToText(_keyDescriptor, value);
			if (key != null)
				item.Key = key;

			if (hierarchyData != null)
			{
				item.DataItem = hierarchyData.Item;
				item.DataPath = hierarchyData.Path;
			}
			else
			{
				item.DataItem = value;
			}
		}

		private static PropertyDescriptor Find(PropertyDescriptorCollection descriptors, string field)
		{
			if (field.Length == 0)
				return null;
			return descriptors.Find(field, true);
		}

		private static string ToText(PropertyDescriptor descriptor, object record)
		{
			if (descriptor == null)
				return null;
			object value = descriptor.GetValue(record);
			return value == null || value is DBNull ? null : Convert.ToString(value, CultureInfo.CurrentCulture);
		}

		#endregion
	}
}

namespace Infragistics.Web.UI.Framework.Data
{
	/// <summary>
	/// The binding manager of the navigation controls: their default binding is the control's NavItemBinding.
	/// </summary>
	public abstract class HierarchicalBindingManager : DataBindingManager
	{
		/// <summary>
		/// Creates the manager of the control.
		/// </summary>
		protected HierarchicalBindingManager(WebControl control) : base(control)
		{
		}

		/// <summary>
		/// Returns the binding of the records no binding of DataBindings names.
		/// </summary>
		public override DataBinding GetDefaultBinding()
		{
			return this.CreateNavItemBinding();
		}

		/// <summary>
		/// Creates the control's kind of NavItemBinding.
		/// </summary>
		protected abstract NavItemBinding CreateNavItemBinding();
	}
}
