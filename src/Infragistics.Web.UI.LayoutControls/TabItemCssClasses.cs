using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Design;
using System.Globalization;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Infragistics.Web.UI;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.EditorControls;
using Infragistics.Web.UI.LayoutControls;

namespace Infragistics.Web.UI.LayoutControls
{
	#region TabItemCssClasses class
	/// <summary>
	/// A type for attributes that define cascading style sheet classes on tab items for rendering.
	/// </summary>
	public class TabItemCssClasses
	{
		#region Private Members

        /// <summary>
        /// Every ID below is this prefix followed by a number from 0 to NumberOfProps - 1. Reset,
        /// IsEmpty and AppendCssForClient rebuild the keys as prefix plus loop index, so the
        /// numbers must stay contiguous and unique. A constant outside that range is still read and
        /// written by its property, but it is never reset, counted or sent to the client.
        /// </summary>
        private const string CssClassIDWithPrefix = "TCS";

        /// <summary>
        /// The numeric suffix is also the slot number sent to the client in AppendCssForClient.
        /// Renumbering an existing constant changes which slot on the client receives that value.
        /// </summary>
        private const string CssClassID = "TCS0";
        private const string TailCssClassID = "TCS1";
        private const string CenterCssClassID = "TCS2";
        private const string TextCssClassID = "TCS3";
        private const string MirrorCssClassID = "TCS4";
        private const string MirrorCenterCssClassID = "TCS5";

        /// <summary>
        /// Each state block repeats the element order of the first block (whole item, tail, center,
        /// text, mirror, mirror center), so slot = 6 × state + element. For example, hover text is
        /// 6 × 1 + 3 = 9 and disabled center is 6 × 4 + 2 = 26.
        /// </summary>
        private const string HoverCssClassID = "TCS6";
        private const string TailHoverCssClassID = "TCS7";
        private const string CenterHoverCssClassID = "TCS8";
        private const string TextHoverCssClassID = "TCS9";
        private const string MirrorHoverCssClassID = "TCS10";
        private const string MirrorCenterHoverCssClassID = "TCS11";

        private const string SelectedCssClassID = "TCS12";
        private const string TailSelectedCssClassID = "TCS13";
        private const string CenterSelectedCssClassID = "TCS14";
        private const string TextSelectedCssClassID = "TCS15";
        private const string MirrorSelectedCssClassID = "TCS16";
        private const string MirrorCenterSelectedCssClassID = "TCS17";

        private const string ActiveCssClassID = "TCS18";
        private const string TailActiveCssClassID = "TCS19";
        private const string CenterActiveCssClassID = "TCS20";
        private const string TextActiveCssClassID = "TCS21";
        private const string MirrorActiveCssClassID = "TCS22";
        private const string MirrorCenterActiveCssClassID = "TCS23";

		private const string DisabledCssClassID = "TCS24";
        private const string TailDisabledCssClassID = "TCS25";
        private const string CenterDisabledCssClassID = "TCS26";
        private const string TextDisabledCssClassID = "TCS27";
        private const string MirrorDisabledCssClassID = "TCS28";
        private const string MirrorCenterDisabledCssClassID = "TCS29";

        /// <summary>
        /// Image sits after the five state blocks, outside the six-per-state pattern. That extra
        /// slot is why the count is 31 rather than 30.
        /// </summary>
        private const string ImageCssClassID = "TCS30";
	
        /// <summary>
        /// This is the loop bound for every scan over the keys and equals the highest suffix plus
        /// one (30 + 1).
        /// </summary>
        private const int NumberOfProps = 31;

        /// <summary>
        /// The owner is expected to be a ContentTabItem or a WebTab. When it is null, every getter
        /// returns an empty string and every setter does nothing.
        /// </summary>
        private object _owner = null;
		/// <summary>
		/// Optional prefix added to the front of each key, so instances that share one owner keep
		/// their values under distinct keys. When it is null, keys are used without a prefix.
		/// </summary>
		private string _id;
		#endregion //Private Members

		#region Constructor
		/// <summary>
		/// Owner and prefix are set only here and never change afterwards. All reads and writes go
		/// through that owner, so this object keeps no values of its own.
		/// </summary>
		internal TabItemCssClasses( object owner, string id )
		{
			_owner = owner;
			_id = id;
		}
		#endregion //Constructor

		#region Base Class Overrides

		#region ToString

		/// <summary>
		/// <p class="body">Overridden. Returns the string value of the object.</p>
		/// </summary>
		/// <returns>
		/// <p class="body">string</p>
		/// </returns>
		public override string ToString()
		{
			// An empty set shows as an empty string. Otherwise a fixed marker text is returned
			// instead of the individual values.
			if ( this.IsEmpty )
				return string.Empty;

			string result = SR.GetString("LD_HasData");
			
                // Falls back to the literal text when the resource lookup yields null or an empty
                // string.
                if (result != null && result.Length > 0)
                {
                    return result;
                }

                return "(Has Data)";
		}
		#endregion //ToString


		#endregion // Base Class Overrides

		#region Public Properties

