using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Xml;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.GridControls
{
	/// <summary>
	/// The rows of one band of a WebHierarchicalDataGrid: the root grid (GridView) or a child row island of a row.
	/// It gets its data from the hierarchical grid, takes its settings and behaviours from its band, and makes the
	/// child row islands of its rows (one per child band, or for its own band when the band refers to itself) as deep
	/// as InitialDataBindDepth, expanded as deep as InitialExpandDepth, or on demand.
	/// </summary>
	[ToolboxItem(false)]
	[ViewStateModeById]
	public class ContainerGrid : WebDataGrid, IPostBackDataHandler, IStateManager
	{
		#region Members

		internal static readonly object EventActiveGroupedRowChangedID = new object();

		private WebHierarchicalDataGrid _mainGrid;
		private ContainerGridRecord _parentRow;
		private IBand _band;
		private int _level;
		private int _islandIndex;
		private List<string> _savedExpansion;
		private List<GroupedRecord> _groupRows;
		private List<GridField> _groupFields = new List<GridField>();

		#endregion

		#region Constructor

		/// <summary>
		/// Creates the row island of the band under the parent row (null for the root grid).
		/// </summary>
		public ContainerGrid(WebHierarchicalDataGrid mainGrid, ContainerGridRecord parentRow, IBand band)
		{
			_mainGrid = mainGrid;
			_parentRow = parentRow;
			_band = band;
			if (parentRow == null && !string.IsNullOrEmpty(mainGrid.ID))
				this.ID = mainGrid.ID + "_gv";
		}

		#endregion

		#region Properties

		/// <summary>Gets the hierarchical grid.</summary>
		[Browsable(false)]
		public WebHierarchicalDataGrid MainGrid
		{
			get { return _mainGrid; }
		}

		/// <summary>Gets the row the island belongs to; null for the root grid.</summary>
		[Browsable(false)]
		public ContainerGridRecord ParentRow
		{
			get { return _parentRow; }
		}

		/// <summary>Gets or sets the band of the island.</summary>
		[Browsable(false)]
		public IBand Band
		{
			get { return _band; }
			set { _band = value; }
		}

		/// <summary>Gets or sets the depth of the island: 0 for the root grid.</summary>
		[Browsable(false)]
		public int Level
		{
			get { return _level; }
			set { _level = value; }
		}

		/// <summary>Gets the index of the island among the islands of its row.</summary>
		[Browsable(false)]
		public int IslandIndex
		{
			get { return _islandIndex; }
		}

		/// <summary>Gets whether the band refers to itself.</summary>
		public bool IsSelfReference
		{
			get { return _band != null && _band.IsSelfReference; }
		}

		/// <summary>Gets the band's data member; the hierarchical grid's for the root grid.</summary>
		public override string DataMember
		{
			get
			{
				if (_band == null)
					return base.DataMember;
				if (_band == _mainGrid)
					return _mainGrid.DataMember;
				return _band.DataMember;
			}
			set { base.DataMember = value; }
		}

		/// <summary>Gets the band's key fields.</summary>
		public override string DataKeyFields
		{
			get { return _band == null ? base.DataKeyFields : _band.DataKeyFields; }
			set { base.DataKeyFields = value; }
		}

		/// <summary>Gets the band's columns.</summary>
		public override GridFieldCollection Columns
		{
			get { return _band == null ? base.Columns : _band.Columns; }
		}

		/// <summary>Gets the client events of the island.</summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public ContainerGridClientEvents ClientEvents
		{
			get { return (ContainerGridClientEvents)this.GetClientEventsObject(); }
		}

		/// <summary>Gets the behaviour event handlers: those of the root grid, which the hierarchical grid's events add to.</summary>
		internal override EventHandlerList GridEvents
		{
			get
			{
				if (_parentRow != null)
					return _mainGrid.GridView.GridEvents;
				return base.GridEvents;
			}
		}

		private Band BandObject
		{
			get { return _band as Band; }
		}

		private WebHierarchicalDataGrid BandGrid
		{
			get { return _band as WebHierarchicalDataGrid; }
		}

		/// <summary>Gets the band's setting.</summary>
		public override bool AutoGenerateColumns
		{
			get { return this.BandObject != null ? this.BandObject.AutoGenerateColumns : (this.BandGrid != null ? this.BandGrid.AutoGenerateColumns : base.AutoGenerateColumns); }
			set { base.AutoGenerateColumns = value; }
		}

		/// <summary>Gets the band's setting.</summary>
		public override bool ShowHeader
		{
			get { return this.BandObject != null ? this.BandObject.ShowHeader : (this.BandGrid != null ? this.BandGrid.ShowHeader : base.ShowHeader); }
			set { base.ShowHeader = value; }
		}

		/// <summary>Gets the band's setting.</summary>
		public override bool ShowFooter
		{
			get { return this.BandObject != null ? this.BandObject.ShowFooter : (this.BandGrid != null ? this.BandGrid.ShowFooter : base.ShowFooter); }
			set { base.ShowFooter = value; }
		}

		/// <summary>Gets the band's setting.</summary>
		public override string ItemCssClass
		{
			get { return this.BandObject != null ? this.BandObject.ItemCssClass : (this.BandGrid != null ? this.BandGrid.ItemCssClass : base.ItemCssClass); }
			set { base.ItemCssClass = value; }
		}

		/// <summary>Gets the band's setting.</summary>
		public override string AltItemCssClass
		{
			get { return this.BandObject != null ? this.BandObject.AltItemCssClass : (this.BandGrid != null ? this.BandGrid.AltItemCssClass : base.AltItemCssClass); }
			set { base.AltItemCssClass = value; }
		}

		/// <summary>Gets the band's setting.</summary>
		public override string HeaderCaptionCssClass
		{
			get { return this.BandObject != null ? this.BandObject.HeaderCaptionCssClass : (this.BandGrid != null ? this.BandGrid.HeaderCaptionCssClass : base.HeaderCaptionCssClass); }
			set { base.HeaderCaptionCssClass = value; }
		}

		/// <summary>Gets the band's setting.</summary>
		public override string FooterCaptionCssClass
		{
			get { return this.BandObject != null ? this.BandObject.FooterCaptionCssClass : (this.BandGrid != null ? this.BandGrid.FooterCaptionCssClass : base.FooterCaptionCssClass); }
			set { base.FooterCaptionCssClass = value; }
		}

		/// <summary>Gets the band's setting.</summary>
		public override int CellSpacing
		{
			get { return this.BandObject != null ? this.BandObject.CellSpacing : (this.BandGrid != null ? this.BandGrid.CellSpacing : base.CellSpacing); }
			set { base.CellSpacing = value; }
		}

		/// <summary>Gets the band's setting.</summary>
		public override Unit DefaultColumnWidth
		{
			get { return this.BandObject != null ? this.BandObject.DefaultColumnWidth : (this.BandGrid != null ? this.BandGrid.DefaultColumnWidth : base.DefaultColumnWidth); }
			set { base.DefaultColumnWidth = value; }
		}

		/// <summary>Gets the hierarchical grid's setting.</summary>
		public override bool EnableAjax
		{
			get { return _mainGrid.EnableAjax; }
			set { base.EnableAjax = value; }
		}

		/// <summary>Gets the hierarchical grid's setting.</summary>
		public override bool EnableDataViewState
		{
			get { return _mainGrid.EnableDataViewState; }
			set { base.EnableDataViewState = value; }
		}

		/// <summary>Gets whether the rows of the band can have child islands.</summary>
		internal bool HasChildBands
		{
			get { return _band != null && ((_band.HasBands && _band.Bands.Count > 0) || _band.IsSelfReference); }
		}

		/// <summary>Gets the root grid.</summary>
		private ContainerGrid RootGrid
		{
			get { return _mainGrid.GridView; }
		}

		/// <summary>Gets the band's own columns are saved by the band.</summary>
		protected override bool SavesColumns
		{
			get { return _band == null; }
		}

		#endregion

		#region Factories

		/// <summary>Creates the bot of the island.</summary>
		protected override RunBot CreateRunBot()
		{
			return new ContainerGridBot(this);
		}

		/// <summary>Creates the client events of the island.</summary>
		protected override ClientEventsBase CreateClientEvents()
		{
			return new ContainerGridClientEvents(this, false);
		}

		/// <summary>Creates a row of the island.</summary>
		protected internal override GridRecord CreateRecord()
		{
			return new ContainerGridRecord(this);
		}

		/// <summary>
		/// Fills the island's behaviours with copies of its band's behaviours.
		/// </summary>
		protected override void FillBehaviors(Behaviors behaviors)
		{
			if (_band == null || !_band.BandHasBehaviors)
				return;
			foreach (GridBehavior behavior in _band.Behaviors)
				behaviors.Add(behavior.CloneFor(this));
		}

		#endregion

		#region Data binding

		/// <summary>
		/// Returns the view of the island's data: the hierarchical grid's view of the band's data member.
		/// </summary>
		internal override DataSourceObjectView GetDataView()
		{
			if (_mainGrid == null)
				return base.GetDataView();
			return _mainGrid.GetDataView(this.DataMember, this, _parentRow != null && _parentRow.DataItem == null);
		}

		/// <summary>
		/// Binds the island: its rows come from the hierarchical grid's data, for a child island the children of its parent row.
		/// </summary>
		public override void DataBind()
		{
			if (_mainGrid == null)
			{
				base.DataBind();
				return;
			}
			RowIslandEventArgs args = new RowIslandEventArgs(this);
			_mainGrid.OnRowIslandDataBinding(args);
			DataBindingEventArgs bindingArgs = new DataBindingEventArgs(this);
			_mainGrid.OnContainerGridDataBinding(this, bindingArgs);
			this.OnDataBinding(EventArgs.Empty);

			IEnumerable data;
			DataSourceObjectView view = null;
			if (bindingArgs.DataSource != null)
				data = DataSourceObjectView.Resolve(bindingArgs.DataSource, this.DataMember, false);
			else
			{
				bool searchChildren = _parentRow != null && _parentRow.DataItem == null;
				view = _mainGrid.GetDataView(this.DataMember, this, searchChildren);
				if (view != null)
				{
					view.ParentDataItem = _parentRow == null ? null : _parentRow.DataItem;
					view.SelectTopLevelOfSelfReference = _parentRow == null && this.IsSelfReference;
				}
				data = view == null ? null : view.Select(this.CreateDataSourceSelectArguments());
			}
			this.ClearIslands();
			this.BindRecords(data, view);
			this.BuildGroupRows();
			this.RequiresDataBinding = false;
			this.MarkAsDataBound();
			_mainGrid.OnRowIslandDataBound(args);
			this.OnDataBound(EventArgs.Empty);
		}

		/// <summary>
		/// Binds the root grid again when it has to (e.g. its grouping or sorting changed after the page bound it) and the
		/// hierarchical grid has its data.
		/// </summary>
		protected override void EnsureDataBound()
		{
			if (_mainGrid == null)
				base.EnsureDataBound();
			else if (this.RequiresDataBinding && _parentRow == null && _mainGrid.HasDataSource)
				this.DataBind();
		}

		/// <summary>
		/// Raises InitializeRow, then fills the row's islands when the depth asks for it and expands it as the depth or the saved state asks.
		/// </summary>
		protected internal override void OnRecordBound(GridRecord record)
		{
			ContainerGridRecord row = (ContainerGridRecord)record;
			_mainGrid.OnInitializeRow(new RowEventArgs(row));
			if (!this.HasChildBands)
				return;
			int bindDepth = _mainGrid.InitialDataBindDepth;
			int expandDepth = _mainGrid.InitialExpandDepth;
			List<string> saved = this.RootGrid._savedExpansion;
			bool expand = saved != null ? saved.Contains(row.Address) : (expandDepth == -1 || _level < expandDepth);
			if (bindDepth == -1 || _level < bindDepth || expand)
				this.PopulateRowIslands(row);
			if (expand && row.PopulateState == PopulationState.Populated)
				row.ExpandedInternal = true;
		}

		/// <summary>
		/// Makes and binds the child islands of the row: one per child band, and one for the band itself when it refers to itself.
		/// An empty island is kept only when the band shows empty row islands.
		/// </summary>
		internal void PopulateRowIslands(ContainerGridRecord row)
		{
			foreach (ContainerGrid island in row.RowIslands)
				this.Controls.Remove(island);
			row.RowIslands.Clear();
			List<IBand> bands = new List<IBand>();
			if (_band.HasBands)
			{
				foreach (IBand child in _band.Bands)
					bands.Add(child);
			}
			if (_band.IsSelfReference)
				bands.Add(_band);
			int index = 0;
			foreach (IBand childBand in bands)
			{
				ContainerGrid island = new ContainerGrid(_mainGrid, row, childBand);
				island._level = _level + 1;
				island._islandIndex = index;
				island.ID = "ci" + row.Index.ToString(CultureInfo.InvariantCulture) + "_" + index.ToString(CultureInfo.InvariantCulture);
				this.Controls.Add(island);
				_mainGrid.OnRowIslandCreated(new RowIslandEventArgs(island));
				island.DataBind();
				if (island.Rows.Count == 0 && !childBand.EnableEmptyRowIslands)
				{
					this.Controls.Remove(island);
					continue;
				}
				row.RowIslands.Add(island);
				index++;
			}
			row.PopulateState = PopulationState.Populated;
		}

		/// <summary>
		/// Expands the row: fills its islands first when needed (RowIslandsPopulating can cancel), then raises RowExpanded.
		/// </summary>
		internal void ExpandRow(ContainerGridRecord row)
		{
			if (!this.HasChildBands)
				return;
			if (row.PopulateState != PopulationState.Populated)
			{
				if (_mainGrid.OnEventRowIslandsPopulating(new ContainerRowCancelEventArgs(row)))
					return;
				this.PopulateRowIslands(row);
				_mainGrid.OnEventRowIslandsPopulated(new ContainerRowEventArgs(row));
			}
			row.ExpandedInternal = true;
			_mainGrid.OnEventRowExpanded(row);
		}

		/// <summary>
		/// Collapses the row and raises RowCollapsed.
		/// </summary>
		internal void CollapseRow(ContainerGridRecord row)
		{
			row.ExpandedInternal = false;
			_mainGrid.OnEventRowCollapsed(row);
		}

		/// <summary>
		/// Removes the rows, their islands and the grouped rows.
		/// </summary>
		protected internal override void ClearRecords()
		{
			this.ClearIslands();
			this.GroupRows.Clear();
			_groupFields.Clear();
			base.ClearRecords();
		}

		private void ClearIslands()
		{
			foreach (GridRecord record in this.Rows)
			{
				ContainerGridRecord row = record as ContainerGridRecord;
				if (row == null || !row.HasRowIslands)
					continue;
				foreach (ContainerGrid island in row.RowIslands)
					this.Controls.Remove(island);
				row.RowIslands.Clear();
			}
		}

		/// <summary>
		/// Returns the row of the address ("3", or "3.0.1" for row 1 of island 0 of row 3).
		/// </summary>
		private ContainerGridRecord FindRowByAddress(string address)
		{
			string[] parts = address.Split('.');
			ContainerGridRecord row = (ContainerGridRecord)this.Rows[int.Parse(parts[0], CultureInfo.InvariantCulture)];
			for (int i = 1; i + 1 < parts.Length; i += 2)
				row = (ContainerGridRecord)row.RowIslands[int.Parse(parts[i], CultureInfo.InvariantCulture)].Rows[int.Parse(parts[i + 1], CultureInfo.InvariantCulture)];
			return row;
		}

		/// <summary>
		/// Applies a posted action of the client to the row of the address: "populate" or "expand" expands it, "collapse" collapses it.
		/// </summary>
		internal void ApplyClientAction(string type, string address)
		{
			ContainerGridRecord row = this.FindRowByAddress(address);
			if (type == "populate" || type == "expand")
				row.Expanded = true;
			else if (type == "collapse")
				row.Expanded = false;
		}

		#endregion

		#region Grouping

		/// <summary>Gets the grouped rows of the first grouped column (empty when the band groups nothing).</summary>
		[Browsable(false)]
		public List<GroupedRecord> GroupRows
		{
			get
			{
				if (_groupRows == null)
					_groupRows = new List<GroupedRecord>();
				return _groupRows;
			}
		}

		/// <summary>Gets the grouped columns of the band that are fields of the island, with their settings.</summary>
		private List<KeyValuePair<GroupedColumn, GridField>> GroupedFields
		{
			get
			{
				List<KeyValuePair<GroupedColumn, GridField>> fields = new List<KeyValuePair<GroupedColumn, GridField>>();
				if (_band == null)
					return fields;
				foreach (GroupedColumn column in _band.GroupingSettings.GroupedColumns)
				{
					GridField grouped = this.Fields.FromKey(column.ColumnKey);
					if (grouped != null)
						fields.Add(new KeyValuePair<GroupedColumn, GridField>(column, grouped));
				}
				return fields;
			}
		}

		/// <summary>
		/// Orders the rows by the grouped columns first (those sorted None keep the data's order), then as the base grid does.
		/// </summary>
		protected internal override void AddSortKeys(List<KeyValuePair<GridField, bool>> keys)
		{
			foreach (KeyValuePair<GroupedColumn, GridField> grouped in this.GroupedFields)
			{
				if (grouped.Key.SortDirection != GroupingSortDirection.None)
					keys.Add(new KeyValuePair<GridField, bool>(grouped.Value, grouped.Key.SortDirection == GroupingSortDirection.Descending));
			}
			base.AddSortKeys(keys);
		}

		/// <summary>
		/// Groups the bound rows by the band's grouped columns: consecutive rows whose values the column's group comparer finds
		/// equal share a grouped row, raising GroupedRowInitialized.
		/// </summary>
		private void BuildGroupRows()
		{
			this.GroupRows.Clear();
			_groupFields.Clear();
			foreach (KeyValuePair<GroupedColumn, GridField> grouped in this.GroupedFields)
				_groupFields.Add(grouped.Value);
			if (_groupFields.Count == 0 || this.Rows.Count == 0)
				return;
			List<GridRecord> rows = new List<GridRecord>();
			foreach (GridRecord row in this.Rows)
				rows.Add(row);
			this.BuildGroupRows(rows, 0, this.GroupRows);
		}

		private void BuildGroupRows(List<GridRecord> rows, int level, List<GroupedRecord> groups)
		{
			GroupingSettings settings = _band.GroupingSettings;
			GridField field = _groupFields[level];
			IGroupEqualityComparer comparer = settings.ResolveGroupComparer(field.Key);
			GroupedRecord group = null;
			foreach (GridRecord row in rows)
			{
				GridRecordItem cell = row.Items.FindItemByKey(field.Key);
				object value = cell == null ? null : cell.Value;
				if (group == null || !comparer.AreEqual(group.Value, value))
				{
					group = new GroupedRecord(this);
					group.Value = value;
					group.Level = level;
					group.Expanded = settings.InitialRowExpandStateResolved == ExpandState.Expanded;
					group.Index = groups.Count;
					groups.Add(group);
				}
				group.Rows.Add(row);
			}
			foreach (GroupedRecord grouped in groups)
			{
				GridRecordItem first = grouped.Rows[0].Items.FindItemByKey(field.Key);
				grouped.Text = string.Format(CultureInfo.CurrentCulture, settings.GroupedRowTextMaskResolved,
					System.Web.HttpUtility.HtmlEncode(string.IsNullOrEmpty(field.HeaderText) ? field.Key : field.HeaderText),
					first == null ? string.Empty : first.Text, grouped.Rows.Count);
				_mainGrid.OnEventGroupedRowInitialized(this, grouped);
				if (level + 1 < _groupFields.Count)
					this.BuildGroupRows(grouped.Rows, level + 1, grouped.ChildGroupRows);
			}
		}

		/// <summary>
		/// Writes the grouped rows, each followed by its grouped rows or its rows; the rows of a collapsed group are hidden.
		/// </summary>
		protected internal override void WriteRowsXml(XmlWriter writer, List<GridField> fields)
		{
			if (this.GroupRows.Count == 0)
			{
				base.WriteRowsXml(writer, fields);
				return;
			}
			foreach (GroupedRecord group in this.GroupRows)
				this.WriteGroupXml(writer, group, fields, false);
		}

		private void WriteGroupXml(XmlWriter writer, GroupedRecord group, List<GridField> fields, bool hidden)
		{
			writer.WriteStartElement("Group");
			writer.WriteAttributeString("class", this.MainRoleCss(11, _band.GroupingSettings.GroupedRowCssClassResolved));
			writer.WriteAttributeString("span", (this.LeadingCellCount - group.Level + fields.Count).ToString(CultureInfo.InvariantCulture));
			writer.WriteAttributeString("expanded", group.Expanded ? "1" : "0");
			if (hidden)
				writer.WriteAttributeString("hidden", "1");
			for (int i = 0; i < group.Level; i++)
				writer.WriteElementString("I", string.Empty);
			writer.WriteElementString("Text", group.Text ?? string.Empty);
			writer.WriteEndElement();
			hidden = hidden || !group.Expanded;
			foreach (GroupedRecord child in group.ChildGroupRows)
				this.WriteGroupXml(writer, child, fields, hidden);
			if (group.ChildGroupRows.Count > 0)
				return;
			foreach (GridRecord row in group.Rows)
			{
				if (hidden)
					row.XmlAttributes["hidden"] = "1";
				else
					row.XmlAttributes.Remove("hidden");
				this.WriteRecordXml(writer, row, fields, true);
			}
		}

		/// <summary>
		/// Writes the template of the grouped rows: their indent cells, then one cell with the text across the rest of the row.
		/// </summary>
		protected internal override void WriteGroupTemplateXsl(XmlWriter writer, int fieldCount)
		{
			if (_groupFields.Count == 0)
				return;
			string xsl = HttpRunBot.XslTransformXmlns;
			writer.WriteStartElement("template", xsl);
			writer.WriteAttributeString("match", "Group");
			writer.WriteStartElement("tr");
			writer.WriteAttributeString("class", "{@class}");
			WriteHiddenXsl(writer, "@hidden");
			writer.WriteStartElement("for-each", xsl);
			writer.WriteAttributeString("select", "I");
			this.WriteIndentCell(writer, "td", 10);
			writer.WriteEndElement();
			writer.WriteStartElement("td");
			writer.WriteAttributeString("colspan", "{@span}");
			writer.WriteStartElement("value-of", xsl);
			writer.WriteAttributeString("select", "Text");
			writer.WriteAttributeString("disable-output-escaping", "yes");
			writer.WriteEndElement();
			writer.WriteEndElement(); // td
			writer.WriteEndElement(); // tr
			writer.WriteEndElement(); // template
		}

		private void WriteIndentCell(XmlWriter writer, string tag, int role)
		{
			writer.WriteStartElement(tag);
			writer.WriteAttributeString("class", this.MainRoleCss(role, null));
			writer.WriteAttributeString("style", "width:" + _band.GroupingSettings.IndentationFactorResolved.ToString(CultureInfo.InvariantCulture) + "px");
			writer.WriteEndElement();
		}

		#endregion

		#region Scripts

		/// <summary>
		/// Registers the script descriptors of the child islands.
		/// </summary>
		internal void RegisterScriptDescriptorsForChildGrids()
		{
			foreach (GridRecord record in this.Rows)
			{
				ContainerGridRecord row = record as ContainerGridRecord;
				if (row == null || !row.HasRowIslands)
					continue;
				foreach (ContainerGrid island in row.RowIslands)
				{
					island.RunBot.RegisterScriptDescriptors();
					island.RegisterScriptDescriptorsForChildGrids();
				}
			}
		}

		#endregion

		#region Rendering

		/// <summary>Gets whether the island shows the expansion column.</summary>
		private bool HasExpansionColumn
		{
			get { return this.HasChildBands; }
		}

		/// <summary>Gets the number of leading cells: an indent cell per grouped column, then the expansion column.</summary>
		protected internal override int LeadingCellCount
		{
			get { return _groupFields.Count + (this.HasExpansionColumn ? 1 : 0); }
		}

		private string MainRoleCss(int role, string extra)
		{
			return _mainGrid.RunBot.StyleBot.GetStyleClassString(role, extra);
		}

		/// <summary>Gets the class of the cell that holds the child islands.</summary>
		internal override string ExpandableAreaCss
		{
			get
			{
				string css = this.BandObject != null ? this.BandObject.ExpandableAreaCssClass : _mainGrid.ExpandableAreaCssClass;
				return this.MainRoleCss(2, css);
			}
		}

		/// <summary>
		/// Writes the header (or footer) cell of the expansion column.
		/// </summary>
		protected internal override void RenderExpansionHeaderXsl(XmlWriter writer, bool footer)
		{
			for (int i = 0; i < _groupFields.Count; i++)
				this.WriteIndentCell(writer, footer ? "td" : "th", footer ? 8 : 7);
			if (!this.HasExpansionColumn)
				return;
			writer.WriteStartElement(footer ? "td" : "th");
			writer.WriteAttributeString("class", this.MainRoleCss(footer ? 5 : 3, null));
			writer.WriteEndElement();
		}

		/// <summary>
		/// Writes the expansion cell of a record: the record's expand or collapse button.
		/// </summary>
		protected internal override void RenderExpansionCellXsl(XmlWriter writer, string expansionCss)
		{
			for (int i = 0; i < _groupFields.Count; i++)
				this.WriteIndentCell(writer, "td", 10);
			if (!this.HasExpansionColumn)
				return;
			string css = expansionCss;
			if (string.IsNullOrEmpty(css))
				css = this.MainRoleCss(4, this.BandObject != null ? this.BandObject.ExpansionColumnCss : _mainGrid.ExpansionColumnCss);
			writer.WriteStartElement("td");
			writer.WriteAttributeString("class", css);
			writer.WriteStartElement("value-of", HttpRunBot.XslTransformXmlns);
			writer.WriteAttributeString("select", "ExpBtn");
			writer.WriteAttributeString("disable-output-escaping", "yes");
			writer.WriteEndElement();
			writer.WriteEndElement();
		}

		/// <summary>
		/// Notes the expansion of the record as an attribute of its XML.
		/// </summary>
		internal override string GetRecordCssClass(GridRecord record)
		{
			ContainerGridRecord row = record as ContainerGridRecord;
			if (row != null && this.HasExpansionColumn)
				row.XmlAttributes["expanded"] = row.Expanded ? "1" : "0";
			return base.GetRecordCssClass(record);
		}

		/// <summary>
		/// Writes the record's button and the HTML of its child islands.
		/// </summary>
		protected internal override void WriteRecordXmlExtras(XmlWriter writer, GridRecord record)
		{
			ContainerGridRecord row = record as ContainerGridRecord;
			if (row == null || !this.HasExpansionColumn)
				return;
			bool canExpand = row.PopulateState != PopulationState.Populated ? true : (row.HasRowIslands || _band.EnableChildlessRowsPopulation);
			if (canExpand)
			{
				GridBehaviorsImageButton button = this.GetButton(row.Expanded);
				if (button != null)
				{
					StringWriter text = new StringWriter(CultureInfo.InvariantCulture);
					HtmlTextWriter html = new HtmlTextWriter(text);
					button.Render(html);
					writer.WriteElementString("ExpBtn", text.ToString());
				}
			}
			if (row.HasRowIslands)
			{
				StringWriter text = new StringWriter(CultureInfo.InvariantCulture);
				HtmlTextWriter html = new HtmlTextWriter(text);
				foreach (ContainerGrid island in row.RowIslands)
					island.RenderControl(html);
				writer.WriteElementString("Islands", text.ToString());
			}
		}

		private GridBehaviorsImageButton GetButton(bool expanded)
		{
			if (this.BandObject != null)
				return expanded ? this.BandObject.CollapseButton : this.BandObject.ExpandButton;
			return expanded ? _mainGrid.CollapseButton : _mainGrid.ExpandButton;
		}

		#endregion

		#region Post data

		bool IPostBackDataHandler.LoadPostData(string postDataKey, NameValueCollection postCollection)
		{
			bool result = this.RunBot.HandleLoadPostData(postDataKey, postCollection);
			if (_parentRow != null)
				return result;
			// the child-counter handshake: the hierarchical grid handles its own post data once its children have theirs
			_mainGrid.loadPostDataChildCounter++;
			if (_mainGrid.postCollectionInternal != null && _mainGrid.loadPostDataChildCounter == _mainGrid.Controls.Count)
			{
				NameValueCollection collection = _mainGrid.postCollectionInternal;
				_mainGrid.postCollectionInternal = null;
				_mainGrid.LoadPostData(_mainGrid.postDataKeyInternal, collection);
			}
			return true;
		}

		void IPostBackDataHandler.RaisePostDataChangedEvent()
		{
			this.RaisePostDataChangedEvent();
			if (_parentRow != null)
				return;
			_mainGrid.raisePostDataChangedEventChildCounter++;
			((IPostBackDataHandler)_mainGrid).RaisePostDataChangedEvent();
		}

		#endregion

		#region View state

		/// <summary>
		/// Saves the root grid's expansion: the addresses of the expanded rows at every depth.
		/// </summary>
		protected override object SaveAdditionalViewState()
		{
			object own = base.SaveAdditionalViewState();
			if (_parentRow != null)
				return own;
			List<string> expanded = this.Rows.Count > 0 ? this.CollectExpansion() : _savedExpansion;
			if (own == null && (expanded == null || expanded.Count == 0))
				return null;
			return new Pair(own, expanded == null ? null : expanded.ToArray());
		}

		/// <summary>
		/// Loads the root grid's expansion.
		/// </summary>
		protected override void LoadAdditionalViewState(object savedState)
		{
			Pair pair = savedState as Pair;
			if (pair == null)
			{
				base.LoadAdditionalViewState(savedState);
				return;
			}
			base.LoadAdditionalViewState(pair.First);
			string[] expanded = pair.Second as string[];
			if (expanded != null)
				_savedExpansion = new List<string>(expanded);
		}

		private List<string> CollectExpansion()
		{
			List<string> expanded = new List<string>();
			CollectExpansion(this, expanded);
			return expanded;
		}

		private static void CollectExpansion(ContainerGrid grid, List<string> expanded)
		{
			foreach (GridRecord record in grid.Rows)
			{
				ContainerGridRecord row = (ContainerGridRecord)record;
				if (row.Expanded)
					expanded.Add(row.Address);
				if (!row.HasRowIslands)
					continue;
				foreach (ContainerGrid island in row.RowIslands)
					CollectExpansion(island, expanded);
			}
		}

		bool IStateManager.IsTrackingViewState
		{
			get { return this.IsTrackingViewState; }
		}

		void IStateManager.LoadViewState(object state)
		{
			this.LoadViewState(state);
		}

		object IStateManager.SaveViewState()
		{
			return this.SaveViewState();
		}

		void IStateManager.TrackViewState()
		{
			this.TrackViewState();
		}

		#endregion
	}

	/// <summary>
	/// The bot of a ContainerGrid: the posted actions of the client on its rows (populate, expand, collapse) come as its
	/// additional state and are applied once the rows are bound.
	/// </summary>
	internal class ContainerGridBot : GridBot
	{
		private ContainerGrid _grid;

		public ContainerGridBot(ContainerGrid grid) : base(grid)
		{
			_grid = grid;
		}

		protected internal override void PopulateScriptDescriptor(ScriptBehaviorDescriptor descriptor)
		{
			base.PopulateScriptDescriptor(descriptor);
			descriptor.Type = "Infragistics.Web.UI.ContainerGrid";
		}

		protected override void SaveClientProperties()
		{
			this.WriteClientOnlyProperty("level", _grid.Level);
			this.WriteClientOnlyProperty("bandAdr", _grid.Band == null ? null : _grid.Band.BandIndexAddress);
			if (_grid.ParentRow != null)
				this.WriteClientOnlyProperty("parentAdr", _grid.ParentRow.Address);
			base.SaveClientProperties();
		}

		/// <summary>
		/// Queues the posted row actions: a list of {type: "populate"|"expand"|"collapse", value: {row: address}}.
		/// </summary>
		protected override void LoadAdditionalClientState(object state)
		{
			foreach (Dictionary<string, object> action in (object[])state)
			{
				object address = ((Dictionary<string, object>)action["value"])["row"];
				this.EventList.Add(new Pair((string)action["type"], Convert.ToString(address, CultureInfo.InvariantCulture)));
			}
		}

		/// <summary>
		/// Applies the queued row actions.
		/// </summary>
		protected override void RaisePostDataChangedEvent()
		{
			foreach (Pair action in new List<Pair>(this.EventList))
				_grid.ApplyClientAction((string)action.First, (string)action.Second);
		}
	}
}
