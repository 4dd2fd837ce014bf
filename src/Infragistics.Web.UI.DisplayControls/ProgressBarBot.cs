/*
 * Supplies the server-side runtime support for WebProgressBar. The constructor builds six
 * placeholder tokens, each pairing a localized name in braces with a positional format slot from
 * "{0}" to "{5}". When client properties are saved, the bar's height, its width and the token
 * array are written as client-only values; the array is first turned into JSON by one shared
 * JavaScriptSerializer. The script descriptor is named after the control's ID and typed as the
 * client WebProgressBar class. A shared animation script and the progress bar script are
 * registered. AppStyleInfo declares the style roles and the stylesheet that the control's classes
 * come from.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Infragistics.Web.UI.Framework;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.ComponentModel;
using System.Drawing.Design;
using Infragistics.Web.UI.Framework.AppStyling;
using System.Collections.Specialized;
using System.Web.Script.Serialization;

namespace Infragistics.Web.UI.DisplayControls
{
    /// <summary>
    /// ProgressBarBot class to handle all the process.
    /// </summary>
    public class ProgressBarBot : RunBot
    {
        private WebProgressBar _progressBar;
        private static JavaScriptSerializer _jsSerializer;
        /// <summary>
        /// Holds six entries at indexes 0 to 5. Each slot's "value" is "{" + its own index + "}",
        /// so the token at position n maps to format argument n.
        /// </summary>
        private ListDictionary[] _tokens = new ListDictionary[6];

        /// <summary>
        /// Instantiates a new instance of the ProgressBarBot class.
        /// </summary>
        /// <param name="iControlMain" type="Infragistics.Web.UI.IControlMain">Reference to the main class of the control.</param>
        public ProgressBarBot(IControlMain iControlMain)
            : base(iControlMain)
        {
            // Kept so that SaveClientProperties can read Height and Width. The `as` cast gives
            // null when the main control is not a WebProgressBar.
            this._progressBar = iControlMain as WebProgressBar;

            _tokens[0] = new ListDictionary();
            // The key is the localized token name wrapped in braces, built as "{" + name + "}".
            // The value "{0}" is the composite format slot that this name stands for.
            _tokens[0].Add("key", "{" + SR.GetString("LD_ProgressValue") + "}");
            _tokens[0].Add("value", "{0}");

            _tokens[1] = new ListDictionary();
            _tokens[1].Add("key", "{" + SR.GetString("LD_PercentProgress") + "}");
            _tokens[1].Add("value", "{1}");

            _tokens[2] = new ListDictionary();
            _tokens[2].Add("key", "{" + SR.GetString("LD_RemainingProgress") + "}");
            _tokens[2].Add("value", "{2}");

            _tokens[3] = new ListDictionary();
            _tokens[3].Add("key", "{" + SR.GetString("LD_PercentageRemaining") + "}");
            _tokens[3].Add("value", "{3}");

            _tokens[4] = new ListDictionary();
            _tokens[4].Add("key", "{" + SR.GetString("LD_Min") + "}");
            _tokens[4].Add("value", "{4}");

            _tokens[5] = new ListDictionary();
            _tokens[5].Add("key", "{" + SR.GetString("LD_Max") + "}");
            _tokens[5].Add("value", "{5}");
        }

        #region Overridden Properties

        internal static JavaScriptSerializer JavaScriptSerializer
        {
            get
            {
                // The serializer is created on first access and kept in a static field, so every
                // ProgressBarBot on every request reuses the same instance.
                if (_jsSerializer == null)
                {
                    _jsSerializer = new JavaScriptSerializer();
                }
                return _jsSerializer;
            }
        }

        #endregion

        #region Public Methods

        #region PopulateScriptDescriptor

        /// <summary>
        /// Method that fills the script descriptor with all the needed information.
        /// </summary>
        /// <param name="descriptor"></param>
        protected internal override void PopulateScriptDescriptor(System.Web.UI.ScriptBehaviorDescriptor descriptor)
        {
            base.PopulateScriptDescriptor(descriptor);
            // Name and type are set after the base call, so they replace any values the base call
            // put on the descriptor.
            descriptor.Name = this.Control.ID;
            descriptor.Type = "Infragistics.Web.UI.WebProgressBar";
        }
        #endregion

        #endregion

        #region Protected Methods


        #region Register Scripts

        /// <summary>
        /// Method used to register all necessary scripts.
        /// </summary>
        /// <param name="scriptReferences"></param>
        protected override void RegisterScripts(List<ScriptReference> scriptReferences)
        {
            // The shared igAnimation.js reference is added to the list ahead of igProgressBar.js.
            scriptReferences.Add(
                    this.ResolveScriptReference("Infragistics.Web.UI.SharedScripts",
                                                "Infragistics.Web.UI.SharedScripts_obf",
                                                "igAnimation.js"));

            scriptReferences.Add(
                this.ResolveScriptReference("Infragistics.Web.UI.DisplayControls.WebProgressBar.js",
                                            "Infragistics.Web.UI.DisplayControls.WebProgressBar.js_obf",
                                            "igProgressBar.js"));

        }

        #endregion

        #region SaveClientProperties

        /// <summary>
        /// Method used to save the client only properties to be used for postback.
        /// </summary>
        protected override void SaveClientProperties()
        {
            // Height and Width are sent as Unit strings, for example "30px". An unset Unit gives
            // an empty string here.
            WriteClientOnlyProperty("pbh", this._progressBar.Height.ToString());
            WriteClientOnlyProperty("pbw", this._progressBar.Width.ToString());
            // The six tokens go out as one JSON array of objects, each with "key" and "value"
            // members. All three values are written before base.SaveClientProperties runs.
            WriteClientOnlyProperty("pbt", JavaScriptSerializer.Serialize(_tokens));
            base.SaveClientProperties();
        }

        #endregion

        #endregion

        #region Properties

        #region PropCount

        /// <summary>
        /// Virtual property implementation. Gets the property count.
        /// </summary>
        protected override int PropCount
        {
            get 
            { 
                return 16; 
            }
        }
        #endregion

        #region AppStyleInfo
        /// <summary>
        /// Obtains the specific AppStyleInfo object for this Appearance.
        /// </summary>
        /// <returns>Returns the specific AppStyleInfo.</returns>
		protected override AppStyleInfo AppStyleInfo()
        {
			RoleInfo[] roles = new RoleInfo[] {
				new RoleInfo ("Control", 0), //Control
				new RoleInfo ("Container", -1), //Container
				new RoleInfo ("InnerDiv", -1), //InnerDiv
				new RoleInfo ("BaseLabel", -1), //BaseLabel
				new RoleInfo ("ForegroundLabel", -1), //ForegroundLabel
				new RoleInfo ("BackgroundLabel", -1), //BackgroundLabel
				new RoleInfo ("Fill_Horiz", -1), //Fill_Horiz
				new RoleInfo ("Fill_Vert", -1), //Fill_Vert
				new RoleInfo ("Background_Horiz", -1), //Background_Horiz
				new RoleInfo ("Background_Vert", -1), //Background_Vert
			};

            // The control name "WebProgressBar", the stylesheet "ig_progressbar.css" and the class
            // prefix "igpb_" are passed to AppStyleInfo together with the roles.
            return new AppStyleInfo("WebProgressBar", "ig_progressbar.css", "igpb_", roles);
        }
        #endregion

        #endregion

    }
}
