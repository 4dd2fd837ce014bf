using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Xml;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.Framework.AppStyling;

namespace Infragistics.Web.UI.GridControls
{
	#region Interfaces

	/// <summary>
	/// A behaviour that adds the references of its client scripts.
	/// </summary>
	public interface IGridBehavior
	{
		/// <summary>Adds the script references of the behaviour.</summary>
		void RegisterScripts(List<ScriptReference> scriptReferences);
	}

	/// <summary>
	/// A behaviour that holds behaviours of its own.
	/// </summary>
	public interface IGridBehaviorContainer
	{
		/// <summary>Gets the behaviours held.</summary>
		GridBehaviorCollection Behaviors { get; }
	}

	/// <summary>
	/// A behaviour that keeps information about columns, cleared with the grid's layout.
	/// </summary>
	public interface IClearBehaviorColumnInfo
	{
		/// <summary>Clears the column information.</summary>
		void ClearBehaviorColumnInfo();
	}

	/// <summary>
	/// A behaviour that shows empty child row islands.
	/// </summary>
	public interface IEmptyRowIslands
	{
		/// <summary>Gets whether empty row islands are shown.</summary>
		bool EnablesEmptyRowIslands { get; }
		/// <summary>Gets or sets whether rows without children can be populated.</summary>
		bool EnableChildlessRowsPopulation { get; set; }
	}

	/// <summary>
	/// A behaviour whose settings the child bands inherit.
	/// </summary>
	public interface IInheritableBehavior
	{
		/// <summary>Gets whether the child bands inherit the behaviour.</summary>
		bool EnableInheritance { get; }
		/// <summary>Copies the band's events to the behaviour.</summary>
		void CopyBandEvents(IBand band);
	}

	/// <summary>
	/// A behaviour with settings per column.
	/// </summary>
	public interface IColumnSettings
	{
		/// <summary>Gets the settings of the columns.</summary>
		ColumnSettingCollection ColumnSettings { get; }
		/// <summary>Gets the name of one setting.</summary>
		string ItemName { get; }
	}

	#endregion

	#region Attributes

