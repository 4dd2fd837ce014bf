using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Web.UI;
using Infragistics.Web.UI.Framework;
namespace Infragistics.Web.UI.GridControls
{
	/// <summary>
	/// Holds a single int in property slot 0. Slot 0 is the only slot, matching PropCount of 1.
	/// </summary>
	internal class BehaviorCount : ObjectBase
	{
		public BehaviorCount(int count)
		{
			this.Count = count;
		}

		public int Count
		{
			get
			{
				// Reads slot 0, the one slot PropCount allows.
				return this.GetValue<int>(0, 0);
			}
			set
			{
				this.SetValue(0, value);
			}
		}

		/// <summary>
		/// Must stay one more than the highest slot index used by the properties above. Count uses
		/// only slot 0, so this is 1.
		/// </summary>
		protected override int PropCount
		{
			get { return 1; }
		}
	}

    /// <summary>
    /// Class for managing client side events for the WebDataGrid control.
    /// </summary>
    public class GridClientEvents : ClientEventsBase
    {
        #region Member Variables

        /// <summary>
        /// Local ids start at 3, which leaves 0 to 2 below them. This matches the "+ 3" in
        /// NumberOfProperties. The ids run without gaps from 3 to 19 and follow the order of
        /// _namesLocal.
        /// </summary>
        private const int KeyDownID = 3;
        private const int KeyPressID = 4;
        private const int KeyUpID = 5;
        private const int MouseOverID = 6;
        private const int MouseOutID = 7;
        private const int MouseMoveID = 8;
        private const int MouseDownID = 9;
        private const int MouseUpID = 10;
        private const int ClickID = 11;
		private const int ContextMenuID = 12;
		private const int DoubleClickID = 13;
		private const int DataBindingID = 14;
		private const int DataBoundID = 15;
        private const int HeaderCheckBoxClickingID = 16;
        private const int HeaderCheckBoxClickedID = 17;
        private const int RowRenderingID = 18;
        private const int RowRenderedID = 19;

		/// <summary>
		/// Must equal both the length of _namesLocal and the number of id constants above. Both are
		/// 17 (ids 3 to 19).
		/// </summary>
		private const int NumberOfPropertiesLocal = 17;
		/// <summary>
		/// 17 + 3 = 20, so ids 0 to 19 are taken by this class. Any further event id has to start
		/// at 20 to avoid sharing a slot with one declared here.
		/// </summary>
		protected const int NumberOfProperties = NumberOfPropertiesLocal + 3;

		/// <summary>
		/// Shared by every instance. Entry i names the event whose id is i + 3. For example,
		/// "Click" sits at index 8 and ClickID is 11, and "RowRendered" at index 16 is id 19.
		/// Reordering or inserting entries without renumbering the constants pairs names with the
		/// wrong ids.
		/// </summary>
		private static string[] _namesLocal = new string[] {
			"KeyDown",
			"KeyPress",
			"KeyUp",
			"MouseOver",
			"MouseOut",
			"MouseMove",
			"MouseDown",
			"MouseUp",
			"Click",
			"ContextMenu",
			"DoubleClick",
			"DataBinding",
			"DataBound",
			"HeaderCheckBoxClicking", // 16
			"HeaderCheckBoxClicked", // 17
            "RowRendering",
            "RowRendered"
		};

        #endregion // Member Variables

        #region Constructor

		/// <exclude />
        protected internal GridClientEvents(WebDataGrid owner, bool trackViewState)
            : base(owner, trackViewState)
        {
            // Adds the 17 local names after the base constructor has run. Their order must keep
            // matching the id constants.
            this.AddNames(_namesLocal);
        }

        #endregion // Constructor

        #region Public Properties

