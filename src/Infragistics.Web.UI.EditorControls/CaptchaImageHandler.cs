using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.IO;
using System.Web;
using System.Web.SessionState;

namespace Infragistics.Web.UI.EditorControls
{
	#region CaptchaImageInfo

	/// <summary>
	/// What the image handler needs of a captcha's current challenge; the captcha keeps it in the session when it renders.
	/// </summary>
	[Serializable]
	internal class CaptchaImageInfo
	{
		#region Members

		internal string Value;
		internal string Question;
		internal int Width;
		internal int Height;
		internal string FontFamily;
		internal int FontColor;
		internal int BackgroundColor;

		#endregion //Members
	}

	#endregion //CaptchaImageInfo

	#region CaptchaImageHandler

	/// <summary>
	/// Serves the image and the audio of a <see cref="WebCaptcha"/>: <c>WebCaptchaImage.axd?id=UniqueID&amp;t=image|audio</c>, registered
	/// in web.config under system.web/httpHandlers. Its inputs are the session entries of the captcha: the challenge
	/// (<see cref="CaptchaImageInfo"/>), and the CaptchaImagesPath, CaptchaImagesPathExtension, CaptchaSoundsPath and
	/// CaptchaDictionaryMode the captcha writes in OnLoad and OnPreRender.
	/// </summary>
	/// <remarks>
	/// The captcha asks for the handler in the folder of the request, so the paths of the captcha map as they do in the page.
	/// The image is a PNG of the challenge text (the question in LogicalQuestionAnswer mode, never its answer), or the
	/// chosen picture of CaptchaImagesPath. The audio is the sound files of the characters of that text, in order: a file
	/// of CaptchaSoundsPath named after the character (e.g. "a.wav", "7.mp3"); WAV files are joined into one WAV.
	/// </remarks>
	public class CaptchaImageHandler : IHttpHandler, IReadOnlySessionState
	{
		#region Constants

		/// <summary>
		/// The file name under which the handler is registered.
		/// </summary>
		public const string HandlerPath = "WebCaptchaImage.axd";

		internal const string ImageRequest = "image";
		internal const string AudioRequest = "audio";

		private const string InfoKey = "CaptchaImageInfo_";
		internal const string ImagesPathKey = "CaptchaImagesPath_";
		internal const string ImagesPathExtensionKey = "CaptchaImagesPathExtension_";
		internal const string SoundsPathKey = "CaptchaSoundsPath_";
		internal const string DictionaryModeKey = "CaptchaDictionaryMode_";

		#endregion //Constants

		#region Session

		/// <summary>
		/// Keeps the current challenge of the captcha for the handler.
		/// </summary>
		internal static void SaveInfo(HttpSessionState session, string id, CaptchaImageInfo info)
		{
			session[InfoKey + id] = info;
		}

		/// <summary>
		/// Returns the challenge the captcha showed last in the session; null when none.
		/// </summary>
		internal static CaptchaImageInfo GetInfo(HttpSessionState session, string id)
		{
			return session[InfoKey + id] as CaptchaImageInfo;
		}

		#endregion //Session

		#region IHttpHandler

		/// <summary>
		/// Gets whether one handler serves several requests.
		/// </summary>
		public bool IsReusable
		{
			get { return true; }
		}

		/// <summary>
		/// Writes the image or the audio of the captcha named by the request; 404 when the session holds no challenge for it.
		/// </summary>
		public void ProcessRequest(HttpContext context)
		{
			HttpRequest request = context.Request;
			HttpResponse response = context.Response;
			HttpSessionState session = context.Session;
			string id = request.QueryString["id"];
			CaptchaImageInfo info = session == null || string.IsNullOrEmpty(id) ? null : GetInfo(session, id);
			if (info == null)
			{
				NotFound(response);
				return;
			}
			response.Cache.SetCacheability(HttpCacheability.NoCache);
			response.Cache.SetNoStore();

			// in LogicalQuestionAnswer mode the value is the answer: only the question may be shown or spoken
			string text = info.Value ?? string.Empty;
			if (session[DictionaryModeKey + id] as string == CaptchaDictionaryMode.LogicalQuestionAnswer.ToString())
				text = info.Question ?? string.Empty;

			if (request.QueryString["t"] == AudioRequest)
			{
				string soundsPath = session[SoundsPathKey + id] as string;
				if (string.IsNullOrEmpty(soundsPath) || !WriteAudio(response, context.Server.MapPath(soundsPath), text))
					NotFound(response);
				return;
			}

			string imagesPath = session[ImagesPathKey + id] as string;
			string extension = session[ImagesPathExtensionKey + id] as string;
			if (!string.IsNullOrEmpty(imagesPath) && !string.IsNullOrEmpty(extension))
			{
				string file = Path.Combine(context.Server.MapPath(imagesPath), info.Value + extension);
				if (File.Exists(file))
				{
					response.ContentType = MimeType(extension);
					response.WriteFile(file);
					return;
				}
			}
			response.ContentType = "image/png";
			byte[] png = DrawImage(info, text);
			response.OutputStream.Write(png, 0, png.Length);
		}

