/*
 * Exposes the tree's drag-and-drop options and the drop indicator's appearance as properties that
 * hold no values of their own. Each getter and setter goes through the owning WebDataTree's RunBot
 * under a short string ID, and passes a fallback that matches the property's DefaultValue or
 * LocalizedDefaultValue attribute. DragDropSettings builds its DropIndicator in its constructor
 * over the same control, so both objects read and write one store. On each class, IsEmpty checks
 * every property against its default, and DragDropSettings.IsEmpty also includes
 * DropIndicator.IsEmpty. ToString turns that check into either an empty string or the localized
 * "has data" text.
 */
using System;
using System.ComponentModel;
using System.Web.UI;

namespace Infragistics.Web.UI.NavigationControls
{
    // CLASS: DragDropSettings
    public class DragDropSettings
    {
        // Private members
        private const string AllowDropID = "T14";
        /// <summary>
        /// These keys go into the same RunBot as the DropIndicator IDs below and the
        /// WebDataTree.PropertyIds keys used here, so each must stay distinct from all of them, or
        /// two properties would read and write the same slot.
        /// </summary>
        private const string EnableDragDropID = "T13";
        private const string EnableExpandOnDropID = "D01";
        private const string ExpandDelayID = "D02";
        private const string DragMarkupCssClassID = "D03";
        private const string DropTargetCssClassID = "D04";
        /// <summary>
        /// Assigned only in the constructor and never replaced, so the DropIndicator property
        /// always returns the same instance.
        /// </summary>
        private DropIndicator _dropIndicator = null;
        /// <summary>
        /// Every property dereferences this. A null control passed to the constructor therefore
        /// fails on the first property access, not at construction.
        /// </summary>
        private WebDataTree _control = null;

        // PUBLIC CONSTRUCTORS AND PROPERTIES
        
        public DragDropSettings(WebDataTree control)
        {
            this._control = control;
            this._dropIndicator = new DropIndicator(control);
        }

        /// <summary>
        /// Stored under a different ID from AllowDrop, so the two vary independently, and IsEmpty
        /// requires both to be false.
        /// </summary>
        [LocalizedCategory("LC_Behavior")]
        [LocalizedDescription("LD_DT_P_EnableDragDrop")]
        [DefaultValue(false)]
        [PersistenceMode(PersistenceMode.Attribute)]
        [NotifyParentProperty(true)]
        public bool EnableDragDrop
        {
            get { return _control.RunBot.GetValue(EnableDragDropID, false); }
            set { _control.RunBot.SetValue(EnableDragDropID, value); }
        }

        [LocalizedCategory("LC_Behavior")]
        [LocalizedDescription("LD_DT_P_AllowDrop")]
        [DefaultValue(false)]
        [PersistenceMode(PersistenceMode.Attribute)]
        [NotifyParentProperty(true)]
        public bool AllowDrop
        {
            get { return _control.RunBot.GetValue(AllowDropID, false); }
            set { _control.RunBot.SetValue(AllowDropID, value); }
        }

        /// <summary>
        /// Unlike most properties here, its key comes from WebDataTree.PropertyIds rather than a
        /// local constant. Its default is true, so IsEmpty needs it to be true, not false.
        /// </summary>
        [LocalizedCategory("LC_Behavior")]
        [LocalizedDescription("LD_DT_P_EnableDropInsertion")]
        [DefaultValue(true)]
        [PersistenceMode(PersistenceMode.Attribute)]
        [NotifyParentProperty(true)]
        public bool EnableDropInsertion
        {
            // The fallback true must stay in step with the DefaultValue attribute and the IsEmpty
            // check, or an untouched tree would no longer count as empty.
            get { return _control.RunBot.GetValue(WebDataTree.PropertyIds.EnableDropInsertion, true); }
            set { _control.RunBot.SetValue(WebDataTree.PropertyIds.EnableDropInsertion, value); }
        }

