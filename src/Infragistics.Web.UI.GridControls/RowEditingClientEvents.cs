using System;
using System.ComponentModel;
using System.Drawing.Design;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.GridControls
{
	/// <summary>
	/// The client-side events used for the row edit template behavior
	/// </summary>
	public class RowEditingClientEvents : BehaviorClientEventsBase
	{
		/// <summary>
		/// These IDs index property slots shared with the base class. They start at 3, so slots 0
		/// to 2 lie below them, and no two IDs may share a slot.
		/// </summary>
		private const int TemplateOpeningID = 3;
		private const int TemplateOpenedID = 4;
		private const int TemplateClosingID = 5;
		private const int TemplateClosedID = 6;

		/// <summary>
		/// One slot for each ID from 3 to 6.
		/// </summary>
		private const int NumberOfPropertiesLocal = 4;
		/// <summary>
		/// The total is the 3 slots below TemplateOpeningID plus the 4 local ones: 3 + 4 = 7, so
		/// the next free ID is 7.
		/// </summary>
		protected const int NumberOfProperties = 7;

		/// <summary>
		/// Keep these names in the same order as IDs 3 to 6.
		/// </summary>
		private string[] _namesLocal = { "TemplateOpening", "TemplateOpened", "TemplateClosing", "TemplateClosed" };

		private RowEditingTemplate _editRow;
		/// <summary>
		/// Initializes a new instance of the RowEditingClientEvents class.
		/// </summary>
		public RowEditingClientEvents(WebDataGrid owner, RowEditingTemplate editRow, bool trackViewState):base(owner,trackViewState)
		{
			// Done in the constructor so the local names are added before any property is read or
			// written.
			AddNames(_namesLocal);
			_editRow = editRow;
		}
		private RowEditingTemplate EditRow
		{
			get { return _editRow; }
		}
		#region TemplateOpening
		/// <summary>
		/// JavaScript function executed when the row edit is beginning before the edit row template is shown.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[SwitchToDesignView(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.CancelEditRowEventArgs")]
		[LocalizedDescription("LE_RowEditTemplate_TemplateOpening")]
		public string TemplateOpening
		{
			// The client arguments here are CancelEditRowEventArgs, while TemplateOpened gets
			// EditRowEventArgs.
			get
			{
				return GetProperty(TemplateOpeningID);
			}
			set
			{
				SetProperty(TemplateOpeningID, value);
			}
		}
		#endregion //TemplateOpening

		#region TemplateOpened
		/// <summary>
		/// JavaScript function executed when the row edit is beginning after the edit row template has been shown.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[SwitchToDesignView(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.EditRowEventArgs")]
		[LocalizedDescription("LE_RowEditTemplate_TemplateOpened")]
		public string TemplateOpened
		{
			get
			{
				return GetProperty(TemplateOpenedID);
			}
			set
			{
				SetProperty(TemplateOpenedID, value);
			}
		}
		#endregion //TemplateOpened

		#region TemplateClosing
		/// <summary>
		/// JavaScript function executed when the row edit is stopping before the edit row template has been closed.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[SwitchToDesignView(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.CancelEditRowEventArgs")]
		[LocalizedDescription("LE_RowEditTemplate_TemplateClosing")]
		public string TemplateClosing
		{
			// Like TemplateOpening, this pre-event gets CancelEditRowEventArgs, while
			// TemplateClosed gets EditRowEventArgs.
			get
			{
				return GetProperty(TemplateClosingID);
			}
			set
			{
				SetProperty(TemplateClosingID, value);
			}
		}
		#endregion //TemplateClosing
		#region TemplateClosed
		/// <summary>
		/// JavaScript function executed when the row edit is stopping after the edit row template has been closed.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[SwitchToDesignView(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.EditRowEventArgs")]
		[LocalizedDescription("LE_RowEditTemplate_TemplateClosed")]
		public string TemplateClosed
		{
			get
			{
				return GetProperty(TemplateClosedID);
			}
			set
			{
				SetProperty(TemplateClosedID, value);
			}
		}
		#endregion //TemplateClosed
	}
	
}
