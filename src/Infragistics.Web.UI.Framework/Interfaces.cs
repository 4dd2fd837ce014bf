using System;
using System.Text;
using System.Web.UI;

namespace Infragistics.Web.UI.Framework
{
	/// <summary>
	/// An object that writes its state to the client and reads it back.
	/// </summary>
	public interface IClientState
	{
		/// <summary>Loads the posted state of the object: properties, objects, collections and transaction lists.</summary>
		void LoadClientState(object[] state);
		/// <summary>Loads the posted positional properties.</summary>
		void LoadClientProperties(object[] props);
		/// <summary>Loads one posted positional property.</summary>
		void LoadPositionalProperty(int index, object value);
		/// <summary>Applies the posted transaction lists.</summary>
		void LoadTransationList(bool deferred);
		/// <summary>Writes the client state as JSON.</summary>
		void WriteClientState(StringBuilder sb);
	}

	/// <summary>
	/// An item of an ObjectCollection.
	/// </summary>
	public interface ICollectionObject
	{
		/// <summary>The key from which the collection creates the item again.</summary>
		string GetObjectType();
		/// <summary>The index of the item in its collection.</summary>
		int Index { get; }
		/// <summary>Called when the item is added to a collection.</summary>
		void OnAddedToCollection(ObjectCollection owner);
		/// <summary>Called when the item is removed from a collection.</summary>
		void OnRemovedFromCollection(ObjectCollection owner);
		/// <summary>Marks the whole state of the item dirty.</summary>
		void SetDirty();
	}

	/// <summary>
	/// A control that holds the templates of its items.
	/// </summary>
	public interface ITemplateCollection
	{
		/// <summary>The templates.</summary>
		ControlCollection Templates { get; }
	}

	/// <summary>
	/// A control that the data binding manager fills.
	/// </summary>
	public interface IDataBoundControl
	{
		/// <summary>Removes the items made by data binding.</summary>
		void ClearDataItems();
		/// <summary>Creates the select arguments for a data source control.</summary>
		System.Web.UI.DataSourceSelectArguments CreateDataSourceSelectArguments();
	}
}
