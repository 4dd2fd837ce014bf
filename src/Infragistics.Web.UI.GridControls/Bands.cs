using System;
using System.Collections;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.GridControls
{
	/// <summary>
	/// A band of the hierarchical grid: the grid itself (the root band) or a Band.
	/// </summary>
	public interface IBand
	{
		/// <summary>Gets the behaviours of the band.</summary>
		Behaviors Behaviors { get; }
		/// <summary>Gets whether the behaviours have been made.</summary>
		bool BandHasBehaviors { get; }
		/// <summary>Gets the child bands.</summary>
		BandCollection Bands { get; }
		/// <summary>Gets whether the child bands have been made.</summary>
		bool HasBands { get; }
		/// <summary>Gets the declared columns.</summary>
		GridFieldCollection Columns { get; }
		/// <summary>Gets whether the columns have been made.</summary>
		bool HasColumns { get; }
		/// <summary>Gets the width of the band's grids.</summary>
		Unit Width { get; }
		/// <summary>Gets or sets the key fields, comma-separated.</summary>
		string DataKeyFields { get; set; }
		/// <summary>Gets or sets the table or member of the band.</summary>
		string DataMember { get; set; }
		/// <summary>Gets or sets the key of the band.</summary>
		string Key { get; set; }
		/// <summary>Gets or sets whether the band refers to itself.</summary>
		bool IsSelfReference { get; set; }
		/// <summary>Gets or sets whether empty islands of the band are shown.</summary>
		bool EnableEmptyRowIslands { get; set; }
		/// <summary>Gets or sets whether rows without children can be populated.</summary>
		bool EnableChildlessRowsPopulation { get; set; }
		/// <summary>Gets whether a child band shows empty islands.</summary>
		bool HasEmptyRowIslandBands { get; }
		/// <summary>Gets the grouping settings of the band.</summary>
		GroupingSettings GroupingSettings { get; }
		/// <summary>Gets the collection of the band; null for the root band.</summary>
		IList OwnerCollection { get; }
		/// <summary>Gets the address of the band: "0", then "_" and the index at each level.</summary>
		string BandIndexAddress { get; }
		/// <summary>Called when the grid has made its bands.</summary>
		void OnLoad();
		/// <summary>Called when the grid unloads.</summary>
		void OnUnLoad();
	}

	/// <summary>
	/// The child bands of a band, saved with their type names.
	/// </summary>
	public class BandCollection : ObjectCollection
	{
		private IBand _owner;

		/// <summary>
		/// Creates a collection.
		/// </summary>
		public BandCollection()
		{
		}

		/// <summary>
		/// Sets the hierarchical grid and the band that owns the collection.
		/// </summary>
		public void InitializeReferences(WebHierarchicalDataGrid controlMain, IBand owner)
		{
			this.ControlMain = controlMain;
			_owner = owner;
		}

		/// <summary>
		/// Gets the band that owns the collection.
		/// </summary>
		public object Owner
		{
			get { return _owner; }
		}

		/// <summary>
		/// Gets the band at the index.
		/// </summary>
		public Band this[int index]
		{
			get { return (Band)this.List[index]; }
		}

		/// <summary>
		/// Adds a band.
		/// </summary>
		public void Add(Band band)
		{
			this.InternalAdd(band);
		}

		/// <summary>
		/// Returns the band of the data member, or null.
		/// </summary>
		public IBand FindByDataMember(string dataMember)
		{
			foreach (Band band in this.List)
			{
				if (band.DataMember == dataMember)
					return band;
			}
			return null;
		}

		/// <summary>
		/// Creates a band when view state is loaded.
		/// </summary>
		protected internal override ICollectionObject CreateCollectionObject(string objectType)
		{
			return objectType == typeof(Band).Name ? new Band() : null;
		}
	}
}
