namespace Infragistics.Web.UI.LayoutControls
{
    /// <summary>
    /// This is an internal class used by the Web Tabcontrol. Users should not need to use this class in their code.
	/// 
    /// </summary>
    internal class TabAssemblyRef
    {
        /// <summary>
        /// The fullname of the Tab class.
        /// </summary>
        /// <exclude/>
        internal const string TabTypeName = "Infragistics.Web.UI.WebTab";

        /// <exclude/>
		internal const string TabBehavior = "igTab.js";
        /// <exclude/>
		internal const string TabFolder = "Infragistics.Web.UI.LayoutControls.WebTab.js";
        /// <exclude/>
		internal const string TabFolder_release = "Infragistics.Web.UI.LayoutControls.WebTab.js_obf";
    }
}
