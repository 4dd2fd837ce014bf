/*
 * Holds the splitter bar's appearance settings: seven CSS class strings kept in the base
 * ObjectBase store through GetValue and SetValue under short keys, plus two nested SplitterButton
 * objects for the collapse-previous-pane and collapse-next-pane buttons. The buttons are created
 * only on first read and take this bar's view-state tracking flag when created. Their view state
 * travels in extra array slots next to the base state, and TrackViewState, Reset and IsEmpty all
 * pass through to them. IsEmpty and ToString decide what the designer shows: blank when nothing is
 * set, a has-data label otherwise.
 */
namespace Infragistics.Web.UI.LayoutControls
{
	using System.ComponentModel;
	using System.Web.UI;
	using System.Diagnostics.CodeAnalysis;
	
	using Infragistics.Web.UI.Framework;

	/// <summary>
	/// Class that represents the visual ui of the splitbar.
	/// </summary>
    public class SplitterBar : ObjectBase
    {
        #region Constants and Fields

        /// <summary>
        /// Each CSS class property reads and writes only its own key here, so a new property needs
        /// a key that differs from all of these.
        /// </summary>
        private const string CssClassID = "CB";
        private const string HoverCssClassID = "CBH";
        private const string PressedCssClassID = "CBP";
        private const string ShadowCssClassID = "CBS";
        private const string ShadowLimitCssClassID = "CBL";
        private const string CollapseButtonCssClassID = "CBC";
        private const string ThicknessCssClassID = "CBT";

        #endregion Constants and Fields

        #region Constructors and Destructors

        /// <summary>
        /// Parameterized constructor.
        /// </summary>
        public SplitterBar(bool trackViewState) : base(trackViewState)
        {        }
        
        #endregion Constructors and Destructors

        #region Public Properties

        /// <summary>
        /// Gets/sets the css class for the ui.
        /// </summary>
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [LocalizedCategory("LC_Appearance")]
        [LocalizedDescription("LD_SplitterBar_P_CssClass")]
        public string CssClass
        {
            get
            {
                // An unset class comes back as the empty string, which is the value IsEmpty tests
                // with Length == 0.
                return this.GetValue(CssClassID, string.Empty);
            }
            set
            {
                this.SetValue(CssClassID, value);
            }
        }
        /// <summary>
        /// Gets/sets the hover css class for the splitter bar ui.
        /// </summary>
        [NotifyParentProperty(true)]
        [LocalizedCategory("LC_Appearance")]
        [DefaultValue("")]
        [LocalizedDescription("LD_SplitterBar_P_HoverCssClass")]
        public string HoverCssClass
        {
            get
            {
                // Like the other class getters, falls back to empty when the key was never set.
                return this.GetValue(HoverCssClassID, string.Empty);
            }
            set
            {
                this.SetValue(HoverCssClassID, value);
            }
        }

        /// <summary>
        /// Gets/sets the pressed css class for the splitter bar ui.
        /// </summary>
        [NotifyParentProperty(true)]
        [LocalizedCategory("LC_Appearance")]
        [DefaultValue("")]
        [LocalizedDescription("LD_SplitterBar_P_PressedCssClass")]
        public string PressedCssClass
        {
            get
            {
                return this.GetValue(PressedCssClassID, string.Empty);
            }
            set
            {
                this.SetValue(PressedCssClassID, value);
            }
        }

        /// <summary>
        /// Gets/sets the shadow css class for the splitter bar ui.
        /// </summary>
        [NotifyParentProperty(true)]
        [LocalizedCategory("LC_Appearance")]
        [DefaultValue("")]
        [LocalizedDescription("LD_SplitterBar_P_ShadowCssClass")]
        public string ShadowCssClass
        {
            get
            {
                return this.GetValue(ShadowCssClassID, string.Empty);
            }
            set
            {
                this.SetValue(ShadowCssClassID, value);
            }
        }