		#region CssClass
		/// <summary>
		/// <p class="body">
		/// Gets/sets the cascading style sheet class to apply to the client side tab item element.
		/// </p>
		/// <p class="note">
		/// <b>Note:</b> any settings done here will override and not be inherited from higher-level objects (such as the WebTab control)
		/// </p>
		/// </summary>
		[
		LocalizedDescription("LD_TabItemCssClasses_P_CssClass")
		,DefaultValue("")
		, NotifyParentProperty(true)
		]
		public string CssClass
		{
			get
			{
				return this.GetValue(CssClassID);
			}
			set
			{
				this.SetValue( CssClassID, value );
			}
		}
		#endregion //CssClass

		#region TailCssClass
		/// <summary>
		/// <p class="body">
		/// Gets/sets the cascading style sheet class to apply to the client side tab item's left tail element. This is only used with the RoundedTab (and subclasses of it) tab type.
		/// </p>
		/// <p class="note">
		/// <b>Note:</b> any settings done here will override and not be inherited from higher-level objects (such as the WebTab control)
		/// </p>
		/// </summary>
		[
		LocalizedDescription("LD_TabItemCssClasses_P_TailCssClass")
		,DefaultValue("")
		, NotifyParentProperty(true)
		]
		public string TailCssClass
		{
			get
			{
				return this.GetValue(TailCssClassID);
			}
			set
			{
				this.SetValue( TailCssClassID, value );
			}
		}
		#endregion //TailCssClass

		#region CenterCssClass
		/// <summary>
		/// <p class="body">
		/// Gets/sets the cascading style sheet class to apply to the client side tab item's center element.
		/// </p>
		/// <p class="note">
		/// <b>Note:</b> any settings done here will override and not be inherited from higher-level objects (such as the WebTab control)
		/// </p>
		/// </summary>
		[
		LocalizedDescription("LD_TabItemCssClasses_P_CenterCssClass")
		,DefaultValue("")
		, NotifyParentProperty(true)
		]
		public string CenterCssClass
		{
			get
			{
				return this.GetValue(CenterCssClassID);
			}
			set
			{
				this.SetValue( CenterCssClassID, value );
			}
		}
		#endregion //CenterCssClass

        #region ImageCssClassID

        /// <summary>
        /// <p class="body">
        /// Gets/sets the cascading style sheet class to apply to the client side tab item's Image element.
        /// </p>
        /// <p class="note">
        /// <b>Note:</b> any settings done here will override and not be inherited from higher-level objects (such as the WebTab control)
        /// </p>
        /// </summary>
        [
        LocalizedDescription("LD_TabItemCssClasses_P_ImageCssClass")
        ,DefaultValue("")
        , NotifyParentProperty(true)
        ]
        public string ImageCssClass
        {
            get
            {
                return this.GetValue(ImageCssClassID);
            }
            set
            {
                this.SetValue(ImageCssClassID, value);
            }
        }

        #endregion //ImageCssClassID

		#region TextCssClass
		/// <summary>
		/// <p class="body">
		/// Gets/sets the cascading style sheet class to apply to the client side tab item's text element or template container element (if one is present).
		/// </p>
		/// <p class="note">
		/// <b>Note:</b> any settings done here will override and not be inherited from higher-level objects (such as the WebTab control)
		/// </p>
		/// </summary>
		[
		LocalizedDescription("LD_TabItemCssClasses_P_TextCssClass")
		,DefaultValue("")
		, NotifyParentProperty(true)
		]
		public string TextCssClass
		{
			get
			{
				return this.GetValue(TextCssClassID);
			}
			set
			{
				this.SetValue( TextCssClassID, value );
			}
		}
		#endregion //TextCssClass

		#region MirrorCssClass
		/// <summary>
		/// <p class="body">
		/// Gets/sets the cascading style sheet class to apply to the client side tab item reflection element.
		/// </p>
		/// <p class="note">
		/// <b>Note:</b> any settings done here will override and not be inherited from higher-level objects (such as the WebTab control)
		/// </p>
		/// </summary>
		[
		LocalizedDescription("LD_TabItemCssClasses_P_MirrorCssClass")
		,DefaultValue("")
		, NotifyParentProperty(true)
		]
		public string MirrorCssClass
		{
			get
			{
				return this.GetValue(MirrorCssClassID);
			}
			set
			{
				this.SetValue( MirrorCssClassID, value );
			}
		}
		#endregion //MirrorCssClass

		#region MirrorCenterCssClass
		/// <summary>
		/// <p class="body">
		/// Gets/sets the cascading style sheet class to apply to the client side tab item's center reflection element.
		/// </p>
		/// <p class="note">
		/// <b>Note:</b> any settings done here will override and not be inherited from higher-level objects (such as the WebTab control)
		/// </p>
		/// </summary>
		[
		LocalizedDescription("LD_TabItemCssClasses_P_MirrorCenterCssClass")
		,DefaultValue("")
		, NotifyParentProperty(true)
		]
		public string MirrorCenterCssClass
		{
			get
			{
				return this.GetValue(MirrorCenterCssClassID);
			}
			set
			{
				this.SetValue( MirrorCenterCssClassID, value );
			}
		}
		#endregion //MirrorCenterCssClass

		#region HoverCssClass
		/// <summary>
		/// <p class="body">
		/// Gets/sets the cascading style sheet class to apply to the client side tab item when the tab is in a hover state.
		/// </p>
		/// <p class="note">
		/// <b>Note:</b> any settings done here will override and not be inherited from higher-level objects (such as the WebTab control)
		/// </p>
		/// </summary>
		[
		LocalizedDescription("LD_TabItemCssClasses_P_HoverCssClass")
		,DefaultValue("")
		, NotifyParentProperty(true)
		]
		public string HoverCssClass
		{
			get
			{
				return this.GetValue(HoverCssClassID);
			}
			set
			{
				this.SetValue( HoverCssClassID, value );
			}
		}
		#endregion //HoverCssClass

