using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.Framework.Data;

namespace Infragistics.Web.UI.GridControls
{
	/// <summary>
	/// The editing of a grid: it holds the editing behaviours (CellEditing, RowEditing, RowEditingTemplate, RowAdding,
	/// RowDeleting), loads them with the grid, puts the editor providers' controls into the grid, and turns the posted edits
	/// into changes of the data source, raising RowUpdating/RowUpdated, RowAdding/RowAdded and RowsDeleting/RowDeleted.
	/// </summary>
	/// <remarks>
	/// The posted client state of the behaviour is [positional properties, the states of its behaviours in their order,
	/// collections, transaction lists, edits]. Edits is a list, applied in its order, of
	/// ["u", key, {columnKey: value}] (update a row), ["a", null, {columnKey: value}] (add a row) and ["d", key] (delete a row);
	/// key is the row's values of the grid's DataKeyFields, or [row index] when the grid has none.
	/// </remarks>
	[ParseChildren(true)]
	public class EditingCore : GridBehavior, IGridBehaviorContainer, IEditingBehavior
	{
		#region Members

		internal const string BehaviorName = "EditingCore";
		/// <summary>
		/// Client property index of BatchUpdating. PropCount counts it, so a new client property
		/// needs its own index and a larger PropCount.
		/// </summary>
		private const int BatchUpdatingID = 1;

		private EditingBehaviorCollection _behaviors;
		/// <summary>
		/// Held from LoadClientStateCore until RaisePostDataChangedEvent, which clears it so the
		/// same edits are never applied twice.
		/// </summary>
		private object[] _postedEdits;
		/// <summary>
		/// Set by ApplyChange and cleared in Grid_PreRender, so the grid binds once after all the
		/// edits of a request, not once per edit.
		/// </summary>
		private bool _rebind;
		/// <summary>
		/// Kept so OnUnload can detach the same delegate. The null check stops a second OnLoad from
		/// attaching it twice.
		/// </summary>
		private EventHandler _preRender;

		#endregion

		#region Properties

		/// <summary>Gets the name of the behaviour.</summary>
		public override string Name
		{
			get { return BehaviorName; }
		}

		/// <summary>Gets the number of client properties: Enabled, BatchUpdating.</summary>
		protected override int PropCount
		{
			get { return 2; }
		}

		/// <summary>
		/// Gets the editing behaviours.
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public EditingBehaviorCollection Behaviors
		{
			get
			{
				if (_behaviors == null)
				{
					_behaviors = new EditingBehaviorCollection(this, this.Grid);
					// The collection is made lazily. If it is made after tracking began, it must
					// start tracking now, or its later changes would be missing from view state.
					if (this.IsTrackingViewState)
						((IStateManager)_behaviors).TrackViewState();
				}
				return _behaviors;
			}
		}

		GridBehaviorCollection IGridBehaviorContainer.Behaviors
		{
			get { return this.Behaviors; }
		}

		/// <summary>
		/// Gets or sets whether the edits are kept on the client and posted together, instead of each edit posting back.
		/// </summary>
		[DefaultValue(false)]
		public bool BatchUpdating
		{
			get { return this.GetValue(BatchUpdatingID, false); }
			set { this.SetValue(BatchUpdatingID, value); }
		}

		/// <summary>
		/// Gets the client events of the editing.
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public EditingClientEvents EditingClientEvents
		{
			get { return this.ClientEvents as EditingClientEvents; }
		}

		#endregion

		#region Behaviour overrides

		/// <summary>Creates the client events of the editing.</summary>
		protected override ClientEventsBase CreateClientEvents()
		{
			return new EditingClientEvents(this.Grid, this.IsTrackingViewState);
		}