        /// <summary>
        /// Gets/sets the shadow limit css class for the splitter bar ui.
        /// </summary>
        [NotifyParentProperty(true)]
        [LocalizedCategory("LC_Appearance")]
        [DefaultValue("")]
        [LocalizedDescription("LD_SplitterBar_P_ShadowLimitCssClass")]
        public string ShadowLimitCssClass
        {
            get
            {
                return this.GetValue(ShadowLimitCssClassID, string.Empty);
            }
            set
            {
                this.SetValue(ShadowLimitCssClassID, value);
            }
        }

        /// <summary>
        /// Gets/sets the collapse button css class for the splitter bar ui.
        /// </summary>
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [LocalizedDescription("LD_SplitterBar_P_CollapseButtonCssClass")]
        [LocalizedCategory("LC_Appearance")]
        public string CollapseButtonCssClass
        {
            get
            {
                return this.GetValue(CollapseButtonCssClassID, string.Empty);
            }
            set
            {
                this.SetValue(CollapseButtonCssClassID, value);
            }
        }

        /// <summary>
        /// Gets/sets the thickness css class for the splitter bar ui.
        /// </summary>
        [NotifyParentProperty(true)]
        [LocalizedCategory("LC_Appearance")]
        [DefaultValue("")]
        [LocalizedDescription("LD_SplitterBar_P_ThicknessCssClass")]
        public string ThicknessCssClass
        {
            get
            {
                // Returns empty until set, keeping IsEmpty true for this property.
                return this.GetValue(ThicknessCssClassID, string.Empty);
            }
            set
            {
                this.SetValue(ThicknessCssClassID, value);
            }
        }