		#region TailHoverCssClass
		/// <summary>
		/// <p class="body">
		/// Gets/sets the cascading style sheet class to apply to the client side tab item left tail when the tab is in a hover state. This is only used with the RoundedTab (and subclasses of it) tab type.
		/// </p>
		/// <p class="note">
		/// <b>Note:</b> any settings done here will override and not be inherited from higher-level objects (such as the WebTab control)
		/// </p>
		/// </summary>
		[
		LocalizedDescription("LD_TabItemCssClasses_P_TailHoverCssClass")
		,DefaultValue("")
		, NotifyParentProperty(true)
		]
		public string TailHoverCssClass
		{
			get
			{
				return this.GetValue(TailHoverCssClassID);
			}
			set
			{
				this.SetValue( TailHoverCssClassID, value );
			}
		}
		#endregion //TailHoverCssClass

		#region CenterHoverCssClass
		/// <summary>
		/// <p class="body">
		/// Gets/sets the cascading style sheet class to apply to the client side tab item's center element when the tab is in a hover state.
		/// </p>
		/// <p class="note">
		/// <b>Note:</b> any settings done here will override and not be inherited from higher-level objects (such as the WebTab control)
		/// </p>
		/// </summary>
		[
		LocalizedDescription("LD_TabItemCssClasses_P_CenterHoverCssClass")
		,DefaultValue("")
		, NotifyParentProperty(true)
		]
		public string CenterHoverCssClass
		{
			get
			{
				return this.GetValue(CenterHoverCssClassID);
			}
			set
			{
				this.SetValue( CenterHoverCssClassID, value );
			}
		}
		#endregion //CenterHoverCssClass

		#region TextHoverCssClass
		/// <summary>
		/// <p class="body">
		/// Gets/sets the cascading style sheet class to apply to the client side tab item's text element or template container element (if one is present) when the tab is in a hover state.
		/// </p>
		/// <p class="note">
		/// <b>Note:</b> any settings done here will override and not be inherited from higher-level objects (such as the WebTab control)
		/// </p>
		/// </summary>
		[
		LocalizedDescription("LD_TabItemCssClasses_P_TextHoverCssClass")
		,DefaultValue("")
		, NotifyParentProperty(true)
		]
		public string TextHoverCssClass
		{
			get
			{
				return this.GetValue(TextHoverCssClassID);
			}
			set
			{
				this.SetValue( TextHoverCssClassID, value );
			}
		}
		#endregion //TextHoverCssClass

		#region MirrorHoverCssClass
		/// <summary>
		/// <p class="body">
		/// Gets/sets the cascading style sheet class to apply to the client side tab item reflection element when the tab is in a hover state.
		/// </p>
		/// <p class="note">
		/// <b>Note:</b> any settings done here will override and not be inherited from higher-level objects (such as the WebTab control)
		/// </p>
		/// </summary>
		[
		LocalizedDescription("LD_TabItemCssClasses_P_MirrorHoverCssClass")
		,DefaultValue("")
		, NotifyParentProperty(true)
		]
		public string MirrorHoverCssClass
		{
			get
			{
				return this.GetValue(MirrorHoverCssClassID);
			}
			set
			{
				this.SetValue( MirrorHoverCssClassID, value );
			}
		}
		#endregion //MirrorHoverCssClass

		#region MirrorCenterHoverCssClass
		/// <summary>
		/// <p class="body">
		/// Gets/sets the cascading style sheet class to apply to the client side tab item's center reflection element when the tab is in a hover state.
		/// </p>
		/// <p class="note">
		/// <b>Note:</b> any settings done here will override and not be inherited from higher-level objects (such as the WebTab control)
		/// </p>
		/// </summary>
		[
		LocalizedDescription("LD_TabItemCssClasses_P_MirrorCenterHoverCssClass")
		,DefaultValue("")
		, NotifyParentProperty(true)
		]
		public string MirrorCenterHoverCssClass
		{
			get
			{
				return this.GetValue(MirrorCenterHoverCssClassID);
			}
			set
			{
				this.SetValue( MirrorCenterHoverCssClassID, value );
			}
		}
		#endregion //MirrorCenterHoverCssClass

		#region SelectedCssClass
		/// <summary>
		/// <p class="body">
		/// Gets/sets the cascading style sheet class to apply to the client side tab item when the tab is selected.
		/// </p>
		/// <p class="note">
		/// <b>Note:</b> any settings done here will override and not be inherited from higher-level objects (such as the WebTab control)
		/// </p>
		/// </summary>
		[
		LocalizedDescription("LD_TabItemCssClasses_P_SelectedCssClass")
		,DefaultValue("")
		, NotifyParentProperty( true )
		]
		public virtual string SelectedCssClass
		{
			get
			{
				return this.GetValue(SelectedCssClassID);
			}
			set
			{
				this.SetValue( SelectedCssClassID, value );
			}
		}
		#endregion //SelectedCssClass

