using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.Framework.Transactions;

namespace Infragistics.Web.UI.NavigationControls
{
    /// <summary>
    /// Root level for the tree structure (root node).
    /// </summary>
    public class CallbackParentNode : DataTreeNode
    {
        #region private members
        WebDataTree _dataTree;
        #endregion

        #region constructor(s)
        /// <summary>
        /// Full constructor for the root level of the tree.
        /// </summary>
        /// <param name="dataTree">A reference to the containing WebDataTree control.</param>
        public CallbackParentNode(WebDataTree dataTree)
            : base()
        {
            _dataTree = dataTree;
        }
        #endregion

        #region protected & internal properties

        /// <summary>
        /// Override, don't return anything for the full address.
        /// </summary>
        protected internal override string FullAddress
        {
            get
            {
                // The root level has no address segment of its own, so an empty string replaces
                // the base address.
                return "";
            }
        }

        /// <summary>
        /// Always returns 0, since this is the root level.
        /// </summary>
        public override int Level
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// Replaces the base navigation control get/set references.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new virtual NavControl NavControl
        {
            get
            {
                // This property hides the base member with new rather than overriding it. Code
                // holding a DataTreeNode reference therefore reads the base NavControl, not this
                // field.
                return _dataTree;
            }

            set
            {
                // The value must be a WebDataTree, or this cast throws InvalidCastException.
                _dataTree = (WebDataTree)value;
                // ControlMain is kept in step with the typed field so that base members see the
                // same control.
                this.ControlMain = value;
            }
        }

        #endregion
    }
}
