using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Data;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using Infragistics.Web.UI;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.Framework.Data;
using Infragistics.Web.UI.Framework.Rendering;
using Infragistics.Web.UI.Framework.AppStyling;
namespace Infragistics.Web.UI.NavigationControls
{
	#region Declarative Helper Class(es)
		#region ExplorerBarAutoPostBackFlags Class
	/// <summary>
	/// The class contains the AutoPostBack propeties of the ExplorerBar.
	/// </summary>
	public class ExplorerBarAutoPostBackFlags : ObjectBase
	{
		
		#region Private Members (ExplorerBarAutoPostBackFlags)
			/// <summary>
			/// These one-letter strings are the keys the values are stored under. Renaming them
			/// makes previously stored values unreadable.
			/// </summary>
			const string ItemClickID	= "A";
			const string ItemSelectedID = "B";
		#endregion //Private Members
	
		#region Constructor(s) / Destructor

			/// <summary>
			/// Constructor. Initializes a new instance of the <see cref="ExplorerBarAutoPostBackFlags"/> class.
			/// </summary>
            /// <param name="trackViewState">Specifies whether to track view state.</param>
			public ExplorerBarAutoPostBackFlags( bool trackViewState) : base(trackViewState) 
			{
				return;
			}

			/// <summary>
			/// Constructor. Initializes a new instance of the <see cref="ExplorerBarAutoPostBackFlags"/> class.
			/// </summary>
			public ExplorerBarAutoPostBackFlags () 
			{
				return;
			}
	
			/// <summary>
			/// Constructor. Initializes a new instance of the <see cref="ExplorerBarAutoPostBackFlags"/> class.
			/// </summary>
			/// <param name="itemClick">Corresponds to <see cref="Infragistics.Web.UI.NavigationControls.ExplorerBarAutoPostBackFlags.ItemClick"/> property.</param>
			/// <param name="itemSelected">Corresponds to <see cref="Infragistics.Web.UI.NavigationControls.ExplorerBarAutoPostBackFlags.ItemSelected"/> property.</param>
			public ExplorerBarAutoPostBackFlags ( AutoPostBackFlag itemClick, AutoPostBackFlag itemSelected ): this()
			{
				// Chains to the parameterless constructor, so the setters run with Owner still
				// null and do not reach the tree.
				this.ItemClick		= itemClick;
				this.ItemSelected	= itemSelected;
			}

		#endregion // Constructor(s) / Destructor

		#region Public Properties

			#region ItemClick

			/// <summary>
			/// Gets/Sets a value indicating whether to raise PostBack event when a group or an item is clicked.
			/// </summary>
			/// 
			/// <remarks>
			/// <p class="body">The default value is ‘Off’.</p>
			/// </remarks>
			[DefaultValue(AutoPostBackFlag.Off)]
			[LocalizedDescription("LD_EB_APF_P_ItemClick")]
			[NotifyParentProperty(true)]
			public AutoPostBackFlag ItemClick
			{
				get 
				{ 
					return (AutoPostBackFlag)base.GetValue(ItemClickID, (int)AutoPostBackFlag.Off);
				}

				set 
				{
					// The value is kept here and copied onto the internal tree's NodeClick. If it
					// is set while Owner is null, only the value stored here changes and the tree
					// keeps its own setting.
					base.SetValue(ItemClickID, (int)value);
					// when the user calls the api directly, then the tree could be null,
					// however in this case the user should be using the NodeClick property of the tree directly
					if (this.Owner != null)
						this.Owner.InternalTree.AutoPostBackFlags.NodeClick = value; 
				}
			}
			#endregion // ItemClick

			#region ItemSelected
			/// <summary>
			/// Gets/Sets a value indicating whether to raise PostBack event when an item is selected.
			/// </summary>
			/// 
			/// <remarks>
			/// <p class="body">The default value is ‘Off’.</p>
			/// </remarks>
			[NotifyParentProperty(true)]
			[LocalizedDescription("LD_EB_APF_P_ItemSelected")]
			[DefaultValue(AutoPostBackFlag.Off)]
			public AutoPostBackFlag ItemSelected
			{
				get 
				{ 
					return (AutoPostBackFlag)base.GetValue(ItemSelectedID, (int)AutoPostBackFlag.Off);
				}

				set 
				{
					// Copied onto the internal tree's SelectionChanged in the same way. Without an
					// Owner, only the local value changes.
					base.SetValue(ItemSelectedID, (int)value);	
					// when the user calls the api directly, then the tree could be null,
					// however in this case the user should be using the SelectionChanged property of the tree directly
					if (this.Owner != null)
						this.Owner.InternalTree.AutoPostBackFlags.SelectionChanged = value; 
				}
			}
			#endregion //ItemSelected
        
		#endregion // Public Properties

		#region Base Class Overrides

			#region IsEmpty

			/// <summary>
			/// Indicates whether all properties of the object are in their default state.
			/// </summary>
			public override bool IsEmpty
			{
				// Empty only when both flags are Off, which matches the two DefaultValue
				// attributes.
				get { return this.ItemClick == AutoPostBackFlag.Off && this.ItemSelected == AutoPostBackFlag.Off; }
			}

			#endregion // IsEmpty
    
		#endregion // Base Class Overrides

			#region Internal Properties

			/// <summary>
			/// Set by the owning control; while it is null, the flag setters update only this
			/// object.
			/// </summary>
			internal WebExplorerBar Owner { get; set; }
				
			#endregion // Internal Properties
	}
		#endregion ExplorerBarAutoPostBackFlags Class

		#region ExplorerBarBot Class


	/// <summary>
    /// Class that defines referenced control scripts and manages client properties
	/// </summary>
	public class ExplorerBarBot : Infragistics.Web.UI.Framework.RunBot
	{
		#region Private Members

		private WebExplorerBar _weBar = null;
		#endregion
		
		#region Constructor

		/// <summary>
		/// Constructor.  Receives owning control
		/// </summary>
		/// <param name="iControlMain">Control that is the main instance</param>
		public ExplorerBarBot( IControlMain iControlMain )
			: base( iControlMain )
		{
			// The 'as' cast leaves _weBar null for any other control. The members below
			// dereference it without a check, so the owning control must be a WebExplorerBar.
			this._weBar = iControlMain as WebExplorerBar;
		}
		#endregion

		#region Properties

		/// <summary>
		/// Gets the owning <see cref="WebExplorerBar"/> instance
		/// </summary>
		private WebExplorerBar WeBar
		{
			get
			{
				return this._weBar;
			}
		}

		#endregion
		
		#region Methods

		#region Protected Methods and properties

		#region PopulateScriptDescriptor

		/// <summary>
		/// Populates a <see cref="System.Web.UI.ScriptBehaviorDescriptor"/> instance with object and client property values.
		/// </summary>
		/// <param name="descriptor">Script descriptor being populated</param>
		protected internal override void PopulateScriptDescriptor( System.Web.UI.ScriptBehaviorDescriptor descriptor )
		{
			// Name and Type are assigned after the base call, so these values are the ones left on
			// the descriptor.
			base.PopulateScriptDescriptor( descriptor );

			// Set name and type on descriptor since the infragistics.js file supports
			// setting the options automatically.
            descriptor.Name = this.Control.ID;
			descriptor.Type = "Infragistics.Web.UI.WebExplorerBar";
		}
		#endregion

		#region RegisterScripts
		/// <summary>
		/// Registers the WebExplorerBar-specific client-side script files for download along with the page.
		/// </summary>
		/// <param name="scriptReferences">Collection of script references</param>
		protected override void RegisterScripts( List<ScriptReference> scriptReferences )
		{
			scriptReferences.Add( ResolveScriptReference( ExplorerBarAssemblyRef.ExplorerBarFolder, ExplorerBarAssemblyRef.ExplorerBarFolder_release, ExplorerBarAssemblyRef.ExplorerBar ) );
		}
		#endregion // RegisterScripts