		#region TailSelectedCssClass
		/// <summary>
		/// <p class="body">
		/// Gets/sets the cascading style sheet class to apply to the client side tab item's left tail when the tab is selected. This is only used with the RoundedTab (and subclasses of it) tab type.
		/// </p>
		/// <p class="note">
		/// <b>Note:</b> any settings done here will override and not be inherited from higher-level objects (such as the WebTab control)
		/// </p>
		/// </summary>
		[
		LocalizedDescription("LD_TabItemCssClasses_P_TailSelectedCssClass")
		,DefaultValue("")
		, NotifyParentProperty( true )
		]
		public virtual string TailSelectedCssClass
		{
			get
			{
				return this.GetValue(TailSelectedCssClassID);
			}
			set
			{
				this.SetValue( TailSelectedCssClassID, value );
			}
		}
		#endregion //TailSelectedCssClass

		#region CenterSelectedCssClass
		/// <summary>
		/// <p class="body">
		/// Gets/sets the cascading style sheet class to apply to the client side tab item's center when the tab is selected.
		/// </p>
		/// <p class="note">
		/// <b>Note:</b> any settings done here will override and not be inherited from higher-level objects (such as the WebTab control)
		/// </p>
		/// </summary>
		[
		LocalizedDescription("LD_TabItemCssClasses_P_CenterSelectedCssClass")
		,DefaultValue("")
		, NotifyParentProperty( true )
		]
		public virtual string CenterSelectedCssClass
		{
			get
			{
				return this.GetValue(CenterSelectedCssClassID);
			}
			set
			{
				this.SetValue( CenterSelectedCssClassID, value );
			}
		}
		#endregion //CenterSelectedCssClass

		#region TextSelectedCssClass
		/// <summary>
		/// <p class="body">
		/// Gets/sets the cascading style sheet class to apply to the client side tab item's text element or template container element (if one is present) when the tab is selected.
		/// </p>
		/// <p class="note">
		/// <b>Note:</b> any settings done here will override and not be inherited from higher-level objects (such as the WebTab control)
		/// </p>
		/// </summary>
		[
		LocalizedDescription("LD_TabItemCssClasses_P_TextSelectedCssClass")
		,DefaultValue("")
		, NotifyParentProperty( true )
		]
		public virtual string TextSelectedCssClass
		{
			get
			{
				return this.GetValue(TextSelectedCssClassID);
			}
			set
			{
				this.SetValue( TextSelectedCssClassID, value );
			}
		}
		#endregion //TextSelectedCssClass

		#region MirrorSelectedCssClass
		/// <summary>
		/// <p class="body">
		/// Gets/sets the cascading style sheet class to apply to the client side tab item reflection element when the tab is selected.
		/// </p>
		/// <p class="note">
		/// <b>Note:</b> any settings done here will override and not be inherited from higher-level objects (such as the WebTab control)
		/// </p>
		/// </summary>
		[
		LocalizedDescription("LD_TabItemCssClasses_P_MirrorSelectedCssClass")
		,DefaultValue("")
		, NotifyParentProperty( true )
		]
		public virtual string MirrorSelectedCssClass
		{
			get
			{
				return this.GetValue(MirrorSelectedCssClassID);
			}
			set
			{
				this.SetValue( MirrorSelectedCssClassID, value );
			}
		}
		#endregion //MirrorSelectedCssClass

		#region MirrorCenterSelectedCssClass
		/// <summary>
		/// <p class="body">
		/// Gets/sets the cascading style sheet class to apply to the client side tab item's center reflection element when the tab is selected.
		/// </p>
		/// <p class="note">
		/// <b>Note:</b> any settings done here will override and not be inherited from higher-level objects (such as the WebTab control)
		/// </p>
		/// </summary>
		[
		LocalizedDescription("LD_TabItemCssClasses_P_MirrorCenterSelectedCssClass")
		,DefaultValue("")
		, NotifyParentProperty( true )
		]
		public virtual string MirrorCenterSelectedCssClass
		{
			get
			{
				return this.GetValue(MirrorCenterSelectedCssClassID);
			}
			set
			{
				this.SetValue( MirrorCenterSelectedCssClassID, value );
			}
		}
		#endregion //MirrorCenterSelectedCssClass

		#region ActiveCssClass
		/// <summary>
		/// <p class="body">
		/// Gets/sets the cascading style sheet class to apply to the client side tab item when the tab is active.
		/// </p>
		/// <p class="note">
		/// <b>Note:</b> any settings done here will override and not be inherited from higher-level objects (such as the WebTab control)
		/// </p>
		/// </summary>
		[
		LocalizedDescription("LD_TabItemCssClasses_P_ActiveCssClass")
		,DefaultValue("")
		, NotifyParentProperty( true )
		]
		public string ActiveCssClass
		{
			get
			{
				return this.GetValue(ActiveCssClassID);
			}
			set
			{
				this.SetValue( ActiveCssClassID, value );
			}
		}
		#endregion //ActiveCssClass

		#region TailActiveCssClass
		/// <summary>
		/// <p class="body">
		/// Gets/sets the cascading style sheet class to apply to the client side tab item's left tail when the tab is active. This is only used with the RoundedTab (and subclasses of it) tab type.
		/// </p>
		/// <p class="note">
		/// <b>Note:</b> any settings done here will override and not be inherited from higher-level objects (such as the WebTab control)
		/// </p>
		/// </summary>
		[
		LocalizedDescription("LD_TabItemCssClasses_P_TailActiveCssClass")
		,DefaultValue("")
		, NotifyParentProperty( true )
		]
		public string TailActiveCssClass
		{
			get
			{
				return this.GetValue(TailActiveCssClassID);
			}
			set
			{
				this.SetValue( TailActiveCssClassID, value );
			}
		}
		#endregion //TailActiveCssClass

