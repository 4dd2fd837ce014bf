using System;

using Infragistics.Web.UI;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.EditorControls
{
    /// <summary>
    /// A collection of client-side events.
    /// </summary>
    public class CalendarClientEvents : ClientEventsBase
    {
        /// <summary>
        /// IDs start at 3 because the first three indexes belong to the base class properties, as
        /// the count in NumberOfProperties records. The IDs must stay contiguous and in the same
        /// order as _namesLocal.
        /// </summary>
        private const int VisibleMonthChangingID = 3;
        private const int VisibleMonthChangedID = 4;
        private const int SelectionChangingID = 5;
        private const int SelectionChangedID = 6;
        private const int RenderDayID = 7;
        private const int MouseDownID = 8;
        private const int MouseOverID = 9;
        private const int MouseOutID = 10;
        private const int KeyDownID = 11;
        private const int FocusID = 12;
        private const int BlurID = 13;
        private const int ListOpeningID = 14; 
        private const int ListOpenedID = 15; 
        private const int ListClosingID = 16; 
        private const int ListClosedID = 17; 
        private const int ListAnimationStoppedID = 18;

        /// <summary>
        /// This must equal both the number of ID constants above and the length of _namesLocal,
        /// which is 16 in each case. To add an event, give it the next ID (19), append its name to
        /// the end of _namesLocal, and raise this count by one.
        /// </summary>
        private const int NumberOfPropertiesLocal = 16;
        /// <summary>
        /// 16 local plus 3 base gives 19, which is one past the last ID, 18. It is protected, so a
        /// derived class can see where this class's numbering ends.
        /// </summary>
        protected const int NumberOfProperties = NumberOfPropertiesLocal + 3; // 3 for base calss properties

        /// <summary>
        /// A name's position in this array is its ID minus 3. "VisibleMonthChanging" at position 0
        /// pairs with ID 3, and "ListAnimationStopped" at position 15 pairs with ID 18. Reordering
        /// or inserting a name without shifting the ID constants the same way leaves the names out
        /// of step with the IDs.
        /// </summary>
        private static string[] _namesLocal = new string[] 
        {
            "VisibleMonthChanging", "VisibleMonthChanged",
            "SelectionChanging", "SelectionChanged", "RenderDay",
            "MouseDown", "MouseOver", "MouseOut", "KeyDown",
            "Focus", "Blur", 
            "ListOpening", "ListOpened", "ListClosing",
            "ListClosed", "ListAnimationStopped"  
        };

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="owner">The control to which this collection belongs.</param>
        /// <param name="trackViewState">A bool indicating whether this collection will need to persist its state.</param>
        protected internal CalendarClientEvents(WebMonthCalendar owner, bool trackViewState) : base(owner, trackViewState)
        {
            // Registers the 16 local event names for this collection. Their order has to follow
            // the ID constants above.
            AddNames(_namesLocal);
        }

        /// <summary>
        /// Gets or sets the name of the client-side function that handles the <see cref="WebMonthCalendar.VisibleMonthChanging"/> event.
        /// </summary>
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebMonthCalendar", "eventArgs", "Infragistics.Web.UI.VisibleMonthChangingEventArgs" })]
        [SwitchToDesignView(true)]
        [LocalizedDescription("LD_CalendarClientEvents_VisibleMonthChanging")]
        [System.ComponentModel.NotifyParentProperty(true)]
        [System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.DefaultValue("")]
        public string VisibleMonthChanging
        {
            // DefaultValue("") marks an empty handler name as the default, so the designer does
            // not persist it. Every property below follows the same pattern and differs only in
            // its ID and its declared client argument types.
            get { return GetProperty(VisibleMonthChangingID); }
            set { SetProperty(VisibleMonthChangingID, value); }
        }

        /// <summary>
        /// Gets or sets the name of the client-side function that handles the <see cref="WebMonthCalendar.VisibleMonthChanged"/> event.
        /// </summary>
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebMonthCalendar", "eventArgs", "Infragistics.Web.UI.VisibleMonthChangedEventArgs" })]
        [SwitchToDesignView(true)]
        [LocalizedDescription("LD_CalendarClientEvents_VisibleMonthChanged")]
        [System.ComponentModel.NotifyParentProperty(true)]
        [System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.DefaultValue("")]
        public string VisibleMonthChanged
        {
            get { return GetProperty(VisibleMonthChangedID); }
            set { SetProperty(VisibleMonthChangedID, value); }
        }

        /// <summary>
        /// Gets or sets the name of the client-side function that handles the <see cref="WebMonthCalendar.SelectionChanging"/> event.
        /// </summary>
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebMonthCalendar", "eventArgs", "Infragistics.Web.UI.CalendarSelectionChangingEventArgs" })]
        [SwitchToDesignView(true)]
        [LocalizedDescription("LD_CalendarClientEvents_SelectionChanging")]
        [System.ComponentModel.NotifyParentProperty(true)]
        [System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.DefaultValue("")]
        public string SelectionChanging
        {
            get { return GetProperty(SelectionChangingID); }
            set { SetProperty(SelectionChangingID, value); }
        }

        /// <summary>
        /// Gets or sets the name of the client-side function that handles the <see cref="WebMonthCalendar.SelectionChanged"/> event.
        /// </summary>
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebMonthCalendar", "eventArgs", "Infragistics.Web.UI.CalendarSelectionChangedEventArgs" })]
        [SwitchToDesignView(true)]
        [LocalizedDescription("LD_CalendarClientEvents_SelectionChanged")]
        [System.ComponentModel.NotifyParentProperty(true)]
        [System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.DefaultValue("")]
        public string SelectionChanged
        {
            get { return GetProperty(SelectionChangedID); }
            set { SetProperty(SelectionChangedID, value); }
        }

        /// <summary>
        /// Gets or sets the name of the client-side function that handles the <see cref="WebMonthCalendar.RenderDay"/> event.
        /// </summary>
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebMonthCalendar", "eventArgs", "Infragistics.Web.UI.CalendarRenderDayEventArgs" })]
        [SwitchToDesignView(true)]
        [LocalizedDescription("LD_CalendarClientEvents_RenderDay")]
        [System.ComponentModel.NotifyParentProperty(true)]
        [System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.DefaultValue("")]
        public string RenderDay
        {
            get { return GetProperty(RenderDayID); }
            set { SetProperty(RenderDayID, value); }
        }

        /// <summary>
        /// Gets or sets the name of the client-side function that handles the <see cref="WebMonthCalendar.MouseDown"/> event.
        /// </summary>
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebMonthCalendar", "eventArgs", "Infragistics.Web.UI.CancelEventArgs" })]
        [SwitchToDesignView(true)]
        [LocalizedDescription("LD_CalendarClientEvents_MouseDown")]
        [System.ComponentModel.NotifyParentProperty(true)]
        [System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.DefaultValue("")]
        public string MouseDown
        {
            // MouseDown declares CancelEventArgs for the client handler, as KeyDown does.
            // MouseOver, MouseOut, Focus and Blur declare plain EventArgs instead.
            get { return GetProperty(MouseDownID); }
            set { SetProperty(MouseDownID, value); }
        }

        /// <summary>
        /// Gets or sets the name of the client-side function that handles the <see cref="WebMonthCalendar.MouseOver"/> event.
        /// </summary>
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebMonthCalendar", "eventArgs", "Infragistics.Web.UI.EventArgs" })]
        [SwitchToDesignView(true)]
        [LocalizedDescription("LD_CalendarClientEvents_MouseOver")]
        [System.ComponentModel.NotifyParentProperty(true)]
        [System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.DefaultValue("")]
        public string MouseOver
        {
            get { return GetProperty(MouseOverID); }
            set { SetProperty(MouseOverID, value); }
        }

        /// <summary>
        /// Gets or sets the name of the client-side function that handles the <see cref="WebMonthCalendar.MouseOut"/> event.
        /// </summary>
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebMonthCalendar", "eventArgs", "Infragistics.Web.UI.EventArgs" })]
        [SwitchToDesignView(true)]
        [LocalizedDescription("LD_CalendarClientEvents_MouseOut")]
        [System.ComponentModel.NotifyParentProperty(true)]
        [System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.DefaultValue("")]
        public string MouseOut
        {
            get { return GetProperty(MouseOutID); }
            set { SetProperty(MouseOutID, value); }
        }

        /// <summary>
        /// Gets or sets the name of the client-side function that handles the <see cref="WebMonthCalendar.KeyDown"/> event.
        /// </summary>
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebMonthCalendar", "eventArgs", "Infragistics.Web.UI.CancelEventArgs" })]
        [SwitchToDesignView(true)]
        [LocalizedDescription("LD_CalendarClientEvents_KeyDown")]
        [System.ComponentModel.NotifyParentProperty(true)]
        [System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.DefaultValue("")]
        public string KeyDown
        {
            get { return GetProperty(KeyDownID); }
            set { SetProperty(KeyDownID, value); }
        }

        /// <summary>
        /// Gets or sets the name of the client-side function that handles the <see cref="WebMonthCalendar.Focus"/> event.
        /// </summary>
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebMonthCalendar", "eventArgs", "Infragistics.Web.UI.EventArgs" })]
        [SwitchToDesignView(true)]
        [LocalizedDescription("LD_CalendarClientEvents_Focus")]
        [System.ComponentModel.NotifyParentProperty(true)]
        [System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.DefaultValue("")]
        public string Focus
        {
            get { return GetProperty(FocusID); }
            set { SetProperty(FocusID, value); }
        }

        /// <summary>
        /// Gets or sets the name of the client-side function that handles the <see cref="WebMonthCalendar.Blur"/> event.
        /// </summary>
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebMonthCalendar", "eventArgs", "Infragistics.Web.UI.EventArgs" })]
        [SwitchToDesignView(true)]
        [LocalizedDescription("LD_CalendarClientEvents_Blur")]
        [System.ComponentModel.NotifyParentProperty(true)]
        [System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.DefaultValue("")]
        public string Blur
        {
            get { return GetProperty(BlurID); }
            set { SetProperty(BlurID, value); }
        }

        /// <summary>
        /// Gets or sets the name of the client-side function that handles the <see cref="WebMonthCalendar.ListOpening"/> event.
        /// </summary>
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebMonthCalendar", "eventArgs", "Infragistics.Web.UI.CalendarListOpeningEventArgs" })]
        [SwitchToDesignView(true)]
        [LocalizedDescription("LD_CalendarClientEvents_ListOpening")]
        [System.ComponentModel.NotifyParentProperty(true)]
        [System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.DefaultValue("")]
        public string ListOpening
        {
            get { return GetProperty(ListOpeningID); }
            set { SetProperty(ListOpeningID, value); }
        }       
        
        /// <summary>
        /// Gets or sets the name of the client-side function that handles the <see cref="WebMonthCalendar.ListOpened"/> event.
        /// </summary>
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebMonthCalendar", "eventArgs", "Infragistics.Web.UI.CalendarListOpenedEventArgs" })]
        [SwitchToDesignView(true)]
        [LocalizedDescription("LD_CalendarClientEvents_ListOpened")]
        [System.ComponentModel.NotifyParentProperty(true)]
        [System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.DefaultValue("")]
        public string ListOpened
        {
            get { return GetProperty(ListOpenedID); }
            set { SetProperty(ListOpenedID, value); }
        }
        
        /// <summary>
        /// Gets or sets the name of the client-side function that handles the <see cref="WebMonthCalendar.ListClosing"/> event.
        /// </summary>
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebMonthCalendar", "eventArgs", "Infragistics.Web.UI.CalendarListCloseEventArgs" })]
        [SwitchToDesignView(true)]
        [LocalizedDescription("LD_CalendarClientEvents_ListClosing")]
        [System.ComponentModel.NotifyParentProperty(true)]
        [System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.DefaultValue("")]
        public string ListClosing
        {
            // ListClosing and ListClosed share one arguments type, CalendarListCloseEventArgs,
            // unlike the opening pair, which declares a separate type for each event.
            get { return GetProperty(ListClosingID); }
            set { SetProperty(ListClosingID, value); }
        }    
        
        /// <summary>
        /// Gets or sets the name of the client-side function that handles the <see cref="WebMonthCalendar.ListClosed"/> event.
        /// </summary>
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebMonthCalendar", "eventArgs", "Infragistics.Web.UI.CalendarListCloseEventArgs" })]
        [SwitchToDesignView(true)]
        [LocalizedDescription("LD_CalendarClientEvents_ListClosed")]
        [System.ComponentModel.NotifyParentProperty(true)]
        [System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.DefaultValue("")]
        public string ListClosed
        {
            get { return GetProperty(ListClosedID); }
            set { SetProperty(ListClosedID, value); }
        }      

      /// <summary>
        /// Gets or sets the name of the client-side function that handles the <see cref="WebMonthCalendar.ListAnimationStopped"/> event.
        /// </summary>
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebMonthCalendar", "eventArgs", "Infragistics.Web.UI.CalendarListAnimationStoppedEventArgs" })]
        [SwitchToDesignView(true)]
        [LocalizedDescription("LD_CalendarClientEvents_ListAnimationStopped")]
        [System.ComponentModel.NotifyParentProperty(true)]
        [System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.DefaultValue("")]
        public string ListAnimationStopped
        {
            get { return GetProperty(ListAnimationStoppedID); }
            // This is the last ID, 18. A new event added after it must continue from 19 and keep
            // the name array and NumberOfPropertiesLocal in step.
            set { SetProperty(ListAnimationStoppedID, value); }
        }      

        /// <summary>
        /// This method is called to determine whether the clientevent should initiate an AutoPostBack
        /// </summary>
        /// <param name="indexOfClientEventName">The 0-based index of the name of the client event.</param>
        /// <returns>true if the client event should initiate an AutoPostBack.</returns>
        protected override AutoPostBackFlag PostBackAction(int indexOfClientEventName)
        {
            // The index is compared directly against the ID constants, so it uses the same
            // numbering with the base offset included. Here SelectionChanged is 6 and
            // VisibleMonthChanged is 4, not their array positions 3 and 1.
            if (indexOfClientEventName == SelectionChangedID)
            {
                // The cast relies on the owner being a WebMonthCalendar, and the constructor only
                // accepts a WebMonthCalendar as its owner. The answer comes from the owner's
                // AutoPostBackFlags, so it can differ per control instance.
                return ((WebMonthCalendar)Owner).AutoPostBackFlags.SelectionChanged;
            }
            else if (indexOfClientEventName == VisibleMonthChangedID)
            {
                return ((WebMonthCalendar)Owner).AutoPostBackFlags.VisibleMonthChanged;
            }
            // Every other event gets Off from this override, whatever the owner's settings are.
            // That covers the -ing events, RenderDay, the mouse, key, focus and blur events, and
            // all the list events.
            return AutoPostBackFlag.Off;
        }
    }
}
