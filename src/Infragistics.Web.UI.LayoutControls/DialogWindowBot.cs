/*
 * Runs the dialog window on the server side. It registers the client scripts and app-style roles,
 * writes client-only properties at render, and on postback reads client state back into the
 * control. LoadClientPropsTransactionList turns size and position changes into (name, args) pairs
 * in EventList, and LoadAdditionalClientState does the same from the comma-separated state string.
 * RaisePostDataChangedEvent later hands those pairs to OnMoved, OnResized or OnStateChanged. The
 * _movedEvtRaised field is shared by both loaders, so one instance queues at most one Move entry.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.EditorControls;
using System.Globalization;

using Infragistics.Web.UI.Framework.AppStyling;


namespace Infragistics.Web.UI.LayoutControls
{
   
    

	internal class DialogWindowBot : RunBot
	{
		#region Variables

		private WebDialogWindow _dialogWindow;
		/// <summary>
		/// Set by whichever loader queues Move first; nothing shown resets it.
		/// </summary>
		private bool _movedEvtRaised;
		#endregion

		#region Constructor

		public DialogWindowBot(IControlMain iControlMain)
			: base(iControlMain)
		{
			// Null when the owner is not a WebDialogWindow, and then the members below would fail
			// on first use.
			_dialogWindow = iControlMain as WebDialogWindow;
		}

		#endregion

		#region Protected Methods

		#region RunBot Members

		protected internal override void PopulateScriptDescriptor(ScriptBehaviorDescriptor descriptor)
		{
			base.PopulateScriptDescriptor(descriptor);
			descriptor.Name = this.Control.ID;
			descriptor.Type = "Infragistics.Web.UI.WebDialogWindow";
		}

		protected override void RegisterScripts(List<ScriptReference> scriptReferences)
		{
			scriptReferences.Add(ResolveScriptReference("Infragistics.Web.UI.SharedScripts", "Infragistics.Web.UI.SharedScripts_obf", "igLayoutPane.js"));
			scriptReferences.Add(ResolveScriptReference("Infragistics.Web.UI.SharedScripts", "Infragistics.Web.UI.SharedScripts_obf", "igResizeBehavior.js"));

			scriptReferences.Add(ResolveScriptReference("Infragistics.Web.UI.LayoutControls.WebDialogWindow.js", "Infragistics.Web.UI.LayoutControls.WebDialogWindow.js_obf", "igDialogWindow.js"));
		}
		protected override AppStyleInfo AppStyleInfo()
		{
			RoleInfo[] roles = new RoleInfo[]
			{
				new RoleInfo("Control", 0, null, 0),
				new RoleInfo("HeaderArea", 9, null, 0),
				new RoleInfo("BodyContent", -1, null, 0),
				new RoleInfo("HeaderButton", -1, null, 0),
				new RoleInfo("HeaderButtonArea", -1, null, 0),
				new RoleInfo("HeaderImage", -1, null, 0),
				new RoleInfo("HeaderCaption", -1, null, 0),
				new RoleInfo("ModalBackground", -1, null, 0),
				new RoleInfo("ResizingHandle", -1, null, 0),
				new RoleInfo("HeaderCornerLeft", -1, null, 0),
				new RoleInfo("HeaderContent", -1, null, 0),
				new RoleInfo("HeaderCornerRight", -1, null, 0),
				new RoleInfo("BodyEdgeLeft", -1, null, 0),
				new RoleInfo("BodyEdgeRight", -1, null, 0),
				new RoleInfo("BodyCornerBottomLeft", -1, null, 0),
				new RoleInfo("BodyContentArea", -1, null, 0),
				new RoleInfo("BodyCornerBottomRight", -1, null, 0),
				new RoleInfo("BodyEdgeBottom", -1, null, 0),
				new RoleInfo("BodyCornerTopLeft", -1, null, 0),
				new RoleInfo("BodyEdgeTop", -1, null, 0),
				new RoleInfo("BodyCornerTopRight", -1, null, 0),
			};
			// The igdw_ class prefix matches the default resize handle image name used in
			// SaveClientProperties.
			return new AppStyleInfo("WebDialogWindow", "ig_dialogwindow.css", "igdw_", roles); 
		}
		private string ResolveUrlOfImage(string url)
		{          
			return StyleBot.ResolveImageUrl(url, true);
		}

		private bool IsAppStyling
		{
			get
			{
				return StyleBot.EnableAppStylingResolved || StyleBot.CompatibilityMode;
			}
		}

		/// <summary>
		/// Entries fire in the order they were queued. Names other than the three below are
		/// ignored, and an args object of the wrong type reaches the handler as null through the as
		/// cast.
		/// </summary>
		protected override void RaisePostDataChangedEvent()
		{
			foreach (Pair item in EventList)
			{
				switch (item.First as string)
				{
					case "Move":
						_dialogWindow.OnMoved(item.Second as DialogWindowMovedEventArgs);
						break;
					case "Resize":
						_dialogWindow.OnResized(item.Second as DialogWindowResizedEventArgs);
						break;
					case "State":
						_dialogWindow.OnStateChanged(item.Second as DialogWindowStateChangedEventArgs);
						break;
				} // End of switch
			} // End of foreach			
		}

		/// <summary>
		/// Header is saved before ContentPane, and LoadClientObjects reads slots 0 and 1 in that
		/// same order.
		/// </summary>
		protected override void SaveClientObjects(ArrayList propertyObjectList)
		{
			base.SaveClientObjects(propertyObjectList);

			propertyObjectList.Add(_dialogWindow.Header);
			propertyObjectList.Add(_dialogWindow.ContentPane);			
		}

		/// <summary>
		/// Always reports 2, the two objects saved above, even when the array is missing or short
		/// and nothing is loaded. fixWidthHeight is set before the check, so both paths leave it
		/// true.
		/// </summary>
		protected override int LoadClientObjects(object[] objects)
		{
			_dialogWindow.fixWidthHeight = true;
			if (objects == null || objects.Length < 2)
			{
				return 2;
			}
			((IClientState)_dialogWindow.Header).LoadClientState(objects[0] as object[]);
			((IClientState)_dialogWindow.ContentPane).LoadClientState(objects[1] as object[]);
			return 2;
		}

		protected override void LoadClientObjectsTransactionList()
		{
			((IClientState)_dialogWindow.Header).LoadTransationList(false);
			((IClientState)_dialogWindow.ContentPane).LoadTransationList(false);
		}

		protected override void LoadClientPropsTransactionList(Dictionary<string, object> list)
		{
			if (list == null || list.Count == 0)
			{
				return;
			}
			// These are snapshots taken before the base applies the client's values, so the
			// comparisons below can detect a change.
			Unit top = _dialogWindow.Top;
			Unit left = _dialogWindow.Left;
			Unit height = _dialogWindow.HeightOfControl;
			Unit width = _dialogWindow.WidthOfControl;

			base.LoadClientPropsTransactionList(list);

			_dialogWindow.fixWidthHeight = true;

			// An empty height from the client falls back to HeightOfControl. The result goes into
			// both Height and the inline style, written with invariant culture so the CSS text
			// does not depend on the server locale.
			Unit newHeight = _dialogWindow.Height;
			if (newHeight.IsEmpty)
			{
				newHeight = _dialogWindow.HeightOfControl;
			}
			_dialogWindow.Height = newHeight;
			_dialogWindow.Attributes.CssStyle["height"] = newHeight.ToString( CultureInfo.InvariantCulture );

			Unit newWidth = _dialogWindow.Width;
			if (newWidth.IsEmpty)
			{
				newWidth = _dialogWindow.WidthOfControl;
			}
			_dialogWindow.Width = newWidth;
			_dialogWindow.Attributes.CssStyle["width"] = newWidth.ToString( CultureInfo.InvariantCulture );

			Unit newTop = _dialogWindow.Top;
			Unit newLeft = _dialogWindow.Left;

			// A change in either dimension queues Resize. For example, width going from 300px to
			// 320px with height h unchanged gives old (300px, h) and new (320px, h).
			if (!(newWidth.Equals(width) && newHeight.Equals(height)))
			{
				EventList.Add(new Pair("Resize", new DialogWindowResizedEventArgs(width, height, newWidth, newHeight)));
			}
			// Move is queued only once, whether this path or the state string noticed the change
			// first.
			if (!_movedEvtRaised)
			{
				if (!(newTop.Equals(top) && newLeft.Equals(left)))
				{
					_movedEvtRaised = true;
					EventList.Add(new Pair("Move", new DialogWindowMovedEventArgs(left, top, newLeft, newTop)));
				}
			}
		}

		protected override void SaveClientProperties()
		{
			if (!_dialogWindow.Enabled)
			{
				SetValue(ClientUIFlags.Enabled, DefaultableBoolean.False);
			}
			else
			{
				 SetValue(ClientUIFlags.Enabled, DefaultableBoolean.True);
			}

			//Header Buttons
			DialogWindowHeader header = _dialogWindow.Header;

			// A hidden header sends no button script, and an empty script writes no property.
			string buttons = header.Visible ? header.GetButtonScript() : string.Empty;
			if( buttons.Length > 0)
			{
			  WriteClientOnlyProperty("buts", buttons );
			}

			//Resizing Properties
			Resizer resizer = _dialogWindow.Resizer;
			// Resize settings go out only when both the resizer and the dialog are enabled.
			if(resizer.Enabled && _dialogWindow.Enabled)
			{
			   	// Builds a flat key|value list, and literal pipes in text values become &pipe; so
			   	// they cannot split an entry. For example, MinWidth 100 and MaxHeight 400 with
			   	// nothing else set give 3|100|6|400.
			   	StringBuilder sb = new StringBuilder();

				string cssClass = StyleBot.GetCssClassAttribute(resizer.CssClass, 8);
				if (cssClass.Length > 0)
				{
					if (sb.Length > 0) { sb.Append('|'); }
					sb.Append("0|").Append(cssClass.Replace("|", "&pipe;"));
				}

				string imageUrl = resizer.ImageUrl;
				// The default handle image is used only under app styling or compatibility mode.
				if (imageUrl.Length == 0 && IsAppStyling )
				{
					imageUrl = "igdw_ResizingHandle.gif";
				}
				if (imageUrl.Length > 1)
				{
					imageUrl = ResolveUrlOfImage(imageUrl);
					if (sb.Length > 0) { sb.Append('|'); }
					sb.Append("1|").Append(imageUrl.Replace("|", "&pipe;"));
				}

				if (resizer.MinWidth > 0)
				{
					if (sb.Length > 0) { sb.Append('|'); }
					sb.Append("3|").Append(resizer.MinWidth.ToString(CultureInfo.InvariantCulture));
				}

				if (resizer.MinHeight > 0)
				{
					if (sb.Length > 0) { sb.Append('|'); }
					sb.Append("4|").Append(resizer.MinHeight.ToString(CultureInfo.InvariantCulture));
				}

				if (resizer.MaxWidth > 0)
				{
					if (sb.Length > 0) { sb.Append('|'); }
					sb.Append("5|").Append(resizer.MaxWidth.ToString(CultureInfo.InvariantCulture));
				}
				if (resizer.MaxHeight > 0)
				{
					if (sb.Length > 0) { sb.Append('|'); }
					sb.Append("6|").Append(resizer.MaxHeight.ToString(CultureInfo.InvariantCulture));
				}

				string tooltip = resizer.GetToolTip();
				if (tooltip.Length > 0)
				{
					if (sb.Length > 0) { sb.Append('|'); }
					sb.Append("12|").Append(tooltip.Replace("|", "&pipe;"));
				}

				if (sb.Length == 0)
				{
					sb.Append("3|0"); // empty style optimization
				}
			

                WriteClientOnlyProperty("rp", sb.ToString());
            
			}
			

			if (!_dialogWindow.ModalTabIndices)
			{
				WriteClientOnlyProperty("mh", "1"); // DisableModalTabIndices
			}

			if (_dialogWindow.UseBodyAsParent)
			{
				Control parent = _dialogWindow;
				// Walks up the Parent chain, so ub is written only when no UpdatePanel encloses
				// the dialog.
				while (parent != null && !(parent is UpdatePanel))
				{
					parent = parent.Parent;
				}
				if (parent == null)
				{
					WriteClientOnlyProperty("ub", "1"); // UseBodyAsParent
				}
			}
            // Written every time, even when the resolved class is empty.
            WriteClientOnlyProperty("mbc", StyleBot.GetCssClassAttribute(_dialogWindow.ModalBackgroundCssClass, 7));

			// Always called last
			base.SaveClientProperties();
		}

		#endregion //RunBot Members




		protected override int PropCount
		{
			get
			{
				return 12;
			}
		}




		protected override void LoadAdditionalClientState(object state)
		{
			// The state must be a comma-separated string with at least 7 fields: 0 is the new
			// state, 1 the previous state, 2 left, 3 top and 6 the event code. Anything shorter or
			// not a string is ignored.
			string stateStr = state as string;
			if (stateStr == null)
			{
				return;
			}

			string[] fields = stateStr.Split(',');
			if (fields.Length < 7)
			{
				return;
			}
			// Extract fields from string
			_dialogWindow.WindowState = (DialogWindowState)int.Parse(fields[0]);
			// WindowState has already been applied from field 0, whatever the event code is. A
			// non-numeric field makes int.Parse throw.
			DialogWindowState newState = (DialogWindowState)int.Parse(fields[0]); // State
			if (fields.Length > 6)
			{
				if (fields[6].Equals("1")) // EventsRaised
				{
					// Code 1 queues State. For example, fields 2,0,... give previous
					// (DialogWindowState)0 and new (DialogWindowState)2.
					EventList.Add(new Pair("State", new DialogWindowStateChangedEventArgs((DialogWindowState)int.Parse(fields[1]),
						newState)));
				}
				else if (!_movedEvtRaised && fields[6].Equals("2"))
				{
					// Code 2 queues Move only once. The old Top and Left are read before fields 3
					// and 2 are parsed into the control.
					_movedEvtRaised = true;
					Unit oldTop = _dialogWindow.Top;
					Unit oldLeft = _dialogWindow.Left;
					Unit newTop = _dialogWindow.Top = Unit.Parse(fields[3]); // Top
					Unit newLeft = _dialogWindow.Left = Unit.Parse(fields[2]); // Left
					EventList.Add(new Pair("Move", new DialogWindowMovedEventArgs(oldLeft, oldTop,
						newLeft, newTop)));
				}
			}
		}

		#endregion
	}

}
