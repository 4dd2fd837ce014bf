using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Infragistics.Web.UI.GridControls
{
	/// <summary>
	/// Class CellEditing
	/// </summary>
	[Framework.LocalizedDisplayName("BHVR_CellEditing")]
	[ParentObjectType(typeof(EditingCore))]
	[LocalizedDescription("BHVRD_CellEditing")]
	public class CellEditing : EditableBehaviorBase
	{
		#region Constants
		/// <summary>
		/// Name returns this constant, so the two must change together.
		/// </summary>
		internal const string BehaviorName = "CellEditing";
		#endregion

		#region Overrides
		/// <summary>
		/// Gets notification when the control is being loaded
		/// </summary>
		protected override void OnLoad()
		{
			base.OnLoad();
		}
		/// <summary>
		/// Gets notification when the control is being unloaded
		/// </summary>
		protected override void OnUnload()
		{
			base.OnUnload();
		}
		/// <summary>
		/// The name of this behavior
		/// </summary>
		public override string Name
		{
			get
			{
				return BehaviorName;
			}
		}
		protected override int PropCount
		{
			get
			{
				// One client property for this behavior.
				return 1;
			}
		}
		
		#region CreateColumnSettings
		/// <summary>
		/// Creates an instance of the collection for the ColumnSettings
		/// </summary>
		/// <returns>A column setting collection</returns>
		public override ColumnSettingCollection CreateColumnSettings()
		{
			// The new collection starts tracking only if the behavior already tracks, so settings
			// added after that are saved in view state.
			EditingColumnSettings settings = new EditingColumnSettings(this.Grid);
			if (IsTrackingViewState)
				((IStateManager)settings).TrackViewState();
			return settings;
		}
		#endregion //CreateColumnSettings

		#region ShouldSerialize
		/// <summary>
		/// A method that is used by the designer to determine if the ColumnSettings property should be serialized.
		/// </summary>
		/// <returns>true if there are any column settings to add.</returns>
		protected bool ShouldSerializeColumnSettings()
		{
			// Always true, so the designer persists the ColumnSettings inner property even when it
			// is empty.
			return true;
		}
		#endregion 
		#endregion //Overrides

		#region Public Properties
		#region ColumnSettings
		[NotifyParentProperty(true), LocalizedDescription("LD_P_ColumnEditors"), PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Editor("Infragistics.Web.UI.Design.ColumnSettingCollectionTypeEditor,Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		public EditingColumnSettings ColumnSettings
		{
			get
			{
				// Going through the interface creates the settings on first use. The "as" cast
				// yields null if CreateColumnSettings returns another collection type.
				return (this as IColumnSettings).ColumnSettings as EditingColumnSettings;
			}
		}
		#endregion //ColumnSettings
		#endregion //Public Properties

		#region Load Client Collections
		#region LoadClientCollections
		protected override void LoadClientCollections(object[] data)
		{
			// data[0] maps column keys to the posted client properties of each setting.
			Dictionary<string, object> objectLists = data[0] as Dictionary<string, object>;
			foreach (KeyValuePair<string, object> objectListPair in objectLists)
			{
				EditingColumnSetting cf = this.ColumnSettings[objectListPair.Key];
				// Keys with no matching setting are skipped, so posted state for a column without
				// a setting is ignored.
				if (cf != null)
					((IClientState)cf).LoadClientProperties(objectListPair.Value as Object[]);
			}
		}
		#endregion //LoadClientCollections
		#endregion //Load Client Collections

		#region Register Scripts
		protected override void RegisterScripts(List<ScriptReference> scriptReferences)
		{
			base.RegisterScripts(scriptReferences);
			scriptReferences.Add(ControlRunBot.ResolveScriptReference(
				"Infragistics.Web.UI.GridControls.WebDataGrid.js",
				"Infragistics.Web.UI.GridControls.WebDataGrid.js_obf",
				"igWebDataGridCellEditing.js"));
		}
		#endregion //Register Scripts

		#region ClientEvents
		#region CellEditingClientEvents Property
		/// <summary>
		/// Client-side events that are fired by the CellEditing behavior.
		/// </summary>
		/// <remarks>
		/// <p class="body">Use the CellEditingClientEvents property to bind event handlers for the Client-side events that are fired by the CellEditing behavior. 
		/// When one of these events is fired, JavaScript function referenced by the event handler is invoked. The Client-side events integrate the page, so that users can 
		/// customize processing in response to Client-side actions.</p>
		/// </remarks>
		/// <value>
		/// A CellEditingClientEvents instance that contains 
		/// the Client-side event handlers for the CellEditing behavior.
		/// </value>
		/// <seealso cref="CellEditingClientEvents"/>	
		[
		LocalizedCategory("LC_Behavior"),
		NotifyParentProperty(true),
		TypeConverter(typeof(ExpandableObjectConverter)),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		LocalizedDescription("LD_P_ClientEvents"),
		PersistenceMode(System.Web.UI.PersistenceMode.InnerProperty)
		]
		public CellEditingClientEvents CellEditingClientEvents
		{
			get
			{
				// The cast relies on CreateClientEvents returning a CellEditingClientEvents;
				// changing one means changing the other.
				return this.ClientEvents as CellEditingClientEvents;
			}
		}
		#endregion //CellEditingClientEvents Property
		#region CreateClientEvents
		/// <summary>
		/// Returns an instance of the ClientEvents manager
		/// </summary>
		/// <returns>A ClientEventsBase</returns>
		protected override Framework.ClientEventsBase CreateClientEvents()
		{
			return new CellEditingClientEvents(this.Grid, true);
		}
		#endregion //CreateClientEvents
		#endregion //ClientEvents
	}
}
