/*
 * Holds string constants for the month calendar: its full type name, its client behavior script
 * name, and two embedded resource folder names that differ only by suffix. It has no members
 * besides these constants, and they are internal to the assembly.
 */
namespace Infragistics.Web.UI.EditorControls
{
    #region Using Directives

    using Infragistics.Web.UI;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Security.Permissions;

    #endregion /Using Directives

    #region CalenderAssemblyRef

    // Only used for assembly reference
    class CalendarAssemblyRef
    {
        internal const string CalendarTypeName = "Infragistics.Web.UI.WebMonthCalendar";
        internal const string CalendarBehavior = "igCalendar.js";
        internal const string CalendarFolder = "Infragistics.Web.UI.EditorControls.WebMonthCalendar.js";
        internal const string CalendarFolder_release = "Infragistics.Web.UI.EditorControls.WebMonthCalendar.js_obf";
    }
    #endregion /CalenderAssemblyRef
}
