using System;
using System.Collections.Generic;
using System.Web.UI;
using Infragistics.Web.UI.Framework;
using System.Diagnostics.CodeAnalysis;

namespace Infragistics.Web.UI.GridControls
{
    /// <summary>
    /// The column settings collection class to be used with the row adding feature. 
    /// </summary>
    [SuppressMessage("Microsoft.Security", "CA2136:TransparencyAnnotations", Justification = "Infragistics code does not use SecuritySafeCritical attributes at this time.")]
    [SuppressMessage("Microsoft.Security", "CA2102:CatchNonClsCompliantExceptionsInGeneralHandlers")]
    [SuppressMessage("Microsoft.Security", "CA2103:ReviewImperativeSecurity")]
    [SuppressMessage("Microsoft.Security", "CA2123:OverrideLinkDemandsShouldBeIdenticalToBase")]
    [SuppressMessage("Microsoft.Security", "CA2122:DoNotIndirectlyExposeMethodsWithLinkDemands")]
	[SuppressMessage("Microsoft.Security", "CA2140:TransparentMethodsShouldNotReferenceCriticalCode", Justification="During the addition of .NET 4 and SL5 support existing demands have been left as they are however new code paths need not have the attributes explicitly specified.")]
    [SuppressMessage("Microsoft.Security", "CA2141:TransparentMethodsShouldNotDemand", Justification = "During the addition of .NET 4 and SL5 support existing demands have been left as they are however new code paths need not have the attributes explicitly specified.")]
    [System.Security.Permissions.PermissionSet( System.Security.Permissions.SecurityAction.Demand, Name = "FullTrust" )]
    public class RowAddingColumnSettings : ColumnSettingCollection
    {
        #region Contructors

        /// <summary>
        /// Constructor
        /// </summary>
        public RowAddingColumnSettings( WebDataGrid grid )
            : base( grid )
        {
        }
        
        /// <summary>
        /// With no grid, items created through CreateCollectionObject get a null Grid, and their
        /// default-value conversion is skipped.
        /// </summary>
        public RowAddingColumnSettings( )
            : base( )
        {
        }

        #endregion

        #region Methods

        #region Public

        /// <summary>
        /// Adds an <see cref="RowAddingColumnSetting"/> object to <see cref="RowAddingColumnSettings"/> collection. 
        /// </summary>
        /// <param name="columnSetting">Item to add to <see cref="RowAddingColumnSettings"/> collection.</param>
        public void Add(RowAddingColumnSetting columnSetting)
        {
            this.InternalAdd(columnSetting);
            // Items added before view-state tracking starts are treated as part of the initial
            // state. Items added later mark the collection dirty, so the change is saved.
            if (((IStateManager)this).IsTrackingViewState)
            {
                this.SetDirty();
            }
        }

        /// <summary>
        /// Returns the index of the <see cref="RowAddingColumnSetting"/> object in the <see cref="RowAddingColumnSettings"/> collection. 
        /// </summary>
        /// <param name="item"><see cref="RowAddingColumnSetting"/> object in the <see cref="RowAddingColumnSettings"/> collection. </param>
        /// <returns>A System.Int32 object containing the index of the <see cref="RowAddingColumnSetting"/> object in the <see cref="RowAddingColumnSettings"/> collection. </returns>
        public int IndexOf(RowAddingColumnSetting item)
        {
            // The explicit base call is needed. An unqualified IndexOf(item) would bind to this
            // overload and recurse forever.
            return base.IndexOf(item);
        }

        /// <summary>
        /// Inserts a <see cref="RowAddingColumnSetting"/> object into a certain position of the <see cref="RowAddingColumnSettings"/> collection.
        /// </summary>
        /// <param name="index">Position in the array where the object is to be inserted.</param>
        /// <param name="item"><see cref="RowAddingColumnSetting"/> object to be inserted in the <see cref="RowAddingColumnSettings"/> collection.</param>
        public void Insert(int index, RowAddingColumnSetting item)
        {
            base.InternalInsert(index, item);
        }

        /// <summary>
        /// Establishes whether a given <see cref="RowAddingColumnSetting"/> object is contained in the <see cref="RowAddingColumnSettings"/> collection.
        /// </summary>
        /// <param name="item"><see cref="RowAddingColumnSetting"/> object that contains the name of the setting to look for</param>
        /// <returns>Returns true if column setting contains name, otherwise returns false. </returns>
        public bool Contains(RowAddingColumnSetting item)
        {
            // The cast selects the base ColumnSetting overload. Without it, overload resolution
            // would pick this method again and recurse.
            return base.Contains((ColumnSetting)item);
        }

        /// <summary>
        /// Removes a given <see cref="RowAddingColumnSetting"/> object from the <see cref="RowAddingColumnSettings"/> collection.
        /// </summary>
        /// <param name="item"><see cref="RowAddingColumnSetting"/> object to be removed from  <see cref="RowAddingColumnSettings"/> collection.</param>
        public void Remove(RowAddingColumnSetting item)
        {
            base.InternalRemove(item);
        }

        #endregion //Public

        #endregion // Methods

        #region Properties

        #region Public

        #region Item[(Int32)]

        /// <summary>
        /// Gets or sets an <see cref="RowAddingColumnSetting"/> object from the underlying list of the  <see cref="RowAddingColumnSettings"/> collection. 
        /// </summary>
        public new RowAddingColumnSetting this[int index]
        {
            // The cast throws InvalidCastException if the underlying list holds some other
            // ColumnSetting type.
            get { return (RowAddingColumnSetting)this.List[index]; }
            // Replaces the list entry directly, without going through InternalInsert or SetDirty.
            set { this.List[index] = value; }
        }
        #endregion //Item[(Int32)]
        #endregion //Public
        #endregion //Properties

        #region Fields

        #region Public
        #endregion //Public

        #endregion //Fields

        #region ISerializable implementation

        /// <summary>
        /// Creates a new instance of Column Setting.
        /// </summary>
        /// <param name="objectType">A type of column setting to be created.</param>
        /// <returns>A new column setting object.</returns>
        protected internal override ICollectionObject CreateCollectionObject(string objectType)
        {
            // objectType is ignored. Every restored item is a RowAddingColumnSetting bound to this
            // collection's grid, which is null when the parameterless constructor was used.
            return new RowAddingColumnSetting(this.Grid);
        }
        #endregion //ISerializable implementation

        #region ISupportClientObject implementation

        #region Properties
        #region Public

        #region Item[String]
        /// <summary>
        /// Gets the <see cref="RowAddingColumnSetting"/> object for a specified column.
        /// </summary>
        /// <param name="columnKey"> Column key for the column setting to find. </param>
        /// <value>An InfragisticsDataGridRowAddingColumnSetting object that belongs to this collection.</value>
        public new RowAddingColumnSetting this[string columnKey]
        {
            get
            {
                // Returns null both when no setting exists for the key and when the entry is not a
                // RowAddingColumnSetting, so callers must check for null.
                return base[columnKey] as RowAddingColumnSetting;
               
            }
        }
        #endregion //Item[String]
        #endregion //Public

        #endregion //Properties

        #endregion // ISupportClientObject implementation

    }
}
