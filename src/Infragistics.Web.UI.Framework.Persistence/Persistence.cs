using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Web.UI;

namespace Infragistics.Web.UI.Framework.Persistence
{
	/// <summary>
	/// A control whose settings can be saved and loaded again.
	/// </summary>
	public interface ISupportPersistence
	{
		/// <summary>Saves the settings.</summary>
		ControlData SaveSettings();
		/// <summary>Loads saved settings.</summary>
		void LoadSettings(ControlData data);
	}

	/// <summary>
	/// The saved settings of a control.
	/// </summary>
	public class ControlData
	{
		private List<PropertyData> _properties = new List<PropertyData>();

		/// <summary>
		/// Creates the settings of the control of the id.
		/// </summary>
		public ControlData(string controlID)
		{
		}

		/// <summary>
		/// Gets the saved properties.
		/// </summary>
		public List<PropertyData> Properties
		{
			get { return _properties; }
		}
	}

	/// <summary>
	/// A saved property.
	/// </summary>
	public class PropertyData
	{
		private string _name;
		private object _value;

		/// <summary>
		/// Creates the saved property.
		/// </summary>
		public PropertyData(string name, object value)
		{
			_name = name;
			_value = value;
		}

		/// <summary>
		/// Gets the name of the property.
		/// </summary>
		public string Name
		{
			get { return _name; }
		}

		/// <summary>
		/// Gets or sets the saved value.
		/// </summary>
		public object Value
		{
			get { return _value; }
			set { _value = value; }
		}
	}

	/// <summary>
	/// Saves and loads the public read-write properties of a control that differ from their default values,
	/// except those marked PersistenceIgnore.
	/// </summary>
	public class PersistenceManager
	{
		private static readonly PersistenceManager _instance = new PersistenceManager();

		/// <summary>
		/// Returns the manager.
		/// </summary>
		public static PersistenceManager GetInstance()
		{
			return _instance;
		}

		/// <summary>
		/// Saves the properties of the control.
		/// </summary>
		public ControlData SaveControlByDefault(Control control, string id)
		{
			ControlData data = new ControlData(id);
			foreach (PropertyDescriptor property in TypeDescriptor.GetProperties(control))
			{
				if (property.IsReadOnly || property.Attributes[typeof(PersistenceIgnoreAttribute)] != null
					|| !property.PropertyType.IsSerializable || !property.ShouldSerializeValue(control))
					continue;
				data.Properties.Add(new PropertyData(property.Name, property.GetValue(control)));
			}
			return data;
		}

		/// <summary>
		/// Loads saved properties into the control.
		/// </summary>
		public void LoadControl(Control control, ControlData data)
		{
			PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(control);
			foreach (PropertyData propertyData in data.Properties)
			{
				PropertyDescriptor property = properties[propertyData.Name];
				if (property != null && !property.IsReadOnly)
					property.SetValue(control, propertyData.Value);
			}
		}
	}
}
