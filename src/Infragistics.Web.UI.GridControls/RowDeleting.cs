using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.Design;
using System.Web.Security;
using Infragistics.Web.UI;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.GridControls;
using Infragistics.Web.UI.Framework.AppStyling;

namespace Infragistics.Web.UI.GridControls
{
	/// <summary>
	/// Enables the editing capabilities for deleting a row.
	/// </summary>
	[LocalizedDescription("BHVRD_RowDeleting")]
    [Infragistics.Web.UI.Framework.LocalizedDisplayName("BHVR_RowDeleting")]
	[ParentObjectType(typeof(EditingCore))]
	public class RowDeleting : GridBehavior, IInheritableBehavior, IHierarchicalBehavior
	{
		internal const string BehaviorName = "RowDeleting";

		#region Property Names
		/// <summary>
		/// Storage keys for the properties below. Renaming one separates it from any value already
		/// stored under the old key.
		/// </summary>
		private const string EnableInheritanceID = "EB0";
		private const string ShowDeleteButtonID = "RDEB";
		private const string ButtonHtmlID = "RDBH";
		private const string ButtonToolTipID = "RDBT";
		private const string ButtonCssClassID = "RDBC";
		private const string ButtonHoverCssClassID = "RDBHC";
		private const string ButtonPressedCssClassID = "RDBPC";
		#endregion

		#region AppStyling
		/// <summary>
		/// Must equal the length of _roleInfos, because GetRoleInfo uses it as the upper bound.
		/// </summary>
		protected override int GetRoleCount()
		{
			return 3;
		}

		/// <summary>
		/// Order matters: SaveClientProperties reads index 0 as the normal style, 1 as hover and 2
		/// as pressed.
		/// </summary>
		private RoleInfo[] _roleInfos = new RoleInfo[] {
			new RoleInfo("RowDeletingButton", -1, null, 500),
			new RoleInfo("RowDeletingButtonHover", -1, null, 500),
			new RoleInfo("RowDeletingButtonPressed", -1, null, 500)};

		protected override RoleInfo GetRoleInfo(int index)
		{
			int idx = index;
			// Out-of-range indexes return null instead of throwing.
			if (idx < 0 || idx >= this.GetRoleCount())
				return null;

			return this._roleInfos[idx];
		}
		#endregion

		#region Base class overrides
		public override string Name
		{
			get { return BehaviorName; }
		}

		protected override int PropCount
		{
			get
			{
				return 2;
			}
		}

		/// <summary>
		/// Builds one comma-separated "rd" value in this order: normal classes, hover classes,
		/// pressed classes, tooltip, then the optional button HTML. The client reads the fields by
		/// position.
		/// </summary>
		protected override void SaveClientProperties()
		{
			if (this.ShowDeleteButton)
			{
                string delBtnCss = this.Grid.RunBot.StyleBot.GetStyleClassString(GetRoleInfo(0).Index);
				string delBtnCssClass = this.ButtonCssClass;
				if (!string.IsNullOrEmpty(delBtnCssClass))
				{
					// Commas in user values become spaces, so a list like "a,b" adds classes "a b"
					// without adding a field.
					delBtnCss += ' ' + delBtnCssClass.Replace(',',' ');
				}
				delBtnCss += ',' + this.Grid.RunBot.StyleBot.GetStyleClassString(GetRoleInfo(1).Index);
                delBtnCssClass = this.ButtonHoverCssClass;
				if (!string.IsNullOrEmpty(delBtnCssClass))
				{
					delBtnCss += ' ' + delBtnCssClass.Replace(',',' ');
				}
				delBtnCss += ',' + this.Grid.RunBot.StyleBot.GetStyleClassString(GetRoleInfo(2).Index);
                delBtnCssClass = this.ButtonPressedCssClass;
				if (!string.IsNullOrEmpty(delBtnCssClass))
				{
					delBtnCss += ' ' + delBtnCssClass.Replace(',', ' ');
				}
				// The tooltip is always written, even when empty, so it stays the fourth field.
				delBtnCss += ',' + this.ButtonToolTip.Replace(',', ' ');

				string delBtnHtml = this.ButtonHtml;
				if (!string.IsNullOrEmpty(delBtnHtml))
				{
					// The HTML is appended only when non-empty, so the client receives either four
					// or five fields.
					delBtnCss += ',' + delBtnHtml.Replace(',', ' ');
				}
				// Nothing is written when ShowDeleteButton is false.
				this.WriteClientOnlyProperty("rd", delBtnCss);
			}
			base.SaveClientProperties();
		}

		#endregion

