using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Web.UI;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.GridControls
{
    /// <summary>
    /// A specialized image button to use in the grid behaviors.
    /// </summary>
    public class GridBehaviorsImageButton : ImageButton, IStateManager
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="runbot"></param>
        /// <param name="markerName"></param>
        /// <param name="defaultAltText"></param>
        public GridBehaviorsImageButton(RunBot runbot, string markerName, string defaultAltText) : base(runbot, markerName, defaultAltText)
        {
        }
        /// <summary>
        /// Gets or sets the image url.
        /// </summary>
        /// <value>The name of the image url.</value>
        [Editor("Infragistics.Web.UI.Design.GridBehaviorImageBtnUrlEditor,Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [UrlProperty]
        public override string ImageUrl { get { return base.ImageUrl; } set { base.ImageUrl = value; } }
        /// <summary>
        /// Gets or sets the hover image url.
        /// </summary>
        /// <value>The name of the hover image url.</value>
        [Editor("Infragistics.Web.UI.Design.GridBehaviorImageBtnUrlEditor,Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [UrlProperty]
        public override string HoverImageUrl { get { return base.HoverImageUrl; } set { base.HoverImageUrl = value; } }
        /// <summary>
        /// Gets or sets the pressed image url.
        /// </summary>
        /// <value>The name of the pressed image url.</value>
        [Editor("Infragistics.Web.UI.Design.GridBehaviorImageBtnUrlEditor,Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [UrlProperty]
        public override string PressedImageUrl { get { return base.PressedImageUrl; } set { base.PressedImageUrl = value; } }
        /// <summary>
        /// Gets a value indicating whether this <see cref="GridBehaviorsImageButton"/> is visible.
        /// </summary>
        /// <value><c>true</c> if visible; otherwise, <c>false</c>.</value>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override bool Visible { get { return base.Visible; } set { base.Visible = value; } }

        /// <summary>
        /// Gets or sets the tool tip.
        /// </summary>
        /// <value>The tool tip.</value>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), ]
        public override string ToolTip { get { return base.ToolTip; } set { base.ToolTip = value; } }

        /// <summary>
        /// Renders the ImageButton to the supplied <see cref="T:System.Web.UI.HtmlTextWriter"/> object.
        /// </summary>
        /// <param name="writer">An <see cref="T:System.Web.UI.HtmlTextWriter"/> that represents the output stream to render HTML content on the client.</param>
        public override void Render(HtmlTextWriter writer)
        {
            // The alt text overwrites ToolTip on every render, so any ToolTip value set earlier is
            // lost. That is consistent with ToolTip being hidden from the property grid and from
            // designer serialization.
            this.ToolTip = this.GetRenderAltText();

            // ToolTip is assigned before the base render so that the markup written by the base
            // carries the alt text.
            base.Render(writer);
        }

        /// <summary>
        /// Saves the client properties.
        /// </summary>
        protected override void SaveClientProperties()
        {
            base.SaveClientProperties();

            // The base properties are written first, then the alt text is added as a client-only
            // property. It uses the same text as the tooltip, so server and client stay
            // consistent.
            this.WriteClientOnlyProperty("altTxt", this.GetRenderAltText());		
        }
    }
}
