/*
 * Holds the slider's client-side event handler settings as string properties, one per event, all
 * kept in the base class's indexed property store. The constructor registers the 21 local event
 * names with the base class. Each property's getter and setter pass a fixed integer ID to
 * GetProperty and SetProperty. Those IDs run from 3 to 23 and follow the names array in order, so
 * the array, the ID constants and NumberOfProperties must change together. When the base asks for
 * an event index's postback action, only ValueChanged maps to the owning slider's
 * AutoPostBackFlags setting; every other index returns Off.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;

using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.EditorControls
{
    /// <summary>
    /// Object defining the client events supported by <see cref="WebSlider"/>.
    /// </summary>
    public class SliderClientEvents : ClientEventsBase
    {
        /// <summary>
        /// Order matters here: each name's zero-based position plus 3 gives its ID constant below.
        /// For example, ValueChanged sits at position 7 and ValueChangedID is 10, and Loaded at
        /// position 20 gives 23. Inserting or reordering a name without renumbering the IDs would
        /// leave names and IDs out of step.
        /// </summary>
        private static readonly string[] _namesLocal =
            new string[]{
                    "ButtonMouseDown"
                ,   "ButtonMouseOut"
                ,   "ButtonMouseOver"
                ,   "ThumbMouseDown"
                ,   "ThumbMouseOut"
                ,   "ThumbMouseOver"
                ,   "ValueChanging"
                ,   "ValueChanged"
                ,   "TrackMouseDown"
                ,   "TrackDoubleClick"
                ,   "MarginMouseDown"
                ,   "MarginDoubleClick"
                ,   "TickmarkMouseDown"
                ,   "TickmarkDoubleClick"
                ,   "TickmarkLabelMouseDown"
                ,   "TickmarkLabelDoubleClick"
                ,   "Focus"
                ,   "Blur"
                ,   "KeyDown"
                ,   "FormatValueLabel"
                ,   "Loaded"
            };

        /// <summary>
        /// The IDs start at 3 rather than 0, so the three lowest indexes fall outside this class's
        /// range. That matches the three extra slots counted by NumberOfProperties (24 = 3 + 21).
        /// </summary>
        private const int ButtonMouseDownID = 3;
        private const int ButtonMouseOutID = 4;
        private const int ButtonMouseOverID = 5;

        /// <summary>
        /// The thumb IDs continue straight on from the button IDs. The sequence has no gaps, which
        /// keeps every ID equal to its array position plus 3.
        /// </summary>
        private const int ThumbMouseDownID = 6;
        private const int ThumbMouseOutID = 7;
        private const int ThumbMouseOverID = 8;

        /// <summary>
        /// ValueChanging and ValueChanged take 9 and 10. Only ValueChangedID is tested in
        /// PostBackAction, so ValueChanging never requests a postback through this class.
        /// </summary>
        private const int ValueChangingID = 9;
        private const int ValueChangedID = 10;

        private const int TrackMouseDownID = 11;
        private const int TrackDoubleClickID = 12;

        private const int MarginMouseDownID = 13;
        private const int MarginDoubleClickID = 14;

        /// <summary>
        /// Tickmark and tickmark label IDs are numbered in pairs, mouse-down first and double-click
        /// second, just as their names appear in the array.
        /// </summary>
        private const int TickmarkMouseDownID = 15;
        private const int TickmarkDoubleClickID = 16;

        private const int TickmarkLabelMouseDownID = 17;
        private const int TickmarkLabelDoubleClickID = 18;

        /// <summary>
        /// Focus, Blur and KeyDown take 19 to 21 in the array's order, which differs from the order
        /// their properties appear further down. The constant decides the slot, not where the
        /// property sits in the file.
        /// </summary>
        private const int FocusID = 19;
        private const int BlurID = 20;
        private const int KeyDownID = 21;

        private const int FormatValueLabelID = 22;

        /// <summary>
        /// LoadedID is the highest ID, 23, one below NumberOfProperties, so it fills the last of
        /// the 24 slots.
        /// </summary>
        private const int LoadedID = 23;

        private const int NumberOfPropertiesLocal = 21; // (Should equal _namesLocal.Length.)
        
        /// <summary>
        /// The number of properties contained by a ClientEvents object is stored privately in this constant.
        /// </summary>
        protected new const int NumberOfProperties = 24;


        /// <summary>
        /// Constructor.
        /// </summary>
        protected internal SliderClientEvents( WebSlider owner, bool trackViewState ) : base( owner, trackViewState )
        {
            // We need to tell the base object where the current set of properties belongs in the "names space."
            base.AddNames(SliderClientEvents._namesLocal);
        }

        #region ButtonMouseDown

        /// <summary>
        /// Each property holds client-side handler text as a string. The getter and setter do no
        /// checks of their own and pass the value straight to the base store under the event's ID,
        /// here 3. The attributes declare the handler's arguments (the slider as sender and a
        /// button mouse event args object) and an empty-string default for designers.
        /// </summary>
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderButtonMouseEventArgs")]
        [NotifyParentProperty(true)]
        [LocalizedDescription( "LD_SliderClientEvents_P_ButtonMouseDown" )]
        [DefaultValue( "" )]
        [SwitchToDesignView(true)]
        public string ButtonMouseDown
        {
            get
            {
                // GetProperty returns whatever the base store holds for slot 3. The result when
                // nothing was ever set is decided by the base class, not here.
                return this.GetProperty(ButtonMouseDownID);
            }
            set
            {
                // The value is stored as given, with no trimming or validation. An empty string
                // equals the declared default.
                this.SetProperty(ButtonMouseDownID, value);
            }
        }
		#endregion //ButtonMouseDown

		#region ButtonMouseOut

		/// <summary>
		/// This follows the same pattern as ButtonMouseDown but uses slot 4. All three button
		/// events share the SliderButtonMouseEventArgs argument type.
		/// </summary>
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderButtonMouseEventArgs")]
		[NotifyParentProperty(true)]
		[LocalizedDescription( "LD_SliderClientEvents_P_ButtonMouseOut" )]
		[DefaultValue( "" )]
		[SwitchToDesignView(true)]
		public string ButtonMouseOut
		{
			get
			{
				return this.GetProperty(ButtonMouseOutID);
			}
			set
			{
				this.SetProperty(ButtonMouseOutID, value);
			}
		}
		#endregion //ButtonMouseOut

		#region ButtonMouseOver

		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderButtonMouseEventArgs")]
		[NotifyParentProperty(true)]
		[LocalizedDescription( "LD_SliderClientEvents_P_ButtonMouseOver" )]
		[DefaultValue( "" )]
		[SwitchToDesignView(true)]
		public string ButtonMouseOver
		{
			get
			{
				return this.GetProperty(ButtonMouseOverID);
			}
			set
			{
				this.SetProperty(ButtonMouseOverID, value);
			}
		}
		#endregion //ButtonMouseOver

		#region ThumbMouseDown

		/// <summary>
		/// The thumb events use SliderThumbMouseEventArgs and slots 6 to 8. Only the ID and the
		/// localized description key tell the three apart.
		/// </summary>
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderThumbMouseEventArgs")]
		[NotifyParentProperty(true)]
		[LocalizedDescription( "LD_SliderClientEvents_P_ThumbMouseDown" )]
		[DefaultValue( "" )]
		[SwitchToDesignView(true)]
		public string ThumbMouseDown
		{
			get
			{
				return this.GetProperty(ThumbMouseDownID);
			}
			set
			{
				this.SetProperty(ThumbMouseDownID, value);
			}
		}
		#endregion //ThumbMouseDown

		#region ThumbMouseOut

		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderThumbMouseEventArgs")]
		[NotifyParentProperty(true)]
		[LocalizedDescription( "LD_SliderClientEvents_P_ThumbMouseOut" )]
		[DefaultValue( "" )]
		[SwitchToDesignView(true)]
		public string ThumbMouseOut
		{
			get
			{
				return this.GetProperty(ThumbMouseOutID);
			}
			set
			{
				this.SetProperty(ThumbMouseOutID, value);
			}
		}
		#endregion //ThumbMouseOut

		#region ThumbMouseOver

		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderThumbMouseEventArgs")]
		[NotifyParentProperty(true)]
		[LocalizedDescription( "LD_SliderClientEvents_P_ThumbMouseOver" )]
		[DefaultValue( "" )]
		[SwitchToDesignView(true)]
		public string ThumbMouseOver
		{
			get
			{
				return this.GetProperty(ThumbMouseOverID);
			}
			set
			{
				this.SetProperty(ThumbMouseOverID, value);
			}
		}
		#endregion //ThumbMouseOver

		#region ValueChanging

		/// <summary>
		/// ValueChanging, slot 9, declares its own SliderValueChangingEventArgs type, separate from
		/// ValueChanged's. Setting it has no effect on postback, because PostBackAction ignores ID
		/// 9.
		/// </summary>
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderValueChangingEventArgs")]
		[NotifyParentProperty(true)]
		[LocalizedDescription( "LD_SliderClientEvents_P_ValueChanging" )]
		[DefaultValue( "" )]
		[SwitchToDesignView(true)]
		public string ValueChanging
		{
			get
			{
				return this.GetProperty(ValueChangingID);
			}
			set
			{
				this.SetProperty(ValueChangingID, value);
			}
		}
		#endregion //ValueChanging

		#region ValueChanged

		/// <summary>
		/// ValueChanged, slot 10, is the one event whose index PostBackAction maps to the owner's
		/// AutoPostBackFlags.ValueChanged. Whether a value change posts back is therefore governed
		/// by that flag, not by the handler text stored here.
		/// </summary>
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderValueChangedEventArgs")]
		[NotifyParentProperty(true)]
		[LocalizedDescription( "LD_SliderClientEvents_P_ValueChanged" )]
		[DefaultValue( "" )]
		[SwitchToDesignView(true)]
		public string ValueChanged
		{
			get
			{
				return this.GetProperty(ValueChangedID);
			}
			set
			{
				this.SetProperty(ValueChangedID, value);
			}
		}
		#endregion //ValueChanged

		#region TrackMouseDown

        /// <summary>
        /// The track events, slots 11 and 12, share SliderTrackMouseEventArgs for both mouse-down
        /// and double-click.
        /// </summary>
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderTrackMouseEventArgs")]
		[NotifyParentProperty(true)]
		[LocalizedDescription( "LD_SliderClientEvents_P_TrackMouseDown" )]
		[DefaultValue( "" )]
		[SwitchToDesignView(true)]
		public string TrackMouseDown
		{
			get
			{
				return this.GetProperty(TrackMouseDownID);
			}
			set
			{
				this.SetProperty(TrackMouseDownID, value);
			}
		}
		#endregion //TrackMouseDown

		#region TrackDoubleClick

		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderTrackMouseEventArgs")]
		[NotifyParentProperty(true)]
		[LocalizedDescription( "LD_SliderClientEvents_P_TrackDoubleClick" )]
		[DefaultValue( "" )]
		[SwitchToDesignView(true)]
		public string TrackDoubleClick
		{
			get
			{
				return this.GetProperty(TrackDoubleClickID);
			}
			set
			{
				this.SetProperty(TrackDoubleClickID, value);
			}
		}
		#endregion //TrackDoubleClick

		#region MarginMouseDown

		/// <summary>
		/// The margin events, slots 13 and 14, declare SliderButtonMouseEventArgs, the same
		/// argument type as the button events, rather than a margin-specific type.
		/// </summary>
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderButtonMouseEventArgs")]
		[NotifyParentProperty(true)]
		[LocalizedDescription( "LD_SliderClientEvents_P_MarginMouseDown" )]
		[DefaultValue( "" )]
		[SwitchToDesignView(true)]
		public string MarginMouseDown
		{
			get
			{
				return this.GetProperty(MarginMouseDownID);
			}
			set
			{
				this.SetProperty(MarginMouseDownID, value);
			}
		}
		#endregion //MarginMouseDown

		#region MarginDoubleClick

		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderButtonMouseEventArgs")]
		[NotifyParentProperty(true)]
		[LocalizedDescription( "LD_SliderClientEvents_P_MarginDoubleClick" )]
		[DefaultValue( "" )]
		[SwitchToDesignView(true)]
		public string MarginDoubleClick
		{
			get
			{
				return this.GetProperty(MarginDoubleClickID);
			}
			set
			{
				this.SetProperty(MarginDoubleClickID, value);
			}
		}
		#endregion //MarginDoubleClick

		#region TickmarkMouseDown

		/// <summary>
		/// The tickmark events, slots 15 and 16, use SliderTickmarkMouseEventArgs.
		/// </summary>
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderTickmarkMouseEventArgs")]
		[NotifyParentProperty(true)]
		[LocalizedDescription( "LD_SliderClientEvents_P_TickmarkMouseDown" )]
		[DefaultValue( "" )]
		[SwitchToDesignView(true)]
		public string TickmarkMouseDown
		{
			get
			{
				return this.GetProperty(TickmarkMouseDownID);
			}
			set
			{
				this.SetProperty(TickmarkMouseDownID, value);
			}
		}
		#endregion //TickmarkMouseDown

		#region TickmarkDoubleClick

		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderTickmarkMouseEventArgs")]
		[NotifyParentProperty(true)]
		[LocalizedDescription( "LD_SliderClientEvents_P_TickmarkDoubleClick" )]
		[DefaultValue( "" )]
		[SwitchToDesignView(true)]
		public string TickmarkDoubleClick
		{
			get
			{
				return this.GetProperty(TickmarkDoubleClickID);
			}
			set
			{
				this.SetProperty(TickmarkDoubleClickID, value);
			}
		}
		#endregion //TickmarkDoubleClick

		#region TickmarkLabelMouseDown

		/// <summary>
		/// The tickmark label events, slots 17 and 18, reuse SliderTickmarkMouseEventArgs rather
		/// than a label-specific type.
		/// </summary>
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderTickmarkMouseEventArgs")]
		[NotifyParentProperty(true)]
		[LocalizedDescription( "LD_SliderClientEvents_P_TickmarkLabelMouseDown" )]
		[DefaultValue( "" )]
		[SwitchToDesignView(true)]
		public string TickmarkLabelMouseDown
		{
			get
			{
				return this.GetProperty(TickmarkLabelMouseDownID);
			}
			set
			{
				this.SetProperty(TickmarkLabelMouseDownID, value);
			}
		}
		#endregion //TickmarkLabelMouseDown

		#region TickmarkLabelDoubleClick

		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderTickmarkMouseEventArgs")]
		[NotifyParentProperty(true)]
		[LocalizedDescription( "LD_SliderClientEvents_P_TickmarkLabelDoubleClick" )]
		[DefaultValue( "" )]
		[SwitchToDesignView(true)]
		public string TickmarkLabelDoubleClick
		{
			get
			{
				return this.GetProperty(TickmarkLabelDoubleClickID);
			}
			set
			{
				this.SetProperty(TickmarkLabelDoubleClickID, value);
			}
		}
		#endregion //TickmarkLabelDoubleClick

		#region KeyDown

        /// <summary>
        /// KeyDown uses slot 21 even though its region comes before Focus and Blur. KeyDown, Focus,
        /// Blur and Loaded all declare only the general EventArgs type.
        /// </summary>
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.EventArgs")]
		[NotifyParentProperty(true)]
		[LocalizedDescription( "LD_SliderClientEvents_P_KeyDown" )]
		[DefaultValue( "" )]
		[SwitchToDesignView(true)]
		public string KeyDown
		{
			get
			{
				return this.GetProperty(KeyDownID);
			}
			set
			{
				this.SetProperty(KeyDownID, value);
			}
		}
		#endregion //KeyDown

		#region Focus

		/// <summary>
		/// Focus uses slot 19, the first of the three focus and keyboard IDs.
		/// </summary>
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.EventArgs")]
		[NotifyParentProperty(true)]
		[LocalizedDescription( "LD_SliderClientEvents_P_Focus" )]
		[DefaultValue( "" )]
		[SwitchToDesignView(true)]
		public string Focus
		{
			get
			{
				return this.GetProperty(FocusID);
			}
			set
			{
				this.SetProperty(FocusID, value);
			}
		}
		#endregion //Focus

		#region Blur

		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.EventArgs")]
		[NotifyParentProperty(true)]
		[LocalizedDescription( "LD_SliderClientEvents_P_Blur" )]
		[DefaultValue( "" )]
		[SwitchToDesignView(true)]
		public string Blur
		{
			get
			{
				return this.GetProperty(BlurID);
			}
			set
			{
				this.SetProperty(BlurID, value);
			}
		}
		#endregion //Blur

		#region FormatValueLabel

		/// <summary>
		/// FormatValueLabel, slot 22, declares SliderFormatValueLabelEventArgs. It is the only
		/// event here with that argument type.
		/// </summary>
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderFormatValueLabelEventArgs")]
		[NotifyParentProperty(true)]
		[LocalizedDescription( "LD_SliderClientEvents_P_FormatValueLabel" )]
		[DefaultValue( "" )]
		[SwitchToDesignView(true)]
		public string FormatValueLabel
		{
			get
			{
				return this.GetProperty(FormatValueLabelID);
			}
			set
			{
				this.SetProperty(FormatValueLabelID, value);
			}
		}
		#endregion //FormatValueLabel

		#region Loaded

		/// <summary>
		/// Loaded, slot 23, is the last name in the array and has the highest ID.
		/// </summary>
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.EventArgs")]
		[NotifyParentProperty(true)]
		[LocalizedDescription( "LD_SliderClientEvents_P_Loaded" )]
		[DefaultValue( "" )]
		[SwitchToDesignView(true)]
		public string Loaded
		{
			get
			{
				return this.GetProperty(LoadedID);
			}
			set
			{
				this.SetProperty(LoadedID, value);
			}
		}
		#endregion //Loaded

        /// <summary>
        /// Overridden. Allows specifying the post back action based on the client event.
        /// </summary>
        protected override AutoPostBackFlag PostBackAction( int indexOfClientEventName )
        {
            // Only ValueChangedID is compared against the index the base passes in. For example,
            // index 10 returns the owner's AutoPostBackFlags.ValueChanged setting, while index 9
            // (ValueChanging) or 21 (KeyDown) falls through to Off. The cast assumes Owner is a
            // WebSlider, the type the constructor accepts.
            if ( SliderClientEvents.ValueChangedID == indexOfClientEventName )
                return ( (WebSlider)Owner ).AutoPostBackFlags.ValueChanged;

            // Every other index, whether inside or outside this class's 3 to 23 range, yields Off,
            // so no other event asks for a postback through this override.
            return AutoPostBackFlag.Off;
        }
    }
}