		#endregion //IHttpHandler

		#region Image

		/// <summary>
		/// Draws the text on noise: each character with its own tilt and height, then lines across it, as a PNG.
		/// </summary>
		internal static byte[] DrawImage(CaptchaImageInfo info, string text)
		{
			int width = Math.Max(info.Width, 20);
			int height = Math.Max(info.Height, 10);
			Random random = new Random();
			Color foreColor = Color.FromArgb(info.FontColor);
			using (Bitmap bitmap = new Bitmap(width, height, PixelFormat.Format24bppRgb))
			using (Graphics graphics = Graphics.FromImage(bitmap))
			{
				graphics.SmoothingMode = SmoothingMode.AntiAlias;
				graphics.TextRenderingHint = TextRenderingHint.AntiAlias;
				graphics.Clear(Color.FromArgb(info.BackgroundColor));

				using (Pen pen = new Pen(Color.FromArgb(80, foreColor), 1))
				{
					for (int i = 0; i < width * height / 60; i++)
					{
						int x = random.Next(width), y = random.Next(height);
						graphics.DrawEllipse(pen, x, y, 1, 1);
					}
				}

				if (text.Length > 0)
				{
					float cell = (float)width / text.Length;
					float size = Math.Max(6f, Math.Min(height * 0.6f, cell * 1.2f));
					using (FontFamily family = GetFontFamily(info.FontFamily))
					using (Font font = new Font(family, size, FontStyle.Bold, GraphicsUnit.Pixel))
					using (Brush brush = new SolidBrush(foreColor))
					using (StringFormat format = new StringFormat())
					{
						format.Alignment = StringAlignment.Center;
						format.LineAlignment = StringAlignment.Center;
						for (int i = 0; i < text.Length; i++)
						{
							GraphicsState state = graphics.Save();
							graphics.TranslateTransform(cell * (i + 0.5f), height / 2f + random.Next(-height / 8, height / 8 + 1));
							graphics.RotateTransform(random.Next(-25, 26));
							graphics.DrawString(text[i].ToString(), font, brush, 0, 0, format);
							graphics.Restore(state);
						}
					}
				}

				using (Pen pen = new Pen(foreColor, Math.Max(1, height / 25)))
				{
					for (int i = 0; i < 3; i++)
						graphics.DrawBezier(pen, 0, random.Next(height), random.Next(width), random.Next(height), random.Next(width), random.Next(height), width, random.Next(height));
				}

				using (MemoryStream stream = new MemoryStream())
				{
					bitmap.Save(stream, ImageFormat.Png);
					return stream.ToArray();
				}
			}
		}

		private static FontFamily GetFontFamily(string name)
		{
			if (!string.IsNullOrEmpty(name))
			{
				try
				{
					return new FontFamily(name);
				}
				catch (ArgumentException)
				{
				}
			}
			return new FontFamily(GenericFontFamilies.SansSerif);
		}

		private static string MimeType(string extension)
		{
			switch (extension.ToLowerInvariant())
			{
				case ".png": return "image/png";
				case ".gif": return "image/gif";
				case ".jpg":
				case ".jpeg": return "image/jpeg";
				case ".wav": return "audio/wav";
				case ".mp3": return "audio/mpeg";
				case ".ogg": return "audio/ogg";
				default: return "application/octet-stream";
			}
		}

