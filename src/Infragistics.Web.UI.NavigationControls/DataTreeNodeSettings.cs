/*
 * Groups node appearance and navigation settings: CSS classes for the normal, disabled, active,
 * hover, selected, image, holder, group and parent cases, image URLs and tooltips for nodes in
 * general and for leaf and parent nodes, plus a target and a navigate URL. Every property is a
 * string stored in an indexed ObjectBase value slot with an empty-string fallback.
 * NotifyParentProperty marks each one so that designer changes are reported to the owning
 * property. ResolvedNavigateUrl is the only derived value; it turns an application-relative
 * NavigateUrl into an absolute path.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.NavigationControls
{
	public class DataTreeNodeSettings : ObjectBase
	{
        #region constructor(s)
        /// <summary>
        /// Default constructor for the class.
        /// </summary>
        public DataTreeNodeSettings()
            : base()
        {
        }
        #endregion constructor(s)

        #region public properties

		/// <summary>
		/// Uses slot 0. Slots do not follow declaration order, so a new property needs an index
		/// that no other getter uses and that is below PropCount.
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue("")]
		[LocalizedDescription("LD_DT_NS_P_CssClass")]
		[NotifyParentProperty(true)]
		public string CssClass
		{
			get
			{
				return GetValue<string>(0, string.Empty);
			}
			set 
			{
				SetValue<string>(0, value); 
			}
		}

		[DefaultValue("")]
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_DT_NS_P_DisabledCssClass")]
		[NotifyParentProperty(true)]
		public string DisabledCssClass
		{
			get
			{
				return GetValue<string>(1, string.Empty);
			}
			set 
			{
				SetValue<string>(1, value); 
			}
		}

		[LocalizedCategory("LC_Appearance")]
		[DefaultValue("")]
		[LocalizedDescription("LD_DT_NS_P_ActiveCssClass")]
		[NotifyParentProperty(true)]
		public string ActiveCssClass
		{
			get
			{
				return GetValue<string>(2, string.Empty);
			}
			set 
			{
				SetValue<string>(2, value); 
			}
		}
		
		[DefaultValue("")]
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_DT_NS_P_HoverCssClass")]
		[NotifyParentProperty(true)]
		public string HoverCssClass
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

        /// <summary>
        /// UrlEditor gives the designer a URL picker for this value; the leaf and parent image URLs
        /// use the same editor.
        /// </summary>
        [Editor(typeof(System.Web.UI.Design.UrlEditor), typeof(UITypeEditor))]
        [LocalizedCategory("LC_Appearance")]
		[DefaultValue("")]
		[LocalizedDescription("LD_DT_NS_P_ImageUrl")]
		[NotifyParentProperty(true)]

		public string ImageUrl
		{
			get
			{
				return GetValue<string>(4, string.Empty);
			}
			set 
			{
				SetValue<string>(4, value); 
			}
		}

		/// <summary>
		/// Uses slot 17 and pairs with ImageUrl in slot 4; the leaf and parent tooltips are in
		/// slots 18 and 19.
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue("")]
		[LocalizedDescription("LD_DT_NS_P_ImageToolTip")]
		[NotifyParentProperty(true)]
		public string ImageToolTip
		{
			get
			{
				return GetValue<string>(17, string.Empty);
			}
			set 
			{
				SetValue<string>(17, value); 
			}
		}

        [Editor(typeof(System.Web.UI.Design.UrlEditor), typeof(UITypeEditor))]
        [LocalizedCategory("LC_Appearance")]
		[DefaultValue("")]
		[LocalizedDescription("LD_DT_NS_P_LeafNodeImageUrl")]
		[NotifyParentProperty(true)]
		public string LeafNodeImageUrl
		{
			get
			{
				return GetValue<string>(5, string.Empty);
			}
			set 
			{
				SetValue<string>(5, value); 
			}
		}

		[LocalizedCategory("LC_Appearance")]
		[DefaultValue("")]
		[LocalizedDescription("LD_DT_NS_P_LeafNodeImageToolTip")]
		[NotifyParentProperty(true)]
		public string LeafNodeImageToolTip
		{
			get
			{
				return GetValue<string>(18, string.Empty);
			}
			set 
			{
				SetValue<string>(18, value); 
			}
		}

		[LocalizedCategory("LC_Appearance")]
		[DefaultValue("")]
		[LocalizedDescription("LD_DT_NS_P_Target")]
		[NotifyParentProperty(true)]
		public string Target
		{
			get
			{
				return GetValue<string>(6, string.Empty);
			}
			set 
			{
				SetValue<string>(6, value); 
			}
		}

        /// <summary>
        /// Holds the value as entered; ResolvedNavigateUrl gives the form with the application path
        /// resolved.
        /// </summary>
        [LocalizedCategory("LC_Appearance")]
		[DefaultValue("")]
		[LocalizedDescription("LD_DT_NS_P_NavigateUrl")]
		[NotifyParentProperty(true)]
		public string NavigateUrl
		{
			get
			{
				return GetValue<string>(7, string.Empty);
			}
			set 
			{
				SetValue<string>(7, value); 
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable( false )]
		protected internal string ResolvedNavigateUrl 
		{
			get 
			{
				// Only a value that starts with "~/" after trimming is resolved. Example: in an
				// application rooted at /site, "~/a.aspx" becomes "/site/a.aspx". Empty strings,
				// absolute URLs and other values are returned unchanged.
				if ( this.NavigateUrl != null && this.NavigateUrl.Trim().IndexOf("~/") == 0)
				{
					// VirtualPathUtility.ToAbsolute resolves the path against the current
					// application's virtual root.
					return VirtualPathUtility.ToAbsolute(this.NavigateUrl);
				}
			
				return this.NavigateUrl;
			}
		}
		
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue("")]
		[LocalizedDescription("LD_DT_NS_P_ParentNodeImageUrl")]
		[NotifyParentProperty(true)]
        [Editor(typeof(System.Web.UI.Design.UrlEditor), typeof(UITypeEditor))]
        public string ParentNodeImageUrl
		{
			get
			{
				return GetValue<string>(8, string.Empty);
			}
			set 
			{
				SetValue<string>(8, value); 
			}
		}

		[LocalizedCategory("LC_Appearance")]
		[DefaultValue("")]
		[LocalizedDescription("LD_DT_NS_P_ParentNodeImageToolTip")]
		[NotifyParentProperty(true)]
		public string ParentNodeImageToolTip
		{
			get
			{
				return GetValue<string>(19, string.Empty);
			}
			set 
			{
				SetValue<string>(19, value); 
			}
		}
		
		[DefaultValue("")]
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_DT_NS_P_SelectedCssClass")]
		[NotifyParentProperty(true)]
		public string SelectedCssClass
		{
			get
			{
				return GetValue<string>(9, string.Empty);
			}
			set 
			{
				SetValue<string>(9, value); 
			}
		}

		[LocalizedCategory("LC_Appearance")]
		[DefaultValue("")]
		[LocalizedDescription("LD_DT_NS_P_ImageCssClass")]
		[NotifyParentProperty(true)]
		public string ImageCssClass
		{
			get
			{
				return GetValue<string>(13, string.Empty);
			}
			set 
			{
				SetValue<string>(13, value); 
			}
		}
		
		/// <summary>
		/// Name of the css class that will be used to render the holder element of the tree node (if there if such), if node behavior is "Horizontal"
		/// and the orientation is not Left-To-Right this css class will be applied to the element with horizontal alignment property set.
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue("")]
		[LocalizedDescription("LD_DT_NS_P_HolderCssClass")]
		[NotifyParentProperty(true)]
		public string HolderCssClass
		{
			get
			{
				return GetValue<string>(15, string.Empty);
			}
			set 
			{
				SetValue<string>(15, value); 
			}
		}

		[LocalizedCategory("LC_Appearance")]
		[DefaultValue("")]
		[LocalizedDescription("LD_DT_NS_P_GroupCssClass")]
		[NotifyParentProperty(true)]
		public string GroupCssClass
		{
			get
			{
				return GetValue<string>(16, string.Empty);
			}
			set 
			{
				SetValue<string>(16, value); 
			}
		}

		/// <summary>
		/// Css class that should be applied to the parent node.
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue("")]
		[LocalizedDescription("LD_DT_NS_P_NodeParentCssClass")]
		[NotifyParentProperty(true)]
		public string NodeParentCssClass
		{
			get
			{
				return GetValue<string>(20, string.Empty);
			}
			set 
			{
				SetValue<string>(20, value); 
			}
		}
        #endregion public properties

        /// <summary>
        /// The highest slot used here is 20, for NodeParentCssClass, so a count of 21 covers every
        /// property.
        /// </summary>
        protected override int PropCount { get { return 21; } }
    }
}
