using System;

namespace Infragistics.Web.UI.GridControls
{
    /// <summary>
    /// Contains the Column Filter object.
    /// </summary>
    public class FilteringEventArgs : EventArgs
    {
        private ColumnFilters _columnFilters;
        /// <summary>
        /// Defaults to false, so filtering goes ahead unless a handler sets Cancel to true.
        /// </summary>
        private bool _cancel;

        /// <summary>
        /// Creates an instance of a FilteringEventArgs object.
        /// </summary>
        /// <param name="columnFilters">The ColumnFilters collection object.</param>
        public FilteringEventArgs( ColumnFilters columnFilters )
        {
            // The reference is stored as passed, with no null check, so a null argument comes back
            // from ColumnFilters as null.
            _columnFilters = columnFilters;
        }

        /// <summary>
        /// A ColumnFilters collection object.
        /// </summary>
        public ColumnFilters ColumnFilters
        {
            get
            {
                return _columnFilters;
            }
        }

        /// <summary>
        /// Indicates whether to suppress data filtering.
        /// </summary>
        public bool Cancel
        {
            get
            {
                return _cancel;
            }
            set
            {
                _cancel = value;
            }
        }
    }
}
