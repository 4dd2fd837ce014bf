/*
 * Integration tests that drive the captcha page through a shared site host. Each test takes its
 * own client, so each starts with a fresh session. Regex helpers read the result log, image
 * sources and submit buttons out of the returned HTML. Submit and the refresh callbacks post to
 * the page with ?only=id, so it holds a single captcha. Tests check what the handler serves (PNG,
 * picture file, joined WAV), how a refresh callback replaces the challenge, and how the digits,
 * question, honeypot and timeout captchas validate. Expected pictures, sounds and questions are
 * read from the example directory.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

namespace Fensarix.Web.Tests
{
	/// <summary>
	/// Classes in the same xUnit collection do not run in parallel with each other; the SiteHost
	/// passed to the constructor is the fixture xUnit injects.
	/// </summary>
	[Collection("Site")]
	public class CaptchaTests
	{
		const string Page = "/Captcha.aspx";
		readonly SiteHost host;

		public CaptchaTests(SiteHost host)
		{
			this.host = host;
		}

		/// <summary>
		/// Singleline lets the lazy match span the log's lines up to the first closing span, and
		/// each &lt;br /&gt; becomes a newline; when the span is missing, Groups[1].Value is empty,
		/// so the result is "".
		/// </summary>
		static string Result(string html) => WebUtility.HtmlDecode(Regex.Match(html, "<span id=\"Result\">(.*?)</span>", RegexOptions.Singleline).Groups[1].Value).Replace("<br />", "\n");

		/// <summary>
		/// The src is HTML-decoded because entities such as &amp;amp; in the attribute must be
		/// undone before the URL is requested.
		/// </summary>
		static string Src(string html, string id) => WebUtility.HtmlDecode(Regex.Match(html, "<img id=\"" + id + "\" src=\"([^\"]+)\"").Groups[1].Value);

		static string ExampleFile(string path)
		{
			// Climbs from the test binaries' directory to the first ancestor that holds
			// example/serve; if none has it, GetDirectoryName of the root returns null and
			// Path.Combine throws ArgumentNullException.
			string root = AppDomain.CurrentDomain.BaseDirectory;
			while (!File.Exists(Path.Combine(root, "example", "serve")))
				root = Path.GetDirectoryName(root);
			return Path.Combine(root, "example", path);
		}

		/// <summary>Posts the page that holds the captcha alone (html is its previous response) with the captcha's submit button.</summary>
		static string Submit(SiteClient site, string id, string html, Dictionary<string, string> fields)
		{
			// The button's name starts with the captcha id and '$'; the pattern needs the
			// attributes in the order type, name, value.
			var button = Regex.Match(html, "<input type=\"submit\" name=\"(" + id + "\\$[^\"]+)\" value=\"([^\"]*)\"");
			Assert.True(button.Success, "no submit button of " + id);
			// Posting the button's name with its value makes the server treat the postback as a
			// click of that button; this adds to the caller's dictionary.
			fields[button.Groups[1].Value] = button.Groups[2].Value;
			return site.PostBack(Page + "?only=" + id, html, fields);
		}

		[Fact]
		public void HandlerServesThePngOfTheChallengeThePictureAndTheAudio()
		{
			var site = host.Client();
			var html = site.Get(Page);
			// the body is read as UTF-8 text: the PNG signature's first byte becomes U+FFFD
			var png = site.Get(Src(html, "Digits_img"));
			Assert.Equal(200, site.Status);
			Assert.StartsWith("\uFFFDPNG\r\n\u001a\n", png);
			Assert.Contains("IEND", png);
			var picture = site.Get(Src(html, "Picture_img"));
			// Both sides are decoded as UTF-8 in the same lossy way, so equal decoded strings show
			// that the served picture is one of the example files.
			Assert.Contains(picture, Directory.GetFiles(ExampleFile("captcha/pictures")).Select(f => Encoding.UTF8.GetString(File.ReadAllBytes(f))));
			// the sounds of the digits, joined in one WAV
			var audio = site.Get(WebUtility.HtmlDecode(Regex.Match(html, "<a href=\"([^\"]+)\"").Groups[1].Value));
			Assert.StartsWith("RIFF", audio);
			// A single "WAVEfmt " marker means one header for all digits, not several WAV files
			// placed end to end.
			Assert.Single(Regex.Matches(audio, "WAVEfmt "));
			// another session has no challenge to draw
			var other = host.Client();
			other.Get(Src(html, "Digits_img"));
			Assert.Equal(404, other.Status);
		}

		[Fact]
		public void RefreshCallbackMakesANewChallengeThatTheHandlerServes()
		{
			var site = host.Client();
			var html = site.Get(Page + "?only=Digits");
			var audio = WebUtility.HtmlDecode(Regex.Match(html, "<a href=\"([^\"]+)\"").Groups[1].Value);
			site.Get(audio);
			// The bytes of the first audio are kept so the same URL can be compared after the
			// refresh.
			var before = site.Bytes;
			// the answer: the length of the event validation, '|', it, then the JSON list [client state, html of the captcha]
			var answer = site.PostBack(Page + "?only=Digits", html, new Dictionary<string, string> { ["__CALLBACKID"] = "Digits", ["__CALLBACKPARAM"] = "{}" });
			Assert.Contains("\\u003cimg id=\\\"Digits_img\\\"", answer);
			// the sounds of other digits (the same five in the same order: 1 in 30240)
			site.Get(audio);
			Assert.Equal(200, site.Status);
			Assert.NotEqual(before, site.Bytes);
		}

		[Fact]
		public void RefreshedChallengeIsTheOneThatValidates()
		{
			var site = host.Client();
			// the digits the handler speaks: after the 44-byte header, the 1200 bytes of each digit's sound in order
			var sounds = Enumerable.Range(0, 10).Select(d => File.ReadAllBytes(ExampleFile("captcha/sounds/" + d + ".wav")).Skip(44).ToArray()).ToList();
			string Spoken(string page)
			{
				site.Get(WebUtility.HtmlDecode(Regex.Match(page, "<a href=\"([^\"]+)\"").Groups[1].Value));
				var audio = site.Bytes;
				// The digit count is (length − 44) / 1200; each 1200-byte slice maps to the index
				// of the matching sound, or to -1 when none matches. The indexes are then joined
				// into a string.
				return string.Concat(Enumerable.Range(0, (audio.Length - 44) / 1200).Select(i => sounds.FindIndex(s => s.SequenceEqual(audio.Skip(44 + 1200 * i).Take(1200)))));
			}
			string Refresh(string id, string page) => site.PostBack(Page + "?only=" + id, page, new Dictionary<string, string> { ["__CALLBACKID"] = id, ["__CALLBACKPARAM"] = "{}" });
			var lines = File.ReadAllLines(ExampleFile("captcha/questions.txt"));
			string AnswerTo(string page) => lines.SkipWhile(l => l != Regex.Unescape(Regex.Match(page, "Question_q\\\\?\" class=\\\\?\"igc_Question\\\\?\"(?:>|\\\\u003e)(.+?)(?:<|\\\\u003c)").Groups[1].Value)).ElementAt(1);

			var html = site.Get(Page + "?only=Digits");
			var old = Spoken(html);
			// the answer is not in the view state that the page gives out
			Assert.DoesNotContain(old, Encoding.ASCII.GetString(Convert.FromBase64String(WebUtility.HtmlDecode(Regex.Match(html, "id=\"__VIEWSTATE\" value=\"([^\"]*)\"").Groups[1].Value))));
			Refresh("Digits", html);
			// The page still holds the same audio link, but after the refresh that link speaks
			// other digits.
			Assert.NotEqual(old, Spoken(html));
			// The digits of the replaced challenge fail, so only the latest challenge validates.
			html = Submit(site, "Digits", html, new Dictionary<string, string> { ["Digits$_editor"] = old });
			Assert.Equal("Digits: IsValid=False ErrorMessage=The digits do not match.\nPage.IsValid=False\n", Result(html));
			Refresh("Digits", html);
			html = Submit(site, "Digits", html, new Dictionary<string, string> { ["Digits$_editor"] = Spoken(html) });
			Assert.Equal("Digits: IsValid=True ErrorMessage=\nPage.IsValid=True\n", Result(html));

			// a question, refreshed until it is another one (there are four, with four answers)
			string RefreshedAnswer(string page, string shown)
			{
				string answer = shown;
				// The loop refreshes until the answer changes and stops after 50 tries; the assert
				// then fails if the question never changed.
				for (int i = 0; i < 50 && answer == shown; i++)
					answer = AnswerTo(Refresh("Question", page));
				Assert.NotEqual(shown, answer);
				return answer;
			}
			html = site.Get(Page + "?only=Question");
			// The question shown in this html is still the old one, so passing here shows the
			// server checks against its current question.
			html = Submit(site, "Question", html, new Dictionary<string, string> { ["Question$_editor"] = RefreshedAnswer(html, AnswerTo(html)) });
			Assert.Equal("Question: IsValid=True ErrorMessage=\nPage.IsValid=True\n", Result(html));
			old = AnswerTo(html);
			// Refreshes past the question the last response showed, so its answer becomes stale.
			RefreshedAnswer(html, old);
			html = Submit(site, "Question", html, new Dictionary<string, string> { ["Question$_editor"] = old });
			Assert.Equal("Question: IsValid=False ErrorMessage=That is not the answer.\nPage.IsValid=False\n", Result(html));
		}

		[Fact]
		public void RightAnswerInAValidationGroupIsValid()
		{
			var site = host.Client();
			var html = site.Get(Page + "?only=Question");
			// This pattern reads the question from plain HTML, as the page renders it on a GET.
			var question = WebUtility.HtmlDecode(Regex.Match(html, "<span id=\"Question_q\" class=\"igc_Question\">([^<]+)</span>").Groups[1].Value);
			var lines = File.ReadAllLines(ExampleFile("captcha/questions.txt"));
			var answer = lines[Array.IndexOf(lines, question) + 1];
			// The answer is upper-cased, so the test expects the check to ignore case.
			var fields = new Dictionary<string, string> { ["Question$_editor"] = answer.ToUpperInvariant() };
			Assert.Equal("Question: IsValid=True ErrorMessage=\nPage.IsValid=True\n", Result(Submit(site, "Question", html, fields)));
		}

		[Fact]
		public void WrongOrEmptyAnswerIsInvalid()
		{
			var site = host.Client();
			var html = Submit(site, "Digits", site.Get(Page + "?only=Digits"), new Dictionary<string, string> { ["Digits$_editor"] = "abcde" });
			Assert.Equal("Digits: IsValid=False ErrorMessage=The digits do not match.\nPage.IsValid=False\n", Result(html));
			// No editor field is posted at all, and the captcha still fails with the same message.
			html = Submit(site, "Digits", html, new Dictionary<string, string>());
			Assert.Equal("Digits: IsValid=False ErrorMessage=The digits do not match.\nPage.IsValid=False\n", Result(html));
		}

		[Fact]
		public void FilledHoneypotIsInvalid()
		{
			var site = host.Client();
			// An empty honeypot passes.
			var html = Submit(site, "Honeypot", site.Get(Page + "?only=Honeypot"), new Dictionary<string, string> { ["Honeypot$_textbox"] = "" });
			Assert.Equal("Honeypot: IsValid=True ErrorMessage=\nPage.IsValid=True\n", Result(html));
			html = Submit(site, "Honeypot", html, new Dictionary<string, string> { ["Honeypot$_textbox"] = "buy now" });
			Assert.Equal("Honeypot: IsValid=False ErrorMessage=A bot filled the hidden field.\nPage.IsValid=False\n", Result(html));
		}

		[Fact]
		public void TooFastSubmissionIsInvalid()
		{
			var site = host.Client();
			var form = site.Get(Page + "?only=Timeout");
			// Sleeping 2.3 s lets the server see more time pass than the 2 seconds the client
			// state claims.
			Thread.Sleep(2300);
			// the client counted 2 seconds, no more than the server saw: valid
			var html = Submit(site, "Timeout", form, new Dictionary<string, string> { ["Timeout_clientState"] = "[[null,2]]" });
			Assert.Equal("Timeout: IsValid=True ErrorMessage=\nPage.IsValid=True\n", Result(html));
			// the same form sent again
			Assert.Contains("Timeout: IsValid=False", Result(Submit(site, "Timeout", form, new Dictionary<string, string> { ["Timeout_clientState"] = "[[null,2]]" })));
			// sent at once, whatever the client claims
			html = Submit(site, "Timeout", html, new Dictionary<string, string> { ["Timeout_clientState"] = "[[null,2]]" });
			Assert.Equal("Timeout: IsValid=False ErrorMessage=The form was sent too fast.\nPage.IsValid=False\n", Result(html));
			html = Submit(site, "Timeout", html, new Dictionary<string, string> { ["Timeout_clientState"] = "[[null,1]]" });
			Assert.Equal("Timeout: IsValid=False ErrorMessage=The form was sent too fast.\nPage.IsValid=False\n", Result(html));
		}

		[Fact]
		public void TimeoutFormOfAnotherSessionIsInvalid()
		{
			var form = host.Client().Get(Page + "?only=Timeout");
			Thread.Sleep(2300);
			var fields = new Dictionary<string, string> { ["Timeout_clientState"] = "[[null,2]]" };
			// the form in a session that never served it
			var other = host.Client();
			// The status is 200 and not an error page; the form is only reported invalid.
			var html = Submit(other, "Timeout", form, fields);
			Assert.Equal(200, other.Status);
			Assert.Contains("Timeout: IsValid=False", Result(html));
		}
	}
}
