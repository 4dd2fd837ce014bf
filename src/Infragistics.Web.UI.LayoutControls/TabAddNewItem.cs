using System;
using System.ComponentModel;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.Design;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using Infragistics.Web.UI.Framework;
using System.Globalization;
using System.Drawing.Design;


namespace Infragistics.Web.UI.LayoutControls
{
	/// <summary>
	/// This object stores the properties for an "add new tab" item in the tabstrip.
	/// 
	/// </summary>
	public class TabAddNewItem
	{
		#region ClientState Identifiers

		private const int MaxAnimationDuration = 1500;
		private const string EnabledID = "ANT0";
		private const string AnimationDurationID = "ANT1";
		private const string ImageUrlID = "ANT2";
		private const string HoverImageUrlID = "ANT3";
		private const string TextID = "ANT4";
		private const string ImageAltTextID = "ANT5";
		private const string ToolTipID = "ANT6";
		private const string TextForNewTabID = "ANT7";
		private const string EnableTextEditingOnAddID = "ANT8";
		private const string EnableTextEditingOnDoubleClickID = "ANT9";
		private const string EnableSelectID = "ANT10";
		/// <summary>
		/// Must equal the number of ANT identifiers above. Reset and IsEmpty build keys as "ANT" +
		/// i for i from 0 to NumberOfProps - 1, so a new identifier needs both this count raised
		/// and the next index as its suffix.
		/// </summary>
		private const int NumberOfProps = 11;
		#endregion ClientState Identifiers

		#region Member Variables
		private WebTab _owner;
		private TabAddNewItemCssClasses _cssClasses;
		private string _textForNewTab;
		#endregion Member Variables

		#region Constructor
		/// <summary>
		/// Creates an instance of this class given the tab strip that owns it.
		/// 
		/// </summary>
		/// <param name="owner">The tab strip associated with this object instance.</param>
		internal TabAddNewItem(WebTab owner)
		{
			this._owner = owner;
		}
		#endregion Constructor

		#region Methods
			#region Public

		/// <summary>
		/// Overrides the ToString method of the base class.
		/// </summary>
		/// <returns>string</returns>
		public override string ToString()
		{
            // Returns empty when nothing differs from its default. Otherwise it returns the
            // localized marker, or "(Has Data)" when the resource is missing or empty.
            if ( this.IsEmpty )
                return string.Empty;

            string text = SR.GetString( "LD_HasData" );
            return string.IsNullOrEmpty(text) ? "(Has Data)" : text;
		}
		#endregion Public
		#endregion Methods
        
		#region Properties	

		#region Public
		#region Server/Client State Persisted Public Properties

		#region Enabled

        ///<summary>
        /// Gets/sets a value used to determine whether to have add tab button displayed in the tabstrip.
        /// 
        ///</summary>
        ///<returns>True if add tab button will be shown.</returns>
        [DefaultValue(false)]
		[LocalizedDescription("LD_TabAddNewItem_P_Enabled")]
        [NotifyParentProperty(true)]
		public bool Enabled
		{
			get
			{
				// Any non-empty stored value reads as true. False is stored as empty, so an unset
				// item holds no value.
				return (this.GetValue(EnabledID).Length > 0);
			}
			set
			{
				this.SetValue(EnabledID, (value) ? "1" : string.Empty );
			}
		}
		#endregion Enabled

		#region ImageUrl

		/// <summary>
		/// Gets/Sets the URL of an image that will be displayed in the tab strip as the add new tab (+) button.
		/// 
		/// </summary>
		/// <remarks>
		/// <div class="remarks">
		/// <p class="note">
		/// Be sure to set the <see cref="TabAddNewItem"/> object's <see cref="TabAddNewItem.Enabled"/> property to true
		/// if you want the image to be displayed in the tab strip.
		/// </p>
		/// </div>
		/// </remarks>
		/// <seealso cref="TabAddNewItem.HoverImageUrl"/>
		/// <seealso cref="TabAddNewItem.Enabled"/>
        [DefaultValue("")]
		[LocalizedDescription("LD_TabAddNewItem_P_ImageUrl")]
		[Editor(typeof(System.Web.UI.Design.UrlEditor), typeof(UITypeEditor))]
        [NotifyParentProperty(true)]
		[UrlProperty]
		public string ImageUrl
		{
			get
			{
				return this.GetValue(ImageUrlID);
			}
			set
			{
				this.SetValue(ImageUrlID, value);
			}
		}
		#endregion ImageUrl

