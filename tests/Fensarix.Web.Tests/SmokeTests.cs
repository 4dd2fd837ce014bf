/*
 * Confirms that /Default.aspx renders with its heading and script resource and still answers 200
 * after a postback.
 */
using System.Collections.Generic;
using Xunit;

namespace Fensarix.Web.Tests
{
	[Collection("Site")]
	public class SmokeTests
	{
		readonly SiteHost host;

		public SmokeTests(SiteHost host)
		{
			this.host = host;
		}

		[Fact]
		public void DefaultPageRendersAndPostsBack()
		{
			var site = host.Client();
			var html = site.Get("/Default.aspx");
			Assert.Equal(200, site.Status);
			Assert.Contains("<h1>Fensarix.Web examples</h1>", html);
			Assert.Contains("ScriptResource.axd", html);

			// An empty event target makes a postback that names no control.
			html = site.PostBack("/Default.aspx", html, new Dictionary<string, string> { ["__EVENTTARGET"] = "" });
			Assert.Equal(200, site.Status);
			Assert.Contains("<h1>Fensarix.Web examples</h1>", html);
		}
	}
}
