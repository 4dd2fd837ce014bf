using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.GridControls
{
    /// <summary>
    /// Represents the collection of <see cref="SummaryRowSetting"/> instances.
    /// </summary>
    public class SummaryRowSettings : ColumnSettingCollection
    {
        /// <summary>
        /// Constructs a new instance of <see cref="SummaryRowSettings"/>.
        /// </summary>
        public SummaryRowSettings():base() { }

        /// <summary>
        /// Constructs a new instance of <see cref="SummaryRowSettings"/>.
        /// </summary>
        /// <param name="grid"></param>
        public SummaryRowSettings(WebDataGrid grid) : base(grid) { }

        /// <summary>
        /// Adds the specified <see cref="SummaryRowSetting"/>.
        /// </summary>
        /// <param name="item"></param>
        public void Add(SummaryRowSetting item)
        {
            this.InternalAdd(item);

            // Only marked dirty once view state is being tracked. Items added earlier, for example
            // during initialization, are not flagged as changed.
            if (((IStateManager)this).IsTrackingViewState)
                this.SetDirty();
        }

        /// <summary>
        /// Returns the index for the specified <see cref="SummaryRowSetting"/>.
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public int IndexOf(SummaryRowSetting item)
        {
            return base.IndexOf(item);
        }

        /// <summary>
        /// Returns the <see cref="SummaryRowSetting"/> for the specified key.
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public SummaryRowSetting GetSummaryRowSetting(string key)
        {
            foreach (SummaryRowSetting srs in this.List)
            {
                // Keys match case-insensitively under the current culture, and the first match
                // wins. Null is returned when no setting has that key.
                if (string.Equals(srs.ColumnKey, key, StringComparison.CurrentCultureIgnoreCase))
                    return srs;
            }
            return null;
        }

        /// <summary>
        /// Inserts the specified <see cref="SummaryRowSetting"/>.
        /// </summary>
        /// <param name="index"></param>
        /// <param name="item"></param>
        public void Insert(int index, SummaryRowSetting item)
        {
            // Unlike Add, Insert does not mark the collection dirty even while tracking view
            // state.
            base.InternalInsert(index, item);
        }

        /// <summary>
        /// Returns true of the specified <see cref="SummaryRowSetting"/> exists in this collection.
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public bool Contains(SummaryRowSetting item)
        {
            return base.Contains(item);
        }

        /// <summary>
        /// Removes the specified <see cref="SummaryRowSetting"/>.
        /// </summary>
        /// <param name="item"></param>
        public void Remove(SummaryRowSetting item)
        {
            // Removal also skips SetDirty, so view-state tracking does not flag it as a change.
            base.InternalRemove(item);
        }

        /// <summary>
        /// Gets the SummaryRowSetting for the specified key.
        /// </summary>
        /// <param name="columnKey"></param>
        /// <returns></returns>
        public SummaryRowSetting this[string columnKey] { get { return base[columnKey] as SummaryRowSetting; } }

        /// <summary>
        /// Gets the <see cref="SummaryRowSetting"/> for the specified index.
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public SummaryRowSetting this[int index] { get { return (SummaryRowSetting)List[index]; } set { List[index] = value; } }

        #region Overrides
        /// <summary>
        /// Creates an indivual collection setting.
        /// </summary>
        /// <param name="objectType"></param>
        /// <returns></returns>
        protected internal override ICollectionObject CreateCollectionObject(string objectType)
        {
            // The objectType argument is ignored. Each rebuilt setting is bound to this
            // collection's Grid, which may be unset when the parameterless constructor was used.
            return new SummaryRowSetting(this.Grid);
        }
        #endregion
    }
}
