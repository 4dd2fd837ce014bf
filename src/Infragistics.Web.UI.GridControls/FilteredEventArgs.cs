using System;

namespace Infragistics.Web.UI.GridControls
{
    /// <summary>
    /// Contains the column filters object.
    /// </summary>
    public class FilteredEventArgs : EventArgs
    {
        private ColumnFilters _columnFilters;

        /// <summary>
        /// Creates an instance of a FilteredEventArgs object.
        /// </summary>
        /// <param name="columnFilters">The ColumnFilters collection object.</param>
        public FilteredEventArgs( ColumnFilters columnFilters )
        {
            // The reference is stored as passed, with no null check, so ColumnFilters returns
            // whatever the caller supplied, null included.
            _columnFilters = columnFilters;
        }

        /// <summary>
        /// Contains the column filters object.
        /// </summary>
        public ColumnFilters ColumnFilters
        {
            get
            {
                return _columnFilters;
            }
        }
    }
}
