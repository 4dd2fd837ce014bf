using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.Web.UI.Framework.AppStyling;

namespace Infragistics.Web.UI.Framework
{
	/// <summary>
	/// The worker of a control: it holds the control's property store, writes the client state, reads the posted
	/// client state back and queues the server events, registers the scripts and instantiates the templates.
	/// </summary>
	public class RunBot : ObjectBase
	{
		#region Members

		private WebControl _control;
		private StyleBot _styleBot;
		private AjaxIndicator _ajaxIndicator;
		private UserAgentInfo _userAgent;
		private bool _loadViewStateCalled;
		private List<Pair> _eventList = new List<Pair>();
		private object[] _transactionLists;
		private object[] _pendingState;

		#endregion

		#region Constructor

		/// <summary>
		/// Creates the bot of the control (null allowed).
		/// </summary>
		public RunBot(IControlMain controlMain)
		{
			_control = controlMain as WebControl;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Gets the control of the bot.
		/// </summary>
		protected internal WebControl Control
		{
			get { return _control; }
		}

		/// <summary>
		/// Gets the bot that makes the CSS class names of the control.
		/// </summary>
		public StyleBot StyleBot
		{
			get
			{
				if (_styleBot == null)
					_styleBot = this.CreateStyleBot();
				return _styleBot;
			}
		}

		/// <summary>
		/// Gets the settings of the control's AJAX indicator.
		/// </summary>
		public AjaxIndicator AjaxIndicator
		{
			get
			{
				if (_ajaxIndicator == null)
					_ajaxIndicator = new AjaxIndicator(this);
				return _ajaxIndicator;
			}
		}

		/// <summary>
		/// Gets whether the control is used outside a request.
		/// </summary>
		public bool DesignMode
		{
			get { return HttpContext.Current == null || (_control != null && _control.Site != null && _control.Site.DesignMode); }
		}

		/// <summary>
		/// Gets whether the request is a callback of the control.
		/// </summary>
		public bool IsCallback
		{
			get
			{
				Page page = _control == null ? null : _control.Page;
				return page != null && page.IsCallback && page.Request.Params["__CALLBACKID"] == _control.UniqueID;
			}
		}

		/// <summary>
		/// Gets what is known of the browser of the request.
		/// </summary>
		public UserAgentInfo UserAgent
		{
			get
			{
				if (_userAgent == null)
					_userAgent = new UserAgentInfo(HttpContext.Current == null ? null : HttpContext.Current.Request.UserAgent);
				return _userAgent;
			}
		}

		/// <summary>
		/// Gets whether the control's view state has been loaded.
		/// </summary>
		protected bool LoadViewStateCalled
		{
			get { return _loadViewStateCalled; }
		}

		/// <summary>
		/// Gets the server events queued while the posted state was applied: pairs of a name and the event arguments.
		/// </summary>
		protected internal List<Pair> EventList
		{
			get { return _eventList; }
		}

		/// <summary>
		/// Gets the posted transaction lists: [property changes, collection changes].
		/// </summary>
		protected object[] TransactionLists
		{
			get { return _transactionLists; }
		}

		/// <summary>
		/// Gets whether the processing of the posted state waits, e.g. until view state is loaded.
		/// </summary>
		protected virtual bool DeferLoadPostDataProcessing
		{
			get { return false; }
		}

		/// <summary>
		/// Gets whether the control writes AJAX indicator settings.
		/// </summary>
		protected virtual bool SupportsAjaxIndicator
		{
			get { return false; }
		}

		#endregion

		#region Styling

		/// <summary>
		/// Returns the control name, CSS file, class prefix and roles of the control's app styling.
		/// </summary>
		protected virtual AppStyleInfo AppStyleInfo()
		{
			return new AppStyleInfo(_control == null ? string.Empty : _control.GetType().Name, string.Empty, string.Empty, new RoleInfo[0]);
		}

		internal AppStyleInfo GetAppStyleInfo()
		{
			return this.AppStyleInfo();
		}

		/// <summary>
		/// Creates the style bot.
		/// </summary>
		protected virtual StyleBot CreateStyleBot()
		{
			return new StyleBot(_control, this);
		}

		/// <summary>
		/// Resolves the url of an image of the control.
		/// </summary>
		public string GetRenderImageUrl(string url)
		{
			return this.StyleBot.ResolveImageUrl(url);
		}

		#endregion

		#region Scripts

		/// <summary>
		/// Returns the reference of a client script. The scripts are not in this assembly, so it names the file under ~/ig_res/scripts/.
		/// </summary>
		public ScriptReference ResolveScriptReference(string debugAssemblyOrFolder, string releaseAssemblyOrFolder, string fileName)
		{
			return new ScriptReference("~/ig_res/scripts/" + fileName);
		}

		/// <summary>
		/// Adds the references of the scripts the control needs.
		/// </summary>
		protected virtual void RegisterScripts(List<ScriptReference> scriptReferences)
		{
		}

		internal IEnumerable<ScriptReference> GetScriptReferences()
		{
			List<ScriptReference> references = new List<ScriptReference>();
			this.RegisterScripts(references);
			return references;
		}

		/// <summary>
		/// Fills the descriptor of the client object with the client state.
		/// </summary>
		protected internal virtual void PopulateScriptDescriptor(ScriptBehaviorDescriptor descriptor)
		{
			StringBuilder sb = new StringBuilder();
			((IClientState)this).WriteClientState(sb);
			descriptor.AddScriptProperty("clientState", sb.ToString());
		}

		internal IEnumerable<ScriptDescriptor> GetScriptDescriptors()
		{
			ScriptBehaviorDescriptor descriptor = new ScriptBehaviorDescriptor("Infragistics.Web.UI.ControlMain", _control.ClientID);
			this.PopulateScriptDescriptor(descriptor);
			return new ScriptDescriptor[] { descriptor };
		}

		/// <summary>
		/// Registers the control with the page's ScriptManager, when the page has one.
		/// </summary>
		internal void RegisterScriptControl()
		{
			this.RegisterIScriptControlScript(_control, null);
		}

		/// <summary>
		/// Registers a script control with the page's ScriptManager, when the page has one.
		/// </summary>
		protected virtual void RegisterIScriptControlScript(Control c, ArrayList scripts)
		{
			ControlMain control = c as ControlMain;
			ScriptManager manager = control == null || control.Page == null ? null : ScriptManager.GetCurrent(control.Page);
			if (manager != null)
				manager.RegisterScriptControl(control);
		}

		/// <summary>
		/// Registers the descriptors of the control with the page's ScriptManager, when the page has one.
		/// </summary>
		public virtual void RegisterScriptDescriptors()
		{
			ControlMain control = _control as ControlMain;
			ScriptManager manager = control == null || control.Page == null ? null : ScriptManager.GetCurrent(control.Page);
			if (manager != null && !this.DesignMode)
				manager.RegisterScriptDescriptors(control);
		}

		#endregion

		#region Client state out

		/// <summary>
		/// Writes [positional properties, client-only properties, objects, collections, client events, AJAX indicator].
		/// </summary>
		internal override void WriteClientStateCore(StringBuilder sb)
		{
			base.WriteClientStateCore(sb);
			sb.Length--;
			sb.Append(",[");
			ControlMain control = _control as ControlMain;
			ClientEventsBase clientEvents = control == null ? null : control.ClientEventsObject;
			if (clientEvents != null)
				clientEvents.Render(sb);
			sb.Append("],");
			string indicator = null;
			if (this.SupportsAjaxIndicator)
			{
				indicator = this.AjaxIndicator.Render(null);
				AjaxIndicator shared = AjaxIndicator.SharedAjaxIndicator;
				string sharedIndicator = shared == null ? null : shared.Render(_control);
				if (sharedIndicator != null)
					indicator = "[" + indicator + "," + sharedIndicator + "]";
			}
			sb.Append(indicator ?? "null");
			sb.Append(']');
		}

		#endregion

		#region Client state in

		/// <summary>
		/// Reads the posted client state field of the control: [positional properties, objects, collections, transaction lists, additional state].
		/// </summary>
		protected internal virtual bool HandleLoadPostData(string postDataKey, NameValueCollection postCollection)
		{
			if (_control == null || postCollection == null)
				return false;
			string json = postCollection[_control.ClientID + RendererBase.ClientStateIDSuffix];
			if (string.IsNullOrEmpty(json))
				return false;
			object[] state;
			try
			{
				state = Serializer.DeserializeObject(json) as object[];
			}
			catch (ArgumentException)
			{
				return false;
			}
			catch (InvalidOperationException)
			{
				return false;
			}
			if (state == null)
				return false;
			if (state.Length > 4)
				this.PreLoadAdditionalClientState(state[4]);
			if (this.DeferLoadPostDataProcessing)
			{
				_pendingState = state;
				return true;
			}
			this.ProcessClientState(state, false);
			return true;
		}

		private void ProcessClientState(object[] state, bool deferred)
		{
			_pendingState = null;
			this.LoadClientStateCore(state);
			_transactionLists = state.Length > 3 ? state[3] as object[] : null;
			this.LoadTransactionList(deferred);
			if (state.Length > 4 && state[4] != null)
				this.LoadAdditionalClientState(state[4]);
		}

		/// <summary>
		/// Called with the additional state before the rest of the posted state is applied.
		/// </summary>
		protected virtual void PreLoadAdditionalClientState(object state)
		{
		}

		/// <summary>
		/// Applies the control's additional posted state.
		/// </summary>
		protected virtual void LoadAdditionalClientState(object state)
		{
		}

		/// <summary>
		/// Applies the posted transaction lists.
		/// </summary>
		protected virtual void LoadTransactionList(bool deferLoadPostDataProcessing)
		{
			this.LoadTransactionListsCore(_transactionLists);
		}

		/// <summary>
		/// Called when the control's view state is loaded: a posted state that waited for it is applied.
		/// </summary>
		public void HandleLoadViewState()
		{
			_loadViewStateCalled = true;
			if (_pendingState != null && !this.DeferLoadPostDataProcessing)
				this.ProcessClientState(_pendingState, true);
		}

		/// <summary>
		/// Applies a posted state that waited, then raises the queued server events.
		/// </summary>
		protected internal virtual void HandleRaisePostDataChangedEvent()
		{
			if (_pendingState != null)
				this.ProcessClientState(_pendingState, true);
			this.RaisePostDataChangedEvent();
			_eventList.Clear();
		}

		/// <summary>
		/// Raises the queued server events on the control.
		/// </summary>
		protected virtual void RaisePostDataChangedEvent()
		{
		}

		#endregion

		#region Rendering

		/// <summary>
		/// Adds a client attribute.
		/// </summary>
		public void AddXAttribute(HtmlTextWriter writer, string attribute, string value)
		{
			writer.AddAttribute(attribute, value ?? string.Empty);
		}

		/// <summary>
		/// Adds the class name together with a client attribute.
		/// </summary>
		public void AddXAttributeToClassName(HtmlTextWriter writer, string className, string attribute, string value)
		{
			if (!string.IsNullOrEmpty(className))
				writer.AddAttribute(HtmlTextWriterAttribute.Class, className);
			this.AddXAttribute(writer, attribute, value);
		}

		/// <summary>
		/// Prepares the client attributes before a part of the control is rendered alone.
		/// </summary>
		public void InitializeXAttributes()
		{
		}

		/// <summary>
		/// Returns the client attributes of the name and value pairs as markup.
		/// </summary>
		public string GetXAttributeString(string[] nameValuePairs)
		{
			StringBuilder sb = new StringBuilder();
			for (int i = 0; i + 1 < nameValuePairs.Length; i += 2)
				sb.Append(' ').Append(nameValuePairs[i]).Append("=\"").Append(HttpUtility.HtmlAttributeEncode(nameValuePairs[i + 1])).Append('"');
			return sb.ToString();
		}

		/// <summary>
		/// Renders the control through the renderer.
		/// </summary>
		public void HandleRenderContents(HtmlTextWriter writer, RendererBase renderer)
		{
			renderer.RenderContents(writer);
		}

		#endregion

		#region Templates

		/// <summary>
		/// Instantiates the template in the owner: a control, or an item that gets a TemplateContainer in the control.
		/// </summary>
		public void InstantiateTemplate(object owner, ITemplate template)
		{
			if (template == null)
				return;
			Control control = owner as Control;
			if (control != null)
			{
				template.InstantiateIn(control);
				return;
			}
			UIObject item = owner as UIObject;
			if (item == null || _control == null)
				return;
			item.ClearTemplate();
			TemplateContainer container = new TemplateContainer(item);
			container.ID = item.FullAddress ?? _control.Controls.Count.ToString(CultureInfo.InvariantCulture);
			template.InstantiateIn(container);
			_control.Controls.Add(container);
			item.TemplateContainer = container;
		}

		#endregion

		#region View state

		internal void TrackViewStateInternal()
		{
			this.TrackViewState();
		}

		internal object SaveViewStateInternal()
		{
			return this.SaveViewState();
		}

		internal void LoadViewStateInternal(object savedState)
		{
			this.LoadViewState(savedState);
		}

		#endregion
	}

	/// <summary>
	/// What is known of the browser of a request.
	/// </summary>
	public class UserAgentInfo
	{
		private string _userAgent;

		/// <summary>
		/// Creates the information from the user agent string.
		/// </summary>
		public UserAgentInfo(string userAgent)
		{
			_userAgent = userAgent ?? string.Empty;
		}

		/// <summary>
		/// Gets whether the browser is Internet Explorer 6.
		/// </summary>
		public bool IsIE6
		{
			get { return _userAgent.IndexOf("MSIE 6.", StringComparison.Ordinal) >= 0; }
		}
	}
}
