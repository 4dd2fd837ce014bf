#region Using directives

using System;
using System.ComponentModel;
using Infragistics.Web.UI;

#endregion

namespace Infragistics.Web.UI.EditorControls
{
	#region TextEditorClientEvents Class

	/// <summary>
	/// Describes a collection of client-side events for the WebTextEditor control.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage( "Microsoft.Maintainability", "CA1501:AvoidExcessiveInheritance" )]
	public class TextEditorClientEvents : Infragistics.Web.UI.Framework.ClientEventsBase
	{
		/// <summary>
		/// Local event indexes start at 3 and run without gaps to 17; indexes 0 to 2 are not used
		/// by this class. Each ID minus 3 must equal the position of its client name in
		/// _namesLocal.
		/// </summary>
		private const int ValueChangingID			= 3;
		private const int ValueChangedID			= 4;
		private const int TextChangedID				= 5;
		private const int KeyDownID					= 6;
		private const int KeyPressID				= 7;
		private const int KeyUpID					= 8;
		private const int MouseDownID				= 9;
		private const int MouseUpID					= 10;
		private const int MouseMoveID				= 11;
		private const int MouseOutID				= 12;
		private const int FocusID					= 13;
		private const int BlurID					= 14;
		private const int SpinID					= 15;
		private const int InvalidValueID			= 16;
		private const int CustomButtonClickID		= 17;

		/// <summary>
		/// This equals the number of entries in _namesLocal (15), so keep both in step when adding
		/// an event.
		/// </summary>
		private const int NumberOfPropertiesLocal = 15;
		/// <summary>
		/// 18 is one past the highest local ID (17), that is 3 + 15. A derived class adding events
		/// would start numbering at this value.
		/// </summary>
		protected const int NumberOfProperties = 18;

		#region Constructor Region

		/// <summary>
		/// The constructor the class that provides properties for hooking up client-side function names to particular events.
		/// </summary>
		/// <param name="owner">
		/// The WebTextEditor that owns the events.
		/// </param>
		/// <param name="trackViewState">
		/// Boolean
		/// </param>
		protected internal TextEditorClientEvents( WebTextEditor owner, bool trackViewState )
			: base( owner, trackViewState )
		{
			// The client names are registered in array order, so position 0 pairs with ID 3,
			// position 1 with ID 4, and so on.
			AddNames( _namesLocal );
		}
		#endregion

		#region Properties

