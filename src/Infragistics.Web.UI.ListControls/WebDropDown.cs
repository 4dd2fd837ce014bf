using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.Framework.Data;

namespace Infragistics.Web.UI.ListControls
{
	#region Delegates

	/// <summary>
	/// Handles the ValueChanged event of a <see cref="WebDropDown"/>.
	/// </summary>
	public delegate void DropDownValueChangedEventHandler(object sender, DropDownValueChangedEventArgs e);

	/// <summary>
	/// Handles the SelectionChanged event of a <see cref="WebDropDown"/>.
	/// </summary>
	public delegate void DropDownSelectionChangedEventHandler(object sender, DropDownSelectionChangedEventArgs e);

	/// <summary>
	/// Handles the ValueDoesNotExist event of a <see cref="WebDropDown"/>.
	/// </summary>
	public delegate void DropDownValueDoesNotExistEventHandler(object sender, DropDownValueDoesNotExistEventArgs e);

	/// <summary>
	/// Handles the ItemBound event of a <see cref="WebDropDown"/>.
	/// </summary>
	public delegate void DropDownItemBoundEventHandler(object sender, DropDownItemBoundEventArgs e);

	/// <summary>
	/// Handles the ItemsBound event of a <see cref="WebDropDown"/>.
	/// </summary>
	public delegate void DropDownItemsBoundEventHandler(object sender, DropDownItemsBoundEventArgs e);

	#endregion // Delegates

	#region PagerMode

	/// <summary>
	/// How the pager of a <see cref="WebDropDown"/> is rendered.
	/// </summary>
	public enum PagerMode
	{
		/// <summary>A link for each page.</summary>
		Numeric = 0,
		/// <summary>Previous and next links.</summary>
		NextPrevious = 1,
		/// <summary>First, previous, next and last links.</summary>
		NextPreviousFirstLast = 2,
		/// <summary>First and last links around a link for each page.</summary>
		NumericFirstLast = 3
	}

	#endregion // PagerMode

	#region DropDownAutoPostBackFlags

	/// <summary>
	/// Tells which client events of a <see cref="WebDropDown"/> post back to the server.
	/// </summary>
	public class DropDownAutoPostBackFlags : ObjectBase
	{
		private const string ValueChangedID = "VC";
		private const string SelectionChangedID = "SC";

		/// <summary>
		/// Creates the flags.
		/// </summary>
		/// <param name="trackViewState">True when the owner already tracks its view state.</param>
		public DropDownAutoPostBackFlags(bool trackViewState)
			: base(trackViewState)
		{
		}

		/// <summary>
		/// Gets or sets how the client ValueChanged event posts back.
		/// </summary>
		[LocalizedDescription("LD_DropDownAutoPostBackFlags_P_ValueChanged")]
		[DefaultValue(AutoPostBackFlag.Off)]
		[NotifyParentProperty(true)]
		public AutoPostBackFlag ValueChanged
		{
			get { return (AutoPostBackFlag)GetValue(ValueChangedID, 0); }
			set { SetValue(ValueChangedID, (int)value); }
		}

		/// <summary>
		/// Gets or sets how the client SelectionChanged event posts back.
		/// </summary>
		[LocalizedDescription("LD_DropDownAutoPostBackFlags_P_SelectionChanged")]
		[DefaultValue(AutoPostBackFlag.Off)]
		[NotifyParentProperty(true)]
		public AutoPostBackFlag SelectionChanged
		{
			get { return (AutoPostBackFlag)GetValue(SelectionChangedID, 0); }
			set { SetValue(SelectionChangedID, (int)value); }
		}

		/// <summary>
		/// Gets whether both flags are Off.
		/// </summary>
		public override bool IsEmpty
		{
			get { return ValueChanged == AutoPostBackFlag.Off && SelectionChanged == AutoPostBackFlag.Off; }
		}

		/// <summary>
		/// Returns "(Has Data)" when a flag is set.
		/// </summary>
		public override string ToString()
		{
			if (IsEmpty)
				return string.Empty;
			return SR.GetString("LD_HasData");
		}
	}

	#endregion // DropDownAutoPostBackFlags

