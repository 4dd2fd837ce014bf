using System;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.GridControls
{
    /// <summary>
    /// Exception concerning unhandled custom summaries.
    /// </summary>
    public class UnhandledCustomSummaryException : System.Exception
    {
        private string _columnKey;
        /// <summary>
        /// Initializes the <see cref="UnhandledCustomSummaryException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="columnKey">The column key.</param>
        public UnhandledCustomSummaryException(string message, string columnKey) : base(message) 
        {
            // The key is kept as given and may be null. The message goes to the base Exception and
            // surfaces as Message.
            _columnKey = columnKey;
        }
        /// <summary>
        /// Gets the column key.
        /// </summary>
        /// <value>The column key.</value>
        public string ColumnKey
        {
            get { return _columnKey; }
        }
    }
}
