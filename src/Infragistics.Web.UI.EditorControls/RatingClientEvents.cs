using System;
using System.ComponentModel;
using System.Drawing.Design;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.EditorControls
{
    /// <summary>
    /// Client Event Class for <see cref="WebRating"/>
    /// </summary>
    public class RatingClientEvents : ClientEventsBase
    {
        #region Const

        #region EventIDs
        /// <summary>
        /// This class uses indices 3 to 10. NumberOfProperties of 11 covers 0 through 10, so
        /// indices 0 to 2 are not among this class's own events.
        /// </summary>
        private const int KeyDownID = 3;
        private const int MouseOverID = 4;
        private const int MouseOutID = 5;
        private const int MouseMoveID = 6;
        private const int RatingID = 7;
        private const int RatedId = 8;
        private const int FocusID = 9;
        private const int BlurID = 10;
        #endregion EventIDs

        /// <summary>
        /// Eight local events, KeyDownID 3 through BlurID 10. This matches the eight entries in
        /// _namesLocal and the 3 + 8 = 11 total.
        /// </summary>
        private const int NumberOfPropertiesLocal = 8;
        /// <summary>
        /// Gets the number of properties
        /// </summary>
        protected const int NumberOfProperties = 11;
        #endregion Const

        #region Var Decl
        /// <summary>
        /// Kept only so PostBackAction can read the owner's AutoPostBackFlags. It stays null when
        /// the parameterless constructor is used.
        /// </summary>
        WebRating _webRating;
        #endregion Var Decl

        #region Constructor

        #region (Constructor())
        /// <summary>
        /// Initializes an instance of WebRatingClientEvents
        /// </summary>
        public RatingClientEvents()
            : base(null, false)
        {
            // With no owner and no view state tracking, the names are still registered the same
            // way as in the other constructor.
            this.AddNames(_namesLocal);
        }
        #endregion (Constructor())

        #region (Constructor(WebRating owner, bool trackViewState))
        /// <summary>
        /// Initializes an instance of WebRatingClientEvents
        /// </summary>
        /// <param name="owner">Owner WebRating instance</param>
        /// <param name="trackViewState">Track viewstate instance</param>
        public RatingClientEvents(WebRating owner, bool trackViewState)
            : base(owner, trackViewState)
        {
            this.AddNames(_namesLocal);
            // Set after the base constructor runs. PostBackAction checks it for null, so an
            // ownerless instance never posts back.
            _webRating = owner;
        }

        #endregion (Constructor(WebRating owner, bool trackViewState))
        #endregion Constructor

        #region Public Properties

        #region KeyDown
        /// <summary>
        /// Gets or sets the client-side script that is invoked when a key is pressed
        /// and the input focus is on an item in the WebRating.
        /// </summary>
        /// <remarks>
        /// 	<para class="body">
        /// You can assign the name of a function or you can set this property to an
        /// anonymous function or lambda. When assigning the name of a function,
        /// do not include brackets, parameters nor <span class="code">javascript</span>
        /// as a prefix. For example, <span class="code">KeyDown="grid_KeyDown"</span>.
        /// </para>
        /// <para class="body">
        /// To use an anonymous function, include the <span class="code">function</span> keyword.
        /// For example,
        /// <span class="code">KeyDown="function(sender, args) { alert('Key pressed!') }"</span>.
        /// </para>
        /// <para class="body">
        /// To use a lambda, set this property to a setence that starts with an opening
        /// parenthesis and ends in a closing parenthesis.
        /// In the parenthesis include the number of arguments required by the event
        /// followed by the sentence for the operation to be performed.
        /// For example,
        /// <span class="code">KeyDown="(sender,args) => alert('Key pressed!')"</span> or
        /// <span class="code">KeyDown="(sender) => alert(sender._element.dir)"</span>. For
        /// more information about lambdas see <see href="http://coffeescript.org/#lambdas">http://coffeescript.org/#lambdas</see>.
        /// </para>
        /// </remarks>
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_WR_CE_KeyDown")]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebRating", "eventArgs", "Infragistics.Web.UI.EventArgs" })]
        [SwitchToDesignView(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        public string KeyDown
        {
            get
            {
                // Reads slot 3. Each event property below reads and writes its own ID constant the
                // same way.
                return this.GetProperty(KeyDownID);
            }

            set
            {
                this.SetProperty(KeyDownID, value);
            }
        }
        #endregion KeyDown

        #region MouseOver
        /// <summary>
        /// Gets or sets the client-side event that is invoked when the mouse pointer enters/hover the WebRating.
        /// </summary>
        /// <remarks>
        /// 	<para class="body">
        /// You can assign the name of a function or you can set this property to an
        /// anonymous function or lambda. When assigning the name of a function,
        /// do not include brackets, parameters nor <span class="code">javascript</span>
        /// as a prefix. For example, <span class="code">MouseOver="grid_MouseOver"</span>.
        /// </para>
        /// <para class="body">
        /// To use an anonymous function, include the <span class="code">function</span> keyword.
        /// For example,
        /// <span class="code">MouseOver="function(sender, args) { alert('Mouse pointer enters/hover!') }"</span>.
        /// </para>
        /// <para class="body">
        /// To use a lambda, set this property to a setence that starts with an opening
        /// parenthesis and ends in a closing parenthesis.
        /// In the parenthesis include the number of arguments required by the event
        /// followed by the sentence for the operation to be performed.
        /// For example,
        /// <span class="code">MouseOver="(sender,args) => alert('Mouse pointer enters/hover!')"</span> or
        /// <span class="code">MouseOver="(sender) => alert(sender._element.dir)"</span>. For
        /// more information about lambdas see <see href="http://coffeescript.org/#lambdas">http://coffeescript.org/#lambdas</see>.
        /// </para>
        /// </remarks>
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_WR_CE_MouseOver")]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebRating", "eventArgs", "Infragistics.Web.UI.EventArgs" })]
        [SwitchToDesignView(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        public string MouseOver
        {
            get
            {
                // Slot 4. The handler gets the WebRating as sender and plain EventArgs.
                return this.GetProperty(MouseOverID);
            }

            set
            {
                this.SetProperty(MouseOverID, value);
            }
        }
        #endregion MouseOver

        #region MouseOut
        /// <summary>
        /// Gets or sets a client-side event that is invoked when the mouse pointer leaves the WebRating.
        /// </summary>
        /// <remarks>
        /// 	<para class="body">
        /// You can assign the name of a function or you can set this property to an
        /// anonymous function or lambda. When assigning the name of a function,
        /// do not include brackets, parameters nor <span class="code">javascript</span>
        /// as a prefix. For example, <span class="code">MouseOut="grid_MouseOut"</span>.
        /// </para>
        /// <para class="body">
        /// To use an anonymous function, include the <span class="code">function</span> keyword.
        /// For example,
        /// <span class="code">MouseOut="function(sender, args) { alert('Mouse pointer leaves!') }"</span>.
        /// </para>
        /// <para class="body">
        /// To use a lambda, set this property to a setence that starts with an opening
        /// parenthesis and ends in a closing parenthesis.
        /// In the parenthesis include the number of arguments required by the event
        /// followed by the sentence for the operation to be performed.
        /// For example,
        /// <span class="code">MouseOut="(sender,args) => alert('Mouse pointer leaves!')"</span> or
        /// <span class="code">MouseOut="(sender) => alert(sender._element.dir)"</span>. For
        /// more information about lambdas see <see href="http://coffeescript.org/#lambdas">http://coffeescript.org/#lambdas</see>.
        /// </para>
        /// </remarks>
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_WR_CE_MouseOut")]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebRating", "eventArgs", "Infragistics.Web.UI.EventArgs" })]
        [SwitchToDesignView(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        public string MouseOut
        {
            get
            {
                // Slot 5. Same sender and argument types as MouseOver.
                return this.GetProperty(MouseOutID);
            }

            set
            {
                this.SetProperty(MouseOutID, value);
            }
        }
        #endregion MouseOut

        #region MouseMove
        /// <summary>
        /// Gets or sets a client-side event that is invoked when the mouse pointer moves inside the WebRating area.
        /// </summary>
        /// <remarks>
        /// 	<para class="body">
        /// You can assign the name of a function or you can set this property to an
        /// anonymous function or lambda. When assigning the name of a function,
        /// do not include brackets, parameters nor <span class="code">javascript</span>
        /// as a prefix. For example, <span class="code">MouseMove="grid_MouseMove"</span>.
        /// </para>
        /// <para class="body">
        /// To use an anonymous function, include the <span class="code">function</span> keyword.
        /// For example,
        /// <span class="code">MouseMove="function(sender, args) { alert('Mouse pointer moves!') }"</span>.
        /// </para>
        /// <para class="body">
        /// To use a lambda, set this property to a setence that starts with an opening
        /// parenthesis and ends in a closing parenthesis.
        /// In the parenthesis include the number of arguments required by the event
        /// followed by the sentence for the operation to be performed.
        /// For example,
        /// <span class="code">MouseMove="(sender,args) => alert('Mouse pointer moves!')"</span> or
        /// <span class="code">MouseMove="(sender) => alert(sender._element.dir)"</span>. For
        /// more information about lambdas see <see href="http://coffeescript.org/#lambdas">http://coffeescript.org/#lambdas</see>.
        /// </para>
        /// </remarks>
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_WR_CE_MouseMove")]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebRating", "eventArgs", "Infragistics.Web.UI.EventArgs" })]
        [SwitchToDesignView(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        public string MouseMove
        {
            get
            {
                // Slot 6. Raised for pointer movement inside the control and receives plain
                // EventArgs.
                return this.GetProperty(MouseMoveID);
            }

            set
            {
                this.SetProperty(MouseMoveID, value);
            }
        }
        #endregion MouseMove

        #region Rating
        /// <summary>
        /// Gets or sets the client-side event that is invoked when the currently running operation or
        /// animation is stopped and all the images are empty. It is also fired on the client when a Rated
        /// event is triggered and the new value rating value.
        /// </summary>
        /// <remarks>
        /// 	<para class="body">
        /// You can assign the name of a function or you can set this property to an
        /// anonymous function or lambda. When assigning the name of a function,
        /// do not include brackets, parameters nor <span class="code">javascript</span>
        /// as a prefix. For example, <span class="code">Rating="grid_Rating"</span>.
        /// </para>
        /// <para class="body">
        /// To use an anonymous function, include the <span class="code">function</span> keyword.
        /// For example,
        /// <span class="code">Rating="function(sender, args) { alert('Rating changed!') }"</span>.
        /// </para>
        /// <para class="body">
        /// To use a lambda, set this property to a setence that starts with an opening
        /// parenthesis and ends in a closing parenthesis.
        /// In the parenthesis include the number of arguments required by the event
        /// followed by the sentence for the operation to be performed.
        /// For example,
        /// <span class="code">Rating="(sender,args) => alert('Rating changed!')"</span> or
        /// <span class="code">Rating="(sender) => alert(sender._element.dir)"</span>. For
        /// more information about lambdas see <see href="http://coffeescript.org/#lambdas">http://coffeescript.org/#lambdas</see>.
        /// </para>
        /// </remarks>
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_WR_CE_Rating")]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebRating", "eventArgs", "Infragistics.Web.UI.RatingEventArgs" })]
        [SwitchToDesignView(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        public string Rating
        {
            get
            {
                // Slot 7. Unlike the pointer and focus events, this handler receives
                // RatingEventArgs as its second argument.
                return this.GetProperty(RatingID);
            }

            set
            {
                this.SetProperty(RatingID, value);
            }
        }
        #endregion Rating

        #region Rated
        /// <summary>
        /// Gets or sets the client-side event that is invoked when the user clicks the mouse
        /// inside the <see cref="WebRating"/> area.
        /// </summary>
        /// <remarks>
        /// 	<para class="body">
        /// You can assign the name of a function or you can set this property to an
        /// anonymous function or lambda. When assigning the name of a function,
        /// do not include brackets, parameters nor <span class="code">javascript</span>
        /// as a prefix. For example, <span class="code">Rated="grid_Rated"</span>.
        /// </para>
        /// <para class="body">
        /// To use an anonymous function, include the <span class="code">function</span> keyword.
        /// For example,
        /// <span class="code">Rated="function(sender, args) { alert('In rated!') }"</span>.
        /// </para>
        /// <para class="body">
        /// To use a lambda, set this property to a setence that starts with an opening
        /// parenthesis and ends in a closing parenthesis.
        /// In the parenthesis include the number of arguments required by the event
        /// followed by the sentence for the operation to be performed.
        /// For example,
        /// <span class="code">Rated="(sender,args) => alert('In rated!')"</span> or
        /// <span class="code">Rated="(sender) => alert(sender._element.dir)"</span>. For
        /// more information about lambdas see <see href="http://coffeescript.org/#lambdas">http://coffeescript.org/#lambdas</see>.
        /// </para>
        /// </remarks>
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_WR_CE_Rated")]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebRating", "eventArgs", "Infragistics.Web.UI.RatedEventArgs" })]
        [SwitchToDesignView(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        public string Rated
        {
            get
            {
                // Slot 8. Its handler receives RatedEventArgs, and this is the only event whose
                // postback PostBackAction can switch on.
                return this.GetProperty(RatedId);
            }

            set
            {
                this.SetProperty(RatedId, value);
            }
        }
        #endregion Rated

        #region Focus
        /// <summary>
        /// Gets or sets the client-side event that is invoked when the input focus is set on the
        /// <see cref="WebRating"/>
        /// </summary>
        /// <remarks>
        /// 	<para class="body">
        /// You can assign the name of a function or you can set this property to an
        /// anonymous function or lambda. When assigning the name of a function,
        /// do not include brackets, parameters nor <span class="code">javascript</span>
        /// as a prefix. For example, <span class="code">Focus="grid_Focus"</span>.
        /// </para>
        /// <para class="body">
        /// To use an anonymous function, include the <span class="code">function</span> keyword.
        /// For example,
        /// <span class="code">Focus="function(sender, args) { alert('In focus!') }"</span>.
        /// </para>
        /// <para class="body">
        /// To use a lambda, set this property to a setence that starts with an opening
        /// parenthesis and ends in a closing parenthesis.
        /// In the parenthesis include the number of arguments required by the event
        /// followed by the sentence for the operation to be performed.
        /// For example,
        /// <span class="code">Focus="(sender,args) => alert('In focus!')"</span> or
        /// <span class="code">Focus="(sender) => alert(sender._element.dir)"</span>. For
        /// more information about lambdas see <see href="http://coffeescript.org/#lambdas">http://coffeescript.org/#lambdas</see>.
        /// </para>
        /// </remarks>
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_WR_CE_Focus")]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebRating", "eventArgs", "Infragistics.Web.UI.EventArgs" })]
        [SwitchToDesignView(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        public string Focus
        {
            get
            {
                // Slot 9. Receives plain EventArgs.
                return this.GetProperty(FocusID);
            }

            set
            {
                this.SetProperty(FocusID, value);
            }
        }
        #endregion Focus

        #region Blur
        /// <summary>
        /// Gets or sets the client-side event that is invoked when the input focus moves from the
        /// <see cref="WebRating"/> to another web element.
        /// </summary>
        /// <remarks>
        /// 	<para class="body">
        /// You can assign the name of a function or you can set this property to an
        /// anonymous function or lambda. When assigning the name of a function,
        /// do not include brackets, parameters nor <span class="code">javascript</span>
        /// as a prefix. For example, <span class="code">Blur="grid_Blur"</span>.
        /// </para>
        /// <para class="body">
        /// To use an anonymous function, include the <span class="code">function</span> keyword.
        /// For example,
        /// <span class="code">Blur="function(sender, args) { alert('focus out!') }"</span>.
        /// </para>
        /// <para class="body">
        /// To use a lambda, set this property to a setence that starts with an opening
        /// parenthesis and ends in a closing parenthesis.
        /// In the parenthesis include the number of arguments required by the event
        /// followed by the sentence for the operation to be performed.
        /// For example,
        /// <span class="code">Blur="(sender,args) => alert('focus out!')"</span> or
        /// <span class="code">Blur="(sender) => alert(sender._element.dir)"</span>. For
        /// more information about lambdas see <see href="http://coffeescript.org/#lambdas">http://coffeescript.org/#lambdas</see>.
        /// </para>
        /// </remarks>
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_WR_CE_Blur")]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebRating", "eventArgs", "Infragistics.Web.UI.EventArgs" })]
        [SwitchToDesignView(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        public string Blur
        {
            get
            {
                // Slot 10, the highest index, which is why NumberOfProperties is 11.
                return this.GetProperty(BlurID);
            }

            set
            {
                this.SetProperty(BlurID, value);
            }
        }
        #endregion Blur

        #endregion Public Properties

        #region Protected Properties

        #region PostBackAction

        /// <summary>
        /// Gets the server side flag for automatic execution of server side events
        /// </summary>
        /// <param name="indexOfClientEventName">Index of the client event</param>
        /// <returns>Returns the auto post back flag values</returns>
        protected override AutoPostBackFlag PostBackAction(int indexOfClientEventName)
        {
            // Only the Rated event (ID 8) can trigger a server postback, and only when an owner is
            // present. Every other index returns Off.
            if (_webRating != null && indexOfClientEventName == RatedId)
            {
                // The owner's flag is read on every call, so a later change to
                // AutoPostBackFlags.Rated takes effect without rebuilding this object.
                return _webRating.AutoPostBackFlags.Rated;
            }
            // This also covers the parameterless constructor, where _webRating is null.
            return AutoPostBackFlag.Off;
        }
        #endregion PostBackAction

        #endregion Protected Properties

        #region Property Names

        /// <summary>
        /// Shared by all instances. The entries follow the ID constants 3 to 10 in order, so keep
        /// the two lists in step when adding or reordering an event.
        /// </summary>
        static string[] _namesLocal = new string[]
        {
            "KeyDown",
            "MouseOver",
            "MouseOut",
            "MouseMove",
            "Rating",
            "Rated",
            "Focus",
            "Blur",
        };

        #endregion Property Names
    }
}
