using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design; 
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.Web.UI.ListControls;
using Infragistics.Web.UI.GridControls;
using Infragistics.Web.UI.EditorControls;
using Infragistics.Web.UI;

namespace Infragistics.Web.UI.GridControls
{
    /// <summary>
	/// Class TextBoxEditor
	/// </summary>
	[ToolboxItem(false)]
	public class TextBoxEditor : System.Web.UI.WebControls.TextBox
	{
        /// <summary>
        /// These overrides only add designer attributes. NotifyParentProperty makes a designer
        /// change mark the parent as modified, and the values pass straight through to the base
        /// control.
        /// </summary>
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ColorUITypeEditor,Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        public override Color BackColor
        {
                get { return base.BackColor; }
                set { base.BackColor = value; }
        }

        [Editor("Infragistics.Web.UI.Design.ColorUITypeEditor,Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [NotifyParentProperty(true)]
        public override Color ForeColor
        {
                get { return base.ForeColor; }
                set { base.ForeColor = value; }
        }
        
        [Editor("Infragistics.Web.UI.Design.ColorUITypeEditor,Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [NotifyParentProperty(true)]
        public override Color BorderColor
        {
                get { return base.BorderColor; }
                set { base.BorderColor = value; }
        }
        [NotifyParentProperty(true)]
        public override Unit BorderWidth
        {
                get { return base.BorderWidth; }
                set { base.BorderWidth = value; }
        }

        [NotifyParentProperty(true)]
        public override BorderStyle BorderStyle
        {
                get { return base.BorderStyle; }
                set { base.BorderStyle = value; }
        }
	}

	/// <summary>
	/// Class TextEditorProvider
	/// </summary>
	public class TextEditorProvider : EditorProvider<Infragistics.Web.UI.EditorControls.WebTextEditor>
	{
		#region Contructors
		public TextEditorProvider() : base() { }
		public TextEditorProvider(string id) : base() {
			// A null or empty id leaves the default ID in place.
			if (id != null && id.Length > 0) this.ID = id; // a provider control in a template takes the given id instead of a default one
		}
		#endregion

		#region Overrides
		protected override bool CanEditType(Type t) {
			// Only a type whose full name is exactly System.String can be edited. Char, object and
			// every other type are refused.
			if (t.FullName == "System.String")
			{
				return true; 
			}

			return false;
		}

		/// <summary>
		/// Gets the name of the Client side class.
		/// </summary>
		/// <value>The name of the client script class.</value>
		protected override string ClientObjectClassName
		{
			get
			{
				return "Infragistics.Web.UI.TextEditorProvider";
			}
		}
		protected override int PropCount
		{
			get
			{
				// Two slots are needed, because ExitEditModeOnEnter is stored at index 1.
				return 2;
			}
		}
		#endregion

		#region WebTextEditor
		/// <summary>
		/// Gets/sets whether to exit out of edit mode based on the Enter key. The default is true.
		/// </summary>
		/// <value>True to exit out of edit mode when the user hits Enter, False to keep the editor in edit mode.</value>
		/// <remarks>
		/// <br />
		/// <p class="body">
		/// When set to true, the editor will exit out of edit mode when the Enter key is pressed and will accept the value. If set to false, the editor will stay in edit mode when the Enter key is pressed.
		/// </p>
		/// </remarks>
		[NotifyParentProperty(true)][DefaultValue(true)]
		public bool ExitEditModeOnEnter
		{
			get
			{
				// An unset value reads as true, matching the DefaultValue attribute.
				return GetValue<bool>(1, true);
			}
			set
			{
				SetValue(1, value);
			}
		}
		#endregion
	}

	/// <summary>
	/// Class DropDownProvider
	/// </summary>
	public class DropDownProvider : EditorProvider<Infragistics.Web.UI.ListControls.WebDropDown>
	{
		#region Constants
		/// <summary>
		/// Keys for the stored StretchHeight and VerticalAlign values. They must stay distinct.
		/// </summary>
		private const string StretchHeightValueField = "DDP0";
		private const string VerticalAlignValueField = "DDP1";
		#endregion

		#region Overrides
		protected override bool CanEditType(Type t)
		{
			// Any value type may be edited or rendered with the dropdown.
			return true;
		}
		protected override bool CanRenderType(Type t)
		{
			return true;
		}
		/// <summary>
		/// Returns the text of the first matching item. A null value with no null item gives null,
		/// and any other unmatched value gives its own string.
		/// </summary>
		protected override string RenderValue(object obj)
		{
			// We need to allow cross-type conversions, since we
			// are trying to match based on String representation here (in the "obj.ToString() == d.Text" line
			// see comment below).
			if (obj != null && this.ValueType != null)
			{
				try
				{
					obj = System.Convert.ChangeType(obj, this.ValueType);
				}
				catch (InvalidCastException)
				{ }
			}

			Type objType = null;
			if (obj != null)
				objType = obj.GetType();

			// Items are scanned in order and the first match wins. A null value only matches an
			// item whose Value is also null.
			foreach (DropDownItem item in this.EditorControl.Items)
			{
				// Accept nulls
				if (obj == null && item.Value == null)
					return item.Text;
				if (obj != null && item.Value != null)
				{
					if (objType == this.ValueType)
					{
						// Compare as value types when of same type
						if (obj.Equals(item.Value))
							return item.Text;
					}
					else
						// The conversion above changed this behavior. 
						// Convert.ChangeType has normalized the types, so now we need to 
						// match based on string representation.
						if (obj.ToString() == item.Value.ToString())
							return item.Text;
				}
			}
			// In many cases Null values are just not in the items
			// for a DDP. In those cases we don't want the grid to fall back on showing the
			// value of the first item in the DDP.
			if (obj == null)
				return null;
			// Out of options - return the value itself and hope for the best...
			return obj.ToString();
		}

		/// <summary>
		/// Gets the name of the Client side class.
		/// </summary>
		/// <value>The name of the client script class.</value>
		protected override string ClientObjectClassName
		{
			get
			{
				return "Infragistics.Web.UI.DropDownProvider";
			}
		}
		protected override void SaveClientProperties()
		{
			base.SaveClientProperties();
			this.WriteClientOnlyProperty("sh", this.StretchHeight);
			// VerticalAlign is sent to the client as the enum's integer value.
			this.WriteClientOnlyProperty("va", (int)this.VerticalAlign);
		}
		protected override void InitializeEditor()
		{
			base.InitializeEditor();
			this.EditorControl.EnableDropDownAsChild = false;
			// The dropdown list height is capped at 200 pixels.
			this.EditorControl.DropDownContainerMaxHeight = Unit.Pixel(200);
			this.EditorControl.EnableAnimations = false;
		}
		protected override WebDropDown CreateEditor()
		{
			WebDropDown wdd = base.CreateEditor();
			// The editor is flagged as a grid editor before it is returned to the base.
			wdd.IsGridEditor = true;
			return wdd;
		}
		#endregion

		#region WebDropDown
		[NotifyParentProperty(true), DefaultValue(false), LocalizedDescription("WDG_EP_WDD_StretchHeight")]
		public bool StretchHeight
		{
			get
			{
				return this.GetValue<bool>(StretchHeightValueField, false);
			}
			set
			{
				this.SetValue(StretchHeightValueField, value);
			}
		}

		[NotifyParentProperty(true), DefaultValue(typeof(VerticalAlign), "Middle"), LocalizedDescription("WDG_EP_WDD_VerticalAlign")]
		public VerticalAlign VerticalAlign
		{
			get
			{
				// Stored as an int. An unset value reads as Middle, matching the DefaultValue
				// attribute.
				return (VerticalAlign)this.GetValue<int>(VerticalAlignValueField, (int)VerticalAlign.Middle);
			}
			set
			{
				this.SetValue(VerticalAlignValueField, (int)value);
			}
		}
		#endregion

		#region Implementation
		private Type ValueType
		{
			get
			{
				// The provider should only call us to RENDER when we declare 
				// support for it via CanRenderType above - so we need not bother
				// with type here.
				// The value here may be serialized/postback and thus stringified,
				// so we just return null and accept any value that ToStrings to
				// the same value.
				return null;
			}
		}
		#endregion
	}
}
