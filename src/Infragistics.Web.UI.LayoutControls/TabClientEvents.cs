using System;
using Infragistics.Web.UI.Framework;
using System.ComponentModel;
using System.Drawing.Design;
using System.Security.Permissions;
using System.Web.UI.Design;

namespace Infragistics.Web.UI.LayoutControls
{
    /// <summary>
    /// Defines the client-side event events exposed by the <see cref="WebTab"/>.
    /// </summary>
    public class TabClientEvents : ClientEventsBase
    {
		/// <summary>
		/// Event IDs run without gaps from 3 to 35, in the same order as the names in _namesLocal.
		/// PostBackAction switches on the same numbers, so renumbering an event means updating the
		/// constant, the names list and any matching case label together.
		/// </summary>
		private const int MouseOverID = 3;
		private const int MouseOutID = 4;
		private const int MouseDownID = 5;
		private const int ScrollingID = 6;
		private const int ScrolledID = 7;
		private const int SelectedIndexChangingID = 8;
		private const int SelectedIndexChangedID = 9;
		private const int LoadedID = 10;
		private const int TabClosingID = 11;
		private const int TabClosedID = 12;
		private const int AjaxSubmittingID = 13;
		private const int AjaxSubmittedID = 14;
		private const int AjaxLoadedID = 15;
		private const int UrlSubmittingID = 16;
		private const int UrlSubmittedID = 17;
		private const int UrlLoadRequestID = 18;
		private const int UrlLoadedID = 19;
		private const int IndicatorShowID = 20;
		private const int IndicatorHideID = 21;
		private const int FocusID = 22;
		private const int BlurID = 23;
		private const int KeyDownID = 24;
		private const int ActiveTabChangeID = 25;
		private const int TabMovingStartID = 26;
		private const int TabMovingID = 27;
		/// <summary>
		/// TabMovedID and TabMovedEndID are separate events. Only TabMovedEndID appears in
		/// PostBackAction.
		/// </summary>
		private const int TabMovedID = 28;
		private const int TabMovingEndID = 29;
		private const int TabMovedEndID = 30;
		private const int TabAddingID = 31;
		private const int TabAddedID = 32;
		private const int TabAddAnimationEndedID = 33;
		private const int StartEditingID = 34;
		/// <summary>
		/// EndEditingID must remain the highest ID, because NumberOfPropertiesLocal is computed
		/// from it. A new event would take 36 and become the new upper bound in that formula.
		/// </summary>
		private const int EndEditingID = 35;

		/// <summary>
		/// Stays null until the AutoPostBackFlags property is first read, and is then filled from
		/// the owning WebTab.
		/// </summary>
		private TabAutoPostBackFlags _autoPostBack;
		/// <summary>
		/// Count of events declared in this class: 35 - 3 + 1 = 33, which equals the length of
		/// _namesLocal. The formula is correct only while the IDs stay contiguous and MouseOverID
		/// stays the lowest.
		/// </summary>
		private const int NumberOfPropertiesLocal = EndEditingID - MouseOverID + 1;
		/// <summary>
		/// Hides the base class constant of the same name, so code in this class and in subclasses
		/// sees the combined count: the 33 local events plus whatever
		/// ClientEventsBase.NumberOfProperties holds.
		/// </summary>
		protected const int NumberOfProperties = NumberOfPropertiesLocal + ClientEventsBase.NumberOfProperties;

        /// <summary>
        /// Initializes a new <see cref="TabClientEvents"/>
        /// </summary>
		protected internal TabClientEvents(WebTab owner, bool trackViewState)
			: base(owner, trackViewState)
		{
			// Registers the 33 local event names after the base constructor has run. _namesLocal
			// is static, so its initializer has already executed here even though the field is
			// declared at the end of the class.
			AddNames(_namesLocal);
		}

