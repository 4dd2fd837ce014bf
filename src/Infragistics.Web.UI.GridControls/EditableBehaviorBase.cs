using System;
using System.Collections;
using System.ComponentModel;
using System.Web.UI;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.Framework.AppStyling;

namespace Infragistics.Web.UI.GridControls
{
	#region Interfaces and enums

	/// <summary>
	/// A behaviour that edits the grid's data.
	/// </summary>
	public interface IEditingBehavior
	{
		/// <summary>Gets whether the edits are kept on the client and posted together.</summary>
		bool BatchUpdating { get; }
	}

	/// <summary>
	/// A behaviour with a template of its own, instantiated into the grid.
	/// </summary>
	public interface ITemplateBehavior
	{
		/// <summary>Gets or sets the template.</summary>
		ITemplate Template { get; set; }
		/// <summary>Returns the names of the templates.</summary>
		string[] GetTemplateNames();
		/// <summary>Instantiates the templates into the grid.</summary>
		void InstantiateTemplates();
	}

	/// <summary>
	/// A behaviour whose rows meet the scroll bar and fill the corner next to it.
	/// </summary>
	public interface IScrollbarIntersection
	{
		/// <summary>Gets whether the corner above the scroll bar is filled.</summary>
		bool HasTopScrollbarIntersection { get; }
		/// <summary>Gets the class of the corner above the scroll bar.</summary>
		string TopScrollbarIntersectionCss { get; }
		/// <summary>Gets whether the corner below the scroll bar is filled.</summary>
		bool HasBottomScrollbarIntersection { get; }
		/// <summary>Gets the class of the corner below the scroll bar.</summary>
		string BottomScrollbarIntersectionCss { get; }
		/// <summary>Gets the HTML of the corner below the scroll bar.</summary>
		string BottomIntersectionHTML { get; }
		/// <summary>Gets the HTML of the corner above the scroll bar.</summary>
		string TopIntersectionHTML { get; }
	}

	/// <summary>
	/// A behaviour that takes part in the bands of a hierarchical grid.
	/// </summary>
	public interface IHierarchicalBehavior
	{
	}

	/// <summary>
	/// A column whose cells show a check box.
	/// </summary>
	public interface ICheckBoxField
	{
		/// <summary>Returns the state of the check box for the value.</summary>
		CheckBoxState CalculateState(object value);
	}

	/// <summary>
	/// The state of a grid check box.
	/// </summary>
	public enum CheckBoxState
	{
		/// <summary>Not checked.</summary>
		Unchecked,
		/// <summary>Checked.</summary>
		Checked,
		/// <summary>Neither (a null value).</summary>
		Partial
	}

	/// <summary>
	/// Where the add-new row stands.
	/// </summary>
	public enum AddNewRowAlignment
	{
		/// <summary>Above the rows.</summary>
		Top,
		/// <summary>Below the rows.</summary>
		Bottom
	}

	/// <summary>
	/// The click that opens an editor.
	/// </summary>
	public enum EditMouseClickAction
	{
		/// <summary>A single click.</summary>
		Single,
		/// <summary>A double click.</summary>
		Double
	}

	/// <summary>
	/// The images of the grid's check boxes.
	/// </summary>
	public class GridCheckBox
	{
		private RunBot _runBot;

		/// <summary>
		/// Creates the check box of the grid's bot.
		/// </summary>
		public GridCheckBox(RunBot runBot)
		{
			_runBot = runBot;
		}

		/// <summary>
		/// Returns the URL of the image of the state, in the images of the grid's style set.
		/// </summary>
		public string GetRenderImageUrl(CheckBoxState state)
		{
			string name = state == CheckBoxState.Checked ? "ig_checkbox_on.gif" : (state == CheckBoxState.Partial ? "ig_checkbox_partial.gif" : "ig_checkbox_off.gif");
			return _runBot == null ? name : _runBot.StyleBot.ResolveImageUrl(name);
		}
	}

	/// <summary>
	/// Names the behaviour that holds a behaviour (for the designer).
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ParentObjectTypeAttribute : Attribute
	{
		/// <summary>Creates the attribute for the holding type.</summary>
		public ParentObjectTypeAttribute(Type parentType)
		{
		}
	}

