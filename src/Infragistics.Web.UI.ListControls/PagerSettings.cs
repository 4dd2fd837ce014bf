using System;
using Microsoft.Win32;
using System.Web;
using System.Web.UI;
using System.ComponentModel;
using System.Drawing.Design;
using System.Security.Permissions;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.Shared;

namespace Infragistics.Web.UI.ListControls
{
	/// <summary>
	/// Contains properties that change the behavior and appearance of the paging UI inside the dropdown list.
	/// </summary>
	[System.Web.UI.PersistenceMode(PersistenceMode.InnerProperty)]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class PagerSettings : ObjectBase
	{
		/// <summary>
		/// These keys share the owner's RunBot with the control's own keys and must not collide
		/// with them.
		/// </summary>
		private const string NEXT_PAGE_TEXT = "P8";
		private const string PREVIOUS_PAGE_TEXT = "P9";
		private const string FIRST_PAGE_TEXT = "P10";
		private const string LAST_PAGE_TEXT = "P11";
		private const string QUICK_PAGES = "P12";

		public PagerSettings(WebDropDown owner)
		{
			_webDropDown = owner;
		}
		/// <summary>
		/// This constructor leaves the owner null, so every property, IsEmpty and ToString then
		/// throw NullReferenceException.
		/// </summary>
		public PagerSettings()
		{
		}

		private WebDropDown _webDropDown;

		/// <summary>
		/// Inticates how the paging UI will be rendered.
		/// </summary>
		/// <remarks>
		/// <p>By default the dropdown control renders a row of buttons with Next, Previous, First and Last page buttons as well as lists the number of all pages and a textbox for typing in a desired page. 
		/// This behavior can be changed by the PagerMode, which accepts values of type <see cref="PagerMode"/></p>
		/// </remarks>
		[LocalizedDescription("LD_DD_P_PagerMode")]
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue(typeof(PagerMode), "Numeric")]
		[NotifyParentProperty(true)]
		public PagerMode PagerMode
		{
			get
			{
				// Values live in the owning WebDropDown's RunBot, not in this object. Every
				// PagerSettings built for the same owner therefore reads and writes the same
				// settings.
				return (PagerMode)this._webDropDown.RunBot.GetValue(WebDropDown.PagerModeID, 0);
			}
			set
			{
				this._webDropDown.RunBot.SetValue(WebDropDown.PagerModeID, value);
			}
		}

		/// <summary>
		/// Gets/sets the QuickPages of a <see cref="ListControl"/>.
		/// </summary>
		/// <remarks>
		/// <p>If the Pager property is enabled - <i>IsEmpty</i> is false, setting the value of this property will show arrows for the desired number of pages.</p>
		/// </remarks>
		[NotifyParentProperty(true)]
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_DD_P_QuickPages")]
		[DefaultValue(0)]
		public int QuickPages
		{
			get
			{
				// There is no range check; any int, including a negative one, is stored as given.
				return this._webDropDown.RunBot.GetValue(PagerSettings.QUICK_PAGES, 0);
			}
			set
			{
				this._webDropDown.RunBot.SetValue(PagerSettings.QUICK_PAGES, value);
			}
		}

		[NotifyParentProperty(true)]
		[DefaultValue("&gt;")]
		[LocalizedDescription("LD_DD_P_NextPageText")]
		[LocalizedCategory("LC_Appearance")]
		public string NextPageText
		{
			get
			{
				// This fallback must match the DefaultValue attribute and the check in IsEmpty, so
				// change all three together. The same applies to the other page texts.
				return _webDropDown.RunBot.GetValue(NEXT_PAGE_TEXT, "&gt;");
			}
			set
			{
				_webDropDown.RunBot.SetValue(NEXT_PAGE_TEXT, value);
			}
		}

		[NotifyParentProperty(true)]
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_DD_P_PreviousPageText")]
		[DefaultValue("&lt;")]
		public string PreviousPageText
		{
			get
			{
				return _webDropDown.RunBot.GetValue(PREVIOUS_PAGE_TEXT, "&lt;");
			}
			set
			{
				_webDropDown.RunBot.SetValue(PREVIOUS_PAGE_TEXT, value);
			}
		}

		[LocalizedDescription("LD_DD_P_FirstPageText")]
		[DefaultValue("&lt;&lt;")]
		[NotifyParentProperty(true)]
		[LocalizedCategory("LC_Appearance")]
		public string FirstPageText
		{
			get
			{
				return _webDropDown.RunBot.GetValue(FIRST_PAGE_TEXT, "&lt;&lt;");
            }
			set
			{
				_webDropDown.RunBot.SetValue(FIRST_PAGE_TEXT, value);
            }
        }

        [NotifyParentProperty(true)]
        [LocalizedCategory("LC_Appearance")]
        [LocalizedDescription("LD_DD_P_LastPageText")]
        [DefaultValue("&gt;&gt;")]
        public string LastPageText
        {
            get
            {
                return _webDropDown.RunBot.GetValue(LAST_PAGE_TEXT, "&gt;&gt;");
            }
            set
            {
                _webDropDown.RunBot.SetValue(LAST_PAGE_TEXT, value);
            }
        }

		/// <summary>
		/// Gets a value that indicates whether the object is empty.
		/// </summary>
		/// <remarks>
		/// <p><b>IsEmpty</b> property is R/O. You cannot set it. It returns true only when all of the pager settings hold their default values.</p>
		/// </remarks>
		public override bool IsEmpty 
		{ 
			get
			{
                // Comparisons are exact and case-sensitive. Setting NextPageText to ">" counts as
                // a change, because it differs from "&gt;".
                return (QuickPages == 0 && PagerMode == Infragistics.Web.UI.ListControls.PagerMode.Numeric &&
					LastPageText == "&gt;&gt;" && FirstPageText == "&lt;&lt;" && PreviousPageText == "&lt;" && NextPageText == "&gt;");
			}
		}

		/// <summary>
		/// Returns the string representation of the object.
		/// </summary>
		/// <returns>Returns "(Has Data)" if the object is not empty as a string, and an empty string if the object is empty.</returns>
		public override string ToString()
		{
			if (this.IsEmpty)
				return String.Empty;

			// Falls back to the literal text when the resource is missing or empty.
			string text = SR.GetString("LD_HasData");
			return (text != null && text.Length != 0) ? text : "(Has Data)";
		}
	}
}
