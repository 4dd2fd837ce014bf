namespace Infragistics.Web.UI.LayoutControls {
    /// <summary>
    /// Represents a collection of properties that are available for client-side scripting.
    /// </summary>
    public class SplitterClientEvents : Infragistics.Web.UI.Framework.ClientEventsBase {
        /// <summary>
        /// Each ID is its name's position in _namesLocal plus 3, so SplitterBarMouseDown is 3 and
        /// Loaded is 16. The values start at 3 because NumberOfProperties is 17 and 17 - 14 = 3.
        /// Adding an event means adding a name to _namesLocal at the matching position and raising
        /// both counts.
        /// </summary>
        private const int SplitterBarMouseDownID = 3;
        private const int SplitterBarMouseUpID = 4;
        private const int SplitterBarMouseOverID = 5;
        private const int SplitterBarMouseOutID = 6;
        private const int SplitterBarMovingID = 7;
        private const int SplitterBarPositionChangingID = 8;
        private const int SplitterBarPositionChangedID = 9;
        private const int CollapseButtonMouseOverID = 10;
        private const int CollapseButtonMouseOutID = 11;
        private const int CollapsingID = 12;
        private const int CollapsedID = 13;
        private const int ExpandingID = 14;
        private const int ExpandedID = 15;
        private const int LoadedID = 16;
        /// <summary>
        /// Must equal the length of _namesLocal and the number of IDs from 3 to 16. Adding it to
        /// the 3 slots below the first ID gives the 17 in NumberOfProperties.
        /// </summary>
        private const int NumberOfPropertiesLocal = 14; // <summary>
		// Gets the total number of events represented by the SplitterClientEvents collection.
		// </summary>
        protected const int NumberOfProperties = 17;
        /// <summary>
        /// Filled on first read of AutoPostBackFlags and then reused for the life of this
        /// collection.
        /// </summary>
        private SplitterAutoPostBackFlags _autoPostBack;

        /// <summary>
        /// The order is significant: the name at index i belongs to the ID 3 + i. Reordering,
        /// inserting or removing a name without changing the constants would attach a handler name
        /// to the wrong event.
        /// </summary>
        private static string[] _namesLocal = new string[] { "SplitterBarMouseDown", "SplitterBarMouseUp", "SplitterBarMouseOver", "SplitterBarMouseOut", "SplitterBarMoving", "SplitterBarPositionChanging", "SplitterBarPositionChanged", "CollapseButtonMouseOver", "CollapseButtonMouseOut", "Collapsing", "Collapsed", "Expanding", "Expanded", "Loaded" };

        /// <summary>
        /// The only constructor takes a WebSplitter owner. The cast in AutoPostBackFlags relies on
        /// that.
        /// </summary>
        protected internal SplitterClientEvents(WebSplitter owner, bool trackViewState) : 
                base(owner, trackViewState) {
            // The local names are registered during construction, so the getters and setters below
            // are never used before their names exist.
            this.AddNames(_namesLocal);
        }
        /// <summary>
		/// Gets or sets the name of the client-side event handler 
		/// to be raised when the mouse button is pressed down over 
		/// the SplitterBar. 
		/// <para>
		/// The function should have the following signature: 
		/// function <i>functionName</i>( <i>sender</i>, <i>eventArgs</i> ) 
		/// where <i>sender</i> is the WebSplitter object, and 
		/// <i>eventArgs</i> is an empty EventArgs object.
		/// </para>
		/// </summary>
        [LocalizedDescription("LD_SplitterClientEvents_P_SplitterBarMouseDown")]
        [System.ComponentModel.DefaultValue("")]
        [System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.NotifyParentProperty(true)]
        [Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
        [Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSplitter", "eventArgs", "Infragistics.Web.UI.EventArgs")]
        public string SplitterBarMouseDown {
            get {
                // Reads the stored handler name by ID. The ID links this property to its entry in
                // _namesLocal.
                return this.GetProperty(SplitterBarMouseDownID);
            }
            set {
                this.SetProperty(SplitterBarMouseDownID, value);
            }
        }
        /// <summary>
		/// Gets or sets the name of the client-side event handler 
		/// to be raised when the mouse button is released up over 
		/// the SplitterBar. 
		/// <para>
		/// The function should have the following signature: 
		/// function <i>functionName</i>( <i>sender</i>, <i>eventArgs</i> ) 
		/// where <i>sender</i> is the WebSplitter object, and 
		/// <i>eventArgs</i> is an empty EventArgs object.
		/// </para>
		/// </summary>
        [LocalizedDescription("LD_SplitterClientEvents_P_SplitterBarMouseUp")]
        [System.ComponentModel.DefaultValue("")]
        [System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.NotifyParentProperty(true)]
        [Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
        [Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSplitter", "eventArgs", "Infragistics.Web.UI.EventArgs")]
        public string SplitterBarMouseUp {
            get {
                return this.GetProperty(SplitterBarMouseUpID);
            }
            set {
                this.SetProperty(SplitterBarMouseUpID, value);
            }
        }
        /// <summary>
		/// Gets or sets the name of the client-side event handler 
		/// to be raised when the mouse is over 
		/// the SplitterBar. 
		/// <para>
		/// The function should have the following signature: 
		/// function <i>functionName</i>( <i>sender</i>, <i>eventArgs</i> ) 
		/// where <i>sender</i> is the WebSplitter object, and 
		/// <i>eventArgs</i> is an empty EventArgs object.
		/// </para>
		/// </summary>
        [LocalizedDescription("LD_SplitterClientEvents_P_SplitterBarMouseOver")]
        [System.ComponentModel.DefaultValue("")]
        [System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.NotifyParentProperty(true)]
        [Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
        [Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSplitter", "eventArgs", "Infragistics.Web.UI.EventArgs")]
        public string SplitterBarMouseOver {
            get {
                return this.GetProperty(SplitterBarMouseOverID);
            }
            set {
                this.SetProperty(SplitterBarMouseOverID, value);
            }
        }
        /// <summary>
		/// Gets or sets the name of the client-side event handler 
		/// to be raised when the mouse moves away from above of 
		/// the SplitterBar. 
		/// <para>
		/// The function should have the following signature: 
		/// function <i>functionName</i>( <i>sender</i>, <i>eventArgs</i> ) 
		/// where <i>sender</i> is the WebSplitter object, and 
		/// <i>eventArgs</i> is an empty EventArgs object.
		/// </para>
		/// </summary>
        [LocalizedDescription("LD_SplitterClientEvents_P_SplitterBarMouseOut")]
        [System.ComponentModel.DefaultValue("")]
        [System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.NotifyParentProperty(true)]
        [Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
        [Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSplitter", "eventArgs", "Infragistics.Web.UI.EventArgs")]
        public string SplitterBarMouseOut {
            get {
                return this.GetProperty(SplitterBarMouseOutID);
            }
            set {
                this.SetProperty(SplitterBarMouseOutID, value);
            }
        }
        /// <summary>
		/// Gets or sets the name of the client-side event handler 
		/// to be raised when the SplitterBar is being dragged. 
		/// <para>
		/// The function should have the following signature: 
		/// function <i>functionName</i>( <i>sender</i>, <i>eventArgs</i> ) 
		/// where <i>sender</i> is the WebSplitter object, and 
		/// <i>eventArgs</i> is an SplitterBarPositionCancelEventArgs object.
		/// </para>
		/// </summary>
        [LocalizedDescription("LD_SplitterClientEvents_P_SplitterBarMoving")]
        [System.ComponentModel.DefaultValue("")]
        [System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.NotifyParentProperty(true)]
        [Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
        [Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSplitter", "eventArgs", "Infragistics.Web.UI.SplitterBarPositionCancelEventArgs")]
        public string SplitterBarMoving {
            // SplitterBarMoving and SplitterBarPositionChanging are declared with cancel event
            // args. Because of this, PostBackAction never maps them to a postback; only the
            // matching "-ed" events are mapped.
            get {
                return this.GetProperty(SplitterBarMovingID);
            }
            set {
                this.SetProperty(SplitterBarMovingID, value);
            }
        }
        /// <summary>
		/// Gets or sets the name of the client-side event handler 
		/// to be raised when the position of the SplitterBar is changing 
		/// after the mouse has been released. 
		/// <para>
		/// The function should have the following signature: 
		/// function <i>functionName</i>( <i>sender</i>, <i>eventArgs</i> ) 
		/// where <i>sender</i> is the WebSplitter object, and 
		/// <i>eventArgs</i> is an SplitterBarPositionCancelEventArgs object.
		/// </para>
		/// </summary>
        [LocalizedDescription("LD_SplitterClientEvents_P_SplitterBarPositionChanging")]
        [System.ComponentModel.DefaultValue("")]
        [System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.NotifyParentProperty(true)]
        [Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
        [Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSplitter", "eventArgs", "Infragistics.Web.UI.SplitterBarPositionCancelEventArgs")]
        public string SplitterBarPositionChanging {
            get {
                return this.GetProperty(SplitterBarPositionChangingID);
            }
            set {
                this.SetProperty(SplitterBarPositionChangingID, value);
            }
        }
        /// <summary>
		/// Gets or sets the name of the client-side event handler 
		/// to be raised when the position of the SplitterBar 
		/// has changed after the mouse was released. 
		/// <para>
		/// The function should have the following signature: 
		/// function <i>functionName</i>( <i>sender</i>, <i>eventArgs</i> ) 
		/// where <i>sender</i> is the WebSplitter object, and 
		/// <i>eventArgs</i> is an SplitterBarPositionEventArgs object.
		/// </para>
		/// </summary>
        [LocalizedDescription("LD_SplitterClientEvents_P_SplitterBarPositionChanged")]
        [System.ComponentModel.DefaultValue("")]
        [System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.NotifyParentProperty(true)]
        [Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
        [Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSplitter", "eventArgs", "Infragistics.Web.UI.SplitterBarPositionEventArgs")]
        public string SplitterBarPositionChanged {
            get {
                return this.GetProperty(SplitterBarPositionChangedID);
            }
            set {
                this.SetProperty(SplitterBarPositionChangedID, value);
            }
        }
        /// <summary>
		/// Gets or sets the name of the client-side event handler 
		/// to be raised when the mouse is over the collapse buttons 
		/// of a pane. 
		/// <para>
		/// The function should have the following signature: 
		/// function <i>functionName</i>( <i>sender</i>, <i>eventArgs</i> ) 
		/// where <i>sender</i> is the WebSplitter object, and 
		/// <i>eventArgs</i> is an empty EventArgs object.
		/// </para>
		/// </summary>
        [LocalizedDescription("LD_SplitterClientEvents_P_CollapseButtonMouseOver")]
        [System.ComponentModel.DefaultValue("")]
        [System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.NotifyParentProperty(true)]
        [Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
        [Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSplitter", "eventArgs", "Infragistics.Web.UI.EventArgs")]
        public string CollapseButtonMouseOver {
            get {
                return this.GetProperty(CollapseButtonMouseOverID);
            }
            set {
                this.SetProperty(CollapseButtonMouseOverID, value);
            }
        }
        /// <summary>
		/// Gets or sets the name of the client-side event handler 
		/// to be raised when the mouse moves away from the collapse buttons 
		/// of a pane. 
		/// <para>
		/// The function should have the following signature: 
		/// function <i>functionName</i>( <i>sender</i>, <i>eventArgs</i> ) 
		/// where <i>sender</i> is the WebSplitter object, and 
		/// <i>eventArgs</i> is an empty EventArgs object.
		/// </para>
		/// </summary>
        [LocalizedDescription("LD_SplitterClientEvents_P_CollapseButtonMouseOut")]
        [System.ComponentModel.DefaultValue("")]
        [System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.NotifyParentProperty(true)]
        [Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
        [Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSplitter", "eventArgs", "Infragistics.Web.UI.EventArgs")]
        public string CollapseButtonMouseOut {
            get {
                return this.GetProperty(CollapseButtonMouseOutID);
            }
            set {
                this.SetProperty(CollapseButtonMouseOutID, value);
            }
        }
        /// <summary>
		/// Gets or sets the name of the client-side event handler 
		/// to be raised when the mouse is clicked over a collapse button, 
		/// but before the pane is collapsed as a result of the click. 
		/// <para>
		/// The function should have the following signature: 
		/// function <i>functionName</i>( <i>sender</i>, <i>eventArgs</i> ) 
		/// where <i>sender</i> is the WebSplitter object, and 
		/// <i>eventArgs</i> is an SplitterCollapsedStateCancelEventArgs object.
		/// </para>
		/// </summary>
        [LocalizedDescription("LD_SplitterClientEvents_P_Collapsing")]
        [System.ComponentModel.DefaultValue("")]
        [System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.NotifyParentProperty(true)]
        [Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
        [Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSplitter", "eventArgs", "Infragistics.Web.UI.SplitterCollapsedStateCancelEventArgs")]
        public string Collapsing {
            get {
                return this.GetProperty(CollapsingID);
            }
            set {
                this.SetProperty(CollapsingID, value);
            }
        }
        /// <summary>
		/// Gets or sets the name of the client-side event handler 
		/// to be raised when a pane has been collapsed as a result 
		/// of clicking on the collapse button. 
		/// <para>
		/// The function should have the following signature: 
		/// function <i>functionName</i>( <i>sender</i>, <i>eventArgs</i> ) 
		/// where <i>sender</i> is the WebSplitter object, and 
		/// <i>eventArgs</i> is an SplitterCollapsedStateEventArgs object.
		/// </para>
		/// </summary>
        [LocalizedDescription("LD_SplitterClientEvents_P_Collapsed")]
        [System.ComponentModel.DefaultValue("")]
        [System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.NotifyParentProperty(true)]
        [Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
        [Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSplitter", "eventArgs", "Infragistics.Web.UI.SplitterCollapsedStateEventArgs")]
        public string Collapsed {
            get {
                return this.GetProperty(CollapsedID);
            }
            set {
                this.SetProperty(CollapsedID, value);
            }
        }
        /// <summary>
		/// Gets or sets the name of the client-side event handler 
		/// to be raised when a pane is collapsed and 
		/// the mouse is clicked over another pane to start expanding just that pane, 
		/// but before in fact it is expanded as a result of the click. 
		/// <para>
		/// The function should have the following signature: 
		/// function <i>functionName</i>( <i>sender</i>, <i>eventArgs</i> ) 
		/// where <i>sender</i> is the WebSplitter object, and 
		/// <i>eventArgs</i> is an SplitterCollapsedStateCancelEventArgs object.
		/// </para>
		/// </summary>
        [LocalizedDescription("LD_SplitterClientEvents_P_Expanding")]
        [System.ComponentModel.DefaultValue("")]
        [System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.NotifyParentProperty(true)]
        [Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
        [Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSplitter", "eventArgs", "Infragistics.Web.UI.SplitterCollapsedStateCancelEventArgs")]
        public string Expanding {
            get {
                return this.GetProperty(ExpandingID);
            }
            set {
                this.SetProperty(ExpandingID, value);
            }
        }
        /// <summary>
		/// Gets or sets the name of the client-side event handler 
		/// to be raised when the a pane has been expanded as a result 
		/// of clicking on another pane. 
		/// <para>
		/// The function should have the following signature: 
		/// function <i>functionName</i>( <i>sender</i>, <i>eventArgs</i> ) 
		/// where <i>sender</i> is the WebSplitter object, and 
		/// <i>eventArgs</i> is an SplitterCollapsedStateEventArgs object.
		/// </para>
		/// </summary>
        [LocalizedDescription("LD_SplitterClientEvents_P_Expanded")]
        [System.ComponentModel.DefaultValue("")]
        [System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.NotifyParentProperty(true)]
        [Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
        [Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSplitter", "eventArgs", "Infragistics.Web.UI.SplitterCollapsedStateEventArgs")]
        public string Expanded {
            get {
                return this.GetProperty(ExpandedID);
            }
            set {
                this.SetProperty(ExpandedID, value);
            }
        }
        /// <summary>
		/// Gets or sets the name of the client-side event handler 
		/// to be raised right after the WebSplitter control is fully loaded on the client-side 
		/// and its starting state is established . 
		/// <para>
		/// The function should have the following signature: 
		/// function <i>functionName</i>( <i>sender</i>, <i>eventArgs</i> ) 
		/// where <i>sender</i> is the WebSplitter object, and 
		/// <i>eventArgs</i> is an empty EventArgs object.
		/// </para>
		/// </summary>
        [LocalizedDescription("LD_SplitterClientEvents_P_Loaded")]
        [System.ComponentModel.DefaultValue("")]
        [System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.NotifyParentProperty(true)]
        [Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
        [Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSplitter", "eventArgs", "Infragistics.Web.UI.EventArgs")]
        public string Loaded {
            get {
                return this.GetProperty(LoadedID);
            }
            set {
                this.SetProperty(LoadedID, value);
            }
        }
        #region Private Properties
        /// <summary>
        /// Exposes the owner's postback settings to PostBackAction.
        /// </summary>
        private SplitterAutoPostBackFlags AutoPostBackFlags {
            get {
                // The owner's flags are read only once. If the owner later replaces its
                // AutoPostBackFlags object, this collection keeps the first one it saw.
                if (this._autoPostBack == null) {
                    // The cast holds only while the owner is a WebSplitter, which the constructor
                    // enforces.
                    this._autoPostBack = ((WebSplitter)base.Owner).AutoPostBackFlags;
                }
                return this._autoPostBack;
            }
        }
        #endregion //Private Properties

        #region Protected Overrides
        /// <summary>
		/// Returns a value indicating if and what type of postback should follow the 
		/// client event.
		/// </summary>
		protected override AutoPostBackFlag PostBackAction(int indexOfClientEventName) {

			// The correlation between the client event and post-back action is 
			// hard-coded and that is the reason to use such a switch-construct
            switch (indexOfClientEventName) {
                // The case labels are the same ID constants used by the properties. Only events
                // raised after a change has finished (Collapsed, Expanded,
                // SplitterBarPositionChanged) can cause a postback. Each takes its own setting
                // from the owner's flags.
                case CollapsedID:
                    return this.AutoPostBackFlags.Collapsed;
                case ExpandedID:
                    return this.AutoPostBackFlags.Expanded;
                case SplitterBarPositionChangedID:
                    return this.AutoPostBackFlags.SplitterBarPositionChanged;
            }
            // All other indexes, including the mouse, cancelable "-ing" and Loaded events and any
            // index below 3 or above 16, never post back.
            return AutoPostBackFlag.Off;
        }
        #endregion //Protected Overrides
    }
}