		/// <summary>
		/// Loads the editing behaviours, instantiates their templates and puts the editor controls into the grid.
		/// </summary>
		protected override void OnLoad()
		{
			base.OnLoad();
			WebDataGrid grid = this.Grid;
			this.Behaviors.ControlMain = grid;
			foreach (GridBehavior behavior in this.Behaviors)
			{
				// Each behaviour gets this grid before its Load runs.
				behavior.Grid = grid;
				behavior.Load();
				ITemplateBehavior templateBehavior = behavior as ITemplateBehavior;
				// Templates are instantiated only while the grid is on a page.
				if (templateBehavior != null && grid.Page != null)
					templateBehavior.InstantiateTemplates();
			}
			if (grid.HasEditorProviders)
			{
				foreach (IEditorProvider provider in grid.EditorProviders)
					provider.AddEditorTo(grid.TemplateContainerControl);
			}
			if (_preRender == null)
			{
				_preRender = new EventHandler(this.Grid_PreRender);
				grid.BehaviorEvents.PreRender += _preRender;
			}
		}

		/// <summary>
		/// Unloads the editing behaviours.
		/// </summary>
		protected override void OnUnload()
		{
			base.OnUnload();
			// The grid may already be gone here. The handler reference is dropped either way, so a
			// later OnLoad attaches a fresh one.
			if (_preRender != null && this.Grid != null)
				this.Grid.BehaviorEvents.PreRender -= _preRender;
			_preRender = null;
			if (_behaviors != null)
			{
				foreach (GridBehavior behavior in _behaviors)
					behavior.Unload();
			}
		}

		/// <summary>
		/// Tells the editing behaviours that the grid cleared its rows.
		/// </summary>
		protected override void OnPartialClear()
		{
			base.OnPartialClear();
			if (_behaviors != null)
			{
				foreach (GridBehavior behavior in _behaviors)
					behavior.PartialClear();
			}
		}

		/// <summary>
		/// Lets the editing behaviours prepare for rendering.
		/// </summary>
		protected override void BehaviorEvents_PreRender(object sender)
		{
			base.BehaviorEvents_PreRender(sender);
			foreach (GridBehavior behavior in this.Behaviors)
				behavior.PreRender();
		}

		/// <summary>
		/// Adds the scripts of the editing and of its behaviours.
		/// </summary>
		protected override void RegisterScripts(List<ScriptReference> scriptReferences)
		{
			base.RegisterScripts(scriptReferences);
			scriptReferences.Add(this.ControlRunBot.ResolveScriptReference("Infragistics.Web.UI.GridControls.WebDataGrid.js", "Infragistics.Web.UI.GridControls.WebDataGrid.js_obf", "igWebDataGridEditingCore.js"));
			foreach (IGridBehavior behavior in this.Behaviors)
				behavior.RegisterScripts(scriptReferences);
		}

		/// <summary>
		/// Copies the stored values and, deep, the editing behaviours.
		/// </summary>
		public override void CopyTo(ObjectBase target, bool deep)
		{
			base.CopyTo(target, deep);
			EditingCore core = target as EditingCore;
			// A shallow copy takes only the stored values. Deep clones get no grid until OnLoad
			// assigns it.
			if (!deep || core == null || _behaviors == null)
				return;
			foreach (GridBehavior behavior in _behaviors)
				core.Behaviors.Add(behavior.CloneFor(null));
		}

		#endregion

		#region Client state

		/// <summary>
		/// Writes the states of the editing behaviours, in their order.
		/// </summary>
		protected override void SaveClientObjects(ArrayList propertyObjectList)
		{
			base.SaveClientObjects(propertyObjectList);
			// States are paired with behaviours by position, so this order must match the order
			// LoadClientObjects reads.
			foreach (GridBehavior behavior in this.Behaviors)
				propertyObjectList.Add(behavior);
		}

		/// <summary>
		/// Writes the editor providers of the grid.
		/// </summary>
		protected override void SaveClientCollections(ArrayList collectionList)
		{
			base.SaveClientCollections(collectionList);
			if (this.Grid != null && this.Grid.HasEditorProviders)
				collectionList.Add(this.Grid.EditorProviders);
		}

