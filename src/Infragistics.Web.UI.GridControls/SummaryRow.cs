using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Web.UI;
using System.Xml;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.Framework.AppStyling;

namespace Infragistics.Web.UI.GridControls
{
	#region SummaryType

	/// <summary>
	/// The aggregate of a summary; its number goes to the client.
	/// </summary>
	public enum SummaryType
	{
		/// <summary>The mean of the column's numbers.</summary>
		Average,
		/// <summary>The number of the column's values.</summary>
		Count,
		/// <summary>The greatest value.</summary>
		Maximum,
		/// <summary>The smallest value.</summary>
		Minimum,
		/// <summary>The total of the column's numbers.</summary>
		Sum,
		/// <summary>A value the page computes in CalculateCustomSummary.</summary>
		Custom
	}

	#endregion

	#region ColumnSummaryInfo

	/// <summary>
	/// The column whose summaries are calculated, with its summaries.
	/// </summary>
	public class ColumnSummaryInfo
	{
		/// <summary>
		/// Creates the information of the column.
		/// </summary>
		public ColumnSummaryInfo(string columnKey, Summaries summaries)
		{
			this.ColumnKey = columnKey;
			this.Summaries = summaries;
		}

		/// <summary>Gets the key of the column.</summary>
		public string ColumnKey { get; private set; }

		/// <summary>Gets the summaries of the column.</summary>
		public Summaries Summaries { get; private set; }
	}

	#endregion

	#region SummaryRow

	/// <summary>
	/// The summary row behaviour: before the grid renders, it calculates the summaries of each enabled SummaryRowSetting over the
	/// rows of its band (CalculateSummary may give a value of its own, CalculateCustomSummary gives a Custom summary's value,
	/// SummaryCalculated follows each), and renders them, formatted, in a row of the grid's footer.
	/// </summary>
	public class SummaryRow : GridBehavior, IColumnSettings
	{
		#region Members

		private const int RowRole = 0;
		private const int CellRole = 1;

		private SummaryRowSettings _columnSettings;
		private List<ColumnSummaryInfo> _calculated;

		#endregion

		#region Properties

		/// <summary>Gets the name of the behaviour.</summary>
		public override string Name
		{
			get { return "SummaryRow"; }
		}

		/// <summary>Gets the number of client properties: Enabled.</summary>
		protected override int PropCount
		{
			get { return 1; }
		}

		/// <summary>
		/// Gets the summary settings of the columns. A row island starts with the settings of its band's behaviour.
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public SummaryRowSettings ColumnSettings
		{
			get
			{
				if (_columnSettings == null)
				{
					_columnSettings = new SummaryRowSettings(this.Grid);
					SummaryRow band = this.BandBehavior;
					if (band != null)
					{
						foreach (SummaryRowSetting setting in band.ColumnSettings)
							_columnSettings.Add((SummaryRowSetting)setting.Clone());
					}
					if (this.IsTrackingViewState)
						((IStateManager)_columnSettings).TrackViewState();
				}
				return _columnSettings;
			}
		}

		/// <summary>
		/// Gets the summaries calculated for the columns, in the order of the settings; empty before the grid renders.
		/// </summary>
		[Browsable(false)]
		public IList<ColumnSummaryInfo> CalculatedSummaries
		{
			get { return (IList<ColumnSummaryInfo>)_calculated ?? new ColumnSummaryInfo[0]; }
		}

		ColumnSettingCollection IColumnSettings.ColumnSettings
		{
			get { return this.ColumnSettings; }
		}

		string IColumnSettings.ItemName
		{
			get { return "SummaryRowSetting"; }
		}

		/// <summary>Gets the summary behaviour of the band of a row island, when it is another one.</summary>
		private SummaryRow BandBehavior
		{
			get
			{
				ContainerGrid island = this.Grid as ContainerGrid;
				if (island == null || island.Band == null || !island.Band.BandHasBehaviors)
					return null;
				SummaryRow band = island.Band.Behaviors.GetBehavior<SummaryRow>();
				return band == this ? null : band;
			}
		}

		#endregion

		#region Life cycle

		/// <summary>Joins the grid's footer rendering.</summary>
		protected override void OnLoad()
		{
			base.OnLoad();
			if (this.Grid == null)
				return;
			this.Grid.BehaviorEvents.BeforeFooterXslRender -= this.BehaviorEvents_BeforeFooterXslRender;
			this.Grid.BehaviorEvents.BeforeFooterXslRender += this.BehaviorEvents_BeforeFooterXslRender;
		}

