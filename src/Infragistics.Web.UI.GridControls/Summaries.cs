using System;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.GridControls
{
    /// <summary>
    /// Represents the collection of <see cref="Summary"/> instances.
    /// </summary>
    public class Summaries : ObjectCollection
    {
        /// <summary>
        /// Adds a new Summary of the specified type.
        /// </summary>
        /// <param name="type"></param>
        public void Add(SummaryType type)
        {
            // The new summary carries only its type; CustomSummaryName and the other members keep
            // their defaults.
            Summary summary = new Summary();
            summary.SummaryType = type;
            this.InternalAdd(summary);
        }

        /// <summary>
        /// Adds the <see cref="Summary"/>.
        /// </summary>
        /// <param name="summary"></param>
        public void Add(Summary summary)
        {
            // Unlike Insert, this does not check Contains, so the same instance can be added more
            // than once.
            this.InternalAdd(summary);
        }

        /// <summary>
        /// Inserts the <see cref="Summary"/> if it is not in the collection yet.
        /// </summary>
        /// <param name="index"></param>
        /// <param name="summary"></param>
        public void Insert(int index, Summary summary)
        {
            // If the summary is already present, nothing happens: the index is ignored and no
            // exception is raised.
            if (!this.Contains(summary))
                this.InternalInsert(index, summary);
        }

        /// <summary>
        /// Returns true if the specified <see cref="Summary"/> exists in this collection.
        /// </summary>
        /// <param name="summary"></param>
        /// <returns></returns>
        public bool Contains(Summary summary)
        {
            // Uses the inner list's equality test, not a comparison by SummaryType; use
            // Contains(SummaryType) for that.
            return this.InnerList.Contains(summary);
        }

        /// <summary>
        /// Returns true if a <see cref="Summary"/> of the specified type exists in this collection.
        /// </summary>
        /// <param name="sumType"></param>
        /// <returns></returns>
        public bool Contains(SummaryType sumType)
        {
            for (int i = 0; i < this.InnerList.Count; i++)
            {
                // Every item is cast to Summary, so anything else in the inner list throws
                // InvalidCastException here.
                if (((Summary)this.InnerList[i]).SummaryType == sumType)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Creates a new summary.
        /// </summary>
        /// <param name="objectType"></param>
        /// <returns>A new collection object.</returns>
        protected internal override ICollectionObject CreateCollectionObject(string objectType)
        {
            // The objectType argument is ignored; every rebuilt item is a Summary.
            return new Summary();
        }

        /// <summary>
        /// Returns an empty string.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return string.Empty;
        }

        /// <summary>
        /// Gets or sets the <see cref="Summary"/> at the specified index.
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public Summary this[int index]
        {
            get { return (Summary)this.InnerList[index]; }
            // Writes straight into the inner list, bypassing the Contains check that Insert
            // applies.
            set { this.InnerList[index] = value; }
        }

        /// <summary>
        /// Gets the first <see cref="Summary"/> of the specified type.
        /// </summary>
        /// <param name="summaryType"></param>
        /// <returns></returns>
        public Summary this[SummaryType summaryType]
        {
            get
            {
                // The first match in list order wins. Null means no summary of that type exists,
                // and an empty collection also returns null.
                foreach (Summary summary in this.InnerList)
                    if (summary.SummaryType == summaryType)
                        return summary;

                return null;
            }
        }

        /// <summary>
        /// Returns a Summary that is based off a Custom <see cref="SummaryType"/>
        /// </summary>
        /// <param name="name">Name of the Custom Summary</param>
        /// <returns></returns>
        public Summary CustomSummaryByName(string name)
        {
            // Only Custom summaries are matched, and names are compared ordinally and
            // case-sensitively. A null name matches a custom summary whose name is null.
            foreach (Summary summary in this.InnerList)
                if (summary.SummaryType == SummaryType.Custom && summary.CustomSummaryName == name)
                    return summary;

            return null;
        }
    }
}