		/// <summary>
		/// Loads the posted states of the editing behaviours, in their order.
		/// </summary>
		protected override int LoadClientObjects(object[] objects)
		{
			// The base returns the index after its own entries, and the behaviour states start at
			// that index.
			return GridBehavior.LoadClientStates(this.Behaviors, objects, base.LoadClientObjects(objects));
		}

		/// <summary>
		/// Applies the posted transaction lists of the editing behaviours.
		/// </summary>
		protected override void LoadClientObjectsTransactionList()
		{
			base.LoadClientObjectsTransactionList();
			foreach (GridBehavior behavior in this.Behaviors)
				((IClientState)behavior).LoadTransationList(false);
		}

		/// <summary>
		/// Loads the posted state and keeps the posted edits (its fifth entry) until the grid raises its events.
		/// </summary>
		internal override void LoadClientStateCore(object[] state)
		{
			base.LoadClientStateCore(state);
			// Index 4 is the edits list of [properties, behaviour states, collections, transaction
			// lists, edits]. A shorter or missing state means there are no edits.
			_postedEdits = state != null && state.Length > 4 ? state[4] as object[] : null;
		}

		#endregion

		#region Posted edits

		/// <summary>
		/// Applies the posted edits to the data source, raising the editing events, and has the grid bind again.
		/// </summary>
		internal protected override void RaisePostDataChangedEvent()
		{
			base.RaisePostDataChangedEvent();
			object[] edits = _postedEdits;
			// Cleared before applying, so an exception partway through cannot make a later call
			// replay the list.
			_postedEdits = null;
			if (edits == null || edits.Length == 0 || this.Grid == null || !this.Enabled)
				return;
			// Bound first so that FindRow sees the posted rows. Rows are not rebound until
			// PreRender, so the index keys of later edits still refer to this binding even after
			// earlier deletes.
			this.Grid.EnsureDataBoundInternal();
			foreach (object entry in edits)
			{
				object[] edit = entry as object[];
				if (edit == null || edit.Length == 0)
					continue;
				string action = edit[0] as string;
				object[] key = edit.Length > 1 ? edit[1] as object[] : null;
				Dictionary<string, object> values = edit.Length > 2 ? edit[2] as Dictionary<string, object> : null;
				// Updates are not gated by an enabled behaviour here. Columns that an enabled cell
				// or row editing makes read-only are dropped in ToFieldValues. Unknown actions are
				// skipped.
				if (action == "u")
					this.UpdateRow(this.FindRow(key), values);
				else if (action == "a" && this.HasEnabled<RowAdding>())
					this.AddRow(values);
				else if (action == "d" && this.HasEnabled<RowDeleting>())
					this.DeleteRow(this.FindRow(key));
			}
		}

		/// <summary>
		/// Returns whether the grid has an enabled editing behaviour of the type.
		/// </summary>
		private bool HasEnabled<T>() where T : GridBehavior
		{
			T behavior = this.Behaviors.GetBehavior<T>();
			return behavior != null && behavior.Enabled;
		}

		/// <summary>
		/// Returns the row of the posted key: by the data key, or by the index when the grid has no key fields.
		/// </summary>
		private GridRecord FindRow(object[] key)
		{
			if (WebDataGrid.SplitKeys(this.Grid.DataKeyFields).Length > 0)
				return this.Grid.Rows.FromKey(key);
			// Without key fields the key is [row index]. For example, a posted [3] or ["3"] gives
			// Rows[3].
			return this.Grid.Rows[Convert.ToInt32(key[0], CultureInfo.InvariantCulture)];
		}

		/// <summary>
		/// Returns whether an enabled cell or row editing makes the column read-only.
		/// </summary>
		private bool IsReadOnly(string columnKey)
		{
			foreach (GridBehavior behavior in this.Behaviors)
			{
				EditableBehaviorBase editable = behavior as EditableBehaviorBase;
				// RowAdding's settings are left out, so they never make a column read-only for
				// updates. Only enabled behaviours count.
				if (editable != null && !(editable is RowAdding) && editable.Enabled && editable.IsReadOnly(columnKey))
					return true;
			}
			return false;
		}

