using System.Collections;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.NavigationControls
{
    /// <summary>
    /// Renders the WebExplorerBar control.
    /// </summary>
    internal class ExplorerBarRenderer : RendererBase
    {
		private WebExplorerBar _weBar;
		private string _baseImageDir;

        /// <summary>
        /// Overridden. Renders the Infragistics ExplorerBar control.
        /// </summary>
        /// <param name="writer"></param>
        protected internal override void RenderContents(HtmlTextWriter writer)
        {
            base.RenderContents(writer);
			
			// Sets _weBar, which every later step reads.
			this.Initialize(writer);

			if (DesignMode)
			{
				this._weBar.SetupItemStyles();

				// Groups are set up from the declared Groups only when no data source is set. A
				// bound bar gets its groups from the data.
				if ( this._weBar.Groups.Count > 0 && 
					 this._weBar.DataSource == null && 
					 this._weBar.DataSourceID == string.Empty )
				{
					this._weBar.InitializeGroups( this._weBar.Groups );
				}

				ArrayList list = this._weBar.InternalTree.AllNodes;
				foreach ( DataTreeNode node in list )
				{
					// Template choice: with no template id and no ItemTemplate, the node's own
					// template is used. A template id looks up a named template, and otherwise the
					// bar-wide ItemTemplate is used.
					if (node.TemplateId == string.Empty && 
						this._weBar.ItemTemplate == null)
					{
						node.Template.InstantiateIn(node.TemplateContainer);
					}
					else if (node.TemplateId != string.Empty)
					{
						// We need to use a temp template container to hold the item template so add
						// it here and also add the temp template container to the template container for databinding.
						ItemTemplate template = this._weBar.FindTemplateById(node.TemplateId);
						// If the id matches no template, the container is left empty.
						if ( template != null && template.Template != null )
						{
							template.Template.InstantiateIn(node.TemplateContainer);
							template.Controls.Add(node.TemplateContainer);
						}
					}
					else
					{
						this._weBar.ItemTemplate.InstantiateIn(node.TemplateContainer);
					}

					// Data binding runs after the template is instantiated, so binding expressions
					// in the template are evaluated in design view.
					if ( node != null && node.TemplateContainer != null )
					{
						node.TemplateContainer.DataBind();
					}
				}

				// With AlwaysShowFirstGroup and no group already expanded, the first enabled group
				// is opened so the design view shows it.
				if ( this._weBar.GroupExpandBehavior == GroupExpandBehavior.AlwaysShowFirstGroup &&
					this._weBar.Groups.IsExpandedGroupAdded == false )
				{
					this._weBar.Groups.ExpandFirstEnabledGroup();
				}
			}

            // Parent DIV.  This is the layout container.
            writer.AddAttribute(HtmlTextWriterAttribute.Id, this._weBar.ClientID);
            writer.AddStyleAttribute(HtmlTextWriterStyle.Display, "block");
			// Keeps the item tree clipped to the layout div.
			writer.AddStyleAttribute( HtmlTextWriterStyle.Overflow, "hidden" );
            // Width and Height are written inline on the div only in design view.
            if (this.DesignMode)
			{
				if ( !this._weBar.Width.IsEmpty )
					writer.AddStyleAttribute(HtmlTextWriterStyle.Width, this._weBar.Width.ToString());
				if (!this._weBar.Height.IsEmpty)
					writer.AddStyleAttribute(HtmlTextWriterStyle.Height, this._weBar.Height.ToString());
			}
            writer.RenderBeginTag(HtmlTextWriterTag.Div);

			this._weBar.InternalTree.RenderControl( writer );

            writer.RenderEndTag();  // End parent DIV
        }

		protected internal virtual void Initialize(HtmlTextWriter writer)
        {
			// Null if the control is not a WebExplorerBar, and RenderContents would then throw on
			// first use.
			this._weBar = this.Control as  WebExplorerBar;

			// block utility styles prefix
			this._baseImageDir = StyleBot.ImageDirectoryResolved();
        }
    }
}
