using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;
using Infragistics.Web.UI.Framework;
using System.Web.UI;
using Infragistics.Web.UI.Framework.AppStyling;
using Infragistics.Web.UI.Framework.Util;


namespace Infragistics.Web.UI.GridControls
{
	/// <summary>
	/// Class that defines the column grouping in a WebHierarchicalDataGrid. 
	/// It also defines the settings of group by rows, for drag and drop operation, 
	/// and the tooltips of the image button in the column grouping area.
	/// </summary>
	public class GroupingSettings : ObjectBase, IColumnSettings
	{
		
		/// <summary>
		/// These short keys name the stored values and are also what the Resolved properties test
		/// in ViewState. Each key must stay unique and be the same in getter, setter and resolver.
		/// </summary>
		private const string ENABLE_COLUMN_GROUPING = "P0";
		private const string ENABLE_INHERITANCE = "P1";
		private const string GROUPED_ROW_CSS_CLASS = "P2";
		private const string GROUPED_COLUMN_CSS_CLASS = "P3";
		private const string GROUPED_BAND_CSS_CLASS = "P4";
		private const string SHOW_REMOVE_BUTTON = "P5";
		private const string GROUPED_ROW_TEXT_MASK = "P6";
		private const string TOP_DRAG_INDICATOR_CSS_CLASS = "P7";
		private const string MIDDLE_DRAG_INDICATOR_CSS_CLASS = "P8";
		private const string BOTTOM_DRAG_INDICATOR_CSS_CLASS = "P9";
		private const string DRAG_MARKUP_CSS_CLASS = "P10";
		private const string INDENTATION_FACTOR = "P11";
		private const string ASCENDING_IMAGE_URL_PROP = "P12";
		private const string DESCENDING_IMAGE_URL_PROP = "P13";
		private const string ASCENDING_IMAGE_ALT_PROP = "P14";
		private const string DESCENDING_IMAGE_ALT_PROP = "P15";
		private const string INITIAL_EXPAND_STATE = "P16";
		private const string SHOW_BAND_IN_GROUP_BY_AREA = "P17";
        private const string ENABLE_CELL_MERGING = "P18";

		

		
		/// <summary>
		/// Serves both as the DefaultValue attribute and as the getter fallback of
		/// IndentationFactor, so the designer default and the runtime default match.
		/// </summary>
		internal const int DefaultIndentFactor = 20;

		/// <summary>
		/// Default remove-button image names passed to SetupDefaultImages for the plain, hover and
		/// pressed states.
		/// </summary>
		public const string RemoveBtnImageUrl = "ighg_Remove.gif";
		public const string RemoveBtnImageUrlHovered = "ighg_RemoveHover.gif";
		public const string RemoveBtnImageUrlPressed = "ighg_RemovePressed.gif";

		/// <summary>
		/// One instance shared by every GroupingSettings, for columns without a comparer of their
		/// own.
		/// </summary>
		private static DefaultGroupComparer _defaultGroupComparer = new DefaultGroupComparer();

		private GroupedColumns _groupedColumns;		
		private GridBehaviorsImageButton _removeButton;
		private ColumnGroupingSettings _settings;
		private IBand _band;

        /// <summary>
        /// Initialize a new instance of the <see cref="GroupingSettings" /> class.
        /// </summary>
		public GroupingSettings(IBand band)
		{
			// The band may be null. The Resolved properties then use this object's own values, but
			// ResolveCssClass needs a band.
			_band = band;
		}

		#region Public Properties
        /// <summary>
        /// Gets or sets whether to enable column grouping using the "Group By" area.
        /// </summary>
		[LocalizedDescription("LD_GS_P_EnableColumnGrouping")]
		[DefaultValue(DefaultableBoolean.NotSet)]
		[NotifyParentProperty(true)]
		public virtual DefaultableBoolean EnableColumnGrouping
		{
			get
			{
				return GetValue<DefaultableBoolean>(ENABLE_COLUMN_GROUPING, DefaultableBoolean.NotSet);
			}
			set
			{
				SetValue(ENABLE_COLUMN_GROUPING, value);				
			}
		}

        /// <summary>
        /// Gets or sets the ExpandState for rows currently in the "Group By" area. This only applies to collapse / expand columns that were added in grouping.
        /// </summary>
		[LocalizedDescription("LD_GS_P_InitialRowExpandState")]
		[DefaultValue(ExpandState.Expanded)]
		[NotifyParentProperty(true)]
		public ExpandState InitialRowExpandState
		{
			get
			{
				return GetValue<ExpandState>(INITIAL_EXPAND_STATE, ExpandState.Expanded);
			}
			set
			{
				SetValue(INITIAL_EXPAND_STATE, value);
			}
		}


		/// <summary>
		///Determining initial row expanded state from parent or self. 
		/// </summary>
		internal ExpandState InitialRowExpandStateResolved
		{
			get
			{
				// Inherits from the owner band only while nothing is stored in ViewState under
				// this key, so once a value is stored, even one equal to the default, the lookup
				// stops here. The grid itself ends the chain and returns its own value or default.
				// A non-grid band is assumed to be a Band whose owner collection belongs to
				// another IBand.
				if (_band != null && !(_band is WebHierarchicalDataGrid) && this.ViewState[INITIAL_EXPAND_STATE] == null)
				{
					return ((IBand)((Band)_band).OwnerCollection.Owner).GroupingSettings.InitialRowExpandStateResolved;
				}

				return this.InitialRowExpandState;
			}
		}

        /// <summary>
        /// Gets or sets whether or not the band is shown in the "Group By" area.
        /// </summary>
		[LocalizedDescription("LD_GS_P_ShowBandInGroupByArea")]
		[DefaultValue(true)]
		[NotifyParentProperty(true)]
		public bool ShowBandInGroupByArea
		{
			get
			{
				return GetValue<bool>(SHOW_BAND_IN_GROUP_BY_AREA, true);
			}
			set
			{
				SetValue(SHOW_BAND_IN_GROUP_BY_AREA, value);
			}
		}


		/// <summary>
		///Determining Show Band In Group By Area from parent or self. 
		/// </summary>
		internal bool ShowBandInGroupByAreaResolved
		{
			get
			{
				if (_band != null && !(_band is WebHierarchicalDataGrid) && this.ViewState[SHOW_BAND_IN_GROUP_BY_AREA] == null)
				{
					return ((IBand)((Band)_band).OwnerCollection.Owner).GroupingSettings.ShowBandInGroupByAreaResolved;
				}

				return this.ShowBandInGroupByArea;
			}
		}

