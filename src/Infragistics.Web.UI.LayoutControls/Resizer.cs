using System;
using System.ComponentModel;
using System.Web.UI;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.LayoutControls
{
	/// <summary>
	/// The resizing handle of a WebDialogWindow: whether it shows, its look and the limits of the size it allows.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class Resizer : ObjectBase
	{
		#region Constants

		private const string EnabledID = "E";
		private const string CssClassID = "C";
		private const string ImageUrlID = "I";
		private const string MinWidthID = "MW";
		private const string MinHeightID = "MH";
		private const string MaxWidthID = "XW";
		private const string MaxHeightID = "XH";
		private const string ToolTipID = "T";

		#endregion

		#region Constructor

		/// <summary>
		/// Creates the resizer.
		/// </summary>
		public Resizer(bool trackViewState) : base(trackViewState)
		{
		}

		#endregion

		#region Properties

		/// <summary>
		/// Gets or sets whether the dialog can be resized.
		/// </summary>
		[DefaultValue(false)]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_Resizer_P_Enabled")]
		public bool Enabled
		{
			get { return this.GetValue(EnabledID, false); }
			set { this.SetValue(EnabledID, value); }
		}

		/// <summary>
		/// Gets or sets the CSS class of the resizing handle.
		/// </summary>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_Resizer_P_CssClass")]
		public string CssClass
		{
			get { return this.GetValue(CssClassID, string.Empty); }
			set { this.SetValue(CssClassID, value); }
		}

		/// <summary>
		/// Gets or sets the image of the resizing handle.
		/// </summary>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[UrlProperty]
		[LocalizedDescription("LD_Resizer_P_ImageUrl")]
		public string ImageUrl
		{
			get { return this.GetValue(ImageUrlID, string.Empty); }
			set { this.SetValue(ImageUrlID, value); }
		}

		/// <summary>
		/// Gets or sets the smallest width in pixels; 0 for no limit.
		/// </summary>
		[DefaultValue(0)]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_Resizer_P_MinWidth")]
		public int MinWidth
		{
			get { return this.GetValue(MinWidthID, 0); }
			set { this.SetValue(MinWidthID, value); }
		}

		/// <summary>
		/// Gets or sets the smallest height in pixels; 0 for no limit.
		/// </summary>
		[DefaultValue(0)]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_Resizer_P_MinHeight")]
		public int MinHeight
		{
			get { return this.GetValue(MinHeightID, 0); }
			set { this.SetValue(MinHeightID, value); }
		}

		/// <summary>
		/// Gets or sets the largest width in pixels; 0 for no limit.
		/// </summary>
		[DefaultValue(0)]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_Resizer_P_MaxWidth")]
		public int MaxWidth
		{
			get { return this.GetValue(MaxWidthID, 0); }
			set { this.SetValue(MaxWidthID, value); }
		}

		/// <summary>
		/// Gets or sets the largest height in pixels; 0 for no limit.
		/// </summary>
		[DefaultValue(0)]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_Resizer_P_MaxHeight")]
		public int MaxHeight
		{
			get { return this.GetValue(MaxHeightID, 0); }
			set { this.SetValue(MaxHeightID, value); }
		}

		/// <summary>
		/// Gets or sets the tool tip of the resizing handle; empty for the default one.
		/// </summary>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_Resizer_P_ToolTip")]
		public string ToolTip
		{
			get { return this.GetValue(ToolTipID, string.Empty); }
			set { this.SetValue(ToolTipID, value); }
		}

		#endregion

		#region Methods

		/// <summary>
		/// Returns the tool tip to show: the one set, or the localized default.
		/// </summary>
		internal string GetToolTip()
		{
			string toolTip = this.ToolTip;
			if (toolTip.Length > 0)
				return toolTip;
			return SR.GetString("LD_Resizer_ToolTip");
		}

		/// <summary>
		/// Returns a short text when settings are made.
		/// </summary>
		public override string ToString()
		{
			return this.IsEmpty ? string.Empty : "(Has Data)";
		}

		#endregion
	}

	/// <summary>
	/// The rounded corners of a WebDialogWindow: the corner and edge elements around the header and the body, drawn by the CSS of their roles.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class DialogWindowRoundedCorners : ObjectBase
	{
		private const string EnabledID = "E";

		/// <summary>
		/// Creates the rounded corners.
		/// </summary>
		public DialogWindowRoundedCorners(bool trackViewState) : base(trackViewState)
		{
		}

		/// <summary>
		/// Gets or sets whether the corner and edge elements are rendered.
		/// </summary>
		[DefaultValue(true)]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DialogWindowRoundedCorners_P_Enabled")]
		public bool Enabled
		{
			get { return this.GetValue(EnabledID, true); }
			set { this.SetValue(EnabledID, value); }
		}

		/// <summary>
		/// Returns a short text when settings are made.
		/// </summary>
		public override string ToString()
		{
			return this.IsEmpty ? string.Empty : "(Has Data)";
		}
	}
}