	/// <summary>
	/// Names the behaviour a member belongs to.
	/// </summary>
	[AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
	public class GridBehaviorAttribute : Attribute
	{
		/// <summary>
		/// Creates the attribute for the behaviour type.
		/// </summary>
		public GridBehaviorAttribute(Type behaviorType)
		{
		}
	}

	/// <summary>
	/// Tells whether a member is shown in the band editor.
	/// </summary>
	[AttributeUsage(AttributeTargets.All)]
	public class BandEditorBrowsableAttribute : Attribute
	{
		/// <summary>
		/// Creates the attribute.
		/// </summary>
		public BandEditorBrowsableAttribute(bool browsable)
		{
		}
	}

	#endregion

	#region GridBehavior

	/// <summary>
	/// Base class of the grid behaviours: an object of the grid's Behaviors, with its client state, client events and CSS roles.
	/// </summary>
	public abstract class GridBehavior : ObjectBase, IGridBehavior, ICollectionObject
	{
		#region Members

		private WebDataGrid _grid;
		private ClientEventsBase _clientEvents;
		private ObjectCollection _ownerCollection;

		#endregion

		#region Properties

		/// <summary>
		/// Gets the name of the behaviour.
		/// </summary>
		[Browsable(false)]
		public abstract string Name { get; }

		/// <summary>
		/// Gets or sets the grid of the behaviour.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public WebDataGrid Grid
		{
			get { return _grid; }
			set { _grid = value; }
		}

		/// <summary>
		/// Gets the bot of the grid.
		/// </summary>
		protected RunBot ControlRunBot
		{
			get { return _grid == null ? null : _grid.RunBot; }
		}

		/// <summary>
		/// Gets the client events of the behaviour, made on first use.
		/// </summary>
		protected ClientEventsBase ClientEvents
		{
			get
			{
				if (_clientEvents == null)
				{
					_clientEvents = this.CreateClientEvents();
					if (_clientEvents != null && this.IsTrackingViewState)
						((IStateManager)_clientEvents).TrackViewState();
				}
				return _clientEvents;
			}
		}

		/// <summary>
		/// Gets or sets whether the behaviour is on (client property 0).
		/// </summary>
		[DefaultValue(true)]
		public bool Enabled
		{
			get { return this.GetValue(0, true); }
			set { this.SetValue(0, value); }
		}

		/// <summary>
		/// Gets the name of a column setting of the behaviour.
		/// </summary>
		protected virtual string ColumnSettingName
		{
			get { return null; }
		}

		#endregion

		#region Virtuals

		/// <summary>
		/// Called when the grid loads the behaviour.
		/// </summary>
		protected virtual void OnLoad()
		{
		}

		/// <summary>
		/// Called when the grid unloads the behaviour.
		/// </summary>
		protected virtual void OnUnload()
		{
		}

		/// <summary>
		/// Called when the grid clears its records.
		/// </summary>
		protected virtual void OnPartialClear()
		{
		}

		/// <summary>
		/// Gets the number of CSS roles of the behaviour.
		/// </summary>
		protected virtual int GetRoleCount()
		{
			return 0;
		}

		/// <summary>
		/// Gets a CSS role of the behaviour.
		/// </summary>
		protected virtual RoleInfo GetRoleInfo(int index)
		{
			return null;
		}

		/// <summary>
		/// Creates the client events of the behaviour.
		/// </summary>
		protected virtual ClientEventsBase CreateClientEvents()
		{
			return null;
		}

		/// <summary>
		/// Adds the references of the behaviour's scripts.
		/// </summary>
		protected virtual void RegisterScripts(List<ScriptReference> scriptReferences)
		{
		}

		/// <summary>
		/// Called before the grid renders.
		/// </summary>
		protected virtual void BehaviorEvents_PreRender(object sender)
		{
		}

		/// <summary>
		/// Creates the collection of the behaviour's column settings.
		/// </summary>
		public virtual ColumnSettingCollection CreateColumnSettings()
		{
			return null;
		}

		/// <summary>
		/// Called after the posted state is loaded, while the grid raises its server events: the behaviour raises its own.
		/// </summary>
		internal protected virtual void RaisePostDataChangedEvent()
		{
		}

		#endregion

		#region Methods

		/// <summary>
		/// Returns the class of the role followed by the user's class.
		/// </summary>
		protected string ResolveCssClass(string userCss, int roleIndex)
		{
			string roleCss = null;
			RoleInfo role = this.GetRoleInfo(roleIndex);
			if (role != null && _grid != null)
			{
				AppStyleInfo info = _grid.RunBot.GetAppStyleInfo();
				string prefix = info == null ? string.Empty : info.CssPrefix;
				roleCss = prefix + role.RoleName;
			}
			if (string.IsNullOrEmpty(userCss))
				return roleCss ?? string.Empty;
			return string.IsNullOrEmpty(roleCss) ? userCss : roleCss + " " + userCss;
		}

		/// <summary>
		/// Returns the roles followed by those of the behaviours (and of the behaviours they hold), each given its index among them.
		/// </summary>
		internal static RoleInfo[] AppendRoles(RoleInfo[] roles, GridBehaviorCollection behaviors)
		{
			List<RoleInfo> all = new List<RoleInfo>(roles);
			AddRoles(all, behaviors);
			return all.ToArray();
		}

		private static void AddRoles(List<RoleInfo> all, GridBehaviorCollection behaviors)
		{
			foreach (GridBehavior behavior in behaviors)
			{
				for (int i = 0; i < behavior.GetRoleCount(); i++)
				{
					RoleInfo role = behavior.GetRoleInfo(i);
					if (role == null || all.Contains(role))
						continue;
					role.Index = all.Count;
					all.Add(role);
				}
				IGridBehaviorContainer container = behavior as IGridBehaviorContainer;
				if (container != null)
					AddRoles(all, container.Behaviors);
			}
		}

		/// <summary>
		/// Loads the posted states of the behaviours, in their order, from the index of the posted objects on; returns the index after them.
		/// </summary>
		internal static int LoadClientStates(GridBehaviorCollection behaviors, object[] objects, int index)
		{
			foreach (GridBehavior behavior in behaviors)
			{
				if (index >= objects.Length)
					break;
				object[] state = objects[index] as object[];
				if (state != null)
					((IClientState)behavior).LoadClientState(state);
				index++;
			}
			return index;
		}

		internal void Load()
		{
			this.OnLoad();
		}

		internal void Unload()
		{
			this.OnUnload();
		}

		internal void PartialClear()
		{
			this.OnPartialClear();
		}

		internal void PreRender()
		{
			this.BehaviorEvents_PreRender(_grid);
		}

		/// <summary>
		/// Copies the behaviour for another grid: the stored values and the client events.
		/// </summary>
		internal GridBehavior CloneFor(WebDataGrid grid)
		{
			GridBehavior clone = (GridBehavior)Activator.CreateInstance(this.GetType());
			this.CopyTo(clone, true);
			clone._grid = grid;
			if (_clientEvents != null && clone.ClientEvents != null)
				_clientEvents.CopyTo(clone.ClientEvents);
			return clone;
		}

		/// <summary>
		/// Copies the stored values into the target; deep also copies what the behaviour holds besides them (its settings, its behaviours, its template).
		/// </summary>
		public virtual void CopyTo(ObjectBase target, bool deep)
		{
			base.CopyTo(target);
		}

		/// <summary>
		/// Writes the client state followed by the client events of the behaviour: [..., collections, [client events]].
		/// </summary>
		internal override void WriteClientStateCore(System.Text.StringBuilder sb)
		{
			base.WriteClientStateCore(sb);
			ClientEventsBase clientEvents = this.ClientEvents;
			if (clientEvents == null)
				return;
			sb.Length--;
			sb.Append(",[");
			clientEvents.Render(sb);
			sb.Append("]]");
		}

		#endregion

		#region View state

		/// <summary>
		/// Saves the behaviour and its client events.
		/// </summary>
		protected override object SaveViewState()
		{
			object own = base.SaveViewState();
			object events = _clientEvents == null ? null : ((IStateManager)_clientEvents).SaveViewState();
			return own == null && events == null ? null : new Pair(own, events);
		}

		/// <summary>
		/// Loads the behaviour and its client events.
		/// </summary>
		protected override void LoadViewState(object savedState)
		{
			Pair pair = savedState as Pair;
			if (pair == null)
			{
				base.LoadViewState(savedState);
				return;
			}
			base.LoadViewState(pair.First);
			if (pair.Second != null && this.ClientEvents != null)
				((IStateManager)this.ClientEvents).LoadViewState(pair.Second);
		}

		/// <summary>
		/// Tracks the behaviour and its client events.
		/// </summary>
		protected override void TrackViewState()
		{
			base.TrackViewState();
			if (_clientEvents != null)
				((IStateManager)_clientEvents).TrackViewState();
		}

		#endregion

		#region Interfaces

		void IGridBehavior.RegisterScripts(List<ScriptReference> scriptReferences)
		{
			this.RegisterScripts(scriptReferences);
		}

		string ICollectionObject.GetObjectType()
		{
			return this.GetType().Name;
		}

		int ICollectionObject.Index
		{
			get { return _ownerCollection == null ? -1 : _ownerCollection.IndexOf(this); }
		}

		void ICollectionObject.OnAddedToCollection(ObjectCollection owner)
		{
			_ownerCollection = owner;
			GridBehaviorCollection behaviors = owner as GridBehaviorCollection;
			if (_grid == null && behaviors != null)
				_grid = behaviors.Grid;
		}

		void ICollectionObject.OnRemovedFromCollection(ObjectCollection owner)
		{
			_ownerCollection = null;
		}

		void ICollectionObject.SetDirty()
		{
			this.SetAllDirty();
		}

		#endregion
	}

	#endregion

	#region Collections

	/// <summary>
	/// A collection of behaviours, saved with their type names.
	/// </summary>
	public class GridBehaviorCollection : ObjectCollection
	{
		/// <summary>
		/// Gets the grid whose behaviours these are; null for the behaviours of a band.
		/// </summary>
		internal WebDataGrid Grid
		{
			get { return this.ControlMain as WebDataGrid; }
		}

		/// <summary>
		/// Creates a behaviour from its type name when view state is loaded.
		/// </summary>
		protected internal override ICollectionObject CreateCollectionObject(string objectType)
		{
			return CreateObject(objectType);
		}

		/// <summary>
		/// Creates an object of the grid's namespace from the type name its collection saved in view state
		/// (a behaviour, a column, a column setting, an editor provider).
		/// </summary>
		internal static ICollectionObject CreateObject(string objectType)
		{
			return (ICollectionObject)Activator.CreateInstance(typeof(GridBehavior).Assembly.GetType(typeof(GridBehavior).Namespace + "." + objectType, true));
		}

		/// <summary>
		/// Gets the behaviour at the index (it also tells the page parser the type of the declared behaviours).
		/// </summary>
		public GridBehavior this[int index]
		{
			get { return (GridBehavior)this.List[index]; }
		}

		/// <summary>
		/// Adds a behaviour.
		/// </summary>
		public void Add(GridBehavior behavior)
		{
			this.InternalAdd(behavior);
		}

		/// <summary>
		/// Returns the behaviour of the type, or null.
		/// </summary>
		public T GetBehavior<T>() where T : class
		{
			foreach (object behavior in this.List)
			{
				if (behavior is T)
					return (T)behavior;
			}
			return null;
		}
	}

	/// <summary>
	/// The behaviours of a grid or a band.
	/// </summary>
	public class Behaviors : GridBehaviorCollection
	{
		/// <summary>
		/// Returns the first behaviour that implements the interface, or null.
		/// </summary>
		public T GetBehaviorByInterface<T>() where T : class
		{
			return this.GetBehavior<T>();
		}

		/// <summary>
		/// Gets the Filtering behaviour, or null.
		/// </summary>
		public Filtering Filtering
		{
			get { return this.GetBehavior<Filtering>(); }
		}

		/// <summary>
		/// Gets the SummaryRow behaviour, or null.
		/// </summary>
		public SummaryRow SummaryRow
		{
			get { return this.GetBehavior<SummaryRow>(); }
		}

		/// <summary>
		/// Gets the EditingCore behaviour, or null.
		/// </summary>
		public EditingCore EditingCore
		{
			get { return this.GetBehavior<EditingCore>(); }
		}

		/// <summary>
		/// Gets the RowSelectors behaviour, or null.
		/// </summary>
		public RowSelectors RowSelectors
		{
			get { return this.GetBehavior<RowSelectors>(); }
		}

		/// <summary>
		/// Tells every behaviour that its grid loads it.
		/// </summary>
		public void LoadBehaviors()
		{
			foreach (GridBehavior behavior in this.List)
			{
				if (behavior.Grid == null)
					behavior.Grid = this.Grid;
				behavior.Load();
			}
		}

		/// <summary>
		/// Tells every behaviour that its grid unloads it.
		/// </summary>
		public void UnloadBehaviors()
		{
			foreach (GridBehavior behavior in this.List)
				behavior.Unload();
		}
	}

	/// <summary>
	/// The behaviours declared on a band (or on the hierarchical grid, its root band).
	/// </summary>
	public class BandBehaviors : Behaviors
	{
		/// <summary>
		/// Gets or sets the band of the behaviours.
		/// </summary>
		public IBand Owner { get; set; }
	}

	#endregion

	#region GridBehaviorEvents

	/// <summary>
	/// The hooks through which the behaviours take part in the grid's rendering: the XSL hooks while the grid builds
	/// its stylesheet, AfterGridRender and RegisterScripts.
	/// </summary>
	public class GridBehaviorEvents
	{
		#region Delegates

		/// <summary>Handles RegisterScripts.</summary>
		public delegate void RegisterScriptsHandler(object sender, RegisterScriptsEventArgs e);
		/// <summary>Handles AfterHeaderXslRender.</summary>
		public delegate void AfterHeaderXslRenderHandler(object sender, RenderingXslEventArgs e);
		/// <summary>Handles BeforeFooterXslRender.</summary>
		public delegate void BeforeFooterXslRenderHandler(object sender, RenderingXslEventArgs e);
		/// <summary>Handles CreateCustomTemplates.</summary>
		public delegate void CreateCustomTemplateHandler(object sender, RenderingXslEventArgs e);
		/// <summary>Handles BeforeRenderingFooterSizeRow.</summary>
		public delegate void BeforeRenderingFooterSizeRowHandler(object sender, CancelEventArgs e);
		/// <summary>Handles AfterGridRender.</summary>
		public delegate void AfterGridRenderHandler(object sender, RenderEventArgs e);

		#endregion

		#region Members

		private WebDataGrid _grid;

		#endregion

		#region Constructors

		/// <summary>
		/// Creates the hooks of a grid.
		/// </summary>
		public GridBehaviorEvents(WebDataGrid grid)
		{
			_grid = grid;
		}

		/// <summary>
		/// Creates hooks without a grid.
		/// </summary>
		protected GridBehaviorEvents()
		{
		}

		#endregion

		#region Events

		/// <summary>Occurs when the grid's scripts are registered.</summary>
		public event RegisterScriptsHandler RegisterScripts;
		/// <summary>Occurs after the header row is written to the stylesheet; the context node holds the header records.</summary>
		public event AfterHeaderXslRenderHandler AfterHeaderXslRender;
		/// <summary>Occurs before the footer row is written to the stylesheet; the context node holds the footer records.</summary>
		public event BeforeFooterXslRenderHandler BeforeFooterXslRender;
		/// <summary>Occurs when the behaviours may add top-level templates to the stylesheet.</summary>
		public event CreateCustomTemplateHandler CreateCustomTemplates;
		/// <summary>Occurs before the footer size row is written; cancel to leave it out.</summary>
		public event BeforeRenderingFooterSizeRowHandler BeforeRenderingFooterSizeRow;
		/// <summary>Occurs after the grid has rendered.</summary>
		public event AfterGridRenderHandler AfterGridRender;
		/// <summary>Occurs before the grid renders.</summary>
		public event EventHandler PreRender;

		#endregion

		#region Raisers

		internal void OnRegisterScripts(List<ScriptReference> references)
		{
			if (this.RegisterScripts != null)
				this.RegisterScripts(_grid, new RegisterScriptsEventArgs(references));
		}

		internal void OnAfterHeaderXslRender(XmlWriter writer)
		{
			if (this.AfterHeaderXslRender != null)
				this.AfterHeaderXslRender(_grid, new RenderingXslEventArgs(writer));
		}

		internal void OnBeforeFooterXslRender(XmlWriter writer)
		{
			if (this.BeforeFooterXslRender != null)
				this.BeforeFooterXslRender(_grid, new RenderingXslEventArgs(writer));
		}

		internal void OnCreateCustomTemplates(XmlWriter writer)
		{
			if (this.CreateCustomTemplates != null)
				this.CreateCustomTemplates(_grid, new RenderingXslEventArgs(writer));
		}

		internal bool OnBeforeRenderingFooterSizeRow()
		{
			CancelEventArgs e = new CancelEventArgs();
			if (this.BeforeRenderingFooterSizeRow != null)
				this.BeforeRenderingFooterSizeRow(_grid, e);
			return e.Cancel;
		}

		internal void OnAfterGridRender(HtmlTextWriter writer)
		{
			if (this.AfterGridRender != null)
				this.AfterGridRender(_grid, new RenderEventArgs(writer));
		}

		internal void OnPreRender()
		{
			if (this.PreRender != null)
				this.PreRender(_grid, EventArgs.Empty);
		}

		/// <summary>
		/// Called before a record template is written; no behaviour here writes anything there.
		/// </summary>
		public void OnBeforeAuxiliaryRecordXslRender(XmlWriter writer)
		{
		}

		/// <summary>
		/// Writes the leading cells of a record: the expansion cell of the grid.
		/// </summary>
		public void OnBeforeRecordItemsXslRender(XmlWriter writer, string selectorCss, string expansionCss)
		{
			if (_grid != null)
				_grid.RenderExpansionCellXsl(writer, expansionCss);
		}

		/// <summary>
		/// Returns whether a behaviour wrote the cells of a record: none here does, so the grid writes them.
		/// </summary>
		public bool OnRecordItemsXslRendering(XmlWriter writer, bool auxiliary)
		{
			return false;
		}

		/// <summary>
		/// Called when ShowHeader of the band changed; the grid reads it when it renders.
		/// </summary>
		public void OnShowHeaderChanged(IBand band)
		{
		}

		/// <summary>
		/// Called when ShowFooter of the band changed; the grid reads it when it renders.
		/// </summary>
		public void OnShowFooterChanged(IBand band)
		{
		}

		#endregion
	}

	/// <summary>
	/// The hooks of the hierarchical grid.
	/// </summary>
	public class GridHierarchicalBehaviorEvents : GridBehaviorEvents
	{
		/// <summary>
		/// Creates the hooks of the hierarchical grid.
		/// </summary>
		public GridHierarchicalBehaviorEvents(WebHierarchicalDataGrid grid)
		{
		}
	}

	#endregion

	#region Client events and flags

	/// <summary>
	/// Base class of the client events of the behaviours.
	/// </summary>
	public class BehaviorClientEventsBase : ClientEventsBase
	{
		/// <summary>
		/// Creates the client events of a behaviour of the grid.
		/// </summary>
		public BehaviorClientEventsBase(WebDataGrid owner, bool trackViewState) : base(owner, trackViewState)
		{
		}
	}

	/// <summary>
	/// The grid's events that post back by themselves.
	/// </summary>
	public class DataGridAutoPostBackFlags : ObjectBase
	{
		private const string HeaderCheckBoxCheckedID = "headerCheckBoxChecked";

		/// <summary>
		/// Creates the flags.
		/// </summary>
		public DataGridAutoPostBackFlags(bool trackViewState) : base(trackViewState)
		{
		}

		/// <summary>
		/// Gets or sets whether clicking a header check box posts back.
		/// </summary>
		[DefaultValue(false)]
		[NotifyParentProperty(true)]
		public bool HeaderCheckBoxChecked
		{
			get { return this.GetValue(HeaderCheckBoxCheckedID, false); }
			set { this.SetValue(HeaderCheckBoxCheckedID, value); }
		}

		/// <summary>
		/// Gets whether no flag is set.
		/// </summary>
		public override bool IsEmpty
		{
			get { return !this.HeaderCheckBoxChecked; }
		}

	}

	#endregion

	#region Column settings

	/// <summary>
	/// Base class of the settings a behaviour keeps per column.
	/// </summary>
	public class ColumnSetting : ObjectBase, ICollectionObject
	{
		private const string ColumnKeyID = "CS_Key";
		private WebDataGrid _grid;
		private ObjectCollection _owner;

		/// <summary>Creates a setting.</summary>
		public ColumnSetting()
		{
		}

		/// <summary>Creates a setting of the grid.</summary>
		public ColumnSetting(WebDataGrid grid)
		{
			_grid = grid;
		}

		/// <summary>Gets or sets the key of the column.</summary>
		[DefaultValue("")]
		public string ColumnKey
		{
			get { return this.GetValue(ColumnKeyID, string.Empty); }
			set { this.SetValue(ColumnKeyID, value); }
		}

		/// <summary>Gets the grid of the setting.</summary>
		[Browsable(false)]
		public WebDataGrid Grid
		{
			get
			{
				if (_grid == null)
				{
					ColumnSettingCollection owner = _owner as ColumnSettingCollection;
					if (owner != null)
						_grid = owner.Grid;
				}
				return _grid;
			}
		}

		/// <summary>Gets the grid of the setting.</summary>
		[Browsable(false)]
		public WebDataGrid BaseGrid
		{
			get { return this.Grid; }
		}

		string ICollectionObject.GetObjectType()
		{
			return this.GetType().Name;
		}

		int ICollectionObject.Index
		{
			get { return _owner == null ? -1 : _owner.IndexOf(this); }
		}

		void ICollectionObject.OnAddedToCollection(ObjectCollection owner)
		{
			_owner = owner;
		}

		void ICollectionObject.OnRemovedFromCollection(ObjectCollection owner)
		{
			_owner = null;
		}

		void ICollectionObject.SetDirty()
		{
			this.SetAllDirty();
		}
	}

	/// <summary>
	/// Base class of the collections of column settings.
	/// </summary>
	public class ColumnSettingCollection : ObjectCollection
	{
		private WebDataGrid _grid;

		/// <summary>Creates a collection.</summary>
		public ColumnSettingCollection()
		{
		}

		/// <summary>Creates the collection of the grid.</summary>
		public ColumnSettingCollection(WebDataGrid grid)
		{
			_grid = grid;
		}

		/// <summary>Gets the grid of the collection.</summary>
		public WebDataGrid Grid
		{
			get { return _grid ?? this.ControlMain as WebDataGrid; }
		}

		/// <summary>Creates a setting from its type name when view state is loaded.</summary>
		protected internal override ICollectionObject CreateCollectionObject(string objectType)
		{
			return GridBehaviorCollection.CreateObject(objectType);
		}

		/// <summary>Gets the setting of the column key, or null.</summary>
		public ColumnSetting this[string columnKey]
		{
			get
			{
				foreach (ColumnSetting setting in this.List)
				{
					if (setting.ColumnKey == columnKey)
						return setting;
				}
				return null;
			}
		}

		/// <summary>Gets the setting at the index.</summary>
		public ColumnSetting this[int index]
		{
			get { return (ColumnSetting)this.List[index]; }
		}

		/// <summary>Adds a setting.</summary>
		public void Add(ColumnSetting setting)
		{
			this.InternalAdd(setting);
		}
	}

	#endregion
}