		#region ValueChanging Property Region
		/// <summary>
		/// Fires when the value in the editor is about to change.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// You can use this event to know when the value is about to be modified and do something, 
		/// <i>or</i> you can change the value entirely by assigning a new one to the 
		/// <b>NewValue</b> attribute of the event arguments's <b>eventArgs</b> variable.
		/// </p>
		/// </remarks>
		[LocalizedDescription("LD_TextEditorClientEvents_ValueChanging")]
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[Infragistics.Web.UI.Framework.SwitchToDesignView( true )]
		[Infragistics.Web.UI.Framework.ClientSideEventArguments( new string[] { "sender", "Infragistics.Web.UI.WebTextEditor", "eventArgs", "Infragistics.Web.UI.TextEditorValueChangingEventArgs" } )]
		[System.ComponentModel.Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, " + Infragistics.Web.UI.Framework.ControlBase.DesignerVersionString, typeof( System.Drawing.Design.UITypeEditor ) )]
		public string ValueChanging
		{
			// Property values are looked up by the integer ID, not by the event name.
			get { return this.GetProperty( ValueChangingID ); }
			set { this.SetProperty( ValueChangingID, value ); }
		}
		#endregion // ValueChanging Property

		#region ValueChanged Property Region

		/// <summary>
		/// Fires when the value in the editor is actually changed.
		/// </summary>
		/// <remarks>
		/// Use this event to process the new value as soon as it has changed.
		/// </remarks>
		[LocalizedDescription("LD_TextEditorClientEvents_ValueChanged")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		[Infragistics.Web.UI.Framework.ClientSideEventArguments( new string[] { "sender", "Infragistics.Web.UI.WebTextEditor", "eventArgs", "Infragistics.Web.UI.TextEditorValueChangedEventArgs" } )]
		[System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Infragistics.Web.UI.Framework.ControlBase.DesignerVersionString, typeof(System.Drawing.Design.UITypeEditor))]
		public string ValueChanged
		{
			// ValueChanged is one of only two events whose postback follows an owner flag, here
			// AutoPostBackFlags.ValueChanged; see PostBackAction.
			get { return this.GetProperty(ValueChangedID); }
			set { this.SetProperty(ValueChangedID, value); }
		}
		#endregion // ValueChanged Property
	
		#region TextChanged Property Region

		/// <summary>
		/// Fires when the text in the text area of the editor is changed.
		/// </summary>
		/// <remarks>
		/// The text shown in the text area of the WebTextEditor could be changed in the inquiry mode when the editor cannot parse the text into a valid value.
		/// With this event you can recognize these changes and process them appropriately.
		/// </remarks>
		/// <seealso cref="InvalidValueEntered"/>
		[LocalizedDescription("LD_TextEditorClientEvents_TextChanged")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		[Infragistics.Web.UI.Framework.ClientSideEventArguments( new string[] { "sender", "Infragistics.Web.UI.WebTextEditor", "eventArgs", "Infragistics.Web.UI.TextEditorTextChangedEventArgs" } )]
		[System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Infragistics.Web.UI.Framework.ControlBase.DesignerVersionString, typeof(System.Drawing.Design.UITypeEditor))]
		public string TextChanged
		{
			get { return this.GetProperty(TextChangedID); }
			set { this.SetProperty(TextChangedID, value); }
		}
		#endregion // TextChanged Property

		#region KeyDown Property Region

		/// <summary>
		/// Fires when the user presses the key down. Occurs before the KeyPress event.
		/// </summary>
		/// <remarks>
		/// To cancel this event, specify the <span class="codeInline">returnValue = false</span> in the client-side method.
		/// </remarks>
		[LocalizedDescription("LD_TextEditorClientEvents_KeyDown")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		[Infragistics.Web.UI.Framework.ClientSideEventArguments( new string[] { "sender", "Infragistics.Web.UI.WebTextEditor", "eventArgs", "Infragistics.Web.UI.TextEditorKeyEventArgs" } )]
		[System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Infragistics.Web.UI.Framework.ControlBase.DesignerVersionString, typeof(System.Drawing.Design.UITypeEditor))]
		public string KeyDown
		{
			get { return this.GetProperty(KeyDownID); }
			set { this.SetProperty(KeyDownID, value); }
		}
		#endregion // KeyDown Property

		#region KeyPress Property Region

		/// <summary>
		/// Fires when the key is pressed (KeyCode value is not 0). Occurs after the <see cref="KeyDown">KeyDown</see> event.
		/// </summary>
		/// <remarks>
		/// <p class="note">
		/// <b>Note:</b> KeyPress does not occur if a key other than a character key, such as an arrow key or function key, is pressed. 
		/// To handle these cases, use the <see cref="KeyUp">KeyUp</see> or <see cref="KeyDown">KeyDown</see> events.
		/// </p>
		/// </remarks>
		[LocalizedDescription("LD_TextEditorClientEvents_KeyPress")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		[Infragistics.Web.UI.Framework.ClientSideEventArguments( new string[] { "sender", "Infragistics.Web.UI.WebTextEditor", "eventArgs", "Infragistics.Web.UI.TextEditorKeyPressEventArgs" } )]
		[System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Infragistics.Web.UI.Framework.ControlBase.DesignerVersionString, typeof(System.Drawing.Design.UITypeEditor))]
		public string KeyPress
		{
			get { return this.GetProperty(KeyPressID); }
			set { this.SetProperty(KeyPressID, value); }
		}
		#endregion // KeyPress Property

		#region KeyUp Property Region

		/// <summary>
		/// Fires when the key is released. Occurs after the <see cref="KeyDown">KeyDown</see> and KeyPress event.
		/// </summary>
		[LocalizedDescription("LD_TextEditorClientEvents_KeyUp")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		[Infragistics.Web.UI.Framework.ClientSideEventArguments( new string[] { "sender", "Infragistics.Web.UI.WebTextEditor", "eventArgs", "Infragistics.Web.UI.TextEditorKeyEventArgs" } )]
		[System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Infragistics.Web.UI.Framework.ControlBase.DesignerVersionString, typeof(System.Drawing.Design.UITypeEditor))]
		public string KeyUp
		{
			get { return this.GetProperty(KeyUpID); }
			set { this.SetProperty(KeyUpID, value); }
		}
		#endregion // KeyUp Property

		#region Focus Property Region

		/// <summary>
		/// Fires when the editor is focused.
		/// </summary>
		[LocalizedDescription("LD_TextEditorClientEvents_Focus")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		[Infragistics.Web.UI.Framework.ClientSideEventArguments( new string[] { "sender", "Infragistics.Web.UI.WebTextEditor", "eventArgs", "Infragistics.Web.UI.EventArgs" } )]
		[System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Infragistics.Web.UI.Framework.ControlBase.DesignerVersionString, typeof(System.Drawing.Design.UITypeEditor))]
		public string Focus
		{
			get { return this.GetProperty(FocusID); }
			set { this.SetProperty(FocusID, value); }
		}
		#endregion // Focus Property

		#region Blur Property Region

		/// <summary>
		/// Fires when the editor loses its focus.
		/// </summary>
		[LocalizedDescription("LD_TextEditorClientEvents_Blur")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		[Infragistics.Web.UI.Framework.ClientSideEventArguments( new string[] { "sender", "Infragistics.Web.UI.WebTextEditor", "eventArgs", "Infragistics.Web.UI.EventArgs" } )]
		[System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Infragistics.Web.UI.Framework.ControlBase.DesignerVersionString, typeof(System.Drawing.Design.UITypeEditor))]
		public string Blur
		{
			get { return this.GetProperty(BlurID); }
			set { this.SetProperty(BlurID, value); }
		}
		#endregion // Blur Property

		#region Spin Property Region
		/// <summary>
		/// Fires when a spin button or keyboard up/down arrow button is pressed.
		/// </summary>
		[LocalizedDescription("LD_TextEditorClientEvents_Spin")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		[Infragistics.Web.UI.Framework.ClientSideEventArguments( new string[] { "sender", "Infragistics.Web.UI.WebTextEditor", "eventArgs", "Infragistics.Web.UI.TextEditorSpinEventArgs" } )]
		[System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Infragistics.Web.UI.Framework.ControlBase.DesignerVersionString, typeof(System.Drawing.Design.UITypeEditor))]
		public string Spin
		{
			get { return this.GetProperty(SpinID); }
			set { this.SetProperty(SpinID, value); }
		}

		#endregion //Spin Property

		#region InvalidValueEntered Property Region

		/// <summary>
		/// Fired when an invalid value has been entered after a key up has been issued and the value is no longer in edit mode.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// After an invalid value is entered and after restoring the last valid value to the text area,
		/// after a key up, this event is raised. Inside this event's handler, you can examine what has happened.
		/// </p>
		/// <p class="body">
		/// Note that by the time this event occurs, the text box contains the valid, properly formatted representation
		/// of the value that was restored after the invalid input.
		/// If you want to see the text that actually caused the error, use the <see cref="TextChanged">Text Changed</see> event, where the editor
		/// still contains the text original text typed in by the user.
		/// </p>
		/// </remarks>
		[LocalizedDescription("LD_TextEditorClientEvents_InvalidValue")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		[Infragistics.Web.UI.Framework.ClientSideEventArguments( new string[] { "sender", "Infragistics.Web.UI.WebTextEditor", "eventArgs", "Infragistics.Web.UI.EventArgs" } )]
		[System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Infragistics.Web.UI.Framework.ControlBase.DesignerVersionString, typeof(System.Drawing.Design.UITypeEditor))]
		public string InvalidValueEntered
		{
			// The value is stored under InvalidValueID, whose client name in _namesLocal is
			// "InvalidValue" rather than the property name.
			get { return this.GetProperty( InvalidValueID ); }
			set { this.SetProperty( InvalidValueID, value ); }
		}
		#endregion // InvalidValueEntered Property

		#region MouseDown Property Region

		/// <summary>
		/// Fires when a mouse button is pressed.
		/// </summary>
		/// <remarks>
		/// To cancel this event, specify the <span class="codeInline">returnValue = false</span> in the client-side method.
		/// </remarks>
		[LocalizedDescription("LD_TextEditorClientEvents_MouseDown")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		[Infragistics.Web.UI.Framework.ClientSideEventArguments( new string[] { "sender", "Infragistics.Web.UI.WebTextEditor", "eventArgs", "Infragistics.Web.UI.CancelEventArgs" } )]
		[System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Infragistics.Web.UI.Framework.ControlBase.DesignerVersionString, typeof(System.Drawing.Design.UITypeEditor))]
		public string MouseDown
		{
			// MouseDown and CustomButtonClick are the events declared with CancelEventArgs as
			// their client argument type.
			get { return this.GetProperty(MouseDownID); }
			set { this.SetProperty(MouseDownID, value); }
		}
		#endregion // MouseDown Property

		#region MouseUp Property Region

		/// <summary>
		/// Fires when a mouse button is released.
		/// </summary>
		[LocalizedDescription("LD_TextEditorClientEvents_MouseUp")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		[Infragistics.Web.UI.Framework.ClientSideEventArguments( new string[] { "sender", "Infragistics.Web.UI.WebTextEditor", "eventArgs", "Infragistics.Web.UI.EventArgs" } )]
		[System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Infragistics.Web.UI.Framework.ControlBase.DesignerVersionString, typeof(System.Drawing.Design.UITypeEditor))]
		public string MouseUp
		{
			get { return this.GetProperty(MouseUpID); }
			set { this.SetProperty(MouseUpID, value); }
		}
		#endregion // MouseUp Property

		#region MouseMove Property Region

		/// <summary>
		/// Fires when the position of the mouse cursor is changed.
		/// </summary>
		/// <remarks>
		/// To cancel this event, specify the <span class="codeInline">returnValue = false</span> in the client-side method.
		/// </remarks>
		[LocalizedDescription("LD_TextEditorClientEvents_MouseMove")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		[Infragistics.Web.UI.Framework.ClientSideEventArguments( new string[] { "sender", "Infragistics.Web.UI.WebTextEditor", "eventArgs", "Infragistics.Web.UI.EventArgs" } )]
		[System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Infragistics.Web.UI.Framework.ControlBase.DesignerVersionString, typeof(System.Drawing.Design.UITypeEditor))]
		public string MouseMove
		{
			get { return this.GetProperty(MouseMoveID); }
			set { this.SetProperty(MouseMoveID, value); }
		}
		#endregion // MouseMove Property

		#region MouseOut Property Region

		/// <summary>
		/// Fires when the mouse is moved off the editor. 
		/// </summary>
		[LocalizedDescription("LD_TextEditorClientEvents_MouseOut")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		[Infragistics.Web.UI.Framework.ClientSideEventArguments( new string[] { "sender", "Infragistics.Web.UI.WebTextEditor", "eventArgs", "Infragistics.Web.UI.EventArgs" } )]
		[System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Infragistics.Web.UI.Framework.ControlBase.DesignerVersionString, typeof(System.Drawing.Design.UITypeEditor))]
		public string MouseOut
		{
			get { return this.GetProperty(MouseOutID); }
			set { this.SetProperty(MouseOutID, value); }
		}
		#endregion // MouseOut Property

		#region CustomButtonClick Property Region

		/// <summary>
		/// Fires when custom button is clicked.
		/// </summary>
		[LocalizedDescription("LD_TextEditorClientEvents_CustomButton")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		[Infragistics.Web.UI.Framework.ClientSideEventArguments( new string[] { "sender", "Infragistics.Web.UI.WebTextEditor", "eventArgs", "Infragistics.Web.UI.CancelEventArgs" } )]
		[System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Infragistics.Web.UI.Framework.ControlBase.DesignerVersionString, typeof(System.Drawing.Design.UITypeEditor))]
		public string CustomButtonClick
		{
			// Postback for this event follows AutoPostBackFlags.CustomButtonClick; see
			// PostBackAction.
			get { return this.GetProperty(CustomButtonClickID); }
			set { this.SetProperty(CustomButtonClickID, value); }
		}
		#endregion // CustomButtonClick Property

		#region PostBackAction Method
		/// <summary>
		/// Gets the autopostback flag associated with the specified event index.
		/// </summary>
		/// <param name="indexOfClientEventName">The index of the desired client event.</param>
		/// <returns>A <see cref="AutoPostBackFlag"/> enum that represents the desired autopostback flag.</returns>
		protected override AutoPostBackFlag PostBackAction( int indexOfClientEventName )
		{
			// The cast holds because the constructor only accepts a WebTextEditor as owner. Only
			// ValueChanged and CustomButtonClick consult the owner's flags.
			if ( indexOfClientEventName == ValueChangedID )
				return ( (Infragistics.Web.UI.EditorControls.WebTextEditor)this.Owner ).AutoPostBackFlags.ValueChanged;
			else if ( indexOfClientEventName == CustomButtonClickID )
				return ( (Infragistics.Web.UI.EditorControls.WebTextEditor)this.Owner ).AutoPostBackFlags.CustomButtonClick;

			// Every other event, including ValueChanging and TextChanged, never posts back.
			return AutoPostBackFlag.Off;
		}
		#endregion //PostBackAction
		#endregion // Properties

		#region NamesLocal

		/// <summary>
		/// The order is binding: the entry at position n belongs to ID n + 3. Reordering or
		/// inserting an entry shifts every later event onto the wrong property, and the length must
		/// stay equal to NumberOfPropertiesLocal.
		/// </summary>
		private static string[] _namesLocal = new string[] 
		{			
        "ValueChanging",
		"ValueChanged",
		"TextChanged",
        "KeyDown",
        "KeyPress",
        "KeyUp",
		"MouseDown",
		"MouseUp",
		"MouseMove",
		"MouseOut",
		"Focus",
		"Blur",
		"Spin",
		"InvalidValue",
		"CustomButtonClick"
		   
		};


		#endregion

	}

	#endregion // TextEditorClientEvents Class
}
