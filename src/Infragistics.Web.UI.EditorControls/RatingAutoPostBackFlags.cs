/*
 * Holds the single post-back setting for the rating's Rated event, stored under key "A" through
 * the base GetValue/SetValue. The object is empty, and ToString returns an empty string, while
 * Rated is Off.
 */
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Web;
using System.Web.UI;
using System.Text;
using Infragistics.Web.UI.Framework;


namespace Infragistics.Web.UI.EditorControls
{
    public class RatingAutoPostBackFlags : ObjectBase
    {
        private const string RateFlagID = "A";


        public RatingAutoPostBackFlags(bool trackViewState)
            : base(trackViewState)
        {
        }

        public RatingAutoPostBackFlags()
        {
        }


        [DefaultValue(AutoPostBackFlag.Off)]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_WR_APF_P_Rated")]
        public AutoPostBackFlag Rated
        {
            get
            {
                return (AutoPostBackFlag)base.GetValue(RateFlagID, (int)AutoPostBackFlag.Off);
            }
            set
            {
                base.SetValue(RateFlagID, (int)value);
            }
        }



        public override bool IsEmpty
        {
            get
            {
                // Rated is the only setting, so empty means it still equals its default Off; any
                // other value makes ToString return the localized has-data text.
                return Rated == AutoPostBackFlag.Off;
            }
        }



        public override string ToString()
        {
            if (this.IsEmpty)
            {
                return string.Empty;
            }
            else
            {
                return SR.GetString("LD_HasData", "(Has Data)");
            }
        }
    }
}