	/// <summary>
	/// Names the designer of a behaviour.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class GridBehaviorDesignerAttribute : Attribute
	{
		/// <summary>Creates the attribute for the designer's type name.</summary>
		public GridBehaviorDesignerAttribute(string designerTypeName)
		{
		}
	}

	/// <summary>
	/// What the build of the assembly is.
	/// </summary>
	internal static class FrameworkAssemblyRef
	{
		/// <summary>Gets whether the assembly is a debug build: its checks of the declared settings then run.</summary>
#if DEBUG
		public const bool IsDebug = true;
#else
		public const bool IsDebug = false;
#endif
	}

	#endregion

	#region EditableBehaviorBase

	/// <summary>
	/// Base class of the editing behaviours (cell editing, row editing, row adding): settings per column, the EditCell role,
	/// the posted state of the column settings.
	/// </summary>
	public abstract class EditableBehaviorBase : GridBehavior, IColumnSettings
	{
		#region Members

		private ColumnSettingCollection _columnSettings;
		private static readonly RoleInfo[] _roles = new RoleInfo[] { new RoleInfo("EditCell", -1, null, 500) };

		#endregion

		#region Roles

		/// <summary>
		/// Gets the number of roles: EditCell.
		/// </summary>
		protected override int GetRoleCount()
		{
			return 1;
		}

		/// <summary>
		/// Gets the EditCell role.
		/// </summary>
		protected override RoleInfo GetRoleInfo(int index)
		{
			return index == 0 ? _roles[0] : null;
		}

		#endregion

		#region Column settings

		ColumnSettingCollection IColumnSettings.ColumnSettings
		{
			get
			{
				if (_columnSettings == null)
				{
					_columnSettings = this.CreateColumnSettings();
					if (_columnSettings != null && this.IsTrackingViewState && !((IStateManager)_columnSettings).IsTrackingViewState)
						((IStateManager)_columnSettings).TrackViewState();
				}
				return _columnSettings;
			}
		}

		string IColumnSettings.ItemName
		{
			get { return this.ColumnSettingName; }
		}

		/// <summary>
		/// Returns whether the column's setting makes it read-only.
		/// </summary>
		internal bool IsReadOnly(string columnKey)
		{
			ColumnSettingCollection settings = ((IColumnSettings)this).ColumnSettings;
			ColumnEditSetting setting = settings == null ? null : settings[columnKey] as ColumnEditSetting;
			return setting != null && setting.ReadOnly;
		}

		#endregion

		#region Life cycle

		/// <summary>
		/// Gives the column settings the grid.
		/// </summary>
		protected override void OnLoad()
		{
			base.OnLoad();
			if (_columnSettings != null && _columnSettings.ControlMain == null)
				_columnSettings.ControlMain = this.Grid;
		}

		/// <summary>
		/// Writes the column settings to the client, keyed by column.
		/// </summary>
		protected override void SaveClientCollections(ArrayList collectionList)
		{
			base.SaveClientCollections(collectionList);
			collectionList.Add(((IColumnSettings)this).ColumnSettings ?? (object)new ArrayList());
		}

		/// <summary>
		/// Copies the stored values and, deep, the column settings.
		/// </summary>
		public override void CopyTo(ObjectBase target, bool deep)
		{
			base.CopyTo(target, deep);
			EditableBehaviorBase editable = target as EditableBehaviorBase;
			if (!deep || editable == null || _columnSettings == null)
				return;
			ColumnSettingCollection settings = ((IColumnSettings)editable).ColumnSettings;
			foreach (ColumnSetting setting in _columnSettings)
			{
				ColumnSetting copy = (ColumnSetting)Activator.CreateInstance(setting.GetType());
				setting.CopyTo(copy);
				settings.Add(copy);
			}
		}

		#endregion

		#region View state

		/// <summary>
		/// Saves the behaviour and its column settings.
		/// </summary>
		protected override object SaveViewState()
		{
			object own = base.SaveViewState();
			object settings = _columnSettings == null ? null : ((IStateManager)_columnSettings).SaveViewState();
			return settings == null ? own : new object[] { own, settings };
		}