		/// <summary>
        /// MouseOver: A clientside script to be executed when the mouse is over a tab
		/// </summary>
		[Infragistics.Web.UI.Framework.ClientSideEventArgumentsAttribute( "sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabMouseEventArgs" )]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor," + Infragistics.Shared.AssemblyRef.Design, typeof(UITypeEditor))]
		[SwitchToDesignView(true)]
		[LocalizedDescription("LD_TabClientEvents_P_MouseOver")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		public string MouseOver
		{
			// Every event property follows this pattern: the client script text is stored and read
			// back under the event's ID. DefaultValue("") makes the designer treat an empty string
			// as the unset value.
			get
			{
				return this.GetProperty(MouseOverID);
			}
			set
			{
				// The ID passed here must be the same one the getter uses. Otherwise the property
				// would read back a different event's script than the one it stored.
				this.SetProperty(MouseOverID, value);
			}
		}

        /// <summary>
        /// MouseOut: A clientside script to be executed when the mouse is not over a tab
        /// </summary>
		[Infragistics.Web.UI.Framework.ClientSideEventArgumentsAttribute("sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabMouseEventArgs")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor," + Infragistics.Shared.AssemblyRef.Design, typeof(UITypeEditor))]
		[SwitchToDesignView(true)]
		[LocalizedDescription("LD_TabClientEvents_P_MouseOut")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		public string MouseOut
		{
			get
			{
				return this.GetProperty(MouseOutID);
			}
			set
			{
				this.SetProperty(MouseOutID, value);
			}
		}

        /// <summary>
        /// MouseDown: A clientside script to be executed when a tab has been pressed (mouse down)
        /// </summary>
		[Infragistics.Web.UI.Framework.ClientSideEventArgumentsAttribute("sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabMouseEventArgs")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor," + Infragistics.Shared.AssemblyRef.Design, typeof(UITypeEditor))]
		[SwitchToDesignView(true)]
		[LocalizedDescription("LD_TabClientEvents_P_MouseDown")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		public string MouseDown
		{
			get
			{
				return this.GetProperty(MouseDownID);
			}
			set
			{
				this.SetProperty(MouseDownID, value);
			}
		}

        /// <summary>
        /// Scrolling: A clientside script to be executed before scrolling the tab area, this event will be called right before animation
        /// </summary>
		[Infragistics.Web.UI.Framework.ClientSideEventArgumentsAttribute("sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabScrollingEventArgs")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor," + Infragistics.Shared.AssemblyRef.Design, typeof(UITypeEditor))]
		[SwitchToDesignView(true)]
		[LocalizedDescription("LD_TabClientEvents_P_Scrolling")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		public string Scrolling
		{
			get
			{
				return this.GetProperty(ScrollingID);
			}
			set
			{
				this.SetProperty(ScrollingID, value);
			}
		}

        /// <summary>
        /// Scrolled: A clientside script to be executed when the tab area was scrolled, this event will occur after sliding animation
        /// </summary>
		[Infragistics.Web.UI.Framework.ClientSideEventArgumentsAttribute("sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabScrolledEventArgs")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor," + Infragistics.Shared.AssemblyRef.Design, typeof(UITypeEditor))]
		[SwitchToDesignView(true)]
		[LocalizedDescription("LD_TabClientEvents_P_Scrolled")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		public string Scrolled
		{
			get
			{
				return this.GetProperty(ScrolledID);
			}
			set
			{
				this.SetProperty(ScrolledID, value);
			}
		}

        /// <summary>
        /// SelectedIndexChanging: A clientside script to be executed before changing the selected index
        /// </summary>
		[Infragistics.Web.UI.Framework.ClientSideEventArgumentsAttribute("sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabSelectedIndexChangingEventArgs")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor," + Infragistics.Shared.AssemblyRef.Design, typeof(UITypeEditor))]
		[SwitchToDesignView(true)]
		[LocalizedDescription("LD_TabClientEvents_P_SelectedIndexChanging")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		public string SelectedIndexChanging
		{
			get
			{
				// Not listed in PostBackAction, so this event never triggers an automatic
				// postback. Only its Changed counterpart can.
				return this.GetProperty(SelectedIndexChangingID);
			}
			set
			{
				this.SetProperty(SelectedIndexChangingID, value);
			}
		}

        /// <summary>
        /// SelectedIndexChanged: A clientside script to be executed after changing the selected index
        /// </summary>
		[Infragistics.Web.UI.Framework.ClientSideEventArgumentsAttribute("sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabItemPostBackEventArgs")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor," + Infragistics.Shared.AssemblyRef.Design, typeof(UITypeEditor))]
		[SwitchToDesignView(true)]
		[LocalizedDescription("LD_TabClientEvents_P_SelectedIndexChanged")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		public string SelectedIndexChanged
		{
			// One of the four events PostBackAction knows about. Whether raising it posts back is
			// decided by the owner's AutoPostBackFlags.SelectedIndexChanged. Like the other three,
			// it is declared with TabItemPostBackEventArgs.
			get
			{
				return this.GetProperty(SelectedIndexChangedID);
			}
			set
			{
				this.SetProperty(SelectedIndexChangedID, value);
			}
		}

		/// <summary>
        /// Loaded: A clientside script to be executed after <see cref="WebTab"/> content loaded
		/// </summary>
		[Infragistics.Web.UI.Framework.ClientSideEventArgumentsAttribute("sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.EventArgs")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor," + Infragistics.Shared.AssemblyRef.Design, typeof(UITypeEditor))]
		[SwitchToDesignView(true)]
		[LocalizedDescription("LD_TabClientEvents_P_Loaded")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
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

        /// <summary>
        /// TabClosing: A clientside event handler that is called before a tab is closed
        /// </summary>
		[Infragistics.Web.UI.Framework.ClientSideEventArgumentsAttribute("sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabItemCancelEventArgs")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor," + Infragistics.Shared.AssemblyRef.Design, typeof(UITypeEditor))]
		[SwitchToDesignView(true)]
		[LocalizedDescription("LD_TabClientEvents_P_TabClosing")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		public string TabClosing
		{
			// Not listed in PostBackAction, so it always maps to Off. Only the TabClosed event
			// after it can post back.
			get
			{
				return this.GetProperty(TabClosingID);
			}
			set
			{
				this.SetProperty(TabClosingID, value);
			}
		}

        /// <summary>
        /// TabClosed: A clientside event handler that is called after a tab is closed
        /// </summary>
		[Infragistics.Web.UI.Framework.ClientSideEventArgumentsAttribute("sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabItemPostBackEventArgs")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor," + Infragistics.Shared.AssemblyRef.Design, typeof(UITypeEditor))]
		[SwitchToDesignView(true)]
		[LocalizedDescription("LD_TabClientEvents_P_TabClosed")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		public string TabClosed
		{
			// Can post back. The behaviour comes from AutoPostBackFlags.TabClosed on the owning
			// WebTab.
			get
			{
				return this.GetProperty(TabClosedID);
			}
			set
			{
				this.SetProperty(TabClosedID, value);
			}
		}

        /// <summary>
        /// AjaxSubmitting: A clientside script to be executed before new ajax content is loaded
        /// </summary>
		[Infragistics.Web.UI.Framework.ClientSideEventArgumentsAttribute("sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabItemCancelEventArgs")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor," + Infragistics.Shared.AssemblyRef.Design, typeof(UITypeEditor))]
		[SwitchToDesignView(true)]
		[LocalizedDescription("LD_TabClientEvents_P_AjaxSubmitting")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		public string AjaxSubmitting
		{
			// None of the Ajax or Url events appear in PostBackAction, so none of them can trigger
			// an automatic postback, whatever the owner's flags say.
			get
			{
				return this.GetProperty(AjaxSubmittingID);
			}
			set
			{
				this.SetProperty(AjaxSubmittingID, value);
			}
		}

        /// <summary>
        /// AjaxSubmitted: A clientside script to be executed after requesting ajax content of tab item
        /// </summary>
		[Infragistics.Web.UI.Framework.ClientSideEventArgumentsAttribute("sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabItemEventArgs")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor," + Infragistics.Shared.AssemblyRef.Design, typeof(UITypeEditor))]
		[SwitchToDesignView(true)]
		[LocalizedDescription("LD_TabClientEvents_P_AjaxSubmitted")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		public string AjaxSubmitted
		{
			get
			{
				return this.GetProperty(AjaxSubmittedID);
			}
			set
			{
				this.SetProperty(AjaxSubmittedID, value);
			}
		}

        /// <summary>
        /// AjaxLoaded: A clientside script to be executed after ajax content is loaded during tab item render
        /// </summary>
		[Infragistics.Web.UI.Framework.ClientSideEventArgumentsAttribute("sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabItemEventArgs")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor," + Infragistics.Shared.AssemblyRef.Design, typeof(UITypeEditor))]
		[SwitchToDesignView(true)]
		[LocalizedDescription("LD_TabClientEvents_P_AjaxLoaded")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		public string AjaxLoaded
		{
			get
			{
				return this.GetProperty(AjaxLoadedID);
			}
			set
			{
				this.SetProperty(AjaxLoadedID, value);
			}
		}

        /// <summary>
        /// UrlSubmitting: A clientside script to be executed before a new url was started to load
        /// </summary>
		[Infragistics.Web.UI.Framework.ClientSideEventArgumentsAttribute("sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabItemCancelEventArgs")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor," + Infragistics.Shared.AssemblyRef.Design, typeof(UITypeEditor))]
		[SwitchToDesignView(true)]
		[LocalizedDescription("LD_TabClientEvents_P_UrlSubmitting")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		public string UrlSubmitting
		{
			get
			{
				return this.GetProperty(UrlSubmittingID);
			}
			set
			{
				this.SetProperty(UrlSubmittingID, value);
			}
		}

        /// <summary>
        /// UrlSubmitted: A clientside script to be executed after request for url load
        /// </summary>
		[Infragistics.Web.UI.Framework.ClientSideEventArgumentsAttribute("sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabItemEventArgs")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor," + Infragistics.Shared.AssemblyRef.Design, typeof(UITypeEditor))]
		[SwitchToDesignView(true)]
		[LocalizedDescription("LD_TabClientEvents_P_UrlSubmitted")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		public string UrlSubmitted
		{
			get
			{
				return this.GetProperty(UrlSubmittedID);
			}
			set
			{
				this.SetProperty(UrlSubmittedID, value);
			}
		}

        /// <summary>
        /// UrlLoadRequest: A clientside script to be executed before requesting url load
        /// </summary>
		[Infragistics.Web.UI.Framework.ClientSideEventArgumentsAttribute("sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabItemEventArgs")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor," + Infragistics.Shared.AssemblyRef.Design, typeof(UITypeEditor))]
		[SwitchToDesignView(true)]
		[LocalizedDescription("LD_TabClientEvents_P_UrlLoadRequest")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		public string UrlLoadRequest
		{
			get
			{
				return this.GetProperty(UrlLoadRequestID);
			}
			set
			{
				this.SetProperty(UrlLoadRequestID, value);
			}
		}

        /// <summary>
        /// UrlLoaded: A clientside script to be executed after an url content was loaded successfully during tab item render
        /// </summary>
		[Infragistics.Web.UI.Framework.ClientSideEventArgumentsAttribute("sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabItemEventArgs")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor," + Infragistics.Shared.AssemblyRef.Design, typeof(UITypeEditor))]
		[SwitchToDesignView(true)]
		[LocalizedDescription("LD_TabClientEvents_P_UrlLoaded")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		public string UrlLoaded
		{
			get
			{
				return this.GetProperty(UrlLoadedID);
			}
			set
			{
				this.SetProperty(UrlLoadedID, value);
			}
		}

        /// <summary>
        /// IndicatorShow: A clientside script to be executed before showing loading indicator
        /// </summary>
		[Infragistics.Web.UI.Framework.ClientSideEventArgumentsAttribute("sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabItemCancelEventArgs")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor," + Infragistics.Shared.AssemblyRef.Design, typeof(UITypeEditor))]
		[SwitchToDesignView(true)]
		[LocalizedDescription("LD_TabClientEvents_P_IndicatorShow")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		public string IndicatorShow
		{
			get
			{
				return this.GetProperty(IndicatorShowID);
			}
			set
			{
				this.SetProperty(IndicatorShowID, value);
			}
		}

        /// <summary>
        /// IndicatorHide: A clientside script to be executed before hiding loading indicator
        /// </summary>
		[Infragistics.Web.UI.Framework.ClientSideEventArgumentsAttribute("sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabItemCancelEventArgs")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor," + Infragistics.Shared.AssemblyRef.Design, typeof(UITypeEditor))]
		[SwitchToDesignView(true)]
		[LocalizedDescription("LD_TabClientEvents_P_IndicatorHide")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		public string IndicatorHide
		{
			get
			{
				return this.GetProperty(IndicatorHideID);
			}
			set
			{
				this.SetProperty(IndicatorHideID, value);
			}
		}

        /// <summary>
        /// Focus: A clientside script to be executed when the tab got a focus
        /// </summary>
		[Infragistics.Web.UI.Framework.ClientSideEventArgumentsAttribute("sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.EventArgs")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor," + Infragistics.Shared.AssemblyRef.Design, typeof(UITypeEditor))]
		[SwitchToDesignView(true)]
		[LocalizedDescription("LD_TabClientEvents_P_Focus")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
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

        /// <summary>
        /// Blur: A clientside script to be executed when the tab lost its focus
        /// </summary>
		[Infragistics.Web.UI.Framework.ClientSideEventArgumentsAttribute("sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.EventArgs")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor," + Infragistics.Shared.AssemblyRef.Design, typeof(UITypeEditor))]
		[SwitchToDesignView(true)]
		[LocalizedDescription("LD_TabClientEvents_P_Blur")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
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

        /// <summary>
        /// KeyDown: A clientside script to be executed when a key was pressed (key down) and when the tab has the focus
        /// </summary>
		[Infragistics.Web.UI.Framework.ClientSideEventArgumentsAttribute("sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabItemCancelEventArgs")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor," + Infragistics.Shared.AssemblyRef.Design, typeof(UITypeEditor))]
		[SwitchToDesignView(true)]
		[LocalizedDescription("LD_TabClientEvents_P_KeyDown")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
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

        /// <summary>
        /// ActiveTabChange: A clientside script to be executed before the active tab changes
        /// </summary>
		[Infragistics.Web.UI.Framework.ClientSideEventArgumentsAttribute("sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabItemCancelEventArgs")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor," + Infragistics.Shared.AssemblyRef.Design, typeof(UITypeEditor))]
		[SwitchToDesignView(true)]
		[LocalizedDescription("LD_TabClientEvents_P_ActiveTabChange")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		public string ActiveTabChange
		{
			get
			{
				return this.GetProperty(ActiveTabChangeID);
			}
			set
			{
				this.SetProperty(ActiveTabChangeID, value);
			}
		}

        /// <summary>
        /// TabMovingStart: A clientside script to be executed before starting moving
        /// </summary>
		[Infragistics.Web.UI.Framework.ClientSideEventArgumentsAttribute("sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabMovingEventArgs")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor," + Infragistics.Shared.AssemblyRef.Design, typeof(UITypeEditor))]
		[SwitchToDesignView(true)]
		[LocalizedDescription("LD_TabClientEvents_P_TabMovingStart")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		public string TabMovingStart
		{
			// Of the five moving events, only TabMovedEnd is mapped in PostBackAction.
			// TabMovingStart, TabMoving, TabMoved and TabMovingEnd always map to Off.
			get
			{
				return this.GetProperty(TabMovingStartID);
			}
			set
			{
				this.SetProperty(TabMovingStartID, value);
			}
		}

        /// <summary>
        /// TabMoving: A clientside script to be executed while tab is still moving
        /// </summary>
		[Infragistics.Web.UI.Framework.ClientSideEventArgumentsAttribute("sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabMovingEventArgs")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor," + Infragistics.Shared.AssemblyRef.Design, typeof(UITypeEditor))]
		[SwitchToDesignView(true)]
		[LocalizedDescription("LD_TabClientEvents_P_TabMoving")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		public string TabMoving
		{
			get
			{
				return this.GetProperty(TabMovingID);
			}
			set
			{
				this.SetProperty(TabMovingID, value);
			}
		}

        /// <summary>
        /// TabMoved: A clientside script to be executed after tab moved
        /// </summary>
		[Infragistics.Web.UI.Framework.ClientSideEventArgumentsAttribute("sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabMovedEventArgs")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor," + Infragistics.Shared.AssemblyRef.Design, typeof(UITypeEditor))]
		[SwitchToDesignView(true)]
		[LocalizedDescription("LD_TabClientEvents_P_TabMoved")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		public string TabMoved
		{
			// Despite the name, the owner's AutoPostBackFlags.TabMoved setting does not apply to
			// this event. PostBackAction returns Off for TabMovedID and uses that flag for
			// TabMovedEndID instead.
			get
			{
				return this.GetProperty(TabMovedID);
			}
			set
			{
				this.SetProperty(TabMovedID, value);
			}
		}

        /// <summary>
        /// TabMovingEnd: A clientside script to be executed before ending moving
        /// </summary>
		[Infragistics.Web.UI.Framework.ClientSideEventArgumentsAttribute("sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabMovingEventArgs")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor," + Infragistics.Shared.AssemblyRef.Design, typeof(UITypeEditor))]
		[SwitchToDesignView(true)]
		[LocalizedDescription("LD_TabClientEvents_P_TabMovingEnd")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		public string TabMovingEnd
		{
			get
			{
				return this.GetProperty(TabMovingEndID);
			}
			set
			{
				this.SetProperty(TabMovingEndID, value);
			}
		}

        /// <summary>
        /// TabMovedEnd: A clientside script to be executed after ending moving
        /// </summary>
		[Infragistics.Web.UI.Framework.ClientSideEventArgumentsAttribute("sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabItemPostBackEventArgs")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor," + Infragistics.Shared.AssemblyRef.Design, typeof(UITypeEditor))]
		[SwitchToDesignView(true)]
		[LocalizedDescription("LD_TabClientEvents_P_TabMovedEnd")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		public string TabMovedEnd
		{
			// Its postback behaviour is taken from AutoPostBackFlags.TabMoved, not from a flag
			// named after this property.
			get
			{
				return this.GetProperty(TabMovedEndID);
			}
			set
			{
				this.SetProperty(TabMovedEndID, value);
			}
		}

        /// <summary>
        /// TabAdding: A clientside script to be executed before adding a new item
        /// </summary>
		[Infragistics.Web.UI.Framework.ClientSideEventArgumentsAttribute("sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabItemCancelEventArgs")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor," + Infragistics.Shared.AssemblyRef.Design, typeof(UITypeEditor))]
		[SwitchToDesignView(true)]
		[LocalizedDescription("LD_TabClientEvents_P_TabAdding")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		public string TabAdding
		{
			// Not listed in PostBackAction, so adding a tab does not post back at this stage. Only
			// TabAdded can.
			get
			{
				return this.GetProperty(TabAddingID);
			}
			set
			{
				this.SetProperty(TabAddingID, value);
			}
		}

        /// <summary>
        /// TabAdded: A clientside script to be executed after the slide animation
        /// </summary>
		[Infragistics.Web.UI.Framework.ClientSideEventArgumentsAttribute("sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabItemPostBackEventArgs")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor," + Infragistics.Shared.AssemblyRef.Design, typeof(UITypeEditor))]
		[SwitchToDesignView(true)]
		[LocalizedDescription("LD_TabClientEvents_P_TabAdded")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		public string TabAdded
		{
			// Can post back, governed by AutoPostBackFlags.TabAdded. TabAddAnimationEnded, which
			// follows it in the ID order, always maps to Off.
			get
			{
				return this.GetProperty(TabAddedID);
			}
			set
			{
				this.SetProperty(TabAddedID, value);
			}
		}

        /// <summary>
        /// TabAddAnimationEnded: A clientside script to be executed after the animation is ended
        /// </summary>
		[Infragistics.Web.UI.Framework.ClientSideEventArgumentsAttribute("sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabItemEventArgs")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor," + Infragistics.Shared.AssemblyRef.Design, typeof(UITypeEditor))]
		[SwitchToDesignView(true)]
		[LocalizedDescription("LD_TabClientEvents_P_TabAddAnimationEnded")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		public string TabAddAnimationEnded
		{
			get
			{
				return this.GetProperty(TabAddAnimationEndedID);
			}
			set
			{
				this.SetProperty(TabAddAnimationEndedID, value);
			}
		}

        /// <summary>
        /// StartEditing: A clientside script to be executed when editing text started
        /// </summary>
		[Infragistics.Web.UI.Framework.ClientSideEventArgumentsAttribute("sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabItemCancelEventArgs")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor," + Infragistics.Shared.AssemblyRef.Design, typeof(UITypeEditor))]
		[SwitchToDesignView(true)]
		[LocalizedDescription("LD_TabClientEvents_P_StartEditing")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		public string StartEditing
		{
			get
			{
				return this.GetProperty(StartEditingID);
			}
			set
			{
				this.SetProperty(StartEditingID, value);
			}
		}

        /// <summary>
        /// EndEditing: A clientside script to be executed when editing text ended
        /// </summary>
		[Infragistics.Web.UI.Framework.ClientSideEventArgumentsAttribute("sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabItemEndEditingEventArgs")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor," + Infragistics.Shared.AssemblyRef.Design, typeof(UITypeEditor))]
		[SwitchToDesignView(true)]
		[LocalizedDescription("LD_TabClientEvents_P_EndEditing")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		public string EndEditing
		{
			get
			{
				return this.GetProperty(EndEditingID);
			}
			set
			{
				this.SetProperty(EndEditingID, value);
			}
		}

		/// <summary>
		/// Fetched from the owner on first use and then reused for the lifetime of this instance.
		/// The cast depends on Owner being a WebTab, which the constructor's parameter type
		/// guarantees for instances built through it.
		/// </summary>
		private TabAutoPostBackFlags AutoPostBackFlags
		{
			get
			{
				// Null means the value has not been fetched yet. If the owner's property itself
				// returned null, the lookup would be repeated on every read.
				if (this._autoPostBack == null)
					this._autoPostBack = ((WebTab)Owner).AutoPostBackFlags;

				return this._autoPostBack;
			}
		}

		/// <summary>
		/// Maps an event ID from this class's numbering to its automatic postback behaviour. Only
		/// the four events declared with TabItemPostBackEventArgs are listed, and each of them
		/// defers to a flag on the owner.
		/// </summary>
		protected override AutoPostBackFlag PostBackAction(int indexOfClientEventName)
		{
			switch (indexOfClientEventName)
			{
				// The case labels use the same ID constants as the properties, so the incoming
				// index must be in that numbering (3 to 35), not a position in _namesLocal.
				case SelectedIndexChangedID:
					return this.AutoPostBackFlags.SelectedIndexChanged;
				case TabAddedID:
					return this.AutoPostBackFlags.TabAdded;
				// TabMovedEnd is governed by the flag named TabMoved. The TabMoved event (ID 28)
				// falls through to the default case.
				case TabMovedEndID:
					return this.AutoPostBackFlags.TabMoved;
				case TabClosedID:
					return this.AutoPostBackFlags.TabClosed;
				// Every other ID, including any not declared in this class, yields Off, so its
				// script runs on the client without an automatic postback.
				default:
					return AutoPostBackFlag.Off;
			}
		}

        /// <summary>
        /// Order and count must match the ID constants: position n holds the name for ID 3 + n. For
        /// example, "MouseOver" at position 0 is ID 3, "TabClosed" at position 9 is ID 12, and
        /// "EndEditing" at position 32 is ID 35. Each string is written the same as its property
        /// name.
        /// </summary>
        private static string[] _namesLocal = new string[] 
            {
                "MouseOver",
                "MouseOut",
                "MouseDown",
                "Scrolling",
                "Scrolled",
                "SelectedIndexChanging",
                "SelectedIndexChanged",
                "Loaded",
                "TabClosing",
                "TabClosed",
				"AjaxSubmitting",
				"AjaxSubmitted",
				"AjaxLoaded",
				"UrlSubmitting",
				"UrlSubmitted",
				"UrlLoadRequest",
				"UrlLoaded",
				"IndicatorShow",
				"IndicatorHide",
				"Focus",
				"Blur",
				"KeyDown",
				"ActiveTabChange",
				"TabMovingStart",
				"TabMoving",
				"TabMoved",
				"TabMovingEnd",
				"TabMovedEnd",
				"TabAdding",
				"TabAdded",
				"TabAddAnimationEnded",
				"StartEditing",
				"EndEditing"
			};
    }
}
