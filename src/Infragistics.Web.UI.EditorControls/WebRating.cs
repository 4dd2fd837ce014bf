using System;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.EditorControls
{
	#region RatingFillDirection

	/// <summary>
	/// The side the selected images fill from.
	/// </summary>
	public enum RatingFillDirection
	{
		/// <summary>From the left of a horizontal rating.</summary>
		LeftToRight,
		/// <summary>From the right of a horizontal rating.</summary>
		RightToLeft,
		/// <summary>From the top of a vertical rating.</summary>
		TopToBottom,
		/// <summary>From the bottom of a vertical rating.</summary>
		BottomToTop
	}

	#endregion

	#region RatingRatedEventArgs

	/// <summary>
	/// The new and old values of a Rated event.
	/// </summary>
	public class RatingRatedEventArgs : EventArgs
	{
		private double _newValue;
		private double _oldValue;

		/// <summary>
		/// Creates the arguments.
		/// </summary>
		public RatingRatedEventArgs(double newValue, double oldValue)
		{
			_newValue = newValue;
			_oldValue = oldValue;
		}

		/// <summary>
		/// Gets the rated value.
		/// </summary>
		public double NewValue
		{
			get { return _newValue; }
		}

		/// <summary>
		/// Gets the value before the rating.
		/// </summary>
		public double OldValue
		{
			get { return _oldValue; }
		}
	}

	/// <summary>
	/// Handles the Rated event of a rating.
	/// </summary>
	public delegate void RatingRatedEventHandler(object sender, RatingRatedEventArgs e);

	#endregion

	#region WebRatingImageCollection

	/// <summary>
	/// The custom images of a <see cref="WebRating"/>, each with its threshold value and CSS classes.
	/// </summary>
	public class WebRatingImageCollection : ObjectCollection
	{
		/// <summary>
		/// The states of an image.
		/// </summary>
		public enum ImageType
		{
			/// <summary>Not selected.</summary>
			EmptyImage,
			/// <summary>Selected.</summary>
			SelectedImage,
			/// <summary>Under the mouse.</summary>
			HoveredImage
		}

		private WebRating _owner;

		/// <summary>
		/// Creates the collection of the rating.
		/// </summary>
		public WebRatingImageCollection(WebRating owner)
		{
			_owner = owner;
			this.ControlMain = owner;
		}

		/// <summary>
		/// Gets the rating of the images.
		/// </summary>
		public WebRating Owner
		{
			get { return _owner; }
		}

		/// <summary>
		/// Gets the image at the index.
		/// </summary>
		public RatingImageItem this[int index]
		{
			get { return (RatingImageItem)this.List[index]; }
		}

		/// <summary>
		/// Adds the image.
		/// </summary>
		public RatingImageItem Add(RatingImageItem item)
		{
			this.InternalAdd(item);
			return item;
		}

		/// <summary>
		/// Creates an image when view state is loaded.
		/// </summary>
		protected internal override ICollectionObject CreateCollectionObject(string objectType)
		{
			return new RatingImageItem();
		}

		/// <summary>
		/// Gets the threshold of each image.
		/// </summary>
		public double[] Values
		{
			get
			{
				double[] values = new double[this.Count];
				for (int i = 0; i < values.Length; i++)
					values[i] = this[i].CalculatedValue;
				return values;
			}
		}

		/// <summary>
		/// Returns the tool tip format of each image, in the order the images show for the fill direction.
		/// </summary>
		public string[] ToolTips(RatingFillDirection fillDirection)
		{
			string[] toolTips = new string[this.Count];
			for (int i = 0; i < toolTips.Length; i++)
				toolTips[i] = this[i].ToolTipFormat;
			if (WebRating.IsReversed(fillDirection))
				Array.Reverse(toolTips);
			return toolTips;
		}

		/// <summary>
		/// Returns the CSS class of each image for the state; the Disabled classes when not enabled.
		/// </summary>
		public string[] CssClasses(ImageType type, bool enabled)
		{
			string[] classes = new string[this.Count];
			for (int i = 0; i < classes.Length; i++)
				classes[i] = WebRating.ImageCssClass(this[i], type, enabled);
			return classes;
		}
	}

	#endregion

	/// <summary>
	/// Shows ItemCount images (or its CustomImages), as many selected as Value says; the user rates by clicking them.
	/// </summary>
	[ToolboxData("<{0}:WebRating runat=server></{0}:WebRating>")]
	public class WebRating : ControlMain
	{
		#region Constants

		internal const int ValueID = 1;
		private const int MinimumValueID = 2;
		private const int ItemCountID = 3;
		private const int OrientationID = 4;
		private const int FillDirectionID = 5;
		private const int ImageWidthID = 6;
		private const int ImageHeightID = 7;
		private const string EnableAnimationsID = "EnableAnimations";
		private const string EnableFocusOnClickID = "EnableFocusOnClick";
		private const string PrecisionZeroVoteID = "PrecisionZeroVote";
		private const string EnableHtml5RenderingID = "EnableHtml5Rendering";

		private static readonly object RatedEvent = new object();

		#endregion

		#region Members

		private RatingBaseImage _ratingImage;
		private WebRatingImageCollection _customImages;
		private RatingAutoPostBackFlags _autoPostBackFlags;

		#endregion

		#region Factories

		/// <summary>
		/// Creates the bot of the rating.
		/// </summary>
		protected override RunBot CreateRunBot()
		{
			return new RatingBot(this);
		}

		/// <summary>
		/// Creates the renderer of the rating.
		/// </summary>
		protected override RendererBase CreateRenderer()
		{
			return new RatingRenderer();
		}

		/// <summary>
		/// Creates the client events of the rating.
		/// </summary>
		protected override ClientEventsBase CreateClientEvents()
		{
			return new RatingClientEvents(this, this.IsTrackingViewState);
		}

		#endregion

		#region Properties

		/// <summary>
		/// Gets the client events of the rating.
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[LocalizedDescription("LD_WebRating_P_ClientEvents")]
		public RatingClientEvents ClientEvents
		{
			get { return (RatingClientEvents)this.GetClientEventsObject(); }
		}

		/// <summary>
		/// Gets the server events that post back.
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[LocalizedDescription("LD_WebRating_P_AutoPostBackFlags")]
		public RatingAutoPostBackFlags AutoPostBackFlags
		{
			get
			{
				if (_autoPostBackFlags == null)
					_autoPostBackFlags = new RatingAutoPostBackFlags(this.IsTrackingViewState);
				return _autoPostBackFlags;
			}
		}

		/// <summary>
		/// Gets the CSS classes and tool tip format of the images.
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[LocalizedDescription("LD_WebRating_P_RatingImage")]
		public RatingBaseImage RatingImage
		{
			get
			{
				if (_ratingImage == null)
				{
					_ratingImage = new RatingBaseImage();
					if (this.IsTrackingViewState)
						((IStateManager)_ratingImage).TrackViewState();
				}
				return _ratingImage;
			}
		}

		/// <summary>
		/// Gets the custom images; when there are any they replace the ItemCount images.
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[LocalizedDescription("LD_WebRating_P_CustomImages")]
		public WebRatingImageCollection CustomImages
		{
			get
			{
				if (_customImages == null)
				{
					_customImages = new WebRatingImageCollection(this);
					if (this.IsTrackingViewState)
						((IStateManager)_customImages).TrackViewState();
				}
				return _customImages;
			}
		}

		/// <summary>
		/// Gets whether the custom images are used.
		/// </summary>
		[Browsable(false)]
		public bool IsCustom
		{
			get { return _customImages != null && _customImages.Count > 0; }
		}

		/// <summary>
		/// Gets or sets the rating.
		/// </summary>
		[DefaultValue(0d)]
		[LocalizedDescription("LD_WebRating_P_Value")]
		public double Value
		{
			get { return this.RunBot.GetValue(ValueID, 0d); }
			set { this.RunBot.SetValue(ValueID, value); }
		}

		/// <summary>
		/// Gets or sets the value of no image selected; the first image's threshold follows it.
		/// </summary>
		[DefaultValue(0d)]
		[LocalizedDescription("LD_WebRating_P_MinimumValue")]
		public double MinimumValue
		{
			get { return this.RunBot.GetValue(MinimumValueID, 0d); }
			set { this.RunBot.SetValue(MinimumValueID, value); }
		}

		/// <summary>
		/// Gets or sets the number of images when there are no custom images.
		/// </summary>
		[DefaultValue(5)]
		[LocalizedDescription("LD_WebRating_P_ItemCount")]
		public int ItemCount
		{
			get { return this.RunBot.GetValue(ItemCountID, 5); }
			set { this.RunBot.SetValue(ItemCountID, value); }
		}

		/// <summary>
		/// Gets or sets whether the images stand in a row or a column.
		/// </summary>
		[DefaultValue(Orientation.Horizontal)]
		[LocalizedDescription("LD_WebRating_P_Orientation")]
		public Orientation Orientation
		{
			get { return this.RunBot.GetValue(OrientationID, Orientation.Horizontal); }
			set { this.RunBot.SetValue(OrientationID, value); }
		}

		/// <summary>
		/// Gets or sets the side the selected images fill from.
		/// </summary>
		[DefaultValue(RatingFillDirection.LeftToRight)]
		[LocalizedDescription("LD_WebRating_P_FillDirection")]
		public RatingFillDirection FillDirection
		{
			get { return this.RunBot.GetValue(FillDirectionID, RatingFillDirection.LeftToRight); }
			set { this.RunBot.SetValue(FillDirectionID, value); }
		}

		/// <summary>
		/// Gets or sets the width of an image in pixels; 0 leaves it to the CSS.
		/// </summary>
		[DefaultValue(0)]
		[LocalizedDescription("LD_WebRating_P_ImageWidth")]
		public int ImageWidth
		{
			get { return this.RunBot.GetValue(ImageWidthID, 0); }
			set { this.RunBot.SetValue(ImageWidthID, value); }
		}

		/// <summary>
		/// Gets or sets the height of an image in pixels; 0 leaves it to the CSS.
		/// </summary>
		[DefaultValue(0)]
		[LocalizedDescription("LD_WebRating_P_ImageHeight")]
		public int ImageHeight
		{
			get { return this.RunBot.GetValue(ImageHeightID, 0); }
			set { this.RunBot.SetValue(ImageHeightID, value); }
		}

		/// <summary>
		/// Gets or sets whether the selection is animated on the client.
		/// </summary>
		[DefaultValue(true)]
		[LocalizedDescription("LD_WebRating_P_EnableAnimations")]
		public bool EnableAnimations
		{
			get { return this.RunBot.GetValue(EnableAnimationsID, true); }
			set { this.RunBot.SetValue(EnableAnimationsID, value); }
		}

		/// <summary>
		/// Gets or sets whether a click gives the rating the focus.
		/// </summary>
		[DefaultValue(true)]
		[LocalizedDescription("LD_WebRating_P_EnableFocusOnClick")]
		public bool EnableFocusOnClick
		{
			get { return this.RunBot.GetValue(EnableFocusOnClickID, true); }
			set { this.RunBot.SetValue(EnableFocusOnClickID, value); }
		}

		/// <summary>
		/// Gets or sets whether a click left of the first image rates zero.
		/// </summary>
		[DefaultValue(false)]
		[LocalizedDescription("LD_WebRating_P_PrecisionZeroVote")]
		public bool PrecisionZeroVote
		{
			get { return this.RunBot.GetValue(PrecisionZeroVoteID, false); }
			set { this.RunBot.SetValue(PrecisionZeroVoteID, value); }
		}

		/// <summary>
		/// Gets or sets whether each image is a span of its own classes (HTML5 rendering) on the client.
		/// </summary>
		[DefaultValue(DefaultableBoolean.NotSet)]
		[LocalizedDescription("LD_WebRating_P_EnableHtml5Rendering")]
		public DefaultableBoolean EnableHtml5Rendering
		{
			get { return this.RunBot.GetValue(EnableHtml5RenderingID, DefaultableBoolean.NotSet); }
			set { this.RunBot.SetValue(EnableHtml5RenderingID, value); }
		}

		/// <summary>
		/// Gets whether HTML5 rendering is on; not set means off.
		/// </summary>
		[Browsable(false)]
		public bool EnableHtml5RenderingResolved
		{
			get { return this.EnableHtml5Rendering == DefaultableBoolean.True; }
		}

		/// <summary>
		/// Gets the threshold of each image: the value at which it is fully selected.
		/// </summary>
		internal double[] Thresholds
		{
			get
			{
				if (this.IsCustom)
					return this.CustomImages.Values;
				double[] thresholds = new double[this.ItemCount];
				for (int i = 0; i < thresholds.Length; i++)
					thresholds[i] = this.MinimumValue + i + 1;
				return thresholds;
			}
		}

		#endregion

		#region Events

		/// <summary>
		/// Occurs when the user has rated and the client posted the new value.
		/// </summary>
		[LocalizedDescription("LD_WebRating_E_Rated")]
		public event RatingRatedEventHandler Rated
		{
			add { this.Events.AddHandler(RatedEvent, value); }
			remove { this.Events.RemoveHandler(RatedEvent, value); }
		}

		/// <summary>
		/// Raises Rated.
		/// </summary>
		protected internal virtual void OnRated(RatingRatedEventArgs e)
		{
			RatingRatedEventHandler handler = (RatingRatedEventHandler)this.Events[RatedEvent];
			if (handler != null)
				handler(this, e);
		}

		#endregion

		#region Helpers

		/// <summary>
		/// Returns whether the images fill from the end: right or bottom.
		/// </summary>
		internal static bool IsReversed(RatingFillDirection fillDirection)
		{
			return fillDirection == RatingFillDirection.RightToLeft || fillDirection == RatingFillDirection.BottomToTop;
		}

		/// <summary>
		/// Returns the CSS class of an image for the state; the Disabled classes when not enabled.
		/// </summary>
		internal static string ImageCssClass(RatingBaseImage image, WebRatingImageCollection.ImageType type, bool enabled)
		{
			switch (type)
			{
				case WebRatingImageCollection.ImageType.SelectedImage:
					return enabled ? image.SelectedImageCssClass : image.DisabledSelectedImageCssClass;
				case WebRatingImageCollection.ImageType.HoveredImage:
					return image.HoveredImageCssClass;
				default:
					return enabled ? image.ImageCssClass : image.DisabledImageCssClass;
			}
		}

		#endregion

		#region View state

		/// <summary>
		/// Starts tracking changes of the rating and its parts.
		/// </summary>
		protected override void TrackViewState()
		{
			base.TrackViewState();
			foreach (IStateManager part in new IStateManager[] { _ratingImage, _customImages, _autoPostBackFlags })
			{
				if (part != null)
					part.TrackViewState();
			}
		}

		/// <summary>
		/// Saves the image settings, the custom images and the flags.
		/// </summary>
		protected override object SaveAdditionalViewState()
		{
			object[] states = new object[]
			{
				_ratingImage == null ? null : ((IStateManager)_ratingImage).SaveViewState(),
				_customImages == null ? null : ((IStateManager)_customImages).SaveViewState(),
				_autoPostBackFlags == null ? null : ((IStateManager)_autoPostBackFlags).SaveViewState()
			};
			return Array.Exists(states, state => state != null) ? states : null;
		}

		/// <summary>
		/// Loads the image settings, the custom images and the flags.
		/// </summary>
		protected override void LoadAdditionalViewState(object savedState)
		{
			object[] states = (object[])savedState;
			IStateManager[] parts = { this.RatingImage, this.CustomImages, this.AutoPostBackFlags };
			for (int i = 0; i < parts.Length; i++)
			{
				if (states[i] != null)
					parts[i].LoadViewState(states[i]);
			}
		}

		#endregion
	}
}
