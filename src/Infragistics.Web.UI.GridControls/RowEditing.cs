/*
 * Configures row editing for the grid. The behavior stores button, dialog and CSS settings,
 * supplies style roles, per-column editing settings and client event properties, and registers its
 * client script. At render, SaveClientProperties joins role style classes and user CSS classes
 * into one comma-separated string sent as "re". When the dialog is enabled, that string also
 * carries the Done and Cancel button text. Column settings posted back from the client are applied
 * by column key in LoadClientCollections.
 */
using System;
using System.ComponentModel;
using System.Web.UI;
using System.Collections.Generic;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Infragistics.Web.UI;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.Framework.AppStyling;

namespace Infragistics.Web.UI.GridControls
{
	/// <summary>
	/// RowEditing feature for the <see cref="WebDataGrid"/>.
	/// </summary>
	[LocalizedDisplayName( "BHVR_RowEditing" )]
	[ParentObjectType( typeof( EditingCore ) )]
	[LocalizedDescription( "BHVRD_RowEditing" )] 
	public class RowEditing : EditableBehaviorBase
	{
		
		#region Base Overrides
		#region Protected



		#endregion // Protected

		#region Internal

		/// <summary>
		/// Name returns this value as the behavior's client-side name.
		/// </summary>
		internal const string BehaviorName = "RowEditing";

        /// <summary>
        /// Storage keys for the properties below, one key per property, read and written through
        /// GetValue and SetValue.
        /// </summary>
        private const string ButtonCssClassID          = "REB";
        private const string ButtonHoverCssClassID     = "REBH";
        private const string ButtonFocusCssClassID     = "REBF";
        private const string DoneButtonCssClassID      = "REDB";
        private const string CancelButtonCssClassID    = "RECB";
        private const string DialogCssClassID          = "RED";
        private const string EnableDialogID            = "REED";
        private const string DoneButtonHtmlID          = "REDBH";
        private const string CancelButtonHtmlID        = "RECBH";

        /// <summary>
        /// Nine style roles, whose index order SaveClientProperties relies on. Index 1 is
        /// RowEditingTD and 2 the container. Index 3 is the dialog, 4 to 6 the button and its hover
        /// and focus states, 7 Done and 8 Cancel. Every entry is built with the same -1, null and
        /// 500 arguments.
        /// </summary>
        private RoleInfo[] _roleInfos = new RoleInfo[] {
            new RoleInfo("EditCell", -1, null, 500),
            new RoleInfo("RowEditingTD", -1, null, 500), 
            new RoleInfo("RowEditingContainer", -1, null, 500 ),
            new RoleInfo("RowEditingDialog", -1, null, 500 ), 
            new RoleInfo("RowEditingButton", -1, null, 500 ), 
            new RoleInfo("RowEditingButtonHover", -1, null, 500 ), 
            new RoleInfo("RowEditingButtonFocus", -1, null, 500 ), 
            new RoleInfo("RowEditingDone", -1, null, 500 ), 
            new RoleInfo("RowEditingCancel", -1, null, 500 )
        };

        /// <summary>
        /// Matches the nine entries in _roleInfos. GetRoleInfo uses this count as its upper bound.
        /// </summary>
        protected override int GetRoleCount()
        {
            return 9;
        }

        protected override RoleInfo GetRoleInfo(int index)
        {
            // An out-of-range index returns null instead of throwing. For example, 9 or -1 gives
            // null.
            if (index < 0 || index >= GetRoleCount())
            {
                return null;
            }
            return _roleInfos[index];
        }