		#region HoverImageUrl

		/// <summary>
		/// Gets/sets the URL of the image to be displayed when the mouse is over the add tab button in the tab strip.
		/// 
		/// </summary>
		/// <remarks>
		/// <div class="remarks">
		/// <p class="note">
		/// Be sure to set the <see cref="TabAddNewItem"/> object's <see cref="TabAddNewItem.Enabled"/> property to true
		/// if you want the image to be displayed in the tab strip.
		/// </p>
		/// </div>
		/// </remarks>
		/// <seealso cref="Infragistics.Web.UI.LayoutControls.TabAddNewItem.ImageUrl"/>
		/// <seealso cref="Infragistics.Web.UI.LayoutControls.TabAddNewItem.Enabled"/>
        [DefaultValue("")]
		[LocalizedDescription("LD_TabAddNewItem_P_HoverImageUrl")]
		[Editor(typeof(System.Web.UI.Design.UrlEditor), typeof(UITypeEditor))]
        [NotifyParentProperty(true)]
		[UrlProperty]
		public string HoverImageUrl
		{
			get
			{
				return this.GetValue(HoverImageUrlID);
			}
			set
			{
				this.SetValue(HoverImageUrlID, value);
			}
		}
		#endregion HoverImageUrl
		
		#region ImageAltText
        /// <summary>
        /// Gets/Set the alternate text for the image displayed in the add tab button of teh tabstrip.
		/// 
        /// </summary>
		[DefaultValue("[Default]")]
        [LocalizedDescription("LD_TabAddNewItem_P_ImageAltText")]
        [NotifyParentProperty(true)]
		public string ImageAltText
		{
			get
			{
				return this.GetValue(ImageAltTextID, "[Default]");
			}
			set
			{
				this.SetValue(ImageAltTextID, value);
			}
		}


		#endregion ImageAltText

		#region Text

		/// <summary>
		/// Gets/Set the text that will displayed for the add tab button in the tabstrip.
		/// 
		/// </summary>
		/// <seealso cref="Infragistics.Web.UI.LayoutControls.TabAddNewItem.ImageUrl"/>
		/// <seealso cref="Infragistics.Web.UI.LayoutControls.TabAddNewItem.Enabled"/>
        [DefaultValue("")]
		[LocalizedDescription("LD_TabAddNewItem_P_Text")]
        [NotifyParentProperty(true)]
		public string Text
		{
			get
			{
				return this.GetValue(TextID);
			}
			set
			{
				this.SetValue(TextID, value);
			}
		}
		#endregion Text
		
		#region ToolTip

        /// <summary>
        /// Gets/Sets text that will be displayed in a tooltip when the mouse hovers over the add tab button.
		/// 
        /// </summary>
        [DefaultValue("")]
        [LocalizedDescription("LD_TabAddNewItem_P_ToolTip")]
        [NotifyParentProperty(true)]
		public string ToolTip
		{
			get
			{
				return this.GetValue(ToolTipID);
			}
			set
			{
				this.SetValue(ToolTipID, value);
			}
		}

		#endregion

		#region TextForNewTab
        
        /// <summary>
        /// Gets/Sets the text that will displayed for the new tab added to the tabstrip when someone clicks the add tab button.
		/// 
        /// </summary>
        [LocalizedDescription("LD_TabAddNewItem_P_TextForNewTab")]
        [NotifyParentProperty(true)]
		public string TextForNewTab
		{
			get
			{
				return this.GetValue(TextForNewTabID, DefaultTextForNewTab);
			}
			set
			{
				this.SetValue(TextForNewTabID, value);
			}
		}

