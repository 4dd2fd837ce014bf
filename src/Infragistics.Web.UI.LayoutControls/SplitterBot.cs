/*
 * Connects a WebSplitter to its client script: it writes the splitter's settings for the browser
 * and, on postback, turns client changes into server events. HandleLoadPostData keeps a
 * "name:index" event argument when the splitter is the postback target.
 * LoadClientCollectionsTransactionList and LoadClientPropsTransactionList then apply client values
 * to the panes, compare each pane before and after, and queue named Pair entries in EventList.
 * RaisePostDataChangedEvent later calls the matching WebSplitter handler for each entry in queue
 * order. For rendering, SaveClientProperties packs flags and bar CSS classes into one string, plus
 * any collapse images handed in through SaveExtraValues.
 */
namespace Infragistics.Web.UI.LayoutControls
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;
    using System.Text;
    using System.Web;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;


    using Infragistics.Web.UI.Framework;
    using Infragistics.Web.UI.Framework.Capabilities;
    using Infragistics.Web.UI.Framework.Utilities;
    using Infragistics.Web.UI.Framework.AppStyling;

/// <summary>
	/// Semi-hidden class for helping to drive IG Splitter. Do not expect a nice API from here, go look at WebSplitter for all your needs.
	/// </summary>
	/// <exclude/>
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Heavily Dependent on other API's and Distributed Architecture")]
	internal class SplitterBot : RunBot
    {
		/// <summary>
		/// The driven control, viewed as a WebSplitter; every member below reads it.
		/// </summary>
		private WebSplitter _splitter;
		/// <summary>
		/// The event argument split on ':', set in HandleLoadPostData and read in
		/// LoadClientCollectionsTransactionList.
		/// </summary>
		string[] _postArgs = null;
		string _collapseImages = string.Empty;

		/// <summary>
		/// Parameterized constructor.
		/// </summary>
		public SplitterBot(IControlMain iControlMain) : base(iControlMain) 
		{ 
			_splitter = iControlMain as WebSplitter;
		}


		protected override void SaveClientCollections(ArrayList collectionList)
		{
			base.SaveClientCollections( collectionList );

			// The panes follow the base collections; the load methods below take pane data from
			// collections[0].
			collectionList.Add( _splitter.Panes );
		}

		protected internal override bool HandleLoadPostData(string postDataKey, NameValueCollection postCollection)
		{
            // Only an event aimed at this splitter's ClientID is kept; other postbacks leave
            // _postArgs unchanged.
            if (postCollection != null && _splitter.ClientID.Equals(postCollection["__EVENTTARGET"]))
            {
                string arg = postCollection["__EVENTARGUMENT"];

                // Arguments of two characters or fewer are ignored; "Collapsed:1" splits into
                // ["Collapsed", "1"].
                if (arg!=null && arg.Length > 2)
                    _postArgs = arg.Split(':');
            }
            return base.HandleLoadPostData( postDataKey, postCollection );
		}
        
		protected override void LoadClientCollections( object[] collections )
		{
			if ( collections == null || collections.Length < 1)
				return;

			Dictionary<string, object> childPanes = collections[0] as Dictionary<string, object>;
			if ( childPanes == null || childPanes.Count < 1)
				return;

			SplitterPaneCollection coll = _splitter.Panes;
			int count = coll == null ? 0 : coll.Count;
			if ( count < 1)
				return;

			foreach (KeyValuePair <string, object> kvp in childPanes )
			{
				string key = kvp.Key;
				// Only keys starting with a digit are pane indexes; with three panes, key "2"
				// loads into coll[2] and key "5" is skipped.
				if ( key.Length > 0 && Char.IsDigit(key[0]) )
				{
					int clientPaneIndex = int.Parse(key, CultureInfo.InvariantCulture);
					if ( clientPaneIndex < count )
						(coll[clientPaneIndex] as IClientState).LoadClientProperties( kvp.Value as object[] );
				}
		}
        }

		protected override void LoadClientCollectionsTransactionList( object[] collections )
		{
            if (collections == null || collections.Length < 1)
                return;

            Dictionary<string, object> childPanes = collections[0] as Dictionary<string, object>;
            SplitterPaneCollection coll = _splitter.Panes;
            int count = coll == null ? 0 : coll.Count;
            if (count < 1)
                return;
            // Stays -1 when the event argument names no pane, so the check further down never
            // matches it.
            int collapsed = -1;

            // firstly get which one, expanded or collapsed via the bot
            bool isExp = false;
            if (_postArgs != null && _postArgs.Length == 2)
            {
                // A name containing "ollaps" counts as a collapse and anything else as an expand;
                // "Collapsed:1" queues a Collapsed event for pane 1.
                isExp = _postArgs[0].IndexOf("ollaps") < 0;
                collapsed = int.Parse(_postArgs[1], CultureInfo.InvariantCulture);
                if (collapsed >= 0 && collapsed < count)
                    this.EventList.Add(isExp ? new Pair("Expanded", new SplitterPaneExpandedEventArgs(coll[collapsed])) :
                        new Pair("Collapsed", new SplitterPaneCollapsedEventArgs(coll[collapsed])));
            }

			// The argument's event is already queued at this point, even if no pane entries
			// follow.
			if ( childPanes == null || childPanes.Count < 1)
				return;

			foreach (KeyValuePair <string, object> kvp in childPanes )
			{
				object[] a = kvp.Value as object[];
				// Each entry must be [pane index string, property position, value]; any other
				// shape is skipped.
				if (a == null || a.Length !=3)
					continue;

				string key =  a[0] as string;
                if (key == null || key.Length <=0 || !Char.IsDigit(key[0]))
                    continue;

                int clientPaneIndex = int.Parse(key, CultureInfo.InvariantCulture);
                if (clientPaneIndex >= count)
                    continue;

                SplitterPane sp = coll[clientPaneIndex];
                if (sp == null)
                    continue;

                // Snapshot taken before the client value is applied so the change can be detected.
                bool collapse = sp.Collapsed;
                Unit size = sp.Size;
                (sp as IClientState).LoadPositionalProperty((int)a[1], a[2]);
                // A collapse change of the pane named by the event argument is not queued twice;
                // for other panes, a flip from collapsed queues Expanded and the reverse queues
                // Collapsed.
                if (clientPaneIndex != collapsed && collapse != sp.Collapsed)
                    this.EventList.Add(collapse ? new Pair("Expanded",new SplitterPaneExpandedEventArgs(sp)) :
                        new Pair("Collapsed", new SplitterPaneCollapsedEventArgs(sp)));
                // Size is compared separately, so one entry can queue both a collapse event and
                // SizeChanged.
                if (!size.Equals(sp.Size))
                    this.EventList.Add(new Pair("SizeChanged", new SplitterPaneSizeChangedEventArgs(sp)));
			}
		}

		protected override void LoadClientPropsTransactionList( Dictionary<string, object> list ) 
		{ 
			if ( list == null || list.Count == 0 )
				return;

			base.LoadClientPropsTransactionList( list );
			
			// Slot 2 of this bot's properties (PropCount is 3) carries "prev:next" pane indexes
			// after a bar move; no colon, or one at position 0, means no bar move.
			string bar = GetValue( 2, String.Empty ); // whether resizing the bar or calling window or UI resized
			if (bar == null || bar.IndexOf(':') < 1 )
                return;

			// Cleared before events are queued, so the slot no longer holds the bar move.
			LoadPositionalProperty( 2, null ); // need to do this here to stop value being picked up later, cheeky

			string[] clientBar = bar.Split(':');
			SplitterPaneCollection coll = _splitter.Panes;
			int count = coll.Count;
			int prev = int.Parse(clientBar[0], CultureInfo.InvariantCulture);
			int next = int.Parse(clientBar[1], CultureInfo.InvariantCulture);
			// "0:1" with two or more panes queues BarPosition for panes 0 and 1; indexes at or
			// past the pane count queue nothing.
			if (prev < count && next < count )
				this.EventList.Add(new Pair("BarPosition", new SplitterBarPositionChangedEventArgs(coll[prev], coll[next])));
		}

		protected internal override void PopulateScriptDescriptor(ScriptBehaviorDescriptor descriptor)
		{
			base.PopulateScriptDescriptor(descriptor);
			// The client component is registered under the control's ClientID.
			descriptor.Name = Control.ClientID;
			#pragma warning disable 618
			descriptor.Type = SplitterAssemblyRef.SplitterTypeName;
			#pragma warning restore 618
		}

		protected override void RegisterScripts(List<ScriptReference> scriptReferences)
		{
            // The shared layout-pane script is added before the splitter behavior script.
            scriptReferences.Add(ResolveScriptReference("Infragistics.Web.UI.SharedScripts", "Infragistics.Web.UI.SharedScripts_obf", "igLayoutPane.js"));
            scriptReferences.Add(ResolveScriptReference(SplitterAssemblyRef.SplitterFolder, SplitterAssemblyRef.SplitterFolder_release, SplitterAssemblyRef.SplitterBehavior));
		}
        
        /// <exclude/> 
        protected override int PropCount { get { return 3; } }

        /// <summary>
        /// Client properties that are unseen by end-user
        /// </summary>
        protected override void SaveClientProperties()
        {
			SplitterBar sbar = _splitter.SplitterBar;
            bool horiz = _splitter.Orientation == Orientation.Horizontal;
            StringBuilder ow = new StringBuilder();
            CssStyleCollection css = _splitter.Attributes.CssStyle;
            int styl = 1; // 0 hidden, 1 default, 2 INLINE
            // App styling forces mode 2; otherwise mode 0 only when an inline visibility style
            // equals "hidden" or "HIDDEN" in one of those two casings.
            if (_splitter._appStylist)
                styl = 2;
            else
            {
                foreach (string s in css.Keys)
                {
                    if (s == "visibility" || s == "VISIBILITY")
                    {
                        if (css[s] == "hidden" || css[s] == "HIDDEN")
                            styl = 0;
                    }
                }                
            }
            // Five single-digit flags run together; if Orientation casts to 0, a resizing, enabled
            // splitter without async updates and default style gives "01101".
            ow.Append((int)_splitter.Orientation).Append(_splitter.ResizeWithBrowser ?1:0).Append(_splitter.Enabled?1:0).Append(_splitter.UpdateChildControlsByAsyncPostBack?1:0).Append(styl);//bit mask for visibility
            // Pipe-separated class attributes follow; the number passed with each class matches
            // its role position in AppStyleInfo, H roles (6, 7, 10, 11) when horizontal and V
            // roles (3, 4, 8, 9) otherwise.
            ow.Append('|').Append(StyleBot.GetCssClassAttribute(sbar.HoverCssClass,horiz?6:3));
            ow.Append('|').Append(StyleBot.GetCssClassAttribute(sbar.PressedCssClass, horiz?7:4));
            ow.Append('|').Append(StyleBot.GetCssClassAttribute(sbar.ShadowCssClass, horiz?10:8));
            ow.Append('|').Append(StyleBot.GetCssClassAttribute(sbar.ShadowLimitCssClass, horiz?11:9));
            WriteClientOnlyProperty("ow", ow.ToString());
            // The images string is written only when longer than one character.
            if (_collapseImages.Length > 1)
                WriteClientOnlyProperty("imgs", _collapseImages);

            // Base properties are written after the "ow" and "imgs" entries.
            base.SaveClientProperties();
        }

		/// <summary>
		/// Stored here and sent by the next SaveClientProperties call.
		/// </summary>
		internal void SaveExtraValues( string images )
		{	_collapseImages = images;	}

		protected override AppStyleInfo AppStyleInfo()
		{
			// Array positions are the role numbers used in SaveClientProperties, so reordering
			// entries changes which classes those calls select.
			RoleInfo[] rolesinfo = new RoleInfo[] {
				new RoleInfo("Control", 0, null, 0),
				new RoleInfo("Pane", -1, null, 0),
				new RoleInfo("VSplitBar", -1, null, 0),
				new RoleInfo("VSplitBarHover", -1,null,4),
				new RoleInfo("VSplitBarPressed", -1,null,8),
				new RoleInfo("HSplitBar", -1, null, 0),
				new RoleInfo("HSplitBarHover", -1,null,4),
				new RoleInfo("HSplitBarPressed", -1,null,8),
				new RoleInfo("VSplitBarShadow", -1, null, 0),
				new RoleInfo("VSplitBarShadowLimit", -1,null,4),
				new RoleInfo("HSplitBarShadow", -1, null, 0),
				new RoleInfo("HSplitBarShadowLimit", -1,null,4),
				new RoleInfo("CollapseSplitBarButton", -1,null,10),
				new RoleInfo("VSplitBarWidth", -1, null, 0),
				new RoleInfo("HSplitBarHeight", -1, null, 0),
				};
			return new AppStyleInfo("WebSplitter", "ig_splitter.css", "igspl_", rolesinfo);
		}

		protected override void RaisePostDataChangedEvent()
		{
			string s;
			// Handlers run in queue order; a name not listed below is ignored.
			foreach(Pair p in this.EventList)
            {
                s = p.First as string;
                switch (s)
                {
                    case "Collapsed": this._splitter.OnCollapsed(p.Second as SplitterPaneCollapsedEventArgs); break;
                    case "Expanded": this._splitter.OnExpanded(p.Second as SplitterPaneExpandedEventArgs); break;
                    case "SizeChanged": this._splitter.OnSplitterPaneSizeChanged(p.Second as SplitterPaneSizeChangedEventArgs); break;
                    case "BarPosition": this._splitter.OnSplitterBarPositionChanged(p.Second as SplitterBarPositionChangedEventArgs); break;
                    default: 
                        break;
                }
			}
		}

		/// <summary>
		/// If true, call RaisePostDataChangedEvent at a later time
		/// </summary>
		protected override bool DeferLoadPostDataProcessing
		{ 
			// Processing is deferred while view state has not been loaded yet.
			get	{return !LoadViewStateCalled; }

		}

    }

}
