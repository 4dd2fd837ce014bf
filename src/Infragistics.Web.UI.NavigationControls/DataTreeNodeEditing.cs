using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.NavigationControls
{
	/// <summary>
	/// Node editing settings for a WebDataTree, held in slots 0 to 4.
	/// </summary>
	public class DataTreeNodeEditing : ObjectBase
	{
		#region private members
		private WebDataTree _dataTree;
		#endregion  private members
		
		#region constructor(s)
		/// <summary>
		/// This constructor leaves the tree reference null.
		/// </summary>
		public DataTreeNodeEditing () : base()
		{
			
		}

        /// <summary>
        /// Construct the object with a reference to the main control.
        /// </summary>
        /// <param name="tree">The main data tree control object.</param>
        public DataTreeNodeEditing(WebDataTree tree)
        {
            _dataTree = tree;
        }

        #endregion constructor(s)

        #region public properties
        /// <summary>
        /// Whoever the data tree node editing functionality should be enabled or not
        /// </summary>
        [LocalizedDescription("LD_DT_NE_Enabled")]
		[DefaultValue(false)]
		[NotifyParentProperty(true)]
		public bool Enabled
		{
			get
			{	
				return GetValue<bool>(0, false );
			}
			set
			{
				SetValue<bool>(0, value);
			}
		}
		
        /// <summary>
        /// Whoever the data tree node editing could be started on F2key down.
        /// </summary>
		[LocalizedDescription("LD_DT_NE_EnableOnF2")]
		[DefaultValue(false)]
		[NotifyParentProperty(true)]
		public bool EnableOnF2
		{
			get
			{	
				return GetValue<bool>(1, false );
			}
			set
			{
				SetValue<bool>(1, value);
			}
		}
		
		/// <summary>
		/// Whoever the data tree node editing could be started on double click.
		/// </summary>
		[LocalizedDescription("LD_DT_NE_EnableOnDoubleClick")]
		[DefaultValue(false)]
		[NotifyParentProperty(true)]
		public bool EnableOnDoubleClick
		{			      
			get
			{	
				return GetValue<bool>(2, false );
			}
			set
			{
				SetValue<bool>(2, value);
			}
		}

        /// <summary>
        /// Whoever the data tree node editing could be started on single click if the current node is active.
        /// </summary>
		[LocalizedDescription("LD_DT_NE_EnableOnSingleClickWhenActive")]
		[DefaultValue(false)]
		[NotifyParentProperty(true)]
		public bool EnableOnSingleClickWhenActive
		{			      
			get
			{	
				// Slots are assigned by index, not by declaration order. Slot 3 belongs to
				// InternalEditorCssClass below, so a new property must take 5 and raise PropCount.
				return GetValue<bool>(4, false );
			}
			set
			{
				SetValue<bool>(4, value);
			}
		}

		/// <summary>
		/// Custom css class to use for this node instance internal editor.
		/// </summary>
		[LocalizedDescription("LD_DT_NE_InternalEditorCssClass")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		public string InternalEditorCssClass
		{
			get
			{	
				return GetValue<string>(3, string.Empty);
			}
			set
			{
				SetValue<string>(3, value);
			}
		}
        #endregion public properties

        /// <summary>
        /// Five slots, 0 to 4. Every property index here must be below this count.
        /// </summary>
        protected override int PropCount { get { return 5; } }
    }
}