	/// <summary>
	/// A drop-down list: a value display over a list of items, bound to data or declared, whose value and
	/// selection changes on the client raise server events.
	/// </summary>
	[ToolboxData("<{0}:WebDropDown runat=server></{0}:WebDropDown>")]
	public class WebDropDown : ListControl, INamingContainer
	{
		#region Constants

		// positional client properties of the bot
		internal const int CurrentValueID = 1;
		internal const int EnableMultipleSelectionID = 2;
		internal const int EnablePagingID = 3;
		internal const int PageSizeID = 4;
		internal const int CurrentPageIndexID = 5;
		internal const int EnableDropDownAsChildID = 6;
		internal const int DropDownContainerMaxHeightID = 7;
		internal const int EnableAnimationsID = 8;
		internal const int PagerModeID = 36;	// used by PagerSettings

		// server-only properties
		private const string AutoPostBackID = "AP";
		private const string TextFieldID = "TF";
		private const string ValueFieldID = "VF";
		private const string IsGridEditorID = "GE";

		private static readonly object EventValueChanged = new object();
		private static readonly object EventSelectionChanged = new object();
		private static readonly object EventValueDoesNotExist = new object();
		private static readonly object EventItemsBound = new object();

		#endregion // Constants

		#region Members

		private DropDownAutoPostBackFlags _autoPostBackFlags;
		private DropDownValueDisplay _valueDisplay;
		private PagerSettings _pagerSettings;

		#endregion // Members

		#region Events

		/// <summary>
		/// Occurs on postback when the client changed the current value.
		/// </summary>
		[LocalizedDescription("LD_DD_E_ValueChanged")]
		public event DropDownValueChangedEventHandler ValueChanged
		{
			add { this.Events.AddHandler(EventValueChanged, value); }
			remove { this.Events.RemoveHandler(EventValueChanged, value); }
		}

		/// <summary>
		/// Occurs on postback when the client changed the selected items.
		/// </summary>
		[LocalizedDescription("LD_DD_E_SelectionChanged")]
		public event DropDownSelectionChangedEventHandler SelectionChanged
		{
			add { this.Events.AddHandler(EventSelectionChanged, value); }
			remove { this.Events.RemoveHandler(EventSelectionChanged, value); }
		}

		/// <summary>
		/// Occurs on postback when the client posted a value that no item holds.
		/// </summary>
		[LocalizedDescription("LD_DD_E_ValueDoesNotExist")]
		public event DropDownValueDoesNotExistEventHandler ValueDoesNotExist
		{
			add { this.Events.AddHandler(EventValueDoesNotExist, value); }
			remove { this.Events.RemoveHandler(EventValueDoesNotExist, value); }
		}

		/// <summary>
		/// Occurs when an item has been bound to its record.
		/// </summary>
		[LocalizedDescription("LD_DD_E_ItemBound")]
		public event DropDownItemBoundEventHandler ItemBound
		{
			add { this.Events.AddHandler(ITEMBOUND, value); }
			remove { this.Events.RemoveHandler(ITEMBOUND, value); }
		}

		/// <summary>
		/// Occurs when all the items have been bound.
		/// </summary>
		[LocalizedDescription("LD_DD_E_ItemsBound")]
		public event DropDownItemsBoundEventHandler ItemsBound
		{
			add { this.Events.AddHandler(EventItemsBound, value); }
			remove { this.Events.RemoveHandler(EventItemsBound, value); }
		}

		/// <summary>
		/// Raises ValueChanged.
		/// </summary>
		protected internal virtual void OnValueChanged(DropDownValueChangedEventArgs e)
		{
			DropDownValueChangedEventHandler handler = (DropDownValueChangedEventHandler)this.Events[EventValueChanged];
			if (handler != null)
				handler(this, e);
		}

		/// <summary>
		/// Raises SelectionChanged.
		/// </summary>
		protected internal virtual void OnSelectionChanged(DropDownSelectionChangedEventArgs e)
		{
			DropDownSelectionChangedEventHandler handler = (DropDownSelectionChangedEventHandler)this.Events[EventSelectionChanged];
			if (handler != null)
				handler(this, e);
		}

