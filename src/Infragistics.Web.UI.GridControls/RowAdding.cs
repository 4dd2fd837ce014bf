/*
 * Adds an in-place new-row entry to the grid: a blank record tagged with rowType addNewRow is kept
 * in the header or the footer record list, according to Alignment, and is drawn by XSL templates
 * this behavior writes. OnLoad sets up the role styles, hooks the grid's rendering events and
 * creates the records. CreateCustomTemplates writes one template per position, and the header and
 * footer hooks apply the one that matches Alignment. PreRender builds the record's class
 * attribute, which the template reads back through {@class}. OnUnload reverses OnLoad by unhooking
 * the four handlers and removing both records, and the Alignment setter moves the record between
 * header and footer once Grid is set.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;
using System.Web.UI;
using System.Web;
using System.Web.UI.Design;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.Framework.AppStyling;
using Infragistics.Web.UI.GridControls.Design;
using System.Drawing.Imaging;

namespace Infragistics.Web.UI.GridControls
{
    /// <summary>
    /// Behavior of the IG WebdataGrid which controls the in-place Add operation for a row in the grid.
    /// </summary>
    [LocalizedDisplayName("BHVR_RowAdding")]
    [LocalizedDescription("BHVRD_RowAdding")]
    [ParentObjectType(typeof(EditingCore))]
    public class RowAdding : EditableBehaviorBase, IScrollbarIntersection, IEmptyRowIslands
    {
        #region Names
        internal const string BehaviorName = "RowAdding";
        #endregion //Names

        #region CSS Properties Names
        /// <summary>
        /// Keys under which AddNewRowCssClass, AddNewRowSelectorImageCssClass and
        /// AddNewRowSelectorCssClass keep their values through GetValue and SetValue.
        /// </summary>
        private const string ADDNEWROWCSSCLASS = "RA0";
        private const string ADDNEWROWSELECTORIMAGECSSCLASS = "RA1";
        private const string ADDNEWROWSELECTORCSSCLASS = "RA2";
        #endregion

        #region Class CssClassBuilder
        /// <summary>
        /// Joins class names into one space-separated string without leading, trailing or doubled
        /// spaces.
        /// </summary>
        private class CssClassBuilder
        {
            private StringBuilder classes = new StringBuilder();

            public void Append(string className)
            {
                // Null or empty names are skipped, so no stray separator appears; for example
                // Append("a"), Append("") and Append("b") give "a b".
                if ( !String.IsNullOrEmpty(className) )
                {
                    if (classes.Length > 0)
                    {
                        classes.Append(" ");
                    }

                    classes.Append(className);
                }
            }

            public override string ToString()
            {
                return classes.ToString();
            }
        }
        #endregion Class CssClassBuilder

        #region Members

        /// <summary>
        /// Style roles: the base roles first, then seven of this behavior's own. The position in
        /// this array is the role number that ResolveCssClass receives elsewhere in the class.
        /// </summary>
        private RoleInfo[] _roleInfos;

        /// <summary>
        /// Blank records that serve as the add-new row in the header list (top) and the footer list
        /// (bottom). They are null until OnLoad, the Alignment setter or a design-mode PreRender
        /// creates them, and OnUnload sets them back to null.
        /// </summary>
        private GridRecord _addNewRowTop;
        private GridRecord _addNewRowBottom;

        /// <summary>
        /// Subscribed handler delegates, kept so OnLoad and OnUnload can unsubscribe them; null
        /// means the handler is not currently attached.
        /// </summary>
        private GridBehaviorEvents.AfterHeaderXslRenderHandler _gridAfterHeaderRender;
        private GridBehaviorEvents.BeforeFooterXslRenderHandler _gridBeforeFooterRender;
        private GridBehaviorEvents.CreateCustomTemplateHandler _gridCreateCustomTemplates;
        private GridBehaviorEvents.BeforeRenderingFooterSizeRowHandler _beforeRenderingFooterSizeRow;
        #endregion //Members

        #region Construction

        /// <summary>
        /// Initializes a new instance of the <see cref="RowAdding"/> class.
        /// </summary>
        public RowAdding()
        {
            // GetRoleCount here calls the override, which returns 8, so the seven roles added
            // below fit only if the base supplies at most one role. With exactly one base role the
            // indexes are 1 AddNewRow, 2 AddNewRowTop, 3 AddNewRowBottom, 4 selector image, 5
            // selector, 6 scrollbar intersection and 7 expansion column, which is how OnLoad and
            // the ResolveCssClass calls address them.
            this._roleInfos = new RoleInfo[GetRoleCount()];
            int j = 0;
            // The base roles are copied first, so they keep their own indexes and j ends at the
            // first free slot.
            for (; j < base.GetRoleCount(); j++)
            {
                this._roleInfos[j] = base.GetRoleInfo(j);
            }

            // These selectors match TD cells that are direct children of a TR carrying the role's
            // class with the style-set placeholder in its name; OnLoad rewrites entries 1 to 3.
            this._roleInfos[j++] = new RoleInfo("AddNewRow", -1, String.Format("TR.{0}AddNewRow>TD", "igg_" + StyleInfoCatalog.SelectorStyleSetNamePlaceHolder), 100);
            this._roleInfos[j++] = new RoleInfo("AddNewRowTop", -1, String.Format("TR.{0}AddNewRowTop>TD", "igg_" + StyleInfoCatalog.SelectorStyleSetNamePlaceHolder), 200);
            this._roleInfos[j++] = new RoleInfo("AddNewRowBottom", -1, String.Format("TR.{0}AddNewRowBottom>TD", "igg_" + StyleInfoCatalog.SelectorStyleSetNamePlaceHolder), 200);

            // These roles have no selector and are reached by index through ResolveCssClass.
            this._roleInfos[j++] = new RoleInfo("AddNewRowSelectorImageCssClass", -1, null, 100);

            this._roleInfos[j++] = new RoleInfo("AddNewRowSelectorCssClass", -1, null, 100);
            this._roleInfos[j++] = new RoleInfo("AddNewRowScrollbarIntersection", -1, null, 300);
            this._roleInfos[j++] = new RoleInfo("AddNewRowExpansionColumnCssClass", -1, null, 100);
        }
        #endregion //Construction

        #region Methods

        #region Public

        /// <summary>
        /// Called when behavior is being initialized.
        /// </summary>
        protected override void OnLoad()
        {
            base.OnLoad();

            // When IsIE6 is true, roles 1 to 3 get an IE6 suffix on their names and a descendant
            // space instead of the child combinator. For example, role 2 becomes AddNewRowTopIE6
            // with the selector TR.igg_<placeholder>AddNewRowTopIE6 TD; otherwise its selector is
            // TR.igg_<placeholder>AddNewRowTop>TD.
            var ieVersionCss = Grid.RunBot.UserAgent.IsIE6 ? "IE6" : String.Empty;
            //for backgard compat
            var selectorCss = "TR.igg_" + StyleInfoCatalog.SelectorStyleSetNamePlaceHolder + "AddNewRow{0}TD";

            this._roleInfos[1].RoleName += ieVersionCss;
            this._roleInfos[1].Selector = String.Format(selectorCss, Grid.RunBot.UserAgent.IsIE6 ? "IE6 " : ">");

            this._roleInfos[2].RoleName += ieVersionCss;
            this._roleInfos[2].Selector = String.Format(selectorCss, Grid.RunBot.UserAgent.IsIE6 ? "TopIE6 " : "Top>");

            this._roleInfos[3].RoleName += ieVersionCss;
            this._roleInfos[3].Selector = String.Format(selectorCss, Grid.RunBot.UserAgent.IsIE6 ? "BottomIE6 " : "Bottom>");
            // Create custom templates

            // AfterHeaderXslRender event is fired after header element has been been rendered.
            // If there are no records in the datasource and there are no behaviors to create headers xml background the header into which the add row will be appended will be empty.
            if (_gridAfterHeaderRender != null)
            {
                // The stored handlers are removed before subscribing again, so a repeated OnLoad
                // does not attach each handler twice. A second attachment would write the
                // apply-templates call twice.
                Grid.BehaviorEvents.AfterHeaderXslRender -= _gridAfterHeaderRender;
            }
            if (_gridBeforeFooterRender != null)
            {
                Grid.BehaviorEvents.BeforeFooterXslRender -= _gridBeforeFooterRender;
            }
            if (_gridCreateCustomTemplates != null)
            {
                Grid.BehaviorEvents.CreateCustomTemplates -= _gridCreateCustomTemplates;
            }

            // The header hook applies the AddNewTop template and the footer hook applies the
            // AddNewBottom one. Both check Alignment when rendering, so only the matching one
            // writes output.
            Grid.BehaviorEvents.AfterHeaderXslRender += _gridAfterHeaderRender = new GridBehaviorEvents.AfterHeaderXslRenderHandler(RenderAddNewRowTopXsl);
            Grid.BehaviorEvents.BeforeFooterXslRender += _gridBeforeFooterRender = new GridBehaviorEvents.BeforeFooterXslRenderHandler(RenderAddNewRowBottomXsl);
            Grid.BehaviorEvents.CreateCustomTemplates += _gridCreateCustomTemplates = new GridBehaviorEvents.CreateCustomTemplateHandler(BehaviorEvents_CreateCustomTemplates);

            // This subscription is guarded by null instead of being removed and re-added; OnUnload
            // clears the field, so the next OnLoad subscribes again.
            if (_beforeRenderingFooterSizeRow == null)
            {
                this._beforeRenderingFooterSizeRow = new GridBehaviorEvents.BeforeRenderingFooterSizeRowHandler(BehaviorEvents_BeforeRenderingFooterSizeRow);
                this.Grid.BehaviorEvents.BeforeRenderingFooterSizeRow += this._beforeRenderingFooterSizeRow;
            }
            

            // The top record is also created when the header is shown and Alignment is Bottom; it
            // is placed at the end of HeaderXml, but only the Top alignment renders it.
            if (this._addNewRowTop == null)
            {
                if ((this.Grid.ShowHeader == true) || (Alignment == AddNewRowAlignment.Top))
                {
                    this.CreateAddNewRowTop();
                    this.Grid.HeaderXml.Add(this._addNewRowTop);
                }
            }

            if (this._addNewRowBottom == null)
            {
                // The bottom record goes to index 0 of FooterXml, ahead of any other footer
                // records; it is created when the footer is shown even if Alignment is Top.
                if ( ( this.Grid.ShowFooter == true ) || ( Alignment == AddNewRowAlignment.Bottom ) )
                {
                    this.CreateAddNewRowBottom();
                    this.Grid.FooterXml.Insert(0, this._addNewRowBottom);
                }
            }

            // A child grid passes its band to the main grid's ResolveEnableEmptyRowIslands; this
            // behavior reports EnablesEmptyRowIslands as its Enabled value.
            if (this.Grid is ContainerGrid)
            {
                IBand band = ((ContainerGrid)this.Grid).Band;
                if (band != null)
                    ((ContainerGrid)this.Grid).MainGrid.ResolveEnableEmptyRowIslands(band);
            }
        }

        /// <summary>
        /// Creates the record once through Grid.Records.CreateRecord and tags it with the rowType
        /// value that the XSL templates test for. It does not add the record to any list.
        /// CreateAddNewRowTop below does the same for the top record.
        /// </summary>
        private void CreateAddNewRowBottom()
        {
            if (_addNewRowBottom == null)
            {
                _addNewRowBottom = this.Grid.Records.CreateRecord();
                _addNewRowBottom.XmlAttributes["rowType"] = "addNewRow";
            }
        }

        private void CreateAddNewRowTop()
        {
            if (_addNewRowTop == null)
            {
                _addNewRowTop = this.Grid.Records.CreateRecord();
                _addNewRowTop.XmlAttributes["rowType"] = "addNewRow";
            }
        }
       
        /// <summary>
        /// Writes two XSL templates that match Record, in the modes AddNewTop and AddNewBottom,
        /// which differ only in mode. Each template emits a TR only for records whose rowType is
        /// addNewRow. The TR takes its class from the record's class attribute, filled in
        /// PreRender, and an attribute built from mkr and addNewRow by GetXAttributeString.
        /// </summary>
        private void BehaviorEvents_CreateCustomTemplates(object sender, RenderingXslEventArgs e)
        {
            CssClassBuilder classBuilder = new CssClassBuilder();
            classBuilder.Append(ResolveCssClass(AddNewRowCssClass, 1));

            // render the template for the add new row for the top position first
            e.Writer.WriteStartElement("template", HttpRunBot.XslTransformXmlns);
            e.Writer.WriteAttributeString("match", "Record");
            e.Writer.WriteAttributeString("mode", "AddNewTop");

            // Called with the writer before the if element is opened, so anything written here
            // lands in the template body ahead of the row test.
            this.Grid.BehaviorEvents.OnBeforeAuxiliaryRecordXslRender(e.Writer);

            e.Writer.WriteStartElement("if", HttpRunBot.XslTransformXmlns);
            e.Writer.WriteAttributeString("test", "@rowType = \'addNewRow\'");
            e.Writer.WriteRaw(String.Format("<tr {0}  class=\"{1}\">", Grid.RunBot.GetXAttributeString(new string[] { "mkr", "addNewRow" }), "{@class}"));

            // allow behaviors to render content at start of row
            this.Grid.BehaviorEvents.OnBeforeRecordItemsXslRender(e.Writer, ResolveCssClass(this.AddNewRowSelectorCssClass, 5), ResolveCssClass(null, 7));

            // When this returns false, the default cell output, an apply-templates over Items, is
            // written; when it returns true, no default is written here.
            if (!this.Grid.BehaviorEvents.OnRecordItemsXslRendering(e.Writer, true))
            {
                e.Writer.WriteStartElement("apply-templates", HttpRunBot.XslTransformXmlns);
                e.Writer.WriteAttributeString("select", "Items");
                e.Writer.WriteEndElement();
            }


            // The closing TR is raw text that pairs with the raw opening tag. It must come before
            // the if and template elements are closed, because the row sits inside them.
            e.Writer.WriteRaw("</tr>");
            e.Writer.WriteEndElement(); // if
            e.Writer.WriteEndElement(); // template
            
            // Add row is Bottom position

            classBuilder = new CssClassBuilder();
            classBuilder.Append(ResolveCssClass(AddNewRowCssClass, 1));

            // The bottom template repeats the top one step for step, with mode AddNewBottom.
            e.Writer.WriteStartElement("template", HttpRunBot.XslTransformXmlns);
            e.Writer.WriteAttributeString("match", "Record");
            e.Writer.WriteAttributeString("mode", "AddNewBottom");

            this.Grid.BehaviorEvents.OnBeforeAuxiliaryRecordXslRender(e.Writer);

            e.Writer.WriteStartElement("if", HttpRunBot.XslTransformXmlns);
            e.Writer.WriteAttributeString("test", "@rowType = \'addNewRow\'");
            e.Writer.WriteRaw(String.Format("<tr {0}  class=\"{1}\">", Grid.RunBot.GetXAttributeString(new string[] { "mkr", "addNewRow" }), "{@class}"));

            // allow behaviors to render content at start of row
            this.Grid.BehaviorEvents.OnBeforeRecordItemsXslRender(e.Writer, ResolveCssClass(this.AddNewRowSelectorCssClass, 5), ResolveCssClass(null, 7));

            if (!this.Grid.BehaviorEvents.OnRecordItemsXslRendering(e.Writer, true))
            {
                e.Writer.WriteStartElement("apply-templates", HttpRunBot.XslTransformXmlns);
                e.Writer.WriteAttributeString("select", "Items");
                e.Writer.WriteEndElement();
            }

            e.Writer.WriteRaw("</tr>");
            e.Writer.WriteEndElement(); // if
            e.Writer.WriteEndElement(); // template            
        }

        /// <summary>
        /// Runs after the header is rendered. When Alignment is Top it applies the AddNewTop
        /// template to the header's Record elements, and the template's rowType test keeps other
        /// header records from producing this row.
        /// </summary>
        private void RenderAddNewRowTopXsl(object sender, RenderingXslEventArgs e)
        {
            if (Alignment == AddNewRowAlignment.Top)
            {
                e.Writer.WriteStartElement("apply-templates", HttpRunBot.XslTransformXmlns);
                e.Writer.WriteAttributeString("select", "Record");
                e.Writer.WriteAttributeString("mode", "AddNewTop");
                e.Writer.WriteEndElement();
            }
        }

        /// <summary>
        /// Footer counterpart: runs before the footer is rendered and applies the AddNewBottom
        /// template only when Alignment is Bottom.
        /// </summary>
        private void RenderAddNewRowBottomXsl(object sender, RenderingXslEventArgs e)
        {
            if ( Alignment == AddNewRowAlignment.Bottom )
            {
                e.Writer.WriteStartElement("apply-templates", HttpRunBot.XslTransformXmlns);
                e.Writer.WriteAttributeString("select", "Record");
                e.Writer.WriteAttributeString("mode", "AddNewBottom");
                e.Writer.WriteEndElement();
            }
        }

        #endregion //Public

        #region Overrides

        /// <summary>
        /// Called when behavior is being unlaoded.
        /// </summary>
        protected override void OnUnload()
        {
            // Unhooks all four handlers and takes both records out of the header and footer lists,
            // then clears the handler and record fields, so a later OnLoad subscribes again and
            // builds new records.
            base.OnUnload();

            if (_gridAfterHeaderRender != null)
            {
                Grid.BehaviorEvents.AfterHeaderXslRender -= _gridAfterHeaderRender;
            }
            if (_gridBeforeFooterRender != null)
            {
                Grid.BehaviorEvents.BeforeFooterXslRender -= _gridBeforeFooterRender;
            }
            if (_gridCreateCustomTemplates != null)
            {
                Grid.BehaviorEvents.CreateCustomTemplates -= _gridCreateCustomTemplates;
            }
            if (_beforeRenderingFooterSizeRow != null)
            {
                Grid.BehaviorEvents.BeforeRenderingFooterSizeRow -= _beforeRenderingFooterSizeRow;
                _beforeRenderingFooterSizeRow = null;
            }

            if ((this.Grid != null) && (this.Grid.HeaderXml.Contains(this._addNewRowTop)))
            {
                this.Grid.HeaderXml.Remove(this._addNewRowTop);
            }

            if ((this.Grid != null) && (this.Grid.FooterXml.Contains(this._addNewRowBottom)))
            {
                this.Grid.FooterXml.Remove(this._addNewRowBottom);
            }

            _gridAfterHeaderRender = null;
            _gridBeforeFooterRender = null;
            _gridCreateCustomTemplates = null;
            _addNewRowTop = null;
            _addNewRowBottom = null;
        }
        #endregion //Overrides

        #endregion //Methods

        #region Properties

        #region Public


        #region Name

        /// <summary>
        /// Gets the <see cref="INameable.Name"/> of the behavior.
        /// </summary>
        public override string Name
        {
            get { return BehaviorName; }
        }
        #endregion //Name

        #region RoleNames

        /// <summary>
        /// Must equal the length of _roleInfos, which the constructor sizes with this value.
        /// </summary>
        protected override int GetRoleCount()
        {
            return 8;
        }

        protected override RoleInfo GetRoleInfo(int index)
        {
            // An index outside 0 to 7 returns null instead of throwing.
            if (index < 0 || index >= GetRoleCount())
            {
                return null;
            }

            return this._roleInfos[index];
        }
        #endregion //RoleNames


        #region PropCount
        /// <summary>
        /// PropCount property - how many properties get serialized for the behavior.
        /// </summary>
        protected override int PropCount
        {
            // Two positional properties are serialized; Alignment is kept at position 1.
            get { return 2; }
        }
        #endregion //PropCount

        #region LoadPositionalProperties
        /// <summary>
        /// LoadPositionalProperties method
        /// </summary>
        /// <param name="values">Object[]</param>
        protected override void LoadPositionalProperties(object[] values)
        {
            // Alignment is read before and after loading. When it changes, assigning it to itself
            // runs the setter, which moves the add-new record into the matching header or footer
            // list.
            AddNewRowAlignment prevAlignment = this.Alignment;
            base.LoadPositionalProperties(values);
            if (prevAlignment != this.Alignment)
            {
                // This will reset Grid.HeaderXml and Grid.FooterXml collections
                this.Alignment = this.Alignment;
            }
        }
        #endregion //LoadPositionalProperties
        #region ColumnSettings

        /// <summary>
        /// Indicates whether the column settings are serialized.
        /// </summary>
        protected bool ShouldSerializeColumnSettings()
        {
            return true;
        }

        /// <summary>
        /// Gets the <see cref="ColumnSettingCollection"/> object.
        /// </summary>
        /// <remarks>Gets the <see cref="ColumnSettingCollection"/> object.</remarks>
        [NotifyParentProperty(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Editor("Infragistics.Web.UI.Design.ColumnSettingCollectionTypeEditor,Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [LocalizedDescription("LD_P_ColumnEditors")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public RowAddingColumnSettings ColumnSettings
        {
            // The as cast yields null when the collection behind IColumnSettings is not a
            // RowAddingColumnSettings; CreateColumnSettings below produces that type.
            get
            {
                // The ColumnSettings collection for the behavior is created when the GridColumnSettings
                // collection for the Grid is being created (this is the private ColumnSettings member).
                // It gets added to the Grid's collection in a secondary call when the grid control has 
                // set itself as the Grid property on each behavior.
                return ((IColumnSettings)this).ColumnSettings as RowAddingColumnSettings;
            }
        }

        #endregion //ColumnSettings

        #region Alignment
        
        /// <summary>
        /// Gets or sets the Add New Row alignment
        /// </summary>
        /// <remarks>Gets or sets the Add New Row alignment. The default value is the Bottom alignment.</remarks>
        [DefaultValue(typeof(AddNewRowAlignment), "Bottom")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_P_AddNewRowAlignment")]
        public AddNewRowAlignment Alignment
        {
            // Kept at position 1, with Bottom returned when nothing has been set.
            get { return GetValue(1, AddNewRowAlignment.Bottom); }
            set
            {
                // Before Grid is assigned, only the value is stored, and OnLoad later creates and
                // places the records. Once Grid exists, the record for the new alignment is
                // created if needed and added to its list, and the other record is removed from
                // its list, so only one is listed afterwards.
                if (this.Grid != null)
                {
                    if ( value == AddNewRowAlignment.Bottom )
                    {
                        this.CreateAddNewRowBottom();

                        if ( this.Grid.FooterXml.Contains( this._addNewRowBottom ) == false )
                        {
                            this.Grid.FooterXml.Insert(0, this._addNewRowBottom);
                        }
                        if (this.Grid.HeaderXml.Contains(this._addNewRowTop))
                        {
                            this.Grid.HeaderXml.Remove(this._addNewRowTop);
                        }
                    }
                    else
                    {
                        this.CreateAddNewRowTop();

                        if (this.Grid.HeaderXml.Contains(this._addNewRowTop) == false)
                        {
                            this.Grid.HeaderXml.Add(this._addNewRowTop);
                        }
                        if (this.Grid.FooterXml.Contains(this._addNewRowBottom))
                        {
                            this.Grid.FooterXml.Remove(this._addNewRowBottom);
                        }
                    }
                }

                SetValue(1, value);
            }
        }

        #endregion //Alignment

        #region AddNewRowCssClass
        /// <summary>
        /// Gets or sets the css class name for the add new row.
        /// </summary>
        /// <remarks>Gets or sets the css class name for the add new row.</remarks>
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_P_RowAdding_AddNewRowCssClass")]
        public string AddNewRowCssClass
        {
            get { return GetValue(ADDNEWROWCSSCLASS, ""); }
            set { SetValue(ADDNEWROWCSSCLASS, value); }
        } // AddNewRowCssClass
        #endregion //AddNewRowCssClass

        #region AddNewRowSelectorImageCssClass
        /// <summary>
        /// Represents the css class applied to the add new row selector image.
        /// </summary>
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_Act_AddNewRowSelectorImageCssClass")]
        public string AddNewRowSelectorImageCssClass
        {
            get { return GetValue(ADDNEWROWSELECTORIMAGECSSCLASS, ""); }
            set { SetValue(ADDNEWROWSELECTORIMAGECSSCLASS, value); }
        } // AddNewRowSelectorImageCssClass
        #endregion

        #region AddNewRowSelectorCssClass
        /// <summary>
        /// Represents the css class applied to the add new row selector for the row.
        /// </summary>
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_Act_AddNewRowSelectorCssClass")]
        private string AddNewRowSelectorCssClass
        {
            // Private; CreateCustomTemplates resolves it with role 5 and passes it to
            // OnBeforeRecordItemsXslRender as the selector class for the row.
            get { return GetValue(ADDNEWROWSELECTORCSSCLASS, ""); }
            set { SetValue(ADDNEWROWSELECTORCSSCLASS, value); }
        } // AddNewRowSelectorCssClass
        #endregion //AddNewRowSelectorCssClass

        #region Row
        /// <summary>
        /// Returns the <see cref="GridRecord" /> that represents the row for adding a new row.
        /// </summary>
        /// <remarks>Returns the <see cref="GridRecord" /> that represents the row for adding a new row.</remarks>
        [DefaultValue("")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public GridRecord Row
        {
            // Returns the record for the current Alignment. It is null until that record has been
            // created, and again after OnUnload.
            get
            {
                if (this.Alignment == AddNewRowAlignment.Top)
                {
                    return this._addNewRowTop;
                }
                else
                {
                    return this._addNewRowBottom;
                }
            }
        }
        #endregion //Row

        #endregion //Public

        #region Protected

        #region SaveClientProperties
        /// <summary>
        /// SaveClientProperties method
        /// </summary>
        protected override void SaveClientProperties()
        {
            // Sends the resolved row class (role 1) and selector image class (role 4) to the
            // client under the keys anrc and anrsc, before the base properties are written.
            this.WriteClientOnlyProperty("anrc", ResolveCssClass(this.AddNewRowCssClass, 1));
            this.WriteClientOnlyProperty("anrsc", ResolveCssClass(this.AddNewRowSelectorImageCssClass, 4));

            base.SaveClientProperties();
        }
        #endregion //SaveClientProperties

        #region LoadClientCollections

        protected override void LoadClientCollections(object[] data)
        {
            // data[0] holds client state for each column, keyed by column key. Each value is an
            // object[] handed to the matching column setting.
            Dictionary<string, object> setttingsState = data[0] as Dictionary<string, object>;
            foreach (KeyValuePair<string, object> de in setttingsState)
            {
                // we may not have a column setting for this column
                RowAddingColumnSetting setting = this.ColumnSettings[de.Key];
                if (setting != null)
                    ((IClientState)setting).LoadClientProperties(de.Value as object[]);
            }
        }

        #endregion //LoadClientCollections
        #region RegisterScripts
        /// <summary>
        /// RegisterScripts method
        /// </summary>
        /// <param name="scriptReferences">List<ScriptReference></param>
        protected override void RegisterScripts(List<ScriptReference> scriptReferences)
        {
            base.RegisterScripts(scriptReferences);

            // The row-adding script reference is appended after the base references, so it follows
            // them in the list.
            scriptReferences.Add(this.ControlRunBot.ResolveScriptReference(
                "Infragistics.Web.UI.GridControls.WebDataGrid.js", "Infragistics.Web.UI.GridControls.WebDataGrid.js_obf", "igWebDataGridRowAdding.js"));
        }
        #endregion //RegisterScripts

        #region AddNewRowClientEvents
        /// <summary>
        /// Represents the client events exposed for the row adding behavior.
        /// </summary>
        [NotifyParentProperty(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [LocalizedDescription("LD_P_ClientEvents")]
        [LocalizedCategory("LC_Behavior")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public RowAddingClientEvents AddNewRowClientEvents
        {
            get
            {
                // Null if ClientEvents is not a RowAddingClientEvents; CreateClientEvents below
                // supplies that type.
                return this.ClientEvents as RowAddingClientEvents;
            }
        }
        #endregion //AddNewRowClientEvents

        #region CreateClientEvents

        protected override ClientEventsBase CreateClientEvents()
        {
            return new RowAddingClientEvents(base.Grid, true);
        }
        #endregion

        #region BehaviorEvents_PreRender

        /// <summary>
        /// BehaviorEvents_PreRender method.
        /// </summary>
        protected override void BehaviorEvents_PreRender(object sender)
        {
            // In design mode, both records are rebuilt on every PreRender and placed in the header
            // and footer, whatever the Alignment. Any earlier instance is removed first, so
            // neither list gains duplicates.
            if (Grid.RunBot.DesignMode == true)
            {
                if ((this._addNewRowTop != null) && this.Grid.HeaderXml.Contains(this._addNewRowTop))
                {
                    this.Grid.HeaderXml.Remove(this._addNewRowTop);
                    this._addNewRowTop = null;
                }

                this._addNewRowTop = this.Grid.Records.CreateRecord();
                this._addNewRowTop.XmlAttributes["rowType"] = "addNewRow";
                this.Grid.HeaderXml.Add(this._addNewRowTop);


                if ((this._addNewRowBottom != null) && this.Grid.FooterXml.Contains(this._addNewRowBottom))
                {
                    this.Grid.FooterXml.Remove(this._addNewRowBottom);
                    this._addNewRowBottom = null;
                }
                this._addNewRowBottom = this.Grid.Records.CreateRecord();
                this._addNewRowBottom.XmlAttributes["rowType"] = "addNewRow";
                this.Grid.FooterXml.Insert(0, this._addNewRowBottom);
            }
            else
            {
                // At run time, only the record for the current Alignment is put back if it has
                // dropped out of its list; no record is created here.
                if ((this.Alignment == AddNewRowAlignment.Top) && (this._addNewRowTop != null) && (this.Grid.HeaderXml.Contains(this._addNewRowTop) == false))
                {
                    this.Grid.HeaderXml.Add(this._addNewRowTop);
                }

                if ((this.Alignment == AddNewRowAlignment.Bottom) && (this._addNewRowBottom != null) && (this.Grid.FooterXml.Contains(this._addNewRowBottom) == false))
                {
                    this.Grid.FooterXml.Insert(0, this._addNewRowBottom);
                }
            }

            base.BehaviorEvents_PreRender(sender);

            StyleInfo styleInfo = Grid.RunBot.StyleBot.StyleInfo;

            // Combine add new row css with repetative class
            string cssClass = ResolveCssClass(this.AddNewRowCssClass, 1);
            string rowClass;

            if (this.Alignment == AddNewRowAlignment.Top)
            {
                rowClass = this._addNewRowTop.XmlAttributes["class"] as string;
            }
            else
            {
                rowClass = this._addNewRowBottom.XmlAttributes["class"] as string;
            }

            if (this.Alignment == AddNewRowAlignment.Top)
            {
                cssClass += " " + this.ResolveCssClass(AddNewRowCssClass, 2);

            }
            else
            {
                cssClass += " " + this.ResolveCssClass(AddNewRowCssClass, 3);
            }

            // An existing class that is null or empty gets no trailing space, and appending to
            // null yields only the new classes.
            if (rowClass != null && rowClass.Length > 0)
            {
                rowClass += " ";
            }

            rowClass += cssClass + " " + Grid.RunBot.StyleBot.GetStyleClassString(5, Grid.ItemCssClass);

            if (this.Alignment == AddNewRowAlignment.Top)
            {
                this._addNewRowTop.XmlAttributes["class"] = rowClass;
            }
            else
            {
                this._addNewRowBottom.XmlAttributes["class"] = rowClass;
            }
        }

        #endregion //BehaviorEvents_PreRender

        #region CreateColumnSettings

        #region BehaviorEvents_BeforeRenderingFooterSizeRow

        /// <summary>
        /// BehaviorEvents_BeforeRenderingFooterSizeRow method.
        /// </summary>
        ///
        private void BehaviorEvents_BeforeRenderingFooterSizeRow(object sender, CancelEventArgs e)
        {
            // Cancels the grid's footer size row whenever the add-new row sits at the bottom; with
            // Top alignment the size row is left alone.
            if (this.Alignment == AddNewRowAlignment.Bottom)
            {
                e.Cancel = true;
            }
        }

        #endregion //BehaviorEvents_BeforeRenderingFooterSizeRow

        /// <summary>
        /// Create and initialize RowAddingColumnSettings
        /// </summary>
        public override ColumnSettingCollection CreateColumnSettings()
        {
            // The RowAddingColumnSettings built here is the type that the ColumnSettings property
            // casts to.
            return new RowAddingColumnSettings(this.Grid);
        }
        #endregion

        #region ColumnSettingName

        /// <summary>
        /// Column settig name
        /// </summary>
        protected override string ColumnSettingName
        {
            get
            {
                return "Row Adding Column Setting";
            }
        }
        #endregion //ColumnSettingName
        #endregion //Protected

        #endregion //Properties
        #region IScrollbarIntersection Members
        /// <summary>
        /// A top intersection is reported only while the behavior is enabled and aligned to Top.
        /// The bottom flag mirrors this for Bottom, so at most one of the two is true.
        /// </summary>
        bool IScrollbarIntersection.HasTopScrollbarIntersection
        {
            get
            {
                if (this.Enabled && this.Alignment == AddNewRowAlignment.Top)
                    return true;
                else
                    return false;
            }
        }
        string IScrollbarIntersection.TopScrollbarIntersectionCss
        {
            // Both intersection cells combine the role 1 and role 6 classes with a space, and no
            // custom HTML is supplied (null).
            get { return ResolveCssClass(null, 1) + " " + ResolveCssClass(null, 6); }
        }

        bool IScrollbarIntersection.HasBottomScrollbarIntersection
        {
            get
            {
                if (this.Enabled && this.Alignment == AddNewRowAlignment.Bottom)
                    return true;
                else
                    return false;
            }
        }
        string IScrollbarIntersection.BottomScrollbarIntersectionCss
        {
            get { return ResolveCssClass(null, 1) + " " + ResolveCssClass(null, 6); }
        }

        string IScrollbarIntersection.BottomIntersectionHTML
        {
            get { return null; }
        }
        string IScrollbarIntersection.TopIntersectionHTML
        {
            get { return null; }
        }

        #endregion
        #region IEmptyRowIslands Members
        bool IEmptyRowIslands.EnablesEmptyRowIslands
        {
            // Empty row islands follow Enabled; the childless-rows flag always reads false and
            // ignores any assignment.
            get { return this.Enabled; }
        }

        bool IEmptyRowIslands.EnableChildlessRowsPopulation
        {
            get { return false; }
            set { }
        }

        #endregion
    } // RowAdding
}