		#region CenterActiveCssClass
		/// <summary>
		/// <p class="body">
		/// Gets/sets the cascading style sheet class to apply to the client side tab item's center when the tab is active.
		/// </p>
		/// <p class="note">
		/// <b>Note:</b> any settings done here will override and not be inherited from higher-level objects (such as the WebTab control)
		/// </p>
		/// </summary>
		[
		LocalizedDescription("LD_TabItemCssClasses_P_CenterActiveCssClass")
		,DefaultValue("")
		, NotifyParentProperty( true )
		]
		public string CenterActiveCssClass
		{
			get
			{
				return this.GetValue(CenterActiveCssClassID);
			}
			set
			{
				this.SetValue( CenterActiveCssClassID, value );
			}
		}
		#endregion //CenterActiveCssClass

		#region TextActiveCssClass
		/// <summary>
		/// <p class="body">
		/// Gets/sets the cascading style sheet class to apply to the client side tab item's text element or template container element (if one is present) when the tab is active.
		/// </p>
		/// <p class="note">
		/// <b>Note:</b> any settings done here will override and not be inherited from higher-level objects (such as the WebTab control)
		/// </p>
		/// </summary>
		[
		LocalizedDescription("LD_TabItemCssClasses_P_TextActiveCssClass")
		,DefaultValue("")
		, NotifyParentProperty( true )
		]
		public string TextActiveCssClass
		{
			get
			{
				return this.GetValue(TextActiveCssClassID);
			}
			set
			{
				this.SetValue( TextActiveCssClassID, value );
			}
		}
		#endregion //TextActiveCssClass

		#region MirrorActiveCssClass
		/// <summary>
		/// <p class="body">
		/// Gets/sets the cascading style sheet class to apply to the client side tab item reflection element when the tab is active.
		/// </p>
		/// <p class="note">
		/// <b>Note:</b> any settings done here will override and not be inherited from higher-level objects (such as the WebTab control)
		/// </p>
		/// </summary>
		[
		LocalizedDescription("LD_TabItemCssClasses_P_MirrorActiveCssClass")
		,DefaultValue("")
		, NotifyParentProperty( true )
		]
		public string MirrorActiveCssClass
		{
			get
			{
				return this.GetValue(MirrorActiveCssClassID);
			}
			set
			{
				this.SetValue( MirrorActiveCssClassID, value );
			}
		}
		#endregion //MirrorActiveCssClass

		#region MirrorCenterActiveCssClass
		/// <summary>
		/// <p class="body">
		/// Gets/sets the cascading style sheet class to apply to the client side tab item's center reflection element when the tab is active.
		/// </p>
		/// <p class="note">
		/// <b>Note:</b> any settings done here will override and not be inherited from higher-level objects (such as the WebTab control)
		/// </p>
		/// </summary>
		[
		LocalizedDescription("LD_TabItemCssClasses_P_MirrorCenterActiveCssClass")
		,DefaultValue("")
		, NotifyParentProperty( true )
		]
		public string MirrorCenterActiveCssClass
		{
			get
			{
				return this.GetValue(MirrorCenterActiveCssClassID);
			}
			set
			{
				this.SetValue( MirrorCenterActiveCssClassID, value );
			}
		}
		#endregion //MirrorCenterActiveCssClass

		#region DisabledCssClass
		/// <summary>
		/// <p class="body">
		/// Gets/sets the cascading style sheet class to apply to the client side tab item when it is disabled.
		/// </p>
		/// <p class="note">
		/// <b>Note:</b> any settings done here will override and not be inherited from higher-level objects (such as the WebTab control)
		/// </p>
		/// </summary>
		[
		LocalizedDescription("LD_TabItemCssClasses_P_DisabledCssClass")
		, DefaultValue("")
		, NotifyParentProperty( true )
		]
		public virtual string DisabledCssClass
		{
			get
			{
				return this.GetValue(DisabledCssClassID);
			}
			set
			{
				this.SetValue( DisabledCssClassID, value );
			}
		}
		#endregion //DisabledCssClass

		#region TailDisabledCssClass
		/// <summary>
		/// <p class="body">
		/// Gets/sets the cascading style sheet class to apply to the client side tab item's left tail when the tab is disabled. This is only used with the RoundedTab (and subclasses of it) tab type.
		/// </p>
		/// <p class="note">
		/// <b>Note:</b> any settings done here will override and not be inherited from higher-level objects (such as the WebTab control)
		/// </p>
		/// </summary>
		[
		LocalizedDescription("LD_TabItemCssClasses_P_TailDisabledCssClass")
		, DefaultValue("")
		, NotifyParentProperty( true )
		]
		public virtual string TailDisabledCssClass
		{
			get
			{
				return this.GetValue(TailDisabledCssClassID);
			}
			set
			{
				this.SetValue( TailDisabledCssClassID, value );
			}
		}
		#endregion //TailDisabledCssClass