        [LocalizedCategory("LC_Behavior")]
        [LocalizedDescription("LD_DT_P_EnableExpandOnDrop")]
        [DefaultValue(true)]
        [PersistenceMode(PersistenceMode.Attribute)]
        [NotifyParentProperty(true)]
        public bool EnableExpandOnDrop
        {
            get { return _control.RunBot.GetValue(EnableExpandOnDropID, true); }
            set { _control.RunBot.SetValue(EnableExpandOnDropID, value); }
        }
        
        /// <summary>
        /// Also keyed through WebDataTree.PropertyIds rather than a local constant.
        /// </summary>
        [LocalizedCategory("LC_Behavior")]
        [LocalizedDescription("LD_DT_P_DragMode")]
        [DefaultValue(DragDropMode.Default)]
        [PersistenceMode(PersistenceMode.Attribute)]
        [NotifyParentProperty(true)]
        public DragDropMode DragDropMode
        {
            // The stored value is cast back to DragDropMode; DragDropMode.Default is both the
            // fallback and the value IsEmpty compares against.
            get { return (DragDropMode)_control.RunBot.GetValue(WebDataTree.PropertyIds.DragDropMode, DragDropMode.Default); }
            set { _control.RunBot.SetValue(WebDataTree.PropertyIds.DragDropMode, value); }
        }
        
        [LocalizedCategory("LC_Appearance")]
        [LocalizedDescription("LD_DT_DDS_P_DragMarkupCssClass")]
        [Browsable(true)]
        [DefaultValue("")]
        [PersistenceMode(PersistenceMode.Attribute)]
        [NotifyParentProperty(true)]
        public string DragMarkupCssClass
        {
            // The default is an empty string; any other value, including whitespace, makes IsEmpty
            // false.
            get { return _control.RunBot.GetValue(DragMarkupCssClassID, string.Empty); }
            set { _control.RunBot.SetValue(DragMarkupCssClassID, value); }
        }

        [Browsable(true)]
        [LocalizedCategory("LC_Appearance")]
        [LocalizedDescription("LD_DT_DDS_P_DropTargetCssClass")]
        [DefaultValue("")]
        [PersistenceMode(PersistenceMode.Attribute)]
        [NotifyParentProperty(true)]
        public string DropTargetCssClass
        {
            // Same rule as DragMarkupCssClass: only string.Empty counts as the default.
            get { return _control.RunBot.GetValue(DropTargetCssClassID, string.Empty); }
            set { _control.RunBot.SetValue(DropTargetCssClassID, value); }
        }

        [Browsable(true)]
        [LocalizedCategory("LC_Appearance")]
        [LocalizedDescription("LD_DT_DDS_P_ExpandDelay")]
        [NotifyParentProperty(true)]
        [PersistenceMode(PersistenceMode.Attribute)]
        [DefaultValue(1000)]
        public int ExpandDelay
        {
            // There is no range check, so zero or a negative value is stored as given; only
            // exactly 1000 keeps IsEmpty true.
            get { return _control.RunBot.GetValue(ExpandDelayID, 1000); }
            set { _control.RunBot.SetValue(ExpandDelayID, value); }
        }

        [LocalizedCategory("LC_Behavior")]
        [LocalizedDescription("LD_DT_P_DropIndicator")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [NotifyParentProperty(true)]
        public DropIndicator DropIndicator
        {
            // Read-only. The designer attributes let the indicator's own members be edited and
            // persisted as inner content, while its values still live in the control's store.
            get { return _dropIndicator; }
        }

        [Browsable(false)]
        public bool IsEmpty
        {
            get
            {
                // True only when every property holds its default: EnableDragDrop and AllowDrop
                // false, EnableDropInsertion and EnableExpandOnDrop true, DragDropMode.Default,
                // both CSS classes empty, ExpandDelay 1000, and an empty DropIndicator. For
                // example, setting ExpandDelay to 500 makes this false, and so does changing only
                // DropIndicator.Visible to false.
                return !EnableDragDrop && !AllowDrop && 
                    EnableDropInsertion && EnableExpandOnDrop &&
                    this.DragDropMode == DragDropMode.Default &&
                    DragMarkupCssClass == string.Empty && DropTargetCssClass == string.Empty && ExpandDelay == 1000 &&
                    this.DropIndicator.IsEmpty;
            }
        }

        // PUBLIC METHODS

        /// <summary>
        /// Returns an empty string if the IsEmpty property is true, and the localized "has data" text otherwise.
        /// </summary>
        public override string ToString()
        {
            // Each call re-reads every property through IsEmpty, so the result reflects the store
            // at the time of the call.
            if (IsEmpty)
                return string.Empty;

            return SR.GetString("LD_HasData");
        }
    }
    
