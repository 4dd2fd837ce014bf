using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.Framework.AppStyling;

namespace Infragistics.Web.UI.EditorControls
{
	/// <summary>
	/// The bot of the editors: it takes the posted value of the input, queues and raises the server events,
	/// writes the client properties and registers the scripts.
	/// </summary>
	/// <remarks>
	/// The input of the editor posts under the editor's UniqueID. The client state may carry, as its additional state,
	/// the names of the client actions that posted the form: "EnterKeyPress" and "CustomButtonClick".
	/// </remarks>
	internal class TextEditorRunBot : RunBot
	{
		#region Constants

		internal const int ButtonUpper = 0;
		internal const int ButtonLower = 1;
		internal const int ButtonCustom = 2;

		internal const int StateNormal = 0;
		internal const int StateHover = 1;
		internal const int StatePressed = 2;
		internal const int StateDisabled = 3;

		private const string ActionEnterKeyPress = "EnterKeyPress";
		private const string ActionCustomButtonClick = "CustomButtonClick";

		private static readonly string[] DefaultImages = new string[] { "igte_spinup.gif", "igte_spindown.gif", "igte_custom.gif" };
		private static readonly string[] StateSuffixes = new string[] { string.Empty, "_hover", "_pressed", "_disabled" };

		#endregion //Constants

		#region Members

		private WebTextEditor _editor;
		private List<string> _actions = new List<string>();

		#endregion //Members

		#region Constructor

		/// <summary>
		/// Creates the bot of the editor.
		/// </summary>
		public TextEditorRunBot(WebTextEditor editor) : base(editor)
		{
			_editor = editor;
		}

		#endregion //Constructor

		#region Styling

		protected override AppStyleInfo AppStyleInfo()
		{
			RoleInfo[] roles = new RoleInfo[] {
				new RoleInfo("Control", 0),
				new RoleInfo("Edit", 1),
				new RoleInfo("Null", 2),
				new RoleInfo("Button", 3),
				new RoleInfo("ButtonImage", 4)
			};
			return new AppStyleInfo("WebTextEditor", "ig_texteditor.css", "igte_", roles);
		}

		/// <summary>
		/// Returns the url of the image of a button of the editor in a state (normal, hover, pressed, disabled):
		/// the button's own image for the state, else its normal image, else the style set's default image.
		/// </summary>
		public string GetUrl(TextImageButton button, int type, int state)
		{
			string url = null;
			if (button != null)
			{
				switch (state)
				{
					case StateHover: url = button.HoverImageUrl; break;
					case StatePressed: url = button.PressedImageUrl; break;
					case StateDisabled: url = button.DisabledImageUrl; break;
				}
				if (string.IsNullOrEmpty(url))
					url = button.ImageUrl;
			}
			if (string.IsNullOrEmpty(url))
			{
				string name = DefaultImages[type];
				url = name.Insert(name.Length - 4, StateSuffixes[state]);
			}
			return this.GetRenderImageUrl(url);
		}

		#endregion //Styling

		#region Scripts

		protected override void RegisterScripts(List<ScriptReference> scriptReferences)
		{
			scriptReferences.Add(this.ResolveScriptReference(TextEditorAssemblyRef.TextEditorFolder, TextEditorAssemblyRef.TextEditorFolder_release, TextEditorAssemblyRef.TextEditorBehavior));
			if (_editor is WebDatePicker)
				scriptReferences.Add(this.ResolveScriptReference(CalendarAssemblyRef.CalendarFolder, CalendarAssemblyRef.CalendarFolder_release, CalendarAssemblyRef.CalendarBehavior));
		}

		protected internal override void PopulateScriptDescriptor(ScriptBehaviorDescriptor descriptor)
		{
			base.PopulateScriptDescriptor(descriptor);
			descriptor.Type = ClientTypeName(_editor._editType);
		}

		internal static string ClientTypeName(int editType)
		{
			switch (editType)
			{
				case EditType.Mask: return TextEditorAssemblyRef.MaskEditorTypeName;
				case EditType.DateTime: return TextEditorAssemblyRef.DateTimeEditorTypeName;
				case EditType.DatePicker: return TextEditorAssemblyRef.DatePickerTypeName;
				case EditType.Numeric: return TextEditorAssemblyRef.NumericEditorTypeName;
				case EditType.Percent: return TextEditorAssemblyRef.PercentEditorTypeName;
				default: return TextEditorAssemblyRef.TextEditorTypeName;
			}
		}

		#endregion //Scripts

		#region Client state out