		#region CenterDisabledCssClass
		/// <summary>
		/// <p class="body">
		/// Gets/sets the cascading style sheet class to apply to the client side tab item's center when the tab is disabled.
		/// </p>
		/// <p class="note">
		/// <b>Note:</b> any settings done here will override and not be inherited from higher-level objects (such as the WebTab control)
		/// </p>
		/// </summary>
		[
		LocalizedDescription("LD_TabItemCssClasses_P_CenterDisabledCssClass")
		, DefaultValue("")
		, NotifyParentProperty( true )
		]
		public virtual string CenterDisabledCssClass
		{
			get
			{
				return this.GetValue(CenterDisabledCssClassID);
			}
			set
			{
				this.SetValue( CenterDisabledCssClassID, value );
			}
		}
		#endregion //CenterDisabledCssClass

		#region TextDisabledCssClass
		/// <summary>
		/// <p class="body">
		/// Gets/sets the cascading style sheet class to apply to the client side tab item's text element or template container element (if one is present) when the tab is disabled.
		/// </p>
		/// <p class="note">
		/// <b>Note:</b> any settings done here will override and not be inherited from higher-level objects (such as the WebTab control)
		/// </p>
		/// </summary>
		[
		LocalizedDescription("LD_TabItemCssClasses_P_TextDisabledCssClass")
		, DefaultValue("")
		, NotifyParentProperty( true )
		]
		public virtual string TextDisabledCssClass
		{
			get
			{
				return this.GetValue(TextDisabledCssClassID);
			}
			set
			{
				this.SetValue( TextDisabledCssClassID, value );
			}
		}
		#endregion //TextDisabledCssClass

		#region MirrorDisabledCssClass
		/// <summary>
		/// <p class="body">
		/// Gets/sets the cascading style sheet class to apply to the client side tab item reflection element when the tab is disabled.
		/// </p>
		/// <p class="note">
		/// <b>Note:</b> any settings done here will override and not be inherited from higher-level objects (such as the WebTab control)
		/// </p>
		/// </summary>
		[
		LocalizedDescription("LD_TabItemCssClasses_P_MirrorDisabledCssClass")
		, DefaultValue("")
		, NotifyParentProperty( true )
		]
		public virtual string MirrorDisabledCssClass
		{
			get
			{
				return this.GetValue(MirrorDisabledCssClassID);
			}
			set
			{
				this.SetValue( MirrorDisabledCssClassID, value );
			}
		}
		#endregion //MirrorDisabledCssClass

		#region MirrorCenterDisabledCssClass
		/// <summary>
		/// <p class="body">
		/// Gets/sets the cascading style sheet class to apply to the client side tab item's center reflection element when the tab is disabled.
		/// </p>
		/// <p class="note">
		/// <b>Note:</b> any settings done here will override and not be inherited from higher-level objects (such as the WebTab control)
		/// </p>
		/// </summary>
		[
		LocalizedDescription("LD_TabItemCssClasses_P_MirrorCenterDisabledCssClass")
		, DefaultValue("")
		, NotifyParentProperty( true )
		]
		public virtual string MirrorCenterDisabledCssClass
		{
			get
			{
				return this.GetValue(MirrorCenterDisabledCssClassID);
			}
			set
			{
				this.SetValue( MirrorCenterDisabledCssClassID, value );
			}
		}
		#endregion //MirrorCenterDisabledCssClass

        
		#endregion // Public Properties

        #region Methods

		#region GetValue
		/// <summary>
		/// Builds the stored key from the optional prefix and the slot ID. For example, _id "a"
		/// with "TCS3" reads the key "aTCS3".
		/// </summary>
		internal string GetValue(string id)
		{
			// Returns an empty string rather than null when there is no owner, so Reset and
			// IsEmpty can read Length directly.
			if ( _owner == null )
				return string.Empty;

			// if we have an id, append this id to the passed in id
			if (_id != null)
				id = _id + id;

			// The ContentTabItem test must come first. Any other non-null owner is cast to WebTab,
			// and that cast throws InvalidCastException for an owner of any other type.
			if (_owner is ContentTabItem)
				return ((ContentTabItem)_owner).GetSubValue(id);

			// WebTab is given string.Empty as the default, so an unset key reads back as empty.
			return ((WebTab)_owner).GetSubValue(id, string.Empty);
		}
		#endregion //GetValue
		
		#region SetValue
		/// <summary>
		/// Values are cleaned before they are stored because AppendCssForClient joins them using
		/// '|' and ','. Pipes and both kinds of quote are removed, and commas become spaces so a
		/// comma-separated list stays a list of separate CSS classes. For example, "a,b|c" is
		/// stored as "a bc". Null and empty values are stored as given.
		/// </summary>
		internal void SetValue(string id, string val)
		{
			if (_owner == null)
				return;

			// if we have an id, append this id to the passed in id
			if (_id != null)
				id = _id + id;

			// values in this object are used to generate JSON so pipes/commas are not allowed.
			//
			if (!string.IsNullOrEmpty(val))
				val = val.Replace("|", "").Replace("\"", "").Replace("'", "").Replace(",", " ");

			// Uses the same owner dispatch as GetValue, so an owner that is not a ContentTabItem
			// must be a WebTab.
			if (_owner is ContentTabItem)
				((ContentTabItem)_owner).SetSubValue(id, val);
			else
				((WebTab)_owner).SetSubValue(id, val);
		}
		#endregion //SetValue