        /// <summary>
        /// Stays null until the getter is first read, so ShouldSerialize and SaveViewState can tell
        /// an untouched button apart without creating one.
        /// </summary>
        private SplitterButton _previousPaneButton;
        [NotifyParentProperty(true)]
        [LocalizedCategory("LC_Appearance")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [
        #pragma warning disable 1584,1711,1572,1581,1580
        TypeConverter(typeof(ExpandableObjectConverter)),
        #pragma warning restore 1584,1711,1572,1581,1580
        PersistenceMode(PersistenceMode.InnerProperty)
        ]
        [LocalizedDescription("LD_SplitterBar_P_CollapsePreviousPaneButton")]
        public SplitterButton CollapsePreviousPaneButton
        {
            get
            {
                // Created on first access and constructed to track view state if this bar already
                // is, so settings made after tracking begins are recorded in the button's state.
                if (_previousPaneButton == null)
                {
                    _previousPaneButton = new SplitterButton(this.IsTrackingViewState);
                }
                return _previousPaneButton;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeCollapsePreviousPaneButton()
		{
			// Tests the field, not the property, so checking serialization never creates a button;
			// true only when the button exists and IsEmpty is false.
			return _previousPaneButton != null && !_previousPaneButton.IsEmpty;
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetCollapsePreviousPaneButton()
		{
			// A button that was never created or holds only defaults is left alone, so resetting
			// does not allocate one through the getter.
			if(this.ShouldSerializeCollapsePreviousPaneButton())
			{
				this.CollapsePreviousPaneButton.Reset();
			}
		}


        private SplitterButton _nextPaneButton;
        [NotifyParentProperty(true)]
        [LocalizedCategory("LC_Appearance")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [
        #pragma warning disable 1584,1711,1572,1581,1580
        TypeConverter(typeof(ExpandableObjectConverter)),
        #pragma warning restore 1584,1711,1572,1581,1580
        PersistenceMode(PersistenceMode.InnerProperty)
        ]
        [LocalizedDescription("LD_SplitterBar_P_CollapseNextPaneButton")]
        public SplitterButton CollapseNextPaneButton
        {
            get
            {
                // Same lazy creation as the previous-pane button, inheriting this bar's current
                // tracking flag.
                if (_nextPaneButton == null)
                {
                    _nextPaneButton = new SplitterButton(this.IsTrackingViewState);
                }
                return _nextPaneButton;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeCollapseNextPaneButton()
		{
			// Reads the field directly so an unused next-pane button is neither created nor
			// serialized.
			return _nextPaneButton != null && !_nextPaneButton.IsEmpty;
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetCollapseNextPaneButton()
		{
			// Resets only when the next-pane button holds non-default data.
			if(this.ShouldSerializeCollapseNextPaneButton())
			{
				this.CollapseNextPaneButton.Reset();
			}
		}

        /// <summary>
		/// Gets whether this object is empty 
		/// </summary>
		public override bool IsEmpty
		{
			get
			{
				// Anything stored by the base class makes the bar non-empty before the named
				// properties are checked.
				if (base.IsEmpty == false)
					return false;

				// Empty only if all seven class strings are "" and neither button would serialize;
				// setting just HoverCssClass to "x" makes this false.
				return this.CssClass.Length == 0 &&
					this.HoverCssClass.Length == 0 &&
					this.PressedCssClass.Length == 0 &&
					this.ShadowCssClass.Length == 0 &&
					this.ShadowLimitCssClass.Length == 0 &&
					this.CollapseButtonCssClass.Length == 0 &&
					this.ThicknessCssClass.Length == 0 &&
                    !this.ShouldSerializeCollapseNextPaneButton() &&
					!this.ShouldSerializeCollapsePreviousPaneButton();
			}		
	    }
	    /// <inheritdoc/>
		public override string ToString()
		{
			// An empty bar shows no text; otherwise the localized LD_HasData string is used, with
			// the literal fallback when that resource is null or empty.
			if (this.IsEmpty)
				return string.Empty;

			string text = SR.GetString("LD_HasData");
			if (text != null && text.Length != 0)
				return text;

			return "(Has Data)";
		}

	    #endregion Public Properties

        #region ViewState management

        /// <inheritdoc/>
        protected override void LoadViewState(object state)
        {
            // The incoming state is either the base state alone or the three-slot array
            // SaveViewState builds: [base, previous button, next button].
            object baseState = state;
            object[] localState = state as object[];

            if (localState != null)
            {
                // A shorter array is dropped whole, base slot included, so nothing is loaded from
                // it.
                if (localState.Length < 3)
                    return;
                baseState = localState[0];
                // A null slot means that button saved nothing; reading the property here creates
                // the button if needed before loading into it.
                if (localState[1] != null)
                    ((IStateManager)this.CollapsePreviousPaneButton).LoadViewState(localState[1]);
                if (localState[2] != null)
                    ((IStateManager)this.CollapseNextPaneButton).LoadViewState(localState[2]);
            }

            // Base loading is skipped when there is no base state, as when the array's first slot
            // is null.
            if (baseState != null)
                base.LoadViewState(baseState);
        }

        /// <inheritdoc/>
        protected override object SaveViewState()
        {
            object previousState = null;
            object nextState = null;
            // Base state is saved first and becomes slot 0 when the array form is used.
            object baseState = base.SaveViewState();


            // Uncreated buttons add nothing, so their slots stay null.
            if (_previousPaneButton != null)
                previousState = ((IStateManager)_previousPaneButton).SaveViewState();
            if (_nextPaneButton != null)
                nextState = ((IStateManager)_nextPaneButton).SaveViewState();

            // Wraps in an array only if a button produced state; with neither button changed, the
            // base state is returned unwrapped, which is why LoadViewState accepts both shapes.
            if (previousState != null || nextState != null)
                return new object[] { baseState, previousState, nextState };

            return baseState;
        }

        /// <inheritdoc/>
        protected override void TrackViewState()
        {
            ((IStateManager)this.CollapsePreviousPaneButton).TrackViewState();
            ((IStateManager)this.CollapseNextPaneButton).TrackViewState();
            // The buttons start tracking before the bar, and reading the properties above creates
            // both buttons if they did not exist.
            base.TrackViewState();
        }

        #endregion ViewState management

        #region Reset
        /// <summary>
        /// Clears the button settings first, for buttons that hold data, then the bar's own stored
        /// values through the base reset.
        /// </summary>
        internal override void Reset()
        {
            ResetCollapsePreviousPaneButton();
            ResetCollapseNextPaneButton();
            base.Reset();
        }
        #endregion
        

    }
}