		#region Public Properties
		/// <summary>
		/// When true, a delete button is shown on each row that can be deleted.
		/// </summary>
		[System.ComponentModel.DefaultValue(false)]
		[System.ComponentModel.NotifyParentProperty(true)]
		[LocalizedDescription("LD_WDG_RD_ShowDeleteButton")]
		public bool ShowDeleteButton
		{
			get { return this.GetValue(ShowDeleteButtonID, false); }
			set { this.SetValue(ShowDeleteButtonID, value); }
		}
		/// <summary>
		/// If specified, this css class will be assigned to the delete button.
		/// </summary>
		[LocalizedDescription("LD_WDG_RD_ButtonCssClass")]
		[System.ComponentModel.DefaultValue("")]
		[System.ComponentModel.NotifyParentProperty(true)]
		public string ButtonCssClass
		{
			get { return this.GetValue(ButtonCssClassID, ""); }
			set { this.SetValue(ButtonCssClassID, value); }
		}
		/// <summary>
		/// If specified, this css class will be assigned to the delete button when the mouse hovers over it.
		/// </summary>
		[System.ComponentModel.DefaultValue("")]
		[System.ComponentModel.NotifyParentProperty(true)]
		[LocalizedDescription("LD_WDG_RD_ButtonHoverCssClass")]
		public string ButtonHoverCssClass
		{
			get { return this.GetValue(ButtonHoverCssClassID, ""); }
			set { this.SetValue(ButtonHoverCssClassID, value); }
		}
		/// <summary>
		/// If specified, this css class will be assigned to the delete button when the mouse is pressed on it.
		/// </summary>
		[System.ComponentModel.DefaultValue("")]
		[System.ComponentModel.NotifyParentProperty(true)]
		[LocalizedDescription("LD_WDG_RD_ButtonPressedCssClass")]
		public string ButtonPressedCssClass
		{
			get { return this.GetValue(ButtonPressedCssClassID, ""); }
			set { this.SetValue(ButtonPressedCssClassID, value); }
		}
		/// <summary>
		/// The HTML that will be rendered as the delete button.
		/// </summary>
		[System.ComponentModel.DefaultValue("")]
		[LocalizedDescription("LD_WDG_RD_ButtonHtml")]
		[System.ComponentModel.NotifyParentProperty(true)]
		public string ButtonHtml
		{
			get { return this.GetValue(ButtonHtmlID, ""); }
			set { this.SetValue(ButtonHtmlID, value); }
		}
		/// <summary>
		/// The tooltip that will be assigned to the delete button.
		/// </summary>
		[LocalizedDescription("LD_WDG_RD_ButtonToolTip")]
		[System.ComponentModel.DefaultValue("")]
		[System.ComponentModel.NotifyParentProperty(true)]
		public string ButtonToolTip
		{
			get { return this.GetValue(ButtonToolTipID, ""); }
			set { this.SetValue(ButtonToolTipID, value); }
		}
		#endregion

		protected override void RegisterScripts(List<ScriptReference> scriptReferences)
		{
			base.RegisterScripts(scriptReferences);
			// The deleting client script is added after the base behavior's scripts.
			scriptReferences.Add(ControlRunBot.ResolveScriptReference(
				"Infragistics.Web.UI.GridControls.WebDataGrid.js",
				"Infragistics.Web.UI.GridControls.WebDataGrid.js_obf",
				"igWebDataGridDeleting.js"));
		}

		#region Client events
		/// <summary>
		/// Gets the client-side RowDeleting event.
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_P_ClientEvents")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
		[NotifyParentProperty(true)]
		public RowDeletingClientEvents RowDeletingClientEvents
		{
			get { return this.ClientEvents as RowDeletingClientEvents; }
		}
		protected override ClientEventsBase CreateClientEvents()
		{
			return new RowDeletingClientEvents(this.Grid, true);
		}
		#endregion

		#region Inheritance implementation
		/// <summary>
		/// When true, this behavior will be enabled in bands that are lower in the hierarchy.
		/// If the same behavior is also set to be enabled in a band, the local band's
		/// setting will override the parent band's setting and its descendents.
		/// </summary>
		[DefaultValue(false)]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_WHDG_HB_P_EnableInheritance")]
		public bool EnableInheritance
		{
			get
			{
				return this.GetValue(RowDeleting.EnableInheritanceID, false);
			}

			set
			{
				this.SetValue(RowDeleting.EnableInheritanceID, value);
			}
		}

		/// <summary>
		/// This behavior copies no band events.
		/// </summary>
		void IInheritableBehavior.CopyBandEvents(IBand band)
		{
		}
		#endregion // Inheritance implementation
	}
}