		/// <summary>
		/// Called by the "Save" methods rendering any prop or collection overides for the behavior
		/// </summary>
		protected override void SaveClientProperties()
		{
            // Role Order: EditCell, RowEditingTD, RowEditingContainer, RowEditingDialog, RowEditingButton, RowEditingButtonHover, RowEditingButtonFocus, RowEditingDone, RowEditingCancel
            string output = Grid.RunBot.StyleBot.GetStyleClassString(
                  GetRoleInfo(1).Index);

            // The TD role class comes first and the container role class follows. With
            // EnableDialog false the output ends here, as "tdClass,containerClass".
            output += "," + Grid.RunBot.StyleBot.GetStyleClassString(GetRoleInfo(2).Index);

            //Below parts are specific to the dialog and not neccessary in case of Toggle editing.
            if (EnableDialog)
            {
                // The dialog fields follow in a fixed order: hover, focus, dialog, button, Done,
                // Cancel, Done text, Cancel text. This is not role index order. Each class field
                // is the role's style class plus any user class.
                output += "," + Grid.RunBot.StyleBot.GetStyleClassString(GetRoleInfo(5).Index);

                string hoverClass = this.ButtonHoverCssClass;
                if (!String.IsNullOrEmpty(hoverClass))
                {
                    // Commas inside user classes become spaces so they cannot add extra fields to
                    // the comma-separated list. For example, "a,b" is appended as " a b".
                    output += " " + hoverClass.Replace(',', ' ');
                }

                output += "," + Grid.RunBot.StyleBot.GetStyleClassString(GetRoleInfo(6).Index);

                string focusClass = this.ButtonFocusCssClass;
                if (!String.IsNullOrEmpty(focusClass))
                {
                    // The same comma-to-space rule applies to every user class below.
                    output += " " + focusClass.Replace(',', ' ');
                }

                output += "," + Grid.RunBot.StyleBot.GetStyleClassString(GetRoleInfo(3).Index);

                string dialogClass = this.DialogCssClass;
                if (!String.IsNullOrEmpty(dialogClass))
                {
                    output += " " + dialogClass.Replace(',', ' ');
                }

                output += "," + Grid.RunBot.StyleBot.GetStyleClassString(GetRoleInfo(4).Index);

                string buttonClass = this.ButtonCssClass;
                if (!String.IsNullOrEmpty(buttonClass))
                {
                    output += " " + buttonClass.Replace(',', ' ');
                }

                output += "," + Grid.RunBot.StyleBot.GetStyleClassString(GetRoleInfo(7).Index);

                string doneClass = this.DoneButtonCssClass;
                if (!String.IsNullOrEmpty(doneClass))
                {
                    output += " " + doneClass.Replace(',', ' ');
                }

                output += "," + Grid.RunBot.StyleBot.GetStyleClassString(GetRoleInfo(8).Index);

                string cancelClass = this.CancelButtonCssClass;
                if (!String.IsNullOrEmpty(cancelClass))
                {
                    output += " " + cancelClass.Replace(',', ' ');
                }

                // The button text falls back in steps. The property is used first, then the
                // localized resource, then the literal "Done" when both are empty.
                string doneHtml = this.DoneButtonHtml;
                if (string.IsNullOrEmpty(doneHtml))
                { doneHtml = SR.GetString("LS_WDG_RE_DoneButtonHtml"); }
                if (string.IsNullOrEmpty(doneHtml))
                { doneHtml = "Done"; }
                // Commas in the text are replaced as well, so the field count stays fixed.
                output += "," + doneHtml.Replace(',', ' ');

                string cancelHtml = this.CancelButtonHtml;
                // Cancel uses the same fallback chain, ending at "Cancel".
                if (string.IsNullOrEmpty(cancelHtml))
                { cancelHtml = SR.GetString("LS_WDG_RE_CancelButtonHtml"); }
                if (string.IsNullOrEmpty(cancelHtml))
                { cancelHtml = "Cancel"; }
                output += "," + cancelHtml.Replace(',', ' ');
            }

			// "re" is written before base.SaveClientProperties runs.
			WriteClientOnlyProperty( "re", output );
			base.SaveClientProperties();
		}

		#endregion // Internal

        /// <summary>
        /// OnLoad and OnUnload add nothing beyond the base behavior.
        /// </summary>
        protected override void OnLoad()
        {
            base.OnLoad();
        }

        protected override void OnUnload()
        {
            base.OnUnload();
        }

        /// <summary>
        /// Returns the string name of the behavior to use when initializing on the client.
        /// </summary>
        public override string Name
        {
            get { return BehaviorName; }
        }