		/// <summary>
		/// Turns posted cell values into data field values: the bound columns only, converted to the columns' types.
		/// </summary>
		private Hashtable ToFieldValues(Dictionary<string, object> posted, bool skipReadOnly)
		{
			Hashtable values = new Hashtable();
			if (posted == null)
				return values;
			foreach (KeyValuePair<string, object> pair in posted)
			{
				BoundDataField field = this.Grid.Fields.FromKey(pair.Key) as BoundDataField;
				// Unbound columns and columns without a data field are skipped. Adds pass
				// skipReadOnly false, so they still take values for read-only columns.
				if (field == null || string.IsNullOrEmpty(field.DataFieldName) || (skipReadOnly && this.IsReadOnly(pair.Key)))
					continue;
				values[field.DataFieldName] = ConvertValue(pair.Value, field.Type);
			}
			return values;
		}

		/// <summary>
		/// Returns the default value of a row adding setting, converted to its column's type (an InvalidCastException when it does not convert).
		/// </summary>
		private static object DefaultValueOf(RowAddingColumnSetting setting)
		{
			setting.ConvertStringToObject(setting.DefaultValueAsString);
			return setting.DefaultValue;
		}

		private static object ConvertValue(object value, Type type)
		{
			// Values already of the column's type, and values for untyped or object columns, pass
			// unchanged.
			if (value == null || type == null || type == typeof(object) || type.IsInstanceOfType(value))
				return value;
			Type target = Nullable.GetUnderlyingType(type) ?? type;
			string text = value as string;
			if (text != null)
				return text.Length == 0 && target != typeof(string) ? null : DataBot.ChangeType(text, target);
			// A failed conversion throws here, before RowUpdating or RowAdding is raised and
			// outside ApplyChange. It stops the rest of the edits.
			return Convert.ChangeType(value, target, CultureInfo.InvariantCulture);
		}

		private void UpdateRow(GridRecord row, Dictionary<string, object> posted)
		{
			if (row == null)
				return;
			Hashtable values = this.ToFieldValues(posted, true);
			// Old values are read from the row's cells before any change. Handlers may replace or
			// cancel args.Values.
			RowUpdatingEventArgs args = new RowUpdatingEventArgs(row, values, ValuesOf(row));
			this.Raise(WebDataGrid.EventRowUpdatingID, args);
			if (args.Cancel)
				return;
			this.ApplyChange(delegate
			{
				DataSourceView control = this.DataSourceControlView;
				// The callback returns false when there is an exception, which makes the data
				// source rethrow it. ApplyChange then catches it and hands it to RowUpdated.
				if (control != null)
					control.Update(this.KeysOf(row), args.Values, args.OldValues, delegate(int count, Exception e) { return e == null; });
				else
					WriteValues(row.DataItem, args.Values);
			}, WebDataGrid.EventRowUpdatedID, error => new RowUpdatedEventArgs(row.IDPair, error));
		}

		private void AddRow(Dictionary<string, object> posted)
		{
			Hashtable values = this.ToFieldValues(posted, false);
			RowAdding adding = this.Behaviors.RowAdding;
			if (adding != null)
			{
				foreach (RowAddingColumnSetting setting in adding.ColumnSettings)
				{
					BoundDataField field = this.Grid.Fields.FromKey(setting.ColumnKey) as BoundDataField;
					// A default is used only for a bound column whose field was not posted. A null
					// default adds nothing.
					object value = field == null || values.ContainsKey(field.DataFieldName) ? null : DefaultValueOf(setting);
					if (value != null)
						values[field.DataFieldName] = value;
				}
			}
			RowAddingEventArgs args = new RowAddingEventArgs(values);
			this.Raise(WebDataGrid.EventRowAddingID, args);
			if (args.Cancel)
				return;
			this.ApplyChange(delegate
			{
				DataSourceView control = this.DataSourceControlView;
				if (control != null)
					control.Insert(args.Values, delegate(int count, Exception e) { return e == null; });
				else
					this.InsertItem(args.Values);
			}, WebDataGrid.EventRowAddedID, error => new RowAddedEventArgs(null, error));
		}

