/*
 * Protects a form against automated submission in one of three ways: a text challenge the user
 * must type back, a hidden text box that only bots fill in, or a check on the time between serving
 * and posting the form. Most settings are read and written through RunBot with a default, and
 * per-user data such as the previous challenge, file paths and form timestamps sits in session
 * unless the page type is named IGPage. OnInit registers encrypted control state and adds the
 * control to the page validators; LoadControlState then restores Value and PreviousValue. OnLoad
 * copies paths to session, loads the dictionary file and validates the input, and OnPreRender
 * saves the old challenge, picks a new one and logs the form time. Callbacks rerun OnPreRender and
 * send back client state plus freshly rendered contents, and a small flags object for calendar
 * auto-postback settings follows the control.
 */
namespace Infragistics.Web.UI.EditorControls
{
    #region Using Directives

    using System;
    using System.ComponentModel;
    using System.Security.Permissions;
    using System.Web;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    using System.Text;
    using System.Collections.Generic;
    using System.Drawing.Design;
    using Infragistics.Web.UI.Framework;
    using System.Drawing;
    using Infragistics.Shared;
    using Infragistics.Web.UI.LayoutControls;
    using Infragistics.Web.UI.Shared;
    using System.IO;
    using System.Security.Cryptography;
    using Infragistics.Web.ClientUtility;
    using Infragistics.Web.UI;
    using Infragistics.Shared.Serialization;
    using SR = Infragistics.Web.UI.SR;

    #endregion Using Directives

    [ToolboxBitmap(typeof(WebCaptcha), "WebCaptcha.png")]
    [UltraLicense("WebCaptcha")]
    [Designer("Infragistics.Web.UI.Design.WebCaptchaDesigner,Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb")]
    [LicenseProvider(typeof(UltraLicenseProvider))]
    [ToolboxData("<{0}:WebCaptcha runat=\"server\" Width=\"250px\"></{0}:WebCaptcha>")]
    [ParseChildren(true)]
    [PersistChildren(false)]
    [ValidationProperty("InputValue")]
    public class WebCaptcha : ControlMain, IValidator, IPostBackDataHandler, INamingContainer
    {
        #region Members

        /// <summary>
        /// Built in the constructor and exposed as InputValueEditor; its Value is the user's answer
        /// unless CaptchaEditorID names another control.
        /// </summary>
        private WebTextEditor _textEditor;
        /// <summary>
        /// Hidden field for the InvisibleInputField mode; Validate fails the input whenever its
        /// Text is not empty.
        /// </summary>
        private TextBox _textBox;
        /// <summary>
        /// Created on first read of CaptchaImageSettings; RandomString reads its length, character
        /// set and uniqueness flag, and Validate reads its case-sensitivity flag.
        /// </summary>
        private CaptchaImageSettings _imageSettings;
        /// <summary>
        /// Created on first read of SubmitButton unless a setter supplied one first.
        /// </summary>
        private SubmitButton _submitButton;
        /// <summary>
        /// Created on first read of RefreshButton; there is no setter.
        /// </summary>
        private CaptchaImageButton _refreshButton;
        private CaptchaImageButton _audioButton;
        private bool _isValid;
        /// <summary>
        /// Holds the last array loaded or saved as control state: slot 0 is Value, slot 1 is
        /// PreviousValue.
        /// </summary>
        private object[] _controlState;

        #endregion // Members

        #region Constructor

        public WebCaptcha()
        {
            // Creates a WebTextEditor, a WebTextEditor is used to enter the captcha input value
            this._textEditor = new WebTextEditor();
            this._textEditor.ReadOnly = false;
            this._textEditor.TextMode = TextBoxMode.SingleLine;
            this._textEditor.ID = this.ID + "_editor";
            // The editor's width is set to the default captcha image width.
            this._textEditor.Width = CaptchaImageSettings.DefaultImageWidth;
            // Placeholder text shown while the editor is empty, taken from the localized
            // resources.
            this._textEditor.NullText = SR.GetString("LS_C_DefaultNullText");

            // Creates a plain TextBox control which is used for the "InvisibleInputField" protection mode.
            // This textbox is initially hidden from the view of the user by CSS and should never be filled in by
            // the end user.
            // Bots, however, will fill in all fields they come across by default - even invisible ones.
            // This allows us to detect bot submissions
            this._textBox = new TextBox();
            this._textBox.Text = string.Empty;
            this._textBox.ID = this.ID + "_textbox";
            // Both display none and visibility hidden are set, so the box takes no room and is not
            // seen, yet it is still a normal input that posts back, which is what lets Validate
            // see text a bot typed into it.
            this._textBox.Style.Add(HtmlTextWriterStyle.Display, "none");
            this._textBox.Style.Add(HtmlTextWriterStyle.Visibility, "hidden");
        }

        #endregion //Constructor

        #region Base Class Overrides