		/// <exclude />
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected bool ShouldSerializeTextForNewTab()
        {
			// Compares the effective text with the default. Setting the text to exactly the
			// default text is therefore treated as unset and is not serialized.
			return (this.TextForNewTab.Equals(this.DefaultTextForNewTab) == false);
        }
        /// <exclude />
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetTextForNewTab()
		{
			if ( this.ShouldSerializeTextForNewTab() )
				this.SetValue(TextForNewTabID, null);
		}

		private string DefaultTextForNewTab
		{
			get
			{
				// The resource lookup runs once per instance. When the resource is missing or
				// empty, the fallback "New Tab" is cached instead.
				if ( this._textForNewTab == null )
				{
					string text = SR.GetString("LD_TabAddNewItem_TextForNewTab");
					this._textForNewTab = string.IsNullOrEmpty(text) ? "New Tab" : text;
				}
				return this._textForNewTab;
			}
		}
		#endregion TextForNewTab

		#region AnimationDuration
		
		/// <summary>
		/// Gets/Sets the length of time in miliseconds it takes to animate the adding of a new tab in the tabstrip.
		/// 
		/// </summary>
		/// <remarks>
		/// <p class="note">
		///	A value of 0 will have no animation.  The Maximim length of time allowed is 1500 miliseconds.
		///	</p>
		/// </remarks>
        [DefaultValue(0)]
		[LocalizedDescription("LD_TabAddNewItem_P_AnimationDuration")]
        [NotifyParentProperty(true)]
		public int AnimationDuration
		{
			get
			{
				string stringval = this.GetValue(AnimationDurationID);
				
				if ( stringval.Length > 0 ) 
					return int.Parse( stringval, CultureInfo.InvariantCulture );
				
				return 0;
			}
			set
			{
				// Clamps to the range 0 through MaxAnimationDuration, so -5 becomes 0 and 2000
				// becomes 1500. Zero is stored as empty, so the default adds nothing to the state.
				string stringVal = string.Empty;
				if ( value < 0 )
					value = 0;
				if ( value > MaxAnimationDuration )
					value = MaxAnimationDuration;

				if ( value != 0 )
					stringVal = value.ToString(CultureInfo.InvariantCulture);

				this.SetValue(AnimationDurationID, stringVal);
			}
		}

		#endregion AnimationDuration

		#region EnableTextEditingOnAdd

        /// <summary>
        /// Gets/Sets a value used to determine whether to allow the new tab text to be edited just after it is added to the tab strip.
		/// 
        /// </summary>
		[LocalizedDescription("LD_TabAddNewItem_P_EnableTextEditingOnAdd")]
		[DefaultValue(false)]
        [NotifyParentProperty(true)]
		public bool EnableTextEditingOnAdd
		{
			get
			{
				return (this.GetValue(EnableTextEditingOnAddID).Length > 0);
			}
			set
			{
				this.SetValue(EnableTextEditingOnAddID, (value) ? "1" : string.Empty );
			}
		}
		#endregion EnableTextEditingOnAdd

		#region EnableTextEditingOnDoubleClick

        /// <summary>
        /// Gets/Sets a value used to determine whether to allow a tab's text to be edit if a user double clicks on the tab.
		/// 
        /// </summary>
        [DefaultValue(false)]
		[LocalizedDescription("LD_TabAddNewItem_P_EnableTextEditingOnDoubleClick")]
        [NotifyParentProperty(true)]
		public bool EnableTextEditingOnDoubleClick
		{
			get
			{
				return (this.GetValue(EnableTextEditingOnDoubleClickID).Length > 0);
			}
			set
			{
				this.SetValue(EnableTextEditingOnDoubleClickID, (value) ? "1" : string.Empty );
			}
		}
		#endregion EnableTextEditingOnDoubleClick

        #region EnableSelect

        /// <summary>
        /// Gets/Sets a value used to determine whether to automatically select the new tab when it is added. 
		/// 
        /// </summary>
		[DefaultValue(true)]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_TabAddNewItem_P_EnableSelect")]
		public bool EnableSelect
		{
			get
			{
				// Stored inverted so that the default of true leaves the key empty: empty means
				// true and "1" means false.
				return (this.GetValue(EnableSelectID).Length == 0);
			}
			set
			{
                this.SetValue(EnableSelectID, (value) ? string.Empty : "1");
			}
		}

