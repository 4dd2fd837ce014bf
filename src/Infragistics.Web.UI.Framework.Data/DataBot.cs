using System;
using System.Collections;
using System.ComponentModel;
using System.Globalization;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Infragistics.Web.UI.Framework.Data
{
	/// <summary>
	/// The kinds of data source a control can be bound to.
	/// </summary>
	public enum DataSourceType
	{
		/// <summary>Not a data source.</summary>
		Unknown = 0,
		/// <summary>A data source control.</summary>
		DataSourceObject,
		/// <summary>An IListSource, such as a DataSet or a DataTable.</summary>
		IListSource,
		/// <summary>An enumerable of records.</summary>
		IEnumerable,
		/// <summary>A hierarchical enumerable.</summary>
		IHierarchicalEnumerable,
		/// <summary>A hierarchical data source control.</summary>
		IHierarchicalDataSource,
		/// <summary>A navigation item.</summary>
		INavigateUIData
	}

	/// <summary>
	/// An object made by data binding.
	/// </summary>
	public interface IDataObject
	{
	}

	/// <summary>
	/// An object made by data binding that has child objects.
	/// </summary>
	public interface IHierarchicalDataObject : IDataObject
	{
	}

	/// <summary>
	/// How the values of a record are given to an object.
	/// </summary>
	public interface IDataBinding
	{
		/// <summary>Prepares the binding for the properties of the records.</summary>
		void PreBind(PropertyDescriptorCollection descriptors);
		/// <summary>Gives the values of the record to the object.</summary>
		void BindValue(IDataObject webObject, object value);
		/// <summary>Returns whether the children of the record are bound.</summary>
		bool ShouldBindToNextLevel(IHierarchicalDataObject webObject, IHierarchyData hierarchyData);
	}

	/// <summary>
	/// Walks a data source and has the binding manager make an object for each record, bound by its binding.
	/// </summary>
	public abstract class DataBot
	{
		#region Members

		private WebControl _control;
		private object _dataSource;
		private DataBindingManager _manager;

		#endregion

		/// <summary>
		/// Creates the bot for the control, its data source and its binding manager.
		/// </summary>
		protected DataBot(WebControl control, object dataSource, DataBindingManager manager)
		{
			_control = control;
			_dataSource = dataSource;
			_manager = manager;
		}

		#region Properties

		/// <summary>
		/// Gets the bound control.
		/// </summary>
		protected WebControl Control
		{
			get { return _control; }
		}

		/// <summary>
		/// Gets the data source.
		/// </summary>
		protected object DataSource
		{
			get { return _dataSource; }
		}

		/// <summary>
		/// Gets the binding manager.
		/// </summary>
		protected DataBindingManager Manager
		{
			get { return _manager; }
		}

		/// <summary>
		/// Gets the data member of the control, or empty.
		/// </summary>
		protected string DataMember
		{
			get
			{
				HierarchicalDataBoundControlMain control = _control as HierarchicalDataBoundControlMain;
				return control == null ? string.Empty : control.DataMember;
			}
		}

		#endregion

		#region Static helpers

		/// <summary>
		/// Returns the kind of the data source.
		/// </summary>
		public static DataSourceType AnalyzeDataSource(object dataSource)
		{
			if (dataSource is IHierarchicalEnumerable)
				return DataSourceType.IHierarchicalEnumerable;
			if (dataSource is IHierarchicalDataSource)
				return DataSourceType.IHierarchicalDataSource;
			if (dataSource is INavigateUIData)
				return DataSourceType.INavigateUIData;
			if (dataSource is IDataSource)
				return DataSourceType.DataSourceObject;
			if (dataSource is IListSource)
				return DataSourceType.IListSource;
			if (dataSource is IEnumerable && !(dataSource is string))
				return DataSourceType.IEnumerable;
			return DataSourceType.Unknown;
		}

		/// <summary>
		/// Converts a string to the type, with the invariant culture.
		/// </summary>
		public static object ChangeType(string value, Type type)
		{
			if (type == typeof(string))
				return value;
			if (string.IsNullOrEmpty(value))
				return null;
			object converted = ObjectBase.ChangeType(value, type);
			if (converted == null)
				throw new InvalidCastException(string.Format(CultureInfo.InvariantCulture, "'{0}' does not convert to {1}.", value, type));
			return converted;
		}

		/// <summary>
		/// Compares a value with a string converted to the value's type.
		/// </summary>
		public static int Compare(object value, string text)
		{
			if (value == null || value is DBNull)
				return string.IsNullOrEmpty(text) ? 0 : -1;
			object other = ObjectBase.ChangeType(text, value.GetType());
			IComparable comparable = value as IComparable;
			if (other == null || comparable == null)
				return string.Compare(Convert.ToString(value, CultureInfo.InvariantCulture), text, StringComparison.Ordinal);
			return comparable.CompareTo(other);
		}

		#endregion

		#region Binding

		/// <summary>
		/// Binds the data source.
		/// </summary>
		public abstract void DataBind();

		/// <summary>
		/// Makes an object for each record of a flat list.
		/// </summary>
		protected void BindRecords(IEnumerable records)
		{
			if (records == null)
				return;
			DataBinding binding = _manager.GetDefaultBinding();
			PropertyDescriptorCollection descriptors = null;
			ITypedList typedList = records as ITypedList;
			if (typedList != null)
				descriptors = typedList.GetItemProperties(null);
			bool prebound = false;
			foreach (object record in records)
			{
				IList collection = _manager.CreateCollection(_manager.RootWebObject);
				IDataObject webObject = _manager.CreateWebObject(collection);
				if (binding != null)
				{
					if (!prebound)
					{
						((IDataBinding)binding).PreBind(descriptors ?? TypeDescriptor.GetProperties(record));
						prebound = true;
					}
					((IDataBinding)binding).BindValue(webObject, record);
				}
				_manager.OnItemBound(webObject);
			}
		}

		/// <summary>
		/// Makes an object for each record of a hierarchy, and for their children as deep as the bindings and MaxDataBindDepth allow.
		/// </summary>
		protected void BindHierarchy(IHierarchicalEnumerable records, IDataObject parent, int depth)
		{
			if (records == null)
				return;
			foreach (object record in records)
			{
				IHierarchyData data = records.GetHierarchyData(record);
				if (data == null)
					continue;
				IList collection = _manager.CreateCollection(parent);
				IDataObject webObject = _manager.CreateWebObject(collection);
				IDataBinding binding = this.FindBinding(data.Type, depth);
				if (binding != null)
				{
					binding.PreBind(TypeDescriptor.GetProperties(data));
					binding.BindValue(webObject, data);
				}
				_manager.OnItemBound(webObject);
				IHierarchicalDataObject hierarchicalObject = webObject as IHierarchicalDataObject;
				int maxDepth = _manager.MaxDataBindDepth;
				if (data.HasChildren && hierarchicalObject != null && (maxDepth < 0 || depth < maxDepth)
					&& (binding == null || binding.ShouldBindToNextLevel(hierarchicalObject, data)))
					this.BindHierarchy(data.GetChildren(), webObject, depth + 1);
			}
		}

		/// <summary>
		/// Returns the binding of the data member and depth: the one that names both, then the data member, then the depth, else the default.
		/// </summary>
		private IDataBinding FindBinding(string dataMember, int depth)
		{
			DataBindingCollection bindings = _manager.DataBindings;
			DataBinding match = null;
			int best = 0;
			if (bindings != null)
			{
				foreach (DataBinding binding in bindings)
				{
					bool memberSet = binding.DataMember.Length > 0;
					bool depthSet = binding.Depth >= 0;
					if ((memberSet && binding.DataMember != dataMember) || (depthSet && binding.Depth != depth))
						continue;
					int score = (memberSet ? 2 : 0) + (depthSet ? 1 : 0) + 1;
					if (score > best)
					{
						best = score;
						match = binding;
					}
				}
			}
			return match ?? _manager.GetDefaultBinding();
		}

		#endregion
	}

	/// <summary>
	/// Binds a data source control: the records its view selects.
	/// </summary>
	internal class DSDataBot : DataBot
	{
		public DSDataBot(WebControl control, object dataSource, DataBindingManager manager) : base(control, dataSource, manager)
		{
		}

		public override void DataBind()
		{
			DataSourceView view = ((IDataSource)this.DataSource).GetView(this.DataMember);
			view.Select(this.Manager.CreateDataSourceSelectArguments(), this.BindRecords);
		}
	}

	/// <summary>
	/// Binds an IListSource: its list, or for a DataSet the table of the data member (the first when none is named).
	/// </summary>
	internal class FlatDataBot : DataBot
	{
		public FlatDataBot(WebControl control, object dataSource, DataBindingManager manager) : base(control, dataSource, manager)
		{
		}

		public override void DataBind()
		{
			IListSource listSource = (IListSource)this.DataSource;
			IList list = listSource.GetList();
			if (listSource.ContainsListCollection)
			{
				ITypedList typedList = list as ITypedList;
				if (typedList == null || list.Count == 0)
					return;
				PropertyDescriptorCollection members = typedList.GetItemProperties(new PropertyDescriptor[0]);
				if (members.Count == 0)
					return;
				PropertyDescriptor member = this.DataMember.Length > 0 ? members.Find(this.DataMember, true) : members[0];
				if (member == null)
					throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, "The data source does not hold '{0}'.", this.DataMember));
				this.BindRecords(member.GetValue(list[0]) as IEnumerable);
				return;
			}
			this.BindRecords(list);
		}
	}

	/// <summary>
	/// Binds an enumerable of records.
	/// </summary>
	internal class EnumDataBot : DataBot
	{
		public EnumDataBot(WebControl control, IEnumerable dataSource, DataBindingManager manager) : base(control, dataSource, manager)
		{
		}

		public override void DataBind()
		{
			this.BindRecords((IEnumerable)this.DataSource);
		}
	}

	/// <summary>
	/// Binds a hierarchical enumerable, a hierarchical data source control or a navigation item, level by level.
	/// </summary>
	internal class HierarchicalDataBot : DataBot
	{
		public HierarchicalDataBot(WebControl control, object dataSource, DataBindingManager manager) : base(control, dataSource, manager)
		{
		}

		public override void DataBind()
		{
			IHierarchicalEnumerable records = this.DataSource as IHierarchicalEnumerable;
			IHierarchicalDataSource source = this.DataSource as IHierarchicalDataSource;
			if (source != null)
			{
				HierarchicalDataBoundControlMain control = this.Control as HierarchicalDataBoundControlMain;
				string viewPath = control == null ? string.Empty : control.RootDataMember;
				records = source.GetHierarchicalView(viewPath).Select();
			}
			else if (records == null && this.DataSource is IHierarchyData)
			{
				records = ((IHierarchyData)this.DataSource).GetChildren();
			}
			this.BindHierarchy(records, this.Manager.RootWebObject, 0);
		}
	}
}
