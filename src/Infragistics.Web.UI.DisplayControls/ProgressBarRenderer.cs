/*
 * Writes the WebProgressBar markup as nested elements. The outer container div carries the
 * control's id, style, classes, title and size. Inside it sit a layout div, an empty background
 * div, a wrapper holding the background label, a wrapper holding the fill div, and a wrapper
 * holding the foreground label; both labels show FormattedLabel. CalculateSnapping turns the
 * current value into a percentage offset string, and each wrapper and its child are shifted along
 * the bar by that offset with signs set by FillMode and FillDirection. Orientation chooses whether
 * the left or the top offset moves and which fill and background role classes apply.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.DisplayControls
{
    /// <summary>
    /// WebProgressBar's renderer class to handle all rendering.
    /// </summary>
    public class ProgressBarRenderer : RendererBase
    {
        private WebProgressBar _progressBar;

        /// <summary>
        /// Method used to render the contents of the ProgressBar.
        /// </summary>
        /// <param name="writer" type="System.Web.UI.HtmlTextWriter">The HTML Writer used to render the control.</param>
        protected internal override void RenderContents(System.Web.UI.HtmlTextWriter writer)
        {            
            // The control is read before anything is written, because every later step uses it.
            // base.RenderContents then writes the hidden "_clientState" input, skipped in design
            // mode, ahead of the container div.
            this._progressBar = this.Control as WebProgressBar;
            base.RenderContents(writer);
            // The style attributes added here, and the id, class and title added below, all attach
            // to the container div opened by the first RenderBeginTag. CssClass is left out here
            // and reaches the container through the Container role class instead.
            this.AddStyleAttributeToRender(writer);
            
            writer.AddAttribute(HtmlTextWriterAttribute.Id,
                                    this._progressBar.ClientID);

            string className = "";
            string label = this._progressBar.FormattedLabel;
            // valueToChange is the offset that moves along the bar: Left when horizontal, Top when
            // vertical. editDimension is the cross-axis offset, which is always set to "0%".
            HtmlTextWriterStyle valueToChange; 
            HtmlTextWriterStyle editDimension;
            ProgressBarRoles backgroundClass;
            ProgressBarRoles fillClass;


            //****set the css classes to use, and change height->width in some cases for more intuitive HTML class names
            if (this._progressBar.Orientation == BarOrientation.Horizontal)
            {
                valueToChange = HtmlTextWriterStyle.Left;
                editDimension = HtmlTextWriterStyle.Top;
                backgroundClass = ProgressBarRoles.Background_Horiz;
                fillClass = ProgressBarRoles.Fill_Horiz;
            }
            else
            {
                valueToChange = HtmlTextWriterStyle.Top;
                editDimension = HtmlTextWriterStyle.Left;
                backgroundClass = ProgressBarRoles.Background_Vert;
                fillClass = ProgressBarRoles.Fill_Vert;
            }


            className = StyleBot.GetStyleClassString((int)ProgressBarRoles.Container, this._progressBar.CssClass);

            writer.AddAttribute(HtmlTextWriterAttribute.Class, className);


             // An empty FormattedTooltip falls back to FormattedLabel, so the title repeats the
             // label when no tooltip text is set.
             if (this._progressBar.FormattedTooltip.Length > 0 && 
                 this._progressBar.FormattedTooltip != null)
             {
                 writer.AddAttribute(HtmlTextWriterAttribute.Title,
                                    this._progressBar.FormattedTooltip);
             }
             else
             {
                 writer.AddAttribute(HtmlTextWriterAttribute.Title,
                                    this._progressBar.FormattedLabel);
             }       

            //if height and width are empty, then set default
            if (this._progressBar.Height.ToString().Length <= 0)
            {
                // An unset Height or Width gives an empty string, so defaults apply. A horizontal
                // bar gets 30px high by 100px wide, and a vertical bar gets 100px high by 30px
                // wide.
                writer.AddStyleAttribute(HtmlTextWriterStyle.Height, 
                    this._progressBar.Orientation == BarOrientation.Horizontal ? "30px" : "100px");
            }
            else
            {
                //set height from cs or aspx
                writer.AddStyleAttribute(HtmlTextWriterStyle.Height, this._progressBar.Height.ToString());
            }
            //repeat the same but for width
            if (this._progressBar.Width.ToString().Length <= 0)
            {
                writer.AddStyleAttribute(HtmlTextWriterStyle.Width, 
                    this._progressBar.Orientation == BarOrientation.Horizontal ? "100px" : "30px");
            }
            else
            {
                writer.AddStyleAttribute(HtmlTextWriterStyle.Width, this._progressBar.Width.ToString());
            }


            writer.RenderBeginTag(HtmlTextWriterTag.Div);

            ////******Required Div for Layout******
            className = StyleBot.GetStyleClassString((int)ProgressBarRoles.InnerDiv);
            writer.AddAttribute(HtmlTextWriterAttribute.Class, className);
            writer.RenderBeginTag(HtmlTextWriterTag.Div);
            ////***********************************

            //Background-colored bar      
            className = StyleBot.GetStyleClassString((int)ProgressBarRoles.BaseClass);
            // The background div gets both the base class and the background class for the current
            // orientation, and it is rendered with no content.
            className += " " + StyleBot.GetStyleClassString((int)backgroundClass);

            writer.AddAttribute(HtmlTextWriterAttribute.Class, className);

            // Marks the element through RunBot with the ClientAttributeMarker value "back". The
            // other marked elements get "b_label", "fill" and "f_label".
            AddXAttribute(writer, ClientAttributeMarker, "back");

            writer.RenderBeginTag(HtmlTextWriterTag.Div);
            writer.RenderEndTag();
            //*************
            
            //calculate how big should the progress bar show
            string newDimension= this.CalculateSnapping();

            /**base label, which is the label inside the progress bar element*/
            className = StyleBot.GetStyleClassString((int)ProgressBarRoles.BaseClass);
            // The base label wrapper has no offset. Its span carries both the BaseLabel and the
            // BackgroundLabel classes.
            writer.AddAttribute(HtmlTextWriterAttribute.Class, className);
            writer.RenderBeginTag(HtmlTextWriterTag.Div);
            // Render the base label's text
            className = StyleBot.GetStyleClassString((int)ProgressBarRoles.BaseLabel) ;
            className+= " " + StyleBot.GetStyleClassString((int)ProgressBarRoles.BackgroundLabel);

            writer.AddAttribute(HtmlTextWriterAttribute.Class, className);

            AddXAttribute(writer, ClientAttributeMarker, "b_label");

            writer.RenderBeginTag(HtmlTextWriterTag.Span);
            writer.Write(label);
            writer.RenderEndTag();
            writer.RenderEndTag();

            /**fill*/
            className = StyleBot.GetStyleClassString((int)ProgressBarRoles.BaseClass);
            writer.AddAttribute(HtmlTextWriterAttribute.Class, className);
            // Fill wrapper, with X standing for newDimension. In Fill mode it is shifted by -X
            // going forwards and by +X going backwards; in any other mode it stays at 0%.
            writer.AddStyleAttribute(editDimension, "0%");
            
            if (this._progressBar.FillMode == BarFillMode.Fill)
            {
                if (this._progressBar.FillDirection == BarFillDirection.Forwards)
                {
                    writer.AddStyleAttribute(valueToChange, "-" + newDimension); 
                }
                else
                {
                    writer.AddStyleAttribute(valueToChange, newDimension); 
                }
            }
            else
            {
                writer.AddStyleAttribute(valueToChange, "0%");
            }
            
            writer.RenderBeginTag(HtmlTextWriterTag.Div);
            className = StyleBot.GetStyleClassString((int)fillClass) + " " + StyleBot.GetStyleClassString((int)ProgressBarRoles.BaseClass);
            writer.AddAttribute(HtmlTextWriterAttribute.Class, className);
            writer.AddStyleAttribute(editDimension, "0%");
            AddXAttribute(writer, ClientAttributeMarker, "fill");

            // In Fill mode the fill div gets the opposite offset of its wrapper, so going forwards
            // the wrapper is at -X and the fill at +X. In other modes the wrapper stays at 0%, and
            // the fill alone moves by -X forwards or by +X backwards.
            if (this._progressBar.FillMode == BarFillMode.Fill)
            {
                if (this._progressBar.FillDirection == BarFillDirection.Forwards)
                {
                    writer.AddStyleAttribute(valueToChange, newDimension); 
                }
                else
                {
                    writer.AddStyleAttribute(valueToChange, "-" + newDimension); 
                }
            }
            else
            {
                if (this._progressBar.FillDirection == BarFillDirection.Forwards)
                {
                    writer.AddStyleAttribute(valueToChange, "-" + newDimension); 
                }
                else
                {
                    writer.AddStyleAttribute(valueToChange, newDimension); 
                }
            }

            // In design mode the fill div also gets the control's height and width as inline
            // styles.
            if (this.DesignMode)
            {
                writer.AddStyleAttribute("height", this._progressBar.Height.ToString());
                writer.AddStyleAttribute("width", this._progressBar.Width.ToString());
            }

            writer.RenderBeginTag(HtmlTextWriterTag.Div);
            writer.RenderEndTag();
            writer.RenderEndTag();
            
            /**foreground container*/
            className = StyleBot.GetStyleClassString((int)ProgressBarRoles.BaseClass);
            writer.AddAttribute(HtmlTextWriterAttribute.Class, className);
            writer.AddStyleAttribute(editDimension, "0%");

            // The foreground wrapper ignores FillMode. Going forwards it shifts by -X, and going
            // backwards by +X.
            if (this._progressBar.FillDirection == BarFillDirection.Forwards)
            {
                writer.AddStyleAttribute(valueToChange, "-" + newDimension); 
            }
            else
            {
                writer.AddStyleAttribute(valueToChange, newDimension);
            }

            writer.RenderBeginTag(HtmlTextWriterTag.Div);

            className = StyleBot.GetStyleClassString((int)ProgressBarRoles.BaseLabel)
                + " " + StyleBot.GetStyleClassString((int)ProgressBarRoles.ForegroundLabel);
            writer.AddAttribute(HtmlTextWriterAttribute.Class, className);

            writer.AddStyleAttribute(editDimension, "0%");
            AddXAttribute(writer, ClientAttributeMarker, "f_label");

            // The label span gets the opposite offset of its wrapper, in the same way as the fill
            // div in Fill mode.
            if (this._progressBar.FillDirection == BarFillDirection.Forwards)
            {
                writer.AddStyleAttribute(valueToChange, newDimension); 
            }
            else
            {
                writer.AddStyleAttribute(valueToChange, "-" + newDimension);
            }

            writer.RenderBeginTag(HtmlTextWriterTag.Span);
            writer.Write(label);
            writer.RenderEndTag();
            writer.RenderEndTag();
           

            /**end required div tag*/
            writer.RenderEndTag();
            /**end main container*/
            writer.RenderEndTag();
        }

        /// <summary>
        /// Method used to calculate the end-point for the progress bar to show.
        /// </summary>
        protected string CalculateSnapping()
        {
            double percent;
            // Places FixedValue between Minimum and Maximum on a scale of 0 to 100. For example,
            // Minimum 0, Maximum 50 and FixedValue 11 give 1100 / 50 = 22.
            percent = 100 * (this._progressBar.FixedValue - this._progressBar.Minimum) / (this._progressBar.Maximum - this._progressBar.Minimum);

            Unit snapInterval = this._progressBar.SnapInterval;
            double snappedValue;
            // Only a positive SnapInterval snaps. Otherwise the raw percentage is kept, so 22
            // gives "78%".
            if (snapInterval.Value > 0)
            {
                if (snapInterval.Type == UnitType.Percentage)
                {
                    //if you have progress = 22 and interval = 10, then whole will = 2(the biggest whole num you can divide by 10 without going over) and snappedValue will = 20
                    int whole = (int)(percent / snapInterval.Value);
                    snappedValue = whole * snapInterval.Value;
                }
                else
                {
                    Unit barLength = this._progressBar.Orientation == BarOrientation.Horizontal ? this._progressBar.Width : this._progressBar.Height;
                    // Any other unit is converted to a percentage of the bar's length along its
                    // orientation. A 30px interval on a 200px-wide horizontal bar gives 100 * 30 /
                    // 200 = 15, so 22 snaps down to 15. An unset length counts as 100, so the
                    // interval value is read directly as a percent.
                    double intervalPerc = 100 * snapInterval.Value / (barLength.IsEmpty ? 100 : barLength.Value);
                    int whole = (int)(percent / intervalPerc);
                    snappedValue = whole * intervalPerc;
                }
            }
            else
            {
                snappedValue = percent;
            }

            //subtract width/height from 100, percentage gained
            string newDimension = String.Concat(100 - snappedValue, "%");

            // With a snapped value of 20 the result is "80%", the part of the bar not yet reached.
            // RenderContents uses this string as its offset X.
            return newDimension;
        }
    }
}
