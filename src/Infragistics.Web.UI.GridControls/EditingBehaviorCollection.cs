using System.Drawing.Design;
using Infragistics.Web.UI;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.Framework.Persistence;

namespace Infragistics.Web.UI.GridControls
{
    /// <summary>
    /// Typed view over the grid's editing sub-behaviors. Each accessor looks its behavior up once
    /// through GetBehavior&lt;T&gt; and caches it in the matching field below, so later reads skip
    /// the lookup.
    /// </summary>
    public class EditingBehaviorCollection : GridBehaviorCollection
    {
        #region Private Members

        /// <summary>
        /// Back-reference to the owner. It stays null after the parameterless constructor until
        /// EditingBehavior is set.
        /// </summary>
        private EditingCore _editingBehavior;
        private RowDeleting _deleting;
        private RowAdding _rowAdding;
        private CellEditing _cellEditing;
        private RowEditingTemplate _rowEditTemplate;
        private RowEditing _rowEditing;
        #endregion // Private Members

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public EditingBehaviorCollection()
            : base()
        {

        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="editingBehavior"></param>
        /// <param name="controlMain"></param>
		public EditingBehaviorCollection(EditingCore editingBehavior, WebControl controlMain)
        {
            _editingBehavior = editingBehavior;
            ControlMain = controlMain;
        }
        #endregion // Constructor

        /// <summary>
        /// Gets or sets the EditingBehavior instance that owns this collection.
        /// </summary>
        [PersistenceIgnore()]
        public EditingCore EditingBehavior
        {
            get
            {
                return _editingBehavior;
            }
            set
            {
                _editingBehavior = value;
            }
        }

        #region RowDeleting
        /// <summary>
        /// Gets whether deleting should be serialized.
        /// </summary>
        /// <returns></returns>
        protected bool ShouldSerializeRowDeleting()
        {
            // Always true, so under the designer's ShouldSerialize naming convention RowDeleting
            // is never treated as being at its default. The other four ShouldSerialize methods
            // below behave the same way.
            return true;
        }
        /// <summary>
        /// Gets the item of RowDeleting Behavior.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [LocalizedDescription("LD_WDG_P_Deleting")]
        public RowDeleting RowDeleting
        {
            get
            {
                // Only a non-null result is cached. If the lookup yields null, every later read
                // repeats it.
                if (_deleting == null)
                {
                    _deleting = GetBehavior<RowDeleting>();
                }
                return _deleting;
            }
        }
        #endregion // RowDeleting

        #region RowAdding
        /// <summary>
        /// Gets whether the RowAdding behavoir should be serialized.
        /// </summary>
        /// <returns></returns>
        protected bool ShouldSerializeRowAdding()
        {
            return true;
        }
        /// <summary>
        /// Gets the item of RowAdding Behavior.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [LocalizedDescription("LD_WDG_P_AddNewRow")]
        public RowAdding RowAdding
        {
            get
            {
                // Same lazy caching as RowDeleting: a null lookup is retried on the next read.
                if (_rowAdding == null)
                {
                    _rowAdding = GetBehavior<RowAdding>();
                }
                return _rowAdding;
            }
        }
        #endregion // RowAdding

        #region CellEditing
        /// <summary>
        /// Gets whether cellEditing should be serialized.
        /// </summary>
        /// <returns></returns>
        protected bool ShouldSerializeCellEditing()
        {
            return true;
        }
        /// <summary>
        /// Gets the item of CellEditing Behavior.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CellEditing CellEditing
        {
            get
            {
                // Same lazy caching as RowDeleting: a null lookup is retried on the next read.
                if (_cellEditing == null)
                {
                    _cellEditing = GetBehavior<CellEditing>();
                }
                return _cellEditing;
            }
        }
        #endregion // CellEditing

        #region RowEditTemplate
        /// <summary>
        /// Gets whether the RowEditTemplate behavior should be serialized.
        /// </summary>
        /// <returns></returns>
        protected bool ShouldSerializeRowEditTemplate()
        {
            return true;
        }

        /// <summary>
        /// Gets the item of RowEditingTemplate Behavior.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [LocalizedDescription("LD_WDG_P_RowEditTemplate")]
        public RowEditingTemplate RowEditTemplate
        {
            get
            {
                // Same lazy caching as RowDeleting: a null lookup is retried on the next read.
                if (_rowEditTemplate == null)
                {
                    _rowEditTemplate = GetBehavior<RowEditingTemplate>();
                }
                return _rowEditTemplate;
            }
        }
        #endregion // RowEditTemplate

        #region RowEditing
        /// <summary>
        /// Gets whether the RowEditing behavior should be serialized.
        /// </summary>
        /// <returns></returns>
        protected bool ShouldSerializeRowEditing()
        {
            return true;
        }

        /// <summary>
        /// Gets the item of RowEditing Behavior.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public RowEditing RowEditing
        {
            get
            {
                // Same lazy caching as RowDeleting: a null lookup is retried on the next read.
                if (_rowEditing == null)
                {
                    _rowEditing = GetBehavior<RowEditing>();
                }
                return _rowEditing;
            }
        }
        #endregion // RowEditing
    }
}