		#endregion //Image

		#region Audio

		/// <summary>
		/// Writes the sound files of the characters of the text, in order; false when the folder has none of them.
		/// </summary>
		private static bool WriteAudio(HttpResponse response, string folder, string text)
		{
			if (!Directory.Exists(folder))
				return false;
			Dictionary<string, string> files = new Dictionary<string, string>();
			foreach (string file in Directory.GetFiles(folder))
			{
				string name = Path.GetFileNameWithoutExtension(file);
				if (!files.ContainsKey(name))
					files[name] = file;
			}
			List<string> sounds = new List<string>();
			foreach (char c in text)
			{
				string file;
				// an exact name first ("A" and "a" may sound alike but be stored apart), then either case
				if (files.TryGetValue(c.ToString(), out file) || files.TryGetValue(char.ToLowerInvariant(c).ToString(), out file) ||
					files.TryGetValue(char.ToUpperInvariant(c).ToString(), out file))
					sounds.Add(file);
			}
			if (sounds.Count == 0)
				return false;

			string extension = Path.GetExtension(sounds[0]);
			response.ContentType = MimeType(extension);
			byte[] audio = string.Equals(extension, ".wav", StringComparison.OrdinalIgnoreCase) ? JoinWave(sounds) : null;
			if (audio == null)
			{
				// formats made of frames (MP3) play when the files follow one another
				using (MemoryStream stream = new MemoryStream())
				{
					foreach (string file in sounds)
					{
						byte[] bytes = File.ReadAllBytes(file);
						stream.Write(bytes, 0, bytes.Length);
					}
					audio = stream.ToArray();
				}
			}
			response.OutputStream.Write(audio, 0, audio.Length);
			return true;
		}

		/// <summary>
		/// Joins the sample data of WAV files into one WAV with the format of the first; null when a file is not a WAV of that format.
		/// </summary>
		private static byte[] JoinWave(List<string> files)
		{
			byte[] format = null;
			using (MemoryStream data = new MemoryStream())
			{
				foreach (string file in files)
				{
					byte[] bytes = File.ReadAllBytes(file);
					if (bytes.Length < 12 || BitConverter.ToInt32(bytes, 0) != 0x46464952 || BitConverter.ToInt32(bytes, 8) != 0x45564157)
						return null;
					byte[] fileFormat = null;
					for (int position = 12; position + 8 <= bytes.Length; )
					{
						int chunk = BitConverter.ToInt32(bytes, position);
						int size = Math.Min(BitConverter.ToInt32(bytes, position + 4), bytes.Length - position - 8);
						if (size < 0)
							return null;
						if (chunk == 0x20746D66)
						{
							fileFormat = new byte[size];
							Array.Copy(bytes, position + 8, fileFormat, 0, size);
						}
						else if (chunk == 0x61746164)
						{
							if (fileFormat == null)
								return null;
							if (format == null)
								format = fileFormat;
							else if (!SameBytes(format, fileFormat))
								return null;
							data.Write(bytes, position + 8, size);
						}
						// chunks are word aligned
						position += 8 + size + (size & 1);
					}
				}
				if (format == null)
					return null;

				using (MemoryStream wave = new MemoryStream())
				using (BinaryWriter writer = new BinaryWriter(wave))
				{
					writer.Write(0x46464952); // "RIFF"
					writer.Write(4 + 8 + format.Length + 8 + (int)data.Length);
					writer.Write(0x45564157); // "WAVE"
					writer.Write(0x20746D66); // "fmt "
					writer.Write(format.Length);
					writer.Write(format);
					writer.Write(0x61746164); // "data"
					writer.Write((int)data.Length);
					data.WriteTo(wave);
					writer.Flush();
					return wave.ToArray();
				}
			}
		}

		private static bool SameBytes(byte[] a, byte[] b)
		{
			if (a.Length != b.Length)
				return false;
			for (int i = 0; i < a.Length; i++)
			{
				if (a[i] != b[i])
					return false;
			}
			return true;
		}

		#endregion //Audio

		private static void NotFound(HttpResponse response)
		{
			response.StatusCode = 404;
			response.ContentType = "text/plain";
		}
	}

	#endregion //CaptchaImageHandler
}
