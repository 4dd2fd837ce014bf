#region using

using System;
using System.Collections;
using System.ComponentModel;
using System.Security.Permissions;
using System.Web.UI;
using System.Web.UI.WebControls;

using Infragistics.Shared;

#endregion // using

namespace Infragistics.Web.UI.NavigationControls
{
	#region ExplorerBarItemBase

	/// <summary>
	/// Base class for items in the <see cref="WebExplorerBar"/> control.
	/// </summary>
	[ParseChildren(true)]
	[PersistChildren(false)]
	public class ExplorerBarItemBase : IStateManager
	{
		#region Private Members

        protected DataTreeNode _node;
		/// <summary>
		/// This is the full address of the underlying node as restored from view state under "adr".
		/// It is used only to re-find the node when _node is null.
		/// </summary>
		private	string					_adr;
		private ExplorerBarItemBaseCollection _owner;	
		private ExplorerBarItemCollection _items;
		private WebExplorerBar	_control;
		private	StateBag				_viewState;
		private	bool					_isTrackingViewState;

		#endregion //Private Members

		#region Constructors

        #region ExplorerBarItemBase Constructor Overloads
        /// <summary>
		/// Creates a new <see cref="ExplorerBarItemBase"/> control.
		/// </summary>
		public ExplorerBarItemBase() : this(new DataTreeNode())
		{			
		}

        /// <summary>
        /// Creates a new <see cref="ExplorerBarItemBase"/> control.
        /// </summary>
        /// <param name="text">The ExplorerBarItemBase text.</param>
        public ExplorerBarItemBase(string text)
            : this(new DataTreeNode())
        {
            this.Text = text;
        }


        /// <summary>
        /// Creates a new <see cref="ExplorerBarItemBase"/> control.
        /// </summary>
        /// <param name="text">The ExplorerBarItemBase text.</param>
        /// <param name="value">The ExplorerBarItemBase value.</param>
        public ExplorerBarItemBase(string text, string value)
            : this(text)
		{
            this.Value = value;
		}

		/// <summary>
		/// Creates a new <see cref="ExplorerBarItemBase"/> control.
		/// </summary>
		/// <param name="text">The ExplorerBarItemBase text.</param>
		/// <param name="value">The ExplorerBarItemBase value.</param>
        /// <param name="navigateUrl">The ExplorerBarItemBase navigate url.</param>
        /// <param name="imageUrl">The ExplorerBarItemBase image url.</param>
		public ExplorerBarItemBase(string text, string value, string navigateUrl , string imageUrl)
            : this( text, value ) 
		{
            this.NavigateUrl = navigateUrl;
			this.ImageUrl = imageUrl;
		}
		#endregion // ExplorerBarItemBase Constructor Overloads

		/// <summary>
		/// Passing a null node is how the collections rebuild items during view state load. The
		/// node is then resolved later through TreeNode from the restored address.
		/// </summary>
		internal ExplorerBarItemBase( DataTreeNode node )
        {
            _node = node;
        }

		#endregion //Constructors

		#region Public Properties

		#region Items

		/// <summary>
		/// Gets the <see cref="ExplorerBarItemCollection"/> 
		/// contained in this <see cref="ExplorerBarItemBase"/>.
		/// </summary>
		[Browsable(false), PersistenceMode(PersistenceMode.InnerProperty)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Content)]
		public ExplorerBarItemCollection Items
		{
			// The collection is created on first access. Control is reapplied whenever the
			// collection still has none, which covers items that received Control only after Items
			// was first read.
			get
			{
				if(_items == null)
				{
					_items = new ExplorerBarItemCollection( this );
					_items.Control = this.Control;
				}
				if (_items.Control == null)
				{
					_items.Control = this.Control;
				}
				return _items;
			}
		}

		#endregion // Items

