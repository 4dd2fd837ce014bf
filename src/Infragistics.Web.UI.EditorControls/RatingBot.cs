/*
 * Server-side helper that connects a WebRating control to its client script. It registers the
 * script files, writes the control's settings as short-keyed client-only properties, and reads the
 * client's returned state on post-back. LoadClientObjects and LoadTransactionList pass the image
 * settings object its part of that state. LoadAdditionalClientState parses a pipe-separated value
 * string, queues a rated event when asked, and stores the new value. RaisePostDataChangedEvent
 * later replays the queued events into WebRating.OnRated, so EventList is the state shared between
 * the load and raise steps.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Web.UI;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.Framework.AppStyling;
using System.Web;
using System.Web.UI.WebControls;
using System.Globalization;

namespace Infragistics.Web.UI.EditorControls
{
    /// <summary>
    /// Helper class for <see cref="WebRating"/> control.
    /// </summary>
    public class RatingBot : RunBot

    {
        #region Variable Declarations
        WebRating _webRating;
        #endregion Variable Declarations
        #region Constructor
        /// <summary>
        /// WebRating Bot Main Constructor
        /// </summary>
        /// <param name="iControlMain">IControlMain instance</param>
        public RatingBot(IControlMain iControlMain)
            : base(iControlMain)
        {
            // The as cast yields null when the owner is not a WebRating, yet every other member
            // uses _webRating without a check, so this bot needs a WebRating owner.
            _webRating = iControlMain as WebRating;
        }
        #endregion Constructor

        #region Overriden Methods

        #region PopulateScriptDescriptor
        /// <summary>
        /// Sets and Gets the script descriptor for the WebRating
        /// </summary>
        /// <param name="descriptor">Script Behavior Descriptor instance</param>
        protected internal override void PopulateScriptDescriptor(ScriptBehaviorDescriptor descriptor)
        {
            base.PopulateScriptDescriptor(descriptor);
            // Name and Type are assigned after the base call, so any values the base set for them
            // are replaced: the client component takes the server control ID and the WebRating
            // client type.
            descriptor.Name = Control.ID;
            descriptor.Type = "Infragistics.Web.UI.WebRating";
        }
        #endregion PopulateScriptDescriptor

        #region RegisterScripts
        /// <summary>
        /// Register the dependency scripts
        /// </summary>
        /// <param name="scriptReferences">A list instance of ScriptReferences</param>
        protected override void RegisterScripts(List<ScriptReference> scriptReferences)
        {
            // these are the script references to igAnimation.js and igWebRating.js
            scriptReferences.Add(ResolveScriptReference("Infragistics.Web.UI.SharedScripts", "Infragistics.Web.UI.SharedScripts_obf", "igAnimation.js"));
            // The core rating script is added after the shared animation script. The extended
            // script is added only when HTML5 rendering is resolved on, and always after the core
            // one.
            scriptReferences.Add(ResolveScriptReference("Infragistics.Web.UI.EditorControls.WebRating.js", "Infragistics.Web.UI.EditorControls.WebRating.js_obf", WebRatingAssemblyRef.WebRating));
            if (_webRating.EnableHtml5RenderingResolved)
            {
                scriptReferences.Add(ResolveScriptReference("Infragistics.Web.UI.EditorControls.WebRating.js", "Infragistics.Web.UI.EditorControls.WebRating.js_obf", WebRatingAssemblyRef.WebRatingEx));
            }
        }
        #endregion RegisterScripts

        #region SaveClientProperties
        /// <summary>
        /// Saves the client properties to the client
        /// </summary>
        protected override void SaveClientProperties()
        {
            // Each value is written under a short literal key; changing a key changes the property
            // name the client receives.
            WriteClientOnlyProperty("wrmv", _webRating.MinimumValue);
            WriteClientOnlyProperty("wree", _webRating.Enabled);
            WriteClientOnlyProperty("wro", (int)_webRating.Orientation);
            // A custom rating sends the number of custom images instead of ItemCount, so with
            // three custom images wrni is 3 whatever ItemCount says.
            if (!_webRating.IsCustom)
            {
                WriteClientOnlyProperty("wrni", _webRating.ItemCount);
            }
            else
            {
                WriteClientOnlyProperty("wrni", _webRating.CustomImages.Count);
            }
            // Tooltips and values come from the custom image collection whether or not the rating
            // is custom; the tooltips are built with the current fill direction.
            WriteClientOnlyProperty("writ", _webRating.CustomImages.ToolTips(_webRating.FillDirection));
            WriteClientOnlyProperty("wriv", _webRating.CustomImages.Values);
            WriteClientOnlyProperty("wrih", _webRating.ImageHeight);
            WriteClientOnlyProperty("wriw", _webRating.ImageWidth);
            WriteClientOnlyProperty("wrfd", _webRating.FillDirection);
            WriteClientOnlyProperty("wrt", _webRating.ToolTip);
            WriteClientOnlyProperty("wrtf", _webRating.RatingImage.ToolTipFormat);
            // The numbers passed to GetStyleClassString match positions in the role array built in
            // AppStyleInfo: 6 is ControlFocus and, below, 7 is EmptyImg.
            WriteClientOnlyProperty("wrf", StyleBot.GetStyleClassString(6));
            WriteClientOnlyProperty("wrea", _webRating.EnableAnimations);
            WriteClientOnlyProperty("wrti", _webRating.TabIndex);
            WriteClientOnlyProperty("wrfc", _webRating.EnableFocusOnClick);
            WriteClientOnlyProperty("wre", StyleBot.GetStyleClassString(7));
            WriteClientOnlyProperty("wrh5", _webRating.EnableHtml5RenderingResolved);
            if (_webRating.EnableHtml5RenderingResolved)
            {
                // The span class is sent only with HTML5 rendering: 4 (ImageSpan) for horizontal,
                // 5 (ImageSpanVert) for any other orientation.
                if (_webRating.Orientation == Orientation.Horizontal)
                {
                    WriteClientOnlyProperty("wrsc", StyleBot.GetStyleClassString(4));
                }
                else
                {
                    WriteClientOnlyProperty("wrsc", StyleBot.GetStyleClassString(5));
                }
                if (_webRating.IsCustom)
                {

                    // Custom ratings also send per-image CSS class lists for the empty, selected
                    // and hovered images. The empty and selected lists follow Enabled, while the
                    // hovered list is always built with false as that argument.
                    WriteClientOnlyProperty("wriic", _webRating.CustomImages.CssClasses(Infragistics.Web.UI.EditorControls.WebRatingImageCollection.ImageType.EmptyImage, _webRating.Enabled));
                    WriteClientOnlyProperty("wrisc", _webRating.CustomImages.CssClasses(Infragistics.Web.UI.EditorControls.WebRatingImageCollection.ImageType.SelectedImage, _webRating.Enabled));
                    WriteClientOnlyProperty("wrihc", _webRating.CustomImages.CssClasses(Infragistics.Web.UI.EditorControls.WebRatingImageCollection.ImageType.HoveredImage, false));
                }
            }
            // Written outside the HTML5 branch, so it is sent in every case, and before the base
            // properties.
            WriteClientOnlyProperty("wrz", _webRating.PrecisionZeroVote);

            base.SaveClientProperties();
        }
        #endregion SaveClientProperties

        #region SaveClientObjects
        /// <summary>
        /// Saves the client objects to the client
        /// </summary>
        /// <param name="propertyObjectList">Arraylist having all the properties</param>
        protected override void SaveClientObjects(ArrayList propertyObjectList)
        {
            base.SaveClientObjects(propertyObjectList);

            // RatingImage is appended right after the base objects; LoadClientObjects reads it
            // back at the same position, so both methods must keep this order.
            propertyObjectList.Add(_webRating.RatingImage);
        }
        #endregion SaveClientObjects

        #region LoadClientObjects
        /// <summary>
        /// Load the client objects
        /// </summary>
        /// <param name="objects">Objects</param>
        /// <returns>returns the value as object</returns>
        protected override int LoadClientObjects(object[] objects)
        {
            int n = base.LoadClientObjects(objects);

            // The base call returns the index of the first slot it did not consume, and that slot
            // holds RatingImage's state. For example, if the base used slots 0 and 1, n is 2, slot
            // 2 goes to RatingImage, and 3 is returned.
            object[] arrayObj = objects[n] as object[];

            ((IClientState)_webRating.RatingImage).LoadClientState(arrayObj);

            return n + 1;
        }
        #endregion LoadClientObjects

        #region LoadTransationList
        /// <summary>
        /// Loads the transaction list
        /// </summary>
        /// <param name="deferLoadPostDataProcessing">Defer Load Post Data</param>
        protected override void LoadTransactionList(bool deferLoadPostDataProcessing)
        {
            // After the base list, RatingImage loads its own transaction list, always with false
            // rather than the deferral flag passed in.
            base.LoadTransactionList(deferLoadPostDataProcessing);

            ((IClientState)_webRating.RatingImage).LoadTransationList(false);
        }
        #endregion LoadTransationList

        #region LoadAdditionalClientState
        /// <summary>
        /// Sets the additional client states
        /// </summary>
        /// <param name="state">State</param>
        protected override void LoadAdditionalClientState(object state)
        {
            // Only a string is handled; null or any other type leaves the value unchanged and
            // queues no event.
            string clientStateStr = state as string;

            if (clientStateStr == null)
                return;

            // The expected form is value|postback, for example "3.5|true", which parses to 3.5 and
            // true. Empty pieces are dropped, so "3.5||true" still works. Input such as "|true"
            // leaves one element, and indexing stateArray[1] throws.
            string[] stateArray = clientStateStr.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);

            bool sendPostback = bool.Parse(stateArray[1]);
            // The value is parsed with the invariant culture, so the client must send a dot as the
            // decimal separator regardless of the server's culture.
            double newValue = double.Parse(stateArray[0], CultureInfo.InvariantCulture);
            // The old value is read before the assignment below, so the event args carry both the
            // new and the previous value.
            double currentValue = _webRating.Value;

            if (sendPostback)
            {
                this.EventList.Add(new Pair("value", new RatingRatedEventArgs(newValue, currentValue)));
            }
            // The value is updated whether or not an event was queued; only the event depends on
            // the post-back flag.
            _webRating.Value = newValue;
        }
        #endregion LoadAdditionalClientState

        #region RaisePostdataChanged Event
        /// <summary>
        /// Raise the Post data changed event for webrating
        /// </summary>
        protected override void RaisePostDataChangedEvent()
        {
            // Raises OnRated once for each queued "value" pair, in the order they were queued;
            // pairs with any other key are ignored here.
            foreach (Pair pair in this.EventList)
            {
                if ((string)pair.First == "value")
                {
                    _webRating.OnRated(pair.Second as RatingRatedEventArgs);
                }
            }
        }
        #endregion RaisePostdataChanged Event

        #region AppStyleInfo

        protected override Infragistics.Web.UI.Framework.AppStyling.AppStyleInfo AppStyleInfo()
        {
            // The order of this array matters: the indexes used in SaveClientProperties match
            // positions in it, so inserting or reordering roles changes which class those calls
            // get.
            RoleInfo[] roleInfo = new RoleInfo[] {
            new RoleInfo("Control", 0, null, RoleState.Static),
            new RoleInfo("EmptyContainer", -1, null, RoleState.Static),
            new RoleInfo("SelectedContainer", -1, null, RoleState.Static),
            new RoleInfo("HoveredContainer", -1, null, RoleState.Static),
            new RoleInfo("ImageSpan", -1, null, RoleState.Static),
            new RoleInfo("ImageSpanVert", -1, null, RoleState.Static),
            new RoleInfo("ControlFocus", -1, null, RoleState.Dynamic),
            new RoleInfo("EmptyImg", -1, null, RoleState.Static),
            new RoleInfo("SelectedImg", -1, null, RoleState.Static),
            new RoleInfo("HoveredImg", -1, null, RoleState.Static),
            new RoleInfo("DisabledEmptyImg", -1, null, RoleState.Static),
            new RoleInfo("DisabledSelectedImg", -1, null, RoleState.Static),
            new RoleInfo("ControlDisabled", -1, null, RoleState.Dynamic)
            };

            return new AppStyleInfo("WebRating",
                "ig_rating.css",
                "igr_",
                 roleInfo);
        }
        #endregion AppStyleInfo

        #endregion Overriden Methods

        #region Overriden Properties
        #region PropCount
        /// <summary>
        /// Count of the properties
        /// </summary>
        protected override int PropCount { get { return 8; } }
        #endregion Prop Count
        #endregion Overriden Properties

    }
}