		/// <summary>
		/// Writes the editor's properties for the client: the RenderProps list, the classes, the flags and the buttons.
		/// </summary>
		protected override void SaveClientProperties()
		{
			WebTextEditor editor = _editor;
			StringBuilder props = new StringBuilder();
			editor.RenderProps(props);
			this.WriteClientOnlyProperty("props", props.ToString());
			this.WriteClientOnlyProperty("css", new string[] { editor.CssClass, editor.FocusCssClass, editor.HoverCssClass, editor.NullTextCssClass });
			this.WriteClientOnlyProperty("nullText", editor.NullText);
			int flags = (editor.ReadOnly ? 1 : 0) | (editor.FocusOnInitialization || editor.setFocus ? 2 : 0) | (editor.HideEnterKey ? 4 : 0)
				| (editor.EnableAltPlusDigits ? 8 : 0) | (editor.CausesValidation ? 16 : 0) | (editor.Enabled0 ? 0 : 32) | (editor.Nullable ? 64 : 0);
			this.WriteClientOnlyProperty("flags", flags);
			this.WriteClientOnlyProperty("mode", (int)editor.TextMode);
			this.WriteClientOnlyProperty("sel", (int)editor.SelectionOnFocus);
			this.WriteClientOnlyProperty("maxLen", editor.MaxLength);
			this.WriteClientOnlyProperty("align", (int)editor.HorizontalAlign);
			this.WriteClientOnlyProperty("vg", editor.ValidationGroup);
			// EnterKeyDown has no client event of its own, so its postback flag goes here
			this.WriteClientOnlyProperty("enterPB", (int)editor.AutoPostBackFlags.EnterKeyDown);
			this.WriteClientOnlyProperty("spin", new object[] { editor.GetSpinDelta(), editor.GetSpinOnlyOneField() });
			if (editor.HasButtons)
			{
				TextEditorButtons buttons = editor.Buttons;
				this.WriteClientOnlyProperty("buttons", new object[] {
					(int)buttons.SpinButtonsDisplay, (int)buttons.CustomButtonDisplay, buttons.ListOfValues, buttons.SpinDelay, buttons.SpeedUpRate, buttons.SpinWrap,
					this.GetUrls(buttons.UpperSpinButton, ButtonUpper), this.GetUrls(buttons.LowerSpinButton, ButtonLower), this.GetUrls(buttons.CustomButton, ButtonCustom) });
			}
			base.SaveClientProperties();
		}

		private string[] GetUrls(TextImageButton button, int type)
		{
			string[] urls = new string[4];
			for (int state = 0; state < urls.Length; state++)
				urls[state] = this.GetUrl(button, type, state);
			return urls;
		}

		#endregion //Client state out

		#region Post data

		/// <summary>
		/// Reads the posted client state and the posted value of the input, and queues the server events.
		/// </summary>
		protected internal override bool HandleLoadPostData(string postDataKey, NameValueCollection postCollection)
		{
			_actions.Clear();
			base.HandleLoadPostData(postDataKey, postCollection);
			string posted = postCollection[_editor.UniqueID];
			if (posted != null && !_editor.ReadOnly && _editor.Enabled0)
				this.LoadPostedValue(posted);
			foreach (string action in _actions)
			{
				if (action == ActionEnterKeyPress)
					this.EventList.Add(new Pair(WebTextEditor.ServerEvent_EnterKeyPress, EventArgs.Empty));
				else if (action == ActionCustomButtonClick)
					this.EventList.Add(new Pair(WebTextEditor.ServerEvent_CustomButtonClick, EventArgs.Empty));
			}
			_actions.Clear();
			return this.EventList.Count > 0;
		}

		/// <summary>
		/// Gives the posted text to the editor and queues the events of the change:
		/// the invalid value first, then ValueChanged (not for a number or date that the editor rejected) and TextChanged.
		/// </summary>
		private void LoadPostedValue(string posted)
		{
			WebTextEditor editor = _editor;
			object oldValue = editor.Value;
			string oldText = editor.Text;
			editor.invalidValue = null;
			editor.SetPostValue(posted);
			EventArgs invalid = editor.invalidValue;
			if (invalid != null)
				this.EventList.Add(new Pair(WebTextEditor.ServerEvent_InvalidValue, invalid));
			object newValue = editor.Value;
			bool rejected = invalid is InvalidNumberEventArgs || invalid is InvalidDateEventArgs;
			if (!rejected && !object.Equals(oldValue, newValue))
				this.EventList.Add(new Pair(WebTextEditor.ServerEvent_ValueChanged, new TextEditorValueChangedEventArgs(newValue, oldValue)));
			if (!string.Equals(oldText, editor.Text, StringComparison.Ordinal))
				this.EventList.Add(new Pair(WebTextEditor.ServerEvent_TextChanged, EventArgs.Empty));
		}

		/// <summary>
		/// Reads the names of the client actions from the additional state: one name or a list of names.
		/// </summary>
		protected override void LoadAdditionalClientState(object state)
		{
			string name = state as string;
			if (name != null)
			{
				_actions.Add(name);
				return;
			}
			object[] names = state as object[];
			if (names == null)
				return;
			foreach (object item in names)
			{
				if (item is string)
					_actions.Add((string)item);
			}
		}

		/// <summary>
		/// Raises the queued server events on the editor.
		/// </summary>
		protected override void RaisePostDataChangedEvent()
		{
			foreach (Pair pair in this.EventList.ToArray())
			{
				string name = pair.First as string;
				EventArgs e = pair.Second as EventArgs;
				switch (name)
				{
					case WebTextEditor.ServerEvent_InvalidValue:
						if (e is InvalidNumberEventArgs && _editor is WebNumericEditor)
							((WebNumericEditor)_editor).OnInvalidNumber((InvalidNumberEventArgs)e);
						else if (e is InvalidDateEventArgs && _editor is WebDateTimeEditor)
							((WebDateTimeEditor)_editor).OnInvalidDate((InvalidDateEventArgs)e);
						else if (_editor is WebMaskEditor)
							((WebMaskEditor)_editor).OnInvalidValue(e);
						break;
					case WebTextEditor.ServerEvent_ValueChanged:
						_editor.OnValueChanged((TextEditorValueChangedEventArgs)e);
						break;
					case WebTextEditor.ServerEvent_TextChanged:
						_editor.OnTextChanged(e);
						break;
					case WebTextEditor.ServerEvent_EnterKeyPress:
						_editor.OnEnterKeyPress(e);
						break;
					case WebTextEditor.ServerEvent_CustomButtonClick:
						_editor.OnCustomButtonClick(e);
						break;
				}
			}
			_editor.invalidValue = null;
		}

		#endregion //Post data
	}
}
