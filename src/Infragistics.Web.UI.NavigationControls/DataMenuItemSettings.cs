using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Design;
using System.Security.Permissions;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.Web.UI.Framework;


namespace Infragistics.Web.UI.NavigationControls
{
	#region DataMenuItemSettings class
	
	
	
	
	/// <summary>
	/// A property type that is used to contain the settings of shared items in the control.
	/// </summary>	
	public partial class DataMenuItemSettings : ObjectBase
	{
		#region Member Variables

		/// <summary>
		/// The template is kept in a plain field rather than in the property store behind
		/// GetValue/SetValue. It therefore takes no slot in the state array sized by PropCount and
		/// is not considered by IsEmpty.
		/// </summary>
		private ITemplate _template;

		#endregion //Member Variables

		#region "CssClass"

		/// <summary>
		/// Gets or sets a value that specifies the CSS class of the item.
		/// </summary>
		[LocalizedDescription("LD_DM_IS_CssClass")]
		[DefaultValue("")]
		[LocalizedCategory("LC_Appearance"),
		NotifyParentProperty(true)]
		public string CssClass
		{
			// Every string property falls back to string.Empty, matching its DefaultValue(""), so
			// a new instance satisfies IsEmpty.
			get { return this.GetValue(PropertyIds.CssClass, string.Empty); }
			set { this.SetValue(PropertyIds.CssClass, value); }
		}

		#endregion //CssClass	
		
		#region "HoverCssClass"

		/// <summary>
		/// Gets or sets a value that specifies the CSS class to be used when an item is being hovered over.
		/// </summary>
		[LocalizedCategory("LC_Appearance"),
		DefaultValue(""),
		NotifyParentProperty(true),
		LocalizedDescription("LD_DM_IS_HoverCssClass")]
		public string HoverCssClass
		{
			get { return this.GetValue(PropertyIds.HoverCssClass, string.Empty); }
			set { this.SetValue(PropertyIds.HoverCssClass, value); }
		}

		#endregion //HoverCssClass	

		#region "ImageUrl"

		/// <summary>
		/// Gets or sets the URL of the Image to display for the item.
		/// </summary>
		[Editor( typeof( System.Web.UI.Design.UrlEditor ), typeof( UITypeEditor )), 
		DefaultValue( "" ), 
		NotifyParentProperty(true)]
		[LocalizedCategory("LC_Appearance") ]
		[LocalizedDescription("LD_DM_IS_ImageUrl")]
		public string ImageUrl
		{
			get
			{ return this.GetValue(PropertyIds.ImageUrl, string.Empty); }
			set
			{ this.SetValue(PropertyIds.ImageUrl, value); }
		}
		#endregion //ImageUrl

		#region "ImageToolTip"

		/// <summary>
		/// Gets/sets a value indicating the ToolTip to display when the mouse is hovered over the item image.
		/// </summary>
		[DefaultValue(""), 
		NotifyParentProperty(true)]
		[LocalizedCategory("LC_Appearance") ]
		[LocalizedDescription("LD_DM_IS_ImageToolTip")]
		public string ImageToolTip
		{
			get
			{ return this.GetValue(PropertyIds.ImageToolTip, string.Empty); }
			set
			{ this.SetValue(PropertyIds.ImageToolTip, value); }
		}
		#endregion //ImageToolTip

		#region "Target"

		/// <summary>
		/// Gets or sets a value that specifies the target window of the item.
		/// </summary>
		[DefaultValue(""), 
		NotifyParentProperty(true)]
		[LocalizedCategory("LC_Appearance") ]
		[LocalizedDescription("LD_DM_IS_Target")]
		public string Target
		{
			get { return this.GetValue(PropertyIds.Target, string.Empty); }
			set { this.SetValue(PropertyIds.Target, value); }
		}

		#endregion //Target	
		
		#region "NavigateUrl"

		/// <summary>
		/// Gets or sets a value that specifies the navigation url of the item.
		/// </summary>
		[DefaultValue(""),
		LocalizedCategory("LC_Appearance"),
		LocalizedDescription("LD_DM_IS_NavigateUrl"), 
		NotifyParentProperty(true)]
		public string NavigateUrl
		{
			get { return this.GetValue(PropertyIds.NavigateUrl, string.Empty); }
			set { this.SetValue(PropertyIds.NavigateUrl, value); }
		}

		#endregion //NavigateUrl

		/// <summary>
		/// Gets/sets the resolved navigate url for navigation.
		/// </summary>
		[ Browsable( false ),
		DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		protected internal string ResolvedNavigateUrl
		{
			get
			{
				// Only a URL whose trimmed text begins with "~/" is passed to
				// VirtualPathUtility.ToAbsolute. Everything else, including relative, absolute and
				// empty URLs, is returned unchanged. For example, "~/pages/a.aspx" in an
				// application rooted at "/app" resolves to "/app/pages/a.aspx".
				if ( this.NavigateUrl != null && this.NavigateUrl.Trim().IndexOf( "~/" ) == 0 )
					return VirtualPathUtility.ToAbsolute( this.NavigateUrl );
				else
					return this.NavigateUrl;
			}
		}

		#region "SelectedCssClass"

		/// <summary>
		/// Gets or sets a value that specifies the CSS class to be used when an item is selected.
		/// </summary>
		[LocalizedCategory("LC_Appearance"),
		DefaultValue(""),
		NotifyParentProperty(true),
		LocalizedDescription("LD_DM_IS_SelectedCssClass")]
		public string SelectedCssClass
		{
			get { return this.GetValue(PropertyIds.SelectedCssClass, string.Empty); }
			set { this.SetValue(PropertyIds.SelectedCssClass, value); }
		}

		#endregion //SelectedCssClass	

		#region Template

        /// <summary>
        /// Gets or sets value that specifies the template to be used to render items.
        /// </summary>
		[Browsable(false)]
		public System.Web.UI.ITemplate Template
		{
			get { return this._template; }
			set { this._template = value; }
		}

		#endregion //Template	

		#region Overrides

		#region PropCount

		/// <summary>
		/// The number of items to add to the state array
		/// </summary>
		protected override int PropCount
		{
			// This count sizes the state array that GetValue/SetValue index by PropertyIds, so it
			// must cover every property id this class reads or writes.
			get { return DataMenuItemSettings.PropertyIds.PropertyCount; }
		}
		#endregion //PropCount	
	
        #region ToString

        /// <summary>
        /// Returns an empty string when all properties are in the default state; otherwise a text indicating that data is set.
        /// </summary>
        public override string ToString()
        {
            // An empty string here means IsEmpty holds. Any other state yields the localized
            // "LD_HasData" text, never the property values themselves.
            if (this.IsEmpty)
                return string.Empty;
            return SR.GetString("LD_HasData");
        }

        #endregion // ToString
		#endregion //Overrides

		#region IsEmpty

        /// <summary>
        /// Gets a value indicating whether all properties are in the default state
        /// </summary>
        [Browsable(false)]
        public bool IsEmpty
        {
            get 
            { 
                // A property counts as default only when it equals string.Empty. The Template
                // field is not part of this check, so settings that carry only a template still
                // report IsEmpty as true.
                return (this.CssClass == string.Empty &&
                this.HoverCssClass == string.Empty &&
                this.ImageUrl == string.Empty &&
                this.ImageToolTip == string.Empty &&
                this.Target == string.Empty &&
                this.NavigateUrl == string.Empty &&
                this.SelectedCssClass == string.Empty);
            }
        }
		#endregion //IsEmpty
	}
	#endregion //DataMenuItemSettings
}
