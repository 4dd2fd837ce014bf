/*
 * Names the core and extended rating script files and two folder strings; RatingBot passes the
 * same folder strings as literals.
 */
using System;


namespace Infragistics.Web.UI.EditorControls
{
    internal class WebRatingAssemblyRef
    {
        internal const string WebRating = "igWebRating.js";
        internal const string WebRatingEx = "igWebRatingEx.js";

        internal const String WebRatingFolder = "Infragistics.Web.UI.EditorControls.WebRating.js";
        internal const String WebRatingFolder_release = "Infragistics.Web.UI.EditorControls.WebRating.js_obf";
    }
}
