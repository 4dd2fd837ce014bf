using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Infragistics.Web.UI.Framework
{
	/// <summary>
	/// The naming container a template of an item is instantiated in.
	/// </summary>
	[ToolboxItem(false)]
	public class TemplateContainer : WebControl, INamingContainer
	{
		private object _item;

		/// <summary>
		/// Creates the container of the item.
		/// </summary>
		public TemplateContainer(object item) : base(HtmlTextWriterTag.Div)
		{
			_item = item;
		}

		/// <summary>
		/// Gets the item whose template the container holds.
		/// </summary>
		public object Item
		{
			get { return _item; }
		}
	}

	/// <summary>
	/// A template declared once and named by its id, for the items that name it.
	/// </summary>
	[ParseChildren(true)]
	[PersistChildren(false)]
	[ToolboxItem(false)]
	public class ItemTemplate : Control
	{
		private string _templateID = string.Empty;
		private ITemplate _template;

		/// <summary>
		/// Gets or sets the id the items name the template by.
		/// </summary>
		public string TemplateID
		{
			get { return _templateID; }
			set { _templateID = value; }
		}

		/// <summary>
		/// Gets or sets the template.
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[TemplateInstance(TemplateInstance.Single)]
		[Browsable(false)]
		public ITemplate Template
		{
			get { return _template; }
			set { _template = value; }
		}
	}

	/// <summary>
	/// The ItemTemplates of a control.
	/// </summary>
	public class ItemTemplateCollection : ControlCollection
	{
		/// <summary>
		/// Creates the collection of the owner.
		/// </summary>
		public ItemTemplateCollection(Control owner) : base(owner)
		{
		}

		/// <summary>
		/// Gets the template of the id, or null.
		/// </summary>
		public ItemTemplate this[string templateID]
		{
			get
			{
				foreach (Control control in this)
				{
					ItemTemplate template = control as ItemTemplate;
					if (template != null && template.TemplateID == templateID)
						return template;
				}
				return null;
			}
		}
	}

	/// <summary>
	/// The request and answer of a callback: the posted values, and the strings returned to the client.
	/// </summary>
	public class CallbackObject
	{
		private Dictionary<string, object> _context = new Dictionary<string, object>();
		private ArrayList _returnList = new ArrayList();

		/// <summary>
		/// Gets the values posted with the callback.
		/// </summary>
		public Dictionary<string, object> Context
		{
			get { return _context; }
		}

		/// <summary>
		/// Gets the strings returned to the client.
		/// </summary>
		public ArrayList ReturnList
		{
			get { return _returnList; }
		}
	}
}
