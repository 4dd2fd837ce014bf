using System;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.GridControls
{
    /// <summary>
    /// EventArgs for the calculation of a custom summary.
    /// </summary>
    public class CustomSummaryEventArgs : EventArgs
    {
        /// <summary>
        /// Both values are stored exactly as passed, with no null check. The class exposes only
        /// getters, so handlers cannot swap the column info or the summary after construction.
        /// </summary>
        private ColumnSummaryInfo _columnSummaryInfo;
        private Summary _summary;

        /// <summary>
        /// Initializes a new instance of the <see cref="CustomSummaryEventArgs"/> class.
        /// </summary>
        /// <param name="columnSummaryInfo">The column summary info.</param>
        /// <param name="summary">The summary.</param>
        public CustomSummaryEventArgs(ColumnSummaryInfo columnSummaryInfo, Summary summary)
        {
            _columnSummaryInfo = columnSummaryInfo;
            _summary = summary;
        }

        /// <summary>
        /// Gets the column summary info.
        /// </summary>
        /// <value>The column summary info.</value>
        public ColumnSummaryInfo ColumnSummaryInfo
        {
            get { return _columnSummaryInfo; }
        }

        /// <summary>
        /// Gets the summary.
        /// </summary>
        /// <value>The summary.</value>
        public Summary Summary
        {
            get { return _summary; }
        }
    }
}