		/// <summary>
		/// Raises ValueDoesNotExist.
		/// </summary>
		protected internal virtual void OnValueDoesNotExist(DropDownValueDoesNotExistEventArgs e)
		{
			DropDownValueDoesNotExistEventHandler handler = (DropDownValueDoesNotExistEventHandler)this.Events[EventValueDoesNotExist];
			if (handler != null)
				handler(this, e);
		}

		/// <summary>
		/// Raises ItemBound, whose handlers are registered under the key of ListControl.
		/// </summary>
		protected internal override void OnItemBound(EventArgs e)
		{
			DropDownItemBoundEventHandler handler = (DropDownItemBoundEventHandler)this.Events[ITEMBOUND];
			if (handler != null)
				handler(this, e as DropDownItemBoundEventArgs);
		}

		/// <summary>
		/// Raises ItemsBound.
		/// </summary>
		protected virtual void OnItemsBound(DropDownItemsBoundEventArgs e)
		{
			DropDownItemsBoundEventHandler handler = (DropDownItemsBoundEventHandler)this.Events[EventItemsBound];
			if (handler != null)
				handler(this, e);
		}

		/// <summary>
		/// Raises DataBound, then ItemsBound with the items.
		/// </summary>
		protected override void OnDataBound(EventArgs e)
		{
			base.OnDataBound(e);
			this.OnItemsBound(new DropDownItemsBoundEventArgs(this.Items));
		}

		#endregion // Events

		#region Items

		/// <summary>
		/// Gets the items of the drop-down.
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[LocalizedDescription("LD_DD_P_Items")]
		public new DropDownItemCollection Items
		{
			get { return (DropDownItemCollection)base.Items; }
		}

		/// <summary>
		/// Gets the selected items, in the order of the items.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public List<DropDownItem> SelectedItems
		{
			get
			{
				List<DropDownItem> selected = new List<DropDownItem>();
				foreach (DropDownItem item in this.Items)
				{
					if (item.Selected)
						selected.Add(item);
				}
				return selected;
			}
		}

		/// <summary>
		/// Gets the first selected item, or null.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public DropDownItem SelectedItem
		{
			get
			{
				foreach (DropDownItem item in this.Items)
				{
					if (item.Selected)
						return item;
				}
				return null;
			}
		}

		/// <summary>
		/// Gets or sets the text of the value display. When it is not set, the text of the first selected item.
		/// </summary>
		[DefaultValue("")]
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_DD_P_CurrentValue")]
		public string CurrentValue
		{
			get
			{
				string value = this.RunBot.GetValue(CurrentValueID, (string)null);
				if (value != null)
					return value;
				DropDownItem item = this.SelectedItem;
				return item == null ? string.Empty : item.Text;
			}
			set { this.RunBot.SetValue(CurrentValueID, value); }
		}

		/// <summary>
		/// Returns the first item whose value, else whose text, equals the value, ignoring case; null when none.
		/// </summary>
		internal DropDownItem FindItemByValueOrText(string value)
		{
			DropDownItem item = this.Items.FindItemByValue(value);
			if (item != null)
				return item;
			foreach (DropDownItem candidate in this.Items)
			{
				if (string.Equals(candidate.Text, value, StringComparison.InvariantCultureIgnoreCase))
					return candidate;
			}
			return null;
		}

		#endregion // Items

		#region Behavior

		/// <summary>
		/// Gets or sets whether a change of the value on the client posts back at once.
		/// </summary>
		[DefaultValue(false)]
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_DD_P_AutoPostBack")]
		public bool AutoPostBack
		{
			get { return this.RunBot.GetValue(AutoPostBackID, false); }
			set { this.RunBot.SetValue(AutoPostBackID, value); }
		}

		/// <summary>
		/// Gets the flags that tell which client events post back.
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[NotifyParentProperty(true)]
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_DD_P_AutoPostBackFlags")]
		public DropDownAutoPostBackFlags AutoPostBackFlags
		{
			get
			{
				if (_autoPostBackFlags == null)
					_autoPostBackFlags = new DropDownAutoPostBackFlags(this.IsTrackingViewState);
				return _autoPostBackFlags;
			}
		}