		private void DeleteRow(GridRecord row)
		{
			if (row == null)
				return;
			RowDeletingEventArgs args = new RowDeletingEventArgs(row);
			this.Raise(WebDataGrid.EventRowDeletingID, args);
			if (args.Cancel)
				return;
			this.ApplyChange(delegate
			{
				DataSourceView control = this.DataSourceControlView;
				if (control != null)
					control.Delete(this.KeysOf(row), ValuesOf(row), delegate(int count, Exception e) { return e == null; });
				else
					((DataRowView)row.DataItem).Row.Delete();
			}, WebDataGrid.EventRowDeletedID, error => new RowDeletedEventArgs(row.IDPair, error));
		}

		/// <summary>
		/// Makes a change of the data, has the grid bind again before it renders, and raises the event that tells the change was made,
		/// with the exception it threw; the exception is thrown again unless a handler set ExceptionHandled.
		/// </summary>
		private void ApplyChange(Action change, object eventKey, Func<Exception, EditedEventArgs> createArgs)
		{
			Exception error = null;
			try
			{
				change();
			}
			catch (Exception e)
			{
				error = e;
			}
			// Set even when the change failed, so the grid shows what the data holds after the
			// attempt.
			this._rebind = true;
			EditedEventArgs done = createArgs(error);
			this.Raise(eventKey, done);
			// When the exception is rethrown, it leaves RaisePostDataChangedEvent, and the edits
			// after it are not applied.
			if (error != null && !done.ExceptionHandled)
				throw error;
		}

		/// <summary>
		/// Raises an editing event of the grid.
		/// </summary>
		private void Raise(object eventKey, EventArgs e)
		{
			// Handlers are looked up on this grid's GridEvents, even when EventSender is the main
			// grid.
			Delegate handler = this.Grid.GridEvents[eventKey];
			if (handler != null)
				handler.DynamicInvoke(this.EventSender, e);
		}

		/// <summary>
		/// Returns the values of the row's bound cells by data field.
		/// </summary>
		private static Hashtable ValuesOf(GridRecord row)
		{
			Hashtable values = new Hashtable();
			foreach (GridRecordItem item in row.Items)
			{
				BoundDataField field = item.Column as BoundDataField;
				if (field != null && !string.IsNullOrEmpty(field.DataFieldName))
					values[field.DataFieldName] = item.Value;
			}
			return values;
		}

		/// <summary>
		/// Gets the sender of the editing events: the hierarchical grid for its row islands, else the grid.
		/// </summary>
		private object EventSender
		{
			get
			{
				ContainerGrid container = this.Grid as ContainerGrid;
				return container != null ? (object)container.MainGrid : this.Grid;
			}
		}

		/// <summary>
		/// Returns the key fields of the row with their values.
		/// </summary>
		private IDictionary KeysOf(GridRecord row)
		{
			OrderedDictionary keys = new OrderedDictionary();
			string[] names = WebDataGrid.SplitKeys(this.Grid.DataKeyFields);
			object[] values = row.DataKey;
			// Names and values are paired by position, up to the shorter list. For example, two
			// key fields with DataKey [10, 2] give {first: 10, second: 2}.
			for (int i = 0; i < names.Length && i < values.Length; i++)
				keys[names[i]] = values[i];
			return keys;
		}

		#endregion

		#region Data source

		/// <summary>
		/// Gets the view of the grid's data.
		/// </summary>
		private DataSourceObjectView DataView
		{
			get
			{
				ContainerGrid container = this.Grid as ContainerGrid;
				if (container != null)
					return container.MainGrid.GetDataView(container.DataMember, container, false);
				return this.Grid.GetDataView();
			}
		}

