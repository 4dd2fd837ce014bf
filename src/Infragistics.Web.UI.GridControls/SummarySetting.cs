/*
 * SummarySetting holds one summary option of a column: its type, optional custom name, format
 * string, CSS class and whether it shows in the dropdown. Each value lives in view state under a
 * short key, and the getter returns a default when the key is unset. As a collection item it keeps
 * a back reference to its SummarySettings owner, which is set when the item is added, cleared when
 * it is removed, and used by Index to report its position. When it joins an owner that is already
 * tracking view state, it starts tracking too and marks all its stored keys dirty.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.GridControls
{
    /// <summary>
    /// Represents settings of a Summary.
    /// </summary>
    public class SummarySetting : ObjectBase, ICollectionObject
    {
        #region Constants
        /// <summary>
        /// Each property reads and writes its value under one of these keys, so every key must stay
        /// distinct within this class.
        /// </summary>
        private const string SUMMARYTYPE = "P0";private const string FORMATSTRING = "P1";
        private const string SUMMARYNAME = "P2";
        private const string CSSCLASS = "P3";
        private const string SHOWOPTIONINDROPDOWN = "P4";

        /// <summary>
        /// Shared by the FormatString getter and its DefaultValue attribute so both agree; with a
        /// Sum result of 42 it yields "Sum = 42".
        /// </summary>
        internal const string DefaultFormatString = "{0} = {1}";
        #endregion //Constants

        #region Private Members
        /// <summary>
        /// Null while the setting belongs to no collection.
        /// </summary>
        private SummarySettings _ownerCollection;
        #endregion //Private Members

        #region Constructor
        /// <summary>
        /// Constructor.
        /// </summary>
        public SummarySetting() { }


        /// <summary>
        /// Constructor.
        /// </summary>
        public SummarySetting(SummaryType summaryType)
        {
            // Goes through the property setter, so the value is stored in view state just like any
            // later assignment.
            this.SummaryType = summaryType;
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="summaryType"></param>
        /// <param name="customSummaryName"></param>
        public SummarySetting(SummaryType summaryType, string customSummaryName)
        {
            this.SummaryType = summaryType;
            // The name only matters for lookups when the type is Custom, because
            // SummarySettings.CustomSummaryByName skips every other type.
            this.CustomSummaryName = customSummaryName;
        }

        #endregion //Constructor

        #region Public Properties

        #region SummaryType

        /// <summary>
        /// Gets or sets the Summary type.
        /// </summary>
        /// 
        [LocalizedDescription("LD_P_SummaryType")]
        [System.ComponentModel.DefaultValue(typeof(SummaryType), "Count")]
        public SummaryType SummaryType
        {
            // An unset value reads as Count, which matches the DefaultValue attribute.
            get { return this.GetValue(SUMMARYTYPE, SummaryType.Count); }
            set { this.SetValue(SUMMARYTYPE, value); }
        }
        #endregion //SummaryType

        #region FormatString
        /// <summary>
        /// Gets or sets the format string for the summaries. 
        /// {0} is replaced with the name of the Summary and {1} with the result.
        /// By default the FormatString is set to "<b>{0} = {1}</b>".
        /// </summary>
        [LocalizedDescription( "LD_FSSumSet_FormatString" )]
        [System.ComponentModel.DefaultValue( DefaultFormatString )]
        [LocalizedCategory( "LC_Appearance" )]
        public string FormatString
        {
            get
            {
                return this.GetValue<string>( FORMATSTRING, DefaultFormatString );
            }
            set
            {
                this.SetValue( FORMATSTRING, value );
            }
        }
        #endregion //FormatString

        #region CustomSummaryName

        /// <summary>
        /// Gets or sets the name of the custom summary if Type is set to Custom
        /// </summary>
        [LocalizedDescription("LD_P_CustomSummaryName")]
        [System.ComponentModel.DefaultValue("")]
        public string CustomSummaryName
        {
            get
            {
                // Returns an empty string when never set, so name comparisons get "" rather than a
                // missing value.
                return this.GetValue<string>(SUMMARYNAME, string.Empty);
            }
            set
            {
                this.SetValue(SUMMARYNAME, value);
            }
        }
        #endregion //CustomSummaryName

        #region CssClass
        /// <summary>
        /// Gets or sets the CSS class rendered for the text in the summary row.
        /// </summary>
        [LocalizedDescription("LD_FSSumSet_CssClass")]
        [System.ComponentModel.DefaultValue("")]
        [LocalizedCategory("LC_Appearance")]
        public string CssClass
        {
            get
            {
                return this.GetValue<string>(CSSCLASS, "");
            }
            set
            {
                this.SetValue(CSSCLASS, value);
            }
        }
        #endregion //CssClass

        #region ShowOptionsInDropdown

        /// <summary>
        /// Gets or sets a value indicating whether this SummarySetting should appear in the SummaryRow's dropdown.
        /// </summary>
        [LocalizedCategory("LC_Appearance")]
        [LocalizedDescription("LD_FSSumSet_ShowOptionInDropDown")]
        [System.ComponentModel.DefaultValue(true)]
        public bool ShowOptionInDropDown
        {
            get
            {
                // Defaults to true; SummaryRowSetting sends this value to the client as "1" or "0"
                // in its pipe-separated list.
                return this.GetValue(SHOWOPTIONINDROPDOWN, true);
            }
            set
            {
                this.SetValue(SHOWOPTIONINDROPDOWN, value);
            }
        }
        #endregion

        #endregion //Public Properties

        #region Private/Internal Properties

        #region OwnerCollection
        private SummarySettings OwnerCollection
        {
            get { return this._ownerCollection; }
        }
        #endregion //OwnerCollection
        #endregion //Private/Internal Properties

        #region ICollectionObject Members

        #region GetObjectType
        /// <summary>
        /// SummarySettings.CreateCollectionObject ignores this type string and always builds a
        /// SummarySetting.
        /// </summary>
        string ICollectionObject.GetObjectType()
        {
            return "SummarySetting";
        }
        #endregion //GetObjectType

        #region OnRemovedFromCollection
        void ICollectionObject.OnRemovedFromCollection(ObjectCollection owner)
        {
            this._ownerCollection = null;
        }
        #endregion //OnRemovedFromCollection

        #region OnAddedToCollection
        void ICollectionObject.OnAddedToCollection(ObjectCollection owner)
        {
            // The as cast yields null for any other collection type, and Index then reports -1.
            this._ownerCollection = owner as SummarySettings;

            // Values set before tracking began are not recorded as changes, so they must be marked
            // dirty here or they would not be saved with the owner's view state.
            if (((System.Web.UI.IStateManager)owner).IsTrackingViewState)
            {
                this.TrackViewState();
                ((ICollectionObject)this).SetDirty();
            }
        }

        #endregion //OnAddedToCollection

        #region SetDirty
        void ICollectionObject.SetDirty()
        {
            // Marks every key already in the state bag dirty, so the item's whole current state is
            // saved and not only changes made later.
            ICollection keys = this.ViewState.Keys;

            foreach (string key in keys)
                this.ViewState.SetItemDirty(key, true);
        }
        #endregion //SetDirty

        #region Index
        int ICollectionObject.Index
        {
            get
            {
                // Returns -1 when the setting is not in any collection.
                if (this.OwnerCollection!=null)
                    return this.OwnerCollection.IndexOf(this);
                else
                    return -1;
            }
        }
        #endregion //Index

        #endregion //ICollectionObject Members
    }
}
