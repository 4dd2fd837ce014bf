#region Using directives

using System;
using System.ComponentModel;
using Infragistics.Web.UI;

#endregion

namespace Infragistics.Web.UI.EditorControls
{
	/// <summary>
	/// Describes a collection of client-side events related to embedded calendar that pops up.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage( "Microsoft.Maintainability", "CA1501:AvoidExcessiveInheritance" )]
	public class DatePickerClientEvents : TextEditorClientEvents
	{
		/// <summary>
		/// These IDs come after those used by TextEditorClientEvents. A new event takes the next
		/// free ID and raises NumberOfPropertiesLocal.
		/// </summary>
		private const int CalendarOpeningID				= 18;
		private const int CalendarOpenedID				= 19;
		private const int CalendarClosedID				= 20;
		private const int CalendarAnimationStoppedID	= 21;

		private const int NumberOfPropertiesLocal = 4;
		/// <summary>
		/// The total covers the inherited events plus the four added here. This constant hides the
		/// base one, so code in this class and its subclasses sees the larger count.
		/// </summary>
		protected const int NumberOfProperties = NumberOfPropertiesLocal + TextEditorClientEvents.NumberOfProperties;

		/// <summary>
		/// Initializes an instance of the DatePickerClientEvents class.
		/// </summary>
		/// <param name="owner"></param>
		/// <param name="trackViewState"></param>
		protected internal DatePickerClientEvents( WebDatePicker owner, bool trackViewState ) 
			: base( owner, trackViewState )
		{
			// The static names array is already set up before any constructor runs, and every
			// instance registers the same shared array.
			AddNames( _namesLocal );
		}

		#region Properties
		
		#region CalendarOpening
		/// <summary>
		/// Fires before the calendar pops up. The script should contain a function name.
		/// </summary>
		/// <remarks>
		/// Use this event to cancel opening of the drop-down in certain circumstances.
		/// </remarks>
		[LocalizedDescription("LD_DatePickerClientEvents_CalendarOpening")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		[Infragistics.Web.UI.Framework.ClientSideEventArguments( new string[] { "sender", "Infragistics.Web.UI.WebDatePicker", "eventArgs", "Infragistics.Web.UI.CancelEventArgs" } )]
		[System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Infragistics.Web.UI.Framework.ControlBase.DesignerVersionString, typeof(System.Drawing.Design.UITypeEditor))]
		public string CalendarOpening
		{
			get { return this.GetProperty( CalendarOpeningID ); }
			set { this.SetProperty( CalendarOpeningID, value ); }
		}
		#endregion // CalendarOpening
				
		#region CalendarOpened
		/// <summary>
		/// Fires when the calendar is activated(popped up).
		/// </summary>
		[LocalizedDescription("LD_DatePickerClientEvents_CalendarOpened")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		[Infragistics.Web.UI.Framework.ClientSideEventArguments( new string[] { "sender", "Infragistics.Web.UI.WebDatePicker", "eventArgs", "Infragistics.Web.UI.EventArgs" } )]
		[System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Infragistics.Web.UI.Framework.ControlBase.DesignerVersionString, typeof(System.Drawing.Design.UITypeEditor))]
		public string CalendarOpened
		{
			get { return this.GetProperty( CalendarOpenedID ); }
			set { this.SetProperty( CalendarOpenedID, value ); }
		}
		#endregion // CalendarOpened

		#region CalendarClosed
		/// <summary>
		/// Fires when the calendar is closed.
		/// </summary>
		[LocalizedDescription("LD_DatePickerClientEvents_CalendarClosed")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		[Infragistics.Web.UI.Framework.ClientSideEventArguments( new string[] { "sender", "Infragistics.Web.UI.WebDatePicker", "eventArgs", "Infragistics.Web.UI.TextEditorValueChangingEventArgs" } )]
		[System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Infragistics.Web.UI.Framework.ControlBase.DesignerVersionString, typeof(System.Drawing.Design.UITypeEditor))]
		public string CalendarClosed
		{
			get { return this.GetProperty( CalendarClosedID ); }
			set { this.SetProperty( CalendarClosedID, value ); }
		}
		#endregion // CalendarClosed

		#region CalendarAnimationStopped
		/// <summary>
		/// Fires when both Open and Close animations are stopped. The script should contain a function name.
		/// </summary>
		[LocalizedDescription("LD_DatePickerClientEvents_CalendarAnimationStopped")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		[Infragistics.Web.UI.Framework.ClientSideEventArguments( new string[] { "sender", "Infragistics.Web.UI.WebDatePicker", "eventArgs", "Infragistics.Web.UI.DatePickerAnimationStoppedEventArgs" } )]
		[System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Infragistics.Web.UI.Framework.ControlBase.DesignerVersionString, typeof(System.Drawing.Design.UITypeEditor))]
		public string CalendarAnimationStopped
		{
			get { return this.GetProperty( CalendarAnimationStoppedID ); }
			set { this.SetProperty( CalendarAnimationStoppedID, value ); }
		}
		#endregion // CalendarAnimationStopped
		
		#endregion // Properties

		#region NamesLocal
		/// <summary>
		/// Names are listed in the order of the ID constants 18 to 21, one for each public event
		/// property.
		/// </summary>
		private static string[] _namesLocal = new string[] 
		{			
        "CalendarOpening",
		"CalendarOpened",
		"CalendarClosed",
		"CalendarAnimationStopped"
		};
		#endregion
	}
}
