using System.ComponentModel;
using Infragistics.Web.UI.Framework;
using System;

namespace Infragistics.Web.UI.EditorControls
{   
    /// <summary>
    /// Holds the calendar's CSS class names in the owning bot under short IDs. Every property reads
    /// and writes through GetValue and SetValue.
    /// </summary>
    public class CalendarCssClasses
    {
        private const string HeaderCssClassID = "CS0";
        private const string FooterCssClassID = "CS1";
        private const string HoverFooterCssClassID = "CS2";
        private const string PressedFooterCssClassID = "CS3";
        private const string DayOfTheWeekCssClassID = "CS4";
        private const string NextPrevButtonCssClassID = "CS5";
        private const string HoverNextPrevButtonCssClassID = "CS6";
        private const string PressedNextPrevButtonCssClassID = "CS7";
        private const string MonthYearCssClassID = "CS8";
        private const string HoverMonthYearCssClassID = "CS9";
        private const string PressedMonthYearCssClassID = "CS10";
        private const string WeekNumberCssClassID = "CS11";
        private const string DayCssClassID = "CS12";
        private const string WeekendDayCssClassID = "CS13";
        private const string OtherMonthDayCssClassID = "CS14";
        private const string TodayDayCssClassID = "CS15";
        private const string HoverDayCssClassID = "CS16";
        private const string SelectedDayCssClassID = "CS17";
        private const string FocusDayCssClassID = "CS18";
        private const string DisabledDayCssClassID = "CS19";
        private const string DropDownListCssClassID = "CS20";
        private const string ListItemCssClassID = "CS21";
        private const string HoverListItemCssClassID = "CS22";
        private const string SelectedListItemCssClassID = "CS23";
        /// <summary>
        /// Reset and IsEmpty build keys as "CS" + index from 0 up to this count. The IDs above must
        /// stay numbered CS0 onward with no gaps, and this must equal their number, or some classes
        /// will never be cleared or checked.
        /// </summary>
        private const int NumberOfProps = 24;

        private RunBot _owner = null;

        /// <summary>
        /// The owner is kept by reference, and all values live in it rather than in this object.
        /// </summary>
        internal CalendarCssClasses(RunBot owner)
        {
            _owner = owner;
        }

        /// <summary>
        /// Gets or sets a CSS class that will be applied to the calendar header. The header usually contains both buttons and the header text.
        /// </summary>
        [LocalizedDescription("LD_CalendarCssClasses_HeaderCssClass")]
        [System.ComponentModel.NotifyParentProperty(true)]
        [System.ComponentModel.DefaultValue("")]
        public string HeaderCssClass 
        {
            get { return GetValue(HeaderCssClassID); }
            set { SetValue(HeaderCssClassID, value); }
        }

        /// <summary>
        /// Gets or sets a CSS class that will be applied to the calendar footer.
        /// </summary>
        [LocalizedDescription("LD_CalendarCssClasses_FooterCssClass")]
        [System.ComponentModel.NotifyParentProperty(true)]
        [System.ComponentModel.DefaultValue("")]
        public string FooterCssClass 
        {
            get { return GetValue(FooterCssClassID); }
            set { SetValue(FooterCssClassID, value); }
        }
        
        /// <summary>
        /// Gets or sets a CSS class that will be applied to the calendar footer when the mouse pointer is hovering over it.
        /// </summary>
        [LocalizedDescription("LD_CalendarCssClasses_HoverFooterCssClass")]
        [System.ComponentModel.NotifyParentProperty(true)]
        [System.ComponentModel.DefaultValue("")]
        public string HoverFooterCssClass 
        {
            get { return GetValue(HoverFooterCssClassID); }
            set { SetValue(HoverFooterCssClassID, value); }
        }

        /// <summary>
        /// Gets or sets a CSS class that will be applied to the calendar footer when the user does a mouse down on it.
        /// </summary>
        [LocalizedDescription("LD_CalendarCssClasses_PressedFooterCssClass")]
        [System.ComponentModel.NotifyParentProperty(true)]
        [System.ComponentModel.DefaultValue("")]
        public string PressedFooterCssClass
        {
            get { return GetValue(PressedFooterCssClassID); }
            set { SetValue(PressedFooterCssClassID, value); }
        }