		#region Reset
		/// <summary>
		/// <p class="body">
		/// Resets the CssClasses members to their initial states.
		/// </p>
		/// </summary>
		public void Reset()
		{
			if (_owner == null)
				return;

			// Only slots that currently hold text are written, so slots that are already empty
			// receive no SetValue call.
			for (int i=0; i<NumberOfProps; i++)
				if (GetValue(TabItemCssClasses.CssClassIDWithPrefix + i).Length > 0)
					SetValue(TabItemCssClasses.CssClassIDWithPrefix + i, String.Empty);
		}
		#endregion //Reset

		#region IsEmpty
		/// <summary>
		/// <p class="body">
		/// Returns boolean indicating whether the object is empty
		/// </p>
		/// </summary>
		[ 
		Browsable(false)
		, DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public bool IsEmpty
		{
			get
			{
				if (_owner == null)
                    return true;

                // A single non-empty slot makes the set non-empty, and the scan stops at the first
                // one found.
                for (int i=0; i<NumberOfProps; i++)
                    if (GetValue(CssClassIDWithPrefix + i).Length > 0)
                        return false;
				
				return true;
			}
		}
		#endregion //IsEmpty

		#region AppendCssForClient
		/// <summary>
		/// Appends one record for each non-empty slot in the form "index,slot|value". With an empty
		/// builder, index 2, TCS3 = "bold" and TCS6 = "hov", the result is "2,3|bold|2,6|hov".
		/// </summary>
		internal void AppendCssForClient(StringBuilder sb, int index)
		{
			if ( _owner == null )
				return;

            // NumberOfProps must equal the number of TCS constants, but this check only runs in
            // debug builds. Adding a class means adding a constant with the next suffix and
            // raising NumberOfProps at the same time.
            Debug.Assert(NumberOfProps == 31, "The number of Css classes have not been propertly handled in TabItemCssClasses.AppendCssForClient");
            
            for (int i = 0; i < NumberOfProps; i++)
            {
                // The key passed here has no prefix, and GetValue adds _id itself. The slot
                // numbers written to the client are therefore the same whatever prefix this
                // instance uses.
                string val = GetValue(CssClassIDWithPrefix + i);
                // Empty slots produce no record, so only the slots that were set are sent to the
                // client.
                if (val.Length >= 1)
                {
                    // The builder may already hold records from other items. A separator is
                    // written only when it is non-empty, so repeated calls build one continuous
                    // list with no leading pipe.
                    if (sb.Length > 0)
                        sb.Append('|');
                    
					// Invariant culture keeps the index and slot as plain ASCII digits whatever
					// the server culture is.
					sb.Append(index.ToString(CultureInfo.InvariantCulture));
                    sb.Append(',');
                    sb.Append(i.ToString(CultureInfo.InvariantCulture));
					// The same pipe character separates the "index,slot" header from its value and
					// also separates one record from the next. Pairs can be split apart reliably
					// only because SetValue strips pipes out of values.
					sb.Append('|');
                    sb.Append(val);
                }
            }
        }
		#endregion //AppendCssForClient
        #endregion // Methods
	}
	#endregion //TabItemCssClasses class

	#region TabAutoPostBackFlags class
	/// <summary>
	/// A type for attributes that define the action to occur when a particular event occurs.
	/// </summary>
	public class TabAutoPostBackFlags : ObjectBase
	{
		#region Private/Internal Members

		/// <summary>
		/// These are the keys passed to the base GetValue and SetValue. Each key must be distinct,
		/// because two flags sharing a key would read and write the same stored value.
		/// </summary>
		private const string SelectedIndexChangedID = "TI";
		private const string TabAddedID = "TA";
        private const string TabClosedID = "TC";
		private const string TabMovedID = "TM";

		#endregion //Private/Internal Members

		#region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public TabAutoPostBackFlags(bool trackViewState) : 
            base(trackViewState)
		{
		}
		#endregion //Constructor

		#region Base Class Overrides

		#region ToString

		/// <summary>
		/// Returns a string description of the object
		/// </summary>
		public override string ToString()
		{
            // Same display rule as TabItemCssClasses.ToString: empty shows as an empty string, and
            // anything else shows as the marker text.
            if (this.IsEmpty)
                return string.Empty;

			string result = SR.GetString("LD_HasData");
			
                if (result != null && result.Length > 0)
                {
                    return result;
                }

                return "(Has Data)";
		}
		#endregion //ToString

		#endregion // Base Class Overrides

		#region Properties

		#region SelectedIndexChanged

		/// <summary>
		/// <p class="body">Determines whether the SelectedIndexChanged event should cause a postback to the server.</p>
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// The "auto post back flag" for this object defines how other properties will behave.
		/// If it is set to AutoPostBackFlag.Off, no auto post back will occur.
		/// If it is set to AutoPostBackFlag.On, a post back will occur.
		/// If it is set to AutoPostBackFlag.Undefined, this object will periodically query its owning Input to determine
		/// what the effective value should be.
		/// </p>
		/// <p class="body">
		/// This event is not available on iPhone and Android devices.
		/// </p>
		/// </remarks>
		/// <seealso cref="WebTab.AutoPostBackFlags"/>
		/// <seealso cref="WebTab.SelectedIndex"/>
		/// <seealso cref="WebTab.SelectedIndexChanged"/>
		/// <seealso cref="WebTab.SelectedIndexChanging"/>
		[
		LocalizedDescription("LD_TabAutoPostBackFlags_P_SelectedIndexChanged")
		,DefaultValue( AutoPostBackFlag.Off )
		, NotifyParentProperty( true )
		]
		public AutoPostBackFlag SelectedIndexChanged
		{
			get
			{
				// Flags are stored as int. An unset key reads as 0, which is then cast to
				// AutoPostBackFlag.
				return (AutoPostBackFlag)base.GetValue(SelectedIndexChangedID, 0); 
			}
			set
			{
				// Stored as int so the value round-trips through the cast in the getter.
				base.SetValue(SelectedIndexChangedID, (int)value);
			}
		}
		#endregion //SelectedIndexChanged