	// CLASS: DropIndicator
	public class DropIndicator
	{
        // Private members
        private const string VisibleID = "DI01";
        /// <summary>
        /// Indicator keys; they share the control's RunBot with the DragDropSettings keys, so none
        /// may equal an ID used there.
        /// </summary>
        private const string InsertBeforeTextFormatStringID = "DI02";
        private const string InsertAfterTextFormatStringID = "DI03";
        private const string InsertBetweenTextFormatStringID = "DI04";
        private const string MoveToTextFormatStringID = "DI05";
        private const string CopyToTextFormatStringID = "DI06";
        private const string CssClassID = "DI07";
        private WebDataTree _control = null;

		// PUBLIC CONSTRUCTORS AND PROPERTIES
		public DropIndicator(WebDataTree control)
		{
			// Only the control is kept; every value is fetched from it on each access.
			this._control = control;
		}        

        [LocalizedCategory("LC_Appearance")]
        [LocalizedDescription("LD_DT_DDS_P_ShowDropIndicator")]
        [Browsable(true)]
        [DefaultValue(true)]
        [NotifyParentProperty(true)]
        public bool Visible
		{
            // Defaults to true, so IsEmpty requires the indicator to stay visible.
            get { return _control.RunBot.GetValue(VisibleID, true); }
            set { _control.RunBot.SetValue(VisibleID, value); }
		}

        [LocalizedCategory("LC_Appearance")]
        [LocalizedDescription("LD_DT_DDS_P_DropIndicatorCssClass")]
        [Browsable(true)]
        [DefaultValue("")]
        [PersistenceMode(PersistenceMode.Attribute)]
        [NotifyParentProperty(true)]
        public string CssClass
        {
            // The default is an empty string; any other value makes IsEmpty false.
            get { return _control.RunBot.GetValue(CssClassID, string.Empty); }
            set { _control.RunBot.SetValue(CssClassID, value); }
        }

		[LocalizedCategory("LC_Appearance")]
        [LocalizedDescription("LD_DT_DI_D_InsertBeforeTextFormatString")]
        [Browsable(true)]
        [LocalizedDefaultValue("LD_DT_DD_P_DropIndicatorInsertBeforeTextFormatString")]
        [PersistenceMode(PersistenceMode.Attribute)]
        [NotifyParentProperty(true)]
        public string InsertBeforeTextFormatString
		{
			// The fallback is looked up through SR.GetString on every read, so an unset value
			// follows the resource text current at that moment rather than a fixed string.
			get { return _control.RunBot.GetValue(InsertBeforeTextFormatStringID, SR.GetString("LD_DT_DD_P_DropIndicatorInsertBeforeTextFormatString")); }
			set { _control.RunBot.SetValue(InsertBeforeTextFormatStringID, value); }
		}

        [LocalizedCategory("LC_Appearance")]
        [LocalizedDescription("LD_DT_DI_D_InsertAfterTextFormatString")]
        [Browsable(true)]
        [LocalizedDefaultValue("LD_DT_DD_P_DropIndicatorInsertAfterTextFormatString")]
        [PersistenceMode(PersistenceMode.Attribute)]
        [NotifyParentProperty(true)]
        public string InsertAfterTextFormatString
		{
			// Same fallback pattern as InsertBeforeTextFormatString, with its own resource key.
			get { return _control.RunBot.GetValue(InsertAfterTextFormatStringID, SR.GetString("LD_DT_DD_P_DropIndicatorInsertAfterTextFormatString")); }
			set { _control.RunBot.SetValue(InsertAfterTextFormatStringID, value); }
		}

