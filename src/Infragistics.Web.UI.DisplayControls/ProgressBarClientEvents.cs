using System;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Drawing.Design;
using Infragistics.Web.UI;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.DisplayControls
{
    /// <summary>
    /// Object that stores client event handlers for a progress bar.
    /// This object will be serialized by the ViewState mechanism and persisted in a hidden field.
    /// </summary>
    public class ProgressBarClientEvents : Infragistics.Web.UI.Framework.ClientEventsBase
    {
        /// <summary>
        /// Creates an instance of the <see cref="ProgressBarClientEvents"/> class.
        /// </summary>
        /// <param name="owner">The object's owner control. This is valuable and will later be provided to the client for a reference.</param>
        /// <param name="trackViewState">Indicates whether ViewState should be tracked by this object (specifically used in Designer view).</param>
        protected internal ProgressBarClientEvents(WebProgressBar owner, bool trackViewState) : base(owner, trackViewState)
        {
            // The base constructor has already added its three names at positions 0 to 2. These
            // six are appended at positions 3 to 8, which is why the IDs below start at 3.
            AddNames(_namesLocal);
        }

        #region public properties
        #region ProgressChanging
        /// <summary>
        /// Gets or sets a reference to a javascript function that is to be called when the progress changes.
        /// Can be cancelled.
        /// </summary>
        /// <remarks>
        /// <para class="body">This event is raised when the progress is about to change. This event can be cancelled, in which case the bar progress wont change.</para>
        /// <para class="note">All event handlers should be a function of the signature <b>function ( sender, eventArgs ) { ... }</b> where <i>sender</i> will be a reference to the control and <i>eventArgs</i> will be a 
        /// reference to the <see cref="eventArgs">event argument object</see>. The event handlers are usually supplied as text within the ASPX markup. The string will be interpreted by the control as the name of a JavaScript function. It 
        /// is not required by the control that the referenced JavaScript function exist at time the of parsing the ASPX page.</para>
        /// </remarks>
        [LocalizedDescription("LD_ProgressChanging")]
        [SwitchToDesignView(true)]
        [DefaultValue("")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [NotifyParentProperty(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebProgressBar", "eventArgs", "Infragistics.Web.UI.ProgressChangingEventArgs")]
        public string ProgressChanging
        {
            // Looks up the name at position 3 of the combined list and returns an empty string
            // when no handler is set.
            get { return GetProperty(ProgressChangingID); }
            // The value is trimmed and checked for illegal characters before it is stored. A null
            // value is not accepted, because Trim is called on it.
            set { SetProperty(ProgressChangingID, value); }
        }

        #endregion 
        #region ProgressChanged
        /// <summary>
        /// Gets or sets a reference to a javascript function that is to be called when the progress changed.
        /// </summary>
        /// <remarks>
        /// <para class="body">This event is raised when the progress bar progress changes.</para>
        /// <para class="note">All event handlers should be a function of the signature <b>function ( sender, eventArgs ) { ... }</b> where <i>sender</i> will be a reference to the control and <i>eventArgs</i> will be a 
        /// reference to the <see cref="eventArgs">event argument object</see>. The event handlers are usually supplied as text within the ASPX markup. The string will be interpreted by the control as the name of a JavaScript function. It 
        /// is not required by the control that the referenced JavaScript function exist at time the of parsing the ASPX page.</para>
        /// </remarks>
        [LocalizedDescription("LD_ProgressChanged")]
        [SwitchToDesignView(true)]
        [DefaultValue("")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [NotifyParentProperty(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebProgressBar", "eventArgs", "Infragistics.Web.UI.ProgressChangedEventArgs")]
        public string ProgressChanged
        {
            // Position 4 of the combined name list.
            get { return GetProperty(ProgressChangedID); }
            set { SetProperty(ProgressChangedID, value); }
        }

        #endregion 
        #region Click
        /// <summary>
        /// Gets or sets a reference to a javascript function that is to be called when the progress bar is clicked.
        /// </summary>
        /// <remarks>
        /// <para class="body">This event is raised on the client when the progress bar is clicked by the user via mouse.</para>
        /// <para class="note">All event handlers should be a function of the signature <b>function ( sender, eventArgs ) { ... }</b> where <i>sender</i> will be a reference to the control and <i>eventArgs</i> will be a 
        /// reference to the event argument object. The event handlers are usually supplied as text within the ASPX markup. The string will be interpreted by the control as the name of a JavaScript function. It 
        /// is not required by the control that the referenced JavaScript function exist at time the of parsing the ASPX page.</para>
        /// </remarks>
        [LocalizedDescription("LD_Click")]
        [SwitchToDesignView(true)]
        [DefaultValue("")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [NotifyParentProperty(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebProgressBar", "eventArgs", "Infragistics.Web.UI.EventArgs")]
        public string Click
        {
            // Position 5 of the combined name list.
            get { return GetProperty(ClickID); }
            set { SetProperty(ClickID, value); }
        }
        #endregion
        #region MouseOut
        /// <summary>
        /// Gets or sets a reference to a javascript function that is to be called when the user moves the mouse away from the progress bar.
        /// </summary>
        /// <remarks>
        /// <para class="body">This event is raised when the mouse moves away from the progress bar control.</para>
        /// <para class="note">All event handlers should be a function of the signature <b>function ( sender, eventArgs ) { ... }</b> where <i>sender</i> will be a reference to the control and <i>eventArgs</i> will be a 
        /// reference to the event argument object. The event handlers are usually supplied as text within the ASPX markup. The string will be interpreted by the control as the name of a JavaScript function. It 
        /// is not required by the control that the referenced JavaScript function exist at time the of parsing the ASPX page.</para>
        /// </remarks>
        [LocalizedDescription("LD_MouseOut")]
        [SwitchToDesignView(true)]
        [DefaultValue("")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [NotifyParentProperty(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebProgressBar", "eventArgs", "Infragistics.Web.UI.EventArgs")]
        public string MouseOut
        {
            // Position 6 of the combined name list.
            get { return GetProperty(MouseOutID); }
            set { SetProperty(MouseOutID, value); }
        }
        #endregion
        #region MouseOver
        /// <summary>
        /// Gets or sets a reference to a javascript function that is to be called when the the user moves the mouse over the progress bar contros..
        /// </summary>
        /// <remarks>
        /// <para class="body">This event is raised when the mouse moves over the progress bar control.</para>
        /// <para class="note">All event handlers should be a function of the signature <b>function ( sender, eventArgs ) { ... }</b> where <i>sender</i> will be a reference to the control and <i>eventArgs</i> will be a 
        /// reference to the event argument object. The event handlers are usually supplied as text within the ASPX markup. The string will be interpreted by the control as the name of a JavaScript function. It 
        /// is not required by the control that the referenced JavaScript function exist at time the of parsing the ASPX page.</para>
        /// </remarks>
        [LocalizedDescription("LD_MouseOver")]
        [SwitchToDesignView(true)]
        [DefaultValue("")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [NotifyParentProperty(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebProgressBar", "eventArgs", "Infragistics.Web.UI.EventArgs")]
        public string MouseOver
        {
            // Position 7 of the combined name list.
            get { return GetProperty(MouseOverID); }
            set { SetProperty(MouseOverID, value); }
        }
        #endregion
        #region DoubleClick
        /// <summary>
        /// Gets or sets a reference to a javascript function that is to be called when the progress bar has been double-clicked.
        /// </summary>
        /// <remarks>
        /// <para class="body">This event is raised when the bar control is double clicked by the user via the mouse.</para>
        /// <para class="note">All event handlers should be a function of the signature <b>function ( sender, eventArgs ) { ... }</b> where <i>sender</i> will be a reference to the control and <i>eventArgs</i> will be a 
        /// reference to the event argument object. The event handlers are usually supplied as text within the ASPX markup. The string will be interpreted by the control as the name of a JavaScript function. It 
        /// is not required by the control that the referenced JavaScript function exist at time the of parsing the ASPX page.</para>
        /// </remarks>
        [LocalizedDescription("LD_DoubleClick")]
        [SwitchToDesignView(true)]
        [DefaultValue("")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [NotifyParentProperty(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebProgressBar", "eventArgs", "Infragistics.Web.UI.EventArgs")]
        public string DoubleClick
        {
            // Position 8 of the combined name list.
            get { return GetProperty(DoubleClickID); }
            set { SetProperty(DoubleClickID, value); }
        }
        #endregion
        #endregion public properties
        #region Private data
        /// <summary>
        /// These IDs are positions in the combined list: the base names first, then _namesLocal in
        /// declaration order. Reordering either array, or adding a base name, moves every ID below.
        /// </summary>
        private const int ProgressChangingID = 3;
        private const int ProgressChangedID = 4;
        private const int ClickID = 5;
        private const int MouseOutID = 6;
        private const int MouseOverID = 7;
        private const int DoubleClickID = 8;

        /// <summary>
        /// Stores the property names of all the properties.
        /// The Array just contains the property names 
        /// as they appear in the ASPX markup.
        /// </summary>
        private static readonly string[] _namesLocal =
        {
			"ProgressChanging",
			"ProgressChanged",
			"Click",
			"MouseOut",
			"MouseOver",
			"DoubleClick"
      
        };
		
		/// <summary>
		/// 9 is the 3 base names plus the 6 local ones. This constant hides the base class constant
		/// of the same name, whose value is 3.
		/// </summary>
		protected const int NumberOfProperties = 9;
        /// <summary>
        /// Must equal the length of _namesLocal.
        /// </summary>
        private const int NumberOfPropertiesLocal = 6;
        #endregion
    }
}
