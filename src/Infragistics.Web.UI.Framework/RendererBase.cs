using System;
using System.Globalization;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.Web.UI.Framework.AppStyling;

namespace Infragistics.Web.UI.Framework
{
    /// <summary>
    /// Base class for the renderers that write the HTML of a control.
    /// </summary>
    public class RendererBase
    {
        #region Constants

        public const string ClientAttributeAddress = "adr";
        public const string ClientAttributeObject = "obj";
        public const string ClientAttributeMarker = "mkr";
        public const string ClientAttributeNoWalk = "nw";
        public const string ClientAttributeMain = "CtlMain";
        public const string ClientValueForLayoutAttributeMain = "layout";
        public const string ClientStateIDSuffix = "_clientState";
        public const string quotes = "\"";
        public const string space = " ";
        public const string comma = ",";
        public const string dash = "-";
        public const string semicolon = ";";
        public const string colon = ":";
        public const string forwardSlash = "/";
        public const string period = ".";

        #endregion

        #region Members

        /// <summary>
        /// The constructor sets none of these fields. They must be assigned before rendering,
        /// because the properties and the AddXAttribute helpers dereference them.
        /// </summary>
        internal RunBot _runBot;
        internal StyleBot _styleBot;
        internal WebControl _control;

        #endregion

        /// <summary>
        /// Creates an instance of the <see cref="RendererBase"/> class.
        /// </summary>
        public RendererBase()
        {
        }

        #region Properties

        /// <summary>
        /// Gets the RunBot of the control.
        /// </summary>
        protected RunBot RunBot
        {
            get { return _runBot; }
        }

        /// <summary>
        /// Gets the StyleBot of the control.
        /// </summary>
        protected StyleBot StyleBot
        {
            get { return _styleBot; }
        }

        /// <summary>
        /// Gets the control being rendered.
        /// </summary>
        protected WebControl Control
        {
            get { return _control; }
        }

        /// <summary>
        /// Gets the page of the control.
        /// </summary>
        public Page Page
        {
            get { return _control.Page; }
        }

        /// <summary>
        /// Gets the client ID of the control.
        /// </summary>
        public string ClientID
        {
            get { return _control.ClientID; }
        }

        /// <summary>
        /// Gets the unique ID of the control.
        /// </summary>
        public string UniqueID
        {
            get { return _control.UniqueID; }
        }

