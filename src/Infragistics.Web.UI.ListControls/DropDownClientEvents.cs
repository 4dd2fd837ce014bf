namespace Infragistics.Web.UI.ListControls 
{
    using System;
    using System.Web.UI;
    using System.ComponentModel;
    using Infragistics.Web.UI;
    using Infragistics.Web.UI.Framework.Web;
    using Infragistics.Web.UI.Shared;
    using Infragistics.Web.UI.Framework;
    
    /// <summary>
    /// Object that holds the event names for a <see cref="WebDropDown"/> control.
    /// </summary>
    public class DropDownClientEvents : ClientEventsBase
    {
        #region Constants
        /// <summary>
        /// The IDs run without gaps from 3 to 32, after the three slots that NumberOfProperties
        /// counts for ClientEventsBase. Each ID must match the position of its name in _namesLocal
        /// (index = ID - 3), so a new event takes the next free number at the end rather than a
        /// value in between.
        /// </summary>
        private const int ItemMouseDownID = 3;
        private const int ItemMouseOutID = 4;
        private const int ItemMouseOverID = 5;
        private const int ValueChangingID = 6;
        private const int ValueChangedID = 7;
        private const int FocusID = 8;
        private const int BlurID = 9;
        private const int SelectionChangingID = 10;
        private const int SelectionChangedID = 11;
        private const int DropDownClosingID = 12;
        private const int DropDownOpeningID = 13;
        private const int ItemsRequestedID = 14;
        private const int AutoFilterStartedID = 15;
        private const int AutoFilterStartingID = 16;
        private const int DropDownClosedID = 17;
        private const int DropDownOpenedID = 18;
        private const int InputMouseDownID = 19;
        private const int InputMouseOutID = 20;
        private const int InputMouseOverID = 21;
        private const int InputKeyDownID = 22;
        private const int InputKeyUpID = 23;
        private const int ItemAddedID = 24;
        private const int ItemRemovedID = 25;
        private const int ItemInsertedID = 26;
        private const int ActivationChangingID = 27;
        private const int ActivationChangedID = 28;
        private const int DataBindingID = 29;
        private const int DataBoundID = 30;
        private const int ItemRenderingID = 31;
        private const int ItemRenderedID = 32;

        /// <summary>
        /// This must equal both the length of _namesLocal and the number of local IDs: 32 - 3 + 1 =
        /// 30. Adding an event means adding ID 33, appending its name to the end of _namesLocal,
        /// and raising this value to 31. NumberOfProperties then becomes 34.
        /// </summary>
        private const int NumberOfPropertiesLocal = 30;
        /// <summary>
        /// The number of client events available to the <see cref="DropDownClientEvents"/> class.
        /// </summary>
        protected const int NumberOfProperties = NumberOfPropertiesLocal + 3; // Plus 3 from ClientEventsBase
        #endregion Constants

        /// <summary>
        /// This is the same control that is passed to the base constructor as owner. It is typed as
        /// WebDropDown so that PostBackAction can reach its postback settings.
        /// </summary>
        private WebDropDown _dropDown;

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="DropDownClientEvents"/> class.
        /// </summary>
        /// <param name="owner">The instance of the <see cref="WebDropDown"/> control that will own this instance of the DropDownClientEvents.</param>
        /// <param name="trackViewState">If true, view state is tracked on the DropDownClientEvents instance immediately after it is created.</param>
        protected internal DropDownClientEvents(WebDropDown owner, bool trackViewState) : base(owner, trackViewState)
        {
            // _namesLocal is static, so its initializer has already run before this constructor,
            // even though it is declared at the bottom of the class. These 30 names are the client
            // event names for IDs 3 through 32.
            this.AddNames(_namesLocal);
            // The owner is kept because PostBackAction reads AutoPostBack and AutoPostBackFlags
            // from it whenever it decides on a postback.
            _dropDown = owner;
        }
        #endregion Constructor
        
        #region Public Properties
        
        /// <summary>
        /// Gets or sets the name of the Javascript method that is to be called when the client side <b>ItemMouseDown</b> event is fired.
        /// </summary>
        /// <remarks>
        /// <para class="body">
        /// This event is fired on the client when the mouse button is pressed down on a <see cref="DropDownItem"/> contained by this instance of the <see cref="WebDropDown"/> control.
        /// </para>
        /// </remarks>
        [NotifyParentProperty(true),
        LocalizedDescription("LD_DD_CE_ItemMouseDown"),
        DefaultValue(""), Infragistics.Web.UI.Framework.SwitchToDesignView(true),
        Infragistics.Web.UI.Framework.ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs" }), 
        System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Infragistics.Assembly.Design, typeof(System.Drawing.Design.UITypeEditor))]
        public string ItemMouseDown
        {
            // Each accessor reads and writes the slot selected by its ID constant. The client
            // event name comes from the matching entry in _namesLocal, not from the property name.
            get { return GetProperty(ItemMouseDownID); }
            set { SetProperty(ItemMouseDownID, value); }
        }
        
        /// <summary>
        /// Gets or sets the name of the Javascript method that is to be called when the client side <b>ItemMouseOut</b> event is fired.
        /// </summary>
        /// <remarks>
        /// <para class="body">
        /// This event is fired on the client when the mouse pointer has been moved away from a <see cref="DropDownItem"/> contained by this instance of the <see cref="WebDropDown"/> control.
        /// </para>
        /// </remarks>
        [NotifyParentProperty(true),
        LocalizedDescription("LD_DD_CE_ItemMouseOut"),
        DefaultValue(""), Infragistics.Web.UI.Framework.SwitchToDesignView(true),
        Infragistics.Web.UI.Framework.ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs" }), 
        System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Infragistics.Assembly.Design, typeof(System.Drawing.Design.UITypeEditor))]
        public string ItemMouseOut
        {
            get { return GetProperty(ItemMouseOutID); }
            set { SetProperty(ItemMouseOutID, value); }
        }
        
        /// <summary>
        /// Gets or sets the name of the Javascript method that is to be called when the client side <b>ItemMouseOver</b> event is fired.
        /// </summary>
        /// <remarks>
        /// <para class="body">
        /// This event is fired on the client when the mouse pointer has been moved over a <see cref="DropDownItem"/> contained by this instance of the <see cref="WebDropDown"/> control.
        /// </para>
        /// </remarks>
        [NotifyParentProperty(true),
        LocalizedDescription("LD_DD_CE_ItemMouseOver"),
        DefaultValue(""), Infragistics.Web.UI.Framework.SwitchToDesignView(true),
        Infragistics.Web.UI.Framework.ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs" }), 
        System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Infragistics.Assembly.Design, typeof(System.Drawing.Design.UITypeEditor))]
        public string ItemMouseOver
        {
            get { return GetProperty(ItemMouseOverID); }
            set { SetProperty(ItemMouseOverID, value); }
        }
        
        /// <summary>
        /// Gets or sets the name of the Javascript method that is to be called when the client side <b>ValueChanging</b> event is fired.
        /// </summary>
        /// <remarks>
        /// <para class="body">
        /// This event gets fired on the client when the value for this instance of the <see cref="WebDropDown"/> control is changing.
        /// </para>
        /// </remarks>
        [NotifyParentProperty(true),
        LocalizedDescription("LD_DD_CE_ValueChanging"),
        DefaultValue(""), Infragistics.Web.UI.Framework.SwitchToDesignView(true),
        Infragistics.Web.UI.Framework.ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownEditEventArgs" }), 
        System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Infragistics.Assembly.Design, typeof(System.Drawing.Design.UITypeEditor))]
        public string ValueChanging
        {
            // ValueChanging, ValueChanged, AutoFilterStarting and AutoFilterStarted all declare
            // DropDownEditEventArgs as their client arguments. The item, input, focus and data
            // events declare DropDownControlEventArgs instead.
            get { return GetProperty(ValueChangingID); }
            set { SetProperty(ValueChangingID, value); }
        }
        
        /// <summary>
        /// Gets or sets the name of the Javascript method that is to be called when the client side <b>ValueChanged</b> event is fired.
        /// </summary>
        /// <remarks>
        /// <para class="body">
        /// This event gets fired on the client when the value for this instance of the <see cref="WebDropDown"/> control has been changed.
        /// </para>
        /// </remarks>
        [NotifyParentProperty(true),
        LocalizedDescription("LD_DD_CE_ValueChanged"),
        DefaultValue(""), Infragistics.Web.UI.Framework.SwitchToDesignView(true),
        Infragistics.Web.UI.Framework.ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownEditEventArgs" }), 
        System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Infragistics.Assembly.Design, typeof(System.Drawing.Design.UITypeEditor))]
        public string ValueChanged
        {
            // ID 7 is the only event that AutoPostBack alone can switch to a postback in
            // PostBackAction.
            get { return GetProperty(ValueChangedID); }
            set { SetProperty(ValueChangedID, value); }
        }
        
        /// <summary>
        /// Gets or sets the name of the Javascript method that is to be called when the client side <b>Focus</b> event is fired.
        /// </summary>
        [NotifyParentProperty(true),
        LocalizedDescription("LD_DD_CE_Focus"),
        DefaultValue(""), Infragistics.Web.UI.Framework.SwitchToDesignView(true),
        Infragistics.Web.UI.Framework.ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs" }), 
        System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Infragistics.Assembly.Design, typeof(System.Drawing.Design.UITypeEditor))]
        public string Focus
        {
            get { return GetProperty(FocusID); }
            set { SetProperty(FocusID, value); }
        }
        
        /// <summary>
        /// Gets or sets the name of the Javascript method that is to be called when the client side <b>Blur</b> event is fired.
        /// </summary>
        [NotifyParentProperty(true),
        LocalizedDescription("LD_DD_CE_Blur"),
        DefaultValue(""), Infragistics.Web.UI.Framework.SwitchToDesignView(true),
        Infragistics.Web.UI.Framework.ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs" }), 
        System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Infragistics.Assembly.Design, typeof(System.Drawing.Design.UITypeEditor))]
        public string Blur
        {
            get { return GetProperty(BlurID); }
            set { SetProperty(BlurID, value); }
        }
        
        /// <summary>
        /// Gets or sets the name of the Javascript method that is to be called when the client side <b>InputKeyDown</b> event is fired.
        /// </summary>
        [NotifyParentProperty(true),
        LocalizedDescription("LD_DD_CE_InputKeyDown"),
        DefaultValue(""), Infragistics.Web.UI.Framework.SwitchToDesignView(true),
        Infragistics.Web.UI.Framework.ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs" }), 
        System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Infragistics.Assembly.Design, typeof(System.Drawing.Design.UITypeEditor))]
        public string InputKeyDown
        {
            // The properties are declared out of ID order: InputKeyDown (22) comes before
            // SelectionChanging (10). Declaration order has no effect; only the ID constant and
            // the position in _namesLocal tie a property to its event.
            get { return GetProperty(InputKeyDownID); }
            set { SetProperty(InputKeyDownID, value); }
        }
        
        /// <summary>
        /// Gets or sets the name of the Javascript method that is to be called when the client side <b>InputKeyUp</b> event is fired.
        /// </summary>
        [NotifyParentProperty(true),
        LocalizedDescription("LD_DD_CE_InputKeyUp"),
        DefaultValue(""), Infragistics.Web.UI.Framework.SwitchToDesignView(true),
        Infragistics.Web.UI.Framework.ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs" }), 
        System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Infragistics.Assembly.Design, typeof(System.Drawing.Design.UITypeEditor))]
        public string InputKeyUp
        {
            get { return GetProperty(InputKeyUpID); }
            set { SetProperty(InputKeyUpID, value); }
        }
        
        /// <summary>
        /// Gets or sets the name of the Javascript method that is to be called when the client side <b>SelectionChanging</b> event is fired.
        /// </summary>
        [NotifyParentProperty(true),
        LocalizedDescription("LD_DD_CE_SelectionChanging"),
        DefaultValue(""), Infragistics.Web.UI.Framework.SwitchToDesignView(true),
        Infragistics.Web.UI.Framework.ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownSelectionEventArgs" }), 
        System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Infragistics.Assembly.Design, typeof(System.Drawing.Design.UITypeEditor))]
        public string SelectionChanging
        {
            // SelectionChanging and SelectionChanged declare DropDownSelectionEventArgs. Only
            // SelectionChanged has a postback setting in PostBackAction.
            get { return GetProperty(SelectionChangingID); }
            set { SetProperty(SelectionChangingID, value); }
        }
        
        /// <summary>
        /// Gets or sets the name of the Javascript method that is to be called when the client side <b>SelectionChanged</b> event is fired.
        /// </summary>
        [NotifyParentProperty(true),
        LocalizedDescription("LD_DD_CE_SelectionChanged"),
        DefaultValue(""), Infragistics.Web.UI.Framework.SwitchToDesignView(true),
        Infragistics.Web.UI.Framework.ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownSelectionEventArgs" }), 
        System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Infragistics.Assembly.Design, typeof(System.Drawing.Design.UITypeEditor))]
        public string SelectionChanged
        {
            get { return GetProperty(SelectionChangedID); }
            set { SetProperty(SelectionChangedID, value); }
        }
        
        /// <summary>
        /// Gets or sets the name of the Javascript method that is to be called when the client side <b>DropDownClosing</b> event is fired.
        /// </summary>
        [NotifyParentProperty(true),
        LocalizedDescription("LD_DD_CE_DropDownClosing"),
        DefaultValue(""), Infragistics.Web.UI.Framework.SwitchToDesignView(true),
        Infragistics.Web.UI.Framework.ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownContainerEventArgs" }), 
        System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Infragistics.Assembly.Design, typeof(System.Drawing.Design.UITypeEditor))]
        public string DropDownClosing
        {
            // DropDownClosing, DropDownOpening, DropDownClosed and DropDownOpened share
            // DropDownContainerEventArgs. Their IDs are not adjacent (12, 13, 17, 18), so they
            // cannot be treated as a range.
            get { return GetProperty(DropDownClosingID); }
            set { SetProperty(DropDownClosingID, value); }
        }
        
        /// <summary>
        /// Gets or sets the name of the Javascript method that is to be called when the client side <b>DropDownOpening</b> event is fired.
        /// </summary>
        [NotifyParentProperty(true),
        LocalizedDescription("LD_DD_CE_DropDownOpening"),
        DefaultValue(""), Infragistics.Web.UI.Framework.SwitchToDesignView(true),
        Infragistics.Web.UI.Framework.ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownContainerEventArgs" }), 
        System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Infragistics.Assembly.Design, typeof(System.Drawing.Design.UITypeEditor))]
        public string DropDownOpening
        {
            get { return GetProperty(DropDownOpeningID); }
            set { SetProperty(DropDownOpeningID, value); }
        }
        
        /// <summary>
        /// Gets or sets the name of the Javascript method that is to be called when the client side <b>DropDownClosed</b> event is fired.
        /// </summary>
        [NotifyParentProperty(true),
        LocalizedDescription("LD_DD_CE_DropDownClosed"),
        DefaultValue(""), Infragistics.Web.UI.Framework.SwitchToDesignView(true),
        Infragistics.Web.UI.Framework.ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownContainerEventArgs" }), 
        System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Infragistics.Assembly.Design, typeof(System.Drawing.Design.UITypeEditor))]
        public string DropDownClosed
        {
            get { return GetProperty(DropDownClosedID); }
            set { SetProperty(DropDownClosedID, value); }
        }
        
        /// <summary>
        /// Gets or sets the name of the Javascript method that is to be called when the client side <b>DropDownOpened</b> event is fired.
        /// </summary>
        [NotifyParentProperty(true),
        LocalizedDescription("LD_DD_CE_DropDownOpened"),
        DefaultValue(""), Infragistics.Web.UI.Framework.SwitchToDesignView(true),
        Infragistics.Web.UI.Framework.ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownContainerEventArgs" }), 
        System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Infragistics.Assembly.Design, typeof(System.Drawing.Design.UITypeEditor))]
        public string DropDownOpened
        {
            get { return GetProperty(DropDownOpenedID); }
            set { SetProperty(DropDownOpenedID, value); }
        }
        
        /// <summary>
        /// Gets or sets the name of the Javascript method that is to be called when the client side <b>ItemsRequested</b> event is fired.
        /// </summary>
        [NotifyParentProperty(true),
        LocalizedDescription("LD_DD_CE_ItemsRequested"),
        DefaultValue(""), Infragistics.Web.UI.Framework.SwitchToDesignView(true),
        Infragistics.Web.UI.Framework.ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs" }), 
        System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Infragistics.Assembly.Design, typeof(System.Drawing.Design.UITypeEditor))]
        public string ItemsRequested
        {
            get { return GetProperty(ItemsRequestedID); }
            set { SetProperty(ItemsRequestedID, value); }
        }
        
        /// <summary>
        /// Gets or sets the name of the Javascript method that is to be called when the client side <b>AutoFilterStarted</b> event is fired.
        /// </summary>
        [NotifyParentProperty(true),
        LocalizedDescription("LD_DD_CE_AutoFilterStarted"),
        DefaultValue(""), Infragistics.Web.UI.Framework.SwitchToDesignView(true),
        Infragistics.Web.UI.Framework.ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownEditEventArgs" }), 
        System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Infragistics.Assembly.Design, typeof(System.Drawing.Design.UITypeEditor))]
        public string AutoFilterStarted
        {
            // The IDs for this pair are reversed relative to their names: AutoFilterStarted is 15
            // and AutoFilterStarting is 16. _namesLocal lists them in that same order, so the two
            // must stay in step if either one moves.
            get { return GetProperty(AutoFilterStartedID); }
            set { SetProperty(AutoFilterStartedID, value); }
        }
        
        /// <summary>
        /// Gets or sets the name of the Javascript method that is to be called when the client side <b>AutoFilterStarting</b> event is fired.
        /// </summary>
        [NotifyParentProperty(true),
        LocalizedDescription("LD_DD_CE_AutoFilterStarting"),
        DefaultValue(""), Infragistics.Web.UI.Framework.SwitchToDesignView(true),
        Infragistics.Web.UI.Framework.ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownEditEventArgs" }), 
        System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Infragistics.Assembly.Design, typeof(System.Drawing.Design.UITypeEditor))]
        public string AutoFilterStarting
        {
            get { return GetProperty(AutoFilterStartingID); }
            set { SetProperty(AutoFilterStartingID, value); }
        }
        
        /// <summary>
        /// Gets or sets the name of the Javascript method that is to be called when the client side <b>InputMouseDown</b> event is fired.
        /// </summary>
        [NotifyParentProperty(true),
        LocalizedDescription("LD_DD_CE_InputMouseDown"),
        DefaultValue(""), Infragistics.Web.UI.Framework.SwitchToDesignView(true),
        Infragistics.Web.UI.Framework.ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs" }), 
        System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Infragistics.Assembly.Design, typeof(System.Drawing.Design.UITypeEditor))]
        public string InputMouseDown
        {
            // The three input mouse events take IDs 19 to 21 in the order down, out, over.
            // _namesLocal follows that order, while the properties are declared down, over, out.
            get { return GetProperty(InputMouseDownID); }
            set { SetProperty(InputMouseDownID, value); }
        }
        
        /// <summary>
        /// Gets or sets the name of the Javascript method that is to be called when the client side <b>InputMouseOver</b> event is fired.
        /// </summary>
        [NotifyParentProperty(true),
        LocalizedDescription("LD_DD_CE_InputMouseOver"),
        DefaultValue(""), Infragistics.Web.UI.Framework.SwitchToDesignView(true),
        Infragistics.Web.UI.Framework.ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs" }), 
        System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Infragistics.Assembly.Design, typeof(System.Drawing.Design.UITypeEditor))]
        public string InputMouseOver
        {
            get { return GetProperty(InputMouseOverID); }
            set { SetProperty(InputMouseOverID, value); }
        }
        
        /// <summary>
        /// Gets or sets the name of the Javascript method that is to be called when the client side <b>InputMouseOut</b> event is fired.
        /// </summary>
        [NotifyParentProperty(true),
        LocalizedDescription("LD_DD_CE_InputMouseOut"),
        DefaultValue(""), Infragistics.Web.UI.Framework.SwitchToDesignView(true),
        Infragistics.Web.UI.Framework.ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs" }), 
        System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Infragistics.Assembly.Design, typeof(System.Drawing.Design.UITypeEditor))]
        public string InputMouseOut
        {
            get { return GetProperty(InputMouseOutID); }
            set { SetProperty(InputMouseOutID, value); }
        }
        
        /// <summary>
        /// Gets or sets the name of the Javascript method that is to be called when the client side <b>ItemAdded</b> event is fired.
        /// </summary>
        [NotifyParentProperty(true),
        LocalizedDescription("LD_DD_CE_ItemAdded"),
        DefaultValue(""), Infragistics.Web.UI.Framework.SwitchToDesignView(true),
        Infragistics.Web.UI.Framework.ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs" }), 
        System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Infragistics.Assembly.Design, typeof(System.Drawing.Design.UITypeEditor))]
        public string ItemAdded
        {
            get { return GetProperty(ItemAddedID); }
            set { SetProperty(ItemAddedID, value); }
        }
        
        /// <summary>
        /// Gets or sets the name of the Javascript method that is to be called when the client side <b>ItemRemoved</b> event is fired.
        /// </summary>
        [NotifyParentProperty(true),
        LocalizedDescription("LD_DD_CE_ItemRemoved"),
        DefaultValue(""), Infragistics.Web.UI.Framework.SwitchToDesignView(true),
        Infragistics.Web.UI.Framework.ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs" }), 
        System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Infragistics.Assembly.Design, typeof(System.Drawing.Design.UITypeEditor))]
        public string ItemRemoved
        {
            get { return GetProperty(ItemRemovedID); }
            set { SetProperty(ItemRemovedID, value); }
        }
        
        /// <summary>
        /// Gets or sets the name of the Javascript method that is to be called when the client side <b>ItemInserted</b> event is fired.
        /// </summary>
        [NotifyParentProperty(true),
        LocalizedDescription("LD_DD_CE_ItemInserted"),
        DefaultValue(""), Infragistics.Web.UI.Framework.SwitchToDesignView(true),
        Infragistics.Web.UI.Framework.ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs" }), 
        System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Infragistics.Assembly.Design, typeof(System.Drawing.Design.UITypeEditor))]
        public string ItemInserted
        {
            get { return GetProperty(ItemInsertedID); }
            set { SetProperty(ItemInsertedID, value); }
        }
        
        /// <summary>
        /// Gets or sets the name of the Javascript method that is to be called when the client side <b>ActivationChanging</b> event is fired.
        /// </summary>
        [NotifyParentProperty(true),
        LocalizedDescription("LD_DD_CE_ActivationChanging"),
        DefaultValue(""), Infragistics.Web.UI.Framework.SwitchToDesignView(true),
        Infragistics.Web.UI.Framework.ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownActivationEventArgs" }), 
        System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Infragistics.Assembly.Design, typeof(System.Drawing.Design.UITypeEditor))]
        public string ActivationChanging
        {
            // ActivationChanging and ActivationChanged are the only events declaring
            // DropDownActivationEventArgs.
            get { return GetProperty(ActivationChangingID); }
            set { SetProperty(ActivationChangingID, value); }
        }
        
        /// <summary>
        /// Gets or sets the name of the Javascript method that is to be called when the client side <b>ActivationChanged</b> event is fired.
        /// </summary>
        [NotifyParentProperty(true),
        LocalizedDescription("LD_DD_CE_ActivationChanged"),
        DefaultValue(""), Infragistics.Web.UI.Framework.SwitchToDesignView(true),
        Infragistics.Web.UI.Framework.ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownActivationEventArgs" }), 
        System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Infragistics.Assembly.Design, typeof(System.Drawing.Design.UITypeEditor))]
        public string ActivationChanged
        {
            get { return GetProperty(ActivationChangedID); }
            set { SetProperty(ActivationChangedID, value); }
        }
        
        /// <summary>
        /// Gets or sets the name of the Javascript method that is to be called when the client side <b>DataBinding</b> event is fired.
        /// </summary>
        [NotifyParentProperty(true),
        LocalizedDescription("LD_DD_CE_DataBinding"),
        DefaultValue(""), Infragistics.Web.UI.Framework.SwitchToDesignView(true),
        Infragistics.Web.UI.Framework.ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs" }), 
        System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Infragistics.Assembly.Design, typeof(System.Drawing.Design.UITypeEditor))]
        public string DataBinding
        {
            // DataBinding and DataBound declare DropDownControlEventArgs like the item events.
            // They never post back through PostBackAction.
            get { return GetProperty(DataBindingID); }
            set { SetProperty(DataBindingID, value); }
        }
        
        /// <summary>
        /// Gets or sets the name of the Javascript method that is to be called when the client side <b>DataBound</b> event is fired.
        /// </summary>
        [NotifyParentProperty(true),
        LocalizedDescription("LD_DD_CE_DataBound"),
        DefaultValue(""), Infragistics.Web.UI.Framework.SwitchToDesignView(true),
        Infragistics.Web.UI.Framework.ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs" }), 
        System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Infragistics.Assembly.Design, typeof(System.Drawing.Design.UITypeEditor))]
        public string DataBound
        {
            get { return GetProperty(DataBoundID); }
            set { SetProperty(DataBoundID, value); }
        }
        
        /// <summary>
        /// Gets or sets the name of the Javascript method that is to be called when the client side <b>ItemRendering</b> event is fired.
        /// </summary>
        [NotifyParentProperty(true),
        LocalizedDescription("LD_DD_CE_ItemRendering"),
        DefaultValue(""), Infragistics.Web.UI.Framework.SwitchToDesignView(true),
        Infragistics.Web.UI.Framework.ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs" }), 
        System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Infragistics.Assembly.Design, typeof(System.Drawing.Design.UITypeEditor))]
        public string ItemRendering
        {
            // ItemRendering and ItemRendered hold the two highest IDs, 31 and 32, and are the last
            // two entries of _namesLocal.
            get { return GetProperty(ItemRenderingID); }
            set { SetProperty(ItemRenderingID, value); }
        }

        /// <summary>
        /// Gets or sets the name of the Javascript method that is to be called when the client side <b>ItemRendered</b> event is fired.
        /// </summary>
        [NotifyParentProperty(true),
        LocalizedDescription("LD_DD_CE_ItemRendered"),
        DefaultValue(""), Infragistics.Web.UI.Framework.SwitchToDesignView(true),
        Infragistics.Web.UI.Framework.ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs" }),
        System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Infragistics.Assembly.Design, typeof(System.Drawing.Design.UITypeEditor))]
        public string ItemRendered
        {
            get { return GetProperty(ItemRenderedID); }
            set { SetProperty(ItemRenderedID, value); }
        }
        #endregion Public Properties

        #region Methods
        /// <summary>
        /// Returns the generic event argument revelant for the control, to be used if autopostback for this event is turned on.
        /// </summary>
        /// <param name="indexOfClientEventName">The index of the client event name.</param>
        /// <returns>Returns the <see cref="AutoPostBackFlag"/> to be used for this client event.</returns>
        protected override AutoPostBackFlag PostBackAction(int indexOfClientEventName)
        {
            // AutoPostBack is checked first, so when it is true the ValueChanged event always
            // posts back and AutoPostBackFlags.ValueChanged is ignored. For example, with
            // AutoPostBack true and AutoPostBackFlags.ValueChanged set to Off, this method still
            // returns On for ID 7.
            if (_dropDown.AutoPostBack && indexOfClientEventName == ValueChangedID)
            {
                return AutoPostBackFlag.On;
            }
            else
            {
                // This branch is reached when AutoPostBack is false, or when the index is any
                // event other than ValueChanged. The per-event flags only take effect here.
                if (indexOfClientEventName == ValueChangedID)
                {
                    return _dropDown.AutoPostBackFlags.ValueChanged;
                }
                // SelectionChanged gets its postback setting only from
                // AutoPostBackFlags.SelectionChanged, whether AutoPostBack is true or false.
                if (indexOfClientEventName == SelectionChangedID)
                {
                    return _dropDown.AutoPostBackFlags.SelectionChanged;
                }
            }

            // Every other index returns Off, with no postback from this method. That covers the
            // three base-class slots, ValueChanging, SelectionChanging and all item, input,
            // drop-down and data events.
            return AutoPostBackFlag.Off;
        }
        #endregion Methods

        /// <summary>
        /// The order of this array must follow the ID constants exactly: the name at index i
        /// belongs to ID i + 3. For example, "ValueChanged" sits at index 4 and pairs with
        /// ValueChangedID = 7. Inserting, removing or reordering an entry shifts every later event
        /// onto the wrong ID. Its length must also equal NumberOfPropertiesLocal.
        /// </summary>
        private static string[] _namesLocal = {
			"ItemMouseDown",
            "ItemMouseOut",
            "ItemMouseOver",
            "ValueChanging",
            "ValueChanged",
            "Focus",
            "Blur",
            "SelectionChanging",
            "SelectionChanged",
            "DropDownClosing",
            "DropDownOpening",
            "ItemsRequested",
            "AutoFilterStarted",
            "AutoFilterStarting",
            "DropDownClosed",
            "DropDownOpened",
            "InputMouseDown",
            "InputMouseOut",
            "InputMouseOver",
            "InputKeyDown",
            "InputKeyUp",
            "ItemAdded",
            "ItemRemoved",
            "ItemInserted",
            "ActivationChanging",
            "ActivationChanged",
            "DataBinding",
            "DataBound",
            "ItemRendering",
            "ItemRendered"
        };
    }
}