        /// <summary>
        /// Gets or sets a CSS class that will be applied to the calendar days of the week row. If the week numbers are visible their cell is not styled with this class.
        /// </summary>
        [LocalizedDescription("LD_CalendarCssClasses_DayOfTheWeekCssClass")]
        [System.ComponentModel.NotifyParentProperty(true)]
        [System.ComponentModel.DefaultValue("")]
        public string DayOfTheWeekCssClass 
        {
            get { return GetValue(DayOfTheWeekCssClassID); }
            set { SetValue(DayOfTheWeekCssClassID, value); }
        }

        /// <summary>
        /// Gets or sets a CSS class that will be applied to the calendar day cells.
        /// </summary>
        [LocalizedDescription("LD_CalendarCssClasses_DayCssClass")]
        [System.ComponentModel.NotifyParentProperty(true)]
        [System.ComponentModel.DefaultValue("")]
        public string DayCssClass 
        {
            get { return GetValue(DayCssClassID); }
            set { SetValue(DayCssClassID, value); }
        }

        /// <summary>
        /// Gets or sets a CSS class that will be applied to the calendar day cell when the mouse pointer hovers it.
        /// </summary>
        [LocalizedDescription("LD_CalendarCssClasses_HoverDayCssClass")]
        [System.ComponentModel.NotifyParentProperty(true)]
        [System.ComponentModel.DefaultValue("")]
        public string HoverDayCssClass
        {
            get { return GetValue(HoverDayCssClassID); }
            set { SetValue(HoverDayCssClassID, value); }
        }        
        
        /// <summary>
        /// Gets or sets a CSS class that will be applied to the weekend days cells. This class only affects dates that belong to the current month.
        /// </summary>
        [LocalizedDescription("LD_CalendarCssClasses_WeekendDayCssClass")]
        [System.ComponentModel.NotifyParentProperty(true)]
        [System.ComponentModel.DefaultValue("")]
        public string WeekendDayCssClass 
        {
            get { return GetValue(WeekendDayCssClassID); }
            set { SetValue(WeekendDayCssClassID, value); }
        }

        /// <summary>
        /// Gets or sets a CSS class that will be applied to the day cells that belong to other
        /// months, than the one currently being shown in the editor.
        /// </summary>
        [LocalizedDescription("LD_CalendarCssClasses_OtherMonthDayCssClass")]
        [System.ComponentModel.NotifyParentProperty(true)]
        [System.ComponentModel.DefaultValue("")]
        public string OtherMonthDayCssClass 
        {
            get { return GetValue(OtherMonthDayCssClassID); }
            set { SetValue(OtherMonthDayCssClassID, value); }
        }

        /// <summary>
        /// Gets or sets a CSS class that will be applied on the day cell that represents today.
        /// </summary>
        [LocalizedDescription("LD_CalendarCssClasses_TodayDayCssClass")]
        [System.ComponentModel.NotifyParentProperty(true)]
        [System.ComponentModel.DefaultValue("")]
        public string TodayDayCssClass 
        {
            get { return GetValue(TodayDayCssClassID); }
            set { SetValue(TodayDayCssClassID, value); }
        }

        /// <summary>
        /// Gets or sets a CSS class that will be applied on the day cell when it is selected.
        /// </summary>
        [LocalizedDescription("LD_CalendarCssClasses_SelectedDayCssClass")]
        [System.ComponentModel.NotifyParentProperty(true)]
        [System.ComponentModel.DefaultValue("")]
        public string SelectedDayCssClass 
        {
            get { return GetValue(SelectedDayCssClassID); }
            set { SetValue(SelectedDayCssClassID, value); }
        }

        /// <summary>
        /// Gets or sets a CSS class that will be applied to the day cell when it has focus.
        /// </summary>
        [LocalizedDescription("LD_CalendarCssClasses_FocusDayCssClass")]
        [System.ComponentModel.NotifyParentProperty(true)]
        [System.ComponentModel.DefaultValue("")]
        public string FocusDayCssClass 
        {
            get { return GetValue(FocusDayCssClassID); }
            set { SetValue(FocusDayCssClassID, value); }
        }