		#endregion EnableSelect

		#endregion Server/ClientState Pesisted Properties

		#region Not Persisted Properties

		#region CssClasses
        [NotifyParentProperty(true)]
        [TypeConverter( typeof( ExpandableObjectConverter ) )]
        [DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
        [LocalizedDescription("LD_WebTab_P_CssClasses")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        
		public TabAddNewItemCssClasses CssClasses
		{
			get
			{
				if(this._cssClasses==null)
				{
					// Created on first access with the "AN" prefix and the same owner as this
					// item.
					this._cssClasses = new TabAddNewItemCssClasses(this._owner, "AN");
				}
				return this._cssClasses;
			}
		}
		/// <exclude />
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeCssClasses()
		{
			// Reads the field rather than the property, so checking does not create the CssClasses
			// object.
			return (this._cssClasses != null && !this._cssClasses.IsEmpty);
		}
		/// <exclude />
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetCssClasses()
		{
			if(this.ShouldSerializeCssClasses())
			{
				this.CssClasses.Reset();
			}
		}
		#endregion CssClasses
		#endregion Non Persisted Properties
		#endregion Public
		#endregion Properties

		#region Methods

		#region Internal

		
		internal string GetValue(string id)
		{
			// Without an owner there is no storage: reads return empty or the given default, and
			// IsEmpty reports true.
			if(null == this._owner)
				return string.Empty;

			return this._owner.GetSubValue(id, string.Empty);
		}
		internal string GetValue(string id, string def )
		{
			if(null == this._owner)
				return def;

			return this._owner.GetSubValue(id, def);
		}

		internal void SetValue(string id, string val)
		{
			// Writes are ignored when there is no owner.
			if( null == this._owner )
				return;

			this._owner.SetSubValue(id, val);
		}

		internal string GetAltText()
		{
			string altText = this.ImageAltText;
			
			// "[Default]" is a marker, not display text. It resolves to the localized resource or
			// else "Add tab", so an alt text of literally "[Default]" can never be shown.
			if ( !altText.Equals( "[Default]" ))
				return altText;

			altText = SR.GetString("LD_TabAddNewItem_AltText");
			if ( !string.IsNullOrEmpty(altText) )
				return altText;

			return "Add tab";
		}
		#endregion Internal

		#region Public

		public void Reset()
        {
            if ( null == this._owner )
                return;

			// Indexes 5 and 7 are ImageAltText and TextForNewTab, whose defaults are not the empty
			// string, so they are reset through their own defaults. Every other key is cleared to
			// empty, which each getter reads as its default, and it is written only when it holds
			// a value.
			for (int i = 0; i < NumberOfProps; i++)
			{
				if ( i == 5 )
				{
					// Writes only when a custom alt text is present, so resetting an item that
					// already has the default changes nothing.
					if (!ImageAltText.Equals("[Default]"))
						this.ImageAltText = "[Default]";
				}
				else if ( i == 7 )
				{
					this.ResetTextForNewTab();
				}
				else if ( this.GetValue("ANT" + i).Length > 0 )
					this.SetValue("ANT" + i, string.Empty);
			}
			this.ResetCssClasses();
		}
		#endregion Public

		#endregion Methods

		#region Properties	

		#region Public

		#region State determining methods

		/// <exclude />
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		[Browsable(false)]
		public bool IsEmpty
		{
			get
			{
				if ( null == this._owner )
					return true;

				// Uses the same index mapping as Reset. The item is empty only if every key holds
				// its default and no CSS class has been set.
				for (int i = 0; i < NumberOfProps; i++)
				{
					if ( i == 5 )
					{
						if (!ImageAltText.Equals("[Default]"))
							return false;
					}
					else if ( i == 7 )
					{
						if ( this.ShouldSerializeTextForNewTab() )
							return false;
					}
					else if ( this.GetValue("ANT" + i).Length > 0 )
						return false;
				}
				if(this.ShouldSerializeCssClasses())
					return false;

				return true;
			}
		}

		#endregion State determining methods

		#endregion Public

		#endregion Properties
	}
}
