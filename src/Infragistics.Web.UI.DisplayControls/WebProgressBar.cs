using System;
using System.ComponentModel;
using System.Globalization;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.DisplayControls
{
	#region Enums

	/// <summary>
	/// The direction of a progress bar.
	/// </summary>
	public enum BarOrientation
	{
		/// <summary>Left to right.</summary>
		Horizontal,
		/// <summary>Bottom to top.</summary>
		Vertical
	}

	/// <summary>
	/// How the fill of a progress bar shows the progress.
	/// </summary>
	public enum BarFillMode
	{
		/// <summary>The fill grows.</summary>
		Fill,
		/// <summary>The fill slides in.</summary>
		Slide
	}

	/// <summary>
	/// The side the fill of a progress bar starts from.
	/// </summary>
	public enum BarFillDirection
	{
		/// <summary>From the start.</summary>
		Forwards,
		/// <summary>From the end.</summary>
		Backwards
	}

	/// <summary>
	/// The app-styling roles of the progress bar, in the order of ProgressBarBot.AppStyleInfo.
	/// </summary>
	public enum ProgressBarRoles
	{
		Control,
		Container,
		InnerDiv,
		BaseLabel,
		ForegroundLabel,
		BackgroundLabel,
		Fill_Horiz,
		Fill_Vert,
		Background_Horiz,
		Background_Vert,
		BaseClass
	}

	#endregion

	/// <summary>
	/// Shows a value between Minimum and Maximum as a filled bar with a label.
	/// </summary>
	[ToolboxData("<{0}:WebProgressBar runat=server></{0}:WebProgressBar>")]
	public class WebProgressBar : ControlMain
	{
		#region Constants

		private const int ValueID = 1;
		private const int MinimumID = 2;
		private const int MaximumID = 3;
		private const int OrientationID = 4;
		private const int FillModeID = 5;
		private const int FillDirectionID = 6;
		private const int SnapIntervalID = 7;
		private const int LabelFormatStringID = 8;
		private const int ToolTipFormatStringID = 9;

		private const string DefaultLabelFormat = "{PercentProgress}%";

		/// <summary>
		/// The resource keys of the format tokens, in the order of their format indexes {0}..{5}.
		/// </summary>
		private static readonly string[] _tokenKeys = { "LD_ProgressValue", "LD_PercentProgress", "LD_RemainingProgress", "LD_PercentageRemaining", "LD_Min", "LD_Max" };

		#endregion

		#region Factories

		/// <summary>
		/// Creates the bot of the progress bar.
		/// </summary>
		protected override RunBot CreateRunBot()
		{
			return new ProgressBarBot(this);
		}

		/// <summary>
		/// Creates the renderer of the progress bar.
		/// </summary>
		protected override RendererBase CreateRenderer()
		{
			return new ProgressBarRenderer();
		}

		/// <summary>
		/// Creates the client events of the progress bar.
		/// </summary>
		protected override ClientEventsBase CreateClientEvents()
		{
			return new ProgressBarClientEvents(this, this.IsTrackingViewState);
		}

		#endregion

		#region Properties

		/// <summary>
		/// Gets the client events of the progress bar.
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[LocalizedDescription("LD_WebProgressBar_P_ClientEvents")]
		public ProgressBarClientEvents ClientEvents
		{
			get { return (ProgressBarClientEvents)this.GetClientEventsObject(); }
		}

		/// <summary>
		/// Gets or sets the value of the progress.
		/// </summary>
		[DefaultValue(0d)]
		[LocalizedDescription("LD_WebProgressBar_P_Value")]
		public double Value
		{
			get { return this.RunBot.GetValue(ValueID, 0d); }
			set { this.RunBot.SetValue(ValueID, value); }
		}

		/// <summary>
		/// Gets or sets the value of an empty bar.
		/// </summary>
		[DefaultValue(0d)]
		[LocalizedDescription("LD_WebProgressBar_P_Minimum")]
		public double Minimum
		{
			get { return this.RunBot.GetValue(MinimumID, 0d); }
			set { this.RunBot.SetValue(MinimumID, value); }
		}

		/// <summary>
		/// Gets or sets the value of a full bar.
		/// </summary>
		[DefaultValue(100d)]
		[LocalizedDescription("LD_WebProgressBar_P_Maximum")]
		public double Maximum
		{
			get { return this.RunBot.GetValue(MaximumID, 100d); }
			set { this.RunBot.SetValue(MaximumID, value); }
		}

		/// <summary>
		/// Gets or sets the direction of the bar.
		/// </summary>
		[DefaultValue(BarOrientation.Horizontal)]
		[LocalizedDescription("LD_WebProgressBar_P_Orientation")]
		public BarOrientation Orientation
		{
			get { return this.RunBot.GetValue(OrientationID, BarOrientation.Horizontal); }
			set { this.RunBot.SetValue(OrientationID, value); }
		}

		/// <summary>
		/// Gets or sets how the fill shows the progress.
		/// </summary>
		[DefaultValue(BarFillMode.Fill)]
		[LocalizedDescription("LD_WebProgressBar_P_FillMode")]
		public BarFillMode FillMode
		{
			get { return this.RunBot.GetValue(FillModeID, BarFillMode.Fill); }
			set { this.RunBot.SetValue(FillModeID, value); }
		}

		/// <summary>
		/// Gets or sets the side the fill starts from.
		/// </summary>
		[DefaultValue(BarFillDirection.Forwards)]
		[LocalizedDescription("LD_WebProgressBar_P_FillDirection")]
		public BarFillDirection FillDirection
		{
			get { return this.RunBot.GetValue(FillDirectionID, BarFillDirection.Forwards); }
			set { this.RunBot.SetValue(FillDirectionID, value); }
		}

		/// <summary>
		/// Gets or sets the step the fill snaps down to: a percentage, or pixels.
		/// </summary>
		[DefaultValue(typeof(Unit), "")]
		[LocalizedDescription("LD_WebProgressBar_P_SnapInterval")]
		public Unit SnapInterval
		{
			get { return this.RunBot.GetValue(SnapIntervalID, Unit.Empty, true); }
			set { this.RunBot.SetValue(SnapIntervalID, value.IsEmpty ? null : value.ToString(CultureInfo.InvariantCulture)); }
		}

		/// <summary>
		/// Gets or sets the format of the label; the tokens {ProgressValue}, {PercentProgress}, {RemainingProgress},
		/// {PercentageRemaining}, {Min} and {Max} (or {0}..{5}) stand for the values.
		/// </summary>
		[DefaultValue(DefaultLabelFormat)]
		[LocalizedDescription("LD_WebProgressBar_P_LabelFormatString")]
		public string LabelFormatString
		{
			get { return this.RunBot.GetValue(LabelFormatStringID, DefaultLabelFormat); }
			set { this.RunBot.SetValue(LabelFormatStringID, value); }
		}

		/// <summary>
		/// Gets or sets the format of the tool tip, with the tokens of LabelFormatString; empty shows the label.
		/// </summary>
		[DefaultValue("")]
		[LocalizedDescription("LD_WebProgressBar_P_ToolTipFormatString")]
		public string ToolTipFormatString
		{
			get { return this.RunBot.GetValue(ToolTipFormatStringID, string.Empty); }
			set { this.RunBot.SetValue(ToolTipFormatStringID, value); }
		}

		/// <summary>
		/// Gets the value kept between Minimum and Maximum.
		/// </summary>
		[Browsable(false)]
		public double FixedValue
		{
			get { return Math.Min(Math.Max(this.Value, this.Minimum), this.Maximum); }
		}

		/// <summary>
		/// Gets the text of the label.
		/// </summary>
		[Browsable(false)]
		public string FormattedLabel
		{
			get { return this.Format(this.LabelFormatString); }
		}

		/// <summary>
		/// Gets the text of the tool tip; empty when no format is set.
		/// </summary>
		[Browsable(false)]
		public string FormattedTooltip
		{
			get { return this.Format(this.ToolTipFormatString); }
		}

		#endregion

		#region Methods

		/// <summary>
		/// Replaces the tokens of the format by their indexes and formats the value, percent, remaining,
		/// percent remaining, minimum and maximum with it.
		/// </summary>
		private string Format(string format)
		{
			if (string.IsNullOrEmpty(format))
				return string.Empty;
			for (int i = 0; i < _tokenKeys.Length; i++)
				format = format.Replace("{" + SR.GetString(_tokenKeys[i]) + "}", "{" + i.ToString(CultureInfo.InvariantCulture) + "}");
			double value = this.FixedValue;
			double range = this.Maximum - this.Minimum;
			double percent = range == 0 ? 0 : 100 * (value - this.Minimum) / range;
			return string.Format(CultureInfo.CurrentCulture, format, value, percent, this.Maximum - value, 100 - percent, this.Minimum, this.Maximum);
		}

		#endregion
	}
}
