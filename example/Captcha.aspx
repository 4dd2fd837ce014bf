<%@ Page Language="C#" %>
<%@ Register Assembly="Fensarix.Web.v14.1" Namespace="Infragistics.Web.UI.EditorControls" TagPrefix="ig" %>
<script runat="server">
	WebCaptcha[] Captchas
	{
		get { return new WebCaptcha[] { Digits, Words, Question, Picture, Honeypot, Timeout }; }
	}

	protected void Page_PreInit(object sender, EventArgs e)
	{
		// ?only=ID leaves that captcha alone on the page, so that Page.IsValid speaks for it alone
		string only = Request.QueryString["only"];
		if (only != null)
		{
			foreach (WebCaptcha captcha in Captchas)
				if (captcha.ID != only)
					captcha.Parent.Parent.Controls.Remove(captcha.Parent);
		}
	}

	protected void Page_PreRender(object sender, EventArgs e)
	{
		if (!IsPostBack)
			return;
		foreach (WebCaptcha captcha in Captchas)
			if (captcha.Parent.Parent != null)
				Log(captcha.ID + ": IsValid=" + captcha.IsValid + " ErrorMessage=" + captcha.ErrorMessage);
		try
		{
			Log("Page.IsValid=" + Page.IsValid);
		}
		catch (HttpException)
		{
			Log("Page not validated");
		}
	}

	void Log(string line)
	{
		Result.Text += Server.HtmlEncode(line) + "<br />";
	}
</script>
<!DOCTYPE html>
<html>
<head runat="server">
	<title>Captcha</title>
</head>
<body>
	<form id="form1" runat="server">
		<h1>Captcha</h1>
		<asp:Panel ID="DigitsPanel" runat="server" GroupingText="Digits, with audio">
			<ig:WebCaptcha ID="Digits" runat="server" CaptchaSoundsPath="captcha/sounds" ErrorMessage="The digits do not match.">
				<CaptchaImageSettings TextLength="5" CharacterSet="0123456789" EnableUniqueChars="true" />
				<SubmitButton Text="Submit" />
			</ig:WebCaptcha>
		</asp:Panel>
		<asp:Panel ID="WordsPanel" runat="server" GroupingText="A word of the dictionary">
			<ig:WebCaptcha ID="Words" runat="server" CaptchaDictionaryMode="Words" CaptchaDictionaryPath="captcha/words.txt" ErrorMessage="The word does not match."
				CaptchaInfoTextLabel="Type the word you see">
				<CaptchaImageSettings Width="240px" Height="60px" FontColor="DarkGreen" BackgroundColor="Honeydew" />
				<SubmitButton Text="Submit" />
			</ig:WebCaptcha>
		</asp:Panel>
		<asp:Panel ID="QuestionPanel" runat="server" GroupingText="A question, in validation group Quiz">
			<ig:WebCaptcha ID="Question" runat="server" CaptchaDictionaryMode="LogicalQuestionAnswer" CaptchaDictionaryPath="captcha/questions.txt"
				ValidationGroup="Quiz" ErrorMessage="That is not the answer.">
				<SubmitButton Text="Answer" ValidationGroup="Quiz" />
			</ig:WebCaptcha>
		</asp:Panel>
		<asp:Panel ID="PicturePanel" runat="server" GroupingText="Name the shape">
			<ig:WebCaptcha ID="Picture" runat="server" CaptchaImagesPath="captcha/pictures" ErrorMessage="That is not the shape.">
				<CaptchaImageSettings Width="120px" Height="60px" />
				<SubmitButton Text="Submit" />
			</ig:WebCaptcha>
		</asp:Panel>
		<asp:Panel ID="HoneypotPanel" runat="server" GroupingText="Invisible input field">
			<ig:WebCaptcha ID="Honeypot" runat="server" ProtectionMode="InvisibleInputField" ErrorMessage="A bot filled the hidden field.">
				<SubmitButton Text="Submit" />
			</ig:WebCaptcha>
		</asp:Panel>
		<asp:Panel ID="TimeoutPanel" runat="server" GroupingText="Form submission timeout (2 seconds)">
			<ig:WebCaptcha ID="Timeout" runat="server" ProtectionMode="FormSubmissionTimeout" FormSubmissionTimeoutSeconds="2" ErrorMessage="The form was sent too fast.">
				<SubmitButton Text="Submit" />
			</ig:WebCaptcha>
		</asp:Panel>
		<p><asp:Label ID="Result" runat="server" EnableViewState="false" /></p>
	</form>
</body>
</html>