        [LocalizedCategory("LC_Appearance")]
        [LocalizedDescription("LD_DT_DI_D_InsertBetweenTextFormatString")]
        [Browsable(true)]
        [LocalizedDefaultValue("LD_DT_DD_P_DropIndicatorInsertBetweenTextFormatString")]
        [PersistenceMode(PersistenceMode.Attribute)]
        [NotifyParentProperty(true)]
        public string InsertBetweenTextFormatString
		{
			// Same fallback pattern, with its own resource key.
			get { return _control.RunBot.GetValue(InsertBetweenTextFormatStringID, SR.GetString("LD_DT_DD_P_DropIndicatorInsertBetweenTextFormatString")); }
			set { _control.RunBot.SetValue(InsertBetweenTextFormatStringID, value); }
		}

        [LocalizedCategory("LC_Appearance")]
        [LocalizedDescription("LD_DT_DI_D_MoveToTextFormatString")]
        [Browsable(true)]
        [LocalizedDefaultValue("LD_DT_DD_P_DropIndicatorMoveToTextFormatString")]
        [PersistenceMode(PersistenceMode.Attribute)]
        [NotifyParentProperty(true)]
        public string MoveToTextFormatString
		{
			// Same fallback pattern, with its own resource key.
			get { return _control.RunBot.GetValue(MoveToTextFormatStringID, SR.GetString("LD_DT_DD_P_DropIndicatorMoveToTextFormatString")); }
			set { _control.RunBot.SetValue(MoveToTextFormatStringID, value); }
		}

        [LocalizedCategory("LC_Appearance")]
        [LocalizedDescription("LD_DT_DI_D_CopyToTextFormatString")]
        [Browsable(true)]
        [LocalizedDefaultValue("LD_DT_DD_P_DropIndicatorCopyToTextFormatString")]
        [PersistenceMode(PersistenceMode.Attribute)]
        [NotifyParentProperty(true)]
        public string CopyToTextFormatString
		{
			// Same fallback pattern, with its own resource key.
			get { return _control.RunBot.GetValue(CopyToTextFormatStringID, SR.GetString("LD_DT_DD_P_DropIndicatorCopyToTextFormatString")); }
			set { _control.RunBot.SetValue(CopyToTextFormatStringID, value); }
		}

        [Browsable(false)]
        public bool IsEmpty
        {
            get
            {
                // Each text property is compared by value with the same resource lookup its getter
                // uses as its fallback. A string set explicitly to text equal to the resource
                // therefore still counts as empty: setting InsertAfterTextFormatString to exactly
                // the localized default leaves this true, while a one-character change makes it
                // false.
                return Visible &&
                    CssClass == string.Empty &&
                    InsertBeforeTextFormatString == SR.GetString("LD_DT_DD_P_DropIndicatorInsertBeforeTextFormatString") &&
                    InsertAfterTextFormatString == SR.GetString("LD_DT_DD_P_DropIndicatorInsertAfterTextFormatString") &&
                    InsertBetweenTextFormatString == SR.GetString("LD_DT_DD_P_DropIndicatorInsertBetweenTextFormatString") &&
                    MoveToTextFormatString == SR.GetString("LD_DT_DD_P_DropIndicatorMoveToTextFormatString") &&
                    CopyToTextFormatString == SR.GetString("LD_DT_DD_P_DropIndicatorCopyToTextFormatString");
            }
        }

        // PUBLIC METHODS

        /// <summary>
        /// Returns an empty string if the IsEmpty property is true, and the localized "has data" text otherwise.
        /// </summary>
        public override string ToString()
        {
            // Same pattern as DragDropSettings.ToString, but based only on this indicator's
            // properties.
            if (IsEmpty)
                return string.Empty;

            return SR.GetString("LD_HasData");
        }
	}
}