		#region SaveClientObjects

		/// <summary>
		/// Adds any client managed objects to the collection.  The collection
		/// may already contain objects so check before adding new ones
		/// </summary>
		/// <param name="propertyObjectList">An ArrayList containing client managed objects</param>
		protected override void SaveClientObjects( ArrayList propertyObjectList )
		{
			// Only the Groups collection is added; the list may already hold other objects from
			// the base.
			propertyObjectList.Add( this._weBar.Groups );
		}
		#endregion

		#region SaveClientProperties

		/// <summary>
		/// Handles tasks required for writing the client properties to the page
		/// </summary>
		protected override void SaveClientProperties()
		{			
			// The internal tree's ClientID is written first; the group flags and button images
			// follow, and the base properties are written last.
			this.WriteClientOnlyProperty( "dtID", this.WeBar.InternalTree.ClientID );
			this.SetInitializeGroupFlagWhenSingleExpandedMode();

			this.WriteClientOnlyProperty( "expandImg", this.WeBar.GetResolvedNormalImageUrl( this.WeBar.ExpandButton ) );
			this.WriteClientOnlyProperty( "expandHoverImg", this.WeBar.GetResolvedHoverImageUrl( this.WeBar.ExpandButton ) );

			this.WriteClientOnlyProperty( "collapseImg", this.WeBar.GetResolvedNormalImageUrl( this.WeBar.CollapseButton ) );
			this.WriteClientOnlyProperty( "collapseHoverImg", this.WeBar.GetResolvedHoverImageUrl( this.WeBar.CollapseButton ) );			

			/////////// Tooltips and Alt Text /////////////////
			if ( !string.IsNullOrEmpty( this.WeBar.ExpandButton.ToolTip ) )
			{
				this.WriteClientOnlyProperty( "expToolTip", this.WeBar.ExpandButton.ToolTip );
			}

			if ( !string.IsNullOrEmpty( this.WeBar.CollapseButton.ToolTip ) )
			{
				this.WriteClientOnlyProperty( "clpToolTip", this.WeBar.CollapseButton.ToolTip  );
			}

			if ( !string.IsNullOrEmpty( this.WeBar.CollapseButton.AltText ) )
			{
				this.WriteClientOnlyProperty( "clpImgAlt", this.WeBar.CollapseButton.AltText  );
			}

			if ( !string.IsNullOrEmpty( this.WeBar.ExpandButton.AltText ) )
			{
				this.WriteClientOnlyProperty( "expImgAlt", this.WeBar.ExpandButton.AltText );
			}
			
			// call base class
			base.SaveClientProperties();
		}

		
		/// <summary>
		/// Writes the client flags that initialize the expanded group when only one group may be expanded.
		/// </summary>
		private void SetInitializeGroupFlagWhenSingleExpandedMode()
		{
			// Nothing is written unless GroupExpandBehavior is One; with any other behavior the
			// client gets neither property.
			if ( this.WeBar.GroupExpandBehavior == GroupExpandBehavior.One )
			{
				// first time the page is displayed
				bool forcedInit = this.Control.Page.IsPostBack || this.Control.Page.IsCrossPagePostBack || this.Control.Page.IsCallback || this.IsCallback;

				// Three outcomes. On a first request with no group added as expanded, the flag
				// above is written. If a group was added expanded, its address is written on any
				// request. On a postback, cross-page postback or callback with no expanded group
				// added, nothing is written.
				if ( !this.WeBar.Groups.IsExpandedGroupAdded && !forcedInit )
				{
					// Only reached when forcedInit is false, so the value written here is always
					// the string "True".
					this.WriteClientOnlyProperty( "exp1stGrpInSE", ( !forcedInit ).ToString() );
				}
				else if ( this.WeBar.Groups.IsExpandedGroupAdded )
				{
					foreach ( ExplorerBarGroup group in this._weBar.Groups )
					{
						if ( group.Expanded )
						{
							// The break means only the first expanded group's FullAddress is sent,
							// even if several groups are marked Expanded.
							this.WriteClientOnlyProperty( "expGrpAddrInSE", group.FullAddress );
							break;
						}
					}
				}
			}
		}
		#endregion // SaveClientProperties

		/// <summary>
		/// Gets the internal list of event registrations and transactions
		/// </summary>
		internal List<Pair> EventListInternal
		{
			get { return base.EventList; }
		}

		/// <summary>
		/// Gets the internal list of transaction lists
		/// </summary>
		internal object[] TransactionListsInternal
		{
			get { return base.TransactionLists; }
		}


		/// <summary>
		/// Gets a flag indicating if post data processing should be delayed
		/// </summary>
		protected override bool DeferLoadPostDataProcessing
		{
			get
			{
				// Post data is deferred only while view state has not been loaded and no groups
				// exist yet. Once either holds, it is processed normally.
				if ( !LoadViewStateCalled &&
					this._weBar.Groups.Count == 0 )
				{
					return true;
				}

				return false;
			}
		}

		/// <summary>
		/// Handles raising a postback event
		/// </summary>
		protected internal override void HandleRaisePostDataChangedEvent()
		{
			// Call base class so that any node changes are handled
			base.HandleRaisePostDataChangedEvent();
		}

		/// <summary>
		/// Gets a value indicating the number of flags being tracked by object, plus all objects coming from bases
		/// </summary>
		protected override int PropCount
		{
			get
			{
				// Counts the flags from the bases plus the ones this class tracks. It has to
				// change together with the flags ensured below.
				return 7;
			}
		}

		/// <summary>
		/// Handles task of setting all flags to default base state
		/// </summary>
		protected override void EnsureFlags()
		{
			// Base defaults are applied first, then dragging and dropping are turned off for this
			// control.
			base.EnsureFlags();

			this.EnsureFlag( ClientUIFlags.Draggable, DefaultableBoolean.False );
			this.EnsureFlag( ClientUIFlags.Droppable, DefaultableBoolean.False );
		}

		#region AppStyleInfo
		/// <summary>
		/// Creates a StyleInfo using definitions from this control.
		/// </summary>
		/// <returns>The StyleInfo for the WebExplorerBar control</returns>
		protected override AppStyleInfo AppStyleInfo()
		{
			// The trailing numbers are each role's position in the array. Inserting or removing a
			// role shifts every later index, so entries are only appended at the end.
			RoleInfo[] roles = new RoleInfo[]
			{
				new RoleInfo("Control", 0, null, 0), //0
                new RoleInfo("Group", -1, null, 0), //1
				new RoleInfo("GroupSelected", -1, null, 0), //2
				new RoleInfo("GroupActive", -1, null, 0), //3
				new RoleInfo("GroupHover", -1, null, 0), //4
				new RoleInfo("Item", -1, null, 0), //5
				new RoleInfo("ItemImage", -1, null, 0), //6
				new RoleInfo("ItemSelected", -1, null, 0), //7
				new RoleInfo("ItemActive", -1, null, 0), //8
				new RoleInfo("ItemHover", -1, null, 0), //9
				new RoleInfo("ItemDisabled", -1, null, 0), //10
				new RoleInfo("GroupContents", -1, null, 0), //11
                new RoleInfo("GroupLabel", -1, null, 0), //12
                new RoleInfo("GroupDisabled", -1, null, 0), //13
				new RoleInfo("GroupExpanderImage", -1, null, 0), //14
				new RoleInfo("ItemLabel", -1, null, 0), //15
				new RoleInfo("Holder", -1, null, 0), //16
				new RoleInfo("GroupLink", -1, null, 0), //17 
				new RoleInfo("ItemLink", -1, null, 0), //18
				new RoleInfo("ItemParent", -1, null, 0), //19 
			};



			// The control name, style sheet and "igeb_" prefix are passed as they stand; changing
			// the prefix changes every generated class name.
			return new AppStyleInfo("WebExplorerBar", "ig_explorerbar.css", "igeb_", roles);
		}
		#endregion AppStyleInfo

