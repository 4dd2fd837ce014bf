using System;
using System.ComponentModel;
using System.Web.UI;
using Infragistics.Web.UI.Framework;
using System.Drawing.Design;
using Infragistics.Web.UI.Design;
using Infragistics.Web.UI.EmbeddedTypeConverters;

namespace Infragistics.Web.UI.ListControls
{
	/// <summary>
	/// Represents a list item instance contained in a WebDropDown control base list, such as WebCombo or WebMenu.
	/// </summary>
	[PersistenceMode( PersistenceMode.InnerProperty )]
	[ToolboxItem( false )]
	[PersistChildren( false )]
	public class ListItem : CollectionUIObject, ICloneable, IStateManager
	{
		internal const string TEMPLATEID	= "N2";

		internal const string ACCESSKEY		= "N7";

		/// <summary>
		/// Returns or sets a tool tip value when set a tool tip will display on the item in client browsers
		/// </summary>
		[LocalizedDescription( "LD_P_ToolTip" )]
		[DefaultValue( "" )]
		[LocalizedCategory( "LC_Accessibility" )]
		[NotifyParentProperty( true )]
		[Bindable( true )]
		public string ToolTip
		{
			get 
			{
				return this.GetValue( StructureFlags.ToolTip, string.Empty );
			}
			set
			{
				this.SetValue( StructureFlags.ToolTip, value );
			}
		}

		/// <summary>
		/// Sets or gets whether an item is enabled on clients. When a item is enabled, the <see cref="Infragistics.Web.UI.ListControls.WebMenu.ItemDisabled"/> event can be raised. When a item is disabled, the item will be visually different so a user can not interact with it on the client. 
		/// </summary>
		[LocalizedDescription("LD_P_Enabled")]
		[DefaultValue(true)]
		[LocalizedCategory("LC_Behavior")]
		[NotifyParentProperty(true)]
		[Bindable( true )]
		public bool Enabled
		{
			// An unset flag reads as true.
			get
			{
                // Keep Flags property and Enabled property synchronized.
				return this.GetValue( ClientUIFlags.Enabled, true, ClientUIFlagType.DefaultableBoolean);
			}
			// Writing true stores an explicit True rather than clearing the flag. The item then
			// carries a set value even though it equals the default.
			set
			{
                // Keep Flags property and Enabled property synchronized.
                if (value)
                {
                    this.SetValue(ClientUIFlags.Enabled, DefaultableBoolean.True);
                }
                else
                {
                    this.SetValue(ClientUIFlags.Enabled, DefaultableBoolean.False);
                }
			}
		}

		/// <summary>
		/// Sets or gets a value that determines if the item is visible in the user interface.
		/// </summary>
		[LocalizedDescription("LD_P_Visible")]
		[DefaultValue(true)]
		[LocalizedCategory("LC_Behavior")]
		[NotifyParentProperty(true)]
		[Bindable( true )]
		public bool Visible
		{
			get
			{
				// Same rules as Enabled: an unset flag reads as true, and any assignment stores an
				// explicit True or False.
				return this.GetValue( ClientUIFlags.Visible, true, ClientUIFlagType.DefaultableBoolean);
			}
			set
			{
                if (value)
                {
                    this.SetValue(ClientUIFlags.Visible, DefaultableBoolean.True);
                }
                else
                {
                    this.SetValue(ClientUIFlags.Visible, DefaultableBoolean.False);
                }
			}
		}

		// =================
		// programatic key assigned to the item	
		// =================
		[LocalizedDescription( "LD_P_Key" )]
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		public string Key
		{
			get 
			{
				return this.GetValue( StructureFlags.Key, string.Empty );
			}
			set
			{
				this.SetValue( StructureFlags.Key, value );
			}
		}

		[LocalizedDescription("LD_P_NavigateUrl")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[Editor("Infragistics.Web.UI.Design.CollectionObjectUrlEditor,Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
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

		/// <summary>
		/// Returns or sets the target of the navigate url for an item
		/// </summary>
		[DefaultValue( "" )]
		[LocalizedDescription( "LD_P_Target" )]
		[NotifyParentProperty( true )]
		public string Target
		{
			get 
			{
				return this.GetValue( StructureFlags.Target, string.Empty );
			}
			set
			{
				this.SetValue( StructureFlags.Target, value );
			}
		}

		/// <summary>
		/// Returns null while ControlMain is not a ListControl, for example when the item does not
		/// yet belong to one. Clone and EnsureTemplate dereference it and throw in that state.
		/// Assignments are ignored.
		/// </summary>
		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public virtual ListControl ListControl
		{
			get
			{
				return this.ControlMain as ListControl;
			}
			set
			{
				// properties cannot be set
			}
		}

		#region ICloneable Members

		/// <summary>
		/// Forwards to the typed Clone so both paths copy the same properties.
		/// </summary>
		object ICloneable.Clone()
		{
			return this.Clone( );
		}

		/// <summary>
		/// The clone comes from the owning control's CreateItem, so it has that control's item
		/// type. Only ToolTip, Enabled, NavigateUrl and Target are copied. Key, Visible and
		/// TemplateId keep the new item's defaults.
		/// </summary>
		public ListItem Clone( )
		{
			ListItem clone = this.ListControl.CreateItem() as ListItem;
			clone.ToolTip		= this.ToolTip;
			clone.Enabled		= this.Enabled;
			clone.NavigateUrl	= this.NavigateUrl;
			clone.Target		= this.Target;
			return clone;
		}
		#endregion //ICloneable Members

		/// <summary>
		/// Returns or sets the Template id use by this item
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// This property represents the id of the template used by the item
		/// </para>
		/// </remarks>
		[DefaultValue( "" )]
		public string TemplateId
		{
			get 
			{
				return this.GetValue( TEMPLATEID, string.Empty );
			}
			set
			{
				this.SetValue( TEMPLATEID, value );
			}
		}

		/// <summary>
		/// This method ensure the item has its template.
		/// </summary>
		public void EnsureTemplate( )
		{
			// Requires the item to belong to a ListControl; see ListControl.
			this.ListControl.InstantiateTemplate( this );
		}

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
            get { return 5; }
		}

		/// <summary>
		/// The base flags are ensured first. These four then default to True, so items can be
		/// hovered, selected, dragged and dropped unless set otherwise.
		/// </summary>
		protected override void EnsureFlags()
		{
			base.EnsureFlags();
			EnsureFlag(ClientUIFlags.Hoverable, DefaultableBoolean.True);
			EnsureFlag(ClientUIFlags.Selectable, DefaultableBoolean.True);
			EnsureFlag(ClientUIFlags.Draggable, DefaultableBoolean.True);
			EnsureFlag(ClientUIFlags.Droppable, DefaultableBoolean.True);
		}
	}
}
