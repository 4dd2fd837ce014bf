using System;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.Drawing.Design;
using System.Web;
using System.Web.UI;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.ComboControls;
using System.Web.UI.WebControls;

namespace Infragistics.Web.UI.GridControls
{
	[LocalizedDisplayName("BHVR_RowEditingTemplate")]
	[ParentObjectType(typeof(EditingCore))]
	[LocalizedDescription("BHVRD_RowEditingTemplate")]
	[GridBehaviorDesigner("Infragistics.Web.UI.Design.RowEditingTemplateDesigner,Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb")]
	public class RowEditingTemplate : GridBehavior, ITemplateBehavior, IClearBehaviorColumnInfo
		, IInheritableBehavior, IHierarchicalBehavior
	{

		#region Private Members
		private const string OKButtonID="ERP0";
		private const string CancelButtonID = "ERP1";
		private const string ENABLE_INHERITANCE = "ERP2";

        internal const string BehaviorName = "RowEditingTemplate";

        private EditModeActions _editModeActions;
		private RowEditingClientBindingCollection _clientBindings;
		private GridBehaviorEvents.AfterGridRenderHandler _afterGridRender;

		private ITemplate _editRowTemplate;
		private TemplateContainer _editRowTemplateContainer;
        /// <summary>
        /// Must stay equal to the DefaultValue attribute on DropDownZIndex.
        /// </summary>
        private int dropDownZIndex = 10000;
        #endregion //Private Members
        #region Constructor
        /// <summary>
		/// Initializes a new instance of the RowEditingTemplate class.
		/// </summary>
		public RowEditingTemplate():base()
		{

		}
        #endregion //Constructor

        #region Properties

        #region Public Properties

        #region EditModeActions
        /// <summary>
        /// Defines the actions(mouse, key) to enter the edit mode.
        /// </summary>
        [PersistenceMode(PersistenceMode.InnerProperty)]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_P_EditModeActions")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
		public virtual EditModeActions EditModeActions
		{
			get
			{
				if (_editModeActions == null)
					_editModeActions = new EditModeActions();

				return _editModeActions;
			}
		}
		#endregion //EditModeActions

        #region ClientBindings
        /// <summary>
		/// A collection of client-side bindings that lets you to define custom client-side value getters/setters for the controls in the row edit template.
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[NotifyParentProperty(true)]
		[MergableProperty(false)]
		[LocalizedDescription("LD_P_ERT_CLIENTBINDINGS")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[DefaultValue(null)]
		[Editor("Infragistics.Web.UI.Design.ClientBindingsUITypeEditor,Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		public virtual RowEditingClientBindingCollection ClientBindings
		{
			get
			{
				if (_clientBindings == null)
					_clientBindings = CreateClientBindings();
				return _clientBindings;
			}
		}
		#endregion //ClientBindings

        #region OKButton
        /// <summary>
		/// Indicates the ID of the button control within the row edit template that is used to accept the changes made to the row being edited.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[LocalizedDescription("LD_P_ERT_OKButton")]
		[Editor("Infragistics.Web.UI.Design.TemplateButtonIDsUITypeEditor,Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		public virtual string OKButton
		{
			get { return GetValue(OKButtonID, string.Empty); }
			set { SetValue(OKButtonID, value); }
		}
		#endregion //OKButton

        #region CancelButton
        /// <summary>
		/// Indicates the ID of the button control within the row edit template that is used to cancel the changes made to the row being edited.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[LocalizedDescription("LD_P_ERT_CancelButton")]
		[Editor("Infragistics.Web.UI.Design.TemplateButtonIDsUITypeEditor,Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		public virtual string CancelButton
		{
			get { return GetValue(CancelButtonID, string.Empty); }
			set { SetValue(CancelButtonID, value); }
		}
		#endregion //CancelButton

        #region DropDownZIndex
        /// <summary>
        /// Gets or sets the Z-index for the row edit template container element. The default value is 10000.
        /// </summary>
        [NotifyParentProperty(true)]
        [DefaultValue(10000)]
        [LocalizedDescription("LD_P_ERT_DropDownZIndex")]
        public virtual int DropDownZIndex
        {
          get { return dropDownZIndex; }
          set { dropDownZIndex = value; }
        }
        #endregion //DropDownZIndex

        #region RowEditingClientEvents
        /// <summary>
        /// Gets the <see cref="RowEditingClientEvents"/> object.
        /// </summary>
        [NotifyParentProperty(true)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [LocalizedCategory("LC_Behavior")]
        [LocalizedDescription("LD_P_ClientEvents")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public RowEditingClientEvents RowEditingClientEvents
        {
            get { return ClientEvents as RowEditingClientEvents; }
        }
        #endregion //RowEditingClientEvents

        #endregion //Public Properties

        #region Internal Properties
        /// <summary>
        /// Creates the client events.
        /// </summary>
        protected override Framework.ClientEventsBase CreateClientEvents()
        {
            return new RowEditingClientEvents(Grid, this, IsTrackingViewState);
        }
        /// <summary>
        /// Creates the client bindings for the row edit template.
        /// </summary>
        protected virtual RowEditingClientBindingCollection CreateClientBindings()
        {
            return new RowEditingClientBindingCollection(this);
        }
        #endregion //Internal Properties
        #endregion
        protected override int PropCount
		{
			get
			{
				return 1;
			}
		}
        #region Overrides

        /// <summary>
        /// Used to indicate a Name string for the GridBehavior.
        /// </summary>
        public override string Name
        {
            get { return BehaviorName; }
        }

        /// <summary>
        /// Detaches the handler from a previous load before subscribing a new one, so repeated
        /// loads never render the template div twice.
        /// </summary>
        protected override void OnLoad()
        {
			if (_afterGridRender != null)
			{
				Grid.BehaviorEvents.AfterGridRender -= _afterGridRender;
			}
			_afterGridRender = new GridBehaviorEvents.AfterGridRenderHandler(BehaviorEvents_AfterGridRender);
			Grid.BehaviorEvents.AfterGridRender += _afterGridRender;
        }
        /// <summary>
        /// Unsubscribes first, then clears the container so it is not left inside the grid's
        /// template container control.
        /// </summary>
        protected override void OnUnload()
        {
            if (_afterGridRender != null)
            {
                Grid.BehaviorEvents.AfterGridRender -= _afterGridRender;
                _afterGridRender = null;
            }
			OnPartialClear();
        }
		/// <summary>
		/// Empties the container, removes it from the grid and drops the reference.
		/// HasRowEditingTemplate then reads false, and the next InstantiateTemplates builds it
		/// again.
		/// </summary>
		protected override void OnPartialClear()
		{
			base.OnPartialClear();
			if(HasRowEditingTemplate)
			{
				TemplateContainer.Controls.Clear();
				Grid.TemplateContainerControl.Controls.Remove(TemplateContainer);
				_editRowTemplateContainer=null;
			}
		}

		/// <summary>
		/// Used internally to collect the scripts needed to apply the behavior.
		/// </summary>
		protected override void RegisterScripts(List<ScriptReference> scriptReferences)
		{
			base.RegisterScripts(scriptReferences);
			scriptReferences.Add(ControlRunBot.ResolveScriptReference("Infragistics.Web.UI.SharedScripts", "Infragistics.Web.UI.SharedScripts_obf", "igAnimation.js"));
			scriptReferences.Add(ControlRunBot.ResolveScriptReference("Infragistics.Web.UI.SharedScripts", "Infragistics.Web.UI.SharedScripts_obf", "igDropDown.js"));
			scriptReferences.Add(ControlRunBot.ResolveScriptReference("Infragistics.Web.UI.GridControls.WebDataGrid.js", "Infragistics.Web.UI.GridControls.WebDataGrid.js_obf", "igWebDataGridRowEditingTemplate.js"));
		}
		#region Save And Load Client State

        /// <summary>
        /// Used internally to store the properties of the owned objects so they can be transported to the client
        /// </summary>
        protected override void SaveClientObjects(ArrayList propertyObjectList)
        {
            // EditModeActions goes first in the list; LoadClientObjects reads it back from
            // objects[0].
            propertyObjectList.Add(EditModeActions);
            base.SaveClientObjects(propertyObjectList);
        }
        /// <summary>
        /// Used to save the properties of owned objects that are collections
        /// </summary>
        protected override void SaveClientCollections(ArrayList collectionList)
        {
            // Bindings are copied into a plain ArrayList, which is appended after the base
            // collections.
            base.SaveClientCollections(collectionList);
			ArrayList alClientBinding=new ArrayList();
			foreach(RowEditingClientBinding clientBinding in ClientBindings)
			{
				alClientBinding.Add(clientBinding);
			}
			collectionList.Add(alClientBinding);
        }
        /// <summary>
        /// Used to load the properties of owned objects that are collections
        /// </summary>
        protected override void LoadClientCollections(object[] collections)
        {
            // collections[0] must be a Dictionary keyed by column key; otherwise objectData is
            // null and the loop throws.
            Dictionary<string, object> objectData = collections[0] as Dictionary<string, object>;
			RowEditingClientBinding rowEditingClientBinding;
			foreach(KeyValuePair<string,object> kvPair in objectData)
			{
				// Keys with no matching binding are skipped. Each lookup is a linear scan over the
				// bindings.
				rowEditingClientBinding=ClientBindings[kvPair.Key];
				if(rowEditingClientBinding!=null)
				{
					((IClientState)rowEditingClientBinding).LoadClientProperties(kvPair.Value as object[]);
				}
			}
        }
        /// <summary>
        /// Used to load the owned objects from client state persistance.
        /// </summary>
        /// <param name="objects">The list of saved objects</param>
        /// <returns>The number of objects that were loaded.</returns>
        protected override int LoadClientObjects(object[] objects)
        {
            ((IClientState)EditModeActions).LoadClientState(objects[0] as object[]);
            return base.LoadClientObjects(objects);
        }
        protected override void LoadClientObjectsTransactionList()
		{   
			((IClientState)EditModeActions).LoadTransationList(false);

		}
        protected override void SaveClientProperties()
		{
			// Written only once the container exists. "tid" carries the same ClientID used as the
			// id of the div rendered after the grid.
			if(HasRowEditingTemplate)
			{
				WriteClientOnlyProperty("tid",TemplateContainer.ClientID);
                WriteClientOnlyProperty("ddzi", DropDownZIndex);
                Control control;				
				WebControl webControl;

				// An empty ID, an ID not found in the template, or a control that is not a
				// WebControl writes no button property.
				if(!string.IsNullOrEmpty(OKButton))
				{
					control=FindControlInTemplate(OKButton);
					if((webControl=control as WebControl)!=null)
					{
						WriteClientOnlyProperty("okbtn",webControl.ClientID);
					}
				}
				if(!string.IsNullOrEmpty(CancelButton))
				{
					control=FindControlInTemplate(CancelButton);
					if((webControl=control as WebControl)!=null)
					{
						WriteClientOnlyProperty("cbtn",webControl.ClientID);
					}
				}
				WriteClientOnlyProperty("off",new GridCheckBox(Grid.RunBot).GetRenderImageUrl(CheckBoxState.Unchecked));
			}
			base.SaveClientProperties();
		}
		#endregion //Save And Load Client State
		#region CopyTo

		/// <summary>
		/// Copies the object.
		/// </summary>
		/// <param name="obj">The object to copy.</param>
		/// <param name="deep">Whether the template and the client bindings are copied too.</param>
		public override void CopyTo(ObjectBase obj, bool deep)
		{
			base.CopyTo(obj, deep);
            // Throws InvalidCastException when obj is not a RowEditingTemplate.
            RowEditingTemplate target =(RowEditingTemplate)obj;

            // Edit actions are copied only if they were created; otherwise the target keeps its
            // own values.
            if (_editModeActions != null)
            {
                this.EditModeActions.CopyTo(target.EditModeActions);
            }


            if (deep)
            {
				// The template object is shared, not copied. Bindings are cloned and appended to
				// any bindings already on the target, so copying twice duplicates them.
				target.Template=Template;
				RowEditingClientBinding rowEditingClientBinding;
				foreach(RowEditingClientBinding originalRowEditingClientBinding in ClientBindings)
				{
					rowEditingClientBinding=originalRowEditingClientBinding.Clone() as RowEditingClientBinding;
					target.ClientBindings.Add(rowEditingClientBinding);
				}
            }
        }
        #endregion //CopyTo
        #endregion

		private void BehaviorEvents_AfterGridRender(object sender, RenderEventArgs e)
		{
			if(HasRowEditingTemplate)
			{
				// The template is rendered into an absolutely positioned, hidden div whose id is
				// the container's ClientID.
				e.Writer.AddAttribute(HtmlTextWriterAttribute.Id,TemplateContainer.ClientID);
				e.Writer.AddStyleAttribute(HtmlTextWriterStyle.Position,"absolute");
				e.Writer.AddStyleAttribute(HtmlTextWriterStyle.Display,"none");
				e.Writer.RenderBeginTag(HtmlTextWriterTag.Div);
                TemplateContainer.RenderControl(e.Writer);
				e.Writer.RenderEndTag();
			}
		}
		#region ITemplateBehavior
		/// <summary>
		/// An ITemplate based template for the row edit template . You cannot set the <see cref="Template"/> property at design time, but you 
		/// can edit it at design time within the template editor or at runtime.
		/// </summary>
        [Browsable(false)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public ITemplate Template
		{
			get
			{
				return _editRowTemplate;
			}
			set
			{
                _editRowTemplate = value;
			}
		}
		/// <summary>
		/// Returns the <see cref="TemplateContainer"/> used with the row edit template.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
        public TemplateContainer TemplateContainer
		{
			get
			{
				// Created on first access, and creating it is what makes HasRowEditingTemplate
				// true. Its ID is always "ret".
				if(_editRowTemplateContainer==null)
				{
					_editRowTemplateContainer=new TemplateContainer(this);
					_editRowTemplateContainer.ID="ret";
				}
				return _editRowTemplateContainer;
			}
		}
		/// <summary>
		/// Indicates that a <see cref="TemplateContainer"/> content template is used on the row edit template.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
        public bool HasRowEditingTemplate
		{
			get
			{
				// In design mode the template is always reported absent, so nothing is rendered or
				// sent to the client.
				if(Grid != null && Grid.RunBot.DesignMode)
					return false;

				return _editRowTemplateContainer!=null;
			}
		}
		/// <summary>
		/// The second entry is a localized display name read from the resources.
		/// </summary>
		private string[] _templateNames = { "Template", SR.GetString("LD_RowEditingTemplate_TN_RowEditTemplate") };
		/// <summary>
		/// Returns the name of the templates
		/// </summary>
		public string[] GetTemplateNames()
		{
			return _templateNames;
		}
		/// <summary>
		/// Instantiates the row edit templates
		/// </summary>
		public void InstantiateTemplates()
		{
			#region Validate for duplicats
			// The duplicate check runs only in debug builds, outside design mode, and once a
			// container exists. It throws on the first binding whose column key or control ID
			// repeats, reporting the column key when both repeat.
			if(!Grid.RunBot.DesignMode && HasRowEditingTemplate && FrameworkAssemblyRef.IsDebug)
            {
                Hashtable columnKeys = new Hashtable(); // no comparer, I need exact match on string
                Hashtable controlIds = new Hashtable(); // no comparer, I need exact match on string

                foreach (RowEditingClientBinding binding in _clientBindings)
                {
					if (columnKeys.ContainsKey(binding.ColumnKey) || controlIds.ContainsKey(binding.ControlID))
                    {
						if(columnKeys.ContainsKey(binding.ColumnKey))
							throw new System.InvalidOperationException(string.Format(SR.GetString("LE_EditRowClientBinding_DuplicateKey"), binding.ColumnKey));
						else
							throw new System.InvalidOperationException(string.Format(SR.GetString("LE_EditRowClientBinding_DuplicateControlID"), binding.ControlID));
                    }
                    columnKeys.Add(binding.ColumnKey, null);
                    controlIds.Add(binding.ControlID, null);
                }
            }
			
			#endregion END Validate for duplicats


			// A disabled behavior stops after validation and leaves any existing container
			// untouched.
			if (!Enabled)
				return;
			
			// Instantiates only while no container exists, so repeated calls do not add the
			// template twice. DataBind runs after the container is added to the grid's control
			// tree.
			if (!HasRowEditingTemplate && Template!=null)
			{
				TemplateContainer.Controls.Clear();
                Template.InstantiateIn(TemplateContainer);
				Grid.TemplateContainerControl.Controls.Add(TemplateContainer);
                TemplateContainer.DataBind();
			}
			else if(HasRowEditingTemplate && Template == null)
			{
                // With no template, an existing container is emptied but stays attached.
                TemplateContainer.Controls.Clear();
            }

			if(HasRowEditingTemplate)
			{
				ClientBindings.SyncWithControls(TemplateContainer.Controls);
			}
			
		}
		#endregion //ITemplateBehavior

		#region IClearBehaviorColumnInfo members

		/// <summary>
		/// Used internally to clear column information.
		/// </summary>
		public void ClearBehaviorColumnInfo()
        {
            ClientBindings.Clear();
        }

        #endregion


        #region Behavior Interface properties

        /// <summary>
        /// Indicates whether to enable child bands to inherit settings.
        /// </summary>
        [LocalizedDescription("LD_WHDG_HB_P_EnableInheritance")]
        [NotifyParentProperty(true)]
        [DefaultValue(false)]
        public bool EnableInheritance
        {
            get
            {
                return GetValue(ENABLE_INHERITANCE, false);
            }
            set
            {
                SetValue(ENABLE_INHERITANCE, value);
            }
        }
        #endregion Behavior Interface properties

        #region IInheritableBehavior Members

        void IInheritableBehavior.CopyBandEvents(IBand band)
        {
        }

        #endregion

        #region Overrides...ICloneable (WebCombo)
        public override object Clone()
		{
            RowEditingTemplate obj = (RowEditingTemplate)base.Clone();
            // Clones each binding onto the base clone; bindings that were never created stay
            // uncreated on the copy.
            if (_clientBindings != null && ClientBindings.Count>0)
            {
                int i = _clientBindings.Count;
                for (int j = 0; j < i; j++)
                {
					obj.ClientBindings.Add((RowEditingClientBinding)_clientBindings[j].Clone());
                }
            }
            if (_editModeActions != null)
            {
                this.EditModeActions.CopyTo(obj.EditModeActions);
            }
            return obj;
		}
        protected override void LoadViewState(object savedState)
        {
            base.LoadViewState(savedState);
            // A child-band grid inherits from its parent band's row editing template. It takes the
            // parent's bindings only when none were ever created here, and the parent's template
            // only when its own is null. Bindings are cloned; the template object is shared.
            if (Grid != null && Grid is ContainerGrid)
            {
                ContainerGrid cg = (ContainerGrid)Grid;
                if (cg.Band != null && cg.Band.BandHasBehaviors && cg.Band.Behaviors.EditingCore != null)
                {
                    if (cg.Band.Behaviors.EditingCore.Behaviors.RowEditTemplate != null)
                    {
                        RowEditingClientBindingCollection parentClientBindings = cg.Band.Behaviors.EditingCore.Behaviors.RowEditTemplate.ClientBindings;
                        if (_clientBindings == null && parentClientBindings != null && parentClientBindings.Count > 0)
                        {
							int i = parentClientBindings.Count;
							for (int j = 0; j < i; j++)
							{
								ClientBindings.Add((RowEditingClientBinding)parentClientBindings[j].Clone());
							}
                        }
                        if (Template == null && cg.Band.Behaviors.EditingCore.Behaviors.RowEditTemplate.Template != null)
                        {
							Template = cg.Band.Behaviors.EditingCore.Behaviors.RowEditTemplate.Template;
                        }
                    }                  
                }
            }
        }
		#endregion //Overrides...ICloneable (WebCombo)

		internal Control FindControlInTemplate(string id)
		{
			// If the container's own lookup fails, each top-level child is tried in order. The
			// first child whose ID matches, or whose FindControl finds the ID, is returned.
			Control control= TemplateContainer.FindControl(id);
			if(control==null)
			{
				foreach(Control subControl in TemplateContainer.Controls)
				{
					if(subControl.ID==id)
					{
						control=subControl;
					} else {
						control=subControl.FindControl(id);
					}
					if(control!=null)
					{
						break;
					}
				}
			}
			return control;
		}
    }
    /// <summary>
    /// The actions(mouse,key) to enter the edit row template mode.
    /// </summary>
    [PersistenceMode(PersistenceMode.InnerProperty)]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class EditModeActions: ObjectBase
	{
		/// <summary>
		/// Returns an empty string, so anything showing this object through ToString displays no
		/// text.
		/// </summary>
		public override string ToString()
		{
			return "";
		}

        #region Properties
		#region MouseClick
		/// <summary>
		/// Gets or sets the mouse click action to invoke the edit mode.
		/// </summary>
		[DefaultValue(EditMouseClickAction.Double)]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_P_MouseClickAction")]
		public virtual EditMouseClickAction MouseClick
        {
            // Property slots 0 to 3 must stay below PropCount, which is 4.
            get { return GetValue(0, EditMouseClickAction.Double); }
            set { SetValue(0, value); }
        }
		#endregion //MouseClick
		#region EnableF2
		/// <summary>
		/// Determines whether edit mode is activated when F2 is pressed.
		/// </summary>
		[DefaultValue(true)]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_P_EnableF2")]
		public virtual bool EnableF2
		{
			get { return GetValue(1,true); }
			set { SetValue(1, value); }
		}
		#endregion //EnableF2
		#region EnableOnActive
		/// <summary>
		/// Gets or sets whether the active row should display the row editing template immediately as the user scrolls the grid using the active row navigation (without clicking on the row). 
		/// </summary>
		[DefaultValue(false)]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_P_EnableOnActive")]
		public virtual bool EnableOnActive
		{
			get { return GetValue(2,false); }
			set { SetValue(2, value); }
		}
		#endregion //EnableOnActive
		#region EnableOnKeyPress
		/// <summary>
		/// Gets or sets whether the row edit behavior is activated when a key is pressed above the grid.This only applies if the ActiveRow is defined.
		/// </summary>
		[DefaultValue(false)]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_P_EnableOnKeyPress")]
		public virtual bool EnableOnKeyPress
		{
			get { return GetValue(3, false); }
			set { SetValue(3, value); }
		}
        #endregion //EnableOnKeyPress
        #endregion //Properties
        #region Properties
        #region PropCount

        /// <summary>
        /// Returns the total number of properties.
        /// Internal for infrastructure use
        /// </summary>
        protected override int PropCount
        {
            get
            {
                return 4;
            }
        }
        #endregion //PropCount
        #endregion //Properties
        #region Constructor
        /// <summary>
        /// Initializes a new instance of the EditModeActions class.
        /// </summary>
        public EditModeActions() : base() { }
        #endregion //Constructor
    }
}