		/// <summary>
		/// Gets whether children should be serialized.
		/// </summary>
		protected bool ShouldSerializeColumnSettings()
		{
			// Always true, so the designer persists the column settings even when they are empty.
			return (true);
		}

        ///<summary>
        /// Gets the Specific column groupings that can be adjusted (defined) as well as their comparisons.
        ///</summary>			
		[LocalizedDescription("LD_GS_P_ColumnSettings")]
		[Editor("Infragistics.Web.UI.Design.GroupedColumnSettingCollectionTypeEditor,Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[NotifyParentProperty(true)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public ColumnGroupingSettings ColumnSettings
		{
			get
			{				
				// Goes through the explicit interface implementation, which creates the collection
				// on first access.
				return ((IColumnSettings)this).ColumnSettings as ColumnGroupingSettings;
			}
		}

		/// <summary>
		/// Gets whether GroupedColumns should be serialized.
		/// </summary>
		protected bool ShouldSerializeGroupedColumns()
		{
			// Always true, so the designer persists the grouped columns even when they are empty.
			return (true);
		}

        /// <summary>
        /// Gets the collection of columns returned by a query to indicate which fields to group by.
        /// </summary>
		[LocalizedDescription("LD_GS_P_GroupedColumns")]
		[NotifyParentProperty(true)]
		[Editor("Infragistics.Web.UI.Design.GroupedColumnsItemCollectionTypeEditor,Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public GroupedColumns GroupedColumns
		{
			get
			{
				if (null == _groupedColumns)
				{
					
					// Created on first access. If this object is already tracking, the new
					// collection starts tracking at once so later changes reach view state.
					_groupedColumns = new GroupedColumns(this);

					if ((this as IStateManager).IsTrackingViewState)
					{
						((IStateManager)_groupedColumns).TrackViewState();
					}
				}
				
				return _groupedColumns;
			}
		}
		/// <summary>
		/// Gets or sets the CSS class used when rendering a group by row.
		/// </summary>
		[LocalizedDescription("LD_GS_P_GroupedRowCssClass")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		public string GroupedRowCssClass
		{
			get
			{
				return GetValue<string>(GROUPED_ROW_CSS_CLASS, string.Empty);
			}
			set
			{
				SetValue(GROUPED_ROW_CSS_CLASS, value);
				
			}
		}


		/// <summary>
		///Determining Grouped Row CSS class from parent or self. 
		/// </summary>
		internal string GroupedRowCssClassResolved
		{
			get
			{
				if (_band != null && !(_band is WebHierarchicalDataGrid) && this.ViewState[GROUPED_ROW_CSS_CLASS] == null)
				{
					return ((IBand)((Band)_band).OwnerCollection.Owner).GroupingSettings.GroupedRowCssClassResolved;
				}

				return this.GroupedRowCssClass;
			}
		}

        /// <summary>
        /// Gets or sets the CSS Class used for columns rendered within the "Group By" area.
        /// </summary>
		[LocalizedDescription("LD_GS_P_GroupedColumnLabelCssClass")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		public string GroupedColumnLabelCssClass
		{
			get
			{
				return GetValue<string>(GROUPED_COLUMN_CSS_CLASS, string.Empty);
			}
			set
			{
				SetValue(GROUPED_COLUMN_CSS_CLASS, value);
				
			}
		}


		/// <summary>
		///Determining CSS Class used on grouping column from parent or self. 
		/// </summary>
		internal string GroupedColumnLabelCssClassResolved
		{
			get
			{
				if (_band != null && !(_band is WebHierarchicalDataGrid) && this.ViewState[GROUPED_COLUMN_CSS_CLASS] == null)
				{
					return ((IBand)((Band)_band).OwnerCollection.Owner).GroupingSettings.GroupedColumnLabelCssClassResolved;
				}

				return this.GroupedColumnLabelCssClass;
			}
		}

		/// <summary>
		/// Gets or sets the CSS class to apply to a band which is included in a group by row.
		/// </summary>
		[LocalizedDescription("LD_GS_P_GroupedBandCssClass")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		public string GroupedBandCssClass
		{
			get
			{
				return GetValue<string>(GROUPED_BAND_CSS_CLASS, string.Empty);
			}
			set
			{
				SetValue(GROUPED_BAND_CSS_CLASS, value);
				
			}
		}


		/// <summary>
		///Determining CSS Class to apply to a band which is included in a group by row from parent or self. 
		/// </summary>
		internal string GroupedBandCssClassResolved
		{
			get
			{
				if (_band != null && !(_band is WebHierarchicalDataGrid) && this.ViewState[GROUPED_BAND_CSS_CLASS] == null)
				{
					return ((IBand)((Band)_band).OwnerCollection.Owner).GroupingSettings.GroupedBandCssClassResolved;
				}

				return this.GroupedBandCssClass;
			}
		}

        /// <summary>
        /// Gets or sets whether or not to show the remove button in the "Group By" area for each column
        /// </summary>
		[LocalizedDescription("LD_GS_P_ShowRemoveButton")]
		[DefaultValue(true)]
		[NotifyParentProperty(true)]
		public bool ShowRemoveButton
		{
			get
			{
				return GetValue<bool>(SHOW_REMOVE_BUTTON, true);
			}
			set
			{
				SetValue(SHOW_REMOVE_BUTTON, value);
				
			}
		}


		/// <summary>
		///Determining Show a remove button for columns that were grouped from parent or self. 
		/// </summary>
		internal bool ShowRemoveButtonResolved
		{
			get
			{
				if (_band != null && !(_band is WebHierarchicalDataGrid) && this.ViewState[SHOW_REMOVE_BUTTON] == null)
				{
					return ((IBand)((Band)_band).OwnerCollection.Owner).GroupingSettings.ShowRemoveButtonResolved;
				}

				return this.ShowRemoveButton;
			}
		}

        /// <summary>
        /// Gets the properties of the remove button rendered in the "Group By" area for each grouped column.
        /// </summary>
		[LocalizedDescription("LD_GS_P_RemoveButton")]
		[NotifyParentProperty(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[LocalizedCategory("LC_Appearance")]
		public GridBehaviorsImageButton RemoveButton
		{
			get
			{
				if (_removeButton == null)
				{
					InitializeRemoveButton();
				}

				return _removeButton;
			}		
		}

		/// <summary>
		/// Builds a fresh button and replaces the current one. Alt text and image URLs are copied
		/// first from this object's existing button, otherwise from the grid's button, so
		/// rebuilding keeps customised values. Default images are set up in every branch.
		/// </summary>
		internal GridBehaviorsImageButton InitializeRemoveButton()
		{
            WebHierarchicalDataGrid whdg = null;
            if (_band != null)
            {
                if (_band is WebHierarchicalDataGrid)
                {
                    whdg = (WebHierarchicalDataGrid)_band;
                }
                else
                {
                    whdg = ((Band)_band).Owner;
                }

            }

            if (null != whdg)
            {
                GridBehaviorsImageButton btn = new GridBehaviorsImageButton(whdg.RunBot, "", SR.GetString("LD_WHDG_RemoveBtnToolTip"));

                if (this.HasRemoveButton)
                {
                    btn.AltText = _removeButton.AltText;
                    btn.ImageUrl = _removeButton.ImageUrl;
                    btn.HoverImageUrl = _removeButton.HoverImageUrl;
                    btn.PressedImageUrl = _removeButton.PressedImageUrl;
                }
                else if (whdg.GroupingSettings.HasRemoveButton)
                {
                    btn.AltText = whdg.GroupingSettings.RemoveButton.AltText;
                    btn.ImageUrl = whdg.GroupingSettings.RemoveButton.ImageUrl;
                    btn.HoverImageUrl = whdg.GroupingSettings.RemoveButton.HoverImageUrl;
                    btn.PressedImageUrl = whdg.GroupingSettings.RemoveButton.PressedImageUrl;
                }

                _removeButton = btn;
            }
            else
            {
                _removeButton = new GridBehaviorsImageButton(new RunBot(whdg), "", SR.GetString("LD_WHDG_RemoveBtnToolTip"));
            }

			_removeButton.SetupDefaultImages(RemoveBtnImageUrl, RemoveBtnImageUrlHovered, RemoveBtnImageUrlPressed);

			return _removeButton;
		}

		/// <summary>
		/// Checks the field directly, so asking does not create the button the way reading
		/// RemoveButton does.
		/// </summary>
		internal bool HasRemoveButton
		{
			get
			{
				return _removeButton != null;
			}
		}

		/// <summary>
		/// Gets or sets a string value that specifies how group by rows should be rendered.
		/// </summary>
		[LocalizedDescription("LD_GS_P_GroupedRowTextMask")]
		[DefaultValue("{0}: {1} ({2})")]
		[NotifyParentProperty(true)]
		public string GroupedRowTextMask
		{
			get
			{
				return GetValue<string>(GROUPED_ROW_TEXT_MASK, "{0}: {1} ({2})");
			}
			set
			{
				SetValue(GROUPED_ROW_TEXT_MASK, value);
				
			}
		}


		/// <summary>
		///Determining 'Grouped Row Text' any declarative format strings used to format the Group and Group Count from parent or self. 
		/// </summary>
		internal string GroupedRowTextMaskResolved
		{
			get
			{
				if (_band != null && !(_band is WebHierarchicalDataGrid) && this.ViewState[GROUPED_ROW_TEXT_MASK] == null)
				{
					return ((IBand)((Band)_band).OwnerCollection.Owner).GroupingSettings.GroupedRowTextMaskResolved;
				}

				return this.GroupedRowTextMask;
			}
		}
        /// <summary>
        /// Gets or sets the indentation between nested bands, which includes an increased indentation, on the left, for group by rows.
        /// </summary>
		[LocalizedDescription("LD_GS_P_IndentationFactor")]
		[DefaultValue(DefaultIndentFactor)]
		[NotifyParentProperty(true)]
		public int IndentationFactor
		{
			get
			{
				return GetValue<int>(INDENTATION_FACTOR, DefaultIndentFactor);
			}
			set
			{
				SetValue(INDENTATION_FACTOR, value);				
			}
		}


		/// <summary>
		///Determining indentation between nested bands, which includes an increased indentation, on the left, for group by rows from parent or self. 
		/// </summary>
		internal int IndentationFactorResolved
		{
			get
			{
				if (_band != null && !(_band is WebHierarchicalDataGrid) && this.ViewState[INDENTATION_FACTOR] == null)
				{
					return ((IBand)((Band)_band).OwnerCollection.Owner).GroupingSettings.IndentationFactorResolved;
				}

				return this.IndentationFactor;
			}
		}

		/// <summary>
		/// Gets or sets the CSS class to apply to the top drag indicator indicating dropping between bands or columns.
		/// </summary>
		[LocalizedDescription("LD_P_TopDragIndicatorCssClass")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		public string TopDragIndicatorCssClass
		{
			get
			{
				return GetValue(TOP_DRAG_INDICATOR_CSS_CLASS, "");
			}
			set
			{
				SetValue(TOP_DRAG_INDICATOR_CSS_CLASS, value);
				
			}
		}


		/// <summary>
		///Determining TopDragIndicatorCssClass from parent or self. 
		/// </summary>
		internal string TopDragIndicatorCssClassResolved
		{
			get
			{
				if (_band != null && !(_band is WebHierarchicalDataGrid) && this.ViewState[TOP_DRAG_INDICATOR_CSS_CLASS] == null)
				{
					return ((IBand)((Band)_band).OwnerCollection.Owner).GroupingSettings.TopDragIndicatorCssClassResolved;
				}

				return this.TopDragIndicatorCssClass;
			}
		}

		/// <summary>
		/// Gets or sets the CSS class to apply to the middle drag indicator indicating dropping to change sort order for grouping.
		/// </summary>
		[LocalizedDescription("LD_P_MiddleDragIndicatorCssClass")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		public string MiddleDragIndicatorCssClass
		{
			get
			{
				return GetValue(MIDDLE_DRAG_INDICATOR_CSS_CLASS, "");
			}
			set
			{
				SetValue(MIDDLE_DRAG_INDICATOR_CSS_CLASS, value);
				
			}
		}


		/// <summary>
		///Determining MiddleDragIndicatorCssClass from parent or self. 
		/// </summary>
		internal string MiddleDragIndicatorCssClassResolved
		{
			get
			{
				if (_band != null && !(_band is WebHierarchicalDataGrid) && this.ViewState[MIDDLE_DRAG_INDICATOR_CSS_CLASS] == null)
				{
					return ((IBand)((Band)_band).OwnerCollection.Owner).GroupingSettings.MiddleDragIndicatorCssClassResolved;
				}

				return this.MiddleDragIndicatorCssClass;
			}
		}

		/// <summary>
		/// Gets or sets the CSS class to apply to the bottom drag indicator indicating dropping between bands or columns.
		/// </summary>
		[LocalizedDescription("LD_P_BottomDragIndicatorCssClass")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		public string BottomDragIndicatorCssClass
		{
			get
			{
				return GetValue(BOTTOM_DRAG_INDICATOR_CSS_CLASS, "");
			}
			set
			{
				SetValue(BOTTOM_DRAG_INDICATOR_CSS_CLASS, value);
				
			}
		}


		/// <summary>
		///Determining BottomDragIndicatorCssClass from parent or self. 
		/// </summary>
		internal string BottomDragIndicatorCssClassResolved
		{
			get
			{
				if (_band != null && !(_band is WebHierarchicalDataGrid) && this.ViewState[BOTTOM_DRAG_INDICATOR_CSS_CLASS] == null)
				{
					return ((IBand)((Band)_band).OwnerCollection.Owner).GroupingSettings.BottomDragIndicatorCssClassResolved;
				}

				return this.BottomDragIndicatorCssClass;
			}
		}

		/// <summary>
		/// Gets or sets the CSS class to apply to the column header that is being dragged when the mouse is down.
		/// </summary>
		[LocalizedDescription("LD_P_DragMarkupCssClass")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		public string DragMarkupCssClass
		{
			get
			{
				return GetValue(DRAG_MARKUP_CSS_CLASS, "");
			}
			set
			{
				SetValue(DRAG_MARKUP_CSS_CLASS, value);
				
			}
		}


		/// <summary>
		///Determining DragMarkupCssClass from parent or self. 
		/// </summary>
		internal string DragMarkupCssClassResolved
		{
			get
			{
				if (_band != null && !(_band is WebHierarchicalDataGrid) && this.ViewState[DRAG_MARKUP_CSS_CLASS] == null)
				{
					return ((IBand)((Band)_band).OwnerCollection.Owner).GroupingSettings.DragMarkupCssClassResolved;
				}

				return this.DragMarkupCssClass;
			}
		}

		/// <summary>
		/// Gets or sets the URL of the image that appears in the column in the "Group By" area indicating ascending sort order.
		/// </summary>
		[LocalizedDescription("LD_GS_P_AscendingImageUrl")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[UrlProperty]
        [Editor("Infragistics.Web.UI.Design.GridBehaviorImageBtnUrlEditor,Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [LocalizedCategory("LC_Appearance")]
		public string AscendingImageUrl
		{
			get
			{
				return GetValue<string>(ASCENDING_IMAGE_URL_PROP, string.Empty);
			}
			set
			{
				SetValue(ASCENDING_IMAGE_URL_PROP, value);
				
			}
		}


		/// <summary>
		///Determining AscendingImageUrl from parent or self. 
		/// </summary>
		internal string AscendingImageUrlResolved
		{
			get
			{
				if (_band != null && !(_band is WebHierarchicalDataGrid) && this.ViewState[ASCENDING_IMAGE_URL_PROP] == null)
				{
					return ((IBand)((Band)_band).OwnerCollection.Owner).GroupingSettings.AscendingImageUrlResolved;
				}

				return this.AscendingImageUrl;
			}
		}

		/// <summary>
		/// Gets or sets the URL of the image that appears in the column in the "Group By" area indicating descending sort order.
		/// </summary>
		[LocalizedDescription("LD_GS_P_DescendingImageUrl")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[UrlProperty]
        [Editor("Infragistics.Web.UI.Design.GridBehaviorImageBtnUrlEditor,Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [LocalizedCategory("LC_Appearance")]
		public string DescendingImageUrl
		{
			get
			{
				return GetValue<string>(DESCENDING_IMAGE_URL_PROP, string.Empty);
			}
			set
			{
				SetValue(DESCENDING_IMAGE_URL_PROP, value);
				
			}
		}


		/// <summary>
		///Determining DescendingImageUrl from parent or self. 
		/// </summary>
		internal string DescendingImageUrlResolved
		{
			get
			{
				if (_band != null && !(_band is WebHierarchicalDataGrid) && this.ViewState[DESCENDING_IMAGE_URL_PROP] == null)
				{
					return ((IBand)((Band)_band).OwnerCollection.Owner).GroupingSettings.DescendingImageUrlResolved;
				}

				return this.DescendingImageUrl;
			}
		}

		/// <summary>
		///  Gets or sets the alternate text displayed for the ascending image. 
		/// </summary>
		[LocalizedDescription("LD_WDG_S_P_AscendingImageAltText")]
		[DefaultValue("Ascending")]
		[NotifyParentProperty( true )]
		[LocalizedCategory( "LC_Appearance" )]
		public string AscendingImageAltText
		{
			get
			{	
				// The runtime default comes from a localized resource, not from the literal in the
				// DefaultValue attribute.
				return GetValue<string>( ASCENDING_IMAGE_ALT_PROP, SR.GetString("LD_WDG_S_P_AscendingImageToolTip") );
			}
			set
			{
				SetValue(ASCENDING_IMAGE_ALT_PROP, value);				
			}
		}


		/// <summary>
		///Determining the alternate text displayed for the ascending image. from parent or self. 
		/// </summary>
		internal string AscendingImageAltTextResolved
		{
			get
			{
				if (_band != null && !(_band is WebHierarchicalDataGrid) && this.ViewState[ASCENDING_IMAGE_ALT_PROP] == null)
				{
					return ((IBand)((Band)_band).OwnerCollection.Owner).GroupingSettings.AscendingImageAltTextResolved;
				}

				return this.AscendingImageAltText;
			}
		}

		/// <summary>
		/// Gets or sets the alternate text displayed for the descending image.
		/// </summary>
		[LocalizedDescription("LD_WDG_S_P_DescendingImageAltText")]
		[DefaultValue("Descending")]
		[NotifyParentProperty( true )]
		[LocalizedCategory( "LC_Appearance" )]
		public string DescendingImageAltText
		{
			get
			{	
				return GetValue<string>( DESCENDING_IMAGE_ALT_PROP, SR.GetString("LD_WDG_S_P_DescendingImageToolTip") );
			}
			set
			{
				SetValue(DESCENDING_IMAGE_ALT_PROP, value);				
			}
		}


		/// <summary>
		///Determining the alternate text displayed for the descending image from parent or self. 
		/// </summary>
		internal string DescendingImageAltTextResolved
		{
			get
			{
				if (_band != null && !(_band is WebHierarchicalDataGrid) && this.ViewState[DESCENDING_IMAGE_ALT_PROP] == null)
				{
					return ((IBand)((Band)_band).OwnerCollection.Owner).GroupingSettings.DescendingImageAltTextResolved;
				}

				return this.DescendingImageAltText;
			}
		}

        /// <summary>
        /// Gets or sets whether to enable cell merging for grouped cells.
        /// </summary>
        [LocalizedDescription("LD_GS_P_EnableCellMerging")]
        [DefaultValue(false)]
        [NotifyParentProperty(true)]
        public virtual bool EnableCellMerging
        {
            get
            {
                return GetValue<bool>(ENABLE_CELL_MERGING, false);
            }
            set
            {
                SetValue(ENABLE_CELL_MERGING, value);
            }
        }

		#endregion Public Properties

        /// <summary>
        /// Gets the <see cref="IGroupEqualityComparer" /> associated with a particular column.
        /// </summary>
        /// <param name="columnKey">The key of the column to check.</param>
        /// <returns>An <see cref="IGroupEqualityComparer"/>.</returns>
		public IGroupEqualityComparer ResolveGroupComparer( string columnKey )
		{
			// Falls back to the shared default comparer when the column has no setting or its
			// setting has no comparer. A null here means the key has no setting.
			var colSetting = this.ColumnSettings[columnKey];
			if ( colSetting != null && colSetting.GroupComparer != null )
			{
				return colSetting.GroupComparer;
			}
			else
			{
				//this will always be changeable so for now don't want to cache on columnsetting
				return _defaultGroupComparer;
			}
		}

		#region IColumnSettings Members

		ColumnSettingCollection IColumnSettings.ColumnSettings
		{
			get 
			{

				// Same lazy creation and tracking rule as GroupedColumns.
				if (_settings == null)
				{

					_settings = new ColumnGroupingSettings();

					if ((this as IStateManager).IsTrackingViewState)
					{
						((IStateManager)_settings).TrackViewState();
					}


				}
							
				return _settings;
			}

		}

		string IColumnSettings.ItemName
		{
			get 
			{
				return SR.GetString("ColumnGroupingSettingName");
			}
		}
		#endregion IColumnSettings Members

		#region Client Code

		#region SaveClientProperties

		/// <summary>
		/// Saves the client properties for this object.
		/// </summary>
		protected override void SaveClientProperties()
		{
            // Grouping enablement is sent in resolved form, so a band that leaves it NotSet
            // reports what its parents decide.
            this.WriteClientOnlyProperty("csEnbl", this.EnableColumnGroupingResolved );
			
			this.WriteClientOnlyProperty("gsTopDrgCss", this.ResolveCssClass( TopDragIndicatorCssClassResolved, 17 ) );
            this.WriteClientOnlyProperty("gsMddlDrgCss", this.ResolveCssClass(MiddleDragIndicatorCssClassResolved, 18));
            this.WriteClientOnlyProperty("gsBtmDrgCss", this.ResolveCssClass( BottomDragIndicatorCssClassResolved, 19 ) );
			this.WriteClientOnlyProperty("gsDrgMarkCss", this.DragMarkupCssClassResolved);
			this.WriteClientOnlyProperty("gsShowRemvBtn", this.ShowRemoveButtonResolved);

            // The same label class is combined with three different style roles.
            this.WriteClientOnlyProperty("rghtEdgeCss", this.ResolveCssClass(this.GroupedColumnLabelCssClassResolved, 14));
            this.WriteClientOnlyProperty("midCss", this.ResolveCssClass(this.GroupedColumnLabelCssClassResolved, 12));
            this.WriteClientOnlyProperty("lftEdgeCss", this.ResolveCssClass(this.GroupedColumnLabelCssClassResolved, 20));


            // Cell merging is sent as set on this object. It has no resolved form and is not
            // inherited from parent bands.
            this.WriteClientOnlyProperty("ecm", this.EnableCellMerging);
            // These get only the role classes, with no configurable class added.
            this.WriteClientOnlyProperty("mcc", this.ResolveCssClass("", 21 ));
            this.WriteClientOnlyProperty("mce", this.ResolveCssClass("", 24));


			base.SaveClientProperties();
		}
		#endregion //SaveClientProperties

		#region SaveViewState Overrides
		/// <summary>
		/// Overridden. Returns an object that contains the stored data for this object.
		/// </summary>
		/// <returns>An object containing the stored data for this object. </returns>
		protected override object SaveViewState()
		{
			// Slot order is fixed: 0 base state, 1 grouped columns, 2 remove button, 3 column
			// settings, and LoadViewState reads the same indexes. A child that was never created
			// saves null, so loading does not create it.
			return new ArrayList { base.SaveViewState(),
				(_groupedColumns != null ? ((IStateManager)this.GroupedColumns).SaveViewState() : null),
				(_removeButton != null ? ((IStateManager)this.RemoveButton).SaveViewState() : null),
				(_settings != null ? ((IStateManager)this.ColumnSettings).SaveViewState() : null)
				
				
				
				};
		}
		#endregion //SaveViewState Overrides

		#region LoadViewState Overrides
		/// <summary>
		/// Overridden. Restores view-state information.
		/// </summary>
		/// <param name="state">Either a null reference (Visual Basic Nothing) or a System.Web.UI.Pair that contains view-state information.</param>
		protected override void LoadViewState(object state)
		{
			// Expects the four-slot list built by SaveViewState. Grouped columns and column
			// settings load before the base state, and the remove button loads after it.
			ArrayList list = (ArrayList)state;
			if (list[1] != null)
				((IStateManager)this.GroupedColumns).LoadViewState(list[1]);

			//Must load the child settings before base.LoadViewState for IsItemDirty to work
			if (list[3] != null)
				((IStateManager)this.ColumnSettings).LoadViewState(list[3]);

			base.LoadViewState(list[0]);
			// Reading RemoveButton here builds the button if needed before its state is applied.
			if (list[2] != null)
				((IStateManager)this.RemoveButton).LoadViewState(list[2]);
		}
		#endregion //LoadViewState Overrides

		#region TrackViewState Overrides
		/// <summary>
		/// Overridden. Instructs the control to track changes made to its data
		/// </summary>
		protected override void TrackViewState()
		{
			
			base.TrackViewState();
			// Only children already created are told to track. Those made later start tracking in
			// their getters.
			if ((this as IStateManager).IsTrackingViewState)
			{
				if (_groupedColumns != null)
				{
					((IStateManager)_groupedColumns).TrackViewState();
				}
				if (_removeButton != null)
				{
					((IStateManager)_removeButton).TrackViewState();
				}
				if (_settings != null)
				{
					((IStateManager)_settings).TrackViewState();
				}
			}
		}
		#endregion //TrackViewState Overrides

		#region SaveClientCollections Overrides
		/// <summary>
		/// Adds collections associated with this object to a collection to be serialized into client code.
		/// </summary>
		/// <param name="collectionList">Collection of collections that can be added to.</param>
		protected override void SaveClientCollections(ArrayList collectionList)
		{
			base.SaveClientCollections(collectionList);
			// This order is a contract with LoadClientCollections and
			// LoadClientCollectionsTransactionList, which read grouped columns at index 0 and
			// column settings at index 1. Reading the properties here creates both collections if
			// needed.
			collectionList.Add(this.GroupedColumns);
			collectionList.Add(this.ColumnSettings);
		}
		#endregion //SaveClientCollections Overrides

		#region SaveClientObjects Overrides
		/// <summary>
		/// Adds objects associated with this object to a collection to be serialized into client code.
		/// </summary>
		/// <param name="propertyObjectList">Collection of objects that can be added to.</param>
		protected override void SaveClientObjects(ArrayList propertyObjectList)
		{
			base.SaveClientObjects(propertyObjectList);
			// The remove button is always sent, so the getter creates it if missing.
			// LoadClientObjects expects it right after the base objects.
			propertyObjectList.Add(this.RemoveButton);
		}
		#endregion //SaveClientObjects Overrides

		#region LoadClientObjects Overrides
		/// <summary>
		/// Restores the client state of objects contained or managed by this object.
		/// </summary>
		/// <param name="objects">Collection of client states of objects used to restore the sub-objects used by this object.</param>
		/// <returns>Total number of objects that were restored from within the object array</returns>
		protected override int LoadClientObjects(Object[] objects)
		{
			// The base reports how many slots it consumed, and the button state sits at the next
			// one. If the base used 2 slots, the button reads objects[2] and 3 is returned.
			int increment = base.LoadClientObjects(objects);
			((IClientState)this.RemoveButton).LoadClientState(objects[increment] as object[]);
			return increment + 1;
		}
		#endregion //LoadClientObjects Overrides

		#region LoadClientCollections Overrides
		/// <summary>
		/// Restores the client state of collections managed by this object.
		/// </summary>
		/// <param name="collections">Collection of client states used to restore the collections.</param>
		protected override void LoadClientCollections(Object[] collections)
		{
			// Keys of the first dictionary are grouped-column indexes written as strings. Keys of
			// the second are column keys.
			if (collections.Length > 0)
			{
				//Set Groupby collections
				Dictionary<string, object> tempGroupColList = collections[0] as Dictionary<string, object>;
				foreach (KeyValuePair<string, object> pair in tempGroupColList)
				{
					int index;
					// Keys that are not integers are skipped.
					if (int.TryParse(pair.Key, out index))
					{
						// An index outside the current list does not place a column at that index.
						// A new column is appended instead, so key "5" on a two-item list fills
						// position 2.
						var groupCol = index > -1 && index < this.GroupedColumns.Count ? this.GroupedColumns[index] : null;
						if (groupCol == null)
						{
							groupCol = new GroupedColumn();
							this.GroupedColumns.Add(groupCol);
						}

						if (groupCol != null)
							((IClientState)groupCol).LoadClientProperties(pair.Value as object[]);
					}
				}

				//Set Group by setting collections
				Dictionary<string, object> tempGroupSettingColList = collections[1] as Dictionary<string, object>;
				foreach (KeyValuePair<string, object> pair in tempGroupSettingColList)
				{
					// A setting missing for this column key is created with that key before its
					// properties are loaded.
					var groupSetting = this.ColumnSettings[pair.Key];
					if (groupSetting == null)
					{
						groupSetting = new ColumnGroupingSetting();
						groupSetting.ColumnKey = pair.Key;
						this.ColumnSettings.Add(groupSetting);
					}

					if (groupSetting != null)
						((IClientState)groupSetting).LoadClientProperties(pair.Value as object[]);
				}

			}
		}
		#endregion //LoadClientCollections Overrides

		#region LoadClientCollectionsTransactionList Overrides
		/// <summary>
		/// Restores the client state of collections managed by this object when the client state is stored in a transaction list.
		/// </summary>
		/// <param name="collections">Collection of client states used to restore the collections.</param>
		protected override void LoadClientCollectionsTransactionList(Object[] collections)
		{
			// Transaction entries carry the column key at position 0. Grouped columns are only
			// added when missing, with no further properties applied. Settings also carry a
			// property index at position 1 and its value at position 2.
			base.LoadClientCollectionsTransactionList(collections);

			Dictionary<string, object> tempGroupColList = collections[0] as Dictionary<string, object>;
			if (tempGroupColList != null && tempGroupColList.Count > 0)
			{
				foreach (KeyValuePair<string, object> pair in tempGroupColList)
				{
					object[] positionalProps = (object[])pair.Value;
					var groupCol = this.GroupedColumns[(string)positionalProps[0]];
					if (groupCol == null)
					{
						groupCol = new GroupedColumn((string)positionalProps[0]);
						this.GroupedColumns.Add(groupCol);
					}
				}
			}

			Dictionary<string, object> tempGroupSettingColList = collections[1] as Dictionary<string, object>;
			if (tempGroupSettingColList != null && tempGroupSettingColList.Count > 0)
			{
				foreach (KeyValuePair<string, object> pair in tempGroupSettingColList)
				{
					object[] positionalProps = (object[])pair.Value;
					var groupSetting = this.ColumnSettings[(string)positionalProps[0]];
					if (groupSetting == null)
					{
						groupSetting = new ColumnGroupingSetting();
						groupSetting.ColumnKey = (string)positionalProps[0];
						this.ColumnSettings.Add(groupSetting);
					}

					if (groupSetting != null)
						((IClientState)groupSetting).LoadPositionalProperty((int)positionalProps[1], positionalProps[2]);
				}
			}
		}
		#endregion //LoadClientCollectionsTransactionList Overrides

		/// <summary>
		/// Builds a class string from the grid style class for the given role, followed by the
		/// configured class when that is non-empty. With a role class "a" and a property class "b"
		/// the result is "a b". With a null or empty property class it is just "a". Unlike the
		/// Resolved properties, this needs a band, since it reaches the grid through it.
		/// </summary>
		private string ResolveCssClass( string propertyClass, int role )
		{
            WebHierarchicalDataGrid whdg = null;
            if (_band is WebHierarchicalDataGrid)
            {
                whdg = (WebHierarchicalDataGrid)_band;
            }
            else
            {
                whdg = ((Band)_band).Owner;
            }

			string cssClass = whdg.RunBot.StyleBot.GetStyleClassString( role );
			if ( propertyClass != null && propertyClass.Length > 0 )
			{
				cssClass += " " + propertyClass;
			}
			return cssClass;
		}

		#endregion //Client Code


		#region Internal

		internal IBand Band
		{
			get
			{
				return _band;
			}


		}

		/// <summary>
		///determine if the grouping area is enable from parent or self. 
		/// </summary>
		internal bool EnableColumnGroupingResolved
		{
            get
            {

                // NotSet defers to the owner band, and at the grid or with no band NotSet counts
                // as enabled. Only an explicit True enables and any other value disables, so a
                // child band can turn grouping off under an enabled parent.
                if (this.EnableColumnGrouping == DefaultableBoolean.NotSet)
                {
                    return (_band == null || _band is WebHierarchicalDataGrid ||
                        ((IBand)((Band)_band).OwnerCollection.Owner).GroupingSettings.EnableColumnGroupingResolved);
                }

                if (this.EnableColumnGrouping == DefaultableBoolean.True)
                {
                    return true;
                }

                return false;
            }
		}

		/// <summary>
		/// The address is a list of indexes joined by '_'. The first segment is skipped and stands
		/// for the grid itself. Each later segment indexes the child bands of the band reached so
		/// far, so "0_2_1" resolves to whdg.Bands[2].Bands[1]. An address with no '_' resolves to
		/// the grid, and a non-numeric later segment makes int.Parse throw.
		/// </summary>
		private IBand GetBandFromStringAddress( WebHierarchicalDataGrid whdg, string bandAdr )
		{
			string[] bandIdxs = bandAdr.Split(new char[] { '_' });

			IBand currentBand = null;

			for (int i = 0; i < bandIdxs.Length; i++)
			{
				if (i == 0)
				{
					currentBand = whdg;
				}
				else
				{
					currentBand = currentBand.Bands[int.Parse(bandIdxs[i])];
				}
			}

			return currentBand;
		}

		private void ResetGridViewForGrouping( WebHierarchicalDataGrid whdg )
		{
			// Clearing the records and requiring data binding make the grid rebuild its rows under
			// the new grouping.
			whdg.GridView.PartialResetToDefault();
			whdg.GridView.RequireRecordsClear = true;
			whdg.GridView.RequireDataBinding(true);
		}

		#endregion

		#region Overrides
		/// <summary>
		/// Returns en empty string.
		/// </summary>
		/// <returns>An empty string.</returns>
		public override string ToString()
		{
			return string.Empty;
		}

		#endregion //Overrides

		#region Internal Methods
		/// <summary>
		/// Applies one group-by change sent from the client. Each branch follows the same order:
		/// raise OnGroupedColumnsChanging, and only when it returns false change the collection,
		/// reset the grid view, then raise OnGroupedColumnsChanged. A true return from the changing
		/// event cancels the whole action. Null is returned for unknown types, cancelled actions,
		/// columns that are not grouped, and actions that ask for no client follow-up.
		/// </summary>
		internal WHDG_CallBackAction ProcessCallBack( WebHierarchicalDataGrid whdg, string type, Dictionary<string, object> actionInfo )
		{

			if ( type == "removeGrpCol" )
			{
				// The target band comes from the address sent by the client, not from this
				// object's band, so any instance can change the grouping of any band in the grid.
				IBand tempBand = GetBandFromStringAddress( whdg, actionInfo["bandAdr"] as string );

				if ( tempBand != null )
				{
					string colKey = actionInfo["colKey"] as string;
					GroupedColumn tempGroupedColumn = tempBand.GroupingSettings.GroupedColumns[colKey];

					if ( tempGroupedColumn != null )
					{
						if ( !whdg.OnGroupedColumnsChanging( tempBand, GroupByChangeAction.Ungroup, new GroupedColumn[] { tempGroupedColumn } ) )
						{
							//remove column
							tempBand.GroupingSettings.GroupedColumns.Remove( tempGroupedColumn );

							//reset grid view
							this.ResetGridViewForGrouping( whdg );

							whdg.OnGroupedColumnsChanged( tempBand, GroupByChangeAction.Ungroup );

							// This is read only after the change is applied, so it decides whether
							// a callback action goes back, not whether the column is removed. A
							// missing key throws.
							bool fireEvnt = (bool)actionInfo["fireEvnt"];

							if ( fireEvnt )
							{
								return new WHDG_CallBackAction( WHDG_CallBackAction.types.GroupingRemoval, tempBand.BandIndexAddress );
							}
						}
					}
				}
			}
			else if ( type == "removeGrpColRng" )
			{
				IBand tempBand = GetBandFromStringAddress( whdg, actionInfo["bandAdr"] as string );

				object[] colKeys = actionInfo["colKeys"] as object[];

				if ( tempBand != null && colKeys != null )
				{
					GroupedColumn[] groupedCols = new GroupedColumn[colKeys.Length];

					for ( int i = 0; i < colKeys.Length; i++ )
					{
						string colKey = (string)colKeys[i];
						groupedCols[i] = tempBand.GroupingSettings.GroupedColumns[colKey];
					}
					// Keys that are not currently grouped are dropped. The events still fire, with
					// an empty array, when none of them match.
					groupedCols = Array.FindAll( groupedCols, c => c != null );

					// This range branch never returns an action, so it always ends in null.
					if ( !whdg.OnGroupedColumnsChanging( tempBand, GroupByChangeAction.Ungroup, groupedCols ) )
					{
						for ( int i = 0; i < groupedCols.Length; i++ )
						{
							//remove column
							tempBand.GroupingSettings.GroupedColumns.Remove( groupedCols[i] );
						}

						//reset grid view
						this.ResetGridViewForGrouping( whdg );

						whdg.OnGroupedColumnsChanged( tempBand, GroupByChangeAction.Ungroup );
					}
				}
			}
			// add to groupby
			else if ( type == "addGrpCol" )
			{
				IBand tempBand = GetBandFromStringAddress( whdg, actionInfo["bandAdr"] as string );

				if ( tempBand != null )
				{
					//make groupedColumn
					string colKey = actionInfo["colKey"] as string;
					GroupedColumn tempGroupedColumn = new GroupedColumn( colKey );
					// The sort direction is optional. Without it the new column keeps the
					// direction its constructor gives it.
					if ( actionInfo.ContainsKey( "sortDir" ) && actionInfo["sortDir"] != null )
					{
						tempGroupedColumn.SortDirection = (GroupingSortDirection)actionInfo["sortDir"];
					}



					if ( !whdg.OnGroupedColumnsChanging( tempBand, GroupByChangeAction.Group, new GroupedColumn[] { tempGroupedColumn } ) )
					{
						tempBand.GroupingSettings.GroupedColumns.Add( tempGroupedColumn );

						//reset grid view
						this.ResetGridViewForGrouping( whdg );

						whdg.OnGroupedColumnsChanged( tempBand, GroupByChangeAction.Group );

						bool fireEvnt = (bool)actionInfo["fireEvnt"];

						if ( fireEvnt )
						{
							return new WHDG_CallBackAction( WHDG_CallBackAction.types.AddedGroupCol, tempBand.BandIndexAddress );
						}
					}
				}
			}
			else if ( type == "insertGrpCol" )
			{
				IBand tempBand = GetBandFromStringAddress( whdg, actionInfo["bandAdr"] as string );

				if ( tempBand != null )
				{
					//make groupedColumn
					string colKey = actionInfo["colKey"] as string;
					GroupedColumn tempGroupedColumn = new GroupedColumn( colKey );
					if ( actionInfo.ContainsKey( "sortDir" ) && actionInfo["sortDir"] != null )
					{
						tempGroupedColumn.SortDirection = (GroupingSortDirection)actionInfo["sortDir"];
					}

					// colIdx is required, and the cast throws when it is missing or not an int.
					int groupColIdx = (int)actionInfo["colIdx"];

					if ( !whdg.OnGroupedColumnsChanging( tempBand, GroupByChangeAction.Group, new GroupedColumn[] { tempGroupedColumn } ) )
					{
						// An index at or past the end appends instead of inserting. Unlike
						// addGrpCol, this branch always returns an action.
						if ( groupColIdx >= tempBand.GroupingSettings.GroupedColumns.Count )
						{
							tempBand.GroupingSettings.GroupedColumns.Add( tempGroupedColumn );
						}
						else
						{
							tempBand.GroupingSettings.GroupedColumns.Insert( groupColIdx, tempGroupedColumn );
						}

						//reset grid view
						this.ResetGridViewForGrouping( whdg );

						whdg.OnGroupedColumnsChanged( tempBand, GroupByChangeAction.Group );

						return new WHDG_CallBackAction( WHDG_CallBackAction.types.AddedGroupCol, tempBand.BandIndexAddress );
					}
				}

			}
			else if ( type == "moveGrpCol" )
			{
				IBand tempBand = GetBandFromStringAddress( whdg, actionInfo["bandAdr"] as string );

				if ( tempBand != null )
				{
					string colKey = actionInfo["colKey"] as string;
					GroupedColumn tempGroupedColumn = tempBand.GroupingSettings.GroupedColumns[colKey];
					int groupColIdx = (int)actionInfo["colIdx"];

					if ( !whdg.OnGroupedColumnsChanging( tempBand, GroupByChangeAction.Move, new GroupedColumn[] { tempGroupedColumn }, groupColIdx ) )
					{
						// A target index at or past the end moves the column to the last position.
						if ( groupColIdx >= tempBand.GroupingSettings.GroupedColumns.Count )
						{
							tempBand.GroupingSettings.GroupedColumns.Remove( tempGroupedColumn );
							tempBand.GroupingSettings.GroupedColumns.Add( tempGroupedColumn );
						}
						else
						{
							// The column now at the target index is captured before the removal,
							// and the moved column is reinserted just ahead of it. Moving D to 1
							// in [A,B,C,D] gives [A,D,B,C]. Moving A to 2 captures C, leaves
							// [B,C,D] after removal, and inserts at 1 to give [B,A,C,D].
							GroupedColumn switchWith = tempBand.GroupingSettings.GroupedColumns[groupColIdx];
							tempBand.GroupingSettings.GroupedColumns.Remove( tempGroupedColumn );
							groupColIdx = tempBand.GroupingSettings.GroupedColumns.IndexOf( switchWith );
							tempBand.GroupingSettings.GroupedColumns.Insert( groupColIdx, tempGroupedColumn );
						}

						//reset grid view
						this.ResetGridViewForGrouping( whdg );

						whdg.OnGroupedColumnsChanged( tempBand, GroupByChangeAction.Move );

						return new WHDG_CallBackAction( WHDG_CallBackAction.types.MovedGroupCol, tempBand.BandIndexAddress );
					}
				}

			}
			// add to groupby range
			else if ( type == "addGrpColRng" )
			{
				IBand tempBand = GetBandFromStringAddress( whdg, actionInfo["bandAdr"] as string );

				object[] colInfo = actionInfo["colInfo"] as object[];

				if ( tempBand != null && colInfo != null )
				{
					GroupedColumn[] newGroupedCols = new GroupedColumn[colInfo.Length];

					for ( int i = 0; i < colInfo.Length; i++ )
					{
						Dictionary<string, object> colInf = colInfo[i] as Dictionary<string, object>;

						string colKey = colInf["colKey"] as string;
						GroupedColumn tempCol = new GroupedColumn( colKey );
						if ( colInf.ContainsKey( "sortDir" ) && colInf["sortDir"] != null )
						{
							tempCol.SortDirection = (GroupingSortDirection)colInf["sortDir"];
						}
						newGroupedCols[i] = tempCol;
					}

					if ( !whdg.OnGroupedColumnsChanging( tempBand, GroupByChangeAction.Group, newGroupedCols ) )
					{
						// Columns are appended in the order the client sent them.
						for ( int i = 0; i < newGroupedCols.Length; i++ )
						{
							tempBand.GroupingSettings.GroupedColumns.Add( newGroupedCols[i] );
						}

						//reset grid view
						this.ResetGridViewForGrouping( whdg );

						whdg.OnGroupedColumnsChanged( tempBand, GroupByChangeAction.Group );
					}
				}
			}
			// sort order change
			else if ( type == "chngGrpColSortDir" )
			{
				IBand tempBand = GetBandFromStringAddress( whdg, actionInfo["bandAdr"] as string );

				if ( tempBand != null )
				{
					string colKey = actionInfo["colKey"] as string;
					// Unlike the add branches, sortDir is required here, and the cast throws when
					// it is absent.
					GroupingSortDirection sortDir = (GroupingSortDirection)actionInfo["sortDir"];

					GroupedColumn tempGroupedColumn = tempBand.GroupingSettings.GroupedColumns[colKey];

					if ( tempGroupedColumn != null )
					{
						if ( !whdg.OnGroupedColumnsChanging( tempBand, GroupByChangeAction.ChangeSortDirection, new GroupedColumn[] { tempGroupedColumn } ) )
						{
							tempGroupedColumn.SortDirection = sortDir;

							//reset grid view
							this.ResetGridViewForGrouping( whdg );

							whdg.OnGroupedColumnsChanged( tempBand, GroupByChangeAction.ChangeSortDirection );

							return new WHDG_CallBackAction( WHDG_CallBackAction.types.ChangeGroupingSortOrder, tempBand.BandIndexAddress );
						}
					}
				}
			}

			return null;
		}
		#endregion //Internal Methods

	}
}
