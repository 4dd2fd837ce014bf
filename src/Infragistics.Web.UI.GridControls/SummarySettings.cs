using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.GridControls
{
    /// <summary>
    /// Represents the collection of <see cref="SummarySetting"/> instances.
    /// </summary>
    public class SummarySettings : ObjectCollection
    {
        /// <summary>
        /// Adds a new Setting.
        /// </summary>
        /// <param name="summaryType"></param>
        public void Add(SummaryType summaryType) 
		{
			// Add performs no duplicate check, so two settings of the same type can coexist. The
			// indexer by type returns only the first of them.
			this.InternalAdd(new SummarySetting(summaryType));
		}
        /// <summary>
        /// Adds a new Setting.
        /// </summary>
        /// <param name="summaryType"></param>
        /// <param name="customSummaryByName"></param>
        public void Add(SummaryType summaryType, string customSummaryByName)
        {
            // The name is what CustomSummaryByName later matches against, ordinally and
            // case-sensitively.
            this.InternalAdd(new SummarySetting(summaryType, customSummaryByName));
        }
        /// <summary>
        /// Adds the <see cref="SummarySetting"/>.
        /// </summary>
        /// <param name="summarySetting"></param>
        public void Add(SummarySetting summarySetting) 
		{
			this.InternalAdd(summarySetting);
		}

		/// <summary>
		/// Creates a new summary setting.
		/// </summary>
		/// <param name="objectType"></param>
		/// <returns>A new collection object.</returns>
		protected internal override ICollectionObject CreateCollectionObject(string objectType)
		{
					// The objectType argument is ignored; every rebuilt item is a SummarySetting.
					return new SummarySetting();
		}
        /// <summary>
        /// Gets or sets the <see cref="SummarySetting"/> at the specified index.
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public SummarySetting this[int index] 
		{
			get { return (SummarySetting)this.InnerList[index]; }
			// Replaces the entry directly in the inner list.
			set { this.InnerList[index] = value; }
		}
        /// <summary>
        /// Gets the first <see cref="SummarySetting"/> of the specified type.
        /// </summary>
        /// <param name="summaryType"></param>
        /// <returns></returns>
        public SummarySetting this[SummaryType summaryType]
        {
            get
            {
                // The first match in list order wins; returns null when none exists or the
                // collection is empty.
                foreach (SummarySetting set in this.InnerList)
                    if (set.SummaryType == summaryType)
                        return set;

                return null;
            }
        }
        /// <summary>
        /// Returns a Summary that is based off a Custom <see cref="SummaryType"/>
        /// </summary>
        /// <param name="name">Name of the Custom Summary</param>
        /// <returns></returns>
        public SummarySetting CustomSummaryByName(string name)
        {
            // Only Custom settings are considered. A null name matches a custom setting whose name
            // is null.
            foreach (SummarySetting set in this.InnerList)
                if (set.SummaryType == SummaryType.Custom && set.CustomSummaryName == name)
                    return set;

            return null;
        }
    }
}
