namespace Infragistics.Web.UI.LayoutControls
{
    #region using

    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;
    using System.Linq;
    using System.Security.Permissions;
    using System.Text;
    using System.Security;
    using System.Web.UI;
    using System.Web.UI.WebControls;

    using Infragistics.Web.UI;
    using Infragistics.Web.UI.Framework;

    #endregion

    public class ContentTabItem : AJAXContentPane
    {
        /// <summary>
        /// The numbered slots read and written in this class go up to 12 (Key), one below this
        /// count.
        /// </summary>
        protected override int PropCount { get { return 13; } }
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public override bool Visible { get { return base.Visible; } set { base.Visible = value; } }

        /// <summary>
        /// Backed by numbered slot 8, which reads as true when nothing is stored.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Always), Browsable(true)]
        public override bool Enabled { get { return GetValue(8, true); } set { SetValue(8, value); } }

        [NotifyParentProperty(true), LocalizedCategory("LC_Appearance"), DefaultValue(DefaultableBoolean.False), LocalizedDescription("LD_ContentPane_P_FrameBorder")]
        public override DefaultableBoolean FrameBorder
        {
            // When nothing is stored, the getter falls back to 2, cast to DefaultableBoolean.
            get { return (DefaultableBoolean)GetValue(FrameBorderID, 2); }
            set { SetValue(FrameBorderID, value); }
        }

        /// <summary>
        /// The tooltip uses its own string-keyed slot, separate from the numbered slots.
        /// </summary>
        private const string TabToolTipID = "TTT";
        [NotifyParentProperty(true)]
        public override string ToolTip { get { return GetValue(ContentTabItem.TabToolTipID, string.Empty); } set { SetValue(ContentTabItem.TabToolTipID, value); } }

        #region CssClass

        [LocalizedDescription("LD_ContentTabItem_P_CssClass"), LocalizedCategory("LC_Appearance"), NotifyParentProperty(true), DefaultValue("")]
        public string CssClass { get { return base.CssClass; } set { base.CssClass = value; } }

        #endregion //CssClass

        #region Text

        /// <summary>
        /// Gets/Sets the text that will be contained in the header.
        /// </summary>
        [LocalizedDescription("LD_ContentTabItem_P_Text"), LocalizedCategory("LC_Appearance"), NotifyParentProperty(true), DefaultValue("")]
        public string Text
        {
            get
            {
                string text = this.GetValue(6, string.Empty);
                //decode less than
                text = text.Replace("%3C", "<");
                return text;
            }
            set
            {
                // Null is stored as an empty string, so Text never returns null.
                if (value == null) { value = string.Empty; }

                //encode less than
                value = value.Replace("<", "%3C");

                this.SetValue(6, value);
            }
        }

        #endregion //Text

        #region Hidden

        /// <summary>
        /// Gets/Sets boolean attribute - if true the tab item is not rendered.
        /// </summary>
        [LocalizedDescription("LD_ContentTabItem_P_Hidden"), LocalizedCategory("LC_Behavior"), NotifyParentProperty(true), DefaultValue(false)]
        public bool Hidden { get { return this.GetValue(9, false); } set { this.SetValue(9, value); } }

        #endregion //Hidden

        #region EnableCloseButton

        /// <summary>
        /// Gets/Sets boolean attribute - a closable tabs has an X button that allows the user to remove the tab from the collection 
        /// </summary>
        [DefaultValue(DefaultableBoolean.NotSet), LocalizedDescription("LD_ContentTabItem_P_EnableCloseButton"), LocalizedCategory("LC_Behavior"), NotifyParentProperty(true)]
        public DefaultableBoolean EnableCloseButton { get { return (DefaultableBoolean)GetValue(11, 0); } set { SetValue(11, (int)value); } }

        #endregion //EnableCloseButton

        #region AutoSize
        /// <summary>
        /// Gets/Sets - Defines the Auto Size of the Tab
        /// </summary>
        [LocalizedDescription("LD_ContentTabItem_P_AutoSize"), LocalizedCategory("LC_Behavior"), NotifyParentProperty(true), DefaultValue(DefaultableBoolean.NotSet)]
        public DefaultableBoolean AutoSize { get { return (DefaultableBoolean)GetValue(7, 0); } set { SetValue(7, (int)value); } }
        #endregion //AutoSize

        #region VisibleIndex

        /// <summary>
        /// Gets/Sets - the position of the tab item in the Tab Collection.
        /// When rendered, if VisibleIndex changes the Tab` order changes.
        /// </summary>
        [LocalizedDescription("LD_ContentTabItem_P_VisibleIndex"), LocalizedCategory("LC_Appearance"), NotifyParentProperty(true), DefaultValue(-1)]
        public int VisibleIndex { get { return this.GetValue(10, -1); } set { this.SetValue(10, value); } }

        #endregion //VisibleIndex

        #region TabSize