        #region ClientEvents
        /// <summary>
        /// Object that contains client-side events associated with the <b>CaptchaClientEvents</b>.
        /// </summary>
        [LocalizedCategory("LC_Behavior")]
        [LocalizedDescription("LD_ClientEvents")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        new public CaptchaClientEvents ClientEvents
        {
            get
            {
                // The cast holds as long as the events object comes from CreateClientEvents below,
                // which always builds a CaptchaClientEvents.
                return (CaptchaClientEvents)this.GetClientEventsObject();
            }
        }

        protected override ClientEventsBase CreateClientEvents()
        {
            // Passing IsTrackingViewState lets the new events object start tracking changes if the
            // control already is.
            return new CaptchaClientEvents(this, this.IsTrackingViewState);
        }
        #endregion // ClientEvents

        #region CreateRunBot
        /// <summary>
        /// Creates the runbot calls
        /// </summary>
        /// <returns></returns>
        protected override RunBot CreateRunBot()
        {
            // CaptchaBot is the store behind every RunBot.GetValue and RunBot.SetValue call in
            // this class, so all those properties live in it.
            return new CaptchaBot(this);
        }
        #endregion // CreateRunBot

        #region CreateRenderer
        /// <summary>
        /// createrenderer
        /// </summary>
        /// <returns></returns>
        protected override RendererBase CreateRenderer()
        {
            // CallbackRender casts Renderer to CaptchaRenderer, so the type built here has to stay
            // a CaptchaRenderer.
            return new CaptchaRenderer();
        }
        #endregion // CreateRenderer

        #region Create visual Tree

        // create the child controls for this particular user control
        protected override void CreateChildControls()
        {
            // The base runs first, then three children are added in order: the answer editor, the
            // hidden box and the submit button; the refresh and audio buttons are not added here.
            base.CreateChildControls();

            // Add the InputValueEditor, which is the interface for the user to enter the captcha text
            this.Controls.Add(this.InputValueEditor);

            // Add the invisible textbox
            this.Controls.Add(this.InvisibleTextBox);

            // Add the submit button
            this.Controls.Add(this.SubmitButton);

        }
        #endregion // Create visual tree

        #region OnLoad

        protected override void OnLoad( EventArgs e )
        {
            // The base load runs before the session check, so it happens even when the rest of the
            // method is skipped.
            base.OnLoad(e);

            // If there is no session this control cannot function
            try
            {
                // The work below needs a page whose type is not named IGPage and a usable session;
                // reading Page.Session throws when session state is turned off, and both the else
                // path and the catch return early, so no dictionary is loaded and no validation
                // runs.
                if( this.Page != null &&
                    this.Page.GetType().Name != "IGPage" &&
                    this.Page.Session != null )
                {
                    // Force an accessor on the Session object to make sure it is available and working
                    HttpSessionState session = this.Page.Session; 
                }
                else
                {
                    // Forms based project, or session not available to insert the session id
                    return;
                }
            }
            catch( System.Exception )
            {
                // Forms based project, or session not available to insert the session id
                return;
            }

            if (this.Page.GetType().Name != "IGPage")
            {
                // Keys are a fixed prefix from CaptchaImageHandler plus UniqueID, so two captchas
                // in one session keep separate entries.
                this.Page.Session[CaptchaImageHandler.SoundsPathKey + this.UniqueID] = this.CaptchaSoundsPath;
                this.Page.Session[CaptchaImageHandler.ImagesPathKey + this.UniqueID] = this.CaptchaImagesPath;
            }

            if (this.Page.GetType().Name != "IGPage")
            {
                // The mode is stored as its enum name string, not as a number.
                this.Page.Session[CaptchaImageHandler.DictionaryModeKey + this.UniqueID] = this.CaptchaDictionaryMode.ToString();
            }

            // A collection is loaded only while it is still null, and only for the matching mode;
            // in Off mode nothing is read from disk.
            if( this.DictionaryWords == null && this.CaptchaDictionaryMode == CaptchaDictionaryMode.Words )
            {
                // Initalize the DictionaryWords collection
                this.DictionaryWords = new List<string>();

                // Load the text dictionary if specified
                if( File.Exists( HttpContext.Current.Server.MapPath( this.CaptchaDictionaryPath ) ) )
                {
                    // MapPath turns the virtual path into a disk path; when the file is missing
                    // the list stays empty, and OnPreRender's Count check then skips the Words
                    // branch, leaving Value as it was.
                    TextReader trDictionaryWords = new StreamReader( HttpContext.Current.Server.MapPath( this.CaptchaDictionaryPath ) );
                    string sWord = null;

                    while( ( sWord = trDictionaryWords.ReadLine() ) != null )
                    {
                        // Each line becomes one word as read, blank lines included.
                        this.DictionaryWords.Add( sWord );
                    }

                    trDictionaryWords.Close();
                }
            }
            else if( this.DictionaryQuestions == null && this.CaptchaDictionaryMode == CaptchaDictionaryMode.LogicalQuestionAnswer )
            {
                this.DictionaryQuestions = new Dictionary<string, string>();

                // Load the text dictionary if specified
                if( File.Exists( HttpContext.Current.Server.MapPath( this.CaptchaDictionaryPath ) ) )
                {
                    TextReader trDictionaryQuestions = new StreamReader( HttpContext.Current.Server.MapPath( this.CaptchaDictionaryPath ) );
                    string sQuestion = null;
                    string sAnswer = null;

                    // Files need to be exact - Each line should contain a question followed by an answer on the next line
                    while( ( sQuestion = trDictionaryQuestions.ReadLine() ) != null &&
                           ( sAnswer = trDictionaryQuestions.ReadLine() ) != null )
                    {
                        this.DictionaryQuestions.Add( sQuestion, sAnswer );
                    }

                    trDictionaryQuestions.Close();

                    // AllKeys is a copy of the questions in the dictionary's own order, so
                    // OnPreRender can pick a question by index; if the file is missing it stays
                    // unset, but the empty dictionary keeps OnPreRender from reaching it.
                    this.AllKeys = new string[this.DictionaryQuestions.Count];
                    this.DictionaryQuestions.Keys.CopyTo( this.AllKeys, 0 );
                }
            }

            //Validate
            this.Validate();
            // Validate runs during Load, before OnPreRender replaces Value, so the input is
            // checked against the challenge restored from control state; a non-empty group also
            // asks the page to validate that group.
            if( this.ValidationGroup != string.Empty )
            {
                this.Page.Validate( this.ValidationGroup );
            }
        }

        #endregion OnLoad

        #region OnPreRender
        protected override void OnPreRender( EventArgs e )
        {
            // If there is no session this control cannot function
            try
            {
                // Same guard as OnLoad, but here the base PreRender still runs before returning,
                // so the control renders without a new challenge or a new timeout entry.
                if( this.Page != null &&
                    this.Page.GetType().Name != "IGPage" &&
                    this.Page.Session != null )
                {
                    // Force an accessor on the Session object to make sure it is available and working
                    HttpSessionState session = this.Page.Session; 
                }
                else
                {
                    // Forms based project, or session not available to insert the session id
                    base.OnPreRender( e );

                    return;
                }
            }
            catch( System.Exception )
            {
                // Forms based project, or session not available to insert the session id
                base.OnPreRender( e );
                return;
            }
            // Set the previous value equal to the value that has been set
            this.PreviousValue = this.Value;

            // Create a value for the Captcha
            if( this.CaptchaImagesPath != "" )
            {
                // An images folder takes priority over every dictionary mode; an empty path or a
                // folder that does not exist leaves Value unchanged from this branch.
                if( Directory.Exists( HttpContext.Current.Server.MapPath( this.CaptchaImagesPath ) ) )
                {
                    string[] fileNames = Directory.GetFiles( HttpContext.Current.Server.MapPath( this.CaptchaImagesPath ) );

                    // One file is picked at random and its bare name without extension becomes the
                    // answer, so a folder holding x7k2.png gives the answer x7k2.
                    int rndFileIndex = WebCaptcha.NextRandomIndex( fileNames.Length );

                    string sFileName = fileNames[rndFileIndex];

                    string sTrim = HttpContext.Current.Server.MapPath( this.CaptchaImagesPath );

                    // Removing the mapped folder path and one separator leaves just the file name.
                    sFileName = sFileName.Replace( sTrim + Path.DirectorySeparatorChar, "" );

                    if( this.Page.GetType().Name != "IGPage" )
                    {
                        // The extension is taken from the first dot onward, so a file named
                        // a.b.png stores .b.png here and sets Value to a.
                        this.Page.Session[CaptchaImageHandler.ImagesPathExtensionKey + this.UniqueID] = sFileName.Substring( sFileName.IndexOf( '.' ), sFileName.Length - sFileName.IndexOf( '.' ) );
                    }
                    this.Value = sFileName.Substring( 0, sFileName.IndexOf( '.' ) );
                }
            }
            else if( this.CaptchaDictionaryMode == CaptchaDictionaryMode.Words &&
                     this.DictionaryWords != null &&
                     this.DictionaryWords.Count > 0 )
            {
                // In Words mode the answer is a random line of the dictionary, compared as typed
                // against the user's input.
                int rndWordIndex = WebCaptcha.NextRandomIndex( this.DictionaryWords.Count );
                this.Value = this.DictionaryWords[rndWordIndex];
            }
            else if( this.CaptchaDictionaryMode == CaptchaDictionaryMode.LogicalQuestionAnswer &&
                     this.DictionaryQuestions != null &&
                     this.DictionaryQuestions.Count > 0 )
            {
                // The index is drawn over AllKeys, which mirrors the dictionary's keys, so
                // question and answer come from the same entry.
                int rndQuestionIndex = WebCaptcha.NextRandomIndex( this.DictionaryQuestions.Count );

                // The value is the captcha answer
                this.Value = this.DictionaryQuestions[this.AllKeys[rndQuestionIndex]];

                // The challenge value is the captcha question
                this.ChallengeValue = this.AllKeys[rndQuestionIndex];
            }
            else if( this.CaptchaDictionaryMode == CaptchaDictionaryMode.Off )
            {
                // Values will be auto-generated based on the Captcha Image Settings 
                this.Value = this.RandomString( false );
            }

            // Clear the editor in which the end user enters the Captcha value
            this.InputValueEditor.Value = string.Empty;

            // Each render of a timeout form gets a new GUID and drops the entry of the last one,
            // so an old copy of the form posted again finds no timestamp and Validate treats it as
            // served just now.
            if( this.ProtectionMode == ProtectionMode.FormSubmissionTimeout )
            {
                // Generate a guid to be used as the key to log the time this form was generated
                string sGuid = Guid.NewGuid().ToString();
                // the form that was sent is used up
                if( this.Page.GetType().Name != "IGPage" )
                    this.Page.Session.Remove( this.FormSubmissionTimeoutGuid );
                // The GUID lives in RunBot so the postback brings it back to Validate, which uses
                // it to look up the logged ticks.
                this.FormSubmissionTimeoutGuid = sGuid;

                if( this.Page.GetType().Name != "IGPage" )
                {
                    // Log the time this form was generated based upon the random guid
                    this.Page.Session[this.FormSubmissionTimeoutGuid] = DateTime.Now.Ticks;
                }
            }

            // The base runs last so rendering sees the new Value, ChallengeValue and GUID.
            base.OnPreRender( e );
        }
        #endregion // OnPreRender

        #region CallbackCreated
        /// <summary>
        /// Inherited from ControlMain: the refresh callback makes a new challenge, as OnPreRender does (callbacks skip PreRender)
        /// </summary>
        /// <param name="callbackObject"></param>
        protected override void CallbackCreated( CallbackObject callbackObject )
        {
            this.OnPreRender( EventArgs.Empty );
        }
        #endregion // CallbackCreated

        #region CallbackRender
        /// <summary>
        /// inherited
        /// </summary>
        /// <param name="callbackObject"></param>
        protected override void CallbackRender( CallbackObject callbackObject )
        {
            // Two strings go back to the client in this order: the serialized client state first,
            // then the rendered contents.
            StringBuilder sbNewClientState = new StringBuilder();
            ( (IClientState)this.RunBot ).WriteClientState( sbNewClientState );
            callbackObject.ReturnList.Add( sbNewClientState.ToString() );

            StringWriter stringWriter = new StringWriter();
            // Wrapping a StringWriter captures the markup as a string instead of writing it to the
            // response.
            HtmlTextWriter textWriter = new HtmlTextWriter( stringWriter );
            ( (CaptchaRenderer)this.Renderer ).RenderContents( textWriter );
            callbackObject.ReturnList.Add( stringWriter.ToString() );
        }
        #endregion // CallbackRender
        #endregion

        #region Infragistics Mandated MISC Overrides

        #region BackColor

        /// <summary>
        /// These four overrides only pass through to the base getter; their attributes hide
        /// BackColor, BorderColor, BorderStyle and BorderWidth from the property grid, editor
        /// completion and designer serialization.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override Color BackColor
        {
            get { return base.BackColor; }
        }
        #endregion

        #region BorderColor

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Color BorderColor
        {
            get { return base.BorderColor; }
        }
        #endregion

        #region BorderStyle

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public override BorderStyle BorderStyle
        {
            get { return base.BorderStyle; }
        }
        #endregion

        #region BorderWidth

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Unit BorderWidth
        {
            get { return base.BorderWidth; }
        }
        #endregion
        #endregion //Infragistics Mandated MISC Overrides

        #region Private Methods

        #region RandomString

        // method to return the random string
        private string RandomString( bool lowerCase )
        {
            // Builds exactly TextLength characters drawn from CharacterSet.
            StringBuilder sbRandomString = new StringBuilder();
            char cNext;

            for( int i = 0; i < this.CaptchaImageSettings.TextLength; i++ )
            {
                // get the random element from the list of characters
                do
                {
                    // A character is drawn again while unique characters are on, TextLength does
                    // not exceed the set size, and the character is already used; with set ABC and
                    // length 3 the result is an ordering of A, B and C, while length 4 allows
                    // repeats so the loop cannot run forever.
                    cNext = this.CaptchaImageSettings.CharacterSet[WebCaptcha.NextRandomIndex( this.CaptchaImageSettings.CharacterSet.Length )];
                }
                while( this.CaptchaImageSettings.EnableUniqueChars && this.CaptchaImageSettings.TextLength <= this.CaptchaImageSettings.CharacterSet.Length && sbRandomString.ToString().IndexOf( cNext ) >= 0 );

                sbRandomString.Append( cNext );
            }

            // ToLower uses the current culture; the only caller here passes false, keeping the
            // characters as drawn.
            if( lowerCase )
                return sbRandomString.ToString().ToLower();

            return sbRandomString.ToString();
        }
        #endregion

        #region NextRandomIndex

        // returns a random index in the range [0, maxValue), or 0 when maxValue is not positive
        private static int NextRandomIndex( int maxValue )
        {
            if( maxValue <= 0 )
                return 0;

            // Four bytes from the cryptographic generator are read as an unsigned 32-bit number
            // and reduced modulo maxValue; if that number were 4000000000 and maxValue 7, the
            // result would be 3, and since it stays below maxValue the cast to int cannot
            // overflow.
            byte[] buffer = new byte[4];
            using( RandomNumberGenerator rng = RandomNumberGenerator.Create() )
            {
                rng.GetBytes( buffer );
            }

            return (int)( BitConverter.ToUInt32( buffer, 0 ) % (uint)maxValue );
        }
        #endregion

        #endregion  // Private methods

        #region Properties
        #region Public Properties
        #region Behavioral properties

        #region ErrorMessage
        [LocalizedDescription("LD_C_LP_ErrorMessage")]
        [DefaultValue("")]
        public string ErrorMessage
        {
            get
            {
                // A custom message set through the setter is stored here; when it is empty, each
                // branch falls back to the localized text for the current mode.
                string sErrorMessage = this.RunBot.GetValue( "igc_errormsg", string.Empty );

                // In design mode a message is always returned, custom or default for the mode,
                // without looking at validity.
                if( this.DesignMode )
                {
                    if( this.ProtectionMode == ProtectionMode.Captcha )
                    {
                        return sErrorMessage != string.Empty ? sErrorMessage : SR.GetString( "ProtectionCaptchaError" );
                    }
                    else if( this.ProtectionMode == ProtectionMode.FormSubmissionTimeout )
                    {
                        return sErrorMessage != string.Empty ? sErrorMessage : SR.GetString( "ProtectionTimeoutError" );
                    }
                    else
                    {
                        return sErrorMessage != string.Empty ? sErrorMessage : SR.GetString( "ProtectionTextBoxError" );
                    }
                }

                // A first request with nothing typed shows no message.
                if( !this.Page.IsPostBack &&
                    this.InputValue == string.Empty )
                    return string.Empty;

                // A callback shows no message, matching Validate, which does nothing during
                // callbacks.
                if( this.RunBot.IsCallback )
                    return string.Empty;


                // Modes are tested as Captcha, then FormSubmissionTimeout, and every other mode
                // falls to the hidden-text-box branch and its message.
                if( this.ProtectionMode == ProtectionMode.Captcha )
                {
                    if( ! this.IsValid )
                    {
                        return sErrorMessage != string.Empty ? sErrorMessage : SR.GetString( "ProtectionCaptchaError" );
                    }

                    return string.Empty;
                }
                else if( this.ProtectionMode == ProtectionMode.FormSubmissionTimeout )
                {
                    if( ! this.IsValid )
                    {
                        return sErrorMessage != string.Empty ? sErrorMessage : SR.GetString( "ProtectionTimeoutError" );
                    }

                    return string.Empty;
                }
                else
                {
                    if( !this.IsValid )
                    {
                        return sErrorMessage != string.Empty ? sErrorMessage : SR.GetString( "ProtectionTextBoxError" );
                    }

                    return string.Empty;
                }
            }
            set
            {
                // Property is implemented by the IValidator interface
                this.RunBot.SetValue( "igc_errormsg", value );
            }
        }
        #endregion
        #region IsValid
        [LocalizedDescription("LD_C_LP_IsValid")]
        [DefaultValue(false)]
        public bool IsValid
        {
            get
            {
                // Property is implemented by the IValidator interface
                return this.RunBot.GetValue( "igc_valid", false );
            }
            set
            {
                // Property is implemented by the IValidator interface
                this.RunBot.SetValue( "igc_valid", value );
            }
        }
        #endregion // IsValid

        #region Validate
        /// <summary>
        /// Allows the captcha control to start the process of validation
        /// </summary>
        public void Validate()
        {
            // During a callback IsValid keeps whatever was stored before.
            if( this.RunBot.IsCallback )
                return;

            if( this.ProtectionMode == ProtectionMode.Captcha )
            {
                // OnPreRender copies Value into PreviousValue before drawing a new one, and
                // control state brings the new Value back on postback; if both are still equal, no
                // new challenge was drawn between the two requests, so the input is rejected
                // before it is compared.
                if( this.Value.Equals( this.PreviousValue ) && this.Page.IsPostBack )
                {
                    // We are on a postback, and the user did not hit refresh.
                    // Which means the previous value is the same as the current value
                    // which in turn means the user wasn't presented with a new challenge
                    this.IsValid = false;
                    return;
                }

                // Without case sensitivity both sides are lowered with the invariant culture, so
                // AbC matches abc; with it, AbC does not match abc.
                if( ( !this.CaptchaImageSettings.EnableCaseSensitivity && this.Value.ToLowerInvariant().Equals( this.InputValue.ToLowerInvariant() ) ) ||
                    ( this.CaptchaImageSettings.EnableCaseSensitivity && this.Value.Equals( this.InputValue ) ) )
                {
                    this.IsValid = true;
                    return;
                }

                this.IsValid = false;
            }
            else if( this.ProtectionMode == ProtectionMode.InvisibleInputField )
            {
                // If the text field has been written to, do not validate
                if( this.InvisibleTextBoxValue != string.Empty )
                {
                    this.IsValid = false;
                    return;
                }

                this.IsValid = true;
            }
            else
            {
                // If this is not a postback it is a non-validated postback
                if( !this.Page.IsPostBack )
                {
                    this.IsValid = true;
                    return;
                }

                // This is the seconds value stored in RunBot under CaptchaBot.ElapsedSecondsID; it
                // defaults to 0 when nothing was stored.
                int iCurrentTimeoutSeconds = this.CurrentFormSubmissionTimeoutSeconds;

                // Do not validate the form if the form was not logged for a timeout
                if( this.FormSubmissionTimeoutGuid == string.Empty )
                {
                    // With no GUID the method returns without setting IsValid, which keeps its
                    // stored value, false by default.
                    return;
                }

                long iTimeout;

                if( this.Page.GetType().Name != "IGPage" )
                {
                    // a form whose entry is gone (sent again, or from another session) counts as served just now
                    object oTimeout = this.Page.Session[this.FormSubmissionTimeoutGuid];
                    // A missing entry or one that is not a long counts as the current time, giving
                    // about zero elapsed seconds and so a failed check.
                    iTimeout = oTimeout is long ? (long)oTimeout : DateTime.Now.Ticks;
                }
                else
                {
                    // With zero ticks the elapsed time becomes the whole span since the start of
                    // the tick count, far larger than any reported value.
                    iTimeout = 0;
                }

                long iCurrent = DateTime.Now.Ticks;

                long iDifference = iCurrent - iTimeout;

                // Get the TotalSeconds
                double elapsedSeconds = new TimeSpan( iDifference ).TotalSeconds;

                // Valid only when the reported seconds reach FormSubmissionTimeoutSeconds and stay
                // strictly below the time measured on the server; with a limit of 10, a report of
                // 12 passes if the form was served 15 seconds ago, fails if served 11 seconds ago,
                // and a report of 8 always fails.
                if( iCurrentTimeoutSeconds >= this.FormSubmissionTimeoutSeconds &&
                    iCurrentTimeoutSeconds < elapsedSeconds )
                {
                    this.IsValid = true;
                    return;
                }

                this.IsValid = false;
            }
        }
        #endregion // Validate

        #region OnInit

        protected override void OnInit( EventArgs e )
        {
            base.OnInit( e );

            // Register for control state
            if( this.Page != null &&
                !this.DesignMode )
            {
                // Registering for control state makes LoadControlState and SaveControlState run
                // even when view state is off; adding to Page.Validators brings this control into
                // the page's validation and its IsValid.
                this.Page.RegisterRequiresControlState( this );
                // The control state holds the answer: no one but the server may read it
                this.Page.RegisterRequiresViewStateEncryption();
                this.Page.Validators.Add( this );
            }
        }

        #endregion // OnInit

        #region LoadControlState

        protected override void LoadControlState( object savedState )
        {
            // Saved state is null on a first request; slots are read in the order SaveControlState
            // writes them, and setting PreviousValue here writes it back into the session.
            if( savedState != null )
            {
                this._controlState = (object[])savedState;

                this.Value = (string)this._controlState[0];
                this.PreviousValue = (string)this._controlState[1];
            }
        }

        #endregion // LoadControlState

        #region SaveControlState

        protected override object SaveControlState()
        {
            // We need to save the Value because it gets regenerated in the OnPreRender call
            // after this context lifetime event
            // We save the value to keep track of what the original caption was, so we don't
            // validate a user input if they're typing in information from the previous captcha
            this._controlState = new object[] { this.Value, this.PreviousValue };

            // The array order, Value then PreviousValue, must match what LoadControlState reads.
            return _controlState;
        }

        #endregion // SaveControlState
        #endregion //Behavioral Properties

        #region Protection Mode properties

        #region DefaultFormSubmissionTimeoutSeconds
        /// <summary>
        /// Default minimum in seconds used by FormSubmissionTimeoutSeconds and by Validate's
        /// comparison.
        /// </summary>
        public const int DefaultFormSubmissionTimeoutSeconds = 10;
        #endregion // DefaultFormSubmissionTimeoutSeconds

        #region CaptchaImageRegenerationTimeout

        /// <summary>
        /// Default returned by CaptchaImageRegenerationTimeout when no value has been set.
        /// </summary>
        internal const int DefaultCaptchaImageRegenerationTimeout = 600;
        #endregion

        #region RefreshButtonImageUrl

        /// <summary>
        /// The refresh and audio buttons each use one image file for their normal, hover, pressed
        /// and disabled states.
        /// </summary>
        internal const string RefreshButtonImageUrl = @"igc_RefreshButton.gif";
        #endregion

        #region RefreshButtonHoverImageUrl

        internal const string RefreshButtonHoverImageUrl = @"igc_RefreshButton.gif";
        #endregion

        #region RefreshButtonPressedImageUrl

        internal const string RefreshButtonPressedImageUrl = @"igc_RefreshButton.gif";
        #endregion

        #region RefreshButtonDisabledImageUrl

        internal const string RefreshButtonDisabledImageUrl = @"igc_RefreshButton.gif";
        #endregion

        #region AudioButtonImageUrl

        internal const string AudioButtonImageUrl = @"igc_AudioButton.gif";
        #endregion

        #region AudioButtonHoverImageUrl

        internal const string AudioButtonHoverImageUrl = @"igc_AudioButton.gif";
        #endregion

        #region AudioButtonPressedImageUrl

        internal const string AudioButtonPressedImageUrl = @"igc_AudioButton.gif";
        #endregion

        #region AudioButtonDisabledImageUrl

        internal const string AudioButtonDisabledImageUrl = @"igc_AudioButton.gif";
        #endregion

        #region DefaultDictionaryPath
        /// <summary>
        /// Resolved with MapPath in OnLoad, so a relative name is taken relative to the current
        /// request's path.
        /// </summary>
        internal const string DefaultDictionaryPath = "dictionary.txt";
        #endregion // DefaultDictionaryPath

        #region DefaultImagesPath
        /// <summary>
        /// An empty images path makes OnPreRender skip the image-folder branch and choose by
        /// dictionary mode.
        /// </summary>
        internal const string DefaultImagesPath = "";
        #endregion // DefaultImagesPath

        #region DefaultSoundsPath
        internal const string DefaultSoundsPath = "";
        #endregion // DefaultSoundsPath

        #region DefaultValidationGroup
        internal const string DefaultValidationGroup = "";
        #endregion // DefaultValidationGroup

        #region EnableCaptchaImageRegeneration
        /// <summary>
        /// Each setting below reads RunBot with its own key and default and writes back under the
        /// same key; two settings sharing a key would overwrite each other.
        /// </summary>
        [LocalizedDescription("LD_C_P_EnableCaptchaImageRegeneration")]
        [LocalizedCategory("LC_Behavior")]
        [DefaultValue(false)]
        public bool EnableCaptchaImageRegeneration
        {
            get
            {
                return this.RunBot.GetValue( "igc_cig", false );
            }
            set
            {
                this.RunBot.SetValue( "igc_cig", value );
            }
        }
        #endregion

        #region CaptchaImageRegenerationTimeout
        [LocalizedDescription("LD_C_P_CaptchaImageRegenerationTimeout")]
        [LocalizedCategory("LC_Behavior")]
        [DefaultValue(DefaultCaptchaImageRegenerationTimeout)]
        public int CaptchaImageRegenerationTimeout
        {
            get
            {
                return this.RunBot.GetValue( "igc_cigt", DefaultCaptchaImageRegenerationTimeout );
            }
            set
            {
                this.RunBot.SetValue( "igc_cigt", value );
            }
        }
        #endregion

        #region CaptchaDictionaryPath
        [LocalizedDescription("LD_C_P_CaptchaDictionaryPath")]
        [LocalizedCategory("LC_Behavior")]
        [DefaultValue(DefaultDictionaryPath)]
        public string CaptchaDictionaryPath
        {
            get
            {
                return this.RunBot.GetValue( "igc_cdp", DefaultDictionaryPath );
            }
            set
            {
                this.RunBot.SetValue( "igc_cdp", value );
            }
        }
        #endregion

        #region CaptchaDictionaryMode
        [LocalizedDescription("LD_C_P_CaptchaDictionaryMode")]
        [LocalizedCategory("LC_Behavior")]
        [DefaultValue( CaptchaDictionaryMode.Off )]
        public CaptchaDictionaryMode CaptchaDictionaryMode
        {
            get
            {
                // The getter reads the stored value with an int default and casts it to the enum,
                // so an unset mode reads as Off.
                return (CaptchaDictionaryMode)this.RunBot.GetValue( "igc_cdm", (int)CaptchaDictionaryMode.Off );
            }
            set
            {
                this.RunBot.SetValue( "igc_cdm", value );
            }
        }
        #endregion

        #region Internal Dictionary Properties
        // Using a wrapper property around view state values in case we need to keep track of changes in this 
        // collection client side

        internal List<string> DictionaryWords
        {
            get
            {
                return (List<string>)this.RunBot.GetValue( "igc_cdw", (object)null );
            }
            set
            {
                this.RunBot.SetValue( "igc_cdw", value );
            }
        }

        /// <summary>
        /// Null until OnLoad loads the question file in LogicalQuestionAnswer mode; OnLoad fills it
        /// only while it is still null.
        /// </summary>
        internal Dictionary<string, string> DictionaryQuestions
        {
            get
            {
                return (Dictionary<string, string>)this.RunBot.GetValue( "igc_cdq", (object)null );
            }
            set
            {
                this.RunBot.SetValue( "igc_cdq", value );
            }
        }

        /// <summary>
        /// Must hold the same keys as DictionaryQuestions, since OnPreRender draws one index and
        /// uses it for both the question and the answer.
        /// </summary>
        internal string[] AllKeys
        {
            get
            {
                return (string[])this.RunBot.GetValue( "igc_cak", (object)null );
            }
            set
            {
                this.RunBot.SetValue( "igc_cak", value );
            }
        }
        #endregion // Internal Dictionary Properties

        #region CaptchaImageSettings
        [LocalizedDescription("LD_C_P_CaptchaImageSettings")]
        [LocalizedCategory("LC_Behavior")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public CaptchaImageSettings CaptchaImageSettings
        {
            get
            {
                // The settings object is created on first read and kept in a field, not in RunBot;
                // the setter replaces it outright.
                if( this._imageSettings == null )
                {
                    this._imageSettings = new CaptchaImageSettings();
                }

                return this._imageSettings;
            }
            set
            {
                this._imageSettings = value;
            }
        }
        #endregion // CaptchaImageSettings

        #region Value
        [LocalizedDescription("LD_C_P_Value")]
        [LocalizedCategory("LC_Behavior")]
        [DefaultValue("")]
        public string Value
        {
            get
            {
                // Holds the expected answer: a file name, word, question answer or random string,
                // chosen in OnPreRender.
                return this.RunBot.GetValue( "igc_value", string.Empty);
            }
            set
            {
                this.RunBot.SetValue( "igc_value", value );
            }
        }
        #endregion

        #region PreviousValue
        [LocalizedDescription( "LD_P_PreviousValue" )]
        [LocalizedCategory( "LC_Behavior" )]
        [DefaultValue("")]
        protected string PreviousValue
        {
            get
            {
                // IG Page never fires event handlers and therefore cannot access the session
                if (this.Page.GetType().Name == "IGPage")
                {
                    return "";
                }

                // The session key is fixed; as string yields null when nothing is stored, and
                // Value.Equals(null) is false.
                return this.Page.Session["igc_prevvalue"] as string;
            }
            set
            {
                if (this.Page.GetType().Name != "IGPage")
                {
                    this.Page.Session["igc_prevvalue"] = value;
                }
            }
        }
        #endregion // PreviousValue

        #region ChallengeValue

        [DefaultValue("")]
        internal string ChallengeValue
        {
            get
            {
                // Holds the question text in LogicalQuestionAnswer mode; other modes leave it as
                // last set.
                return this.RunBot.GetValue( "igc_cvalue", string.Empty );
            }
            set
            {
                this.RunBot.SetValue( "igc_cvalue", value );
            }
        }
        #endregion // ChallengeValue 

        #region ProtectionMode
        [DefaultValue(ProtectionMode.Captcha)]
        [LocalizedDescription( "LD_C_P_ProtectionMode" )]
        [LocalizedCategory( "LC_Behavior")]
        public ProtectionMode ProtectionMode
        {
            get
            {
                // Defaults to Captcha when nothing has been stored.
                return (ProtectionMode)this.RunBot.GetValue( "igc_pm", (object)ProtectionMode.Captcha );
            }
            set
            {
                this.RunBot.SetValue( "igc_pm", value );
            }
        }  
        #endregion // ProtectionMode]

        #region InputValueEditor
        [LocalizedDescription( "LD_C_P_InputValueEditor")]
        [LocalizedCategory( "LC_Behavior")]
        [DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
        [TypeConverter( typeof( ExpandableObjectConverter ) )]
        [PersistenceMode( PersistenceMode.InnerProperty )]
        public WebTextEditor InputValueEditor
        {
            get
            {
                // Always the editor built in the constructor; there is no setter.
                return this._textEditor;
            }
        }
        #endregion

        #region InputValue
        [LocalizedDescription("LD_C_P_InputValue")]
        [LocalizedCategory("LC_Behavior")]
        [DefaultValue("")]
        public string InputValue
        {
            get
            {
                // Page.FindControl looks up the ID in the page's own naming scope, and the getter
                // throws when nothing is found or the control is not an ITextControl.
                if( this.CaptchaEditorID != string.Empty )
                {
                    Control oEditorControl = this.Page.FindControl( this.CaptchaEditorID );

                    if( oEditorControl == null )
                    {
                        // Can't find the control
                        throw new Exception( SR.GetString( "LD_LE_CannotFindControl" ) );
                    }

                    if( !( oEditorControl is ITextControl ) )
                    {
                        // Not an input field
                        throw new Exception( SR.GetString( "LD_LE_ControlNotITextControl" ) );
                    }

                    return ( (ITextControl)oEditorControl ).Text;
                }

                // If we are using the preset editor field we need to get the
                // data from the WebTextEditor
                return this.InputValueEditor.Value.ToString();
            }
            set
            {
                // The setter follows the same lookup rules and throws in the same cases as the
                // getter.
                if( this.CaptchaEditorID != string.Empty )
                {
                    Control oEditorControl = this.Page.FindControl( this.CaptchaEditorID );

                    if( oEditorControl == null )
                    {
                        // Can't find the control
                        throw new Exception( SR.GetString( "LD_LE_CannotFindControl" ) );
                    }

                    if( ! ( oEditorControl is ITextControl ) )
                    {
                        // Not an input field
                        throw new Exception( SR.GetString( "LD_LE_ControlNotITextControl" ) );
                    }

                    ( (ITextControl)oEditorControl ).Text = value;

                    return;
                }

                // If we are using the preset editor field we need to get the
                // data from the WebTextEditor
                this.InputValueEditor.Value = value;
            }
        }
        #endregion // InputValue

        #region CaptchaEditorID
        [LocalizedDescription( "LD_C_P_CaptchaEditorID")]
        [LocalizedCategory( "LC_Behavior")]
        [DefaultValue("")]
        public string CaptchaEditorID
        {
            get
            {
                // Empty means the answer is read from the built-in editor.
                return this.RunBot.GetValue( "igc_cei", string.Empty );
            }
            set
            {
                this.RunBot.SetValue( "igc_cei", value );
            }
        }
        #endregion //CaptchaEditorID

        #region InvisibleTextBox

        internal TextBox InvisibleTextBox
        {
            get
            {
                return this._textBox;
            }
        }

        #region InvisibleTextBoxValue

        /// <summary>
        /// The textbox associated with this captcha that is invisible to user but visible to bots.
        /// Bots will write to the textbox while humans generally will not be able to
        /// </summary>
        [DefaultValue("")]
        internal string InvisibleTextBoxValue
        {
            get
            {
                // Reads the hidden box's Text, which postback fills with whatever was typed into
                // it.
                return this.InvisibleTextBox.Text;
            }
            set
            {
                this.InvisibleTextBox.Text = value;
            }
        }
        #endregion // InvisibleTextBoxValue 

        #endregion

        #region CurrentFormSubmissionTimeoutSeconds
        /// <summary>
        /// The current form submission timeout seconds. If page was on page too long, or not long enough
        /// then the side will invalidate the input
        /// </summary>
        [DefaultValue(0)]
        internal int CurrentFormSubmissionTimeoutSeconds
        {
            get
            {
                // With the default of 0, timeout mode fails whenever FormSubmissionTimeoutSeconds
                // is above 0, since 0 is below the limit.
                return this.RunBot.GetValue( CaptchaBot.ElapsedSecondsID, 0 );
            }
            set
            {
                this.RunBot.SetValue( CaptchaBot.ElapsedSecondsID, value );
            }
        }

        #endregion CurrentFormSubmissionTimeoutSeconds

        #region FormSubmissionTimeoutGuid

        /// <summary>
        /// The guid used to log the time to the session object that this timeout form was created
        /// </summary>
        [DefaultValue("")]
        internal string FormSubmissionTimeoutGuid
        {
            get
            {
                // Empty until OnPreRender logs a timeout form; Validate returns early while it is
                // empty.
                return this.RunBot.GetValue( "igc_fstg", string.Empty );
            }
            set
            {
                this.RunBot.SetValue( "igc_fstg", value );
            }
        }

        #endregion

        #region FormSubmissionTimeoutSeconds
        [DefaultValue(WebCaptcha.DefaultFormSubmissionTimeoutSeconds)]
        [LocalizedDescription("LD_C_P_FormSubmissionTimeoutSeconds")]
        public int FormSubmissionTimeoutSeconds
        {
            get
            {
                // Defaults to 10 seconds when nothing has been stored.
                return this.RunBot.GetValue( "igc_fsts", WebCaptcha.DefaultFormSubmissionTimeoutSeconds );
            }
            set
            {
                this.RunBot.SetValue( "igc_fsts", value );
            }
        }
        #endregion // FormSubmissionTimeoutSeconds 

        #region CaptchaSoundsPath
        [LocalizedDescription("LD_C_P_CaptchaSoundsPath")]
        [LocalizedCategory( "LC_Behavior" )]
        [DefaultValue(DefaultSoundsPath)]
        public string CaptchaSoundsPath
        {
            get
            {
                // Copied into the session under a per-control key during OnLoad.
                return this.RunBot.GetValue( "igc_csp", DefaultSoundsPath );
            }
            set
            {
                this.RunBot.SetValue( "igc_csp", value );
            }
        }
        #endregion

        #region CaptchaImagesPath
        [LocalizedDescription("LD_C_P_CaptchaImagesPath")]
        [LocalizedCategory( "LC_Behavior")]
        [DefaultValue(DefaultImagesPath)]
        public string CaptchaImagesPath
        {
            get
            {
                // Copied into the session in OnLoad; when not empty, OnPreRender picks the
                // challenge from the files in this folder.
                return this.RunBot.GetValue( "igc_cip", DefaultImagesPath );
            }
            set
            {
                this.RunBot.SetValue( "igc_cip", value );
            }
        }
        #endregion

        #region CaptchaErrorLabelID
        [LocalizedDescription("LD_C_P_CaptchaErrorLabelID")]
        [LocalizedCategory( "LC_Behavior" )]
        [DefaultValue("")]
        public string CaptchaErrorLabelID
        {
            get
            {
                return this.RunBot.GetValue( "igc_celi", string.Empty );
            }
            set
            {
                this.RunBot.SetValue( "igc_celi", value );
            }
        }
        #endregion

        #region CaptchaInfoTextLabel
        [LocalizedDescription("LD_C_P_CaptchaInfoTextLabel")]
        [LocalizedCategory( "LC_Behavior" )]
        [DefaultValue("")]
        public string CaptchaInfoTextLabel
        {
            get
            {
                return this.RunBot.GetValue( "igc_citl", string.Empty );
            }
            set
            {
                this.RunBot.SetValue( "igc_citl", value );
            }
        }
        #endregion

        #region SubmitButton
        [LocalizedDescription("LD_P_CaptchaSubmitButton")]
        [LocalizedCategory("LC_Behavior")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public SubmitButton SubmitButton
        {
            get
            {
                // Created with localized text on first read; CreateChildControls adds whichever
                // button is current at that moment.
                if( this._submitButton == null )
                {
                    this._submitButton = new SubmitButton();
                    this._submitButton.Text = SR.GetString( "LD_C_S_SubmitButtonText" );
                }
                return this._submitButton;
            }
            set
            {
                this._submitButton = value;
            }
        }
        #endregion // SubmitButton

        #region RefreshButton

        [LocalizedDescription( "LD_C_P_RefreshButton")]
        [DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
        [TypeConverter( typeof( ExpandableObjectConverter ) )]
        [PersistenceMode( PersistenceMode.InnerProperty )]
        [NotifyParentProperty( true )]
        public CaptchaImageButton RefreshButton
        {
            get
            {
                if( this._refreshButton == null )
                {
                    // The button gets RunBot and its name, and the same image file for normal,
                    // hover and pressed.
                    this._refreshButton = new CaptchaImageButton( RunBot, "RefreshButton", SR.GetString( "LS_C_RefreshButton_Alt" ) );
                    this._refreshButton.SetupDefaultImages( RefreshButtonImageUrl, RefreshButtonHoverImageUrl, RefreshButtonPressedImageUrl );
                }

                return this._refreshButton;
            }
        }
        #endregion

        #region AudioButton
        [LocalizedDescription( "LD_C_P_AudioButton" )]
        [DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
        [TypeConverter( typeof( ExpandableObjectConverter ) )]
        [PersistenceMode( PersistenceMode.InnerProperty )]
        [NotifyParentProperty( true )]
        public CaptchaImageButton AudioButton
        {
            get
            {
                if( this._audioButton == null )
                {
                    // Built like the refresh button, with its own name, alternate text and image
                    // file.
                    this._audioButton = new CaptchaImageButton( RunBot, "AudioButton", SR.GetString( "LS_C_AudioButton_Alt" ) );
                    this._audioButton.SetupDefaultImages( AudioButtonImageUrl, AudioButtonHoverImageUrl, AudioButtonPressedImageUrl );
                }

                return this._audioButton;
            }
        }
        #endregion

        #region ValidationGroup
        [LocalizedDescription("LD_C_P_CaptchaValidationGroup")]
        [LocalizedCategory("LC_Behavior")]
        [DefaultValue(DefaultValidationGroup)]
        public string ValidationGroup
        {
            get
            {
                // Validation group used for WebForms enviroments only
                return this.RunBot.GetValue( "igc_vg", DefaultValidationGroup );
            }
            set
            {
                // Validation group used for WebForms enviroments only
                this.RunBot.SetValue( "igc_vg", value );
            }
        }
        #endregion //ValidationGroup    
        #endregion
        #endregion // Public Properties
        #endregion // Properties

    }

    #region CalendarAutoPostBackFlags

    /// <summary>
    /// Holds two auto-postback settings for a calendar, each stored through ObjectBase under a
    /// one-letter key; IsEmpty and ToString report whether either setting differs from Off.
    /// </summary>
    public class CalendarAutoPostBackFlags : ObjectBase
    {
        #region Constructor

        public CalendarAutoPostBackFlags( bool trackViewState )
            : base( trackViewState )
        {
        }
        #endregion //Constructor

        #region Properties

        #region Public Properties
        #region SelectionChanged

        private const string SelectionChangedID = "A";

        [LocalizedDescription( "LD_CalendarAutoPostBackFlags_SelectionChanged" )]
        [DefaultValue(AutoPostBackFlag.Off)]
        [NotifyParentProperty( true )]
        public AutoPostBackFlag SelectionChanged
        {
            get
            {
                // Stored as an int and cast back to the enum; unset reads as Off.
                return (AutoPostBackFlag)this.GetValue( SelectionChangedID, (int)AutoPostBackFlag.Off );
            }
            set
            {
                this.SetValue( SelectionChangedID, (int)value );
            }
        }
        #endregion //SelectionChanged
        #region VisibleMonthChanged

        private const string VisibleMonthChangedID = "B";

        [LocalizedDescription( "LD_CalendarAutoPostBackFlags_VisibleMonthChanged" )]
        [DefaultValue( AutoPostBackFlag.Off )]
        [NotifyParentProperty( true )]
        public AutoPostBackFlag VisibleMonthChanged
        {
            get
            {
                // Same storage pattern as SelectionChanged, under its own key.
                return (AutoPostBackFlag)this.GetValue( VisibleMonthChangedID, (int)AutoPostBackFlag.Off );
            }
            set
            {
                this.SetValue( VisibleMonthChangedID, (int)value );
            }
        }
        #endregion // VisibleMonthChanged
        #region IObjectBase
        public override bool IsEmpty
        {
            get
            {
                // True only when both flags are Off, so setting either one makes the object
                // non-empty.
                return this.SelectionChanged == AutoPostBackFlag.Off &&
                       this.VisibleMonthChanged == AutoPostBackFlag.Off;
            }
        }
        #endregion //IObjectBase
        #endregion //Public Properties
        #region Base Class Overrides

        #region ToString

        public override string ToString()
        {
            // Returns an empty string when nothing is set, otherwise a localized marker string.
            if (this.IsEmpty)
            {
                return string.Empty;
            }
            else
            {
                return SR.GetString("LD_HasData");
            }
        }
        #endregion //ToString
        #endregion //Base Class Overrides
        #endregion //Properties
    }
    #endregion // CalendarAutoPostBackFlags
}
