/*
 * Checks the tree on /Tree.aspx: declared, templated, data-bound and site-map-bound nodes, the
 * events raised by posted client state, drag and drop, and a node API run by a button. Result
 * holds the page's log of binding and events in order, and Tree cuts out one tree's markup so
 * assertions stay inside it. The drop test reads addresses and texts back from the markup to check
 * where nodes landed.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Xunit;

namespace Fensarix.Web.Tests
{
	[Collection("Site")]
	public class TreeTests
	{
		readonly SiteHost host;

		public TreeTests(SiteHost host)
		{
			this.host = host;
		}

		/// <summary>
		/// Cuts one tree's markup from its opening div to the next self-closed tag ending in
		/// _clientState.
		/// </summary>
		static string Tree(string html, string id) => Regex.Match(html, "<div id=\"" + id + "\".*?_clientState\" />", RegexOptions.Singleline).Value;
		static string Result(string html) => Regex.Match(html, "<span id=\"Result\">(.*?)</span>").Groups[1].Value;

		[Fact]
		public void DeclaredAndBoundNodesRender()
		{
			var html = host.Client().Get("/Tree.aspx");
			var tree = Tree(html, "Tree1");
			// Node 0.0 renders the checked checkbox image.
			Assert.Contains("adr=\"0.0\"><img src=\"ig_res/Default/images/ig_checkbox_on.gif\"", tree);
			Assert.Contains("<a class=\"igdt_Node node\" href=\"http://example.com/cat\" target=\"_self\" mkr=\"txt\"><img src=\"leaf.png\"", tree);
			Assert.Contains("<a class=\"igdt_Node dog\" href=\"/Default.aspx\" target=\"_blank\" mkr=\"txt\"><img src=\"dog.png\" alt=\"\" title=\"A dog\"", tree);
			Assert.Contains("<ul class=\"igdt_NodeGroup grp\" style=\"display:none;\">", tree);
			Assert.Contains("<b class=\"boxed\">boxed</b>", tree);
			Assert.Contains("<i class=\"tpl\">ONE</i>", Tree(html, "TemplateTree"));
			var bound = Tree(html, "BoundTree");
			// The bound URL's & is written as &amp;.
			Assert.Contains("href=\"http://example.com/book?isbn=111&amp;t=Dune\" mkr=\"txt\"><img src=\"dune.png\" alt=\"\" class=\"igdt_NodeImage\" />Book: Dune</a>", bound);
			// The bound tree contains no Desert text and no hidden group.
			Assert.DoesNotContain("Desert", bound);
			Assert.DoesNotContain("display:none", bound);
			// Each bind entry gives the node's depth and text; site-map entries follow after Site.
			Assert.StartsWith("Bound 0:Fiction;Bound 1:Book: Dune;Bound 1:Book: Emma;Bound 0:Science;Bound 1:Book: Cosmos;Site", Result(html));
		}

		[Fact]
		public void SiteMapNodesAreBoundThroughTheNodeBinding()
		{
			var html = host.Client().Get("/Tree.aspx");
			// Site-map entries end the log, each with depth, title and URL.
			Assert.EndsWith("Site 0:Home /Default.aspx;Site 1:Tree /Tree.aspx;Site 1:Menu /Menu.aspx;Site 2:Explorer bar /Menu.aspx?part=bar;", Result(html));
			var tree = Tree(html, "SiteTree");
			// A parent node gets the expand image and igdt_NodeParent, and its description becomes
			// the title.
			Assert.Contains("adr=\"0.1\"><img src=\"ig_res/Default/images/igdt_NodeExpand.png\" alt=\"+\" class=\"igdt_NodeExpand\" mkr=\"exp\" /><a class=\"igdt_Node igdt_NodeParent\" href=\"/Menu.aspx\" title=\"WebExplorerBar and WebDataMenu\" mkr=\"txt\">Menu</a>", tree);
			Assert.Contains("adr=\"0.1.0\"><a class=\"igdt_Node\" href=\"/Menu.aspx?part=bar\" mkr=\"txt\">Explorer bar</a>", tree);
		}

		[Fact]
		public void PostedChangesRaiseTheFlaggedEvents()
		{
			var site = host.Client();
			var html = site.Get("/Tree.aspx");
			// One state collapses Animals, expands Plants, selects Dog, checks a node and renames
			// another, then clicks Dog.
			html = site.PostBack("/Tree.aspx", html, new Dictionary<string, string>
			{
				["Tree1_clientState"] = "[[],[],[],[{},[{\"a\":[\"0\",9,false],\"b\":[\"1\",9,true],\"c\":[\"0.1\",0,8],\"d\":[\"1.0\",18,1],\"e\":[\"2\",1,\"Stones\"]}]],{\"click\":[\"0.1\",0]}]",
			});
			// NodeCollapsed is off in AutoPostBackFlags: Animals collapses without an event.
			Assert.StartsWith("NodeExpanded Plants;TextChanged Stones;SelectionChanged >Dog;Checked Cat>Cat,Fern;NodeClick Dog 0;", Result(html));
			// The clicked Dog node is both selected and active and carries the custom sel class.
			Assert.Contains("class=\"igdt_Node dog igdt_NodeSelected sel igdt_NodeActive\"", Tree(html, "Tree1"));
		}

		[Fact]
		public void DroppedNodesAreCopiedOrMovedAndKept()
		{
			var site = host.Client();
			var html = site.Get("/Tree.aspx");
			// Dragging 1.0 and 0.0 onto node 2 copies Fern and Cat in front of Rocks.
			html = site.PostBack("/Tree.aspx", html, new Dictionary<string, string> { ["Tree1_clientState"] = "[[],[],[],null,{\"drop\":[[\"1.0\",\"0.0\"],\"2\",1,1]}]" });
			Assert.StartsWith("NodeDropped Fern,Cat Copy Before Rocks", Result(html));
			// Fern moved onto Animals is reported with its new path.
			html = site.PostBack("/Tree.aspx", html, new Dictionary<string, string> { ["Tree1_clientState"] = "[[],[],[],null,{\"drop\":[[\"1.0\"],\"0\",2,0]}]" });
			Assert.StartsWith("NodeDropped Fern Move On Animals [Animals/Fern]", Result(html));
			html = site.PostBack("/Tree.aspx", html);
			// Drops the images so each adr is followed by its anchor, then collects address=text
			// pairs.
			var texts = Regex.Matches(Regex.Replace(Tree(html, "Tree1"), "<img[^>]*>", ""), "adr=\"([0-9.]+)\"><a[^>]*>([^<]*)<");
			var found = new List<string>();
			foreach (Match m in texts)
				found.Add(m.Groups[1].Value + "=" + m.Groups[2].Value);
			// Fern is now 0.2 under Animals, Plants has no child left, and the copies sit at 2 and
			// 3.
			Assert.Equal("0=Animals 0.0=Cat 0.1=Dog 0.2=Fern 1=Plants 2=Fern 3=Cat", string.Join(" ", found));
			// nodes dropped after a node keep their order
			html = site.PostBack("/Tree.aspx", html, new Dictionary<string, string> { ["Tree1_clientState"] = "[[],[],[],null,{\"drop\":[[\"0.0\",\"0.1\"],\"1\",1,2]}]" });
			// Cat and Dog land at 2 and 3 in their original order.
			Assert.Matches("adr=\"2\"><a[^>]*>Cat<[\\s\\S]*adr=\"3\"><a[^>]*>Dog<", Regex.Replace(Tree(html, "Tree1"), "<img[^>]*>", ""));
		}

		[Fact]
		public void NodeApiWorksAsWritten()
		{
			var site = host.Client();
			var html = site.Get("/Tree.aspx");
			// The Api button runs node operations on the server; StartsWith checks the whole
			// logged run in order.
			html = site.PostBack("/Tree.aspx", html, new Dictionary<string, string> { ["Api"] = "Node API" });
			Assert.StartsWith("Order BZA;Find A/A2/A2x Z B;SingleBranch False True;ExpandChildren True;CollapseChildren False False;Remove 1 Checked;Roots 2;", Result(html));
		}
	}
}