        /// <summary>
        /// Gets/Sets the <see cref="Unit"/> representing the width/height of the tab.
        /// </summary>
        [LocalizedDescription("LD_ContentTabItem_P_TabSize"), LocalizedCategory("LC_Appearance"), NotifyParentProperty(true), DefaultValue(typeof(Unit), "")]
        public Unit TabSize
        {
            get
            {
                string size = this.GetValue(5, string.Empty);
                if (size.Length == 0) { return Unit.Empty; }
                // Parsed with the invariant culture to match the invariant formatting in the
                // setter, so the stored text reads the same whatever the page culture.
                return Unit.Parse(size, System.Globalization.CultureInfo.InvariantCulture);
            }
            set
            {
                string size = string.Empty;

                if (!value.IsEmpty)
                {
                    // The value is truncated to an integer before formatting. 12.7px is stored as
                    // "12px", and 0.5% becomes 0 and is dropped by the check below.
                    int val = (int)value.Value;
                    if (val > 0)
                    {
                        // Only positive pixel and percentage sizes are kept. Any other unit type,
                        // zero or a negative value leaves the stored string empty, which reads
                        // back as Unit.Empty.
                        if (value.Type.Equals(UnitType.Pixel)) { size = string.Format(CultureInfo.InvariantCulture, "{0}px", val); }
                        else if (value.Type.Equals(UnitType.Percentage)) { size = string.Format(CultureInfo.InvariantCulture, "{0}%", val); }
                    }
                }

                // Storing an empty string clears any size set before.
                this.SetValue(5, size);
            }
        }

        #endregion //TabSize

        #region Key

        /// <summary>
        /// Gets/Sets the <see cref="String"/> used to identify this tab item.
        /// </summary>
        [LocalizedDescription("LD_ContentTabItem_P_Key"), LocalizedCategory("LC_Behavior"), NotifyParentProperty(true), DefaultValue("")]
        public string Key
        {
            get { return this.GetValue(12, string.Empty); }
            set
            {
                // Null is stored as an empty key, which FindTabFromKey never matches.
                if (value == null) { value = string.Empty; }

                // A key containing any of these characters is rejected before anything is stored,
                // so a failed set leaves the previous key in place.
                if (value.IndexOfAny(new char[] { '<', '>', '\'', '"', '&', '\n', '\t', '\r' }) >= 0)
                {
                    string message = SR.GetString("LS_ContentTabItem_KeyException");
                    // Falls back to a fixed English message when the resource string is missing or
                    // empty.
                    if (message == null || message.Length == 0) { message = "Amper sign, new line, tab, greater, less and quote characters are not supported by the Key property"; }
                    throw new Exception(message);
                }

                this.SetValue(12, value);
            }
        }

        #endregion //Key

        #region MarginLeading

        private const string MarginLeadingID = "ML";
        /// <summary>
        /// Gets/Sets - the margin on the 'leading' side of the outer tab (the top for a LeftToRight tab strip and the left for a TopDown tab strip).
        /// </summary>
        [LocalizedDescription("LD_ContentTabItem_P_MarginLeading"), LocalizedCategory("LC_Appearance"), NotifyParentProperty(true), DefaultValue(typeof(Unit), "")]
        public Unit MarginLeading
        {
            get { return Infragistics.Web.UI.Framework.ControlObject.ConvertToUnit(this.GetValue(ContentTabItem.MarginLeadingID, string.Empty), Unit.Empty, true); }
            // Only pixel margins are stored, as invariant-culture text such as "4px". An empty,
            // percentage or other unit clears the value, which then reads back as Unit.Empty.
            set { this.SetValue(ContentTabItem.MarginLeadingID, value.IsEmpty || !value.Type.Equals(UnitType.Pixel) ? string.Empty : value.ToString(CultureInfo.InvariantCulture)); }
        }

        #endregion //MarginLeading

        #region MarginTrailing

        private const string MarginTrailingID = "MT";
        /// <summary>
        /// Gets/Sets - the margin on the 'trailing' side of the outer tab (the bottom for a LeftToRight tab strip and the right for a TopDown tab strip).
        /// </summary>
        [LocalizedDescription("LD_ContentTabItem_P_MarginTrailing"), LocalizedCategory("LC_Appearance"), NotifyParentProperty(true), DefaultValue(typeof(Unit), "")]
        public Unit MarginTrailing
        {
            get { return Infragistics.Web.UI.Framework.ControlObject.ConvertToUnit(this.GetValue(ContentTabItem.MarginTrailingID, string.Empty), Unit.Empty, true); }
            // Same rule as MarginLeading: non-pixel units are discarded rather than stored.
            set { this.SetValue(ContentTabItem.MarginTrailingID, value.IsEmpty || !value.Type.Equals(UnitType.Pixel) ? string.Empty : value.ToString(CultureInfo.InvariantCulture)); }
        }

        #endregion //MarginTrailing

        #region NextRow

        private const string NextRowID = "NR";
        /// <summary>
        /// Gets/Sets - when RenderVisual is true, a value of true indicates that the next tab item should start on a new row/column in the tab strip.
        /// </summary>
        [LocalizedDescription("LD_ContentTabItem_P_NextRow"), LocalizedCategory("LC_Appearance"), NotifyParentProperty(true), DefaultValue(false)]
        public bool NextRow { get { return this.GetValue(ContentTabItem.NextRowID, false); } set { this.SetValue(ContentTabItem.NextRowID, value); } }