		#region NavigateUrl
		/// <summary>
		/// Gets/sets the target url when the ExplorerBarItemBase is clicked.
		/// </summary>
		/// <remarks>
		/// <p class="body">If the NavigateUrl is specified, then the ExplorerBarItemBase is rendered as a hyper link.</p>
		/// <p class="body">NavigateUrl can also be set by specifying the absolute or relative url in
		/// the ExplorerBarItemBase are element.</p>
		/// <p class="note">If <see cref="WebExplorerBar.EnableClientSideNavigation"/> is set, then the NavigateUrl is made 
		/// null intenally and the url is added as a client side attribute so that navigation can take place on the client.</p>
		/// </remarks>
		/// <example>
		/// This example shows how to set the NavigateUrl property declaratively.
		/// <code>
		/// &lt;ig:WebExplorerBar ID="WebExplorerBar1" runat="server" Width="100px"&gt;
		/// &lt;Groups&gt;
		/// &lt;ig:ExplorerBarGroup Text="UI Elements" NavigateUrl="groupnode1.aspx?groupId=1"&gt;
		///		&lt;Items&gt;
		///			&lt;ig:ExplorerBarItem Text="UI Menus" NavigateUrl ="groupnode1.aspx?GroupId=2"&gt;&lt;/ig:ExplorerBarItem&gt;
		///			&lt;ig:ExplorerBarItem Text="System Dialogs"&gt;&lt;/ig:ExplorerBarItem&gt;
		///			&lt;ig:ExplorerBarItem Text="Milestones"&gt;&lt;/ig:ExplorerBarItem&gt;
		///		&lt;/Items&gt;	
		///	&lt;/ig:ExplorerBarGroup&gt;
		///	&lt;ig:ExplorerBarGroup Text="WebGrid Elements"&gt;
		///		&lt;Items&gt;
		///			&lt;ig:ExplorerBarItem Text="WebGrid Modes"&gt;&lt;/ig:ExplorerBarItem&gt;
		///			&lt;ig:ExplorerBarItem Text="Tools"&gt;&lt;/ig:ExplorerBarItem&gt;
		///			&lt;ig:ExplorerBarItem Text="Rows &amp; Outlook Bar Sample"&gt;&lt;/ig:ExplorerBarItem&gt;
		///		&lt;/Items&gt;
		///	&lt;/ig:ExplorerBarGroup&gt;
		///	&lt;ig:ExplorerBarGroup Text="WebSchedule"&gt;
		///		&lt;Items&gt;
		///			&lt;ig:ExplorerBarItem Text="General"&gt;&lt;/ig:ExplorerBarItem&gt;
		///			&lt;ig:ExplorerBarItem Text="Rows and Columns"&gt;&lt;/ig:ExplorerBarItem&gt;
		///			&lt;ig:ExplorerBarItem Text="Style Library"&gt;&lt;/ig:ExplorerBarItem&gt;
		///		&lt;/Items&gt;
		///	&lt;/ig:ExplorerBarGroup&gt;
		///	&lt;ig:ExplorerBarGroup Text="Formula Library"&gt;
		///		&lt;Items&gt;
		///			&lt;ig:ExplorerBarItem Text="General"&gt;&lt;/ig:ExplorerBarItem&gt;
		///			&lt;ig:ExplorerBarItem Text="Summaries"&gt;&lt;/ig:ExplorerBarItem&gt;
		///			&lt;ig:ExplorerBarItem Text="Bands and Level Grouping"&gt;&lt;/ig:ExplorerBarItem&gt;
		///			&lt;ig:ExplorerBarItem Text="Column Level Grouping"&gt;&lt;/ig:ExplorerBarItem&gt;
		///		&lt;/Items&gt;
		///	&lt;/ig:ExplorerBarGroup&gt;
		///&lt;/Groups&gt;
		///&lt;/ig:WebExplorerBar&gt;
		///</code>
		/// </example>
		[Editor("Infragistics.Web.UI.Design.ExplorerBarUrlEditor,Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[LocalizedDescription("LD_WEBI_P_NavigateUrl")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedCategory("LC_Behavior")]
		public string NavigateUrl
		{
            get { return TreeNode.NavigateUrl; }
            set { TreeNode.NavigateUrl = value; }
		}
		#endregion // NavigateUrl

		#region ImageUrl
		/// <summary>
		/// Gets/sets the ImageUrl for the ExplorerBarItemBase.
		/// </summary>
		/// <remarks>
		/// <p class="body">The ImageUrl can be set either by specifying the url 
		/// with </img> element or in the control declaration using ImageUrl property.
		/// </p>
		/// </remarks>
		/// <example>
		/// This example shows how to set the ImageUrl property declaratively. 
		/// <code>
		/// &lt;ig:WebExplorerBar ID="WebExplorerBar1" runat="server" Width="100px"&gt;
		///		&lt;Groups&gt;
		///		&lt;ig:ExplorerBarGroup Text="UI Elements"&gt;
		///			&lt;Items&gt;
		///				&lt;ig:ExplorerBarItem Text="UI Menus" ImageUrl ="../images/sunny.gif"&gt;&lt;/ig:ExplorerBarItem&gt;
		///				&lt;ig:ExplorerBarItem Text="System Dialogs"&gt;&lt;/ig:ExplorerBarItem&gt;
		///				&lt;ig:ExplorerBarItem Text="Milestones"&gt;&lt;/ig:ExplorerBarItem&gt;
		///			&lt;/Items&gt;	
		///		&lt;/ig:ExplorerBarGroup&gt;
		///		&lt;ig:ExplorerBarGroup Text="WebGrid Elements"&gt;
		///			&lt;Items&gt;
		///				&lt;ig:ExplorerBarItem Text="WebGrid Modes"&gt;&lt;/ig:ExplorerBarItem&gt;
		///				&lt;ig:ExplorerBarItem Text="Tools"&gt;&lt;/ig:ExplorerBarItem&gt;
		///				&lt;ig:ExplorerBarItem Text="Rows &amp; Outlook Bar Sample"&gt;&lt;/ig:ExplorerBarItem&gt;
		///			&lt;/Items&gt;
		///		&lt;/ig:ExplorerBarGroup&gt;
		///		&lt;ig:ExplorerBarGroup Text="WebSchedule"&gt;
		///			&lt;Items&gt;
		///				&lt;ig:ExplorerBarItem Text="General"&gt;&lt;/ig:ExplorerBarItem&gt;
		///				&lt;ig:ExplorerBarItem Text="Rows and Columns"&gt;&lt;/ig:ExplorerBarItem&gt;
		///				&lt;ig:ExplorerBarItem Text="Style Library"&gt;&lt;/ig:ExplorerBarItem&gt;
		///			&lt;/Items&gt;
		///		&lt;/ig:ExplorerBarGroup&gt;
		///		&lt;ig:ExplorerBarGroup Text="Formula Library"&gt;
		///			&lt;Items&gt;
		///				&lt;ig:ExplorerBarItem Text="General"&gt;&lt;/ig:ExplorerBarItem&gt;
		///				&lt;ig:ExplorerBarItem Text="Summaries"&gt;&lt;/ig:ExplorerBarItem&gt;
		///				&lt;ig:ExplorerBarItem Text="Bands and Level Grouping"&gt;&lt;/ig:ExplorerBarItem&gt;
		///				&lt;ig:ExplorerBarItem Text="Column Level Grouping"&gt;&lt;/ig:ExplorerBarItem&gt;
		///			&lt;/Items&gt;
		///		&lt;/ig:ExplorerBarGroup&gt;
		///	&lt;/Groups&gt;
		///&lt;/ig:WebExplorerBar&gt;
		/// </code>
		/// </example>
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ExplorerBarImageUrlEditor,Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[LocalizedDescription("LD_WEBI_P_ImageUrl")]
		[NotifyParentProperty(true)]
		[LocalizedCategory("LC_Behavior")]
		public string ImageUrl
		{
            get { return TreeNode.ImageUrl; }
            set { TreeNode.ImageUrl = value; }
		}

		#endregion //ImageUrl

		#region ToolTip

		/// <summary>
		/// Gets/sets the ToolTip of the expaheader . When the user hovers the mouse over the expaheader , 
		/// the ToolTip is shown provided the ToolTip is specified.
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_WEBI_P_ToolTip")]
		[DefaultValue("")]
		public string ToolTip
		{
			get{ return this.TreeNode.ToolTip; }
            set { this.TreeNode.ToolTip = value; }
		}
		#endregion // ToolTip

		#region ImageToolTip
		/// <summary>
		/// Gets/sets the ToolTip for the image of expaheader . 
		/// When the user hovers the mouse over the image , 
		/// the ToolTip is shown provided the ToolTip is specified.
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_WEBI_P_ImageToolTip")]
		[DefaultValue("")]
		public string ImageToolTip
		{
			get{ return TreeNode.ImageToolTip; }
			set{ TreeNode.ImageToolTip = value; }
		}
		#endregion // ImageToolTip
		#region AlternateText

		/// <summary>
		/// Gets or sets the alternate text displayed in the ExplorerBarItemBase 
		/// if the image is unavailable.
		/// </summary>
		[LocalizedDescription("LD_WEB_P_ImageAltText")]
		[NotifyParentProperty(true)]
		[LocalizedCategory("LC_Behavior")]
		[DefaultValue("")]
		public string ImageAltText
		{
			get	{ return this.TreeNode.ImageAltText; }
			set	{ this.TreeNode.ImageAltText = value; }
		}
		#endregion // AlternateText

		#region Target
		/// <summary>
		/// Gets/Sets the Target window or frame to load the linked node's <see cref="NavigateUrl"/>.
		/// </summary>
		[LocalizedDescription("LD_WEBI_P_Target")]
		[LocalizedCategory("LC_Behavior")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		public string Target
		{
            get { return TreeNode.Target; }
            set { TreeNode.Target = value; }
		}
		#endregion // Target

		#region Text
		/// <summary>
		/// Gets or sets the text caption for the ExplorerBarItemBase.
		/// </summary>
		/// <remarks>
		/// <p class="body">The text can also be set by specifying the text caption
		/// in the  &lt;ig:ExplorerBarItemBase&gt; element</p>
		/// <p class="body">
		/// This property can also be set declaratively
		/// </p>
		/// </remarks>
		/// <example>
		/// This example shows how to set the Text property declaratively.
		/// <code>
		/// &lt;ig:WebExplorerBar ID="WebExplorerBar1" runat="server" Width="100px"&gt;
		///		&lt;Groups&gt;
		///		&lt;ig:ExplorerBarGroup Text="UI Elements"&gt;
		///			&lt;Items&gt;
		///				&lt;ig:ExplorerBarItem Text="UI Menus" &gt;&lt;/ig:ExplorerBarItem&gt;
		///				&lt;ig:ExplorerBarItem Text="System Dialogs"&gt;&lt;/ig:ExplorerBarItem&gt;
		///				&lt;ig:ExplorerBarItem Text="Milestones"&gt;&lt;/ig:ExplorerBarItem&gt;
		///			&lt;/Items&gt;	
		///		&lt;/ig:ExplorerBarGroup&gt;
		///		&lt;ig:ExplorerBarGroup Text="WebGrid Elements"&gt;
		///			&lt;Items&gt;
		///				&lt;ig:ExplorerBarItem Text="WebGrid Modes"&gt;&lt;/ig:ExplorerBarItem&gt;
		///				&lt;ig:ExplorerBarItem Text="Tools"&gt;&lt;/ig:ExplorerBarItem&gt;
		///				&lt;ig:ExplorerBarItem Text="Rows &amp; Outlook Bar Sample"&gt;&lt;/ig:ExplorerBarItem&gt;
		///			&lt;/Items&gt;
		///		&lt;/ig:ExplorerBarGroup&gt;
		///		&lt;ig:ExplorerBarGroup Text="WebSchedule"&gt;
		///			&lt;Items&gt;
		///				&lt;ig:ExplorerBarItem Text="General"&gt;&lt;/ig:ExplorerBarItem&gt;
		///				&lt;ig:ExplorerBarItem Text="Rows and Columns"&gt;&lt;/ig:ExplorerBarItem&gt;
		///				&lt;ig:ExplorerBarItem Text="Style Library"&gt;&lt;/ig:ExplorerBarItem&gt;
		///			&lt;/Items&gt;
		///		&lt;/ig:ExplorerBarGroup&gt;
		///		&lt;ig:ExplorerBarGroup Text="Formula Library"&gt;
		///			&lt;Items&gt;
		///				&lt;ig:ExplorerBarItem Text="General"&gt;&lt;/ig:ExplorerBarItem&gt;
		///				&lt;ig:ExplorerBarItem Text="Summaries"&gt;&lt;/ig:ExplorerBarItem&gt;
		///				&lt;ig:ExplorerBarItem Text="Bands and Level Grouping"&gt;&lt;/ig:ExplorerBarItem&gt;
		///				&lt;ig:ExplorerBarItem Text="Column Level Grouping"&gt;&lt;/ig:ExplorerBarItem&gt;
		///			&lt;/Items&gt;
		///		&lt;/ig:ExplorerBarGroup&gt;
		///	&lt;/Groups&gt;
		///&lt;/ig:WebExplorerBar&gt;
		/// </code>
		/// </example>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_WEBI_P_Text")]
		[LocalizedCategory("LC_Behavior")]
		public string Text
		{
            get { return TreeNode.Text; }
            set { TreeNode.Text = value; }
		}
		#endregion // Text

		#region Value
		/// <summary>
		/// Gets/sets the Value for the ExplorerBarItemBase 
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_WEBI_P_Value")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		public string Value
		{
			get
			{
				return TreeNode.Value;
			}	
			set
			{				
                TreeNode.Value = value;
			}
		}
		#endregion // Value

		#region Selected
		/// <summary>
		/// Gets/sets a value that specifies whether the ExplorerBarItemBase is in Selected state or not.
		/// The default value is <b>false</b>.
		/// </summary>
		/// <remarks>
		/// <p class="body">Selected property can be set declaratively</p>
		/// <p class="note"><b>Note:</b> You can specify only one item in the WebExplorerBar to be in the selected state. If you specify multiple selected items, the 
		/// expand bar control displays the first selected item as selected.</p>
		/// </remarks>
		/// <example>
		/// 
		/// This example shows how to set the Selected property declaratively.
		/// <code>
		/// &lt;ig:WebExplorerBar ID="WebExplorerBar1" runat="server" Width="100px"&gt;
		/// &lt;Groups&gt;
		///	&lt;ig:ExplorerBarGroup Text="UI Elements"&gt;
		///		&lt;Items&gt;
		///			&lt;ig:ExplorerBarItem Text="UI Menus" ImageUrl ="../images/sunny.gif" Selected="True"&gt;&lt;/ig:ExplorerBarItem&gt;
		///			&lt;ig:ExplorerBarItem Text="System Dialogs"&gt;&lt;/ig:ExplorerBarItem&gt;
		///			&lt;ig:ExplorerBarItem Text="Milestones"&gt;&lt;/ig:ExplorerBarItem&gt;
		///		&lt;/Items&gt;	
		///	&lt;/ig:ExplorerBarGroup&gt;
		///	&lt;ig:ExplorerBarGroup Text="WebGrid Elements"&gt;
		///		&lt;Items&gt;
		///			&lt;ig:ExplorerBarItem Text="WebGrid Modes"&gt;&lt;/ig:ExplorerBarItem&gt;
		///			&lt;ig:ExplorerBarItem Text="Tools"&gt;&lt;/ig:ExplorerBarItem&gt;
		///			&lt;ig:ExplorerBarItem Text="Rows &amp; Outlook Bar Sample"&gt;&lt;/ig:ExplorerBarItem&gt;
		///		&lt;/Items&gt;
		///	&lt;/ig:ExplorerBarGroup&gt;
		///	&lt;ig:ExplorerBarGroup Text="WebSchedule"&gt;
		///		&lt;Items&gt;
		///			&lt;ig:ExplorerBarItem Text="General"&gt;&lt;/ig:ExplorerBarItem&gt;
		///			&lt;ig:ExplorerBarItem Text="Rows and Columns"&gt;&lt;/ig:ExplorerBarItem&gt;
		///			&lt;ig:ExplorerBarItem Text="Style Library"&gt;&lt;/ig:ExplorerBarItem&gt;
		///		&lt;/Items&gt;
		///	&lt;/ig:ExplorerBarGroup&gt;
		///	&lt;ig:ExplorerBarGroup Text="Formula Library"&gt;
		///		&lt;Items&gt;
		///			&lt;ig:ExplorerBarItem Text="General"&gt;&lt;/ig:ExplorerBarItem&gt;
		///			&lt;ig:ExplorerBarItem Text="Summaries"&gt;&lt;/ig:ExplorerBarItem&gt;
		///			&lt;ig:ExplorerBarItem Text="Bands and Level Grouping"&gt;&lt;/ig:ExplorerBarItem&gt;
		///			&lt;ig:ExplorerBarItem Text="Column Level Grouping"&gt;&lt;/ig:ExplorerBarItem&gt;
		///		&lt;/Items&gt;
		///	&lt;/ig:ExplorerBarGroup&gt;
		///&lt;/Groups&gt;
		///&lt;/ig:WebExplorerBar&gt;
		///</code>
		/// </example>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_WEBI_P_Selected")]
		[DefaultValue(false)]
		[NotifyParentProperty(true)]
		public bool Selected
		{
			get{ return TreeNode.Selected; }
			set{ TreeNode.Selected = value; }
		}
		#endregion // Selected

		#region Expanded
		/// <summary>
		/// Gets/sets a value to determine whether an ExplorerBarItemBase is Expanded or not.
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_WEBI_P_Expanded")]
		[DefaultValue(false)]
		[NotifyParentProperty(true)]
		public bool Expanded
		{
			get{ return TreeNode.Expanded; }
			set
			{
				TreeNode.Expanded = value;
			}
		}
		#endregion // Expanded

		#region Enabled

		/// <summary>
		/// Gets/sets a boolean value for toggling Enabled state of any ExplorerBarItemBase.
		/// </summary>
		/// <remarks>
		/// By setting this property to false, you indicate that the ExplorerBarItemBase is not active. 
		/// Disabled ExplorerBarItemBase will not be clickable and will not cause any postback.
		/// </remarks>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_WEBI_P_Enabled")]
		[DefaultValue(true)]
		[NotifyParentProperty(true)]
		public bool Enabled
		{
			get{ return TreeNode.Enabled; }
			set{ TreeNode.Enabled = value; }
		}
		#endregion // Enabled

		#region Visible

		/// <summary>
		/// Gets/Sets a boolean value indicating whether the ExplorerBarItemBase is visible or not.
		/// </summary>
		[DefaultValue(true),
		LocalizedDescription("LD_WEBI_P_Visible"),
		LocalizedCategory("LC_Behavior"),
        NotifyParentProperty(true)]
		public bool Visible
		{
            get { return TreeNode.Visible; }
            set { TreeNode.Visible = value; }
		}
		#endregion // Visible

		#region CssClass

		/// <summary>
		/// Gets/sets the cascading style sheet (CSS) class rendered by the Web server control on the client.
		/// </summary>
		[LocalizedDescription("LD_WEBI_P_CssClass")]
		[LocalizedCategory("LC_Behavior")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		public string CssClass
		{
            get { return this.TreeNode.CssClass; }
            set { this.TreeNode.CssClass = value; }
		}
		#endregion // CssClass

		#region SelectedCssClass

		/// <summary>
		/// Gets/sets the CSS style rendered on client when the ExplorerBarItemBase is in selected state.
		/// </summary>
		[LocalizedDescription("LD_WEBI_P_SelectedCssClass")]
		[LocalizedCategory("LC_Behavior")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		public string SelectedCssClass
		{
            get { return this.TreeNode.SelectedCssClass; }
            set { this.TreeNode.SelectedCssClass = value; }
		}
		#endregion // SelectedCssClass

		#region ActiveCssClass

		/// <summary>
		/// Gets/sets the CSS style rendered on client when the user clicks the ExplorerBarItemBase (Active state)
		/// </summary>
		[LocalizedDescription("LD_WEBI_P_ActiveCssClass")]
		[LocalizedCategory("LC_Behavior")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		public string ActiveCssClass
		{
            get { return this.TreeNode.ActiveCssClass; }
            set { this.TreeNode.ActiveCssClass = value; }
		}
		#endregion // ActiveCssClass

		#region HoverCssClass

		/// <summary>
		/// Gets or sets the CSS Style rendered on client when the user clicks and hovers the ExplorerBarItemBase.
		/// </summary>
		[LocalizedDescription("LD_WEBI_P_HoverCssClass")]
		[LocalizedCategory("LC_Behavior")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		public string HoverCssClass
		{ 
            get { return this.TreeNode.HoverCssClass; }
            set { this.TreeNode.HoverCssClass = value; }
		}
		#endregion // HoverCssClass

		#region DisabledCssClass

		/// <summary>
		/// Gets or sets the CSS Style rendered on client when the ExplorerBarItemBase is Disabled.
		/// </summary>
		[LocalizedDescription("LD_WEBI_P_DisabledCssClass")]
		[LocalizedCategory("LC_Behavior")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		public string DisabledCssClass
		{
            get { return this.TreeNode.DisabledCssClass; }
            set { this.TreeNode.DisabledCssClass = value; }
		}
		#endregion // DisabledCssClass
		
		#region Owner

		/// <summary>
		/// Gets or sets the owner of this expaheader.  
		/// This property is either the WebExplorerBar control or ExplorerBarItemBase.
		/// </summary>
	    [Browsable( false ), DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
	    public ExplorerBarItemBaseCollection Owner
	    {
		    get{ return _owner; }
			set{ _owner = value; }
	    }
		#endregion // Owner

		#region HasChildren
		/// <summary>
		/// Gets a value indicating whether the ExplorerBarItemBase 
		/// has child items / groups.
		/// </summary>
		[Browsable( false ), DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public bool HasChildren
		{
            get { return this.TreeNode.HasChildren; }
		}
		#endregion // HasChildren

		#region ParentItem

		/// <summary>
		/// Returns the parent item to which this ExplorerBarItemBase belongs to.
		/// </summary>
		[Browsable( false ), DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public ExplorerBarItemBase ParentItem
		{
		    // Top-level groups live in a collection owned by WebExplorerBar. Its Owner cast to
		    // ExplorerBarItemBase yields null, so for them this returns null.
		    get{ return this.Owner.Owner; }
		}
		#endregion // ParentItem

		#region PreviousItem

		/// <summary>
		/// Returns a reference to the ExplorerBarItemBase preceding this one.
		/// </summary>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[Browsable( false )]
		public ExplorerBarItemBase PreviousItem
		{
			get
			{
			    // Index comes from the tree node. The first item yields null here, and the range
			    // check against Owner.Count keeps the indexer from throwing.
			    if ( (this.Index - 1 >= 0) && (this.Index - 1 < this.Owner.Count) )
			    {
					return this.Owner[ this.Index - 1 ];
			    }
			    return null;
			}
		}
		#endregion // PreviousItem

		#region NextItem

		/// <summary>
		/// Returns a reference to the ExplorerBarItemBase which succedes this one.
		/// </summary>
		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public ExplorerBarItemBase NextItem
		{
			get
			{
			    // The last item yields null, because Index + 1 equals Owner.Count.
			    if ( (this.Index + 1 >= 0) && (this.Index + 1 < this.Owner.Count) )
			    {
					return this.Owner[ this.Index + 1 ];
			    }
			    return null;				
			}
		}
		#endregion // NextItem

		#region Index
		/// <summary>
		/// Returns the zero-based index of this <see cref="ExplorerBarItemBase"/>
		/// </summary>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[Browsable( false )]
		public int Index
		{
            get { return this.TreeNode.Index; }
		}
		#endregion // Index
	        
		#region Level

		/// <summary>
		/// Gets a value indicating the depth of the 
		/// ExplorerBarItemBase from the parent.
		/// </summary>
		[Browsable( false)]
		public int Level
		{
			get{ return this.TreeNode.Level; }
		}
		#endregion // Level
		
		#region TemplateId

		/// <summary>
		/// Gets/sets the ID of the WebClientTemplate to use for a given ExplorerBarItemBase.
		/// </summary>		
		[LocalizedDescription("LD_WEB_P_TemplateId")]
		[LocalizedCategory("LC_Data")]
		[DefaultValue("")]
		public string TemplateId
		{
			get{ return TreeNode.TemplateId; }
			set{ TreeNode.TemplateId = value; }
		}

		/// <summary>
		/// Clears the template of the ExplorerBarItemBase.
		/// </summary>
		protected internal void ClearTemplate( )
		{
			this.TreeNode.ClearTemplate( );
		}

		#endregion // TemplateId

		#region EnsureTemplate

		/// <summary>
		/// If the ExplorerBarItemBase does not have a template, this method instantiates either 
		/// the Template or loads the predfined WebClientTemplate from WebExplorerBar.
		/// </summary>
        public void EnsureTemplate()
        {
            TreeNode.EnsureTemplate();
        }

        #endregion // EnsureTemplate

        #region Template
        /// <summary>
        /// Gets/sets the ITemplate object that is associated with the ExplorerBarItemBase.
        /// </summary>
        [Browsable(false)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public ITemplate Template
        {
            get
            {
                return TreeNode.Template;
            }
            set
            {
                // Any assignment, including null, flags the node's template as user-defined.
                TreeNode.Template = value;
                TreeNode.IsUserDefinedTemplate = true;
            }
        }
        #endregion // Template

        #region DataItem
        /// <summary>
        /// Gets/sets the Data Item for the ExplorerBarItemBase.
        /// </summary>
        [Browsable(false)]
        public virtual object DataItem
        {
            get
            {
                return TreeNode.DataItem;
            }
            set
            {
                TreeNode.DataItem = value;
            }
        }
        #endregion DataItem
        
		#region Remove

		/// <summary>
		/// Removes the current ExplorerBarItemBase from its Owner.
		/// </summary>
	    public void Remove()
	    {
		    // An item that belongs to no collection is left as is.
		    if ( null != Owner )
		    {
			    Owner.Remove( this );
		    }
	    }
		#endregion // Remove

		#region Toggle

		/// <summary>
		/// Toggles the expanded state of the item.
		/// </summary>
		public void Toggle()
		{
		    // This goes through the Expanded setter, so it behaves exactly like assigning Expanded
		    // directly.
		    this.Expanded = !this.Expanded;
		}
		#endregion // Toggle

		#region GetFullPath

		/// <summary>
		/// Returns the full path formed by concatenating this group's text with it's parents text all separated by the specified delimiter.
		/// </summary>
		/// <param name="delimiter">The delimiter.</param>
		public string GetFullPath( string delimiter )
		{
			return TreeNode.GetFullPath( delimiter );
		}
		#endregion //GetFullPath

		#region FindControl
		/// <summary>
		/// Searches the current node's <see cref="Template"/> for a control with the specified id.
		/// </summary>
		/// <param name="id">The identifier for the control to be resolved.</param>
		/// <returns>The specified control, or null if the specified control does not exist.</returns>
		public System.Web.UI.Control FindControl(string id)
		{
			return TreeNode.FindControl( id );
		}
		#endregion // FindControl

		#endregion // Public Properties		

		#region Base Overrides

		#region Override operator TreeNode
		/// <summary>
		/// Implicit conversion operator for TreeNode
		/// </summary>
		public static implicit operator DataTreeNode( ExplorerBarItemBase item )
		{
			// Returns the lazily resolved node, so the result is null while the node cannot yet be
			// found by address.
			return item.TreeNode;
		}
		#endregion //Override operator TreeNode
		#endregion // Base Overrides

		#region Internal  Methods

		#region Control

		internal WebExplorerBar Control
		{
			get 
			{ 
				return this._control;
			}
			set
			{ 
				this._control = value;
				// Reading Items here creates the child collection as a side effect. Control is
				// pushed down only when children exist; children added later get Control from the
				// collection's Add.
				if (this.Items.Count > 0) 
				{
					this.Items.Control = value;
				}
			}
		}

		#endregion Control

		#region TreeNode

		/// <summary>
		/// The node is resolved lazily. Items rebuilt from view state start with a null node, and
		/// the node is looked up by the address restored into _adr. If the lookup finds nothing,
		/// _node stays null and the next access searches again.
		/// </summary>
		internal DataTreeNode TreeNode
		{
		    get 
			{
				// The lookup needs both _adr and, through FindNodeByAddress, Control with its
				// InternalTree. Touching TreeNode-backed properties before LoadViewState and
				// Control assignment leaves them with no node.
				if ( null == _node )
				{
					_node = this.FindNodeByAddress( _adr );
				}

				return _node; 
			}
		}

		#endregion TreeNode

		#region ViewState

		/// <summary>
		/// Gets the full address of the underlying node.
		/// </summary>
		protected internal virtual string FullAddress
		{
			get { return TreeNode.FullAddress; }
		}

		/// <summary>
		/// This is a linear scan over every node of the control's tree, comparing full addresses
		/// exactly. It returns the first match, or null when adr is null, empty or unmatched.
		/// Control is touched only when adr is non-empty.
		/// </summary>
		private DataTreeNode FindNodeByAddress( string adr )
		{
			if ( ! string.IsNullOrEmpty( adr ) )
			{
				foreach ( DataTreeNode n in this.Control.InternalTree.AllNodes )
				{
					if ( n.FullAddress.Equals( adr ) )
						return n;
				}
			}

			return null;
		}

		#region IStateManager Members

		#region ViewState Property

		/// <summary>
		/// Gets the collection of state information that allows you to save and
		/// restore the view state of a Web server control across multiple requests for the same page.
		/// </summary>
		protected StateBag ViewState
		{
			get
			{
				if (_viewState == null)
				{
					// StateBag(false) is case-sensitive, so the keys "adr" and "items" must be
					// spelled exactly alike on save and load.
					_viewState = new StateBag( false );
					if ( _isTrackingViewState )
						( (IStateManager)_viewState ).TrackViewState( );
				}
				return _viewState;
			}
		}

		#endregion // ViewState Property

		#region SetDirty

		/// <summary>
		/// Marks every existing key dirty so the next save emits the whole bag rather than only
		/// changes. It does nothing when the bag was never created.
		/// </summary>
		internal void SetDirty( )
		{
			if ( null != _viewState )
			{
				ICollection keys = _viewState.Keys;
				foreach ( string key in keys )
					_viewState.SetItemDirty( key, true );
			}
		}

		#endregion // SetDirty

		#region IStateManager.IsTrackingViewState

		bool IStateManager.IsTrackingViewState
		{
			get { return _isTrackingViewState; }
		}

		#endregion // IStateManager.IsTrackingViewState

		#region IStateManager.LoadViewState

		/// <summary>
		/// The order matters. The bag is loaded first so "adr" is available, _adr is set so
		/// TreeNode can resolve, and only then are child items loaded. A null or empty saved
		/// address leaves any existing _adr in place.
		/// </summary>
		void IStateManager.LoadViewState( object state )
		{
			if ( state == null )
				return;

			((IStateManager)ViewState).LoadViewState( state );

			string adr = (string)this.ViewState[ "adr" ];
			if (!String.IsNullOrEmpty(adr))
				_adr = adr;

			// Child item state is nested under the "items" key and is handed to the Items
			// collection, which decides between a full and a per-index load.
			object savedChildState = this.ViewState[ "items" ];
            if (savedChildState != null)
				((IStateManager)this.Items).LoadViewState(savedChildState);
		}

		#endregion // IStateManager.LoadViewState

		#region IStateManager.SaveViewState

		/// <summary>
		/// The address is saved so that on the next request the loaded changes can be applied to
		/// the right node in the tree.
		/// </summary>
		object IStateManager.SaveViewState( )
		{
			// Save the node address as well so that when the changes to the NavigateUrls
			// go through, they know what node to apply the changes to.
			//
			string curFullAdr = (string)this.ViewState[ "adr" ];
			string fullAdr = this.TreeNode.FullAddress;
			// The key is written only when the address differs. Assigning a StateBag key while
			// tracking marks it dirty, so rewriting an unchanged value would force it into every
			// save.
			if ( !fullAdr.Equals( curFullAdr ) )
				this.ViewState[ "adr" ] = fullAdr;
        
            
            
            
			// Child state is stored only when the item has children and the collection returned
			// something. An unchanged child collection adds nothing to this bag.
			if ( this.Items.Count > 0 )
			{
				object childState = ((IStateManager)(this.Items)).SaveViewState();
				if (childState != null)
					this.ViewState["items"] = childState;
		        
			}		
            
            
			// The bag returns only the entries marked dirty, or null when none are. A null result
			// is what lets the owning collection skip this item in a per-index save.
			if ( _viewState != null )
				return ((IStateManager)_viewState).SaveViewState();

			return null;
		}

		#endregion // IStateManager.SaveViewState

		#region IStateManager.TrackViewState

		/// <summary>
		/// Tracking cascades to the child collection. Reading Items here creates that collection if
		/// it did not exist. A bag not yet created is tracked when the ViewState getter creates it,
		/// because _isTrackingViewState is already set.
		/// </summary>
		void IStateManager.TrackViewState( )
		{
			_isTrackingViewState = true;

			if ( !((IStateManager)this.Items).IsTrackingViewState )
				((IStateManager)this.Items).TrackViewState( );

			if ( null != _viewState )
				((IStateManager)_viewState).TrackViewState( );
		}

		#endregion // IStateManager.TrackViewState

		#endregion // IStateManager Members

		#endregion ViewState		

		#endregion Internal

	}

	#endregion // ExplorerBarItemBase	

	#region ExplorerBarGroup

	/// <summary>
	/// Represents a Group in the <see cref="WebExplorerBar"/> control.
	/// </summary>
	/// <remarks>
	/// <p class="body">
	/// ExplorerBarGroup is a collection of <see cref="ExplorerBarItem"/>s. 
	/// </p>
	/// <p class="body">
	/// Group contents can be set declaratively using the 
	/// &lt;Items&gt; tag. 
	/// </p>
	/// </remarks>
	public class ExplorerBarGroup : ExplorerBarItemBase
	{
		#region ExplorerBarGroup Constructor Overloads

		/// <summary>
		/// Creates a new <see cref="ExplorerBarGroup"/> control.
		/// </summary>
		public ExplorerBarGroup()
		{
		}

        /// <summary>
        /// Creates a new <see cref="ExplorerBarGroup"/> control.
        /// </summary>
        /// <param name="text">The ExplorerBarGroup text.</param>
        public ExplorerBarGroup(string text)
			: base(text)
		{
		}


        /// <summary>
        /// Creates a new <see cref="ExplorerBarGroup"/> control.
        /// </summary>
        /// <param name="text">The ExplorerBarGroup text.</param>
        /// <param name="value">The ExplorerBarGroup value.</param>
        public ExplorerBarGroup(string text, string value)
			: base(text, value)
		{
		}

		/// <summary>
		/// Creates a new <see cref="ExplorerBarGroup"/> control.
		/// </summary>
		/// <param name="text">The ExplorerBarGroup text.</param>
		/// <param name="value">The ExplorerBarGroup value.</param>
        /// <param name="navigateUrl">The ExplorerBarGroup navigate url.</param>
        /// <param name="imageUrl">The ExplorerBarGroup image url.</param>
		public ExplorerBarGroup(string text, string value, string navigateUrl , string imageUrl)
			: base(text, value, navigateUrl, imageUrl)
		{
		}
		#endregion // ExplorerBarGroup Constructor Overloads

		/// <summary>
		/// This is used with a null node when groups are rebuilt from view state. The node is
		/// resolved later from the saved address.
		/// </summary>
		internal ExplorerBarGroup( DataTreeNode node ) : base( node )
		{
		}

		#region GroupContentsHeight

		/// <summary>
		/// Returns or sets the height of the customization bar group.
		/// </summary>
		/// <remarks>
		/// <p class="body">If the GroupContentsHeight property is set to 0, the height of the customization bar group (ExplorerBarGroup)
		/// will be automatically determined depending on the size of the items (ExplorerBarItem) and child items.</p>
		/// <p class="body">ExplorerBarGroup's GroupContentsHeight property 
		/// can be set in design mode using the GroupContentsHeight property in the Properties window of the GroupContentsHeightExplorer Bar 
		/// control and at run time through code.</p>
		/// </remarks>
		/// <example>
		/// This example determines the height of the ExplorerBarGroup based on the size of the ExplorerBarItems 
		/// and ExplorerBarItem child items.
		/// <p class="body">
		/// The example sets the height of the group items (ExplorerBarItem) UI Elements , WebGrid Elements , and WebSchedule . Since the height 
		/// of the group item (ExplorerBarItem) UI Elements is darkly visible being 
		/// larger than the other group items, it can be left to be automatically determined and based on the size of the child items. However, the height of 
		/// the two item groups (ExplorerBarItem) WebGrid Elements and WebSchedule are set to 10 pixels.
		/// </p>
		/// <p class="body">
		/// You can also set the height of the ExplorerBar to any arbitrary value. However, the height of the <see cref="WebExplorerBar"/> 
		/// should be set to accommodate the item groups (ExplorerBarItems), a fact that the developer should bear in mind while setting the 
		/// height of an expaheader. If the height that you ascribe to the ExplorerBarGroup is beyond the range of the height of the <see cref="WebExplorerBar"/> , the 
		/// item groups (ExplorerBarItems) will not be rendered in their entirety on the user interface.
		/// </p>
		/// <p class="body">To determine the height of the group item (ExplorerBarItem) in design mode, select the item group and set the 
		/// GroupContentsHeight property for it in Properties window.</p>
		/// <p class="note"><b>Note:</b> The height of an ExplorerBarGroup (the item groups or ExplorerBarItems) is dependent on the height 
		/// of the <see cref="WebExplorerBar"/> control. The height of the <see cref="WebExplorerBar"/> control should, therefore, 
		/// be determined bearing in mind the GroupContentsHeight of the item groups (ExplorerBarItems). If the height of a group item 
		/// (ExplorerBarItem) is beyond the range of the height of the <see cref="WebExplorerBar"/> the ExplorerBarItem 
		/// will not be rendered in its entirety on the user interface. If the height of an ExplorerBarGroup (ExplorerBarItem) is beyond 
		/// the range of the height of the <see cref="WebExplorerBar"/> , the item group will not be rendered in its entirety on the user interface.</p>
		/// <code>
		/// &lt;ig:WebExplorerBar ID="WebExplorerBar1" runat="server" Width="400" Height="300"&gt;
		/// &lt;Groups&gt;
		/// &lt;ig:ExplorerBarGroup Text="UI Elements"&gt;
		///		&lt;Items&gt;
		///			&lt;ig:ExplorerBarItem Text="UI Menus" ImageUrl ="sunny.gif" NavigateUrl="sunny.aspx"&gt;&lt;/ig:ExplorerBarItem&gt;
		///			&lt;ig:ExplorerBarItem Text="System Dialogs" ImageUrl ="sunny.gif" NavigateUrl="sunny.aspx"&gt;&lt;/ig:ExplorerBarItem&gt;
		///			&lt;ig:ExplorerBarItem Text="Milestones" ImageUrl ="sunny.gif" NavigateUrl="sunny.aspx"&gt;&lt;/ig:ExplorerBarItem&gt;
		///		&lt;/Items&gt;	
		///	&lt;/ig:ExplorerBarGroup&gt;
		///	&lt;ig:ExplorerBarGroup Text="WebGrid Elements" GroupContentsHeight="10"&gt;
		///		&lt;Items&gt;
		///			&lt;ig:ExplorerBarItem Text="WebGrid Modes" ImageUrl ="sunny.gif" NavigateUrl="sunny.aspx"&gt;&lt;/ig:ExplorerBarItem&gt;
		///			&lt;ig:ExplorerBarItem Text="Tools" ImageUrl ="sunny.gif" NavigateUrl="sunny.aspx"&gt;&lt;/ig:ExplorerBarItem&gt;
		///			&lt;ig:ExplorerBarItem Text="Rows &amp; Outlook Bar Sample" ImageUrl ="sunny.gif" NavigateUrl="sunny.aspx"&gt;&lt;/ig:ExplorerBarItem&gt;
		///		&lt;/Items&gt;
		///	&lt;/ig:ExplorerBarGroup&gt;
		///	&lt;ig:ExplorerBarGroup Text="WebSchedule" GroupContentsHeight="10"&gt;
		///		&lt;Items&gt;
		///			&lt;ig:ExplorerBarItem Text="General" ImageUrl ="sunny.gif" NavigateUrl="sunny.aspx"&gt;&lt;/ig:ExplorerBarItem&gt;
		///			&lt;ig:ExplorerBarItem Text="Rows and Columns" ImageUrl ="sunny.gif" NavigateUrl="sunny.aspx"&gt;&lt;/ig:ExplorerBarItem&gt;
		///			&lt;ig:ExplorerBarItem Text="Style Library" ImageUrl ="sunny.gif" NavigateUrl="sunny.aspx"&gt;&lt;/ig:ExplorerBarItem&gt;
		///		&lt;/Items&gt;
		///	&lt;/ig:ExplorerBarGroup&gt;
		///&lt;/Groups&gt;
		///&lt;/ig:WebExplorerBar&gt;
		///</code>
		/// </example>
		[DefaultValue( typeof( Unit ), "0" )]		
		[PersistenceMode( PersistenceMode.Attribute )]
		[LocalizedDescription("LD_WEB_G_P_GroupContentsHeight")]
		[LocalizedCategory("LC_Appearance")]
		public Unit GroupContentsHeight
		{
			// The value maps to the node's NodeContentsHeight. The default Unit of 0 is the
			// documented "size to contents" setting.
			get { return TreeNode.NodeContentsHeight; }
			set { TreeNode.NodeContentsHeight = value; }
		}
		#endregion // GroupContentsHeight

		#region Override operator DataTreeNode

		/// <summary>
		/// Implicit conversion operator for DataTreeNode
		/// </summary>
		public static implicit operator DataTreeNode( ExplorerBarGroup grp )
		{
            return grp.TreeNode;
		}

		#endregion // Override operator DataTreeNode
	}

	#endregion // ExplorerBarGroup

	#region ExplorerBarItemBaseCollection

	/// <summary>
	/// Base class for collections that can contain any type of ExplorerBarItemBase.
	/// </summary>
	public abstract class ExplorerBarItemBaseCollection : System.Collections.Generic.ICollection< ExplorerBarItemBase >, ICollection, IStateManager
	{
		#region Private Variables

		/// <summary>
		/// Variable used to store the collection of <see cref="ExplorerBarGroup"/> or <see cref="ExplorerBarItem"/>.
		/// </summary>
		protected object _owner = null;
		/// <summary>
		/// Variable used to store the collection of <see cref="ExplorerBarGroup"/> or <see cref="ExplorerBarItem"/>.
		/// </summary>
		protected System.Collections.Generic.List<ExplorerBarItemBase> _list = null;
		/// <summary>
		/// The collection's Control is copied onto every item added, and its setter pushes new
		/// values down through all nested items.
		/// </summary>
		private WebExplorerBar				_control = null;
		private	bool						_isTrackingViewState = false;
		/// <summary>
		/// When set, SaveViewState writes the whole list as a Pair instead of per-index deltas. It
		/// is set by structural changes during tracking and by loading a full list. Nothing in this
		/// class clears it again, so later saves stay full.
		/// </summary>
		private	bool						_saveAll = false;

		#endregion //Private Variables

		#region Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="ExplorerBarItemBaseCollection"/> class.
		/// </summary>
		public ExplorerBarItemBaseCollection()
		{
			_list = new System.Collections.Generic.List<ExplorerBarItemBase>(10);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ExplorerBarItemBaseCollection"/> class.
		/// </summary>
		/// <param name="capacity">ExplorerBarItemBaseCollection capacity</param>
		public ExplorerBarItemBaseCollection(int capacity)
		{
			_list = new System.Collections.Generic.List<ExplorerBarItemBase>(capacity);
		} 

		#endregion //Constructor

		#region ICollection<ExplorerBarItemBase> Members

		#region Add

        /// <summary>
		/// Appends a ExplorerBarItemBase to the end of the ExplorerBarItemBase collection.
		/// </summary>
		/// <param name="item">The ExplorerBarItemBase to be added.</param>
		public virtual void Add(ExplorerBarItemBase item)
		{
			// Owner and Control are set before the item is listed, so any lookup it does through
			// TreeNode can reach the control.
			item.Owner = this;
			item.Control = this.Control;
			_list.Add(item);
			// A new item in a tracking collection is tracked and fully dirtied so its entire state
			// is saved. It sits at an index at or beyond the old count, which the per-index load
			// handles by appending a new item.
			if (_isTrackingViewState)
			{
				((IStateManager)item).TrackViewState();
				item.SetDirty();
			}
		}
		#endregion // Add

		#region Clear

		/// <summary>
		/// Removes all the elements in the ExplorerBarItemBase collection.
		/// </summary>
		public virtual void Clear()
		{
			_list.Clear();

			// After a clear, per-index state can no longer match what the page restores, so the
			// next save writes the complete list.
			if (_isTrackingViewState)
				_saveAll = true;
		}
		#endregion // Clear

		#region Contains
		/// <summary>
		/// Determines whether the ExplorerBarItemBase collection contains a specific value.
		/// </summary>
		/// <param name="item"></param>
		/// <returns></returns>
		public bool Contains(ExplorerBarItemBase item)
		{
			return _list.Contains(item);
		}
		#endregion // Contains

		#region CopyTo
		/// <summary>
		/// Copies the elements of the ExplorerBarItemBase collection to an array,
		///	starting at a specified index.
		/// </summary>
		/// <param name="array"></param>
		/// <param name="arrayIndex"></param>
		public void CopyTo(ExplorerBarItemBase[] array, int arrayIndex)
		{
			_list.CopyTo(array, arrayIndex);
		} 

		#endregion //CopyTo

		#region Count

		/// <summary>
		/// Gets the number of elements actually contained in the ExplorerBarItemBase collection.
		/// </summary>
		[Browsable(false)]
		public int Count
		{
			get
			{
				return _list.Count;
			}
		} 

		#endregion //Count

		#region IsEmpty

		/// <summary>
		/// Gets a value whether the ExplorerBarItemBase collection is empty.
		/// </summary>
		[Browsable(false)]
		public bool IsEmpty
		{
			get
			{
				return (this.Count == 0);
			}
		} 

		#endregion //IsEmpty

		#region IsReadOnly

		/// <summary>
		/// Gets a value indicating whether the ExplorerBarItemBase collection is read-only.
		/// </summary>
		[Browsable(false)]
		public bool IsReadOnly
		{
			get
			{
				return false;
			}
		} 

		#endregion //IsReadOnly

		#region Remove
		/// <summary>
		/// Removes the first occurrence of a specific object from the ExplorerBarItemBase collection.
		/// </summary>
		/// <param name="item"></param>
		/// <returns></returns>
		public virtual bool Remove(ExplorerBarItemBase item)
		{
			// Removal while tracking switches to a full save because later items shift down one
			// index. A per-index delta saved afterwards would otherwise be applied to the wrong
			// items on load.
			item.Owner = null;
			item.Control = null;

			if (_isTrackingViewState)
				_saveAll = true;

			// Owner and Control are cleared before this call, whatever the result. The return
			// value only says whether the item was in the list.
			return _list.Remove(item);
		} 
		#endregion //Remove

		#endregion // ICollection<ExplorerBarItemBase> Members

		#region Base Overrides

		#region Owner

        /// <remarks>
        /// <p class="body">The <b>Owner</b> for the collection can be either <see cref="ExplorerBarItemBase"/> 
        /// or <see cref="WebExplorerBar"/>.</p>
        /// </remarks>
        /// 
		/// <summary>
		/// Gets the owner of this <see cref="ExplorerBarItemBaseCollection"/>.
		/// </summary>
		public ExplorerBarItemBase Owner
		{
			// This is null when the collection is owned by the control rather than by an item, as
			// for the top-level group collection.
			get { return _owner as ExplorerBarItemBase;	}
		}

		#endregion //Owner

		#endregion //Base Overrides

		#region Internal Properties

		#region Control

		internal WebExplorerBar Control
		{
			get { return this._control;	}
			set 
			{
				this._control = value;
				// The assignment cascades, because each item's Control setter pushes the value
				// into its own Items collection.
				foreach (ExplorerBarItemBase ExplorerBarItem in _list)
				{
					ExplorerBarItem.Control = value;
				}
			}
		}
		#endregion //Control

		#endregion //Internal Properties

		#region Internal Methods

		/// <summary>
		/// The search is depth-first, checking an item before its children, and returns the first
		/// exact full-address match. A null or empty address returns null at once.
		/// </summary>
		internal ExplorerBarItemBase FindItemByAddress( string address )
		{
			if ( string.IsNullOrEmpty( address ) )
				return null;

			foreach ( ExplorerBarItemBase itm in _list )
			{
				if ( itm.FullAddress.Equals( address ) )
					return itm;

				if ( itm.HasChildren )
				{
					ExplorerBarItemBase res = itm.Items.FindItemByAddress( address );
					if ( null != res )
						return res;
				}
			}

			return null;
		}



		#region CollapseAll

		internal void CollapseAll( )
		{
			CollapseAll( false );
		}

		/// <summary>
		/// Without collapseChildren only this level changes. With it, every nested level is
		/// collapsed recursively. ExpandAll below follows the same rule.
		/// </summary>
		internal virtual void CollapseAll( bool collapseChildren )
		{
			foreach ( ExplorerBarItemBase itm in _list )
			{
				itm.Expanded = false;
				if ( collapseChildren && itm.HasChildren )
					itm.Items.CollapseAll( collapseChildren );
			}
		}
		#endregion // CollapseAll

		#region ExpandAll

		internal void ExpandAll( )
		{
			ExpandAll( false );
		}

		internal virtual void ExpandAll( bool expandChildren )
		{
			foreach ( ExplorerBarItemBase itm in _list )
			{
				itm.Expanded = true;
				if ( expandChildren && itm.HasChildren )
					itm.Items.ExpandAll( expandChildren );
			}
		}
		#endregion // ExpandAll

		#endregion //Internal Methods

		#region IStateManager implementation

		#region IStateManager.IsTrackingViewState

		/// <summary>
		/// Indicates whether changes to the contents of the collection are tracked by the control object's view-state object, <see cref="System.Web.UI.StateBag"/>.
		/// </summary>
		/// <seealso cref="IStateManager.IsTrackingViewState"/>
		bool IStateManager.IsTrackingViewState
		{
			get
			{
				return _isTrackingViewState;
			}
		}

		#endregion //IStateManager.IsTrackingViewState

		#region IStateManager.LoadViewState

		/// <summary>
		/// Loads the view state of an object.
		/// </summary>
		/// <param name="state">The state of the object.</param>
		/// <seealso cref="System.Web.UI.IStateManager.LoadViewState"/>
		void IStateManager.LoadViewState( object state )
		{			
			if (state == null) 
			{
				return;
			}
			
			// This is the full form. First is a list of type chars and Second is a list of states
			// in the same order; for example, (['g','i'], [s0, s1]) rebuilds a group followed by
			// an item. The existing list is replaced outright.
			if (state is System.Web.UI.Pair) {
				// The list was rebuilt from scratch, so the next save is full as well.
				_saveAll = true; 
				System.Web.UI.Pair p = (System.Web.UI.Pair)state;
				ArrayList tv = (ArrayList)p.First;
				ArrayList vs = (ArrayList)p.Second;
				int cnt = tv.Count;
				_list = new System.Collections.Generic.List<ExplorerBarItemBase>( cnt );
				for (int i = 0; i < cnt; i++) 
				{
					ExplorerBarItemBase node = null;					
					// 'i' creates an ExplorerBarItem and 'g' an ExplorerBarGroup, each with a null
					// node that is found later from its saved address. These chars must match
					// those written in SaveViewState.
					if (((char)tv[i]).Equals('i')) 
					{
						node = new ExplorerBarItem( (DataTreeNode)null );
					}
					else if (((char)tv[i]).Equals('g')) 
					{
						node = new ExplorerBarGroup( (DataTreeNode)null );
					}
					// Add runs before the item loads its state, so Owner and Control, needed for
					// the address lookup, are already set. Add also tracks the item when this
					// collection is tracking.
					Add(node);
					((IStateManager)node).LoadViewState(vs[i]);
				}
				return;
			}

            // This is the delta form: parallel lists of indices, type chars and states. For
            // example, idx [0, 3] against a list of 3 updates item 0 in place and appends a new
            // item for index 3.
            if (state is System.Web.UI.Triplet)
            {
                            System.Web.UI.Triplet tri = (System.Web.UI.Triplet)state;
            ArrayList idx = tri.First as ArrayList;
            ArrayList tv = tri.Second as ArrayList;
            ArrayList vs = tri.Third as ArrayList;
            for (int i = 0; i < idx.Count; i++) {
				int curIdx = (int)idx[i];
				
				// Indices below Count address existing items, and their type char is not
				// consulted. Only indices at or past the end create new items, which are appended
				// in the order received.
				if (curIdx < Count) {
                    ((IStateManager)_list[curIdx]).LoadViewState(vs[i]);
					continue;
				}

				ExplorerBarItemBase node = null;
				if (((char)tv[i]).Equals('i')) {
					node = new ExplorerBarItem( (DataTreeNode)null );
				} else if (((char)tv[i]).Equals('g')) {
					node = new ExplorerBarGroup( (DataTreeNode)null );
				}
				Add(node);
				
				((IStateManager)node).LoadViewState(vs[i]);
            }
            }
		}

		#endregion //IStateManager.LoadViewState

		#region IStateManager.SaveViewState

		/// <summary>
		/// Saves the view state of an object.
		/// </summary>
		/// <returns>The saved view state.</returns>
		/// <seealso cref="System.Web.UI.IStateManager.SaveViewState"/>
		object IStateManager.SaveViewState()
		{
			// Each item is dirtied before saving so its SaveViewState returns the whole bag. The
			// load side rebuilds these items from nothing and needs every value, not just changes.
			if (_saveAll) {
				ArrayList tv = new ArrayList( Count );
				ArrayList vs = new ArrayList( Count );
				for (int i=0; i < Count; i++) 
				{
					ExplorerBarItemBase node = _list[i];
					node.SetDirty( );
					// Anything that is an ExplorerBarItem, including subclasses, is written as
					// 'i'. Only groups get 'g'.
					if (node is ExplorerBarItem) {
						tv.Add('i');
					}
					else if (node is ExplorerBarGroup)
					{
						tv.Add('g');
					}
					vs.Add(((IStateManager)node).SaveViewState());
				}
				return new System.Web.UI.Pair(tv,vs);
			} 
			else 
			{
				// Only items whose SaveViewState is non-null are recorded, with their index. For
				// example, 3 items where only index 1 changed give ([1], ['i'], [s1]). When
				// nothing changed, the method returns null.
				ArrayList idx = new ArrayList( Count );
				ArrayList tv = new ArrayList( Count );
                ArrayList vs = new ArrayList( Count );
                for (int i=0; i < Count; i++) {
					ExplorerBarItemBase node = _list[i];
					object state = ((IStateManager)node).SaveViewState();
					if (state !=null) {
                        vs.Add(state);
						idx.Add(i);
						if (node is ExplorerBarItem) {
							tv.Add('i');
						} else if (node is ExplorerBarGroup) {
							tv.Add('g');
						}
					}
				}
				if (idx.Count > 0){
                    return new System.Web.UI.Triplet(idx, tv, vs);
				}
			}
			return null;
		}
		#endregion //IStateManager.SaveViewState

		#region IStateManager.TrackViewState

		void IStateManager.TrackViewState()
		{
			// Tracking cascades to every current item. Items added later are tracked by Add.
			_isTrackingViewState = true;
			foreach ( ExplorerBarItemBase node in _list) 
			{
				((IStateManager)node).TrackViewState();
			}
		}
		#endregion //IStateManager.TrackViewState

		#endregion // IStateManager implementation

		#region ICollection Members

		#region GetEnumerator
		/// <summary>
		/// Returns an <see cref="IEnumerator"/> that can iterate over the collection.
		/// </summary>
		/// <returns></returns>
		public System.Collections.Generic.IEnumerator<ExplorerBarItemBase> GetEnumerator()
		{
			return _list.GetEnumerator();
		} 

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return _list.GetEnumerator();
		} 

		#endregion //GetEnumerator

		#region CopyTo
		/// <summary>
		/// Copies the elements of the <see cref="ExplorerBarItemBaseCollection"/> to an Array, starting at a particular Array index.
		/// </summary>
		/// <param name="array"></param>
		/// <param name="index"></param>
		public void CopyTo(Array array, int index)
		{
			// Copying stops when the array runs out rather than throwing. For example, 4 items
			// into an array of length 5 at index 3 copies 2.
			for (int i = 0; i < _list.Count && array.Length - index - i > 0; i++)
			{
				array.SetValue(_list[i], index + i);
			}
		} 

		#endregion //CopyTo

		#region IsSynchronized

		/// <summary>
		/// Gets a value indicating whether access to the <see cref="ExplorerBarItemBaseCollection"/> is synchronized (thread-safe).
		/// </summary>
		[Browsable(false)]
		public bool IsSynchronized
		{
			get
			{
				return false;
			}
		} 

		#endregion //IsSynchronized

		#region SyncRoot

		/// <summary>
		/// Gets an object that can be used to synchronize access to the <see cref="ExplorerBarItemBaseCollection"/>.
		/// </summary>
		[Browsable(false)]
		public object SyncRoot
		{
			get
			{
				return null;			
			}
		}
		#endregion //SyncRoot

		#endregion // ICollection Members

		#region this[int index]

		/// <summary>
		/// Gets/Sets the ExplorerBarItemBase item at the specified zero-based index.
		/// </summary>
		public ExplorerBarItemBase this[ int index ]	
		{
			get { return _list[ index ]; }
			// The setter replaces the slot directly. Unlike Add, it sets no Owner or Control and
			// starts no tracking on the new item.
			set { _list[ index ] = value; }
		}
		#endregion // this[int index]

		#region FromValue

		/// <summary>
		/// Returns the ExplorerBarItemBase from this collection (or nested subitems) by Value.
		/// </summary>
		/// <param name="value">The value of the node to find in this collection.</param>
		/// <returns>An ExplorerBarItemBase with the specified value or null if it doesn't exist.</returns>
		public ExplorerBarItemBase FromValue( string value )
		{
			return FromValue( value, true );
		}

		/// <summary>
		/// Returns the ExplorerBarItemBase from this collection (or nested subitems) by Value.
		/// </summary>
		/// <param name="value">The value of the node to find in this collection.</param>
		/// <param name="searchChildren">True to search nested subitems</param>
		/// <returns>An ExplorerBarItemBase with the specified value or null if it doesn't exist.</returns>
		public ExplorerBarItemBase FromValue( string value, bool searchChildren )
		{
			// A null or empty value returns null without searching.
			if ( !String.IsNullOrEmpty(value) )
			{
				foreach (ExplorerBarItemBase item in this._list)
				{
					// An item is tested before its children, so the first match in depth-first
					// order wins. Nested levels are searched only when searchChildren is true,
					// though deeper levels always recurse with children included.
					if (item.Value.Equals(value))
						return item;
					else if (item.HasChildren)
					{
						if ( searchChildren )
						{
							ExplorerBarItemBase child = item.Items.FromValue(value);
							if (child != null)
								return child;
						}
					}
				}
			}

			return null;
		}
		#endregion //FromValue
	}
	#endregion // ExplorerBarItemBaseCollection
	
	#region ExplorerBarGroupCollection

	/// <summary>
	/// Collection for ExplorerBarGroups that are contained inside an instance of the <see cref="WebExplorerBar"/> control. 
	/// </summary>
	public class ExplorerBarGroupCollection : ExplorerBarItemBaseCollection 
	{
		#region Private Members
		/// <summary>
		/// Once true, a group already in the collection is expanded, and under
		/// ExpandBehavior.Single every group added afterwards is forced collapsed. Only Clear and,
		/// in the shown code, nothing else reset it to false.
		/// </summary>
		private bool _isExpandedGroupAdded;
		#endregion // Private Members

		#region ExplorerBarGroupCollection Constructor Overloads

		/// <summary>
		/// Initializes a new instance of the <see cref="ExplorerBarGroupCollection"/> class.
		/// </summary>
		/// <param name="owner">Owner for the available ExplorerBarGroups</param>
		public ExplorerBarGroupCollection(WebExplorerBar owner)
		{
			// _owner makes Owner return the control, and the base Owner returns null. Setting
			// Control here gives every group added later the same control through Add.
			_owner = owner;
			this.Control = owner;
		}
		#endregion // ExplorerBarGroupCollectionConstructor Overloads

		#region Base Overrides

		#region Owner

		/// <summary>
		/// Gets the owner of this ExplorerBarGroupCollection.
		/// </summary>
		[Browsable(false)]
		public new WebExplorerBar Owner
		{
			get { return this._owner as WebExplorerBar;	}
		}

		#endregion // Owner

		#region Base Class Overrides

		#region this [int index]

		/// <summary>
		/// Gets/sets the ExplorerBarGroup at the specified index.
		/// </summary>
		public new ExplorerBarGroup this[ int index ]
		{
			// The cast assumes the slot holds an ExplorerBarGroup.
			get { return (ExplorerBarGroup)base[ index ]; }
			set { base[ index ] = value; }
		}

		#endregion // this [int index]

		#endregion // Base Class Overrides

		#endregion // Base Overrides

		#region Methods

		#region Public

		#region Add

		/// <summary>
		/// Adds a ExplorerBarGroup to the collection.
		/// </summary>
		/// <param name="item">The ExplorerBarGroup to Add.</param>
		public void Add(ExplorerBarGroup item)
		{
			// Expanded is forced off before the node enters the control's tree, so the tree never
			// briefly holds two expanded groups in Single mode.
			if ( this.Owner.GroupExpandBehavior == ExpandBehavior.Single )
			{
				CheckIsExpandedGroupAdded();
				if ( _isExpandedGroupAdded )
					item.Expanded = false;
			}

            // The control's InternalTree.Nodes is kept in step with this list. The node is added
            // to the tree before the wrapper is listed.
            Owner.InternalTree.Nodes.Add(item.TreeNode);
			base.Add(item);
			
		}

		#region Add(string)
		/// <summary>
		/// Adds a ExplorerBarGroup to the collection and returns the ExplorerBarGroup object that was added.
		/// </summary>
		/// <param name="text">The text of the Explorer Bar Group that is displayed in the header.</param>
		/// <returns>The ExplorerBarGroup that was added</returns>
		public ExplorerBarGroup Add(string text)
		{
			// All the Add overloads funnel into Add(ExplorerBarGroup), so the Single-mode rule and
			// tree synchronization always apply.
			ExplorerBarGroup group = new ExplorerBarGroup(text);
			this.Add(group);
			return group;
		}
		#endregion // Add(string)

		#region Add(string, string)
		/// <summary>
		/// Adds a ExplorerBarGroup to the collection and returns the ExplorerBarGroup object that was added.
		/// </summary>
		/// <param name="text">The text of the Explorer Bar Group that is displayed in the header.</param>
		/// <param name="value">The value of the node</param>
		/// <returns>The ExplorerBarGroup that was added</returns>
		public ExplorerBarGroup Add(string text, string value)
		{
			ExplorerBarGroup group = new ExplorerBarGroup(text, value);
			this.Add(group);
			return group;
		}
		#endregion // Add(string, string)

		#region Add(string, string, string, string)
		/// <summary>
		/// Adds a ExplorerBarGroup to the collection and returns the ExplorerBarGroup object that was added.
		/// </summary>
		/// <param name="text">The text of the Explorer Bar Group that is displayed in the header.</param>
		/// <param name="value">The value of the node</param>
		/// <param name="navigateUrl">The navigate url for the group.</param>
		/// <param name="imageUrl">The url for the image to display in the group.</param>
		/// <returns>The ExplorerBarGroup that was added</returns>
		public ExplorerBarGroup Add(string text, string value, string navigateUrl, string imageUrl)
		{
			ExplorerBarGroup group = new ExplorerBarGroup(text, value, navigateUrl, imageUrl);
			this.Add(group);
			return group;
		}
		#endregion //Add(string, string, string, string)
 


		#endregion //Add


		#region Remove

		/// <summary>
		/// Removes the first occurrence of a specific item from the ExplorerBarGroupCollection.
		/// </summary>
		/// <param name="item">The item to be removed.</param>
		/// <returns>True if the item was removed successfully or False if it was not found</returns>
		public override bool Remove(ExplorerBarItemBase item)
		{
            // The tree node is removed before the base removal clears Owner and Control and
            // switches the next save to full.
            Owner.InternalTree.Nodes.Remove(item.TreeNode);

			return base.Remove(item);
		}

		#endregion //Remove

		#region Clear

		/// <summary>
		/// Removes all the items from the ExplorerBarGroup collection.
		/// </summary>
		public override void Clear()
		{
            // The tree is cleared along with the list, and the flag is reset so the next expanded
            // group added is kept open.
            Owner.InternalTree.Nodes.Clear();
			base.Clear();

			_isExpandedGroupAdded = false;
		}

		#endregion //Clear

		#endregion

		#region Internal

		#region CheckIsExpandedGroupAdded
		/// <summary>
		/// Only the last group is inspected. Under Single mode, groups added after an expanded one
		/// are collapsed, so the last group reflects whether an expanded group was reached. For
		/// example, [collapsed, expanded] sets the flag, and a third group added with Expanded true
		/// is collapsed.
		/// </summary>
		private void CheckIsExpandedGroupAdded()
		{
			if ( ! _isExpandedGroupAdded )
				_isExpandedGroupAdded = _list.Count > 0 ? _list[_list.Count - 1].Expanded : false;
		}
		#endregion // CheckIsExpandedGroupAdded

		#region AddOnNodeBound
		/// <summary>
		/// This follows the same Single-mode rule as Add but does not add the node to InternalTree.
		/// </summary>
		internal void AddOnNodeBound( ExplorerBarGroup item )
		{
			if ( this.Owner.GroupExpandBehavior == ExpandBehavior.Single )
			{
				CheckIsExpandedGroupAdded();
				if ( _isExpandedGroupAdded )
					item.Expanded = false;
			}
			
			base.Add( item );
		}
		#endregion // AddOnNodeBound

		#region IsExpandedGroupAdded
		internal bool IsExpandedGroupAdded
		{
			get
			{
				return _isExpandedGroupAdded;
			}
		}
		#endregion // IsExpandedGroupAdded

		#region ExpandFirstEnabledGroup
		/// <summary>
		/// Under Single mode with an expanded group already present, nothing changes. Otherwise the
		/// first enabled group is expanded, even when others are expanded in non-Single modes. With
		/// no enabled group, nothing changes.
		/// </summary>
		internal void ExpandFirstEnabledGroup( )
		{
			if ( this.Owner.GroupExpandBehavior == ExpandBehavior.Single && _isExpandedGroupAdded )
				return;

			foreach ( ExplorerBarGroup item in _list )
			{
				if ( item.Enabled )
				{
					item.Expanded = true;
					_isExpandedGroupAdded = true;
					return;
				}
			}
		}
		#endregion // ExpandFirstEnabledGroup

		#region EnsureSingleExpanded

		/// <summary>
		/// The first expanded group is kept and every later one is collapsed, and its index is
		/// stored in SingleExpandExpanded. For example, [false, true, true] becomes [false, true,
		/// false] with SingleExpandExpanded = 1.
		/// </summary>
		internal void EnsureSingleExpanded( )
		{
			bool wasExpandedGroupAdded = false;
			foreach ( ExplorerBarItemBase item in _list )
			{
				if ( ! wasExpandedGroupAdded )
				{
					wasExpandedGroupAdded = item.Expanded;
					if ( wasExpandedGroupAdded )
						this.Owner.SingleExpandExpanded = item.Index;
				}
				else if ( wasExpandedGroupAdded )
					item.Expanded = false;
			}

			// When no group was expanded, the first group is opened whether or not it is enabled.
			// An empty collection is left untouched.
			if ( !wasExpandedGroupAdded && _list.Count > 0 )
			{
				_list[0].Expanded = true;
				_isExpandedGroupAdded = true;
			}
		}

		#endregion // EnsureSingleExpanded

		#endregion // Internal

		#endregion Methods

	}
	#endregion // ExplorerBarGroupCollection
	
	#region ExplorerBarItem

	/// <remarks>
	/// <p class="body">Group contents can be set declaratively using the 
	/// &lt;Items&gt; tag.</p>
	/// </remarks>
	/// <summary>
	/// Represents an Item in the <see cref="WebExplorerBar"/> control.
	/// </summary>
	public class ExplorerBarItem : ExplorerBarItemBase
	{
		#region ExplorerBarItem Constructor Overloads

		/// <summary>
		/// Creates a new <see cref="ExplorerBarItem"/> control.
		/// </summary>
		public ExplorerBarItem()
		{
		}

        /// <summary>
        /// Creates a new <see cref="ExplorerBarItem"/> control.
        /// </summary>
        /// <param name="text">The ExplorerBarItem text.</param>
        public ExplorerBarItem(string text)
			: base(text)
		{
		}


        /// <summary>
        /// Creates a new <see cref="ExplorerBarItem"/> control.
        /// </summary>
        /// <param name="text">The ExplorerBarItem text.</param>
        /// <param name="value">The ExplorerBarItem value.</param>
        public ExplorerBarItem(string text, string value)
			: base(text, value)
		{
		}

		/// <summary>
		/// Creates a new <see cref="ExplorerBarItem"/> control.
		/// </summary>
		/// <param name="text">The ExplorerBarItem text.</param>
		/// <param name="value">The ExplorerBarItem value.</param>
        /// <param name="navigateUrl">The ExplorerBarItem navigate url.</param>
        /// <param name="imageUrl">The ExplorerBarItem image url.</param>
		public ExplorerBarItem(string text, string value, string navigateUrl , string imageUrl)
			: base(text, value, navigateUrl, imageUrl)
		{
		}
		#endregion // ExplorerBarItem Constructor Overloads

        /// <summary>
        /// Creates a new ExplorerBarItem control over the specified node.
        /// </summary>
        /// <param name="node"></param>
		public ExplorerBarItem( DataTreeNode node) : base( node )
		{
		}

		#region Override operator TreeNode

		/// <summary>
		/// Implicit conversion operator for TreeNode
		/// </summary>
		public static implicit operator DataTreeNode( ExplorerBarItem item )
		{
            return item.TreeNode;
		}

		#endregion // Override operator TreeNode		
	}

	#endregion // ExplorerBarItem
}
