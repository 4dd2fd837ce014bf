using System;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.GridControls
{
    /// <summary>
    /// Exception concerning unhandled calculation summaries
    /// </summary>
    public class UnhandledCalculateSummaryException : UnhandledCustomSummaryException
    {
        /// <summary>
        /// Initializes the <see cref="UnhandledCalculateSummaryException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="columnKey">The column key.</param>
        public UnhandledCalculateSummaryException(string message, string columnKey) : base(message, columnKey) {}
    }
}
