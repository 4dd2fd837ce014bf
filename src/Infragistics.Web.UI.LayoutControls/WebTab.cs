using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.LayoutControls
{
	/// <summary>
	/// A tab strip over content panes: one tab per ContentTabItem, whose pane holds its template or a user control.
	/// Tabs can be selected, closed, added and moved on the client; the posted changes raise server events.
	/// </summary>
	[ToolboxData("<{0}:WebTab runat=\"server\" Width=\"300px\" Height=\"200px\"><Tabs><{0}:ContentTabItem runat=\"server\" Text=\"Tab 1\"></{0}:ContentTabItem></Tabs></{0}:WebTab>")]
	[UltraLicense("WebTab")]
	[LicenseProvider(typeof(UltraLicenseProvider))]
	[ParseChildren(true)]
	[PersistChildren(false)]
	public class WebTab : LayoutControl
	{
		#region Constants

		private const int SelectedIndexID = 1;
		private const string SubValuePrefix = "~";

		internal const string ServerEvent_SelectedIndexChanged = "SelectedIndexChanged";
		internal const string ServerEvent_TabAdded = "TabAdded";
		internal const string ServerEvent_TabClosed = "TabClosed";
		internal const string ServerEvent_TabMoved = "TabMoved";

		#endregion

		#region Members

		/// <summary>
		/// The only tab whose content InstantiateTemplates makes, when set.
		/// </summary>
		internal ContentTabItem _itemToInstantiate;

		private TabItemCollection _tabs;
		private TabAutoPostBackFlags _autoPostBackFlags;
		private TabItemStates _tabItemsStates;
		private TabMoving _tabMoving;
		private TabPostBackOptions _postBackOptions;
		private TabAddNewItem _addNewTabItem;
		private TabCloseButton _closeButton;
		private TabContentPane _contentPane;
		private TabCssClasses _cssClasses;
		private TabItemCssClasses _tabItemCssClasses;

		#endregion

		#region Properties

		/// <summary>
		/// Gets or sets the index in Tabs of the selected tab.
		/// </summary>
		[DefaultValue(0)]
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_WebTab_P_SelectedIndex")]
		public int SelectedIndex
		{
			get { return this.RunBot.GetValue(SelectedIndexID, 0); }
			set
			{
				if (value == this.SelectedIndex)
					return;
				this.RunBot.SetValue(SelectedIndexID, value);
				this.CheckTemplates();
			}
		}

		/// <summary>
		/// Gets the tabs.
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_WebTab_P_Tabs")]
		public TabItemCollection Tabs
		{
			get
			{
				if (_tabs == null)
				{
					Control container = new Control();
					this.Controls.Add(container);
					_tabs = new TabItemCollection();
					_tabs.InitializeReferences(this, container);
				}
				return _tabs;
			}
		}

		/// <summary>
		/// Gets which client events post back.
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_WebTab_P_AutoPostBackFlags")]
		public TabAutoPostBackFlags AutoPostBackFlags
		{
			get
			{
				if (_autoPostBackFlags == null)
					_autoPostBackFlags = new TabAutoPostBackFlags(this.IsTrackingViewState);
				return _autoPostBackFlags;
			}
		}

		/// <summary>
		/// Gets the client events.
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_P_ClientEvents")]
		public TabClientEvents ClientEvents
		{
			get { return (TabClientEvents)this.GetClientEventsObject(); }
		}

		/// <summary>
		/// Gets which states of the tabs show.
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[LocalizedDescription("LD_WebTab_P_TabItemsStates")]
		public TabItemStates TabItemsStates
		{
			get { return _tabItemsStates ?? (_tabItemsStates = new TabItemStates(this)); }
		}

		/// <summary>
		/// Gets the settings of moving tabs.
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[LocalizedDescription("LD_WebTab_P_TabMoving")]
		public TabMoving TabMoving
		{
			get { return _tabMoving ?? (_tabMoving = new TabMoving(this)); }
		}

		/// <summary>
		/// Gets how the content of the tabs is loaded and posted.
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[LocalizedDescription("LD_WebTab_P_PostBackOptions")]
		public TabPostBackOptions PostBackOptions
		{
			get { return _postBackOptions ?? (_postBackOptions = new TabPostBackOptions(this)); }
		}

		/// <summary>
		/// Gets the settings of the add-new tab.
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[LocalizedDescription("LD_WebTab_P_AddNewTabItem")]
		public TabAddNewItem AddNewTabItem
		{
			get { return _addNewTabItem ?? (_addNewTabItem = new TabAddNewItem(this)); }
		}

		/// <summary>
		/// Gets the settings of the close buttons of the tabs.
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[LocalizedDescription("LD_WebTab_P_CloseButton")]
		public TabCloseButton CloseButton
		{
			get { return _closeButton ?? (_closeButton = new TabCloseButton(this)); }
		}

		/// <summary>
		/// Gets the settings of the content pane.
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[LocalizedDescription("LD_WebTab_P_ContentPane")]
		public TabContentPane ContentPane
		{
			get { return _contentPane ?? (_contentPane = new TabContentPane(this)); }
		}

		/// <summary>
		/// Gets the CSS classes of the parts of the control.
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[LocalizedDescription("LD_WebTab_P_CssClasses")]
		public TabCssClasses CssClasses
		{
			get { return _cssClasses ?? (_cssClasses = new TabCssClasses(this)); }
		}

		/// <summary>
		/// Gets the CSS classes of all tabs; a tab's own TabCssClasses take their place.
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[LocalizedDescription("LD_WebTab_P_TabItemCssClasses")]
		public TabItemCssClasses TabItemCssClasses
		{
			get { return _tabItemCssClasses ?? (_tabItemCssClasses = new TabItemCssClasses(this, null)); }
		}

		#endregion

		#region Sub-values

		/// <summary>
		/// Returns a value of the option objects; the default when it is not set.
		/// </summary>
		internal string GetSubValue(string id, string defaultValue)
		{
			return this.RunBot.GetValue(SubValuePrefix + id, defaultValue);
		}

		/// <summary>
		/// Sets a value of the option objects; null removes it.
		/// </summary>
		internal void SetSubValue(string id, string value)
		{
			this.RunBot.SetValue(SubValuePrefix + id, (object)value);
		}

		/// <summary>
		/// Returns the values of the option objects that are set, by their keys.
		/// </summary>
		internal Dictionary<string, string> GetSubValues()
		{
			Dictionary<string, string> values = new Dictionary<string, string>();
			if (!this.RunBot.IsDataPossible)
				return values;
			foreach (string key in this.RunBot.ViewState.Keys)
			{
				if (!key.StartsWith(SubValuePrefix, StringComparison.Ordinal))
					continue;
				string value = this.RunBot.GetValue(key, string.Empty);
				if (value.Length > 0)
					values[key.Substring(SubValuePrefix.Length)] = value;
			}
			return values;
		}

		#endregion

		#region Templates

		/// <summary>
		/// Instantiates the content of the tabs.
		/// </summary>
		public override void EnsureTemplates()
		{
			this.InstantiateTemplates();
		}

		/// <summary>
		/// Makes the content of _itemToInstantiate when it is set, otherwise of every tab: its user control when it has a
		/// UserControlUrl, otherwise its template. With EnableLoadOnDemand only the selected tab gets its content.
		/// </summary>
		internal void InstantiateTemplates()
		{
			if (_itemToInstantiate != null)
			{
				this.InstantiateItem(_itemToInstantiate);
				return;
			}
			if (_tabs == null)
				return;
			foreach (ContentTabItem item in _tabs)
				this.InstantiateItem(item);
		}

		/// <summary>
		/// Brings the content of the tabs in line with the post back options: with EnableReloadingUnselectedTab the unselected
		/// tabs that must not load now lose their content; then the content that is missing is made.
		/// </summary>
		internal void CheckTemplates()
		{
			if (_tabs == null)
				return;
			if (this.PostBackOptions.EnableReloadingUnselectedTab)
			{
				foreach (ContentTabItem item in _tabs)
				{
					if (!this.ShouldLoad(item))
						ClearContent(item);
				}
			}
			this.InstantiateTemplates();
		}

		private bool ShouldLoad(ContentTabItem item)
		{
			return !this.PostBackOptions.EnableLoadOnDemand || _tabs.IndexOf(item) == this.SelectedIndex;
		}

		private static void ClearContent(ContentTabItem item)
		{
			item.Controls.Clear();
			item._loadedUrl = null;
		}

		private void InstantiateItem(ContentTabItem item)
		{
			if (item.ControlMain != this || !this.ShouldLoad(item))
				return;
			string url = item.UserControlUrl;
			if (url.Length > 0)
			{
				if (url.Equals(item._loadedUrl, StringComparison.OrdinalIgnoreCase) || this.Page == null)
					return;
				ClearContent(item);
				item.Controls.Add(this.Page.LoadControl(url));
				item._loadedUrl = url;
				return;
			}
			if (item._loadedUrl != null)
				ClearContent(item);
			if (item.Template != null && !item.HasControls())
				this.RunBot.InstantiateTemplate(item, item.Template);
		}

		#endregion

		#region Factories

		/// <summary>
		/// Creates a tab.
		/// </summary>
		protected internal override LayoutPane CreateLayoutPane()
		{
			return new ContentTabItem();
		}

		/// <summary>
		/// Creates the bot of the control.
		/// </summary>
		protected override RunBot CreateRunBot()
		{
			return new TabBot(this);
		}

		/// <summary>
		/// Creates the renderer of the control.
		/// </summary>
		protected override RendererBase CreateRenderer()
		{
			return new TabRenderer();
		}

		/// <summary>
		/// Creates the client events of the control.
		/// </summary>
		protected override ClientEventsBase CreateClientEvents()
		{
			return new TabClientEvents(this, this.IsTrackingViewState);
		}

		#endregion

		#region View state

		/// <summary>
		/// Saves [the tabs' state, the auto post back flags' state].
		/// </summary>
		protected override object SaveAdditionalViewState()
		{
			object tabsState = _tabs == null ? null : ((IStateManager)_tabs).SaveViewState();
			object flagsState = _autoPostBackFlags == null ? null : ((IStateManager)_autoPostBackFlags).SaveViewState();
			if (tabsState == null && flagsState == null)
				return null;
			return new Pair(tabsState, flagsState);
		}

		/// <summary>
		/// Loads the tabs' state and the auto post back flags' state.
		/// </summary>
		protected override void LoadAdditionalViewState(object savedState)
		{
			Pair state = savedState as Pair;
			if (state == null)
				return;
			if (state.First != null)
				((IStateManager)this.Tabs).LoadViewState(state.First);
			if (state.Second != null)
				((IStateManager)this.AutoPostBackFlags).LoadViewState(state.Second);
		}

		/// <summary>
		/// Starts tracking changes of the control, its tabs and its flags.
		/// </summary>
		protected override void TrackViewState()
		{
			base.TrackViewState();
			((IStateManager)this.Tabs).TrackViewState();
			((IStateManager)this.AutoPostBackFlags).TrackViewState();
		}

		#endregion

		#region Life cycle

		/// <summary>
		/// Makes the content of tabs whose user control or selection was changed in code.
		/// </summary>
		protected override void OnPreRender(EventArgs e)
		{
			this.CheckTemplates();
			base.OnPreRender(e);
		}

		#endregion

		#region Events

		/// <summary>
		/// Raised when the client selected another tab.
		/// </summary>
		[LocalizedDescription("LD_WebTab_E_SelectedIndexChanged")]
		public event TabSelectedIndexChangedEventHandler SelectedIndexChanged
		{
			add { this.Events.AddHandler(ServerEvent_SelectedIndexChanged, value); }
			remove { this.Events.RemoveHandler(ServerEvent_SelectedIndexChanged, value); }
		}

		/// <summary>
		/// Raised when the client added a tab.
		/// </summary>
		[LocalizedDescription("LD_WebTab_E_TabAdded")]
		public event TabItemEventHandler TabAdded
		{
			add { this.Events.AddHandler(ServerEvent_TabAdded, value); }
			remove { this.Events.RemoveHandler(ServerEvent_TabAdded, value); }
		}

		/// <summary>
		/// Raised when the client closed a tab.
		/// </summary>
		[LocalizedDescription("LD_WebTab_E_TabClosed")]
		public event TabItemEventHandler TabClosed
		{
			add { this.Events.AddHandler(ServerEvent_TabClosed, value); }
			remove { this.Events.RemoveHandler(ServerEvent_TabClosed, value); }
		}

		/// <summary>
		/// Raised when the client moved a tab.
		/// </summary>
		[LocalizedDescription("LD_WebTab_E_TabMoved")]
		public event TabItemEventHandler TabMoved
		{
			add { this.Events.AddHandler(ServerEvent_TabMoved, value); }
			remove { this.Events.RemoveHandler(ServerEvent_TabMoved, value); }
		}

		/// <summary>
		/// Raises SelectedIndexChanged.
		/// </summary>
		protected internal virtual void OnSelectedIndexChanged(TabSelectedIndexChangedEventArgs e)
		{
			TabSelectedIndexChangedEventHandler handler = this.Events[ServerEvent_SelectedIndexChanged] as TabSelectedIndexChangedEventHandler;
			if (handler != null)
				handler(this, e);
		}

		/// <summary>
		/// Raises TabAdded, TabClosed or TabMoved.
		/// </summary>
		internal void OnTabEvent(string name, TabItemEventArgs e)
		{
			TabItemEventHandler handler = this.Events[name] as TabItemEventHandler;
			if (handler != null)
				handler(this, e);
		}

		#endregion
	}
}
