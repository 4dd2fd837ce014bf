using System;
using System.Collections;
using System.ComponentModel;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Drawing.Design;
using Infragistics.Web.UI;

namespace Infragistics.Web.UI.Framework
{
    /// <summary>
    /// Object that stores client event handlers.
    /// This object will be serialized by the ViewState mechanism and persisted in a hidden field.
    /// </summary>
    public abstract class ClientEventsBase : ObjectBase
    {
        /// <summary>
        /// Creates an instance of the <see cref="ClientEventsBase"/> class.
        /// </summary>
        /// <param name="owner">The object's owner control. This is valuable and will later be provided to the client for a reference.</param>
        /// <param name="trackViewState">Indicates whether ViewState should be tracked by this object (specifically used in Designer view).</param>
        protected ClientEventsBase(WebControl owner, bool trackViewState) : base(trackViewState)
        {
            // The owner is kept for the instance's lifetime. It is reachable by subclasses through
            // Owner.
            _owner = owner;
            // The base names are added before any subclass constructor body runs, so they always
            // take positions 0, 1 and 2.
            AddNames(_names);
        }
        #region public properties
        #region Owner

        /// <summary>
        /// Gets or sets the WebControl owner instance.
        /// </summary>
        protected WebControl Owner
        {
            get { return _owner; }
            set { _owner = value; }
        }
        #endregion
        #region Initialize
        /// <summary>
        /// Gets or sets a reference to the javascript function that is to be called when this control has been initialized on the client.
        /// </summary>
        /// <remarks>
        /// <para class="body">This event is fired after all other controls on the webpage have been initialized. Therefore, this event signifies that this control has been fully initialized on the client.</para>
        /// <para class="note">All event handlers should be a function of the signature <b>function ( sender, eventArgs ) { ... }</b> where <i>sender</i> will be a reference to the control and <i>eventArgs</i> will be a 
        /// reference to the event argument object. The event handlers are usually supplied as text within the ASPX markup. The string will be interpreted by the control as the name of a JavaScript function. It 
        /// is not required by the control that the referenced JavaScript function exist at time the of parsing the ASPX page.</para>
        /// </remarks>
        [LocalizedDescription("LD_ClientEventsBase_P_Initialize")]
        [SwitchToDesignView(true)]
        [DefaultValue("")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [NotifyParentProperty(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.ControlMain", "eventArgs", "Infragistics.Web.UI.EventArgs")]
        public virtual string Initialize
        {
            get { return GetProperty(InitializeID); }
            set { SetProperty(InitializeID, value); }
        }
        #endregion 
        #region AJAXResponse
        /// <summary>
        /// Gets or sets a reference to the javascript function to call when the callback AJAX response is returned to the client.
        /// </summary>
        /// <remarks>
        /// <para class="body">This event is raised when a callback (AJAX) response has been returned to the client (such as a "Local" AutoPostBack response). This 
        /// is an indicator that the AutoPostBack response processing has completed (except for the processing of AJAX events) and, therefore, can be used for recognition that the 'refresh' that it represents is 
        /// complete.</para>
        /// <para class="note">All event handlers should be a function of the signature <b>function ( sender, eventArgs ) { ... }</b> where <i>sender</i> will be a reference to the control and <i>eventArgs</i> will be a 
        /// reference to the event argument object. The event handlers are usually supplied as text within the ASPX markup. The string will be interpreted by the control as the name of a JavaScript function. It 
        /// is not required by the control that the referenced JavaScript function exist at time the of parsing the ASPX page.</para>
        /// </remarks>
        [LocalizedDescription("LD_ClientEventsBase_P_AJAXResponse")]
        [SwitchToDesignView(true)]
        [DefaultValue("")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [NotifyParentProperty(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.ControlMain", "eventArgs", "Infragistics.Web.UI.AJAXResponseEventArgs")]
        public virtual string AJAXResponse
        {
            get { return GetProperty(AJAXResponseID); }
            set { SetProperty(AJAXResponseID, value); }
        }
        #endregion
        #region AJAXResponseError
        /// <summary>
        /// Gets or sets a reference to the javascript function to call when the callback AJAX response failed.
        /// </summary>
        /// <remarks>
        /// <para class="body">This event is raised when a callback (AJAX) response failed to return to the client (such as a RemoteCallBack AutoPostBack response). This 
        /// is an indicator that the AutoPostBack response processing failed and, therefore, can be used for recognition that the 'refresh' that it represents was not successfully 
        /// processed.</para>
        /// <para class="note">All event handlers should be a function of the signature <b>function ( sender, eventArgs ) { ... }</b> where <i>sender</i> will be a reference to the control and <i>eventArgs</i> will be a 
        /// reference to the event argument object. The event handlers are usually supplied as text within the ASPX markup. The string will be interpreted by the control as the name of a JavaScript function. It 
        /// is not required by the control that the referenced JavaScript function exist at time the of parsing the ASPX page.</para>
        /// </remarks>
        [LocalizedDescription("LD_ClientEventsBase_P_AJAXResponseError")]
        [SwitchToDesignView(true)]
        [DefaultValue("")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [NotifyParentProperty(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.ControlMain", "eventArgs", "Infragistics.Web.UI.AJAXResponseErrorEventArgs")]
        public virtual string AJAXResponseError
        {
            get { return GetProperty(AJAXResponseErrorID); }
            set { SetProperty(AJAXResponseErrorID, value); }
        }
        #endregion

        #endregion public properties

        #region protected methods

        #region AddNames
        /// <summary>
        /// Adds the specified names to the name list collection.
        /// </summary>
        /// <param name="propNames">Array of names to add.</param>
        protected void AddNames(string[] propNames)
        {
            for (int i = 0; i < propNames.Length; ++i)
            {
                // Names are appended with no duplicate check. A repeated name gets a second
                // position that reads and writes the same stored value.
                _nameList.Add(propNames[i]);
            }
        }
        #endregion

        #region GetClientEventNameList
        /// <summary>
        /// Returns the <see cref="ArrayList"/> containing the event names.
        /// </summary>
        /// <returns>Returns an <see cref="ArrayList"/> containing the event names.</returns>
        protected virtual ArrayList GetClientEventNameList()
        {
            return _nameList;
        }
        #endregion
        #region PostBackAction
        /// <summary>
        /// Determines the post back action for the client event at the specified index.
        /// </summary>
        /// <param name="indexOfClientEventName">The index of the client event whose post back action is to be determined.</param>
        /// 
        /// <returns>Returns the determined <see cref="AutoPostBackFlag"/> value for the client event.</returns>
        protected virtual AutoPostBackFlag PostBackAction(int indexOfClientEventName)
        {
            // Every event defaults to no postback. Subclasses override this to make an event post
            // back, and Render then emits the flag.
            return AutoPostBackFlag.Off;
        }
        #region GetProperty
        /// <summary>
        /// Retrieves the value of the specified event.
        /// </summary>
        /// <param name="id">The ID of the event whose property is to be retrieved.</param>
        /// 
        /// <returns>Returns the property value of the event associated with the specified ID.</returns>
        protected string GetProperty(int id)
        {
            ArrayList propNames = GetClientEventNameList();
            // The ID must be in the range [0, Count) of the current name list. Anything else
            // throws ArgumentException with the ID in the message.
            if (id >= propNames.Count || id < 0)
                throw new ArgumentException(string.Format(SR.GetString("LE_CE_GetProperty"), id));
            // An event with no stored value reads as an empty string, never null.
            return GetValue((string)propNames[id], string.Empty);
        }
        #endregion
        #region SetProperty
        /// <summary>
        /// Sets the value of the specified event.
        /// </summary>
        /// <param name="id">The ID of the event whose property is to be set to the specified value.</param>
        /// <param name="value">The value to which the event is to be assigned.</param>
        /// <exception cref="ArgumentException">If the <paramref name="value"/> contains any of the characters <br/>
        ///     ' ' (space) <br/>
        ///     ',' (comma) <br/>
        ///     ';' (semicolon) <br/>
        ///     ':' (colon) <br/>
        ///     '\'' (straight quote) <br/>
        ///     '"' (quote) <br/>
        ///     '(' (left paren) <br/>
        ///     '[' (left bracket) <br/>
        /// </exception>
        protected void SetProperty(int id, string value)
        {
            ArrayList propNames = GetClientEventNameList();
            if (id >= propNames.Count || id < 0)
                throw new ArgumentException(string.Format(SR.GetString("LE_CE_SetProperty"), id));
            // Trimming comes before the character check. " onDone " is stored as "onDone", but "on
            // Done" is rejected because of the inner space.
            value = value.Trim();
            // Render writes each entry as "name:value[:flag]" inside double quotes, with commas
            // between entries. A quote, colon or comma in the value would split or end that entry.
            if (value.IndexOfAny(_illegalChars) >= 0)
                throw new ArgumentException(SR.GetString("LE_CE_InvalidChars"), value);
            // The value is stored under the event's markup name, not under its numeric ID.
            base.SetValue((string) propNames[id], value);
        }
        #endregion

        #endregion
        #endregion

        #region private methods

        #region IsEmpty
        /// <summary>
        /// Gets whether this instance is empty.
        /// </summary>
        public override bool IsEmpty
        {
            get
            {
                // If the base reports empty, the handler check is skipped.
                if (base.IsEmpty) return true;

                ArrayList names = GetClientEventNameList();
                // A single non-empty handler is enough to make the instance non-empty. The
                // direction of the scan does not matter here.
                for (int i = names.Count; i-- > 0; )
                {
                    if (GetProperty(i).Length > 0)
                        return false;
                }

                return true;
            }
        }

        #endregion

        #region ToString
        // ******************************************************************
        // * Common ToString meth
        // ******************************************************************
        public override string ToString()
        {
            // An instance with no handlers shows as an empty string.
            if (IsEmpty)
                return string.Empty;

            string s = SR.GetString("LD_HasData");
            // Falls back to a literal when the resource lookup returns null.
            if (s != null)
                return s;
            else
                return "(Has Data)";
        }
        #endregion

        #region Render
        /// <summary>
        /// Adds this instance to the StringBuilder.
        /// </summary>
        /// <param name="buffer">The StringBuilder into which this instance should be added.</param>
        /// <exception cref="NullReferenceException">If <paramref name="buffer"/> is a null reference.</exception>
        internal virtual void Render(StringBuilder buffer)
        {
            ArrayList names = GetClientEventNameList();
            bool needsComma = false;
            // The scan runs from the last name to the first. Subclass events are written before
            // Initialize, AJAXResponse and AJAXResponseError.
            for (int i = names.Count; i-- > 0; )
            {
                string value = GetProperty(i);
                AutoPostBackFlag postBackAction = PostBackAction(i);

                // An event with no handler is still written when it posts back. It then has an
                // empty value, for example "Click::" followed by the flag number.
                if (value.Length > 0 || postBackAction != AutoPostBackFlag.Off)
                {
                    // A comma goes only between entries. No enclosing brackets or braces are
                    // written here, so the caller supplies them.
                    if (needsComma)
                        buffer.Append(',');

                    needsComma = true;
                    buffer.Append('"')
                        .Append((string) names[i])
                        .Append(':')
                        .Append(value);

                    // The postback flag follows a second colon as its integer value, for example
                    // "Click:onClick:" followed by the number.
                    if (postBackAction != AutoPostBackFlag.Off)
                        buffer.Append(':').Append((int) postBackAction);
                    buffer.Append('"');
                }
            }
        }
        #endregion
        #endregion

        #region Private data
        /// <summary>
        /// Stores the property names of all the properties.
        /// The Array just contains the property names 
        /// as they appear in the ASPX markup.
        /// </summary>
        private static readonly string[] _names =
        {
			"Initialize",
			"AJAXResponse",
			"AJAXResponseError"
      
        };
        private const int InitializeID = 0;
        private const int AJAXResponseID = 1;
        private const int AJAXResponseErrorID = 2;
        protected const int NumberOfProperties = 3;
        private static readonly char[] _illegalChars =
            {   ' ',        // space
                ',',        // comma
                ';',        // semicolon
                ':',        // colon
                '\'',       // apostrophe
                '\"',       // quote
                '(',        // paren
                '['         // bracket
            };
        private System.Collections.ArrayList _nameList = new System.Collections.ArrayList();
        private WebControl _owner;

        #endregion
    }
}