		#endregion
		#endregion
	}
		#endregion //ExplorerBarBot Class

	
		#region ExplorerBarCollapseButton Class

	/// <summary>
    /// Represents the 'Collapse' button in the UI of the <see cref="WebExplorerBar"/>.
    /// </summary>
    /// <remarks>
    /// <p class="body">The button state (normal/hover) will be handled automatically depending on the parent <see cref="WebExplorerBar"/>'s behavior.</p>
    /// </remarks>
    public class ExplorerBarCollapseButton : ImageButton
	{		
		#region Constructor(s)
		/// <summary>
        /// Initializes a new instance of the <see cref="ExplorerBarCollapseButton"/> class.
		/// </summary>
		/// <param name="runbot">The runbot that owns it.</param>
		/// <param name="markerName">The name with which to persist the object.</param>
		/// <param name="defaultAltText">Equivalent to the content of 'Alt' attribute of 'IMG' element.</param>
		public ExplorerBarCollapseButton ( RunBot runbot, string markerName, string defaultAltText ) : base( runbot, markerName, defaultAltText )
		{
			return;
		}

		/// <summary>
        /// Initializes a new instance of the <see cref="ExplorerBarCollapseButton"/> class.
		/// </summary>
        /// <param name="trackViewState">Specifies whether to track view state.</param>
		protected ExplorerBarCollapseButton ( bool trackViewState ) : base( trackViewState )
		{
			
		}
		#endregion // Constructor(s)
		
		#region Public Properties
		#region PropTrackingBinding

		#region PressedImageUrl

			#region CLSCompliant_Replaced

		/// <summary>
		/// The pressed image cannot be set: the getter always returns an empty string and the
		/// setter always throws. The Hidden serialization attribute keeps the designer from writing
		/// a value back and hitting that exception.
		/// </summary>
		[ LocalizedCategory( "LC_Appearance" ) ]
		[ LocalizedDescription("LD_WEB_P_ImageButtonPressedUrl") ]
		[System.ComponentModel.Browsable( false ) ]
		[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden ) ]
		[System.ComponentModel.DefaultValue( "" ) ]


			#endregion // CLSCompliant_Replaced
		public override string PressedImageUrl
		{
			get
			{
				// Always return blank string.
				return string.Empty;
			}

			set
			{
				// Any assignment throws, including an empty string.
				throw new System.NotSupportedException( SR.GetString( "LD_WEB_E_PressedImageNotSupported" ) );
			}
		}
		#endregion // PressedImageUrl

		#region ImageUrl

			#region CLSCompliant_Replaced

		/// <summary>
		/// Getter and setter forward to the base unchanged; only the attributes above differ from
		/// the base.
		/// </summary>
		[ System.ComponentModel.Browsable( true ) ]
		[ LocalizedCategory( "LC_Appearance" ) ]
		[ LocalizedDescription("LD_WEB_CLPSB_P_ImageUrl") ]
		[ System.ComponentModel.Editor( typeof( System.Web.UI.Design.ImageUrlEditor ), typeof( System.Drawing.Design.UITypeEditor ) ) ]


			#endregion // CLSCompliant_Replaced
		public override string ImageUrl
		{
			get
			{
				return base.ImageUrl;
			}

			set
			{
				base.ImageUrl = value;
			}
		}
		#endregion // ImageUrl

		#region HoverImageUrl

			#region CLSCompliant_Replaced

		/// <summary>
		/// Forwards to the base; only the designer attributes differ.
		/// </summary>
		[ System.ComponentModel.Browsable( true ) ]
		[ LocalizedCategory( "LC_Appearance" ) ]
		[ LocalizedDescription("LD_WEB_CLPSB_P_HoverImageUrl") ]
		[ System.ComponentModel.Editor( typeof( System.Web.UI.Design.ImageUrlEditor ), typeof( System.Drawing.Design.UITypeEditor ) ) ]


			#endregion // CLSCompliant_Replaced
		public override string HoverImageUrl
		{
			get
			{
				return base.HoverImageUrl;
			}

			set
			{
				base.HoverImageUrl = value;
			}
		}
		#endregion // HoverImageUrl

		#endregion // PropTrackingBinding

		#region Visible
		/// <summary>
        /// Gets or sets a value indicating whether the button is visible or not.
		/// </summary>
		[System.ComponentModel.Browsable( false ) ]
		public override bool Visible 
		{ 
			// Behavior is the base's; Browsable(false) only hides the property from the property
			// grid.
			get
			{
				return base.Visible;
			}

			set
			{
				base.Visible = value;
			}
		}
		#endregion //Visible