		/// <summary>Leaves the grid's footer rendering.</summary>
		protected override void OnUnload()
		{
			if (this.Grid != null)
				this.Grid.BehaviorEvents.BeforeFooterXslRender -= this.BehaviorEvents_BeforeFooterXslRender;
			base.OnUnload();
		}

		/// <summary>Calculates the summaries before the grid renders.</summary>
		protected override void BehaviorEvents_PreRender(object sender)
		{
			base.BehaviorEvents_PreRender(sender);
			this.CalculateSummaries();
		}

		#endregion

		#region Calculation

		/// <summary>
		/// Calculates the summaries of the enabled settings of the grid's columns.
		/// </summary>
		public void CalculateSummaries()
		{
			_calculated = new List<ColumnSummaryInfo>();
			if (!this.Enabled || this.Grid == null)
				return;
			foreach (SummaryRowSetting setting in this.ColumnSettings)
			{
				GridField column = this.Grid.Fields.FromKey(setting.ColumnKey);
				if (!setting.Enabled || column == null)
					continue;
				ColumnSummaryInfo info = new ColumnSummaryInfo(column.Key, new Summaries());
				_calculated.Add(info);
				for (int i = 0; i < setting.SummarySettings.Count; i++)
				{
					SummarySetting summarySetting = setting.SummarySettings[i];
					Summary summary = new Summary();
					summary.SummaryType = summarySetting.SummaryType;
					summary.CustomSummaryName = summarySetting.CustomSummaryName;
					summary.CssClass = summarySetting.CssClass;
					summary.FormatString = summarySetting.FormatString;
					info.Summaries.Add(summary);
					summary.Value = this.Calculate(info, summary);
					SummaryCalculatedHandler calculated = (SummaryCalculatedHandler)this.Grid.GridEvents[WebDataGrid.EventSummaryCalculatedID];
					if (calculated != null)
						calculated(this.Grid, new SummaryEventArgs(info, summary, summary.Value));
				}
			}
		}

		/// <summary>
		/// Returns the value of the summary: a Custom summary's from CalculateCustomSummary (which must be handled); another's
		/// from CalculateSummary when it gives one, else the aggregate of the column's values.
		/// </summary>
		private object Calculate(ColumnSummaryInfo info, Summary summary)
		{
			CustomSummaryEventArgs args = new CustomSummaryEventArgs(info, summary);
			if (summary.SummaryType == SummaryType.Custom)
			{
				CalculateCustomSummaryHandler custom = (CalculateCustomSummaryHandler)this.Grid.GridEvents[WebDataGrid.EventCalculateCustomSummaryID];
				if (custom == null)
					throw new UnhandledCustomSummaryException(string.Format(CultureInfo.InvariantCulture,
						"The custom summary '{0}' of column '{1}' needs a CalculateCustomSummary handler.", summary.CustomSummaryName, info.ColumnKey), info.ColumnKey);
				return custom(this.Grid, args);
			}
			CalculateCustomSummaryHandler handler = (CalculateCustomSummaryHandler)this.Grid.GridEvents[WebDataGrid.EventCalculateSummaryID];
			object value = handler == null ? null : handler(this.Grid, args);
			return value ?? this.Aggregate(info, summary.SummaryType);
		}

		/// <summary>
		/// Aggregates the column's values (empty cells left out) over the rows; Sum and Average need numbers.
		/// </summary>
		private object Aggregate(ColumnSummaryInfo info, SummaryType type)
		{
			List<object> values = new List<object>();
			foreach (GridRecord row in this.Grid.Rows)
			{
				GridRecordItem item = row.Items.FindItemByKey(info.ColumnKey);
				if (item != null && item.Value != null)
					values.Add(item.Value);
			}
			if (type == SummaryType.Count)
				return values.Count;
			if (type == SummaryType.Minimum || type == SummaryType.Maximum)
			{
				object best = null;
				foreach (object value in values)
				{
					int order = best == null ? 0 : ((IComparable)value).CompareTo(best);
					if (best == null || (type == SummaryType.Minimum ? order < 0 : order > 0))
						best = value;
				}
				return best;
			}
			decimal sum = 0;
			foreach (object value in values)
			{
				if (!(value is IConvertible) || new JsTypeResolver().ResolveTypeId(value.GetType()) != "number")
					throw new UnhandledCalculateSummaryException(string.Format(CultureInfo.InvariantCulture,
						"The {0} of column '{1}' needs numbers or a CalculateSummary handler.", type, info.ColumnKey), info.ColumnKey);
				sum += Convert.ToDecimal(value, CultureInfo.InvariantCulture);
			}
			if (type == SummaryType.Sum)
				return sum;
			return values.Count == 0 ? null : (object)(sum / values.Count);
		}

