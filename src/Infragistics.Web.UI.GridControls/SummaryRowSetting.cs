using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing.Design;
using System.Linq;
using System.Web.UI;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.GridControls
{
    /// <summary>
    /// Represents the options for the Summary Button.
    /// </summary>
    public class SummaryRowSetting : ColumnSetting
    {
        //constants
        #region P

        private const string ENABLE = "P0";

        /// <summary>
        /// Each key must differ from the others in this class, since two properties sharing one key
        /// would read and overwrite the same stored value.
        /// </summary>
        private const string SHOWSUMBUTTON = "P1";

        private const string ENABLE_COLUMN_SUMMARY_OPTIONS = "P2";

        private const string CUSTOM_SUMMARY_OPTIONS = "P3";

        private const string FORMAT_STRING = "P4";

        private const string ENABLE_FORMATTING = "P5";

        #endregion

        //vars
        private SummarySettings _summarySettings;

        /// <summary>
        /// Constructs a new instance of <see cref="SummaryRowSetting"/>.
        /// </summary>
        /// <param name="grid"></param>
        public SummaryRowSetting(WebDataGrid grid) : base(grid)
        {
        }

        /// <summary>
        /// Constructs a new instance of <see cref="SummaryRowSetting"/>.
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="columnKey"></param>
        public SummaryRowSetting(WebDataGrid grid, string columnKey) : base(grid)
        {
            // The column key is set after the base constructor has attached the setting to the
            // grid.
            this.ColumnKey = columnKey;
        }

        /// <summary>
        /// Constructs a new instance of <see cref="SummaryRowSetting"/>.
        /// </summary>
        public SummaryRowSetting()
        {
        }

        #region Public Properties

        #region Enabled
        [LocalizedDescription("LD_P_FSS_Enabled")]
        [DefaultValue(true)]
        /// <summary>
        /// Gets or sets whether summaries are enabled for this column.
        /// </summary>
        public bool Enabled
        {
            // An unset value reads as true, matching DefaultValue, so the designer leaves out
            // exactly the default value. Change the two together.
            get { return this.GetValue(ENABLE, true); }
            set { this.SetValue(ENABLE, value); }
        }
        #endregion //Enabled

        #region ShowSummaryButton
        [LocalizedDescription("LD_P_FSS_ShowSummaryButton")]
        [DefaultValue(true)]
        /// <summary>
        /// Gets or sets a value indicating whether a [show summary button] should appear.
        /// </summary>
        /// <value><c>true</c> if [show summary button]; otherwise, <c>false</c>.</value>
        public bool ShowSummaryButton
        {
            get { return (this.GetValue(SHOWSUMBUTTON, true)); }
            set { this.SetValue(SHOWSUMBUTTON, value); }
        }
        #endregion //ShowSummaryButton

        #region EnableColumnSummaryOptions

        /// <summary>
        /// Indicates whether the popup list in the summary row will contain list of columns or predefined summary types.
        /// </summary>
        [DefaultValue(true)]
        [LocalizedDescription("LD_P_FSS_EnableColumnSummaryOptions")]
        public bool EnableColumnSummaryOptions
        {
            get { return (this.GetValue(ENABLE_COLUMN_SUMMARY_OPTIONS, true)); }
            set { this.SetValue(ENABLE_COLUMN_SUMMARY_OPTIONS, value); }
        }
        #endregion //EnableColumnSummaryOptions

        #region FormatString

        /// <summary>
        /// Gets or sets the format string for the summaries. 
        /// {0} is replaced with the name of the Summary and {1} with the result.
        /// By default the FormatString is set to "<b>{0} = {1}</b>".
        /// </summary>
        [LocalizedDescription("LD_P_FSS_FormatString")]
        [DefaultValue("{0} = {1}")]
        public string FormatString
        {
            // Same default as the DefaultValue attribute. A different literal here would make the
            // designer persist or drop the wrong value.
            get { return (this.GetValue(FORMAT_STRING, "{0} = {1}")); }
            set { this.SetValue(FORMAT_STRING, value); }
        }
        #endregion //FormatString

		/// <summary>
		/// Used by the framework to determine if the property needs to be serialized.
		/// </summary>
		/// <returns>true to serialize, false otherwise</returns>
		protected bool ShouldSerializeSummarySettings()
		{
			// Always true, so the SummarySettings collection is persisted even when it is empty.
			return true;
		}

        #region SummarySettings

        /// <summary>
        /// Gets the collection of summary settings of this column.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [NotifyParentProperty(true)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [LocalizedDescription("LD_P_SummarySettings")]
        [Editor("Infragistics.Web.UI.Design.SummarySettingItemCollectionTypeEditor,Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb",
        typeof(UITypeEditor))]
        public SummarySettings SummarySettings
        {
            get
            {
                // The collection is created on first access. Code that only needs to know whether
                // it exists reads _summarySettings instead, so it does not create an empty
                // collection.
                if (_summarySettings == null)
                {
                    _summarySettings = new SummarySettings();

                    // A collection created after tracking has begun must track too. Otherwise
                    // changes made to it during this request would be left out of the saved state.
                    if (((IStateManager)this).IsTrackingViewState)
                        ((IStateManager)_summarySettings).TrackViewState();
                }
                return _summarySettings;
            }
        }

        #endregion //SummarySettings

        #region EnableFormatting
        /// <summary>
        /// Gets or sets a value indicating whether [enable formatting].
        /// </summary>
        /// <value><c>true</c> if [enable formatting]; otherwise, <c>false</c>.</value>
        [DefaultValue(true)]
        [LocalizedDescription("LD_P_SRS_EnableFormatting")]
        public bool EnableFormatting
        {
            get { return GetValue(ENABLE_FORMATTING, true); }
            set { SetValue(ENABLE_FORMATTING, value); }
        }
        #endregion //EnableFormatting
        #endregion //Public Properties

        #region Overridden Properties

        /// <summary>
        /// Gets the number of data elements that must be persisted for this object.
        /// </summary>
        protected override int PropCount
        {
            get
            {
                return base.PropCount;
            }
        }
        #endregion //Overridden Properties

        #region Private/Internal Properties

        #region SummaryVals
        private string SummaryVals
        {
            get
            {
                // The numeric SummaryType values, joined with "|" in collection order. For
                // example, settings whose types are 2, 0 and 5 give "2|0|5". An empty collection
                // gives an empty string.
                string sv = "";
                int count = 0;
                for (int i = 0; i < this.SummarySettings.Count; i++)
                {
                    if (count++ > 0)
                        sv += "|";

                    sv += (int)this.SummarySettings[i].SummaryType;
                }
                return sv;
            }
        }
        #endregion //SummaryVals

        #region SummaryShowVals
        /// <summary>
        /// One "1" or "0" per setting, in the same order as SummaryVals. For example, shown,
        /// hidden, shown gives "1|0|1".
        /// </summary>
        private string SummaryShowVals
        {
            get
            {
                string sv = "";
                for (int i = 0; i < this.SummarySettings.Count; i++)
                {
                    if (this.SummarySettings[i].ShowOptionInDropDown)
                        sv += "1";
                    else
                        sv += "0";

                    if (i < this.SummarySettings.Count-1)
                        sv += "|";
                }
                return sv;
            }
        }
        #endregion //SummaryShowVals

        #region SummaryNames
        /// <summary>
        /// Custom names in the same order as SummaryVals. An empty name still keeps its place, so
        /// the names "" and "Mine" give "|Mine".
        /// </summary>
        private string SummaryNames
        {
            get
            {
                string sv = "";
                int count = 0;
                for (int i = 0; i < this.SummarySettings.Count; i++)
                {
                    if (count++ > 0)
                        sv += "|";

                    sv += this.SummarySettings[i].CustomSummaryName;
                }
                return sv;
            }
        }
        #endregion //SummaryNames

        #endregion //Private/Internal Properties

        #region Overridden Methods

        #region SaveClientProperties
        /// <summary>
        /// Saves the client properties.
        /// </summary>
        protected override void SaveClientProperties()
        {
            WriteClientOnlyProperty("srse", this.Enabled);
            WriteClientOnlyProperty("srsssb", this.ShowSummaryButton);
            WriteClientOnlyProperty("srsecso", this.EnableColumnSummaryOptions);

            // The count is written next to the three joined strings, which all hold one entry per
            // setting in the same order.
            WriteClientOnlyProperty("srcc", this.SummarySettings.Count);
            WriteClientOnlyProperty("srsv", this.SummaryVals);
            WriteClientOnlyProperty("srsn", this.SummaryNames);
            WriteClientOnlyProperty("srss", this.SummaryShowVals);
            base.SaveClientProperties();
        }
        #endregion //SaveClientProperties

        #region SaveViewState
        /// <summary>
        /// Saves the state of the view.
        /// </summary>
        /// <returns></returns>
        protected override object SaveViewState()
        {
            // Slot 0 holds the base state and slot 1 the collection state. Slot 1 is null when the
            // collection was never created. LoadViewState depends on this two-slot layout.
            return new ArrayList
						{
							base.SaveViewState(),_summarySettings == null ? null : ((IStateManager)SummarySettings).SaveViewState()												
						};
        }
        #endregion //SaveViewState

        #region LoadViewState
        /// <summary>
        /// Loads the state of the view.
        /// </summary>
        /// <param name="savedState">Saved state.</param>
        protected override void LoadViewState(object savedState)
        {
            // Expects the two-element list built by SaveViewState.
            var list = (ArrayList)savedState;

            base.LoadViewState(list[0]);

            // A null slot 1 means the collection was never created, so it stays unset until first
            // access.
            if (list[1] != null)
                ((IStateManager)SummarySettings).LoadViewState(list[1]);
        }
        #endregion //LoadViewState

        #region TrackViewState
        /// <summary>
        /// Causes the ViewState to be tracked.
        /// </summary>
        protected override void TrackViewState()
        {
            // The base starts tracking first, so the check below sees this object's new tracking
            // state.
            base.TrackViewState();

            if (((IStateManager)this).IsTrackingViewState)
            {
                if (_summarySettings != null)
                {
                    ((IStateManager)_summarySettings).TrackViewState();
                    // The whole collection is marked dirty so that items added before tracking
                    // began are still saved.
                    this._summarySettings.SetDirty();

                    // The journal is written only when the collection holds items.
                    if (this._summarySettings.Count > 0)
                        this._summarySettings.WriteTrackingJournal();
                }
            }
        }
        #endregion  //TrackViewState

        #region Clone
        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        /// <returns>A new object that is a copy of this instance.</returns>
        public override object Clone()
        {
            // clone _summarySettings if not null
            var clone = (SummaryRowSetting)base.Clone();
            // The clone starts with no collection, so it never shares this one. Below, it builds
            // its own on first access.
            clone._summarySettings = null;

            // Checking the field first avoids creating an empty collection on this instance just
            // to clone it.
            if (_summarySettings != null && this.SummarySettings.Count > 0)
            {
                var count = this.SummarySettings.Count;
                for (var i = 0; i < count; i++)
                    clone.SummarySettings.Add((SummarySetting)this.SummarySettings[i].Clone());
            }

            return clone;
        }
        #endregion //Clone
        #endregion //Overridden Methods
    }
}