		/// <summary>
		/// Gets the names of the client functions that handle the client events.
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[LocalizedCategory("LC_ClientSideEvents")]
		[LocalizedDescription("LD_DD_P_ClientEvents")]
		public DropDownClientEvents ClientEvents
		{
			get { return (DropDownClientEvents)this.GetClientEventsObject(); }
		}

		/// <summary>
		/// Gets the value display.
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[LocalizedDescription("LD_DD_P_ValueDisplay")]
		public DropDownValueDisplay ValueDisplay
		{
			get
			{
				if (_valueDisplay == null)
					_valueDisplay = new DropDownValueDisplay(this.IsTrackingViewState);
				return _valueDisplay;
			}
		}

		/// <summary>
		/// Gets or sets whether more than one item may be selected.
		/// </summary>
		[DefaultValue(false)]
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_DD_P_EnableMultipleSelection")]
		public bool EnableMultipleSelection
		{
			get { return this.RunBot.GetValue(EnableMultipleSelectionID, false); }
			set { this.RunBot.SetValue(EnableMultipleSelectionID, value); }
		}

		/// <summary>
		/// Gets or sets whether the drop-down container is a child of the control's element rather than of the form.
		/// </summary>
		[DefaultValue(true)]
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_DD_P_EnableDropDownAsChild")]
		public bool EnableDropDownAsChild
		{
			get { return this.RunBot.GetValue(EnableDropDownAsChildID, true); }
			set { this.RunBot.SetValue(EnableDropDownAsChildID, value); }
		}

		/// <summary>
		/// Gets or sets the largest height of the drop-down container; empty for none.
		/// </summary>
		[DefaultValue(typeof(Unit), "")]
		[LocalizedCategory("LC_Layout")]
		[LocalizedDescription("LD_DD_P_DropDownContainerMaxHeight")]
		public Unit DropDownContainerMaxHeight
		{
			get { return this.RunBot.GetValue(DropDownContainerMaxHeightID, Unit.Empty, true); }
			set { this.RunBot.SetValue(DropDownContainerMaxHeightID, value.IsEmpty ? null : (object)value); }
		}

		/// <summary>
		/// Gets or sets whether the drop-down container opens and closes with an animation.
		/// </summary>
		[DefaultValue(true)]
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_DD_P_EnableAnimations")]
		public bool EnableAnimations
		{
			get { return this.RunBot.GetValue(EnableAnimationsID, true); }
			set { this.RunBot.SetValue(EnableAnimationsID, value); }
		}