        /// <summary>
        /// Sets or gets the name of the client function that handles the <see cref="GridClientEvents.KeyDown"/> client event.
        /// </summary>
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [TypeConverter(typeof(StringConverter))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.BrowserEventArgs")]
        [LocalizedDescription("LD_CV_GridEventsKeyDown")]
        [DefaultValue("")]
        [SwitchToDesignView(true)]
        public string KeyDown
        {
            // Each event property stores the handler name under its own id. The id, not the order
            // of declaration, decides the slot and the event name it pairs with.
            get { return this.GetProperty(KeyDownID); }
            set { this.SetProperty(KeyDownID, value); }
        }

        /// <summary>
        /// Sets or gets the name of the client function that handles the <see cref="GridClientEvents.KeyPress"/> client event.
        /// </summary>
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [TypeConverter(typeof(StringConverter))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.BrowserEventArgs")]
        [LocalizedDescription("LD_CV_GridEventsKeyPress")]
        [DefaultValue("")]
        [SwitchToDesignView(true)]
        public string KeyPress
        {
            get { return this.GetProperty(KeyPressID); }
            set { this.SetProperty(KeyPressID, value); }
        }

        /// <summary>
        /// Sets or gets the name of the client function that handles the <see cref="GridClientEvents.KeyUp"/> client event.
        /// </summary>
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [TypeConverter(typeof(StringConverter))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.BrowserEventArgs")]
        [LocalizedDescription("LD_CV_GridEventsKeyUp")]
        [DefaultValue("")]
        [SwitchToDesignView(true)]
        public string KeyUp
        {
            get { return this.GetProperty(KeyUpID); }
            set { this.SetProperty(KeyUpID, value); }
        }

        /// <summary>
        /// Sets or gets the name of the client function that handles the <see cref="GridClientEvents.MouseOver"/> client event.
        /// </summary>
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [TypeConverter(typeof(StringConverter))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.ItemEventArgs")]
        [LocalizedDescription("LD_CV_GridEventsMouseOver")]
        [DefaultValue("")]
        [SwitchToDesignView(true)]
        public string MouseOver
        {
            // From here through DoubleClick the client handler receives ItemEventArgs rather than
            // the BrowserEventArgs of the key events.
            get { return this.GetProperty(MouseOverID); }
            set { this.SetProperty(MouseOverID, value); }
        }

        /// <summary>
        /// Sets or gets the name of the client function that handles the <see cref="GridClientEvents.MouseOut"/> client event.
        /// </summary>
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [TypeConverter(typeof(StringConverter))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.ItemEventArgs")]
        [LocalizedDescription("LD_CV_GridEventsMouseOut")]
        [DefaultValue("")]
        [SwitchToDesignView(true)]
        public string MouseOut
        {
            get { return this.GetProperty(MouseOutID); }
            set { this.SetProperty(MouseOutID, value); }
        }

        /// <summary>
        /// Sets or gets the name of the client function that handles the <see cref="GridClientEvents.MouseMove"/> client event.
        /// </summary>
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [TypeConverter(typeof(StringConverter))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.ItemEventArgs")]
        [LocalizedDescription("LD_CV_GridEventsMouseMove")]
        [DefaultValue("")]
        [SwitchToDesignView(true)]
        public string MouseMove
        {
            get { return this.GetProperty(MouseMoveID); }
            set { this.SetProperty(MouseMoveID, value); }
        }

        /// <summary>
        /// Sets or gets the name of the client function that handles the <see cref="GridClientEvents.MouseDown"/> client event.
        /// </summary>
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [TypeConverter(typeof(StringConverter))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.ItemEventArgs")]
        [LocalizedDescription("LD_CV_GridEventsMouseDown")]
        [DefaultValue("")]
        [SwitchToDesignView(true)]
        public string MouseDown
        {
            get { return this.GetProperty(MouseDownID); }
            set { this.SetProperty(MouseDownID, value); }
        }

        /// <summary>
        /// Sets or gets the name of the client function that handles the <see cref="GridClientEvents.MouseUp"/> client event.
        /// </summary>
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [TypeConverter(typeof(StringConverter))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.ItemEventArgs")]
        [LocalizedDescription("LD_CV_GridEventsMouseUp")]
        [DefaultValue("")]
        [SwitchToDesignView(true)]
        public string MouseUp
        {
            get { return this.GetProperty(MouseUpID); }
            set { this.SetProperty(MouseUpID, value); }
        }

        /// <summary>
        /// Sets or gets the name of the client function that handles the <see cref="GridClientEvents.ContextMenu"/> client event.
        /// </summary>
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [TypeConverter(typeof(StringConverter))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.ItemEventArgs")]
        [LocalizedDescription("LD_CV_GridEventsContextMenu")]
        [DefaultValue("")]
        [SwitchToDesignView(true)]
        public string ContextMenu
        {
            get { return this.GetProperty(ContextMenuID); }
            set { this.SetProperty(ContextMenuID, value); }
        }

        /// <summary>
        /// Sets or gets the name of the client function that handles the <see cref="GridClientEvents.Click"/> client event.
        /// </summary>
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [TypeConverter(typeof(StringConverter))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.ItemEventArgs")]
        [LocalizedDescription("LD_CV_GridEventsClick")]
        [DefaultValue("")]
        [SwitchToDesignView(true)]
        public string Click
        {
            // Declared after ContextMenu, yet ClickID (11) comes before ContextMenuID (12). Only
            // the id decides the slot and the name.
            get { return this.GetProperty(ClickID); }
            set { this.SetProperty(ClickID, value); }
        }

        /// <summary>
        /// Sets or gets the name of the client function that handles the <see cref="GridClientEvents.DoubleClick"/> client event.
        /// </summary>
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [TypeConverter(typeof(StringConverter))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.ItemEventArgs")]
		[LocalizedDescription("LD_CV_GridEventsDoubleClick")]
		[DefaultValue("")]
        [SwitchToDesignView(true)]
        public string DoubleClick
        {
  			get { return this.GetProperty(DoubleClickID); }
			set { this.SetProperty(DoubleClickID, value); }
		}

		/// <summary>
		/// Sets or gets the name of the client function that handles the <see cref="GridClientEvents.DataBinding"/> client event.
		/// </summary>
        [NotifyParentProperty(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[TypeConverter(typeof(StringConverter))]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.CancelEventArgs")]
		[LocalizedDescription("LD_CV_GridEventsDataBinding")]
		[DefaultValue("")]
        [SwitchToDesignView(true)]
        public string DataBinding
        {
			// The client handler receives CancelEventArgs here.
			get { return this.GetProperty(DataBindingID); }
			set { this.SetProperty(DataBindingID, value); }
		}

		/// <summary>
		/// Sets or gets the name of the client function that handles the <see cref="GridClientEvents.DataBound"/> client event.
		/// </summary>
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[TypeConverter(typeof(StringConverter))]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid")]
		[LocalizedDescription("LD_CV_GridEventsDataBound")]
		[DefaultValue("")]
        [SwitchToDesignView(true)]
        public string DataBound
        {
			// The declared handler signature has only a sender, with no eventArgs.
			get { return this.GetProperty(DataBoundID); }
			set { this.SetProperty(DataBoundID, value); }
		}

        /// <summary>
        /// Sets or gets the name of the client function that handles the <see cref="GridClientEvents.HeaderCheckBoxClicking"/> client event.
        /// </summary>
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [TypeConverter(typeof(StringConverter))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.CancelHeaderCheckBoxEventArgs")]
        [LocalizedDescription("LD_CV_GridEventsHeaderCheckBoxClicking")]
        [DefaultValue("")]
        [SwitchToDesignView(true)]
        public string HeaderCheckBoxClicking
        {
            // This id has no case in PostBackAction, so the base rule decides its postback
            // behaviour. Only HeaderCheckBoxClicked gets a grid-specific rule.
            get { return this.GetProperty(HeaderCheckBoxClickingID); }
            set { this.SetProperty(HeaderCheckBoxClickingID, value); }
        }

        /// <summary>
        /// Sets or gets the name of the client function that handles the <see cref="GridClientEvents.HeaderCheckBoxClicked"/> client event.
        /// </summary>
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [TypeConverter(typeof(StringConverter))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.HeaderCheckBoxEventArgs")]
        [LocalizedDescription("LD_CV_GridEventsHeaderCheckBoxClicked")]
        [DefaultValue("")]
        [SwitchToDesignView(true)]
        public string HeaderCheckBoxClicked
        {
            get { return this.GetProperty(HeaderCheckBoxClickedID); }
            set { this.SetProperty(HeaderCheckBoxClickedID, value); }
        }

        /// <summary>
        /// Sets or gets the name of the client function that handles the <see cref="GridClientEvents.RowRendering"/> client event.
        /// </summary>
		[NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [TypeConverter(typeof(StringConverter))]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.RowRenderingEventArgs")]
        [LocalizedDescription("LD_CV_GridEventsRowRendering")]
        [DefaultValue("")]
        [SwitchToDesignView(true)]
        public string RowRendering
        {
			get { return this.GetProperty(RowRenderingID); }
			set { this.SetProperty(RowRenderingID, value); }
        }

        /// <summary>
        /// Sets or gets the name of the client function that handles the <see cref="GridClientEvents.RowRendered"/> client event.
        /// </summary>
		[NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [TypeConverter(typeof(StringConverter))]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.RowRenderedEventArgs")]
        [LocalizedDescription("LD_CV_GridEventsRowRendered")]
        [DefaultValue("")]
        [SwitchToDesignView(true)]
        public string RowRendered
        {
			get { return this.GetProperty(RowRenderedID); }
			set { this.SetProperty(RowRenderedID, value); }
        }
        #endregion // Public Properties

        #region Base Class Overrides

        #region PostBackAction
        /// <summary>
        /// Returns the AutopostBackFlag enum indicating if the client event should call the server
        /// </summary>
        /// <param name="indexOfClientEventName">The numeric index of the client event to check.</param>
        /// <returns>The <see cref="AutoPostBackFlag"/> enumeration.</returns>
        protected override AutoPostBackFlag PostBackAction(int indexOfClientEventName)
        {
            // Only two ids are decided here: KeyDown and HeaderCheckBoxClicked. Every other id,
            // HeaderCheckBoxClicking included, falls through to the base implementation.
            switch (indexOfClientEventName)
            {
                case GridClientEvents.KeyDownID:
                    // we don't want to wait for other methods to modify this - simply turn off the postback
                    // for this event
                    return AutoPostBackFlag.Off;
                // The result depends on both the grid's HeaderCheckBoxChecked flag and EnableAjax.
                // The three outcomes are Off, On (full postback) and Async.
                case HeaderCheckBoxClickedID:

                    // Relies on Owner being the WebDataGrid passed to the constructor, whose
                    // parameter only accepts that type.
                    WebDataGrid grid = (WebDataGrid)Owner;
                    // With the flag off, the answer is Off whatever EnableAjax says. The flag is
                    // checked before the Ajax setting.
                    if (!grid.AutoPostBackFlags.HeaderCheckBoxChecked)
                        return AutoPostBackFlag.Off;
                    // When the grid is not async enabled, turn autopostback on.
                    else if (!grid.EnableAjax)
                        return AutoPostBackFlag.On;
                    
                    // Reached only when HeaderCheckBoxChecked is set and EnableAjax is true.
                    return AutoPostBackFlag.Async;

                default:
                    // Any id without a case above, including ids from the base range below 3,
                    // takes the base decision.
                    return base.PostBackAction(indexOfClientEventName);
            }
        }
        #endregion PostBackAction

        #endregion // Base Class Overrides
    }
}
