using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.GridControls
{
    /// <summary>
    /// Detail event arguments regarding the Summaries
    /// </summary>
    public class SummaryEventArgs : CustomSummaryEventArgs
    {
        private object _summaryValue;

        /// <summary>
        /// Initializes the <see cref="SummaryEventArgs"/> class.
        /// </summary>
        /// <param name="columnSummaryInfo">The column summary info.</param>
        /// <param name="summary">The summary.</param>
        /// <param name="summaryValue">The summary value.</param>
        public SummaryEventArgs(ColumnSummaryInfo columnSummaryInfo, Summary summary, object summaryValue) : base(columnSummaryInfo, summary) 
        {
            // Stored as given: the value may be null and has no fixed type, so handlers must check
            // before casting.
            _summaryValue = summaryValue;
        }
        /// <summary>
        /// Gets the summary value.
        /// </summary>
        /// <value>The summary value.</value>
        public object SummaryValue 
        {
            get { return _summaryValue; }
        }
    }
}