		/// <summary>
		/// Gets or sets whether the drop-down serves as the cell editor of a grid.
		/// </summary>
		[Browsable(false)]
		[DefaultValue(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool IsGridEditor
		{
			get { return this.RunBot.GetValue(IsGridEditorID, false); }
			set { this.RunBot.SetValue(IsGridEditorID, value); }
		}

		#endregion // Behavior

		#region Paging

		/// <summary>
		/// Gets or sets whether the list shows one page of items at a time, with a pager.
		/// </summary>
		[DefaultValue(false)]
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_DD_P_EnablePaging")]
		public bool EnablePaging
		{
			get { return this.RunBot.GetValue(EnablePagingID, false); }
			set { this.RunBot.SetValue(EnablePagingID, value); }
		}

		/// <summary>
		/// Gets or sets the number of items of a page.
		/// </summary>
		[DefaultValue(10)]
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_DD_P_PageSize")]
		public int PageSize
		{
			get { return this.RunBot.GetValue(PageSizeID, 10); }
			set { this.RunBot.SetValue(PageSizeID, value); }
		}

		/// <summary>
		/// Gets or sets the index of the page shown, kept within the pages there are.
		/// </summary>
		[DefaultValue(0)]
		[Browsable(false)]
		public int CurrentPageIndex
		{
			get { return Math.Max(0, Math.Min(this.RunBot.GetValue(CurrentPageIndexID, 0), this.PageCount - 1)); }
			set { this.RunBot.SetValue(CurrentPageIndexID, value); }
		}

		/// <summary>
		/// Gets the number of pages: 1 when paging is off or there are no items.
		/// </summary>
		[Browsable(false)]
		public int PageCount
		{
			get
			{
				if (!this.EnablePaging || this.Items.Count == 0)
					return 1;
				return (this.Items.Count + this.PageSize - 1) / this.PageSize;
			}
		}

		/// <summary>
		/// Gets the settings of the pager.
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DD_P_PagerSettings")]
		public PagerSettings PagerSettings
		{
			get
			{
				if (_pagerSettings == null)
					_pagerSettings = new PagerSettings(this);
				return _pagerSettings;
			}
		}

		#endregion // Paging

		#region Data binding

		/// <summary>
		/// Gets or sets the field of the records that gives the items their text.
		/// </summary>
		[DefaultValue("")]
		[LocalizedCategory("LC_Data")]
		[LocalizedDescription("LD_DD_P_TextField")]
		public string TextField
		{
			get { return this.RunBot.GetValue(TextFieldID, string.Empty); }
			set { this.RunBot.SetValue(TextFieldID, value); }
		}

		/// <summary>
		/// Gets or sets the field of the records that gives the items their value.
		/// </summary>
		[DefaultValue("")]
		[LocalizedCategory("LC_Data")]
		[LocalizedDescription("LD_DD_P_ValueField")]
		public string ValueField
		{
			get { return this.RunBot.GetValue(ValueFieldID, string.Empty); }
			set { this.RunBot.SetValue(ValueFieldID, value); }
		}

		#endregion // Data binding

		#region Factories

		/// <summary>
		/// Creates a DropDownItem.
		/// </summary>
		protected internal override CollectionUIObject CreateItem()
		{
			return new DropDownItem();
		}

		/// <summary>
		/// Creates the collection of the items.
		/// </summary>
		protected internal override ObjectCollection CreateItemsCollection(object parent)
		{
			return new DropDownItemCollection();
		}

		/// <summary>
		/// Creates the binding of the items to the records.
		/// </summary>
		protected override Infragistics.Web.UI.Framework.Data.DataBinding CreateDataBinding()
		{
			return new DropDownItemBinding(this);
		}

		/// <summary>
		/// Creates the manager that binds the items.
		/// </summary>
		protected override DataBindingManager CreateDataBindingManager(WebControl control)
		{
			return new DropDownDataBindingManager(control);
		}

		/// <summary>
		/// Creates the bot.
		/// </summary>
		protected override RunBot CreateRunBot()
		{
			return new DropDownBot(this);
		}

		/// <summary>
		/// Creates the renderer.
		/// </summary>
		protected override RendererBase CreateRenderer()
		{
			return new DropDownRenderer();
		}

		/// <summary>
		/// Creates the client events.
		/// </summary>
		protected override ClientEventsBase CreateClientEvents()
		{
			return new DropDownClientEvents(this, this.IsTrackingViewState);
		}

		#endregion // Factories

		#region Data items

		/// <summary>
		/// Removes the instantiated templates of the items, then the items, before the items are bound again.
		/// </summary>
		protected override void ClearDataItems()
		{
			this.ClearTemplates();
			base.ClearDataItems();
		}

		#endregion // Data items

		#region Life cycle

		/// <summary>
		/// Binds when it has to, then instantiates the templates of the items.
		/// </summary>
		protected override void OnPreRender(EventArgs e)
		{
			base.OnPreRender(e);
			this.EnsureTemplates();
		}

		#endregion // Life cycle

		#region View state

		/// <summary>
		/// Starts tracking the changes of the control and its flags.
		/// </summary>
		protected override void TrackViewState()
		{
			base.TrackViewState();
			if (_autoPostBackFlags != null)
				((IStateManager)_autoPostBackFlags).TrackViewState();
		}

		/// <summary>
		/// Saves the state of the flags.
		/// </summary>
		protected override object SaveAdditionalViewState()
		{
			return _autoPostBackFlags == null ? null : ((IStateManager)_autoPostBackFlags).SaveViewState();
		}

		/// <summary>
		/// Loads the state of the flags.
		/// </summary>
		protected override void LoadAdditionalViewState(object savedState)
		{
			((IStateManager)this.AutoPostBackFlags).LoadViewState(savedState);
		}

		#endregion // View state
	}
}
