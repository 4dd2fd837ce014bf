using System;
using System.ComponentModel;
using System.Globalization;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.EditorControls
{
	#region Enums

	/// <summary>
	/// The sides of the track the tickmarks show on.
	/// </summary>
	public enum SliderTickmarksLocation
	{
		/// <summary>No tickmarks.</summary>
		None,
		/// <summary>Above a horizontal track, left of a vertical one.</summary>
		TopOrLeft,
		/// <summary>Below a horizontal track, right of a vertical one.</summary>
		BottomOrRight,
		/// <summary>On both sides.</summary>
		Both
	}

	/// <summary>
	/// The sides of the track the tickmark labels show on.
	/// </summary>
	public enum SliderTickmarkLabelLocation
	{
		/// <summary>No labels.</summary>
		None,
		/// <summary>Above a horizontal track, left of a vertical one.</summary>
		TopOrLeft,
		/// <summary>Below a horizontal track, right of a vertical one.</summary>
		BottomOrRight,
		/// <summary>On both sides.</summary>
		Both
	}

	/// <summary>
	/// What a click on a tickmark does.
	/// </summary>
	public enum SliderTickmarkClickAction
	{
		/// <summary>Nothing.</summary>
		None,
		/// <summary>Moves the thumb to the tickmark.</summary>
		MoveToTick
	}

	/// <summary>
	/// What a click on a tickmark label does.
	/// </summary>
	public enum SliderTickmarkLabelClickAction
	{
		/// <summary>Nothing.</summary>
		None,
		/// <summary>Moves the thumb to the label.</summary>
		MoveToLabel
	}

	/// <summary>
	/// How much of the track the fill covers.
	/// </summary>
	public enum SliderTrackFillValueMode
	{
		/// <summary>From the start of the track to the value.</summary>
		All,
		/// <summary>No fill.</summary>
		None
	}

	/// <summary>
	/// What a click on the track does.
	/// </summary>
	public enum SliderTrackClickAction
	{
		/// <summary>Nothing.</summary>
		None,
		/// <summary>Moves the thumb to the point clicked.</summary>
		MoveToPoint
	}

	/// <summary>
	/// Where the value label shows.
	/// </summary>
	public enum SliderValueLabelLocation
	{
		/// <summary>Not shown.</summary>
		Hidden,
		/// <summary>Floats at the thumb.</summary>
		Float,
		/// <summary>Above a horizontal slider, left of a vertical one.</summary>
		TopOrLeft,
		/// <summary>Below a horizontal slider, right of a vertical one.</summary>
		BottomOrRight
	}

	#endregion

	#region ValueStringConverter

	/// <summary>
	/// Converts the object-typed tickmark values from and to their markup text; the slider parses the text.
	/// </summary>
	public class ValueStringConverter : TypeConverter
	{
		/// <summary>
		/// Strings convert.
		/// </summary>
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
		}

		/// <summary>
		/// Returns the text as it is: the slider stores it and converts it when it is read.
		/// </summary>
		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			if (value is string)
				return value;
			return base.ConvertFrom(context, culture, value);
		}
	}

	#endregion

	#region SliderAutoPostBackFlags

	/// <summary>
	/// The server events of the slider that post back.
	/// </summary>
	public class SliderAutoPostBackFlags : ObjectBase
	{
		private const string ValueChangedID = "A";

		/// <summary>
		/// Creates the flags.
		/// </summary>
		public SliderAutoPostBackFlags()
		{
		}

		/// <summary>
		/// Creates the flags, tracking view state at once when asked.
		/// </summary>
		public SliderAutoPostBackFlags(bool trackViewState) : base(trackViewState)
		{
		}

		/// <summary>
		/// Gets or sets whether a change of the value posts back and raises ValueChanged.
		/// </summary>
		[DefaultValue(AutoPostBackFlag.Off)]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_Slider_APF_P_ValueChanged")]
		public AutoPostBackFlag ValueChanged
		{
			get { return this.GetValue(ValueChangedID, AutoPostBackFlag.Off); }
			set { this.SetValue(ValueChangedID, value); }
		}

		/// <summary>
		/// Gets whether no flag is on.
		/// </summary>
		public override bool IsEmpty
		{
			get { return this.ValueChanged == AutoPostBackFlag.Off; }
		}

		/// <summary>
		/// Returns "(Has Data)" when a flag is on.
		/// </summary>
		public override string ToString()
		{
			return this.IsEmpty ? string.Empty : SR.GetString("LD_HasData");
		}
	}

	#endregion

	#region SliderValueChangedEventArgs

	/// <summary>
	/// The new and old values of a ValueChanged event.
	/// </summary>
	public class SliderValueChangedEventArgs : EventArgs
	{
		private double _newValue;
		private double _oldValue;

		/// <summary>
		/// Creates the arguments.
		/// </summary>
		public SliderValueChangedEventArgs(double newValue, double oldValue)
		{
			_newValue = newValue;
			_oldValue = oldValue;
		}

		/// <summary>
		/// Gets the posted value.
		/// </summary>
		public double NewValue
		{
			get { return _newValue; }
		}

		/// <summary>
		/// Gets the value before the postback.
		/// </summary>
		public double OldValue
		{
			get { return _oldValue; }
		}
	}

	/// <summary>
	/// Handles the ValueChanged event of a slider.
	/// </summary>
	public delegate void SliderValueChangedEventHandler(object sender, SliderValueChangedEventArgs e);

	#endregion

	/// <summary>
	/// Picks a number by moving a thumb along a track with tickmarks and labels.
	/// </summary>
	[ToolboxData("<{0}:WebSlider runat=server></{0}:WebSlider>")]
	public class WebSlider : ControlMain
	{
		#region Constants

		internal const int ValueID = 1;
		internal const int MinValueID = 2;
		internal const int MaxValueID = 3;
		internal const int OrientationID = 4;

		private static readonly object ValueChangedEvent = new object();

		#endregion

		#region Members

		private SliderTickmarks _tickmarks;
		private SliderTrack _track;
		private SliderValueLabel _valueLabel;
		private SliderAutoPostBackFlags _autoPostBackFlags;

		#endregion

		#region Factories

		/// <summary>
		/// Creates the bot of the slider.
		/// </summary>
		protected override RunBot CreateRunBot()
		{
			return new SliderBot(this);
		}

		/// <summary>
		/// Creates the renderer of the slider.
		/// </summary>
		protected override RendererBase CreateRenderer()
		{
			return new SliderRenderer();
		}

		/// <summary>
		/// Creates the client events of the slider.
		/// </summary>
		protected override ClientEventsBase CreateClientEvents()
		{
			return new SliderClientEvents(this, this.IsTrackingViewState);
		}

		#endregion

		#region Properties

		/// <summary>
		/// Gets the client events of the slider.
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[LocalizedDescription("LD_WebSlider_P_ClientEvents")]
		public SliderClientEvents ClientEvents
		{
			get { return (SliderClientEvents)this.GetClientEventsObject(); }
		}

		/// <summary>
		/// Gets the tickmarks and their labels.
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[LocalizedDescription("LD_WebSlider_P_Tickmarks")]
		public SliderTickmarks Tickmarks
		{
			get
			{
				if (_tickmarks == null)
					_tickmarks = new SliderTickmarks(this, this.IsTrackingViewState);
				return _tickmarks;
			}
		}

		/// <summary>
		/// Gets the settings of the track.
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[LocalizedDescription("LD_WebSlider_P_Track")]
		public SliderTrack Track
		{
			get
			{
				if (_track == null)
					_track = new SliderTrack(this.IsTrackingViewState);
				return _track;
			}
		}

		/// <summary>
		/// Gets the settings of the label that shows the value.
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[LocalizedDescription("LD_WebSlider_P_ValueLabel")]
		public SliderValueLabel ValueLabel
		{
			get
			{
				if (_valueLabel == null)
					_valueLabel = new SliderValueLabel(this.IsTrackingViewState);
				return _valueLabel;
			}
		}

		/// <summary>
		/// Gets the server events that post back.
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[LocalizedDescription("LD_WebSlider_P_AutoPostBackFlags")]
		public SliderAutoPostBackFlags AutoPostBackFlags
		{
			get
			{
				if (_autoPostBackFlags == null)
					_autoPostBackFlags = new SliderAutoPostBackFlags(this.IsTrackingViewState);
				return _autoPostBackFlags;
			}
		}

		/// <summary>
		/// Gets or sets the value, kept between MinValue and MaxValue.
		/// </summary>
		[DefaultValue(0d)]
		[LocalizedDescription("LD_WebSlider_P_Value")]
		public double Value
		{
			get { return Math.Min(Math.Max(this.RunBot.GetValue(ValueID, 0d), this.MinValue), this.MaxValue); }
			set { this.RunBot.SetValue(ValueID, value); }
		}

		/// <summary>
		/// Gets or sets the smallest value.
		/// </summary>
		[DefaultValue(0d)]
		[LocalizedDescription("LD_WebSlider_P_MinValue")]
		public double MinValue
		{
			get { return this.RunBot.GetValue(MinValueID, 0d); }
			set { this.RunBot.SetValue(MinValueID, value); }
		}

		/// <summary>
		/// Gets or sets the largest value.
		/// </summary>
		[DefaultValue(100d)]
		[LocalizedDescription("LD_WebSlider_P_MaxValue")]
		public double MaxValue
		{
			get { return this.RunBot.GetValue(MaxValueID, 100d); }
			set { this.RunBot.SetValue(MaxValueID, value); }
		}

		/// <summary>
		/// Gets or sets the direction of the track: a vertical track starts at the bottom.
		/// </summary>
		[DefaultValue(Orientation.Horizontal)]
		[LocalizedDescription("LD_WebSlider_P_Orientation")]
		public Orientation Orientation
		{
			get { return this.RunBot.GetValue(OrientationID, Orientation.Horizontal); }
			set { this.RunBot.SetValue(OrientationID, value); }
		}

		/// <summary>
		/// Gets or sets the invariant text of Tickmarks.FirstTickmarkValue; empty when it is not set.
		/// </summary>
		[Browsable(false)]
		[DefaultValue("")]
		public string FirstTickmarkValueAsString
		{
			get { return this.RunBot.GetValue("FirstTickmarkValueAsString", string.Empty); }
			set { this.RunBot.SetValue("FirstTickmarkValueAsString", string.IsNullOrEmpty(value) ? null : value); }
		}

		/// <summary>
		/// Gets or sets the invariant text of Tickmarks.LastTickmarkValue; empty when it is not set.
		/// </summary>
		[Browsable(false)]
		[DefaultValue("")]
		public string LastTickmarkValueAsString
		{
			get { return this.RunBot.GetValue("LastTickmarkValueAsString", string.Empty); }
			set { this.RunBot.SetValue("LastTickmarkValueAsString", string.IsNullOrEmpty(value) ? null : value); }
		}

		/// <summary>
		/// Gets the value at the start of the track: the first tickmark's value when it is a number, else MinValue.
		/// </summary>
		internal double StartValue
		{
			get { return ToDouble(this.Tickmarks.FirstTickmarkValue, this.MinValue); }
		}

		/// <summary>
		/// Gets the value at the end of the track: the last tickmark's value when it is a number, else MaxValue.
		/// </summary>
		internal double EndValue
		{
			get { return ToDouble(this.Tickmarks.LastTickmarkValue, this.MaxValue); }
		}

		#endregion

		#region Events

		/// <summary>
		/// Occurs when a posted value differs from the value before, if AutoPostBackFlags.ValueChanged is on.
		/// </summary>
		[LocalizedDescription("LD_WebSlider_E_ValueChanged")]
		public event SliderValueChangedEventHandler ValueChanged
		{
			add { this.Events.AddHandler(ValueChangedEvent, value); }
			remove { this.Events.RemoveHandler(ValueChangedEvent, value); }
		}

		/// <summary>
		/// Raises ValueChanged.
		/// </summary>
		protected internal virtual void OnValueChanged(SliderValueChangedEventArgs e)
		{
			SliderValueChangedEventHandler handler = (SliderValueChangedEventHandler)this.Events[ValueChangedEvent];
			if (handler != null)
				handler(this, e);
		}

		#endregion

		#region Value conversion

		/// <summary>
		/// Converts the invariant text of a tickmark value to a number or a date; other text stays text.
		/// Empty text gives null when emptyIsNull, else the empty string.
		/// </summary>
		internal object StringToObject(string text, bool emptyIsNull)
		{
			if (string.IsNullOrEmpty(text))
				return emptyIsNull ? null : string.Empty;
			double number;
			if (double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
				return number;
			DateTime date;
			if (DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out date))
				return date;
			return text;
		}

		/// <summary>
		/// Stores a value as invariant text in the named …AsString property; null is stored as empty when nullIsEmpty.
		/// </summary>
		internal void SetStringProp(string propertyName, object value, bool nullIsEmpty)
		{
			string text = ObjectToString(value);
			if (text == null && !nullIsEmpty)
				return;
			if (propertyName == "FirstTickmarkValueAsString")
				this.FirstTickmarkValueAsString = text;
			else
				this.LastTickmarkValueAsString = text;
		}

		/// <summary>
		/// Writes a number or a date as invariant text; a string stays as it is.
		/// </summary>
		internal static string ObjectToString(object value)
		{
			if (value == null)
				return null;
			if (value is DateTime)
				return ((DateTime)value).ToString("o", CultureInfo.InvariantCulture);
			IFormattable formattable = value as IFormattable;
			return formattable != null ? formattable.ToString(null, CultureInfo.InvariantCulture) : value.ToString().Trim();
		}

		private static double ToDouble(object value, double defaultValue)
		{
			return value is double ? (double)value : defaultValue;
		}

		/// <summary>
		/// Formats a value for a label: a composite format ("{0:N1} km"), a numeric format ("N1") or none.
		/// </summary>
		internal static string FormatValue(double value, string format)
		{
			if (string.IsNullOrEmpty(format))
				return value.ToString(CultureInfo.CurrentCulture);
			if (format.IndexOf('{') >= 0)
				return string.Format(CultureInfo.CurrentCulture, format, value);
			return value.ToString(format, CultureInfo.CurrentCulture);
		}

		#endregion

		#region View state

		/// <summary>
		/// Starts tracking changes of the slider and its parts.
		/// </summary>
		protected override void TrackViewState()
		{
			base.TrackViewState();
			foreach (IStateManager part in new IStateManager[] { _tickmarks, _track, _valueLabel, _autoPostBackFlags })
			{
				if (part != null)
					part.TrackViewState();
			}
		}

		/// <summary>
		/// Saves the tickmarks, track, value label and flags.
		/// </summary>
		protected override object SaveAdditionalViewState()
		{
			object[] states = new object[]
			{
				_tickmarks == null ? null : ((IStateManager)_tickmarks).SaveViewState(),
				_track == null ? null : ((IStateManager)_track).SaveViewState(),
				_valueLabel == null ? null : ((IStateManager)_valueLabel).SaveViewState(),
				_autoPostBackFlags == null ? null : ((IStateManager)_autoPostBackFlags).SaveViewState()
			};
			return Array.Exists(states, state => state != null) ? states : null;
		}

		/// <summary>
		/// Loads the tickmarks, track, value label and flags.
		/// </summary>
		protected override void LoadAdditionalViewState(object savedState)
		{
			object[] states = (object[])savedState;
			IStateManager[] parts = { this.Tickmarks, this.Track, this.ValueLabel, this.AutoPostBackFlags };
			for (int i = 0; i < parts.Length; i++)
			{
				if (states[i] != null)
					parts[i].LoadViewState(states[i]);
			}
		}

		#endregion
	}
}