        #endregion //NextRow

        #region Image Properties

        private const string ImageUrlID = "IU";
        private const string ImageAlignmentID = "IAL";
        private const string ImageAltTextID = "IAT";

        /// <summary>
        /// Gets/Sets the position of the image relative to the text in the tab.
        /// </summary>
        [LocalizedDescription("LD_ContentTabItem_P_ImageAlignment"), LocalizedCategory("LC_Appearance"), NotifyParentProperty(true), DefaultValue(TabImageAlignment.Leading)]
        public TabImageAlignment ImageAlignment { get { return (TabImageAlignment)this.GetValue(ContentTabItem.ImageAlignmentID, 0); } set { this.SetValue(ContentTabItem.ImageAlignmentID, (int)value); } }

        /// <summary>
        /// Gets/Sets the ImageAltText attribute for the tab item. Shows a tooltip near the image.
        /// </summary>
        [LocalizedDescription("LD_ContentTabItem_P_ImageAltText"), LocalizedCategory("LC_Appearance"), NotifyParentProperty(true), DefaultValue("")]
        public string ImageAltText { get { return this.GetValue(ContentTabItem.ImageAltTextID, string.Empty); } set { this.SetValue(ContentTabItem.ImageAltTextID, value); } }

        /// <summary>
        /// Url for the tab image.
        /// </summary>
        [LocalizedDescription("LD_ContentTabItem_P_ImageUrl"), LocalizedCategory("LC_Appearance"), NotifyParentProperty(true), DefaultValue(""), UrlProperty(), System.ComponentModel.Editor("Infragistics.Web.UI.Design.CollectionObjectUrlEditor,Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        public string ImageUrl { get { return this.GetValue(ContentTabItem.ImageUrlID, string.Empty); } set { this.SetValue(ContentTabItem.ImageUrlID, value); } }
        #endregion //Image Properties

        #region TabImages

        private const string HoverImageUrlID = "HIU";
        private const string SelectedImageUrlID = "SIU";
        private const string DisabledImageUrlID = "DIU";
        private const string ActiveImageUrlID = "AIU";

        /// <summary>
        /// Image returned when the tab has a mouse hovering over it.
        /// </summary>
        [LocalizedDescription("LD_ContentTabItem_P_HoverImageUrl"), LocalizedCategory("LC_Appearance"), NotifyParentProperty(true), DefaultValue(""), UrlProperty(), System.ComponentModel.Editor("Infragistics.Web.UI.Design.CollectionObjectUrlEditor,Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        public string HoverImageUrl { get { return this.GetValue(ContentTabItem.HoverImageUrlID, string.Empty); } set { this.SetValue(ContentTabItem.HoverImageUrlID, value); } }

        /// <summary>
        /// Image that will be returned when the tab is selected.
        /// </summary>
        [LocalizedDescription("LD_ContentTabItem_P_SelectedImageUrl"), LocalizedCategory("LC_Appearance"), NotifyParentProperty(true), DefaultValue(""), UrlProperty(), System.ComponentModel.Editor("Infragistics.Web.UI.Design.CollectionObjectUrlEditor,Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        public string SelectedImageUrl { get { return this.GetValue(ContentTabItem.SelectedImageUrlID, string.Empty); } set { this.SetValue(ContentTabItem.SelectedImageUrlID, value); } }

        /// <summary>
        /// Image that will be returned for the disabled state of this tab.
        /// </summary>
        [LocalizedDescription("LD_ContentTabItem_P_DisabledImageUrl"), LocalizedCategory("LC_Appearance"), NotifyParentProperty(true), DefaultValue(""), UrlProperty(), System.ComponentModel.Editor("Infragistics.Web.UI.Design.CollectionObjectUrlEditor,Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        public string DisabledImageUrl { get { return this.GetValue(ContentTabItem.DisabledImageUrlID, string.Empty); } set { this.SetValue(ContentTabItem.DisabledImageUrlID, value); } }

        /// <summary>
        /// Image that will be returned for the active state of this tab.
        /// </summary>
        [LocalizedDescription("LD_ContentTabItem_P_ActiveImageUrl"), LocalizedCategory("LC_Appearance"), NotifyParentProperty(true), DefaultValue(""), UrlProperty(), System.ComponentModel.Editor("Infragistics.Web.UI.Design.CollectionObjectUrlEditor,Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        public string ActiveImageUrl { get { return this.GetValue(ContentTabItem.ActiveImageUrlID, string.Empty); } set { this.SetValue(ContentTabItem.ActiveImageUrlID, value); } }

        #endregion //TabImages

        #region EnableLoadOnDemandUrl

        private const string EnableLoadOnDemandUrlID = "LDU";
        /// <summary>
        /// Controls whether the content pane loads its url in a partial postback when it is shown.
        /// </summary>
        [LocalizedDescription("LD_ContentTabItem_P_EnableLoadOnDemandUrl"), LocalizedCategory("LC_Behavior"), NotifyParentProperty(true), DefaultValue(DefaultableBoolean.NotSet)]
        public DefaultableBoolean EnableLoadOnDemandUrl
        {
            // Stored as an int. A slot that was never set reads as NotSet.
            get { return (DefaultableBoolean)this.GetValue(ContentTabItem.EnableLoadOnDemandUrlID, (int)DefaultableBoolean.NotSet); }
            set { this.SetValue(ContentTabItem.EnableLoadOnDemandUrlID, (int)value); }
        }

        #endregion //EnableLoadOnDemandUrl

        #region TabCssClasses

        /// <summary>
        /// Created on first access of TabCssClasses. It stays null until then, so the serialization
        /// checks below need not create it.
        /// </summary>
        private TabItemCssClasses _tabCssClasses;
        [LocalizedDescription("LD_ContentTabItem_P_TabCssClasses"), LocalizedCategory("LC_Appearance"), PersistenceMode(PersistenceMode.InnerProperty), NotifyParentProperty(true), TypeConverter(typeof(ExpandableObjectConverter)), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public TabItemCssClasses TabCssClasses { get { if (_tabCssClasses == null) { _tabCssClasses = new TabItemCssClasses(this, null); } return _tabCssClasses; } }

        /// <summary>
        /// The class list is persisted only when the object exists and holds a value.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected bool ShouldSerializeTabCssClasses() { return (_tabCssClasses != null && !_tabCssClasses.IsEmpty); }

        /// <summary>
        /// Resets only when something is set, which also avoids creating the object just to clear
        /// it.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void ResetTabCssClasses() { if (this.ShouldSerializeTabCssClasses()) { this.TabCssClasses.Reset(); } }

        #endregion //TabCssClasses

        /// <summary>
        /// These give helper objects access to the base string-keyed storage, where an empty string
        /// means unset.
        /// </summary>
        internal string GetSubValue(string id) { return base.GetValue(id, string.Empty); }
        internal void SetSubValue(string id, string val) { base.SetValue(id, val); }

        /// <summary>
        /// Before loading view state, the current UserControlUrl is noted. Templates are rebuilt
        /// only when the restored state names a different user control and the content was not
        /// modified.
        /// </summary>
        protected override void LoadViewState(object state)
        {
            // The URL is read before base.LoadViewState because restoring state may replace it,
            // and the comparison below needs the old value.
            string currUri = this.UserControlUrl;
            base.LoadViewState(state);
            // The URLs are compared without regard to case, so "~/A.ascx" and "~/a.ascx" count as
            // the same control and nothing is rebuilt.
            if (this._isContentModified || currUri.ToLowerInvariant().Equals(this.UserControlUrl.ToLowerInvariant())) { return; }
            // Nothing is rebuilt when the tab is not owned by a WebTab.
            WebTab wt = this.ControlMain as WebTab;
            if (wt == null) { return; }

            // Marks this tab as the only item whose templates InstantiateTemplates should build.
            // The marker is cleared straight after, so it does not stay on the WebTab once this
            // call ends.
            wt._itemToInstantiate = this;
            wt.InstantiateTemplates();
            wt._itemToInstantiate = null;
        }

        internal bool _isLast = false;
    }

    public class TabItemCollection : LayoutPaneCollection
    {
        /// <summary>
        /// Null when the collection is not owned by a WebTab. FixTemplate then does nothing.
        /// </summary>
        internal WebTab WebTab { get { return this.ControlMain as WebTab; } }
        #region Public Methods

        /// <summary>
        /// Adds a <see cref="ContentTabItem"/> to the collection
        /// </summary>
        /// <returns>The tab added.</returns>
        public ContentTabItem Add()
        {
            // CreateLayoutPane must produce a ContentTabItem here, or the cast throws
            // InvalidCastException.
            ContentTabItem tabItem = (ContentTabItem)this.CreateLayoutPane();
            this.Add(tabItem);
            return tabItem;
        }
        /// <summary>
        /// Adds a <see cref="ContentTabItem"/> to the collection
        /// </summary>
        /// <param name="tabItem">The tab to add.</param>
        public void Add(ContentTabItem tabItem)
        {
            // The item is placed in the collection before its template is instantiated. Insert
            // follows the same order.
            this.InternalAdd(tabItem);
            this.FixTemplate(tabItem);
        }
        /// <summary>
        /// Inserts a <see cref="ContentTabItem"/> in the collection
        /// </summary>
        /// <param name="index">The index of the tab.</param>
        /// <param name="tabItem">The tab instance.</param>
        public void Insert(int index, ContentTabItem tabItem)
        {
            this.InternalInsert(index, tabItem);
            this.FixTemplate(tabItem);
        }

        /// <summary>
        /// Removes the specified <see cref="ContentTabItem"/> from the Collection.
        /// </summary>
        /// <param name="tabItem">The tab to remove from the collection.</param>
        public void Remove(ContentTabItem tabItem)
        {
            base.Remove(tabItem);
        }

        #endregion //Public Methods

        #region Private Methods

        private void FixTemplate(ContentTabItem tab) 
        {
            WebTab wt = this.WebTab;
            if (wt == null) { return; }
            // Limits InstantiateTemplates to this one tab and clears the marker afterwards. This
            // is the same pattern ContentTabItem.LoadViewState uses.
            wt._itemToInstantiate = tab;
            wt.InstantiateTemplates();
            wt._itemToInstantiate = null;
        }

        #endregion //Private Methods

        #region Base Class Overrides

        /// <summary>
        /// Gets the index of the specified <see cref="ContentTabItem"/> in the Collection.
        /// </summary>
        /// <param name="tabItem"></param>
        /// <returns></returns>
        public int IndexOf(ContentTabItem tabItem)
        {
            return base.IndexOf(tabItem);
        }

        /// <summary>
        /// Determines whether the Collection contains the specified <see cref="ContentTabItem"/>
        /// </summary>
        /// <param name="tabItem"></param>
        /// <returns></returns>
        public bool Contains(ContentTabItem tabItem)
        {
            return base.Contains(tabItem);
        }

        /// <summary>
        /// Gets or sets the item at the specified index.
        /// </summary>
        public ContentTabItem this[int index]
        {
            // The cast throws InvalidCastException if the slot holds a pane that is not a
            // ContentTabItem.
            get { return (ContentTabItem)base[index]; }
            set { base[index] = value; }
        }

        #endregion //Base Class Overrrides

		#region FindTabFromKey

        /// <summary>
        /// Finds an item in the collection that has a matching <see cref="ContentTabItem.Key"/>.
        /// </summary>
        /// <param name="key">The key value to look for.</param>
        /// <returns>The item that has a matching key or null if there is no match.</returns>
        public ContentTabItem FindTabFromKey(string key)
        {
            // A null or empty key returns null without scanning, so tabs without a key can never
            // be found this way.
            if (!string.IsNullOrEmpty(key))
            {
                foreach (ContentTabItem item in this)
                {
                    // The comparison is ordinal and case-sensitive. With duplicate keys, the first
                    // tab in collection order is returned.
                    if (item.Key.Equals(key)) { return item; }
                }
            }

            return null;
        }

		#endregion //FindTabFromKey
    }

    /// <summary>
    /// Groups four tab-state switches stored as strings on the owning WebTab under the keys "TIS0"
    /// to "TIS3". This object keeps no values of its own.
    /// </summary>
    public class TabItemStates
    {
        #region private consts

        /// <summary>
        /// Each flag defaults to true and is stored inverted: true is written as an empty string
        /// and false as "1". A control left at its defaults therefore stores nothing for these
        /// flags.
        /// </summary>
        private const string EnableHoverID = "TIS0";
        private const string EnableSelectedID = "TIS1";
        private const string EnableDisabledID = "TIS2";
        private const string EnableActiveID = "TIS3";
        /// <summary>
        /// Reset and IsEmpty build keys as "TIS" plus 0 up to this count minus one, so the count
        /// and the numbering of the ids above must stay in step.
        /// </summary>
        private const int NumberOfProps = 4;

        #endregion //private consts

        #region private

        private WebTab _owner;

        #endregion //private

        #region constructors

        /// <summary>
        /// The owner may be null. Reads then return empty, so every flag reads true, and writes are
        /// ignored.
        /// </summary>
        internal TabItemStates(WebTab owner) { this._owner = owner; }

        #endregion //constructors

        public override string ToString()
        {
            // Returns empty when nothing is set. Otherwise it returns a localized marker, or "(Has
            // Data)" when the resource is missing.
            if (this.IsEmpty) { return string.Empty; }
            string ret = SR.GetString("LD_HasData");
            if (ret != null && ret.Length > 0) { return ret; }
            return "(Has Data)";
        }

        #region EnableHover

        /// <summary>
        /// Returns/Sets - whether mouse hover (adds the TabHover class to the outer tab).
        /// </summary>
        [LocalizedDescription("LD_TabItemStates_P_EnableHover"), NotifyParentProperty(true), DefaultValue(true)]
        public bool EnableHover { get { return this.GetValue(TabItemStates.EnableHoverID).Length == 0; } set { this.SetValue(TabItemStates.EnableHoverID, value ? string.Empty : "1"); } }

        #endregion //EnableHover

        #region EnableSelected

        /// <summary>
        /// Returns/Sets - whether the selected tab should be displayed differently. (adds the TabSelected class to the outer tab).
        /// </summary>
        [LocalizedDescription("LD_TabItemStates_P_EnableSelected"), NotifyParentProperty(true), DefaultValue(true)]
        public bool EnableSelected { get { return this.GetValue(TabItemStates.EnableSelectedID).Length == 0; } set { this.SetValue(TabItemStates.EnableSelectedID, value ? string.Empty : "1"); } }

        #endregion //EnableSelected

        #region EnableDisabled

        /// <summary>
        /// Returns/Sets - whether the tab should be rendered when its Enabled flag is set to false. (adds the TabDisabled class to the outer tab).
        /// </summary>
        [LocalizedDescription("LD_TabItemStates_P_EnableDisabled"), NotifyParentProperty(true), DefaultValue(true)]
        public bool EnableDisabled { get { return this.GetValue(TabItemStates.EnableDisabledID).Length == 0; } set { this.SetValue(TabItemStates.EnableDisabledID, value ? string.Empty : "1"); } }

        #endregion //EnableDisabled

        #region EnableActive

        /// <summary>
        /// Returns/Sets - whether the tab should change when the its active (mouse is down on it). (adds the TabActive class to the outer tab).
        /// </summary>
        [LocalizedDescription("LD_TabItemStates_P_EnableActive"), NotifyParentProperty(true), DefaultValue(true)]
        public bool EnableActive { get { return this.GetValue(TabItemStates.EnableActiveID).Length == 0; } set { this.SetValue(TabItemStates.EnableActiveID, value ? string.Empty : "1"); } }

        #endregion //EnableActive

        #region internal methods

        internal string GetValue(string id)
        {
            return (this._owner == null) ? string.Empty : this._owner.GetSubValue(id, string.Empty);
        }

        internal void SetValue(string id, string val)
        {
            if (this._owner == null) { return; }
            this._owner.SetSubValue(id, val);
        }

        #endregion //internal methods

        public void Reset()
        {
            if (this._owner == null) { return; }

            for (int i = 0; i < TabItemStates.NumberOfProps; i++)
            {
                // Only keys that currently hold a value are written, so unset keys are left
                // untouched.
                if (this.GetValue("TIS" + i.ToString()).Length > 0)
                { this.SetValue("TIS" + i.ToString(), string.Empty); }
            }
        }

        /// <summary>
        /// Returns true if all of the subproperties have default values
        /// </summary>
        /// <returns>True if all the sub properties are not set.</returns>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public bool IsEmpty
        {
            get
            {
                // Without an owner nothing can be stored, so the object counts as empty.
                if (this._owner == null) { return true; }

                for (int i = 0; i < TabItemStates.NumberOfProps; i++)
                {
                    if (this.GetValue("TIS" + i.ToString()).Length > 0)
                    { return false; }
                }

                return true;
            }
        }
    }

    /// <summary>
    /// Drag-and-move settings for tabs, stored on the owning WebTab under "TM0" to "TM2".
    /// </summary>
    public class TabMoving
    {
        #region private consts

        /// <summary>
        /// Enabled defaults to false and is stored as "1" when true. The two class names are stored
        /// as given, and an empty string means unset.
        /// </summary>
        private const string EnabledID = "TM0";
        private const string CssClassID = "TM1";
        private const string MarkUpCssClassID = "TM2";
        /// <summary>
        /// Must match the number of "TM" ids, because Reset and IsEmpty build keys from this count.
        /// </summary>
        private const int NumberOfProps = 3;

        #endregion //private consts

        #region private

        private WebTab _owner;

        #endregion //private

        #region constructors

        /// <summary>
        /// With a null owner, every value reads as empty and writes are ignored.
        /// </summary>
        internal TabMoving(WebTab owner) { this._owner = owner; }

        #endregion //constructors

        public override string ToString()
        {
            if (this.IsEmpty) { return string.Empty; }
            string ret = SR.GetString("LD_HasData");
            if (ret != null && ret.Length > 0) { return ret; }
            return "(Has Data)";
        }

        #region Enabled

        /// <summary>
        /// Returns/Sets - whether Moving and Inserting is enabled or drgging tabs from the header into the Layout.
        /// </summary>
        [LocalizedDescription("LD_TabMoving_P_Enabled"), NotifyParentProperty(true), DefaultValue(false)]
        public bool Enabled { get { return this.GetValue(TabMoving.EnabledID).Length > 0; } set { this.SetValue(TabMoving.EnabledID, value ? "1" : ""); } }

        #endregion //Enabled

        #region CssClass

        /// <summary>
        /// Returns/Sets - the Css class name used to render this indicatior.
        /// </summary>
        [LocalizedDescription("LD_TabMoving_P_CssClass"), NotifyParentProperty(true), DefaultValue("")]
        public string CssClass { get { return this.GetValue(TabMoving.CssClassID); } set { this.SetValue(TabMoving.CssClassID, value); } }

        #endregion //CssClass

        #region MarkUpCssClass

        /// <summary>
        /// Returns/Sets - the Css class name used to render the drag indicator.
        /// </summary>
        [LocalizedDescription("LD_TabMoving_P_MarkUpCssClass"), NotifyParentProperty(true), DefaultValue("")]
        public string MarkUpCssClass { get { return this.GetValue(TabMoving.MarkUpCssClassID); } set { this.SetValue(TabMoving.MarkUpCssClassID, value); } }

        #endregion //MarkUpCssClass

        #region internal methods

        internal string GetValue(string id)
        {
            return (this._owner == null) ? string.Empty : this._owner.GetSubValue(id, string.Empty);
        }

        internal void SetValue(string id, string val)
        {
            if (this._owner == null) { return; }
            this._owner.SetSubValue(id, val);
        }

        #endregion //internal methods

        public void Reset()
        {
            if (this._owner == null) { return; }

            for (int i = 0; i < TabMoving.NumberOfProps; i++)
            {
                // Clearing a slot returns that setting to its default; Enabled then reads false.
                if (this.GetValue("TM" + i.ToString()).Length > 0)
                { this.SetValue("TM" + i.ToString(), string.Empty); }
            }
        }

        /// <summary>
        /// Returns true if all of the subproperties have default values
        /// </summary>
        /// <returns>True if all the sub properties are not set.</returns>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public bool IsEmpty
        {
            get
            {
                if (this._owner == null) { return true; }

                for (int i = 0; i < TabMoving.NumberOfProps; i++)
                {
                    if (this.GetValue("TM" + i.ToString()).Length > 0)
                    { return false; }
                }

                return true;
            }
        }
    }

    /// <summary>
    /// Postback and AJAX options stored on the owning WebTab under "AO0" to "AO7".
    /// </summary>
    public class TabPostBackOptions
    {
        #region private consts

        /// <summary>
        /// The stored form differs by key. AO1 and AO7 default to true and store "1" when false;
        /// the rest default to false and store "1" when true. An empty slot therefore always means
        /// the default.
        /// </summary>
        private const string EnableAjaxID = "AO0";
        private const string EnableDynamicUpdatePanelsID = "AO1";
        private const string EnableAsyncUpdateAllTabsID = "AO2";
        private const string EnableReloadingUnselectedTabID = "AO3";
        private const string EnableReloadingOnTabClickID = "AO4";
        private const string EnableLoadOnDemandID = "AO5";
        private const string EnableLoadOnDemandUrlID = "AO6";
        private const string EnableLoadOnDemandViewStateID = "AO7";
        /// <summary>
        /// Keys "AO0" to "AO7" are built from this count in Reset and IsEmpty, so adding an option
        /// means adding its id and raising the count.
        /// </summary>
        private const int NumberOfProps = 8;

        #endregion //private consts

        #region private

        private WebTab _owner;

        #endregion //private

        #region constructors

        /// <summary>
        /// With a null owner, every option reads its default and writes are ignored.
        /// </summary>
        internal TabPostBackOptions(WebTab owner) { this._owner = owner; }

        #endregion //constructors

        public override string ToString()
        {
            if (this.IsEmpty) { return string.Empty; }
            string ret = SR.GetString("LD_HasData");
            if (ret != null && ret.Length > 0) { return ret; }
            return "(Has Data)";
        }

        #region EnableAjax

        /// <summary>
        /// Returns/Sets - whether AJAX is used to load into content tab panes or a postback will take place.
        /// </summary>
        [LocalizedDescription("LD_TabPostBackOptions_P_EnableAjax"), NotifyParentProperty(true), DefaultValue(false)]
        public bool EnableAjax
        {
            get { return this.GetValue(TabPostBackOptions.EnableAjaxID).Length > 0; }
            set
            {
                // Returns early when the value is unchanged, so CheckTemplates runs only on a real
                // change.
                if (this.EnableAjax == value) { return; }
                // The new value is stored before CheckTemplates runs, so the owner's check sees
                // it.
                this.SetValue(TabPostBackOptions.EnableAjaxID, value ? "1" : "");
                // Only EnableAjax, EnableDynamicUpdatePanels, EnableReloadingUnselectedTab and
                // EnableLoadOnDemand call CheckTemplates. The other options only store their
                // value.
                if (this._owner != null) { this._owner.CheckTemplates(); }
            }
        }

        #endregion //EnableAjax

        #region EnableDynamicUpdatePanels

        /// <summary>
        /// Returns/Sets - whether new tabs that are added dynamically during AJAX postbacks are updated to the UpdatePanel Triggers.
        /// </summary>
        [LocalizedDescription("LD_TabPostBackOptions_P_EnableDynamicUpdatePanels"), NotifyParentProperty(true), DefaultValue(true)]
        public bool EnableDynamicUpdatePanels
        {
            get { return this.GetValue(TabPostBackOptions.EnableDynamicUpdatePanelsID).Length == 0; }
            set
            {
                if (this.EnableDynamicUpdatePanels == value) { return; }
                // Stored inverted: true clears the slot and false stores "1".
                this.SetValue(TabPostBackOptions.EnableDynamicUpdatePanelsID, value ? "" : "1");
                if (this._owner != null) { this._owner.CheckTemplates(); }
            }
        }

        #endregion //EnableDynamicUpdatePanels

        #region EnableAsyncUpdateAllTabs

        /// <summary>
        /// Returns/Sets - whether clicking on a tab header will build the entire contents of the other tab headers asynchronously.
        /// </summary>
        [LocalizedDescription("LD_TabPostBackOptions_P_EnableAsyncUpdateAllTabs"), NotifyParentProperty(true), DefaultValue(false)]
        public bool EnableAsyncUpdateAllTabs
        {
            get { return this.GetValue(TabPostBackOptions.EnableAsyncUpdateAllTabsID).Length > 0; }
            // Changing this option never calls CheckTemplates.
            set { this.SetValue(TabPostBackOptions.EnableAsyncUpdateAllTabsID, value ? "1" : ""); }
        }

        #endregion //EnableAsyncUpdateAllTabs

        #region EnableReloadingUnselectedTab

        /// <summary>
        /// Returns/Sets - whether showing an unselected tab will remove the last previous content and load the new content.
        /// </summary>
        [LocalizedDescription("LD_TabPostBackOptions_P_EnableReloadingUnselectedTab"), NotifyParentProperty(true), DefaultValue(false)]
        public bool EnableReloadingUnselectedTab
        {
            get { return this.GetValue(TabPostBackOptions.EnableReloadingUnselectedTabID).Length > 0; }
            set
            {
                if (this.EnableReloadingUnselectedTab == value) { return; }
                this.SetValue(TabPostBackOptions.EnableReloadingUnselectedTabID, value ? "1" : "");
                if (this._owner != null) { this._owner.CheckTemplates(); }
            }
        }

        #endregion //EnableReloadingUnselectedTab

        #region EnableReloadingOnTabClick

        /// <summary>
        /// Returns/Sets - whether clicking an already selected tab will remove the last and load again.
        /// </summary>
        [LocalizedDescription("LD_TabPostBackOptions_P_EnableReloadingOnTabClick"), NotifyParentProperty(true), DefaultValue(false)]
        public bool EnableReloadingOnTabClick { get { return this.GetValue(TabPostBackOptions.EnableReloadingOnTabClickID).Length > 0; } set { this.SetValue(TabPostBackOptions.EnableReloadingOnTabClickID, value ? "1" : ""); } }

        #endregion //EnableReloadingOneTabClick

        #region EnableLoadOnDemand

        /// <summary>
        /// Returns/Sets - whether content tabs will load their content first time they are accessed. This can be set at the tab pane level to go against the tab control.
        /// </summary>
        [LocalizedDescription("LD_TabPostBackOptions_P_EnableLoadOnDemand"), NotifyParentProperty(true), DefaultValue(false)]
        public bool EnableLoadOnDemand
        {
            get { return this.GetValue(TabPostBackOptions.EnableLoadOnDemandID).Length > 0; }
            set
            {
                if (this.EnableLoadOnDemand == value) { return; }
                this.SetValue(TabPostBackOptions.EnableLoadOnDemandID, value ? "1" : "");
                if (this._owner != null) { this._owner.CheckTemplates(); }
            }
        }

        #endregion //EnableLoadOnDemand

        #region EnableLoadOnDemandUrl

        /// <summary>
        /// returns/Sets - if a tab pane has a url specified, it will have ajax turned on when the user first clicks on it.
        /// </summary>
        [LocalizedDescription("LD_TabPostBackOptions_P_EnableLoadOnDemandUrl"), NotifyParentProperty(true), DefaultValue(false)]
        public bool EnableLoadOnDemandUrl { get { return this.GetValue(TabPostBackOptions.EnableLoadOnDemandUrlID).Length > 0; } set { this.SetValue(TabPostBackOptions.EnableLoadOnDemandUrlID, value ? "1" : ""); } }

        #endregion //EnableLoadOnDemandUrl

        #region EnableLoadOnDemandViewState

        /// <summary>
        /// Returns/Sets - whether tab content will preserve its view state on postbacks when it is not visible because EnableLoadOnDemand is true
        /// </summary>
        [LocalizedDescription("LD_TabPostBackOptions_P_EnableLoadOnDemandViewState"), NotifyParentProperty(true), DefaultValue(true)]
        public bool EnableLoadOnDemandViewState { get { return this.GetValue(TabPostBackOptions.EnableLoadOnDemandViewStateID).Length == 0; } set { this.SetValue(TabPostBackOptions.EnableLoadOnDemandViewStateID, value ? "" : "1"); } }

        #endregion //EnableLoadOnDemandViewState

        #region internal methods

        internal string GetValue(string id)
        {
            return (this._owner == null) ? string.Empty : this._owner.GetSubValue(id, string.Empty);
        }

        internal void SetValue(string id, string val)
        {
            if (this._owner == null) { return; }
            this._owner.SetSubValue(id, val);
        }

        #endregion //internal methods

        /// <summary>
        /// Clearing every slot returns all eight options to their defaults, including the two that
        /// default to true.
        /// </summary>
        public void Reset()
        {
            if (this._owner == null) { return; }

            for (int i = 0; i < TabPostBackOptions.NumberOfProps; i++)
            {
                // Only keys that hold a value are written, so a reset on defaults changes nothing.
                if (this.GetValue("AO" + i.ToString()).Length > 0)
                { this.SetValue("AO" + i.ToString(), string.Empty); }
            }
        }

        /// <summary>
        /// Returns true if all of the subproperties have default values
        /// </summary>
        /// <returns>True if all the sub properties are not set.</returns>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public bool IsEmpty
        {
            get
            {
                // Without an owner nothing can be stored, so the options count as empty.
                if (this._owner == null) { return true; }

                for (int i = 0; i < TabPostBackOptions.NumberOfProps; i++)
                {
                    if (this.GetValue("AO" + i.ToString()).Length > 0)
                    { return false; }
                }

                return true;
            }
        }
    }
}