		#region TabAdded
		/// <summary>
		/// <p class="body">Determines whether a TabAdded event should cause a post back to the server.</p>
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// The "auto post back flag" for this object defines how other properties will behave.
		/// If it is set to AutoPostBackFlag.Off, no auto post back will occur.
		/// If it is set to AutoPostBackFlag.On, a post back will occur.
		/// If it is set to AutoPostBackFlag.Undefined, this object will periodically query its owning Input to determine
		/// what the effective value should be.
		/// </p>
		/// <p class="body">
		/// This event is not available on iPhone and Android devices.
		/// </p>
		/// </remarks>
		/// <seealso cref="WebTab.AutoPostBackFlags"/>
		/// <seealso cref="WebTab.TabAdded"/>
		/// <seealso cref="WebTab.SelectedIndex"/>
		[
		LocalizedDescription("LD_TabAutoPostBackFlags_P_TabAdded")
		,DefaultValue( AutoPostBackFlag.Off )
		, NotifyParentProperty( true )
		]
		public AutoPostBackFlag TabAdded
		{
			get
			{
				return (AutoPostBackFlag)base.GetValue(TabAddedID, 0); 
			}
			set
			{
				base.SetValue(TabAddedID, (int)value);
			}
		}
		#endregion //TabAdded

        #region TabMoved
		/// <summary>
		/// <p class="body">Determines whether a TabMoved event should cause a post back to the server.</p>
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// The "auto post back flag" for this object defines how other properties will behave.
		/// If it is set to AutoPostBackFlag.Off, no auto post back will occur.
		/// If it is set to AutoPostBackFlag.On, a post back will occur.
		/// If it is set to AutoPostBackFlag.Undefined, this object will periodically query its owning Input to determine
		/// what the effective value should be.
		/// </p>
		/// <p class="body">
		/// This event is not available on iPhone and Android devices.
		/// </p>
		/// </remarks>
		/// <seealso cref="WebTab.AutoPostBackFlags"/>
		/// <seealso cref="WebTab.TabMoved"/>
		/// <seealso cref="WebTab.SelectedIndex"/>
		[
		LocalizedDescription("LD_TabAutoPostBackFlags_P_TabMoved")
		,DefaultValue( AutoPostBackFlag.Off )
		, NotifyParentProperty( true )
		]
		public AutoPostBackFlag TabMoved
		{
			get
			{
				return (AutoPostBackFlag)base.GetValue(TabMovedID, 0); 
			}
			set
			{
				base.SetValue(TabMovedID, (int)value);
			}
		}
		#endregion //TabMoved

        #region TabClosed

		/// <summary>
		/// <p class="body">Determines whether the TabItem.Closed event should cause a postback to the server.</p>
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// The "auto post back flag" for this object defines how other properties will behave.
		/// If it is set to AutoPostBackFlag.Off, no auto post back will occur.
		/// If it is set to AutoPostBackFlag.On, a post back will occur.
		/// If it is set to AutoPostBackFlag.Undefined, this object will periodically query its owning Input to determine
		/// what the effective value should be.
		/// </p>
		/// <p class="body">
		/// This event is not available on iPhone and Android devices.
		/// </p>
		/// </remarks>
		/// <seealso cref="WebTab.AutoPostBackFlags"/>
		/// <seealso cref="TabItem.Closed"/>
		[
		LocalizedDescription("LD_TabAutoPostBackFlags_P_TabClosed")
		,DefaultValue( AutoPostBackFlag.Off )
		, NotifyParentProperty( true )
		]
		public AutoPostBackFlag TabClosed
		{
			get
			{
				return (AutoPostBackFlag)base.GetValue(TabClosedID, 0); 
			}
			set
			{
				base.SetValue(TabClosedID, (int)value);
			}
		}
		#endregion //TabClosed

		#region IsEmpty

		/// <summary>
		/// <p class="body">Determines whether any of the members of this object are defined</p>
		/// </summary>
		/// <returns>
		/// <p class="body">A boolean value indicating whether all of the members of this object are undefined</p>
		/// </returns>
		public override bool IsEmpty
		{
			get 
			{ 
				// Checked first, so none of the flags is read when the base reports that no data
				// is possible.
				if (IsDataPossible == false)
					return true;


                // The object is empty only when all four flags are Off, so On or Undefined both
                // count as data. A new flag property must also be added to this expression;
                // otherwise a set value would still leave the object reported as empty and
                // ToString blank.
                return this.SelectedIndexChanged == AutoPostBackFlag.Off &&
                    this.TabAdded == AutoPostBackFlag.Off &&
                    this.TabClosed == AutoPostBackFlag.Off &&
                    this.TabMoved == AutoPostBackFlag.Off;
            }
		}
		#endregion //IsEmpty

		#endregion //Properties
	}
	#endregion // TabAutoPostBackFlags class
}