        /// <summary>
        /// Gets or sets a CSS class that will be applied to the disabled days cells.
        /// </summary>
        [LocalizedDescription("LD_CalendarCssClasses_DisabledDayCssClass")]
        [System.ComponentModel.NotifyParentProperty(true)]
        [System.ComponentModel.DefaultValue("")]
        public string DisabledDayCssClass 
        {
            get { return GetValue(DisabledDayCssClassID); }
            set { SetValue(DisabledDayCssClassID, value); }
        }

        /// <summary>
        /// Gets or sets a CSS class that applied to the week number cells if the week numbers are visible.
        /// </summary>
        [LocalizedDescription("LD_CalendarCssClasses_WeekNumberCssClass")]
        [System.ComponentModel.NotifyParentProperty(true)]
        [System.ComponentModel.DefaultValue("")]
        public string WeekNumberCssClass 
        {
            get { return GetValue(WeekNumberCssClassID); }
            set { SetValue(WeekNumberCssClassID, value); }
        }

        /// <summary>
        /// Gets or sets a CSS class that will be applied to the calendar next and previous month buttons.
        /// </summary>
        [LocalizedDescription("LD_CalendarCssClasses_NextPrevButtonCssClass")]
        [System.ComponentModel.NotifyParentProperty(true)]
        [System.ComponentModel.DefaultValue("")]
        public string NextPrevButtonCssClass
        {
            get { return GetValue(NextPrevButtonCssClassID); }
            set { SetValue(NextPrevButtonCssClassID, value); }
        }

        /// <summary>
        /// Gets or sets a CSS class that will be applied to the calendar next and previous month buttons when the mouse pointer hovers them.
        /// </summary>
        [LocalizedDescription("LD_CalendarCssClasses_HoverNextPrevButtonCssClass")]
        [System.ComponentModel.NotifyParentProperty(true)]
        [System.ComponentModel.DefaultValue("")]
        public string HoverNextPrevButtonCssClass
        {
            get { return GetValue(HoverNextPrevButtonCssClassID); }
            set { SetValue(HoverNextPrevButtonCssClassID, value); }
        }

        /// <summary>
        /// Gets or sets a CSS class that will be applied to the calendar next and previous month buttons when the user does a mouse down on them.
        /// </summary>
        [LocalizedDescription("LD_CalendarCssClasses_PressedNextPrevButtonCssClass")]
        [System.ComponentModel.NotifyParentProperty(true)]
        [System.ComponentModel.DefaultValue("")]
        public string PressedNextPrevButtonCssClass 
        {
            get { return GetValue(PressedNextPrevButtonCssClassID); }
            set { SetValue(PressedNextPrevButtonCssClassID, value); }
        } 

        /// <summary>
        /// Gets or sets a CSS class that will be applied to the MonthYear element.
        /// </summary>
        [LocalizedDescription("LD_CalendarCssClasses_MonthYearCssClass")]
        [System.ComponentModel.NotifyParentProperty(true)]
        [System.ComponentModel.DefaultValue("")]
        public string MonthYearCssClass 
        {
            get { return GetValue(MonthYearCssClassID); }
            set { SetValue(MonthYearCssClassID, value); }
        } 

        /// <summary>
        /// Gets or sets a CSS class that will be applied to the MonthYear element when the mouse hovers it.
        /// </summary>
        [LocalizedDescription("LD_CalendarCssClasses_HoverMonthYearCssClass")]
        [System.ComponentModel.NotifyParentProperty(true)]
        [System.ComponentModel.DefaultValue("")]
        public string HoverMonthYearCssClass 
        {
            get { return GetValue(HoverMonthYearCssClassID); }
            set { SetValue(HoverMonthYearCssClassID, value); }
        } 

        /// <summary>
        /// Gets or sets a CSS class that will be applied to the MonthYear element when the user does a mouse down on it.
        /// </summary>
        [LocalizedDescription("LD_CalendarCssClasses_PressedMonthYearCssClass")]
        [System.ComponentModel.NotifyParentProperty(true)]
        [System.ComponentModel.DefaultValue("")]
        public string PressedMonthYearCssClass 
        {
            get { return GetValue(PressedMonthYearCssClassID); }
            set { SetValue(PressedMonthYearCssClassID, value); }
        } 

