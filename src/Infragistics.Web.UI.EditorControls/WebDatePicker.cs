using System;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Drawing;
using Infragistics.Web.UI.Framework.Utilities;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.EditorControls
{
    /// <summary>
    /// Provides a control for capturing date input or else a date parser.  
    /// When it is initialized next to the WebMonthCalendar control, you will get default functionality by date picker calendar.
    /// </summary>    
    [ToolboxData("<{0}:WebDatePicker runat=\"server\"></{0}:WebDatePicker>")]
    [System.Drawing.ToolboxBitmap(typeof(WebDatePicker), "WebDatePicker.png")]
    [UltraLicense("WebDatePicker")]
    [LicenseProvider(typeof(UltraLicenseProvider))]
    public class WebDatePicker : WebDateTimeEditor
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="WebDatePicker"/> class.
        /// </summary>
        public WebDatePicker()
            : base()
        {
            this._editType = UltraWebEditType.DatePicker;
            // Both the default and the current value are set to OnRight for the date picker.
            this.Buttons.DefaultCustomButtonDisplay = this.Buttons.CustomButtonDisplay = ButtonDisplay.OnRight;
        }

        #endregion //Constructor

        #region Constants

        private const string           DefaultCalendarID   = "_ig_def_dp_cal";
        private const string           DefaultAsyncPrefixID = "_x_";
        private const string           CalendarRegistrationKey = "IG_DATE_PICK_KEY";

        #endregion //Constants

        #region Fields

        private string _calendarID;
        private EventHandler _pageLoadComplete;
        private EventHandler _pagePreRenderComplete;

        #endregion //Fields

        #region Properties

        #region Public Properties

        #region DropDownCalendarID

        /// <summary>
        /// Returns or sets a value indicating the unique ID of the  WebMonthCalendar that will be used as the 
        /// drop-down calendar for the WebDatePicker control.
        /// </summary>
        [LocalizedDescription("LD_DatePicker_DropDownCalendarID")]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [LocalizedCategory("LC_Behavior")]
        public string DropDownCalendarID
        {
            get
            {
                object v = this.ViewState[DropDownCalendarIDID];
                // A missing or non-string view state entry reads as an empty ID, meaning use the
                // shared calendar.
                return v is string ? (string)v : "";
            }
            set
            {
                // Clears the cached resolution so OnPreRender resolves the new ID.
                this._calendarID = null;  // reset calendar ID
                this.ViewState[DropDownCalendarIDID] = value;
            }
        }

        #endregion  //DropDownCalendarID

        #region AlwaysInEditMode
        /// <summary>
        /// Returns or sets a value indicating if the edit mode should be toggled.
        /// </summary>
        /// <value>When true, the edit mode will remain Active and clicking the dropdown will just open and close the calendar.</value>
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_DatePicker_AlwaysInEditMode")]
        [LocalizedCategory("LC_Behavior")]
        [DefaultValue(true)]
        public bool AlwaysInEditMode
        {
            get { return this.RunBot.GetValue(AlwaysInEditModeID, true); }
            set { this.RunBot.SetValue(AlwaysInEditModeID, value); }
        }
        #endregion //AlwaysInEditMode

        #region OpenCalendarOnFocus
        /// <summary>
        /// Gets or sets a value indicating whether the calendar will be opened when the editor is focused.
        /// </summary>
        /// <value>
        /// <c>true</c> if [open calendar on focus]; otherwise, <c>false</c>.
        /// </value>
        [LocalizedCategory("LC_Behavior")]
        [LocalizedDescription("LD_DatePicker_OpenCalendarOnFocus")]
        [NotifyParentProperty(true)]
        [DefaultValue(false)]
        public bool OpenCalendarOnFocus
        {
            get { return this.RunBot.GetValue(OpenCalendarOnFocusID, false); }
            set { this.RunBot.SetValue(OpenCalendarOnFocusID, value); }
        }
        #endregion //OpenCalendarOnFocus

        #region EditMode

        /// <summary>
        /// Returns or sets a value indicating if the user can edit the text of the WebDatePicker.
        /// </summary>
        [LocalizedDescription("LD_DatePicker_EditMode")]
        [NotifyParentProperty(true)]
        [DefaultValue(typeof(DatePickerEditMode), "KeyboardAndCalendar")]
        [LocalizedCategory("LC_Behavior")]
        public DatePickerEditMode EditMode
        {
            get
            {
                return (DatePickerEditMode)this.RunBot.GetValue(EditModeID, (int)DatePickerEditMode.KeyboardAndCalendar);
            }
            set
            {
                this.RunBot.SetValue(EditModeID, (int)value);
            }
        }
        #endregion //EditMode

        #region ClientEvents
        /// <summary>
        /// Returns the <see cref="TextEditorClientEvents"/>
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public override TextEditorClientEvents ClientEvents
        {
            get
            {
                return base.ClientEvents;
            }
        }
        #endregion //ClientEvents

        #region ClientSideEvents

        /// <summary>
        /// Returns the <see cref="ClientEvents"/> of the <see cref="WebDatePicker"/>.
        /// </summary>
        [LocalizedCategory("LC_Behavior")]
        [LocalizedDescription("LD_P_ClientEvents")]
        [NotifyParentProperty(true)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public DatePickerClientEvents ClientSideEvents
        {
            get { return (DatePickerClientEvents)base.GetClientEventsObject(); }
        }

        /// <summary>
        /// Creates instance of the type of the client-side events object to be used by the control.
        /// </summary>
        /// <remarks>
        /// <para class="note">
        /// <b>Note:</b> This method is only called at runtime if the control doesnt have a value already for the <see cref="Infragistics.Web.UI.Framework.ClientEventsBase.ClientObject"/> 
        /// property. The control can override this method to return different client events implementation
        /// to be used by the control to expose its events and their listeners.
        /// </para>        
        /// </remarks>
        /// <seealso cref="Infragistics.Web.UI.Framework.ClientEventsBase.ClientObject"/>
        /// <returns>The instance of the client events object ot be used by this control.</returns>
        protected override ClientEventsBase CreateClientEvents()
        {
            return new DatePickerClientEvents( this, this.IsTrackingViewState );
        }

        /// <summary>
        /// NOTE: Do not call this method from user code. This method is intended for internal use only.
        /// </summary>
        /// <exclude />
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected bool ShouldSerializeClientSideEvents()
        {
            return base.ShouldSerializeClientEvents();
        }

        /// <summary>
        /// Resets the<see cref="ClientSideEvents"/> to default settings.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void ResetClientSideEvents()
        {
            base.ResetClientEvents();
        }
        #endregion //ClientSideEvents

        #region CalendarAnimation

        private Infragistics.Web.UI.Framework.SlideFadeAnimation _calendarAnimation;

        /// <summary>
        /// Provides access to specific animation effect settings used when the DropDownCalendar is shown or hidden (drop down closes).
        /// </summary>
        [LocalizedCategory("LC_Behavior")]
        [LocalizedDescription("LD_DatePicker_CalendarAnimation")]
        [NotifyParentProperty(true)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Infragistics.Web.UI.Framework.SlideFadeAnimation CalendarAnimation
        {
            get
            {
                if (this._calendarAnimation == null)
                {
                    this._calendarAnimation = new Infragistics.Web.UI.Framework.SlideFadeAnimation(this.RunBot, "CalendarAnimation");
                }

                return this._calendarAnimation;
            }
        }

        /// <summary>
        /// NOTE: Do not call this method from user code. This method is intended for internal use only.
        /// </summary>
        /// <exclude />
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected bool ShouldSerializeCalendarAnimation()
        {
            // Reads the field instead of the property so that checking does not create the
            // animation object.
            return null != this._calendarAnimation && false == this._calendarAnimation.IsEmpty;
        }

        /// <summary>
        /// Resets all values for CalendarAnimation.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void ResetCalendarAnimation()
        {
            // Nothing is reset when the animation was never created or is already empty.
            if (this.ShouldSerializeCalendarAnimation())
            {
                this.CalendarAnimation.Reset();
            }
        }

        #endregion // CalendarAnimation

        #endregion //Public Properties

        #endregion //Properties

        #region Methods

        #region Public Methods

        /// <summary>
        /// Binds the DropDownCalendarID to the specified calendar and hides it's display.
        /// </summary>
        /// <param name="calendar"></param>
        public void SetDropDownCalendar(WebMonthCalendar calendar)
        {
            // A null calendar leaves the current binding unchanged.
            if (null == calendar)
            {
                return;
            }
            // Both fields get the ClientID, so OnPreRender treats the calendar as already resolved
            // and skips its own search.
            this._calendarID = this.DropDownCalendarID = calendar.ClientID;
            WebDatePicker.HideCalendar(calendar);
        }

        /// <summary>
        /// Returns a Default Calendar that was created for all WebDatePickers that don't have DropDownCalendarID specified
        /// and on the same page.
        /// <p class="body">For this calendar to exist (to get rendered on the client) at least one WebDatePicker must be rendered,
        /// which means the Page must have reached at least PreRender, which it always does except when the exception is thrown.
        /// If the application is generating an exception before PreRender and handles the error on the Application.Error event and
        /// continues to call WebDatePicker.FindSharedCalendar from an Application or Page Method the call will resolve the shared calendar.
        /// </p>
        /// </summary>
        /// <returns></returns>
        public WebMonthCalendar FindSharedCalendar()
        {
            WebMonthCalendar sharedCalendar = null;
            Page page = this.Page;
            if (null != page && null != page.Form)
            {
                sharedCalendar = page.Form.FindControl(WebDatePicker.DefaultCalendarID) as WebMonthCalendar;
            }

            // The form is searched first for the full-postback name, then the parent for the
            // per-picker async name created by EnsureSharedCalendar.
            if (null == sharedCalendar && null != this.Parent)
            {
                sharedCalendar = this.Parent.FindControl(this.ID + WebDatePicker.DefaultAsyncPrefixID + WebDatePicker.DefaultCalendarID) as WebMonthCalendar;
            }

            return sharedCalendar;
        }

        #endregion Public Methods

        #region Internal Methods
        /// <summary>
        /// Gets the ID of the Calendar used as DropDownCalendar
        /// </summary>
        /// <returns></returns>
        internal protected override string GetCalendarID()
        {
            // Order of precedence: the resolved ClientID, then DropDownCalendarID, then the shared
            // calendar. The default ID is returned even before the shared calendar has been
            // created.
            string calID = this._calendarID == null ? this.DropDownCalendarID : this._calendarID;
            WebMonthCalendar sharedCalendar = string.IsNullOrEmpty(calID) ? this.FindSharedCalendar() : null;
            return string.IsNullOrEmpty(calID) ? (sharedCalendar == null ? WebDatePicker.DefaultCalendarID : sharedCalendar.ClientID) : calID;
        }
        #endregion Internal Methods

        #region Protected/Private Methods
        /// <summary>
        /// Record properties in the StringBuilder variable passed
        /// </summary>
        /// <param name="str">A StringBuilder where all properties will be recorded</param>
        public override void RenderProps(StringBuilder str)
        {
            base.RenderProps(str);
            // The animation settings are appended as a quoted string after all base properties.
            str.Append(",\"");
            str.Append(this.CalendarAnimation.SaveToClient());
            str.Append('"');
        }
        /// <summary>
        /// Resolves the drop-down calendar from DropDownCalendarID and hides it.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);

            // delay setting up the SharedCalendar until PreRender
            if (null != this._calendarID)
            {
                return; // already initialized
            }

            string calID = this.DropDownCalendarID;
            if (calID.Length == 0)
            {
                HttpContext context = HttpContext.Current;

                // 07/20/11 - if no caledar is configured yet, then assume we are going to at least 2 options
                if (context != null && context.Items != null)
                {
                    context.Items[WebDatePicker.CalendarRegistrationKey] = UltraWebEditType.DatePicker;
                }
                return;
            }

            HtmlForm form = this.Page == null ? null : this.Page.Form;
            if (form == null)
            {
                return;
            }

            // FindControl only searches one naming container. The search starts at the form and
            // then climbs the picker's ancestors, so an ID relative to an enclosing container is
            // still found.
            WebMonthCalendar sharedCalendar = form.FindControl(calID) as WebMonthCalendar;

            Control cur = this;
            while (null == sharedCalendar && null != (cur = cur.Parent))
            {
                sharedCalendar = cur.FindControl(calID) as WebMonthCalendar;
            }
            // When the configured ID was relative, the resolved ClientID is cached so
            // GetCalendarID renders the client-side ID instead of the raw one.
            if (null != sharedCalendar && sharedCalendar.ClientID.Equals(calID) == false)
            {
                // 07/17/11 - if it's relative to the current container, then use the raw id
                this._calendarID = sharedCalendar.ClientID;
            }

            // HideCalendar ignores null, so an unresolved ID leaves nothing to hide.
            WebDatePicker.HideCalendar(sharedCalendar);
        }

        /// <summary>
        /// Hides the default or specified calendar from the client upon initialization
        /// </summary>
        /// <param name="cal">Specified calendar (usually the DefaultSharedCalendar)</param>
        private static void HideCalendar(WebMonthCalendar cal)
        {
            if (null != cal)
            {
                // Each style is written only when it differs. Absolute positioning keeps the
                // calendar out of the page flow when it drops down, and display and visibility
                // keep it hidden until opened.
                if (cal.Style[HtmlTextWriterStyle.Position] != "absolute")
                {
                    cal.Style.Add(HtmlTextWriterStyle.Position, "absolute");
                }
                if (cal.Style[HtmlTextWriterStyle.Display] != "none")
                {
                    cal.Style.Add(HtmlTextWriterStyle.Display, "none");
                }
                if (cal.Style[HtmlTextWriterStyle.Visibility] != "hidden")
                {
                    cal.Style.Add(HtmlTextWriterStyle.Visibility, "hidden");
                }
            }
        }

        /// <summary>
        /// Make sure all calendars are hooked up properly
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            //in the parser-less scenario, the prerander step will take care of setting the calendar as the openeditor event will get checked before this code will get a chance to run
            //when the control is created based on a markup parser this step is required to generate the default calendar.
            if (this.DropDownCalendarID.Length == 0 && this.DesignMode == false)
            {
                EnsureSharedCalendar(this, null, null, null);
            }
        }

        /// <summary>
        /// Call this method from any application method (but not page) to ensure that the shared calendar is 
        /// well built and will show up at render.
        /// <p class="body">
        /// When the page is in AJAX Async PostBack, if CreateDefaultCalendar creates the
        /// the shared calendar it will give it an special name with the _x_ prefix so it can be 
        /// later on restored and used during a full post back</p>
        /// </summary>
        public void EnsureSharedCalendar()
        {
            // The dummy sender and EventArgs make this an ensure pass, so the calendar is created
            // now rather than at LoadComplete.
            EnsureSharedCalendar(this, "x", System.EventArgs.Empty, null);
        }

        /// <summary>
        /// Call this method from any application method (but not page) to ensure that the shared calendar is 
        /// well built and will show up at render.
        /// </summary>
        /// <param name="page"></param>
        public static void EnsureSharedCalendar(Page page)
        {
            // Without an owner no page events are hooked and the calendar always goes into the
            // form under the default ID.
            EnsureSharedCalendar(null, "x", System.EventArgs.Empty, page);
        }

        private void EnsureSharedCalendar(object sender, EventArgs e)
        {
            // LoadComplete handler. The page is the sender, so this runs as an ensure pass.
            EnsureSharedCalendar(this, sender, e, null);
        }
        private static void EnsureSharedCalendar(WebDatePicker owner, object sender, System.EventArgs e, Page page)
        {
            if (null == page)
            {
                if (owner == null)
                {
                    return;
                }

                page = owner.Page;
            }

            HttpContext context = HttpContext.Current;
            if (page == null || context == null || context.Items == null)
            {
                return;
            }

            // Both the LoadComplete handler and the public EnsureSharedCalendar overloads pass a
            // non-null sender and EventArgs, so they are the ensure pass that may create the
            // calendar. OnLoad passes nulls and only registers.
            bool isEnsure = sender != null && e != null;

            // The request-wide key holds 1 after an OnLoad registration, 2 after an ensure pass,
            // or the marker OnPreRender stores. It is null only for the first picker of the
            // request.
            object val = context.Items[WebDatePicker.CalendarRegistrationKey];
            
            // 07/17/11 - If sender is null then we are calling from OnLoad so just store a value
            if (val != null)
            {
                // Only the first picker to reach OnLoad in a request hooks the page events. Later
                // pickers stop here.
                if (!isEnsure)
                {
                    return;
                }
                else if (val is int && (int)val > 1)
                {
                    return;
                }
            }

            if (null != owner)
            {
                // Hooked at most once per picker. The LoadComplete handler creates the calendar,
                // and the PreRenderComplete handler may later drop it.
                if (isEnsure == false && owner._pageLoadComplete == null)
                {
                    owner._pageLoadComplete = new EventHandler(owner.EnsureSharedCalendar);
                    page.LoadComplete += owner._pageLoadComplete;

                    owner._pagePreRenderComplete = new EventHandler(owner.Page_PreRenderComplete);
                    page.PreRenderComplete += owner._pagePreRenderComplete;
                }

                // Unhooking after the first ensure pass keeps a later LoadComplete from running
                // the creation again.
                if (isEnsure && owner._pageLoadComplete != null)
                {
                    page.LoadComplete -= owner._pageLoadComplete;
                    owner._pageLoadComplete = null;
                }
            }

            // Marks what has run so far: 1 means registered only, 2 means ensured.
            // Page_PreRenderComplete reads this value.
            context.Items[WebDatePicker.CalendarRegistrationKey] = isEnsure ? 2 : 1;

            HtmlForm form = page.Form;
            // Only the ensure pass creates the calendar, and only when a form exists that does not
            // already hold the default calendar.
            if (isEnsure == false || form == null || form.FindControl(WebDatePicker.DefaultCalendarID) != null)
            {
                return;
            }

            // the checking for existing calendar only needs to happen on async post back
            // for full post back the calendar will not exist at this point
            // also, when the editor was inside a grid or was inside an hidden div
            // the form.FindControl was not finding the existing calendar and the editor
            // would end up rendering multiple ones on the same page which caused hangs on in Chrome
            int nAsyncPostBack = 0;
            ScriptManager scriptManager = ScriptManager.GetCurrent(page);
            // On an async postback, a calendar rendered by an earlier full postback is not in the
            // control tree, but its field keys come back with the form. It is found by scanning
            // the posted keys.
            if ((page.IsPostBack) && scriptManager != null && (scriptManager.IsInAsyncPostBack) && page.Request != null && page.Request.Form != null)
            {
                string[] strs = page.Request.Form.AllKeys;
                int nCount = strs == null ? 0 : strs.Length;
                // Stays 0 when there is no owner (the static page overload), so that call always
                // adds the calendar to the form under the default ID.
                nAsyncPostBack = owner == null ? 0 : nCount;
                while (nCount-- > 0)
                {
                    string strText = strs[nCount];
                    // A posted key that has the default ID but not the per-picker async name means
                    // the full-postback calendar already exists on the client, so no second one is
                    // added. The length test is the length of the default ID itself.
                    if (strText != null && strText.Length >= 14 && strText.Contains(WebDatePicker.DefaultCalendarID) &&
                        strText.Contains(WebDatePicker.DefaultAsyncPrefixID + WebDatePicker.DefaultCalendarID) == false)
                    {
                        return;
                    }
                }
            }

            try
            {
                WebMonthCalendar sharedCalendar = new WebMonthCalendar();
                // Async calendars get a per-picker name, e.g. picker "dp1" gives
                // "dp1_x__ig_def_dp_cal". FindSharedCalendar looks up the same name under the
                // picker's parent.
                sharedCalendar.ID = nAsyncPostBack > 0 ? (owner.ID + WebDatePicker.DefaultAsyncPrefixID + WebDatePicker.DefaultCalendarID) : WebDatePicker.DefaultCalendarID ;
                // The calendar is built again on each request that needs it, so it keeps no view
                // state.
                sharedCalendar.EnableViewState = false;
                WebDatePicker.HideCalendar(sharedCalendar);

                // the calendar will show in the right place if 
                // added to the parent of every containing editor container
                if (nAsyncPostBack > 0)
                {
                    // Added beside the picker, because the async update only re-renders that part
                    // of the page. This matches the Parent lookup in FindSharedCalendar.
                    owner.Parent.Controls.Add(sharedCalendar);
                }
                else
                {
                    form.Controls.Add(sharedCalendar);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Ensure that shared Calendar is either hide or configured at page prerender instead of OnLoad;
        /// ths enables programming the WebMonthCalendar from Browser event very late in the life-cycle
        /// </summary>
        void Page_PreRenderComplete(object sender, EventArgs e)
        {
            Page page = sender as Page;
            if (null == page)
            {
                page = this.Page;
            }
            if (this._pagePreRenderComplete != null && null != page)
            {
                // One-shot handler: it detaches itself so it never runs twice for the same picker.
                page.PreRenderComplete -= this._pagePreRenderComplete;
            }
            this._pagePreRenderComplete = null;

            HttpContext context = HttpContext.Current;
            object val = null;

            if (context != null && context.Items != null)
            {
                val = context.Items[WebDatePicker.CalendarRegistrationKey];
            }
            // Any picker without its own calendar that reaches OnPreRender overwrites the count
            // with the marker, and then the shared calendar is kept. If the key still holds the
            // count from EnsureSharedCalendar, no such picker rendered, so the calendar is not
            // rendered either.
            if (false == (val is int) || (int)val == UltraWebEditType.DatePicker)
            {
                return;
            }

            WebMonthCalendar sharedCalendar = this.FindSharedCalendar();
            if (null != sharedCalendar)
            {
                sharedCalendar.Visible = false;
            }
        }
        #endregion Protected/Private Methods

        #endregion Methods
    }
}
