namespace Infragistics.Web.UI.LayoutControls {
    /// <summary>
    /// Represents a collection of <see cref="SplitterPane"/> members.
    /// </summary>
    public class SplitterPaneCollection : LayoutPaneCollection {
        public SplitterPaneCollection() {
			
		}

        internal WebSplitter WebSplitter {
			get {
				// Null when the owning control is not a WebSplitter, so callers must check the
				// result before use.
				if (base.ControlMain is WebSplitter)
					return (WebSplitter)base.ControlMain;
				else
					return null;
			}
		}

        /// <summary>
		/// Creates a new SplitterPane ,adds it to collection and returns it.
		/// </summary>
		public SplitterPane Add() {
			// The explicit cast throws InvalidCastException if CreateLayoutPane returns anything
			// other than a SplitterPane.
			SplitterPane item = (SplitterPane)this.CreateLayoutPane();
			// Routed through Add(SplitterPane) so both overloads share the same InternalAdd path.
			this.Add(item);
			return item;
		}

        /// <summary>
		/// Adds a SplitterPane to collection.
		/// </summary>
		public void Add(SplitterPane pane) {
            base.InternalAdd(pane);
        }

        /// <summary>
		/// Inserts a member to collection at index.
		/// </summary>
		public void Insert(int index, SplitterPane pane) {
            base.InternalInsert(index, pane);
        }

        /// <summary>
		/// Removes a member from collection.
		/// </summary>
		public void Remove(SplitterPane pane) {
            base.Remove(pane);
        }

        /// <summary>
		/// Gets an index of pane in collection.
		/// </summary>
		public int IndexOf(SplitterPane pane) {
            return base.IndexOf(pane);
        }

        /// <summary>
		/// Gets a value indicating whether the collection contains the pane.
		/// </summary>
		public bool Contains(SplitterPane pane) {
            return base.Contains(pane);
        }

        /// <summary>
		/// Gets or sets the pane at the specified index.
		/// </summary>
		public SplitterPane this[int index] {
            get {
				// Throws InvalidCastException if the stored item is not a SplitterPane.
				return (SplitterPane) base[index];
			}
			set
			{
				base[index] = value;
			}
        }
    }
}
