/*
 * Exposes the dialog window's client-side event handlers as string properties, each kept by
 * ClientEventsBase under an integer id. The ids run from 3 to 15 in the same order as the names
 * the constructor registers through AddNames, and NumberOfProperties, 16, is that highest id plus
 * one. Through PostBackAction the base asks, per id, whether the client event should post back.
 * The Moved, Resized and WindowStateChanged ids read the matching setting from the owner's
 * AutoPostBackFlags, and every other id gives Off.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using Infragistics.Web.UI.Framework;
using System.Web.UI;

namespace Infragistics.Web.UI.LayoutControls
{
	public class DialogWindowClientEvents : ClientEventsBase
	{
		#region variables

		/// <summary>
		/// Ids 3 to 15 follow the order of _namesLocal, so keep the two in step when adding an
		/// event.
		/// </summary>
		private const int HeaderMouseDownID = 3;
		private const int HeaderMouseUpID = 4;
		private const int HeaderMouseOverID = 5;
		private const int HeaderMouseOutID = 6;
		private const int MovingID = 7;
		/// <summary>
		/// The Moved, Resized and WindowStateChanged ids are also the cases PostBackAction checks.
		/// </summary>
		private const int MovedID = 8;
		private const int ResizerMouseOverID = 9;
		private const int ResizerMouseOutID = 10;
		private const int ResizingID = 11;
		private const int ResizedID = 12;
		private const int WindowStateChangingID = 13;
		private const int WindowStateChangedID = 14;
		private const int LoadedID = 15;


		/// <summary>
		/// This is the count of names in _namesLocal, and it fixes the array size. Adding a name
		/// without raising it fails to compile.
		/// </summary>
		private const int NumberOfPropertiesLocal = 13;

		/// <summary>
		/// 16 equals the last local id, 15, plus one.
		/// </summary>
		protected const int NumberOfProperties = 16;

		/// <summary>
		/// The array is static and shared by all instances, and each instance registers it in the
		/// constructor.
		/// </summary>
		private static string[] _namesLocal = new string[NumberOfPropertiesLocal] { "HeaderMouseDown", "HeaderMouseUp", "HeaderMouseOver", "HeaderMouseOut", "Moving", "Moved", "ResizerMouseOver", "ResizerMouseOut", "Resizing", "Resized", "WindowStateChanging", "WindowStateChanged", "Loaded" };
		/// <summary>
		/// AutoPostBackFlags fills this lazily from the owner and keeps it for later calls.
		/// </summary>
		private DialogWindowAutoPostBackFlags _autoPostBack;

		#endregion //variables 

		#region Constructor
        /// <summary>
        /// Only code in this assembly or derived types can create it, passing the owning dialog
        /// window.
        /// </summary>
        protected internal DialogWindowClientEvents(WebDialogWindow owner, bool trackViewState)
			: base(owner, trackViewState)
		{
			// Registers the local names after the base constructor has run, so they are in place
			// before any property is read.
			AddNames(_namesLocal);
		}
		#endregion //Constructor 

		#region public Properties

		/// <summary>
		/// Each property reads and writes the handler text through GetProperty and SetProperty by
		/// its id, so the getter and setter must use the same constant.
		/// </summary>
		[LocalizedDescription("LD_DialogWindowClientEvents_P_HeaderMouseDown")]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDialogWindow", "eventArgs", "Infragistics.Web.UI.EventArgs")]
		[SwitchToDesignView(true)]
		[NotifyParentProperty(true)]
		public string HeaderMouseDown
		{
            get { return this.GetProperty(HeaderMouseDownID); }
            set { this.SetProperty(HeaderMouseDownID, value); }
		}

		[LocalizedDescription("LD_DialogWindowClientEvents_P_HeaderMouseUp")]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDialogWindow", "eventArgs", "Infragistics.Web.UI.EventArgs")]
		[DefaultValue("")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [SwitchToDesignView(true)]
		[NotifyParentProperty(true)]
        public string HeaderMouseUp			
		{
            get { return this.GetProperty(HeaderMouseUpID); }
            set { this.SetProperty(HeaderMouseUpID, value); }
		}

		/// <summary>
		/// The four header mouse events take plain EventArgs on the client and have no postback
		/// mapping.
		/// </summary>
		[LocalizedDescription("LD_DialogWindowClientEvents_P_HeaderMouseOver")]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDialogWindow", "eventArgs", "Infragistics.Web.UI.EventArgs")]
		[SwitchToDesignView(true)]
		[NotifyParentProperty(true)]
		public string HeaderMouseOver
		{
            get { return this.GetProperty(HeaderMouseOverID); }
            set { this.SetProperty(HeaderMouseOverID, value); }
		}

		[LocalizedDescription("LD_DialogWindowClientEvents_P_HeaderMouseOut")]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDialogWindow", "eventArgs", "Infragistics.Web.UI.EventArgs")]
		[SwitchToDesignView(true)]
		[NotifyParentProperty(true)]
		public string HeaderMouseOut
		{
            get { return this.GetProperty(HeaderMouseOutID); }
            set { this.SetProperty(HeaderMouseOutID, value); }
		}

		/// <summary>
		/// Moving has no postback case, so PostBackAction always gives Off for it.
		/// </summary>
		[LocalizedDescription("LD_DialogWindowClientEvents_P_Moving")]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDialogWindow", "eventArgs", "Infragistics.Web.UI.MoveEventArgs")]
		[SwitchToDesignView(true)]
		[NotifyParentProperty(true)]
		public string Moving
		{
            get { return this.GetProperty(MovingID); }
            set { this.SetProperty(MovingID, value); }
		}

		/// <summary>
		/// PostBackAction maps id 8 to AutoPostBackFlags.Moved, so this event can post back.
		/// </summary>
		[LocalizedDescription("LD_DialogWindowClientEvents_P_Moved")]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDialogWindow", "eventArgs", "Infragistics.Web.UI.MoveEventArgs")]
		[SwitchToDesignView(true)]
		[NotifyParentProperty(true)]
		public string Moved
		{
            get { return this.GetProperty(MovedID); }
            set { this.SetProperty(MovedID, value); }
		}

		/// <summary>
		/// The resizer hover events take plain EventArgs and never post back.
		/// </summary>
		[LocalizedDescription("LD_DialogWindowClientEvents_P_ResizerMouseOver")]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDialogWindow", "eventArgs", "Infragistics.Web.UI.EventArgs")]
		[SwitchToDesignView(true)]
		[NotifyParentProperty(true)]
		public string ResizerMouseOver
		{
            get { return this.GetProperty(ResizerMouseOverID); }
            set { this.SetProperty(ResizerMouseOverID, value); }
		}

		[LocalizedDescription("LD_DialogWindowClientEvents_P_ResizerMouseOut")]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDialogWindow", "eventArgs", "Infragistics.Web.UI.EventArgs")]
		[SwitchToDesignView(true)]
		[NotifyParentProperty(true)]
		public string ResizerMouseOut
		{
            get { return this.GetProperty(ResizerMouseOutID); }
            set { this.SetProperty(ResizerMouseOutID, value); }
		}

		/// <summary>
		/// Resizing, like Moving, has no postback mapping.
		/// </summary>
		[LocalizedDescription("LD_DialogWindowClientEvents_P_Resizing")]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDialogWindow", "eventArgs", "Infragistics.Web.UI.ResizeEventArgs")]
		[SwitchToDesignView(true)]
		[NotifyParentProperty(true)]
		public string Resizing
		{
            get { return this.GetProperty(ResizingID); }
            set { this.SetProperty(ResizingID, value); }
		}

		/// <summary>
		/// PostBackAction maps id 12 to AutoPostBackFlags.Resized.
		/// </summary>
		[LocalizedDescription("LD_DialogWindowClientEvents_P_Resized")]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDialogWindow", "eventArgs", "Infragistics.Web.UI.ResizeEventArgs")]
		[SwitchToDesignView(true)]
		[NotifyParentProperty(true)]
		public string Resized
		{
            get { return this.GetProperty(ResizedID); }
            set { this.SetProperty(ResizedID, value); }
		}

		/// <summary>
		/// Its client argument type is a cancel args type, unlike WindowStateChanged, and only the
		/// latter can trigger a postback.
		/// </summary>
		[LocalizedDescription("LD_DialogWindowClientEvents_P_WindowStateChanging")]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDialogWindow", "eventArgs", "Infragistics.Web.UI.WindowStateCancelEventArgs")]
		[SwitchToDesignView(true)]
		[NotifyParentProperty(true)]
		public string WindowStateChanging
		{
            get { return this.GetProperty(WindowStateChangingID); }
            set { this.SetProperty(WindowStateChangingID, value); }
		}

		/// <summary>
		/// Id 14 maps to AutoPostBackFlags.WindowStateChange, and its client args type is the
		/// postback one.
		/// </summary>
		[LocalizedDescription("LD_DialogWindowClientEvents_P_WindowStateChanged")]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDialogWindow", "eventArgs", "Infragistics.Web.UI.PostBackEventArgs")]
		[SwitchToDesignView(true)]
		[NotifyParentProperty(true)]
		public string WindowStateChanged
		{
            get { return this.GetProperty(WindowStateChangedID); }
            set { this.SetProperty(WindowStateChangedID, value); }
		}

		/// <summary>
		/// Loaded uses the last id, 15, and never posts back.
		/// </summary>
		[LocalizedDescription("LD_DialogWindowClientEvents_P_Loaded")]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDialogWindow", "eventArgs", "Infragistics.Web.UI.EventArgs")]
		[SwitchToDesignView(true)]
		[NotifyParentProperty(true)]
		public string Loaded
		{
            get { return this.GetProperty(LoadedID); }
            set { this.SetProperty(LoadedID, value); }
		}

		#endregion

		/// <summary>
		/// Casts Owner to WebDialogWindow on first use, which throws if the owner is another type.
		/// A null result is fetched again on the next call.
		/// </summary>
		private DialogWindowAutoPostBackFlags AutoPostBackFlags
		{
			get
			{
				if( _autoPostBack == null )
				{
					_autoPostBack = ((WebDialogWindow)Owner).AutoPostBackFlags;
				}
				return _autoPostBack;
			}
		}

		/// <summary>
		/// Returns the configured flag for the three events that can post back. For example, id 12
		/// with Resized set returns that setting, while an id such as 7 (Moving) falls to the
		/// default and returns Off.
		/// </summary>
		protected override AutoPostBackFlag PostBackAction( int indexOfClientEventName )
		{
			switch( indexOfClientEventName )
			{
				// The case labels are these ids, so the constants must stay distinct or the switch
				// fails to compile.
				case MovedID:
					return AutoPostBackFlags.Moved;
				case ResizedID:
					return AutoPostBackFlags.Resized;
				case WindowStateChangedID:
					return AutoPostBackFlags.WindowStateChange;
				// Any other id, including ones not defined in this class, returns Off.
				default:
					return AutoPostBackFlag.Off;
			}
		}

	}
}