		/// <summary>
		/// Gets the view of the data source control the grid is bound to; null when it is bound to data.
		/// </summary>
		private DataSourceView DataSourceControlView
		{
			get
			{
				DataSourceObjectView view = this.DataView;
				IDataSource control = view == null ? null : view.Owner.DataSource as IDataSource;
				// A DataSourceObject counts as bound data, so edits go to the DataSet rows instead
				// of a view.
				if (control == null || control is DataSourceObject)
					return null;
				// Falls back to the default view when the control has no view of this name.
				return control.GetView(view.Name) ?? control.GetView(string.Empty);
			}
		}

		/// <summary>
		/// Writes the values into the DataSet row of a data item.
		/// </summary>
		private static void WriteValues(object item, IDictionary values)
		{
			DataRow row = ((DataRowView)item).Row;
			foreach (DictionaryEntry entry in values)
				row[(string)entry.Key] = entry.Value ?? DBNull.Value;
		}

		/// <summary>
		/// Adds a row with the values to the grid's DataSet table (or child view).
		/// </summary>
		private void InsertItem(IDictionary values)
		{
			// The first row's DataRowView gives the view it came from, so the new row joins the
			// same table or child view. With no rows, Select must return a DataView, or the cast
			// throws.
			System.Data.DataView view = this.Grid.Rows.Count > 0
				? ((DataRowView)this.Grid.Rows[0].DataItem).DataView
				: (System.Data.DataView)this.DataView.Select(DataSourceSelectArguments.Empty);
			DataRowView row = view.AddNew();
			try
			{
				WriteValues(row, values);
				row.EndEdit();
			}
			catch
			{
				// AddNew leaves the row pending. Cancelling it on failure keeps a half-filled row
				// out of the table.
				row.CancelEdit();
				throw;
			}
		}

		#endregion

		#region Rendering

		/// <summary>
		/// Before the grid renders: binds again after edits, shows the values of the columns whose editor provider renders them,
		/// and fills the add-new row with the default values.
		/// </summary>
		private void Grid_PreRender(object sender, EventArgs e)
		{
			WebDataGrid grid = this.Grid;
			if (_rebind)
			{
				// Cleared first, so that DataBind runs only once per request.
				_rebind = false;
				grid.DataBind();
			}
			RowAdding adding = this.Behaviors.RowAdding;
			GridRecord addRow = adding == null || !adding.Enabled ? null : adding.Row;
			// Filled only while the add-new row has no items. A row that already has items keeps
			// them.
			if (addRow != null && addRow.Items.Count == 0)
			{
				foreach (GridField field in grid.Fields)
				{
					RowAddingColumnSetting setting = adding.ColumnSettings[field.Key];
					object value = setting == null ? null : DefaultValueOf(setting);
					addRow.Items.Add(new GridRecordItem(addRow, field, value));
				}
			}
			// CellEditing's settings win. RowEditing's are used only when there is no CellEditing
			// behaviour, and neither behaviour's Enabled is checked.
			EditingColumnSettings settings = this.Behaviors.CellEditing != null ? this.Behaviors.CellEditing.ColumnSettings : (this.Behaviors.RowEditing != null ? this.Behaviors.RowEditing.ColumnSettings : null);
			if (settings == null || !grid.HasEditorProviders)
				return;
			List<GridRecord> rows = new List<GridRecord>();
			foreach (GridRecord row in grid.Rows)
				rows.Add(row);
			// The add-new row also gets its values shown by the providers.
			if (addRow != null)
				rows.Add(addRow);
			foreach (EditingColumnSetting setting in settings)
			{
				IEditorProvider provider = grid.EditorProviders.FindProvider(setting.EditorID);
				GridField field = grid.Fields.FromKey(setting.ColumnKey);
				// Only providers that can render the column's type are used. An untyped column is
				// checked as object.
				if (provider == null || field == null || !provider.CanRender(field.Type ?? typeof(object)))
					continue;
				foreach (GridRecord row in rows)
				{
					GridRecordItem item = row.Items.FindItemByKey(field.Key);
					if (item != null)
						item.Text = provider.Render(item.Value);
				}
			}
		}

		#endregion
	}
}