		#endregion // Public Properties
	}
	#endregion //ExplorerBarCollapseButton Class
	
	#region ExplorerBarAssemblyRef Class
	/// <summary>
	/// Simple assemblyref class defines const strings referring to the embedded scripts in use in this control
	/// </summary>
	public class ExplorerBarAssemblyRef
	{
		internal const string ExplorerBar = "igExplorerBar.js";
		internal const string ExplorerBarFolder = "Infragistics.Web.UI.NavigationControls.WebExplorerBar.js";
		internal const string ExplorerBarFolder_release = "Infragistics.Web.UI.NavigationControls.WebExplorerBar.js_obf";
	}
	#endregion ExplorerBarAssemblyRef Class

	#region ExplorerBarClientEvents Class
		/// <summary>
		/// Represents the client-side events of the WebExplorerBar control.
		/// </summary>
		public class ExplorerBarClientEvents : ClientEventsBase
		{
			#region Private Members

			private const int ItemClickID			= 3;
			private const int ItemCollapsedID		= 4;
			private const int ItemCollapsingID		= 5;
			private const int ItemExpandedID		= 6;
			private const int ItemExpandingID		= 7;
			private const int ItemHoveredID			= 8;
			private const int ItemUnhoveredID		= 9;	
			private const int ItemSelectedID		= 10;	
			private const int ItemSelectingID		= 11;	
			private const int ItemPopulatedID		= 12;	
			private const int ItemPopulatingID		= 13;	
			/// <summary>
			/// The IDs run from 3 to 13 in the same order as the names in _namesLocal, and that
			/// array holds exactly 11 names. An event added here needs a name at the matching
			/// position, a new ID and both counts raised.
			/// </summary>
			private const int NumberOfPropertiesLocal = 11;
			/// <summary>
			/// 14 is the 3 slots below ItemClickID plus the 11 local events.
			/// </summary>
			protected const int NumberOfProperties	= 14; 
			
			#endregion Private Members

		
			#region Constructor
				/// <summary>
				/// Constructor. Initializes a new instance of the <see cref="ExplorerBarClientEvents"/> class.
				/// </summary>
                /// <param name="owner">Owner for the explorer bar client events.</param>
                /// <param name="trackViewState">Specifies whether to track view state.</param>
				protected internal ExplorerBarClientEvents ( WebExplorerBar owner, bool trackViewState ) 
					: base( owner, trackViewState )
				{
					// The local names are added after the base names, so _namesLocal[0]
					// ("ItemClick") lines up with ID 3.
					this.AddNames( _namesLocal );
				}

				private static string[] _namesLocal = 
					   new string[] { "ItemClick", "ItemCollapsed", "ItemCollapsing", "ItemExpanded", "ItemExpanding", "ItemHovered", "ItemUnhovered", 
										"ItemSelected", "ItemSelecting", "ItemPopulated", "ItemPopulating" };
			#endregion //Constructor

			#region Public Properties
				#region ItemClick
				/// <summary>
				/// Gets or sets the name of a client-side function to invoke when the <see cref="WebExplorerBar"/> is clicked.
				/// </summary>
				/// <value>
				/// A string containing the name of a client-side function to invoke when an item(group or explorer bar item) is clicked.  
				/// When this event is triggered, three arguments are passed to the method you specified:
				/// <ol>
					/// <li>the control from which the event originated (<see cref="Infragistics.Web.UI.NavigationControls.WebExplorerBar"/>);</li> 
				/// 	<li>the object parameters containing: 
					/// <ul class="none"> 
					/// 	<li> - the type of the item (ExplorerBarItem or ExplorerBarGroup) </li> 
					/// 	<li> - the clicked item </li> 
					/// 	<li> - altKey, altLeft, button, clientX, clientY, ctrlKey, ctrlLeft, keyCode, offsetX, offsetY, reCanel, reValue, returnValue, screenX, 
					/// 	screenY, shiftKey, shiftLeft, srcElement, and type properties as described on Microsoft's JScript website</li>
					/// </ul>;</li>
				/// </ol>
				/// </value>
				/// <remarks>
				/// <p class="body">The default is an empty string (""), which signifies no such function is registered.</p>
				/// </remarks>
				[ DefaultValue("") ]
				[ ClientSideEventArguments( new string[] { "sender", "Infragistics.Web.UI.WebExplorerBar", "eventArgs", "Infragistics.Web.UI.ExplorerBarCancelEventArgs" } ) ]
				[ NotifyParentProperty(true) ]
				[ System.ComponentModel.Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) ) ]
				[ SwitchToDesignView( true ) ]
				[ LocalizedDescription("LD_WEB_CE_ItemClick") ]
				public string ItemClick
				{
					get { return GetProperty( ItemClickID ); }
					set { SetProperty( ItemClickID, value ); }
				}
				#endregion // ItemClick

				#region ItemCollapsed
				/// <summary>
				/// Gets or sets the name of a client-side function to invoke after a child list of the <see cref="WebExplorerBar"/> is collapsed.
				/// </summary>
				/// <value>
				///A string containing the name of a client-side function to invoke when the child list of the explorer bar contol (group or item) is collapsed.  
				///When this event is triggered, three arguments are passed to the method you specified:  
				///<ol>
					///<li>the control from which the event originated (<see cref="Infragistics.Web.UI.NavigationControls.WebExplorerBar"/>);</li>
					///<li>the object parameters containing:
						///<ul class="none">
							///<li> - the type of the item (ExplorerBarItem or ExplorerBarGroup) </li>
							///<li> - the item that is being collapsed</li>
							///<li> - altKey, altLeft, button, clientX, clientY, ctrlKey, ctrlLeft, keyCode, offsetX, offsetY, reCanel, reValue, returnValue, screenX, 
							///screenY, shiftKey, shiftLeft, srcElement, and type properties as described on Microsoft's JScript website</li>
						///</ul>;</li>
				///</ol>
				/// </value>
				/// <remarks>
				/// <p class="body">The default is an empty string (""), which signifies no such function is registered.</p>
				/// </remarks>
				[ NotifyParentProperty(true) ]
				[System.ComponentModel.Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) ) ]
				[ DefaultValue("") ]
				[ ClientSideEventArguments( new string[] { "sender", "Infragistics.Web.UI.WebExplorerBar", "eventArgs", "Infragistics.Web.UI.ExplorerBarEventArgs" } ) ]
				[ SwitchToDesignView( true ) ]
				[ LocalizedDescription("LD_WEB_CE_ItemCollapsed") ]
				public string ItemCollapsed
				{
					get { return GetProperty( ItemCollapsedID ); }
					set { SetProperty( ItemCollapsedID, value ); }
				}
				#endregion // ItemCollapsed

				#region ItemCollapsing
				/// <summary>
				/// Gets or sets the name of a client-side function to invoke beofre a child list of the <see cref="WebExplorerBar"/> is collapsed.
				/// </summary>
				/// <value>
				/// A string containing the name of a client-side function to invoke when the child list of the explorer bar contol (group or item) is about to be collapsed. 
				/// When this event is triggered, three arguments are passed to the method you specified:
				/// <ol>
					/// <li>the control from which the event originated (<see cref="Infragistics.Web.UI.NavigationControls.WebExplorerBar"/>);</li>
					/// <li>the object parameters containing: 
						/// <ul class="none">
							/// <li> - the type of the item (ExplorerBarItem or ExplorerBarGroup) </li>
							/// <li> - the item that is being collapsed</li>
							/// <li> - altKey, altLeft, button, clientX, clientY, ctrlKey, ctrlLeft, keyCode, offsetX, offsetY, reCanel, reValue, returnValue, screenX, 
							/// screenY, shiftKey, shiftLeft, srcElement, and type properties as described on Microsoft's JScript website</li>
						/// </ul>;</li>
				/// </ol>
				/// </value>
				/// <remarks>
				/// <p class="body">The default is an empty string (""), which signifies no such function is registered.</p>
				/// </remarks>
				[ ClientSideEventArguments( new string[] { "sender", "Infragistics.Web.UI.WebExplorerBar", "eventArgs", "Infragistics.Web.UI.ExplorerBarCancelEventArgs" } ) ]
				[ DefaultValue("") ]
				[ System.ComponentModel.Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) ) ]
				[ SwitchToDesignView( true ) ]
				[ NotifyParentProperty(true) ]
				[ LocalizedDescription("LD_WEB_CE_ItemCollapsing") ]
				public string ItemCollapsing
				{
					get { return GetProperty( ItemCollapsingID ); }
					set { SetProperty( ItemCollapsingID, value ); }
				}
				#endregion // ItemCollapsing

				#region ItemExpanded
				/// <summary>
				/// Gets or sets the name of a client-side function to invoke after a child list of the <see cref="WebExplorerBar"/> is expanded.
				/// </summary>
				/// <value>
				/// A string containing the name of a client-side function to invoke when the child list of the explorer bar control (group or item) is expanded. 
				/// When this event is triggered, three arguments are passed to the method you specified:
				/// <ol>
					/// <li>the control from which the event originated (<see cref="Infragistics.Web.UI.NavigationControls.WebExplorerBar"/>);</li>
					/// <li>the object parameters containing: 
						/// <ul class="none"> 
							/// <li> - the type of the item (ExplorerBarItem or ExplorerBarGroup) </li>
							/// <li> - the item that is being expanded</li>
							/// <li> - altKey, altLeft, button, clientX, clientY, ctrlKey, ctrlLeft, keyCode, offsetX, offsetY, reCanel, reValue, returnValue, screenX, 
							/// screenY, shiftKey, shiftLeft, srcElement, and type properties as described on Microsoft's JScript website</li>
						/// </ul>;</li>
				/// </ol>
				/// </value>
				/// <remarks>
				/// <p class="body">The default is an empty string (""), which signifies no such function is registered.</p>
				/// </remarks>
				[ SwitchToDesignView( true ) ]
				[ LocalizedDescription("LD_WEB_CE_ItemExpanded") ]
				[ NotifyParentProperty(true) ]
				[ System.ComponentModel.Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) ) ]
				[ ClientSideEventArguments( new string[] { "sender", "Infragistics.Web.UI.WebExplorerBar", "eventArgs", "Infragistics.Web.UI.ExplorerBarEventArgs" } ) ]
				[ DefaultValue("") ]
				public string ItemExpanded
				{
					get { return GetProperty( ItemExpandedID ); }
					set { SetProperty( ItemExpandedID, value ); }
				}
				#endregion // ItemExpanded

				#region ItemExpanding
				/// <summary>
				/// Gets or sets the name of a client-side function to invoke beofre a child list of the <see cref="WebExplorerBar"/> is expanded.
				/// </summary>
				/// <value>
				/// A string containing the name of a client-side function to invoke when the child list of the explorer bar control (group or item) is about to be expanded. 
				/// When this event is triggered, three arguments are passed to the method you specified:
				/// <ol>
					/// <li>the control from which the event originated (<see cref="Infragistics.Web.UI.NavigationControls.WebExplorerBar"/>);</li> 
					/// <li>the object parameters containing: 
						/// <ul class="none"> 
							/// <li> - the type of the item (ExplorerBarItem or ExplorerBarGroup) </li>
							/// <li> - the item that is being expanded</li>
							/// <li> - altKey, altLeft, button, clientX, clientY, ctrlKey, ctrlLeft, keyCode, offsetX, offsetY, reCanel, reValue, returnValue, screenX, 
							/// screenY, shiftKey, shiftLeft, srcElement, and type properties as described on Microsoft's JScript website</li>
						/// </ul>;</li>
				/// </ol>
				/// </value>
				/// <remarks>
				/// <p class="body">The default is an empty string (""), which signifies no such function is registered.</p>
				/// </remarks>
				[ NotifyParentProperty(true) ]
				[ ClientSideEventArguments( new string[] { "sender", "Infragistics.Web.UI.WebExplorerBar", "eventArgs", "Infragistics.Web.UI.ExplorerBarCancelEventArgs" } ) ]
				[ DefaultValue("") ]
				[ System.ComponentModel.Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) ) ]
				[ SwitchToDesignView( true ) ]
				[ LocalizedDescription("LD_WEB_CE_ItemExpanding") ]
				public string ItemExpanding
				{
					get { return GetProperty( ItemExpandingID ); }
					set { SetProperty( ItemExpandingID, value ); }
				}
				#endregion // ItemExpanding

				#region ItemHovered
				/// <summary>
				/// Gets or sets the name of a client-side function to invoke when the WebExplorerBar is hovered.
				/// </summary>
				/// <value>
				/// A string containing the name of a client-side function to invoke when an item (group or explorer bar item) is hovered. 
				/// When this event is triggered, three arguments are passed to the method you specified:
				/// <ol>
					/// <li>the control from which the event originated (<see cref="Infragistics.Web.UI.NavigationControls.WebExplorerBar"/>);</li>
					/// <li>the object parameters containing:
						/// <ul class="none">
							/// <li> - the type of the item (ExplorerBarItem or ExplorerBarGroup) </li>
							/// <li> - the item that is being hovered</li>
							/// <li> - altKey, altLeft, button, clientX, clientY, ctrlKey, ctrlLeft, keyCode, offsetX, offsetY, reCanel, reValue, returnValue, screenX, 
							/// screenY, shiftKey, shiftLeft, srcElement, and type properties as described on Microsoft's JScript website</li>
						/// </ul>;</li>
				/// </ol>
				/// </value>
				/// <remarks>
				/// <p class="body">The default is an empty string (""), which signifies no such function is registered.</p>
				/// </remarks>
				[ NotifyParentProperty(true) ]
				[ ClientSideEventArguments( new string[] { "sender", "Infragistics.Web.UI.WebExplorerBar", "eventArgs", "Infragistics.Web.UI.ExplorerBarEventArgs" } ) ]
				[ DefaultValue("") ]
				[ System.ComponentModel.Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) ) ]
				[ SwitchToDesignView( true ) ]
				[ LocalizedDescription("LD_WEB_CE_ItemHovered") ]
				public string ItemHovered
				{
					get { return GetProperty( ItemHoveredID ); }
					set { SetProperty( ItemHoveredID, value ); }
				}
				#endregion // ItemHovered

				#region ItemUnhovered
				/// <summary>
				/// Gets or sets the name of a client-side function to invoke when the <see cref="WebExplorerBar"/> is unhovered.
				/// </summary>
				/// <value>
				///A string containing the name of a client-side function to invoke when an item (group or explorer bar item) is unhovered.  
				///When this event is triggered, three arguments are passed to the method you specified:
				///<ol>
					///<li>the control from which the event originated (<see cref="Infragistics.Web.UI.NavigationControls.WebExplorerBar"/>);</li>
					///<li>the object parameters containing:
						///<ul class="none">
							///<li> - the type of the item (ExplorerBarItem or ExplorerBarGroup) </li>
							///<li> - the item that is being unhovered</li>
							///<li> - altKey, altLeft, button, clientX, clientY, ctrlKey, ctrlLeft, keyCode, offsetX, offsetY, reCanel, reValue, returnValue, screenX, 
							///screenY, shiftKey, shiftLeft, srcElement, and type properties as described on Microsoft's JScript website</li>
						///</ul>;</li>
				///</ol>
				/// </value>
				///<remarks>
				/// <p class="body">The default is an empty string (""), which signifies no such function is registered.</p>
				///</remarks>
				[ DefaultValue("") ]
				[ ClientSideEventArguments( new string[] { "sender", "Infragistics.Web.UI.WebExplorerBar", "eventArgs", "Infragistics.Web.UI.ExplorerBarEventArgs" } ) ]
				[ System.ComponentModel.Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) ) ]
				[ SwitchToDesignView( true ) ]
				[ NotifyParentProperty(true) ]
				[ LocalizedDescription("LD_WEB_CE_ItemUnHovered") ]
				public string ItemUnhovered
				{
					get { return GetProperty( ItemUnhoveredID ); }
					set { SetProperty( ItemUnhoveredID, value ); }
				}
				#endregion  // ItemUnhovered

				#region ItemSelected
				/// <summary>
				/// Gets or sets the name of a client-side function to invoke when an item is selected in the <see cref="WebExplorerBar"/>.
				/// </summary>
				/// <value>
				///A string containing the name of a client-side function to invoke when an item (group or explorer bar item) is selected.  
				///When this event is triggered, three arguments are passed to the method you specified:
				///<ol>
					///<li>the control from which the event originated (<see cref="Infragistics.Web.UI.NavigationControls.WebExplorerBar"/>);</li>
					///<li>the object parameters containing:
						///<ul class="none">
							///<li> - the type of the item (ExplorerBarItem or ExplorerBarGroup) </li>
							///<li> - the item that is being selected</li>
							///<li> - altKey, altLeft, button, clientX, clientY, ctrlKey, ctrlLeft, keyCode, offsetX, offsetY, reCanel, reValue, returnValue, screenX, 
							///screenY, shiftKey, shiftLeft, srcElement, and type properties as described on Microsoft's JScript website</li>
						///</ul>;</li>
				///</ol>
				/// </value>
				/// <remarks>
				/// <p class="body">The default is an empty string (""), which signifies no such function is registered.</p>
				/// </remarks>
				[ NotifyParentProperty(true) ]
				[ System.ComponentModel.Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) ) ]
				[ ClientSideEventArguments( new string[] { "sender", "Infragistics.Web.UI.WebExplorerBar", "eventArgs", "Infragistics.Web.UI.ExplorerBarItemSelectedEventArgs" } ) ]
				[ DefaultValue("") ]
				[ SwitchToDesignView( true ) ]
				[ LocalizedDescription("LD_WEB_CE_ItemSelected") ]
				public string ItemSelected
				{
					get { return GetProperty( ItemSelectedID ); }
					set { SetProperty( ItemSelectedID, value ); }
				}
				#endregion //ItemSelected

				#region ItemSelecting
				/// <summary>
				/// Gets or sets the name of a client-side function to invoke when an item is about to be selected in the <see cref="WebExplorerBar"/>.
				/// </summary>
				/// <value>
				/// A string containing the name of a client-side function to invoke when an item (group or explorer bar item) is about to be selected.  
				/// When this event is triggered, three arguments are passed to the method you specified:
				/// <ol>
					/// <li>the control from which the event originated (<see cref="Infragistics.Web.UI.NavigationControls.WebExplorerBar"/>);</li>
				/// 	<li>the object parameters containing: 
					/// <ul class="none"> 
					/// 	<li> - the type of the item (ExplorerBarItem or ExplorerBarGroup) </li> 
					/// 	<li> - the item that is about to be selected</li>
					/// 	<li> - altKey, altLeft, button, clientX, clientY, ctrlKey, ctrlLeft, keyCode, offsetX, offsetY, reCanel, reValue, returnValue, screenX, 
					/// 	screenY, shiftKey, shiftLeft, srcElement, and type properties as described on Microsoft's JScript website</li>
					/// </ul>;</li>
				/// </ol>
            /// </value>
				/// <remarks>
				/// <p class="body">The default is an empty string (""), which signifies no such function is registered.</p>
				/// </remarks>
				[ ClientSideEventArguments( new string[] { "sender", "Infragistics.Web.UI.WebExplorerBar", "eventArgs", "Infragistics.Web.UI.ExplorerBarItemSelectedEventArgs" } ) ]
				[ DefaultValue("") ]
				[ SwitchToDesignView( true ) ]
				[ NotifyParentProperty(true) ]
				[ System.ComponentModel.Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) ) ]
				[ LocalizedDescription("LD_WEB_CE_ItemSelecting") ]
				public string ItemSelecting
				{
					get { return GetProperty( ItemSelectingID ); }
					set { SetProperty( ItemSelectingID, value ); }
				}
				#endregion //ItemSelecting

				#region ItemPopulated
				/// <summary>
				/// Gets or sets the name of a client-side function to invoke after the <see cref="WebExplorerBar"/> items are populated.
				/// </summary>
				/// <value>
				/// A string containing the name of a client-side function to invoke when the explorer bar control (group or item) is populated with items.
				/// When this event is triggered, three arguments are passed to the method you specified:  
				/// <ol>
					/// <li>the control from which the event originated (<see cref="Infragistics.Web.UI.NavigationControls.WebExplorerBar"/>);</li>
					/// <li>the object parameters containing:
						/// <ul class="none">
							/// <li> - the type of the item (ExplorerBarItem or ExplorerBarGroup) </li>
							/// <li> - the item newly populating the control</li>
							/// <li> - altKey, altLeft, button, clientX, clientY, ctrlKey, ctrlLeft, keyCode, offsetX, offsetY, reCanel, reValue, returnValue, screenX, 
							/// screenY, shiftKey, shiftLeft, srcElement, and type properties as described on Microsoft's JScript website</li>
						/// </ul>;</li>
				/// </ol>
				/// </value>
				/// <remarks>
				/// <p class="body">The default is an empty string (""), which signifies no such function is registered.</p>
				/// </remarks>
				[ ClientSideEventArguments( new string[] { "sender", "Infragistics.Web.UI.WebExplorerBar", "eventArgs", "Infragistics.Web.UI.ExplorerBarEventArgs" } ) ]
				[ System.ComponentModel.Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) ) ]
				[ NotifyParentProperty(true) ]
				[ SwitchToDesignView( true ) ]
				[ LocalizedDescription("LD_WEB_CE_ItemPopulated") ]
				[ DefaultValue("") ]
				public string ItemPopulated
				{
					get { return GetProperty( ItemPopulatedID ); }
					set { SetProperty( ItemPopulatedID, value ); }
				}
				#endregion //ItemPopulated

				#region ItemPopulating
				/// <summary>
				/// Gets or sets the name of a client-side function to invoke before the <see cref="WebExplorerBar"/> items are populated.
				/// </summary>
				/// <value>
				/// A string containing the name of a client-side function to invoke when the explorer bar control (group or item) is about to be populated with items.  
				/// When this event is triggered, three arguments are passed to the method you specified:
				/// <ol>
					/// <li>the control from which the event originated (<see cref="Infragistics.Web.UI.NavigationControls.WebExplorerBar"/>);</li> 
					/// <li>the object parameters containing:
						/// <ul class="none">
							/// <li> - the type of the item (ExplorerBarItem or ExplorerBarGroup) </li>
							/// <li> - the item that is about to populate the control</li>
							/// <li> - altKey, altLeft, button, clientX, clientY, ctrlKey, ctrlLeft, keyCode, offsetX, offsetY, reCanel, reValue, returnValue, screenX, 
							/// screenY, shiftKey, shiftLeft, srcElement, and type properties as described on Microsoft's JScript website</li>
						/// </ul>;</li>
				/// </ol>
				/// </value>
				/// <remarks>
				/// <p class="body">The default is an empty string (""), which signifies no such function is registered.</p>
				/// </remarks>
				[ ClientSideEventArguments( new string[] { "sender", "Infragistics.Web.UI.WebExplorerBar", "eventArgs", "Infragistics.Web.UI.ExplorerBarCancelEventArgs" } ) ]
				[ DefaultValue("") ]
				[ NotifyParentProperty(true) ]
				[ SwitchToDesignView( true ) ]
				[ System.ComponentModel.Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) ) ]
				[ LocalizedDescription("LD_WEB_CE_ItemPopulating") ]
				public string ItemPopulating
				{
					get { return GetProperty( ItemPopulatingID ); }
					set { SetProperty( ItemPopulatingID, value ); }
				}
				#endregion //ItemPopulating

			
			#endregion //Public Properties
		
		#region Base class overrides

		#region PostBackAction
		/// <summary>
		/// Returns the the auto postback flag for the client event identified by the <c> indexOfClientEventName </c>.
		/// </summary>
		/// <param name="indexOfClientEventName">The index of the client event's name.</param>
		/// <returns>Default value for switching/hiding client events based on the postback flags.</returns>
		protected override AutoPostBackFlag PostBackAction( int indexOfClientEventName )
		{
			// Only ItemClick takes its postback setting from AutoPostBackFlags, and only while
			// HasItemClick is true. Every other event, and ItemClick without it, falls back to the
			// base rule. The cast holds because the constructor only accepts a WebExplorerBar
			// owner.
			if ( indexOfClientEventName == ExplorerBarClientEvents.ItemClickID && ( (WebExplorerBar) this.Owner ).HasItemClick )
				return ((WebExplorerBar)this.Owner).AutoPostBackFlags.ItemClick;
			return base.PostBackAction(indexOfClientEventName);
		}
			#endregion //PostBackAction		
		#endregion//Base class overrides
	}

	#endregion // ExplorerBarClientEvents Class

	#region ExplorerBarDataBindingCollection Class

	/// <summary>
	/// Provides a collection for mapping the <c>DataSource</c> fields.
	/// </summary>
	public class ExplorerBarDataBindingCollection : Infragistics.Web.UI.Framework.Data.DataBindingCollection
	{
		private WebExplorerBar _weBar = null;
		
		#region Constructor(s) / Destructor

		/// <summary>
		/// Constructor. Initializes a new instance of the <see cref="ExplorerBarDataBindingCollection"/> class.
		/// </summary>
		/// <param name="weBar">The <see cref="WebExplorerBar"/> to which the bindings in the collection belong.</param>
		public ExplorerBarDataBindingCollection( WebExplorerBar weBar )
			: base()
		{
			this._weBar = weBar;
		}

		#endregion // Constructor(s) / Destructor

		#region Public Methods

		#region Add

		/// <summary>
		/// Adds a new <see cref="Framework.Data.DataBinding"/> -based object to the collection.
		/// </summary>
		/// <param name="binding">The <c>DataBinding</c> object to add.</param>
		public override void Add( Infragistics.Web.UI.Framework.Data.DataBinding binding )
		{
			base.Add( binding );
			// Only ExplorerBarItemBinding objects are accepted. Any other DataBinding type throws
			// on this cast after base.Add has already stored it, so the two collections would then
			// differ.
			this._weBar.InternalTree.DataBindings.Add( (ExplorerBarItemBinding)binding );
		}
		#endregion // Add

		#region Remove

		/// <summary>
		/// Removes the specified <see cref="Framework.Data.DataBinding"/> -based object from the collection.
		/// </summary>
		/// <param name="binding">The <c>DataBinding</c> object to remove.</param>
		public override void Remove( Infragistics.Web.UI.Framework.Data.DataBinding binding )
		{
			base.Remove( binding );
			// Mirrors Add: the binding leaves this collection first, then the tree's collection.
			// The same cast applies.
			this._weBar.InternalTree.DataBindings.Remove( (ExplorerBarItemBinding)binding );
		}
		#endregion // Remove

		#endregion // Public Methods
	}
	#endregion // ExplorerBarDataBindingCollection Class
		
		#region Server Event Argument(s) class(es)
			#region ExplorerBarItemBaseEventArgs Class
			/// <summary>
			/// Defines the EventArgs for any <see cref="Infragistics.Web.UI.NavigationControls.ExplorerBarItemBase"/> related actions.
			/// </summary>
			public class ExplorerBarItemBaseEventArgs:  System.EventArgs
			{
				#region Private Members

				private ExplorerBarItemBase _itemBase = null;
				/// <summary>
				/// Starts as Unknown but is always overwritten by the constructor, so it stays
				/// Unknown only when a caller passes Unknown.
				/// </summary>
				protected ExplorerBarItemType _itemType = ExplorerBarItemType.Unknown;

				#endregion //Private Members

				#region Constructor

				/// <summary>
				/// Constructor. Initializes a new instance of the <see cref="ExplorerBarItemBaseEventArgs"/> class.
				/// </summary>
				/// <param name="item">A <see cref="Infragistics.Web.UI.NavigationControls.ExplorerBarItemBase"/> instance.</param>
				/// <param name="itemType">Corresponds to <see cref="Infragistics.Web.UI.NavigationControls.ExplorerBarItemBaseEventArgs.ItemType"/> property.</param>
				public ExplorerBarItemBaseEventArgs ( ExplorerBarItemBase item, ExplorerBarItemType itemType )
				{
					// The item type is taken as given and is not checked against the item.
					// IsExplorerBarGroup and IsExplorerBarItem both read this value, not the item
					// itself.
					this._itemType = itemType;
					this._itemBase = item;

					return;
				}

				#endregion //Constructor
		
				#region Public Properties

				#region ItemType

				/// <summary>
				/// Gets a value indicating the type of the underlying item.
				/// </summary>
				/// <returns>Any value from <see cref="Infragistics.Web.UI.NavigationControls.ExplorerBarItemType"/> enumeration.</returns>
				public ExplorerBarItemType ItemType
				{
					get { return this._itemType; }
				}

				#endregion // ItemType

				#endregion //Public Properties
			
				#region Private Properties / Internal Properties
		
				/// <summary>
				/// Gets the underlying item as <see cref="Infragistics.Web.UI.NavigationControls.ExplorerBarItemBase"/> instance.
				/// </summary>
				protected ExplorerBarItemBase ExplorerBarItemBase
				{
					get { return this._itemBase; }
				}

				#endregion //Private Properties

				#region Public Methods

				#region IsExplorerBarGroup

				/// <summary>
				/// Gets whether the underlying item is a group.
				/// </summary>
				/// <returns><c> True </c> if the item is group.</returns>
				public bool IsExplorerBarGroup ()
				{
					return this._itemType == ExplorerBarItemType.ExplorerBarGroup;
				}

				#endregion //IsExplorerBarGroup

				#region IsExplorerBarItem

				/// <summary>
				/// Gets whether the underlying item is an item.
				/// </summary>
				/// <returns><c> True </c> if the item is item.</returns>
				public bool IsExplorerBarItem ()
				{
					return this._itemType == ExplorerBarItemType.ExplorerBarItem;
				}

				#endregion //IsExplorerBarItem

				#endregion //Public Methods
			}
			#endregion // ExplorerBarItemBaseEventArgs Class

			#region ExplorerBarGroupEventArgs Class

			/// <summary>
			/// Defines the <see cref="EventArgs"/> for any <see cref="Infragistics.Web.UI.NavigationControls.ExplorerBarGroup"/> related actions.
			/// </summary>
			public class ExplorerBarGroupEventArgs: ExplorerBarItemBaseEventArgs
			{
				
				#region Constructor(s)

				/// <summary>
				/// Constructor. Initializes a new instance of the <see cref="ExplorerBarGroupEventArgs"/> class.
				/// </summary>
				/// <param name="group">A <see cref="Infragistics.Web.UI.NavigationControls.ExplorerBarGroup"/> instance.</param>
				public ExplorerBarGroupEventArgs ( ExplorerBarGroup group ) : base( group, ExplorerBarItemType.ExplorerBarGroup )
				{
					return;
				}

				#endregion //Constructor(s)

				#region Public Properties

				/// <summary>
				/// Gets the <see cref="Infragistics.Web.UI.NavigationControls.ExplorerBarGroup"/> instance.
				/// </summary>
				/// <returns>A <see cref="Infragistics.Web.UI.NavigationControls.ExplorerBarGroup"/> instance.</returns>
				public ExplorerBarGroup ExplorerBarGroup
				{
					// The 'as' cast returns null if the stored item is not an ExplorerBarGroup.
					get { return base.ExplorerBarItemBase as ExplorerBarGroup; }
				}

				#endregion //Public Properties
			}
			#endregion // ExplorerBarGroupEventArgs Class

			#region ExplorerBarItemEventArgs Class

			/// <summary>
			/// Defines the <see cref="EventArgs"/> for any <see cref="Infragistics.Web.UI.NavigationControls.ExplorerBarItem"/> related actions.
			/// </summary>
			public class ExplorerBarItemEventArgs : ExplorerBarItemBaseEventArgs
			{
				#region Constructor(s)

				/// <summary>
				/// Constructor. Initializes a new instance of the <see cref="ExplorerBarItemEventArgs"/> class.
				/// </summary>
				/// <param name="item">A <see cref="Infragistics.Web.UI.NavigationControls.ExplorerBarItem"/> instance.</param>
				public ExplorerBarItemEventArgs ( ExplorerBarItem item )
                    : base( item, ExplorerBarItemType.ExplorerBarItem )
				{
					return;
				}

				#endregion //Constructor(s)

				#region Public Properties

				/// <summary>
				/// Gets the <see cref="Infragistics.Web.UI.NavigationControls.ExplorerBarItem"/> instance.
				/// </summary>
				/// <returns>A <see cref="Infragistics.Web.UI.NavigationControls.ExplorerBarItem"/> instance.</returns>
				public ExplorerBarItem ExplorerBarItem
				{
					// Returns null if the stored item is not an ExplorerBarItem.
					get { return ExplorerBarItemBase as ExplorerBarItem; }
				}

				#endregion //Public Properties
			}
			#endregion // ExplorerBarItemEventArgs Class

			#region ExplorerBarItemClickEventArgs Class

			/// <summary>
			/// Provides data for events such as <c>ItemClick</c>
			/// </summary>
			public class ExplorerBarItemClickEventArgs: ExplorerBarItemBaseEventArgs
			{
				#region Constructor(s)

				/// <summary>
				/// Constructor. Initializes a new instance of the <see cref="ExplorerBarItemClickEventArgs"/> class.
				/// </summary>
				/// <param name="item">A <see cref="Infragistics.Web.UI.NavigationControls.ExplorerBarItemBase"/> instance.</param>
				/// <param name="itemType">A <see cref="Infragistics.Web.UI.NavigationControls.ExplorerBarItemType"/> value.</param>
				public ExplorerBarItemClickEventArgs ( ExplorerBarItemBase item, ExplorerBarItemType itemType )
					: base( item, itemType )
				{
					// The caller supplies itemType separately from the item, so the two must be
					// kept consistent for IsExplorerBarGroup and IsExplorerBarItem to be right.
					return;
				}

				#endregion //Constructor(s)

				#region Public Properties

				/// <summary>
				/// Gets a reference to the clicked <see cref="Infragistics.Web.UI.NavigationControls.ExplorerBarItemBase"/> instance.
				/// </summary>
				/// <returns>A <see cref="Infragistics.Web.UI.NavigationControls.ExplorerBarItemBase"/> instance.</returns>
				public ExplorerBarItemBase Item
				{
					get { return base.ExplorerBarItemBase; }
				}

				#endregion //Public Properties
			}
		    #endregion // ExplorerBarItemClickEventArgs Class

			#region ExplorerBarItemSelectedEventArgs Class

		/// <summary>
		/// Provides data for events such as <c>ItemSelected</c>.
		/// </summary>
		public class ExplorerBarItemSelectedEventArgs: ExplorerBarItemBaseEventArgs
		{
			#region Private Members

			private ExplorerBarItemBase _newValue = null;
			
			#endregion //Private Members

			#region Constructor(s) / Destructor

			/// <summary>
			/// Constructor. Initializes a new instance of the <c>ExplorerBarItemSelectedEventArgs</c> class.
			/// </summary>
			/// <param name="oldValue">The previously selected <see cref="Infragistics.Web.UI.NavigationControls.ExplorerBarItemBase"/> object.</param>
			/// <param name="newValue">The newly selected <see cref="Infragistics.Web.UI.NavigationControls.ExplorerBarItemBase"/> object.</param>
			/// <param name="itemType">The type of the items passed in the constructor are of. Any value from <see cref="Infragistics.Web.UI.NavigationControls.ExplorerBarItemType"/> enumeration.</param>
			public ExplorerBarItemSelectedEventArgs ( ExplorerBarItemBase oldValue, ExplorerBarItemBase newValue, ExplorerBarItemType itemType )
				: base ( oldValue, itemType)
			{
				// The old value goes into the base slot and the new one is kept here. ItemType
				// therefore describes the pair as a whole, and either item may be null.
				this._newValue = newValue;

				return;
			}

			#endregion //Constructor(s)/ Destructor

			#region Public Properties
		
			#region OldSelectedItem

			/// <summary>
			/// Gets a reference to the previously selected <see cref="Infragistics.Web.UI.NavigationControls.ExplorerBarItemBase"/> object.
			/// </summary>
			public ExplorerBarItemBase OldSelectedItem
			{
				// Reads the base slot, which holds the old value passed to the constructor.
				get { return base.ExplorerBarItemBase; }
			}

			#endregion //OldSelectedItem

			#region NewSelectedItem

			/// <summary>
			/// Gets a reference to the newly selected <see cref="Infragistics.Web.UI.NavigationControls.ExplorerBarItemBase"/> object.
			/// </summary>
			public ExplorerBarItemBase NewSelectedItem
			{
				get { return this._newValue; }
			}
	
			#endregion //NewSelectedItem
        
		#endregion //Public Properties
		}
                #endregion // ExplorerBarItemSelectedEventArgs Class
		#endregion Server Event Argument(s) class(es)


		#region ExplorerBarExpandButton Class

    /// <summary>
	/// Represents an 'Expand' button in the <see cref="WebExplorerBar"/> UI.
	/// </summary>
	/// <remarks>
	/// <p class="body">The state of the button (normal/hover) is handled automatically by the <see cref="WebExplorerBar"/>.</p>
	/// </remarks>
	public class ExplorerBarExpandButton : ImageButton
	{		
		#region Constructor(s)
		/// <summary>
		/// Initializes a new instance of the <see cref="ExplorerBarExpandButton"/> class.
		/// </summary>
		/// <param name="runbot">The runbot that owns it.</param>
		/// <param name="markerName">The name with which to persist the object.</param>
		/// <param name="defaultAltText">Equivalent to the content of 'Alt' attribute of 'IMG' element.</param>
		public ExplorerBarExpandButton ( RunBot runbot, string markerName, string defaultAltText ) : base( runbot, markerName, defaultAltText )
		{
			return;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ExplorerBarExpandButton"/> class.
		/// </summary>
        /// <param name="trackViewState">Specifies whether to track view state.</param>
		protected ExplorerBarExpandButton ( bool trackViewState ) : base( trackViewState )
		{
			
		}
		#endregion // Constructor(s)

		#region Public Properties
			#region PropTrackingBinding

		#region PressedImageUrl

			#region CLSCompliant_Replaced

		/// <summary>
		/// Same rule as the collapse button: no pressed image, and the designer must not serialize
		/// one.
		/// </summary>
		[ System.ComponentModel.Browsable( false ) ]
		[ LocalizedDescription("LD_WEB_P_ImageButtonPressedUrl") ]
		[ LocalizedCategory( "LC_Appearance" ) ]
		[ System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden ) ]
		[ System.ComponentModel.DefaultValue( "" ) ]


			#endregion // CLSCompliant_Replaced
		public override string PressedImageUrl
		{
			get
			{
				// Always return blank string.
				return string.Empty;
			}

			set
			{
				// Any assignment throws, including an empty string.
				throw new System.NotSupportedException( SR.GetString( "LD_WEB_E_PressedImageNotSupported" ) );
			}
		}
		#endregion // PressedImageUrl

		#region ImageUrl

			#region CLSCompliant_Replaced

		/// <summary>
		/// Forwards to the base; only the designer attributes differ.
		/// </summary>
		[ System.ComponentModel.Browsable( true ) ]
		[ LocalizedDescription("LD_WEB_EXPB_P_ImageUrl") ]
		[ LocalizedCategory( "LC_Appearance" ) ]
		[ System.ComponentModel.Editor( typeof( System.Web.UI.Design.ImageUrlEditor ), typeof( System.Drawing.Design.UITypeEditor ) ) ]


			#endregion // CLSCompliant_Replaced
		public override string ImageUrl
		{
			get
			{
				return base.ImageUrl;
			}

			set
			{
				base.ImageUrl = value;
			}
		}
		#endregion // ImageUrl

		#region HoverImageUrl

			#region CLSCompliant_Replaced

		/// <summary>
		/// Forwards to the base; only the designer attributes differ.
		/// </summary>
		[ System.ComponentModel.Browsable( true ) ]
		[ LocalizedDescription("LD_WEB_EXPB_P_HoverImageUrl") ]
		[ LocalizedCategory( "LC_Appearance" ) ]
		[ System.ComponentModel.Editor( typeof( System.Web.UI.Design.ImageUrlEditor ), typeof( System.Drawing.Design.UITypeEditor ) ) ]


			#endregion // CLSCompliant_Replaced
		public override string HoverImageUrl
		{
			get
			{
				return base.HoverImageUrl;
			}

			set
			{
				base.HoverImageUrl = value;
			}
		}
		#endregion // HoverImageUrl

		#endregion // PropTrackingBinding

		#region Visible
		/// <summary>
		/// Gets or sets a value indicating whether the button is visible or not.
		/// </summary>
		[System.ComponentModel.Browsable( false ) ]
		public override bool Visible 
		{ 
			// Behavior is the base's; Browsable(false) only hides the property from the property
			// grid.
			get
			{
				return base.Visible;
			}

			set
			{
				base.Visible = value;
			}
		}
		#endregion //Visible

		#endregion // Public Properties
	}

	#endregion //ExplorerBarExpandButton Class
	#endregion // Declarative Helper Class(es)
}