        /// <summary>
        /// Gets or sets a CSS class that will be applied to the month and year drop down list.
        /// </summary>
        [LocalizedDescription("LD_CalendarCssClasses_DropDownListCssClass")]
        [System.ComponentModel.NotifyParentProperty(true)]
        [System.ComponentModel.DefaultValue("")]
        public string DropDownListCssClass
        {
            get { return GetValue(DropDownListCssClassID); }
            set { SetValue(DropDownListCssClassID, value); }
        }

        /// <summary>
        /// Gets or sets a CSS class that will be applied to the ListItems in the month and year drop down list.
        /// </summary>
        [LocalizedDescription("LD_CalendarCssClasses_ListItemCssClass")]
        [System.ComponentModel.NotifyParentProperty(true)]
        [System.ComponentModel.DefaultValue("")]
        public string ListItemCssClass 
        {
            get { return GetValue(ListItemCssClassID); }
            set { SetValue(ListItemCssClassID, value); }
        }

        /// <summary>
        /// Gets or sets a CSS class that wil be applied to the ListItems in the month and year drop down list whn the mouse pointer hovers them.
        /// </summary>
        [LocalizedDescription("LD_CalendarCssClasses_HoverListItemCssClass")]
        [System.ComponentModel.NotifyParentProperty(true)]
        [System.ComponentModel.DefaultValue("")]
        public string HoverListItemCssClass
        {
            get { return GetValue(HoverListItemCssClassID); }
            set { SetValue(HoverListItemCssClassID, value); }
        }
        
        /// <summary>
        /// Gets or sets a CSS class that will be applied to the selected ListItems in the month and year drop down list.
        /// </summary>
        [LocalizedDescription("LD_CalendarCssClasses_SelectedListItemCssClass")]
        [System.ComponentModel.NotifyParentProperty(true)]
        [System.ComponentModel.DefaultValue("")]
        public string SelectedListItemCssClass 
        {
            get { return GetValue(SelectedListItemCssClassID); }
            set { SetValue(SelectedListItemCssClassID, value); }
        }

        internal string GetValue(string id)
        {
            if (_owner != null)
            {
                // An unset ID reads as an empty string, which matches the DefaultValue("") on each
                // property, so an unset class counts as default.
                return _owner.GetValue(id, string.Empty);
            }

            return string.Empty;
        }

        internal void SetValue(string id, string val)
        {
            // Without an owner, writes are dropped silently, to match GetValue returning empty.
            if (_owner == null)
                return;

            if (val != null)
            {
                // Commas, double quotes and apostrophes are refused with NotSupportedException
                // before anything is stored. A null value skips this check and is handed on as is.
                if (val.IndexOf(',') >= 0 ||
                    val.IndexOf('"') >= 0 ||
                    val.IndexOf('\'') >= 0)
                {
                    throw new NotSupportedException(SR.GetString("LS_CalendarCssClasses_CssValueException"));
                }
            }

            _owner.SetValue(id, val);
        }

        /// <summary>
        /// Clears every class by setting it to an empty string. Nothing happens without an owner.
        /// </summary>
        public void Reset()
        {
            if (_owner == null)
                return;

            for (int i = 0; i < NumberOfProps; i++)
            {
                // Only non-empty entries are written. Entries that are already empty are left
                // alone, and the empty string passes the character check in SetValue.
                if (GetValue("CS" + i).Length > 0)
                {
                    SetValue("CS" + i, string.Empty);
                }
            }
        }

        /// <summary>
        /// Determines whether all of the properties have their default values.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsEmpty
        {
            get
            {
                // Without an owner nothing can be stored, so the set counts as empty.
                if (_owner == null)
                    return true;

                for (int i = 0; i < NumberOfProps; i++)
                {
                    // A single non-empty class is enough to end the scan early.
                    if (GetValue("CS" + i).Length > 0)
                    {
                        return false;
                    }
                }

                return true;
            }
        }

        public override string ToString()
        {
            // An empty set prints as an empty string, and any stored class gives the localized
            // text instead.
            if (IsEmpty)
                return string.Empty;

            return SR.GetString("LD_HasData");
        }
    }
}