        protected override int PropCount
        {
            get { return 1; }
        }

        /// <summary>
        /// Creates the per-column settings collection for this behavior as EditingColumnSettings
        /// bound to the grid.
        /// </summary>
        public override ColumnSettingCollection CreateColumnSettings()
        {
            EditingColumnSettings newSettings = new EditingColumnSettings(Grid);

            // A collection created after tracking has begun must start tracking itself, or its
            // later changes would not be recorded in view state.
            if (this.IsTrackingViewState)
            {
                ((IStateManager)newSettings).TrackViewState();
            }

            return newSettings;
        }

        /// <summary>
        /// Follows the .NET ShouldSerialize pattern and returns true, so the designer always
        /// persists ColumnSettings.
        /// </summary>
        protected bool ShouldSerializeColumnSettings()
        {
            return true;
        }
        #endregion // Base Overrides

        #region Properites
        #region Public

        #region ColumnSettings

        /// <summary>
        /// Gets the collection of <see cref="Infragistics.Web.UI.GridControls.EditingColumnSetting"/> objects which define the exceptions to the columns set using the EditingSettings property.
        /// </summary>
        /// <value><see cref="Infragistics.Web.UI.GridControls.EditingColumnSettings"/></value>
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        [System.ComponentModel.Editor("Infragistics.Web.UI.Design.ColumnSettingCollectionTypeEditor," + AssemblyRef.DesignerAssemblyName, typeof(System.Drawing.Design.UITypeEditor))]
        [LocalizedDescription("LD_WDG_RE_ColumnSettings")]
        [System.Web.UI.PersistenceMode(PersistenceMode.InnerProperty)]
        [NotifyParentProperty(true)]
        public EditingColumnSettings ColumnSettings
        {
            get
            {
                // Casts the collection built by CreateColumnSettings. If the base holds any other
                // collection type, the cast yields null.
                return ((IColumnSettings)this).ColumnSettings as EditingColumnSettings;
            }
        }
        #endregion //ColumnSettings

        #region ButtonCssClass

        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_WDG_RE_ButtonCssClass")]
        [DefaultValue("")]
        public string ButtonCssClass
        {
            // With the empty default, only the role's style class is emitted for this field.
            get { return this.GetValue(ButtonCssClassID, ""); }
            set
            {
                this.SetValue(ButtonCssClassID, value);
            }
        }
        #endregion //ButtonCssClass

        #region ButtonHoverCssClass

        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_WDG_RE_ButtonHoverCssClass")]
        public string ButtonHoverCssClass
        {
            // An empty value adds nothing after the hover role class.
            get { return this.GetValue(ButtonHoverCssClassID, ""); }
            set
            {
                this.SetValue(ButtonHoverCssClassID, value);
            }
        }
        #endregion // ButtonHoverCssClass

        #region ButtonFocusCssClass

        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_WDG_RE_ButtonFocusCssClass")]
        public string ButtonFocusCssClass
        {
            // An empty value adds nothing after the focus role class.
            get { return this.GetValue(ButtonFocusCssClassID, ""); }
            set
            {
                this.SetValue(ButtonFocusCssClassID, value);
            }
        }
        #endregion //ButtonFocusCssClass

        #region DoneButtonCssClass

        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_WDG_RE_DoneButtonCssClass")]
        public string DoneButtonCssClass
        {
            // An empty value adds nothing after the Done role class.
            get { return this.GetValue(DoneButtonCssClassID, ""); }
            set
            {
                this.SetValue(DoneButtonCssClassID, value);
            }
        }
        #endregion //DoneButtonCssClass

        #region CancelButtonCssClass

        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_WDG_RE_CancelButtonCssClass")]
        public string CancelButtonCssClass
        {
            // An empty value adds nothing after the Cancel role class.
            get { return this.GetValue(CancelButtonCssClassID, ""); }
            set
            {
                this.SetValue(CancelButtonCssClassID, value);
            }
        }
        #endregion //CancelButtonCssClass