		/// <summary>
		/// Loads the behaviour and its column settings.
		/// </summary>
		protected override void LoadViewState(object savedState)
		{
			object[] state = savedState as object[];
			if (state == null || state.Length != 2)
			{
				base.LoadViewState(savedState);
				return;
			}
			base.LoadViewState(state[0]);
			ColumnSettingCollection settings = ((IColumnSettings)this).ColumnSettings;
			if (settings != null)
				((IStateManager)settings).LoadViewState(state[1]);
		}

		/// <summary>
		/// Tracks the behaviour and its column settings.
		/// </summary>
		protected override void TrackViewState()
		{
			base.TrackViewState();
			if (_columnSettings != null)
				((IStateManager)_columnSettings).TrackViewState();
		}

		#endregion
	}

	#endregion

	#region Column settings

	/// <summary>
	/// A column setting of an editing behaviour: whether the column is read-only (client property 0).
	/// </summary>
	public class ColumnEditSetting : ColumnSetting
	{
		/// <summary>Creates a setting.</summary>
		public ColumnEditSetting()
		{
		}

		/// <summary>Creates a setting of the grid.</summary>
		public ColumnEditSetting(WebDataGrid grid) : base(grid)
		{
		}

		/// <summary>Gets the number of client properties.</summary>
		protected override int PropCount
		{
			get { return 1; }
		}

		/// <summary>Gets or sets whether the cells of the column cannot be edited.</summary>
		[DefaultValue(false)]
		[NotifyParentProperty(true)]
		public virtual bool ReadOnly
		{
			get { return this.GetValue(0, false); }
			set { this.SetValue(0, value); }
		}

		/// <summary>Gets the key of the setting in the client state: the column key.</summary>
		protected internal override string FullAddress
		{
			get { return this.ColumnKey; }
		}
	}

	/// <summary>
	/// The setting of a column for cell or row editing: read-only, and the editor provider that edits it.
	/// </summary>
	public class EditingColumnSetting : ColumnEditSetting
	{
		private const string EditorIDKey = "ECS_Editor";

		/// <summary>Creates a setting.</summary>
		public EditingColumnSetting()
		{
		}

		/// <summary>Gets or sets the ID of the grid's editor provider that edits the column.</summary>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		public string EditorID
		{
			get { return this.GetValue(EditorIDKey, string.Empty); }
			set { this.SetValue(EditorIDKey, value); }
		}

		/// <summary>Writes the client id of the editor provider ("eid").</summary>
		protected override void SaveClientProperties()
		{
			base.SaveClientProperties();
			IEditorProvider provider = this.Grid == null ? null : this.Grid.EditorProviders.FindProvider(this.EditorID);
			if (provider != null)
				this.WriteClientOnlyProperty("eid", provider.ClientID);
		}
	}

	/// <summary>
	/// The column settings of cell or row editing.
	/// </summary>
	public class EditingColumnSettings : ColumnSettingCollection
	{
		/// <summary>Creates the collection.</summary>
		public EditingColumnSettings()
		{
		}

		/// <summary>Creates the collection of the grid.</summary>
		public EditingColumnSettings(WebDataGrid grid) : base(grid)
		{
		}

		/// <summary>Gets the setting of the column key, or null.</summary>
		public new EditingColumnSetting this[string columnKey]
		{
			get { return base[columnKey] as EditingColumnSetting; }
		}

		/// <summary>Gets the setting at the index.</summary>
		public new EditingColumnSetting this[int index]
		{
			get { return (EditingColumnSetting)this.List[index]; }
		}
	}

	#endregion

	#region EditableClientEvents

	/// <summary>
	/// The client events of the editing behaviours: EnteringEditMode, EnteredEditMode, ExitingEditMode and ExitedEditMode
	/// (ids 3 to 6), as RowEditClientEvents defines them.
	/// </summary>
	public class EditableClientEvents : RowEditClientEvents
	{
		/// <summary>
		/// Creates the client events of an editing behaviour of the grid.
		/// </summary>
		public EditableClientEvents(WebDataGrid owner, bool trackViewState) : base(owner, trackViewState)
		{
		}
	}

	#endregion
}
