using System;
using System.Collections.Specialized;
using System.Web.UI;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.Framework.AppStyling;

namespace Infragistics.Web.UI.EditorControls
{
	/// <summary>
	/// The app-styling roles of the slider, in the order of SliderBot.AppStyleInfo.
	/// </summary>
	internal enum SliderRoles
	{
		Control,
		Track,
		Fill,
		Thumb,
		Tickmarks,
		Labels,
		ValueLabel
	}

	/// <summary>
	/// The bot of <see cref="WebSlider"/>: its client properties, the posted value and the ValueChanged event.
	/// </summary>
	internal class SliderBot : RunBot
	{
		#region Members

		private WebSlider _slider;

		#endregion

		#region Constructor

		/// <summary>
		/// Creates the bot of the slider.
		/// </summary>
		public SliderBot(IControlMain controlMain) : base(controlMain)
		{
			_slider = controlMain as WebSlider;
		}

		#endregion

		#region Overrides

		/// <summary>
		/// Gets the number of positional properties: flags, Value, MinValue, MaxValue, Orientation.
		/// </summary>
		protected override int PropCount
		{
			get { return 5; }
		}

		/// <summary>
		/// Names the client type of the slider.
		/// </summary>
		protected internal override void PopulateScriptDescriptor(ScriptBehaviorDescriptor descriptor)
		{
			base.PopulateScriptDescriptor(descriptor);
			descriptor.Type = "Infragistics.Web.UI.WebSlider";
		}

		/// <summary>
		/// Reads the posted state; a changed value is queued for ValueChanged when its auto-postback flag is on.
		/// </summary>
		protected internal override bool HandleLoadPostData(string postDataKey, NameValueCollection postCollection)
		{
			double oldValue = _slider.Value;
			bool loaded = base.HandleLoadPostData(postDataKey, postCollection);
			double newValue = _slider.Value;
			if (newValue != oldValue && _slider.AutoPostBackFlags.ValueChanged != AutoPostBackFlag.Off)
				this.EventList.Add(new Pair("ValueChanged", new SliderValueChangedEventArgs(newValue, oldValue)));
			return loaded;
		}

		/// <summary>
		/// Raises the queued ValueChanged events.
		/// </summary>
		protected override void RaisePostDataChangedEvent()
		{
			foreach (Pair pair in this.EventList)
			{
				if ((string)pair.First == "ValueChanged")
					_slider.OnValueChanged((SliderValueChangedEventArgs)pair.Second);
			}
		}

		/// <summary>
		/// The slider's roles: prefix igsli_.
		/// </summary>
		protected override AppStyleInfo AppStyleInfo()
		{
			RoleInfo[] roles = new RoleInfo[]
			{
				new RoleInfo("Control", 0, null, RoleState.Static),
				new RoleInfo("Track", -1, null, RoleState.Static),
				new RoleInfo("Fill", -1, null, RoleState.Static),
				new RoleInfo("Thumb", -1, null, RoleState.Static),
				new RoleInfo("Tickmarks", -1, null, RoleState.Static),
				new RoleInfo("Labels", -1, null, RoleState.Static),
				new RoleInfo("ValueLabel", -1, null, RoleState.Static)
			};
			return new AppStyleInfo("WebSlider", "ig_slider.css", "igsli_", roles);
		}

		#endregion
	}
}
