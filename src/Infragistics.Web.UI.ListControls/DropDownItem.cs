using System;
using System.ComponentModel;
using System.Globalization;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.ListControls
{
	/// <summary>
	/// Represents a dropdown item instance contained in the WebDropDown control.
	/// </summary>
	public class DropDownItem : ListItem, System.Web.UI.INamingContainer, ICloneable
    {
        #region Variable Declarations
        /// <summary>
        /// Keys for the five item-level CSS classes. Each must differ from the other keys this item
        /// stores.
        /// </summary>
        const string CssClassID			= "DDI1";
		const string ActiveCssClassID	= "DDI2";
		const string HoverCssClassID	= "DDI3";
		const string SelectedCssClassID	= "DDI4";
		const string DisabledCssClassID	= "DDI5";
        #endregion //Variable Declarations

        #region Constructor
        /// <summary>
        /// Leaves every property at its stored default, for example an empty string for Text and
        /// Value.
        /// </summary>
        public DropDownItem()
		{
		}

		/// <summary>
		/// Constructs a DropDownItem instance with the specified text.
		/// </summary>
		/// <param name="text">the text to set as the item's text</param>
		public DropDownItem(string text)
		{
			// Each constructor overload sets properties through their setters, so the values go
			// into the same store as later assignments.
			this.Text = text;
		}

		/// <summary>
		/// Constructs a DropDownItem instance with the specified text and value.
		/// </summary>
		/// <param name="text">the text to set as the item's text</param>
		/// <param name="value">the value to set as the item's value</param>
		public DropDownItem( string text, string value )
		{
			this.Text   = text;
			this.Value  = value;
		}

		/// <summary>
		/// Constructs a DropDownItem instance with the specified propeties.
		/// </summary>
		/// <param name="text">the text to set as the item's text</param>
		/// <param name="value">the value to set as the item's value</param>
		/// <param name="navigateUrl">the navigate url to set for the item's navigate url</param>
		public DropDownItem( string text, string value, string navigateUrl )
		{
			this.Text			= text;
			this.Value			= value;
			this.NavigateUrl	= navigateUrl;
		}

		/// <summary>
		/// Constructs a DropDownItem instance with the specified propeties.
		/// </summary>
		/// <param name="text">the text to set as the item's text</param>
		/// <param name="value">the value to set as the item's value</param>
		/// <param name="navigateUrl">the navigate url to set for the item's navigate url</param>
		/// <param name="tooltip">the tooltip to set for the item's tooltip</param>
		public DropDownItem( string text, string value, string navigateUrl, string tooltip )
		{
			this.Text			= text;
			this.Value			= value;
			this.NavigateUrl	= navigateUrl;
            this.ToolTip		= tooltip;
		}
        #endregion //Constructor

        #region Text
        /// <summary>
		/// Returns or sets the text of the DropDownItem
		/// </summary>
		[DefaultValue( "" )]
		[LocalizedDescription( "LD_P_ItemText" )]
		public string Text
		{
			get 
			{
				// Returns an empty string when no text has been stored.
				return this.GetValue( StructureFlags.Text, string.Empty );
			}
			set
			{
				this.SetValue( StructureFlags.Text, value );
			}
		}
        #endregion //Text

        #region Value
        /// <summary>
		/// Gets or sets the value of the DropDownItem
		/// </summary>
		[LocalizedDescription( "LD_P_ItemValue" )]
		public string Value
		{
			get 
			{
				return this.GetValue( StructureFlags.Value, string.Empty );
			}
			set
			{
				this.SetValue( StructureFlags.Value, value );
			}
		}
        #endregion //Value

        #region Disabled
        /// <summary>
		/// Gets or sets whether the DropDownItem is disabled in the WebDropDown.
		/// </summary>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[LocalizedDescription( "LD_P_ItemDisabled" )]
		[DefaultValue( false )]
		public bool Disabled
		{
			get 
			{
				// Disabled is the only stored flag. Enabled is its inverse, so setting either one
				// changes both.
				return this.GetValue( StructureFlags.Disabled, false );
			}
			set
			{
				this.SetValue( StructureFlags.Disabled, value );
			}
		}
        #endregion //Disabled

        #region Enabled
        /// <summary>
		/// Returns or sets whether the item is enabled on client. When the item
		/// is enabled, it will raise the <see cref="WebDropDown.ItemDisabled"/>
		/// event whenever disabled.
		/// </summary>
		[LocalizedDescription( "LD_P_ItemEnabled" )]
		public bool Enabled
		{
			get
			{
				return !this.Disabled;
			}
			set
			{
				// For example, Enabled = false stores Disabled = true.
				this.Disabled = !value;
			}
		}
        #endregion //Enabled

        #region Selected
        /// <summary>
		/// Gets or sets whether the DropDownItem is selected in the WebDropDown.
		/// </summary>
		[LocalizedDescription( "LD_P_ItemSelected" )]
		public bool Selected
		{
			get 
			{
				return this.GetValue( StructureFlags.Selected, false );
			}
			set
			{
				this.SetValue( StructureFlags.Selected, value );
			}
		}
        #endregion //Selected

        #region Activated
        /// <summary>
		/// Returns true when the item is in activated state
		/// </summary>
		/// <returns>returns whether the DropDownItem is in its activated state or not.</returns>
		[LocalizedDescription( "LD_P_ItemActivated" )]
        [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[Browsable( false )]
        [DefaultValue( false )]
		public bool Activated
		{
			get 
			{
				// This is read-only here. The stored flag is changed elsewhere through the
				// Activated key.
				return this.GetValue( StructureFlags.Activated, false );
			}
        }
        #endregion //Activated

        #region IsCustom
        /// <summary>
		/// Gets or sets whether the item is created from custom item.
		/// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [LocalizedDescription("LD_P_ItemIsCustom")]
		[DefaultValue( false )]
		public bool IsCustom
		{
			get 
			{
				return this.GetValue( StructureFlags.IsCustom, false );
			}
			set
			{
				this.SetValue( StructureFlags.IsCustom, value );
			}
		}
        #endregion //IsCustom

        #region Index
        /// <summary>
        /// Gets the index of the DropDownItem in its DropDownItemCollection
        /// </summary>
        [LocalizedDescription("LD_P_ItemIndex")]
        [Browsable(false)]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public int Index
		{
			get
			{
				// Returns -1 when the item's owner is not a DropDownItemCollection, for example
				// when the item is not in any collection yet.
				DropDownItemCollection ownerCollection = this.Owner as DropDownItemCollection;
				if ( ownerCollection != null )
				{
					// This is a linear IndexOf search, so each read costs time proportional to the
					// collection size.
					return ( ownerCollection.IndexOf( this ) );
				}
				return ( -1 );
			}
		}
        #endregion //Index

        #region FullAddress
        /// <summary>
		/// Gets the full address of the DropDownItem
		/// </summary>
		/// <returns>The full address.</returns>
		[LocalizedDescription( "LD_P_ItemFullAddress" )]
		protected internal override string FullAddress
		{
			get
			{
				// The address is just the index as text. For example, the third item in its
				// collection gets "2", and an item with no owning collection gets "-1".
				return this.Index.ToString( CultureInfo.InstalledUICulture );
			}
		}
        #endregion //FullAddress

        #region NavigateUrl override
        /// <summary>
		/// Returns or sets a url for the item
		/// </summary>
		[DefaultValue( "" )]
		[LocalizedDescription( "LD_P_NavigateUrl" )]
		[NotifyParentProperty( true )]
		public string NavigateUrl
		{
			get 
			{
				return this.GetValue( StructureFlags.NavigateUrl, string.Empty );
			}
			set
			{
				this.SetValue( StructureFlags.NavigateUrl, value );
			}
		}
        #endregion //NavigateUrl override
  
        #region LoadCallbackProps
        internal void LoadCallbackProps( System.Collections.Generic.Dictionary<string,object> list )
		{
			// Applies a dictionary of property values received in a callback to this item.
			this.LoadClientPropsTransactionList( list );
		}
        #endregion //LoadCallbackProps

        #region SaveClientProperties

        protected override void SaveClientProperties()
        {
            // Base properties are written first. Each CSS class below is sent to the client only
            // when it is non-empty, so an unset class produces no entry at all.
            base.SaveClientProperties();

            if (!string.IsNullOrEmpty(this.CssClass))
                this.WriteClientOnlyProperty("cssClass", this.CssClass);

            if (!string.IsNullOrEmpty(this.ActiveCssClass))
                this.WriteClientOnlyProperty("activeCssClass", this.ActiveCssClass);

            if (!string.IsNullOrEmpty(this.DisabledCssClass))
                this.WriteClientOnlyProperty("disabledCssClass", this.DisabledCssClass);

            if (!string.IsNullOrEmpty(this.SelectedCssClass))
                this.WriteClientOnlyProperty("selectedCssClass", this.SelectedCssClass);

            if (!string.IsNullOrEmpty(this.HoverCssClass))
                this.WriteClientOnlyProperty("hoverCssClass", this.HoverCssClass);
        }
        #endregion //SaveClientProperties

        #region PropCount
        /// <summary>
		/// Count of properties
		/// </summary>
		/// <remarks>
		/// <para class="note">
		/// <b>Important to Inheritors</b>: This must be updated to
		/// return the total number of properties persisted.
		/// </para>
		/// </remarks>
		protected override int PropCount
		{
            get
            {
                // A fixed count of persisted properties. It has to change whenever a stored
                // property is added to or removed from this item.
                return 11;
            }
		}
        #endregion //PropCount

		#region Appearance Properties
        #region CssClass
        /// <summary>
		/// Returns or sets a cascading style sheet class for the item
		/// </summary>		
		[LocalizedDescription( "LD_P_CssClass" )]
		[DefaultValue( "" )]
		[LocalizedCategory( "LC_Appearance" )]
		public string CssClass
		{
			get 
			{
				// All five CSS class properties default to an empty string, which
				// SaveClientProperties treats as not set.
				return this.GetValue( CssClassID, string.Empty );
			}
			set
			{
				this.SetValue( CssClassID, value );
			}
		}
        #endregion //CssClass

        #region ActiveCssClass
        /// <summary>
		/// Returns or sets the class to be applied to the item on client when the item is active.
		/// </summary>
		[LocalizedDescription( "LD_P_ActiveCssClass" )]
		[DefaultValue( "" )]
		[LocalizedCategory( "LC_Appearance" )]
		public string ActiveCssClass
		{
			get 
			{
                return this.GetValue(ActiveCssClassID, string.Empty);
			}
			set
			{
                this.SetValue(ActiveCssClassID, value);
			}
        }
        #endregion //ActiveCssClass

        #region HoverCssClass
        /// <summary>
		/// Returns or sets the class to be applied to the item on client when it is mouse hovering.
		/// </summary>
		[DefaultValue( "" )]
		[LocalizedDescription( "LD_P_HoverCssClass" )]
		[LocalizedCategory( "LC_Appearance" )]
		public string HoverCssClass
		{
			get 
			{
                return this.GetValue(HoverCssClassID, string.Empty);
			}
			set
			{
                this.SetValue(HoverCssClassID, value);
			}
        }
        #endregion //HoverCssClass

        #region SelectedCssClass
        /// <summary>
		/// Returns or sets the class to be applied to the item on client when the item is selected.
		/// </summary>
		[LocalizedDescription( "LD_P_SelectedCssClass" )]
		[DefaultValue( "" )]
		[LocalizedCategory( "LC_Appearance" )]
		public string SelectedCssClass
		{
			get 
			{
                return this.GetValue(SelectedCssClassID, string.Empty);
			}
			set
			{
                this.SetValue(SelectedCssClassID, value);
			}
        }
        #endregion //SelectedCssClass

        #region DisabledCssClass
        /// <summary>
		/// Returns or sets the class to be applied to the item on client when it is disabled.
		/// </summary>
		[DefaultValue( "" )]
		[LocalizedCategory( "LC_Appearance" )]
		[LocalizedDescription( "LD_P_DisabledCssClass" )]
		public string DisabledCssClass
		{
			get 
			{
                return this.GetValue(DisabledCssClassID, string.Empty);
			}
			set
			{
                this.SetValue(DisabledCssClassID, value);
			}
        }
        #endregion //DisabledCssClass

		#endregion //Appearance Properties

		/// <summary>
		/// Overridden. Returns a string representation of the item.
		/// </summary>
        /// <returns>the string representation of the item.</returns>
        public override string ToString()
		{
            // Returns the stored text when it is non-null. Otherwise it falls back to a localized
            // resource string.
            if (this.Text != null)
            {
                return this.Text;
            }
            else
                return SR.GetString("DropDownItemText");
		}
	}
}