		/// <summary>
		/// Returns the text of the summary: its format string with the summary's name ({0}) and its value ({1}); the value of
		/// Sum, Average, Minimum and Maximum formatted as the column formats its cells.
		/// </summary>
		internal static string GetSummaryText(Summary summary, GridField column)
		{
			string name = summary.SummaryType == SummaryType.Custom ? summary.CustomSummaryName : summary.SummaryType.ToString();
			string value = null;
			if (summary.SummaryType != SummaryType.Count && summary.SummaryType != SummaryType.Custom && summary.Value != null)
				value = column.FormatValue(summary.Value, false);
			if (value == null)
				value = Convert.ToString(summary.Value, CultureInfo.CurrentCulture);
			return string.Format(CultureInfo.CurrentCulture, summary.FormatString ?? SummarySetting.DefaultFormatString, name, value);
		}

		#endregion

		#region Rendering

		/// <summary>Gets the number of CSS roles: the row and its cells.</summary>
		protected override int GetRoleCount()
		{
			return 2;
		}

		/// <summary>Gets a CSS role: SummaryRow or SummaryCell.</summary>
		protected override RoleInfo GetRoleInfo(int index)
		{
			return index == RowRole ? new RoleInfo("SummaryRow") : (index == CellRole ? new RoleInfo("SummaryCell") : null);
		}

		/// <summary>
		/// Writes the summary row into the footer: under each column the texts of its summaries.
		/// </summary>
		private void BehaviorEvents_BeforeFooterXslRender(object sender, RenderingXslEventArgs e)
		{
			if (!this.Enabled || _calculated == null || _calculated.Count == 0)
				return;
			XmlWriter writer = e.Writer;
			writer.WriteStartElement("tr");
			writer.WriteAttributeString("class", this.ResolveCssClass(null, RowRole));
			this.Grid.RenderExpansionHeaderXsl(writer, true);
			foreach (GridField field in this.Grid.VisibleFields)
			{
				writer.WriteStartElement("td");
				writer.WriteAttributeString("class", this.ResolveCssClass(null, CellRole));
				writer.WriteAttributeString("key", field.Key);
				ColumnSummaryInfo info = _calculated.Find(delegate(ColumnSummaryInfo c) { return c.ColumnKey == field.Key; });
				if (info != null)
				{
					for (int i = 0; i < info.Summaries.Count; i++)
					{
						Summary summary = info.Summaries[i];
						writer.WriteStartElement("div");
						if (!string.IsNullOrEmpty(summary.CssClass))
							writer.WriteAttributeString("class", summary.CssClass);
						writer.WriteString(GetSummaryText(summary, field));
						writer.WriteEndElement();
					}
				}
				writer.WriteEndElement();
			}
			writer.WriteEndElement();
		}

		#endregion

		#region Client state

		/// <summary>Creates the client events of the behaviour.</summary>
		protected override ClientEventsBase CreateClientEvents()
		{
			return new SummaryRowClientEvents(this.Grid, this, false);
		}

		/// <summary>Writes the column settings, then the calculated summaries of each column in their order.</summary>
		protected override void SaveClientCollections(ArrayList collectionList)
		{
			base.SaveClientCollections(collectionList);
			collectionList.Add(this.ColumnSettings);
			if (_calculated != null)
			{
				foreach (ColumnSummaryInfo info in _calculated)
					collectionList.Add(info.Summaries);
			}
		}

		#endregion

		#region View state

		/// <summary>Saves the behaviour and its column settings.</summary>
		protected override object SaveViewState()
		{
			object own = base.SaveViewState();
			object settings = _columnSettings == null ? null : ((IStateManager)_columnSettings).SaveViewState();
			return own == null && settings == null ? null : new object[] { own, settings };
		}

		/// <summary>Loads the behaviour and its column settings.</summary>
		protected override void LoadViewState(object savedState)
		{
			object[] state = savedState as object[];
			if (state == null || state.Length != 2)
			{
				base.LoadViewState(savedState);
				return;
			}
			base.LoadViewState(state[0]);
			if (state[1] != null)
				((IStateManager)this.ColumnSettings).LoadViewState(state[1]);
		}

		/// <summary>Tracks the behaviour and its column settings.</summary>
		protected override void TrackViewState()
		{
			base.TrackViewState();
			if (_columnSettings != null)
				((IStateManager)_columnSettings).TrackViewState();
		}

		#endregion
	}

	#endregion
}
