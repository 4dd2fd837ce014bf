/*
 * Checks the explorer bar and the menus on /Menu.aspx: markup for declared, bound and code-added
 * items, and the events raised by posted client state, event arguments and callbacks. Tests post
 * hand-built JSON in a _clientState field and read the Result span, where the page logs each
 * raised event in order. Several tests send more than one request from the same earlier response,
 * so each of those requests starts from that page's view state rather than from the request before
 * it.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Xunit;

namespace Fensarix.Web.Tests
{
	[Collection("Site")]
	public class MenuTests
	{
		readonly SiteHost host;

		public MenuTests(SiteHost host)
		{
			this.host = host;
		}

		/// <summary>
		/// Cuts one control's markup from its opening div up to the next self-closed tag ending in
		/// _clientState, matched lazily across lines, so assertions stay inside that control;
		/// returns an empty string when absent.
		/// </summary>
		static string Part(string html, string id) => Regex.Match(html, "<div id=\"" + id + "\".*?_clientState\" />", RegexOptions.Singleline).Value;
		/// <summary>
		/// Without Singleline the logged text must stay on one line; no match gives an empty
		/// string.
		/// </summary>
		static string Result(string html) => Regex.Match(html, "<span id=\"Result\">(.*?)</span>").Groups[1].Value;

		[Fact]
		public void ExplorerBarRendersItsGroupsThroughTheTree()
		{
			var html = host.Client().Get("/Menu.aspx");
			// The bar renders its groups through a tree, so header ids read Bartree_<address>_hdr
			// with dot-separated addresses.
			var bar = Part(html, "Bar");
			Assert.Contains("<div id=\"Bartree_0_hdr\" class=\"igeb_Group\"><img class=\"igeb_GroupExpanderImage\" src=\"ig_res/Default/images/igeb_ExpanderExpanded.png\" />", bar);
			Assert.Contains("<img class=\"igeb_ItemImage\" src=\"mail.png\"", bar);
			// Items one level below a group are indented 30px.
			Assert.Contains("<div id=\"Bartree_0.0_hdr\" class=\"igeb_Item\" style=\"padding-left:30px;\"><a class=\"igeb_ItemLink\" tabindex=\"-1\" href=\"Default.aspx\"><span class=\"igeb_ItemLabel\">Inbox</span>", bar);
			// SingleExpanded: the second group, declared expanded, is collapsed.
			Assert.Contains("src=\"ig_res/Default/images/igeb_ExpanderNormal.png\" /><a class=\"igeb_GroupLink\" tabindex=\"-1\" href=\"#\"><span class=\"igeb_GroupLabel\">Tasks", bar);
			// Bound through ExplorerBarItemBinding by Depth.
			Assert.Contains("href=\"111\"><span class=\"igeb_ItemLabel\">Dune</span>", Part(html, "BoundBar"));
			// Binding is logged in document order, each group before its items; StartsWith allows
			// further entries after Cosmos.
			Assert.StartsWith("GroupBound Fiction;ItemBound Dune;ItemBound Chapter;ItemBound Emma;GroupBound Science;ItemBound Cosmos;", Result(html));
		}

		[Fact]
		public void ExplorerBarRaisesItemClickAndItemSelected()
		{
			var site = host.Client();
			var html = site.Get("/Menu.aspx");
			// Selecting and clicking item 0.1 in one state logs ItemSelected before ItemClick; the
			// selection reads previous>new, empty before the arrow when nothing was selected.
			html = site.PostBack("/Menu.aspx", html, new Dictionary<string, string> { ["Bartree_clientState"] = "[[],[],[],[{},[{\"s\":[\"0.1\",0,8]}]],{\"click\":[\"0.1\",0]}]" });
			Assert.StartsWith("ItemSelected >Sent ExplorerBarItem;ItemClick Sent ExplorerBarItem;", Result(html));
			// Clearing 0.1 and selecting group 1 shows a group can itself be selected and clicked,
			// reported as ExplorerBarGroup.
			html = site.PostBack("/Menu.aspx", html, new Dictionary<string, string> { ["Bartree_clientState"] = "[[],[],[],[{},[{\"s\":[\"0.1\",0,0],\"t\":[\"1\",0,8]}]],{\"click\":[\"1\",0]}]" });
			Assert.StartsWith("ItemSelected Sent>Tasks ExplorerBarGroup;ItemClick Tasks ExplorerBarGroup;", Result(html));
		}

		[Fact]
		public void GroupsAddedInCodeAreFoundByValue()
		{
			var site = host.Client();
			var html = site.Get("/Menu.aspx");
			// The AddGroup button adds a group in code; the page logs an item found by value, and
			// the new group renders in the bar.
			html = site.PostBack("/Menu.aspx", html, new Dictionary<string, string> { ["AddGroup"] = "Add group" });
			Assert.StartsWith("FromValue Code item Mail 3;", Result(html));
			Assert.Contains("<span class=\"igeb_GroupLabel\">Code group</span>", Part(html, "Bar"));
		}

		[Fact]
		public void DeclaredItemsStayAttachedAfterAGroupIsAdded()
		{
			var site = host.Client();
			var html = site.Get("/Menu.aspx");
			// The group selection and the added group both end up in the view state of the
			// response that the three requests below share.
			html = site.PostBack("/Menu.aspx", html, new Dictionary<string, string> { ["Bartree_clientState"] = "[[],[],[],[{},[{\"s\":[\"0\",0,8]}]]]" });
			html = site.PostBack("/Menu.aspx", html, new Dictionary<string, string> { ["AddGroup"] = "Add group" });
			// Item 1.0 still resolves to Today after the addition, so declared items keep their
			// addresses.
			var today = site.PostBack("/Menu.aspx", html, new Dictionary<string, string> { ["Bartree_clientState"] = "[[],[],[],[{},[{\"s\":[\"0\",0,0],\"t\":[\"1.0\",0,8]}]],{\"click\":[\"1.0\",0]}]" });
			Assert.StartsWith("ItemSelected Mail>Today ExplorerBarItem;ItemClick Today ExplorerBarItem;", Result(today));
			// Address 2.0 is the item of the group added in code.
			var code = site.PostBack("/Menu.aspx", html, new Dictionary<string, string> { ["Bartree_clientState"] = "[[],[],[],[{},[{\"s\":[\"0\",0,0],\"t\":[\"2.0\",0,8]}]]]" });
			Assert.StartsWith("ItemSelected Mail>Code item ExplorerBarItem;", Result(code));
			// Collapsing group 0 and expanding group 2 renders the code-added group with the
			// expanded image.
			var opened = site.PostBack("/Menu.aspx", html, new Dictionary<string, string> { ["Bartree_clientState"] = "[[],[],[],[{},[{\"a\":[\"0\",9,false],\"b\":[\"2\",9,true]}]]]" });
			Assert.Contains("<div id=\"Bartree_2_hdr\" class=\"igeb_Group\"><img class=\"igeb_GroupExpanderImage\" src=\"ig_res/Default/images/igeb_ExpanderExpanded.png\" />", Part(opened, "Bar"));
		}

		[Fact]
		public void MenusRenderDeclaredAndBoundItems()
		{
			var html = host.Client().Get("/Menu.aspx");
			var menu = Part(html, "Menu");
			// The submenu list starts hidden and carries its ox, exd and anim attributes and a
			// 120px width.
			Assert.Contains("<ul class=\"igdm_MenuGroup igdm_MenuGroupVertical\" ox=\"4\" exd=\"Right\" anim=\"OpacityAnimation,500,EaseInOut\" style=\"display:none;width:120px;\">", menu);
			// A separator is its own li with its own address, directly after Open.
			Assert.Contains("<a class=\"igdm_MenuItemLink\" href=\"/Default.aspx\" target=\"_blank\"><span class=\"igdm_MenuItemText\">Open</span></a></li><li class=\"igdm_MenuItemSeparator\" adr=\"0.1\"></li>", menu);
			Assert.Contains("<em class=\"help\">Help me</em>", menu);
			var bound = Part(html, "BoundMenu");
			Assert.Contains("<ul class=\"igdm_MenuGroup igdm_MenuGroupHorizontal\"", bound);
			Assert.Contains("href=\"http://example.com/book?isbn=111\"><img src=\"dune.png\" alt=\"\" class=\"igdm_MenuItemImage\" /><span class=\"igdm_MenuItemText\">Dune</span>", bound);
			Assert.Contains("MenuItemBound Fiction;MenuItemBound Dune;", Result(html));
		}

		[Fact]
		public void MenuRaisesItemClickAndItemSelected()
		{
			var site = host.Client();
			var html = site.Get("/Menu.aspx");
			// The argument ItemClick:0.2 alone raises the click for that item, with no state
			// posted.
			var clicked = site.PostBack("/Menu.aspx", html, new Dictionary<string, string> { ["__EVENTTARGET"] = "Menu", ["__EVENTARGUMENT"] = "ItemClick:0.2" });
			Assert.StartsWith("MenuItemClick Close;", Result(clicked));
			// Here the click is a bare address string rather than the explorer bar's address pair;
			// with __EVENTTARGET set and no argument, selection and click are both raised.
			var selected = site.PostBack("/Menu.aspx", html, new Dictionary<string, string>
			{
				["Menu_clientState"] = "[[],[],[],[{},[{\"s\":[\"0.0\",0,8]}]],{\"click\":\"1\"}]",
				["__EVENTTARGET"] = "Menu",
			});
			Assert.StartsWith("MenuItemSelected Open Open;MenuItemClick Help;", Result(selected));
			// The selected item gets both the built-in selected class and the page's own chosen
			// class.
			Assert.Contains("<li class=\"igdm_MenuItem mi igdm_MenuItemSelected chosen\" adr=\"0.0\">", selected);
		}

		[Fact]
		public void MenuCallbacksAddAndRemoveItemsAndAnswerWithStateAndMarkup()
		{
			var site = host.Client();
			var html = site.Get("/Menu.aspx");
			// Sends an ASP.NET client callback through __CALLBACKID and __CALLBACKPARAM, then
			// unescapes the reply so markup inside its JSON strings can be matched as written.
			string Callback(string param) => Regex.Unescape(site.PostBack("/Menu.aspx", html, new Dictionary<string, string> { ["__CALLBACKID"] = "Menu", ["__CALLBACKPARAM"] = param }));
			// Added under File: the state holds it, the markup is File's with it last.
			var added = Callback("{\"type\":\"add\",\"address\":\"0\",\"text\":\"New\"}");
			// The reply's state gains an entry for 0.3, the item after the three already under
			// File.
			Assert.Matches("\"0\\.3\":\\[\\[[^\\]]*\"New\"", added);
			// The markup that ends the reply is the whole File item with its submenu, the new item
			// last.
			Assert.Matches("(?s)<li class=\"igdm_MenuItem mi igdm_MenuItemParent\" adr=\"0\">.*adr=\"0.2\">.*<li class=\"igdm_MenuItem mi\" adr=\"0.3\"><a class=\"igdm_MenuItemLink\"><span class=\"igdm_MenuItemText\">New</span></a></li>\\s*</ul></li>\"\\]$", added);
			// A root item removed: the markup is the menu's root list without it.
			var removed = Callback("{\"type\":\"remove\",\"address\":\"1\"}");
			// Removing root item 1 drops its state entry, and the reply ends with the root list
			// starting at item 0.
			Assert.DoesNotContain("\"1\":[[", removed);
			Assert.Matches("(?s),\"<ul class=\"igdm_MenuGroup igdm_MenuGroupVertical\"[^>]*>\\s*<li [^>]*adr=\"0\">.*</ul>\"\\]$", removed);
			Assert.DoesNotContain("Help", removed);
		}
	}
}
