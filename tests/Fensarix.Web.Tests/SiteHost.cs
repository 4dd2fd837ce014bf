using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

namespace Fensarix.Web.Tests
{
	/// <summary>The tests that use the example site: mark them <c>[Collection("Site")]</c> and take a <see cref="SiteHost"/> in the constructor.</summary>
	[CollectionDefinition("Site")]
	public class SiteCollection : ICollectionFixture<SiteHost> { }

	/// <summary>Runs example/serve (build, fastcgi-mono-server4, nginx) on free loopback ports for the "Site" collection, and stops it at the end.</summary>
	public sealed class SiteHost : IDisposable
	{
		readonly Process serve = new Process();
		readonly StringBuilder log = new StringBuilder();

		/// <summary>Address of the site, http://127.0.0.1:PORT</summary>
		public string BaseUrl { get; }

		/// <summary>Starts the site and waits (up to 3 minutes: build, then the first page compile) until its first page answers.</summary>
		public SiteHost()
		{
			string root = AppDomain.CurrentDomain.BaseDirectory;
			// Walks up from the test output folder to the folder holding example/serve;
			// GetDirectoryName gives null at the file system root, which ends the search.
			while (!File.Exists(Path.Combine(root, "example", "serve")))
				root = Path.GetDirectoryName(root) ?? throw new InvalidOperationException("example/serve not found");
			// Port 0 lets the OS pick; both listeners are open together so the two ports differ,
			// and they are stopped before serve starts so it can bind them.
			var listeners = new[] { new TcpListener(IPAddress.Loopback, 0), new TcpListener(IPAddress.Loopback, 0) };
			foreach (var l in listeners) l.Start();
			var ports = listeners.Select(l => ((IPEndPoint)l.LocalEndpoint).Port).ToArray();
			foreach (var l in listeners) l.Stop();
			BaseUrl = "http://127.0.0.1:" + ports[0];

			// Run through bash so the script needs no exec bit; the path is quoted in case it
			// holds spaces.
			serve.StartInfo = new ProcessStartInfo("bash", "\"" + Path.Combine(root, "example", "serve") + "\"") { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
			serve.StartInfo.EnvironmentVariables["PORT"] = ports[0].ToString();
			serve.StartInfo.EnvironmentVariables["FCGI_PORT"] = ports[1].ToString();
			// The handlers run on other threads, hence the lock; the null Data sent at end of
			// stream appends an empty line.
			serve.OutputDataReceived += (s, e) => { lock (log) log.AppendLine(e.Data); };
			serve.ErrorDataReceived += (s, e) => { lock (log) log.AppendLine(e.Data); };
			serve.Start();
			serve.BeginOutputReadLine();
			serve.BeginErrorReadLine();

			var probe = Client();
			for (var until = DateTime.UtcNow.AddMinutes(3); ; Thread.Sleep(500))
			{
				if (serve.HasExited || DateTime.UtcNow > until)
				{
					// Stop serve before failing, so no nginx or mono process is left running.
					Dispose();
					lock (log) throw new InvalidOperationException("example/serve did not answer:\n" + log);
				}
				// Connection refused while nginx is still starting: try again after the sleep.
				try { probe.Get("/"); } catch (HttpRequestException) { continue; }
				if (probe.Status != 502 && probe.Status != 504) break;  // nginx answers 502 until fastcgi-mono-server4 listens
			}
		}

		/// <summary>A new browser session on the site (its own cookies).</summary>
		public SiteClient Client() => new SiteClient(BaseUrl);

		/// <summary>Stops example/serve (SIGTERM: it stops nginx and fastcgi-mono-server4).</summary>
		public void Dispose()
		{
			if (!serve.HasExited)
				Process.Start("kill", "-TERM " + serve.Id).WaitForExit();
			if (!serve.WaitForExit(15000))
				serve.Kill();
		}
	}

	/// <summary>A browser session on the example site: its requests share cookies (so the ASP.NET session).</summary>
	public sealed class SiteClient
	{
		readonly HttpClient http;

		/// <summary>HTTP status code of the last response.</summary>
		public int Status { get; private set; }

		/// <summary>Body of the last response as bytes (e.g. a download), and its content headers.</summary>
		public byte[] Bytes { get; private set; }
		public System.Net.Http.Headers.HttpContentHeaders ContentHeaders { get; private set; }

		/// <summary>A session on the site at baseUrl (see <see cref="SiteHost.Client"/>).</summary>
		public SiteClient(string baseUrl)
		{
			// Each client has its own cookie container, so its own session; the two-minute timeout
			// covers a slow first page compile.
			http = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() }) { BaseAddress = new Uri(baseUrl), Timeout = TimeSpan.FromMinutes(2) };
			// POST bodies go out at once instead of waiting for a 100-continue.
			http.DefaultRequestHeaders.ExpectContinue = false;
		}

		/// <summary>GETs path (e.g. "/Default.aspx") and returns the response body; the status is in <see cref="Status"/>.</summary>
		public string Get(string path) => Send(new HttpRequestMessage(HttpMethod.Get, path));

		/// <summary>
		/// Posts the page back as its form would: POSTs to path the hidden __VIEWSTATE, __VIEWSTATEGENERATOR and __EVENTVALIDATION
		/// found in html (the previous response), where present, plus fields (e.g. "&lt;ClientID&gt;_clientState", __EVENTTARGET, __EVENTARGUMENT).
		/// Returns the response body; the status is in <see cref="Status"/>.
		/// </summary>
		public string PostBack(string path, string html, IDictionary<string, string> fields = null)
		{
			var form = new Dictionary<string, string>();
			// The name may stand before or after value in the tag; the value is HTML-decoded
			// because the page encodes attributes. Fields passed in replace these on equal keys.
			foreach (Match m in Regex.Matches(html, "<input[^>]*\\bname=\"(__VIEWSTATE|__VIEWSTATEGENERATOR|__EVENTVALIDATION)\"[^>]*>"))
				form[m.Groups[1].Value] = WebUtility.HtmlDecode(Regex.Match(m.Value, "\\bvalue=\"([^\"]*)\"").Groups[1].Value);
			if (fields != null)
				foreach (var f in fields)
					form[f.Key] = f.Value;
			// Form encoding: WebUtility.UrlEncode writes spaces as "+".
			var body = string.Join("&", form.Select(f => WebUtility.UrlEncode(f.Key) + "=" + WebUtility.UrlEncode(f.Value)));
			return Send(new HttpRequestMessage(HttpMethod.Post, path) { Content = new StringContent(body, Encoding.UTF8, "application/x-www-form-urlencoded") });
		}

		string Send(HttpRequestMessage request)
		{
			using (var response = http.SendAsync(request).GetAwaiter().GetResult())
			{
				Status = (int)response.StatusCode;
				// The bytes are read first; the content is buffered, so the string read afterwards
				// still sees the same body.
				Bytes = response.Content.ReadAsByteArrayAsync().GetAwaiter().GetResult();
				ContentHeaders = response.Content.Headers;
				return response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
			}
		}
	}
}