        #region DialogCssClass

        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_WDG_RE_DialogCssClass")]
        [DefaultValue("")]
        public string DialogCssClass
        {
            // An empty value adds nothing after the dialog role class.
            get { return this.GetValue(DialogCssClassID, ""); }
            set
            {
                this.SetValue(DialogCssClassID, value);
            }
        }
        #endregion //DialogCssClass

        #region EnableDialog

        [DefaultValue(true)]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_WDG_RE_EnableDialog")]
        public bool EnableDialog
        {
            // Defaults to true, so the dialog fields and button text are sent unless this is
            // turned off. When false, only the TD and container classes are sent.
            get { return this.GetValue(EnableDialogID, true); }
            set
            {
                this.SetValue(EnableDialogID, value);
            }
        }

        #endregion //EnableDialog

        #region DoneButtonHtml

        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_WDG_RE_DoneButtonHtml")]
        public string DoneButtonHtml
        {
            // An empty value makes SaveClientProperties use the localized text, then "Done".
            get { return this.GetValue(DoneButtonHtmlID, ""); }
            set
            {
                this.SetValue(DoneButtonHtmlID, value);
            }
        }

        #endregion //DoneButtonHtml

        #region CancelButtonHtml

        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_WDG_RE_CancelButtonHtml")]
        [DefaultValue("")]
        public string CancelButtonHtml
        {
            // An empty value makes SaveClientProperties use the localized text, then "Cancel".
            get { return this.GetValue(CancelButtonHtmlID, ""); }
            set
            {
                this.SetValue(CancelButtonHtmlID, value);
            }
        }
        #endregion
        #endregion // Public

        #endregion // Properties

        #region Methods
        #region Internal

        /// <summary>
        /// Applies column settings posted from the client. The first element holds a dictionary
        /// keyed by column key, and each value is an object array of that column's client
        /// properties.
        /// </summary>
        protected override void LoadClientCollections(object[] data)
        {
            Dictionary<string, object> collection = data[0] as Dictionary<string, object>;

            foreach (var pair in collection)
            {
                // Keys with no matching column setting are skipped, so an unknown column changes
                // nothing.
                var colSetting = this.ColumnSettings[pair.Key];

                if (colSetting != null)
                {
                    ((IClientState)colSetting).LoadClientProperties(pair.Value as object[]);
                }

            }
        }

        /// <summary>
        /// The base scripts are added first, then the row editing client script is resolved and
        /// added.
        /// </summary>
        protected override void RegisterScripts(List<ScriptReference> scriptReferences)
        {
            base.RegisterScripts( scriptReferences );

			// behavior script
			scriptReferences.Add( this.ControlRunBot.ResolveScriptReference( "Infragistics.Web.UI.GridControls.WebDataGrid.js", "Infragistics.Web.UI.GridControls.WebDataGrid.js_obf", "igWebDataGridRowEditing.js" ) );
        }

        #endregion // Internal

        #region Public



        #endregion // Public

        #endregion // Methods 

        #region Events

        #region Public

        /// <summary>
        /// Exposes all client side event properties usable on the Behavior as a whole
        /// </summary>
        /// <remarks>
        /// Client events can be used by web page authors to register client-side event handler functions, 
        /// with specified events that will be triggered within the control’s various client-side behaviors.
        /// </remarks>
        [System.ComponentModel.NotifyParentProperty(true)]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        [System.Web.UI.PersistenceMode(PersistenceMode.InnerProperty)]
        [System.ComponentModel.TypeConverter(typeof( System.ComponentModel.ExpandableObjectConverter ) )]
        [LocalizedCategory( "LC_Behavior" )]
        [LocalizedDescription("LD_P_ClientEvents")]
        public RowEditClientEvents RowEditingClientEvents
        {
            get
            {
                // Returns the events object made by CreateClientEvents, cast to its concrete type.
                return this.ClientEvents as RowEditClientEvents;
            }
        }

        /// <summary>
        /// Passes true so the events object tracks view state from the moment it is created.
        /// </summary>
        protected override ClientEventsBase CreateClientEvents()
        {
            return new RowEditClientEvents( this.Grid, true );
        }
        #endregion // Public

        #endregion // Events
    }
}