        /// <summary>
        /// Gets whether the control is rendered at design time.
        /// </summary>
        public bool DesignMode
        {
            // Design time is taken to mean that no HttpContext exists. Any run without a current
            // request, a test for example, is also treated as design time.
            get { return HttpContext.Current == null; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Renders the contents of the control.
        /// </summary>
        /// <param name="writer">The HTML Writer used to render the control.</param>
        protected internal virtual void RenderContents(HtmlTextWriter writer)
        {
            RenderClientStateField(writer);
        }

        /// <summary>
        /// Renders the hidden field that holds the client state.
        /// </summary>
        /// <param name="writer">The HTML Writer used to render the control.</param>
        protected void RenderClientStateField(HtmlTextWriter writer)
        {
            // At design time no hidden client-state field is written.
            if (DesignMode)
                return;

            writer.AddAttribute(HtmlTextWriterAttribute.Type, "hidden");
            // For a ClientID of "ctl00_pb1", the field id is "ctl00_pb1_clientState". Using the
            // same id and name lets the value post back under that key.
            string id = _control.ClientID + ClientStateIDSuffix;
            writer.AddAttribute(HtmlTextWriterAttribute.Id, id);
            writer.AddAttribute(HtmlTextWriterAttribute.Name, id);
            writer.RenderBeginTag(HtmlTextWriterTag.Input);
            writer.RenderEndTag();
        }

        /// <summary>
        /// Writes a new line.
        /// </summary>
        /// <param name="writer">The HTML Writer used to render the control.</param>
        protected void NewLine(HtmlTextWriter writer)
        {
        }

        /// <summary>
        /// Adds a client attribute without a value.
        /// </summary>
        protected void AddXAttribute(HtmlTextWriter writer, string attributes)
        {
            AddXAttribute(writer, attributes, null);
        }

        /// <summary>
        /// Adds a client attribute with the specified value.
        /// </summary>
        protected void AddXAttribute(HtmlTextWriter writer, string attribute, string value)
        {
            this.RunBot.AddXAttribute(writer, attribute, value);
        }

        /// <summary>
        /// Adds a client attribute together with the class name.
        /// </summary>
        protected void AddXAttributeToClassName(HtmlTextWriter writer, string className, string attribute, string val)
        {
            this.RunBot.AddXAttributeToClassName(writer, className, attribute, val);
        }

        /// <summary>
        /// Adds the attributes of the control to render.
        /// </summary>
        protected virtual void AddAttributesToRender(HtmlTextWriter writer)
        {
            // Order: standard properties, then styles, then the remaining custom attributes.
            AddStandardPropertiesToRender(writer);
            AddStyleAttributeToRender(writer);
            AddStandardAttributesToRender(writer);
        }

        /// <summary>
        /// Adds the standard properties of the control to render.
        /// </summary>
        protected virtual void AddStandardPropertiesToRender(HtmlTextWriter writer)
        {
            // An id is written only when a server ID is set, and it holds the ClientID.
            if (Control.ID != null)
                writer.AddAttribute(HtmlTextWriterAttribute.Id, Control.ClientID);

            string accessKey = Control.AccessKey;
            if (accessKey.Length > 0)
                writer.AddAttribute(HtmlTextWriterAttribute.Accesskey, accessKey);

            if (!Control.Enabled)
                writer.AddAttribute(HtmlTextWriterAttribute.Disabled, "disabled");

            int tabIndex = Control.TabIndex;
            // A tab index of 0 is left out. Other values are written with invariant formatting, so
            // a culture cannot change the digits.
            if (tabIndex != 0)
                writer.AddAttribute(HtmlTextWriterAttribute.Tabindex, tabIndex.ToString(NumberFormatInfo.InvariantInfo));

            string toolTip = Control.ToolTip;
            if (toolTip.Length > 0)
                writer.AddAttribute(HtmlTextWriterAttribute.Title, toolTip);
        }

        /// <summary>
        /// Adds the style attributes of the control to render, leaving out the css class.
        /// </summary>
        protected virtual void AddStyleAttributeToRender(HtmlTextWriter writer)
        {
            // CssClass is cleared so that ControlStyle.AddAttributesToRender writes no class
            // attribute. It is restored afterwards. If that call throws, CssClass stays empty.
            string cssClass = Control.CssClass;
            Control.CssClass = string.Empty;
            // ControlStyleCreated is checked first because reading ControlStyle creates a style
            // object when none exists.
            if (Control.ControlStyleCreated && !Control.ControlStyle.IsEmpty)
                Control.ControlStyle.AddAttributesToRender(writer, Control);

            CssStyleCollection styles = Control.Attributes.CssStyle;
            // Inline styles from the attribute collection are added after the ControlStyle ones.
            foreach (string key in styles.Keys)
                writer.AddStyleAttribute(key, styles[key]);

            // Restores the class cleared above, so later class rendering still sees it.
            Control.CssClass = cssClass;
        }

        /// <summary>
        /// Adds the attributes of the control to render.
        /// </summary>
        protected virtual void AddStandardAttributesToRender(HtmlTextWriter writer)
        {
            AddStandardAttributesToRender(writer, Control.Attributes);
        }

        /// <summary>
        /// Adds the specified attributes to render, except style and class.
        /// </summary>
        protected virtual void AddStandardAttributesToRender(HtmlTextWriter writer, AttributeCollection attrs)
        {
            string upperKey;
            foreach (string key in attrs.Keys)
            {
                // The names are compared in upper case with invariant culture, so "Style" and
                // "class" are skipped as well. Style is written by AddStyleAttributeToRender, and
                // class is left out on purpose.
                upperKey = key.ToUpper(CultureInfo.InvariantCulture);
                if (upperKey != "STYLE" && upperKey != "CLASS")
                    writer.AddAttribute(key, attrs[key]);
            }
        }

        #endregion
    }
}
