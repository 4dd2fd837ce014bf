using System;
using System.ComponentModel;
using System.Web.UI;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.LayoutControls
{
	/// <summary>
	/// A pane whose content is the instance of its template or the controls added to it.
	/// </summary>
	public class ContentPane : LayoutPane
	{
		#region Members

		private ITemplate _template;

		#endregion

		#region Properties

		/// <summary>
		/// Gets or sets the template instantiated into the pane.
		/// </summary>
		[Browsable(false)]
		[DefaultValue(null)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[TemplateInstance(TemplateInstance.Single)]
		public ITemplate Template
		{
			get { return _template; }
			set { _template = value; }
		}

		/// <summary>
		/// Gets whether the pane holds content: its instantiated template or controls added to it.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool HasTemplate
		{
			get { return this.HasControls(); }
		}

		#endregion
	}

	/// <summary>
	/// A content pane whose content can also be a user control loaded from its url.
	/// </summary>
	public class AJAXContentPane : ContentPane
	{
		#region Constants

		/// <summary>
		/// The key of the FrameBorder property.
		/// </summary>
		protected const string FrameBorderID = "FB";
		private const string UserControlUrlID = "UCU";

		#endregion

		#region Members

		/// <summary>
		/// Whether the content was changed in code during this request, so that view state does not change it again.
		/// </summary>
		internal bool _isContentModified;

		/// <summary>
		/// The url of the user control the pane holds; null when it holds its template.
		/// </summary>
		internal string _loadedUrl;

		#endregion

		#region Properties

		/// <summary>
		/// Gets or sets the url of the user control loaded into the pane.
		/// </summary>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[UrlProperty]
		[LocalizedDescription("LD_ContentPane_P_UserControlUrl")]
		public string UserControlUrl
		{
			get { return this.GetValue(UserControlUrlID, string.Empty); }
			set
			{
				if (value == null)
					value = string.Empty;
				if (this.IsTrackingViewState && !value.Equals(this.UserControlUrl, StringComparison.OrdinalIgnoreCase))
					_isContentModified = true;
				this.SetValue(UserControlUrlID, value);
			}
		}

		/// <summary>
		/// Gets or sets whether the frame of the pane's content has a border.
		/// </summary>
		[DefaultValue(DefaultableBoolean.False)]
		[NotifyParentProperty(true)]
		public virtual DefaultableBoolean FrameBorder
		{
			get { return (DefaultableBoolean)this.GetValue(FrameBorderID, (int)DefaultableBoolean.False); }
			set { this.SetValue(FrameBorderID, (int)value); }
		}

		#endregion
	}
}
