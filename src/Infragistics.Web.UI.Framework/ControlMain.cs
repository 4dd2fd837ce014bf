using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Infragistics.Web.UI.Framework
{
	/// <summary>
	/// Base class of the controls: it owns the RunBot, the renderer and the client events, takes the posted client state
	/// through the RunBot, keeps their view state, registers the control with the ScriptManager when the page has one,
	/// and answers the control's callbacks.
	/// </summary>
	[ParseChildren(true)]
	[PersistChildren(false)]
	public abstract class ControlMain : WebControl, IControlMain, IPostBackDataHandler, IScriptControl, ICallbackEventHandler
	{
		#region Members

		private RunBot _runBot;
		private RendererBase _renderer;
		private ClientEventsBase _clientEvents;
		private CallbackObject _callbackObject;

		#endregion

		#region Constructor

		/// <summary>
		/// Creates the control.
		/// </summary>
		protected ControlMain() : base(HtmlTextWriterTag.Div)
		{
		}

		#endregion

		#region Factories

		/// <summary>
		/// Creates the bot of the control.
		/// </summary>
		protected abstract RunBot CreateRunBot();

		/// <summary>
		/// Creates the renderer of the control.
		/// </summary>
		protected abstract RendererBase CreateRenderer();

		/// <summary>
		/// Creates the client events of the control.
		/// </summary>
		protected virtual ClientEventsBase CreateClientEvents()
		{
			return null;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Gets the bot of the control.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public RunBot RunBot
		{
			get
			{
				if (_runBot == null)
				{
					_runBot = this.CreateRunBot();
					if (this.IsTrackingViewState)
						_runBot.TrackViewStateInternal();
				}
				return _runBot;
			}
		}

		/// <summary>
		/// Gets or sets the renderer of the control, joined to the control's bots.
		/// </summary>
		protected internal RendererBase Renderer
		{
			get
			{
				if (_renderer == null)
					this.Renderer = this.CreateRenderer();
				return _renderer;
			}
			set
			{
				_renderer = value;
				if (_renderer != null)
				{
					_renderer._control = this;
					_renderer._runBot = this.RunBot;
					_renderer._styleBot = this.RunBot.StyleBot;
				}
			}
		}

		/// <summary>
		/// Gets the style bot of the control, which makes its class names and resolves its image urls.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		protected internal StyleBot StyleBot
		{
			get { return this.RunBot.StyleBot; }
		}

		/// <summary>
		/// Gets the client events of the control, made on first use: their auto-postback flags go to the client even when no handler is set.
		/// </summary>
		internal ClientEventsBase ClientEventsObject
		{
			get { return this.GetClientEventsObject(); }
		}

		/// <summary>
		/// Gets or sets the name of the style set of the control; empty for the application's.
		/// </summary>
		[DefaultValue("")]
		[Category("Appearance")]
		public virtual string StyleSetName
		{
			get { return (string)this.ViewState["StyleSetName"] ?? string.Empty; }
			set { this.ViewState["StyleSetName"] = value; }
		}

		/// <summary>
		/// Gets or sets the folder of the style sets; empty for the application's.
		/// </summary>
		[DefaultValue("")]
		[Category("Appearance")]
		public virtual string StyleSetPath
		{
			get { return (string)this.ViewState["StyleSetPath"] ?? string.Empty; }
			set { this.ViewState["StyleSetPath"] = value; }
		}

		/// <summary>
		/// Gets or sets whether the scripts come from the assembly's resources.
		/// </summary>
		[DefaultValue(true)]
		[Category("Behavior")]
		public virtual bool EnableEmbeddedJavaScript
		{
			get { object value = this.ViewState["EnableEmbeddedJavaScript"]; return value == null || (bool)value; }
			set { this.ViewState["EnableEmbeddedJavaScript"] = value; }
		}

		/// <summary>
		/// Gets whether the collections save only their changes.
		/// </summary>
		protected internal virtual bool IsOptimizeCollectionsStateSupported
		{
			get { return false; }
		}

		#endregion

		#region Client events

		/// <summary>
		/// Returns the client events of the control, made on first use.
		/// </summary>
		protected ClientEventsBase GetClientEventsObject()
		{
			if (_clientEvents == null)
			{
				_clientEvents = this.CreateClientEvents();
				if (_clientEvents != null && this.IsTrackingViewState)
					((IStateManager)_clientEvents).TrackViewState();
			}
			return _clientEvents;
		}

		/// <summary>
		/// Returns whether any client event is set.
		/// </summary>
		protected bool ShouldSerializeClientEvents()
		{
			return _clientEvents != null && !_clientEvents.IsEmpty;
		}

		/// <summary>
		/// Clears the client events.
		/// </summary>
		public void ResetClientEvents()
		{
			if (_clientEvents != null)
				_clientEvents.Reset();
		}

		#endregion

		#region Templates

		/// <summary>
		/// Instantiates the templates of the control.
		/// </summary>
		public virtual void EnsureTemplates()
		{
		}

		/// <summary>
		/// Removes the instantiated templates of the control.
		/// </summary>
		public virtual void ClearTemplates()
		{
		}

		#endregion

		#region View state

		/// <summary>
		/// Saves the state of the control's sub-objects.
		/// </summary>
		protected virtual object SaveAdditionalViewState()
		{
			return null;
		}

		/// <summary>
		/// Loads the state of the control's sub-objects.
		/// </summary>
		protected virtual void LoadAdditionalViewState(object savedState)
		{
		}

		/// <summary>
		/// Starts tracking changes of the control, its bot and its client events.
		/// </summary>
		protected override void TrackViewState()
		{
			base.TrackViewState();
			if (_runBot != null)
				_runBot.TrackViewStateInternal();
			if (_clientEvents != null)
				((IStateManager)_clientEvents).TrackViewState();
		}

		/// <summary>
		/// Saves [the control's state, the bot's, the client events', the additional state].
		/// </summary>
		protected override object SaveViewState()
		{
			object[] state = new object[]
			{
				base.SaveViewState(),
				_runBot == null ? null : _runBot.SaveViewStateInternal(),
				_clientEvents == null ? null : ((IStateManager)_clientEvents).SaveViewState(),
				this.SaveAdditionalViewState()
			};
			foreach (object part in state)
			{
				if (part != null)
					return state;
			}
			return null;
		}

		/// <summary>
		/// Loads the saved state, then lets the bot apply a posted state that waited for it.
		/// </summary>
		protected override void LoadViewState(object savedState)
		{
			object[] state = savedState as object[];
			if (state != null && state.Length == 4)
			{
				base.LoadViewState(state[0]);
				if (state[1] != null)
					this.RunBot.LoadViewStateInternal(state[1]);
				if (state[2] != null && this.GetClientEventsObject() != null)
					((IStateManager)_clientEvents).LoadViewState(state[2]);
				if (state[3] != null)
					this.LoadAdditionalViewState(state[3]);
			}
			else
			{
				base.LoadViewState(savedState);
			}
			this.RunBot.HandleLoadViewState();
		}

		#endregion

		#region Life cycle

		/// <summary>
		/// Registers the control for its posted state and with the page's ScriptManager.
		/// </summary>
		protected override void OnPreRender(EventArgs e)
		{
			base.OnPreRender(e);
			if (this.Page != null)
			{
				this.Page.RegisterRequiresPostBack(this);
				this.RunBot.RegisterScriptControl();
			}
		}

		/// <summary>
		/// Renders the whole control through its renderer, then registers its descriptors: the renderer may set values that go to the client.
		/// </summary>
		protected override void Render(HtmlTextWriter writer)
		{
			this.RunBot.HandleRenderContents(writer, this.Renderer);
			if (this.Page != null)
				this.RunBot.RegisterScriptDescriptors();
		}

		#endregion

		#region Post data

		/// <summary>
		/// Applies a posted state that waited, then raises the queued server events.
		/// </summary>
		protected virtual void RaisePostDataChangedEvent()
		{
			this.RunBot.HandleRaisePostDataChangedEvent();
		}

		bool IPostBackDataHandler.LoadPostData(string postDataKey, NameValueCollection postCollection)
		{
			return this.RunBot.HandleLoadPostData(postDataKey, postCollection);
		}

		void IPostBackDataHandler.RaisePostDataChangedEvent()
		{
			this.RaisePostDataChangedEvent();
		}

		#endregion

		#region Callbacks

		/// <summary>
		/// Called with the posted callback values, before the answer is made.
		/// </summary>
		protected virtual void CallbackCreated(CallbackObject callbackObject)
		{
		}

		/// <summary>
		/// Adds the answer of the callback to its ReturnList.
		/// </summary>
		protected virtual void CallbackRender(CallbackObject callbackObject)
		{
		}

		void ICallbackEventHandler.RaiseCallbackEvent(string eventArgument)
		{
			_callbackObject = new CallbackObject();
			foreach (KeyValuePair<string, object> pair in (Dictionary<string, object>)ObjectBase.Serializer.DeserializeObject(eventArgument))
				_callbackObject.Context[pair.Key] = pair.Value;
			this.CallbackCreated(_callbackObject);
		}

		string ICallbackEventHandler.GetCallbackResult()
		{
			this.CallbackRender(_callbackObject);
			return ObjectBase.Serializer.Serialize(_callbackObject.ReturnList);
		}

		#endregion

		#region IScriptControl

		IEnumerable<ScriptDescriptor> IScriptControl.GetScriptDescriptors()
		{
			return this.RunBot.GetScriptDescriptors();
		}

		IEnumerable<ScriptReference> IScriptControl.GetScriptReferences()
		{
			return this.RunBot.GetScriptReferences();
		}

		#endregion
	}
}
