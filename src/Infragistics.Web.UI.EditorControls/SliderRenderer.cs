using System;
using System.Globalization;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.EditorControls
{
	/// <summary>
	/// Writes the markup of <see cref="WebSlider"/>: the track with its fill and thumb at the value, the tickmarks and
	/// labels on the sides Tickmarks names, and the value label. Places are percentages of the track from its start
	/// (left, or bottom for a vertical slider).
	/// </summary>
	internal class SliderRenderer : RendererBase
	{
		#region Members

		private WebSlider _slider;
		private bool _vertical;

		#endregion

		#region Render

		/// <summary>
		/// Renders the whole slider.
		/// </summary>
		protected internal override void RenderContents(HtmlTextWriter writer)
		{
			_slider = (WebSlider)this.Control;
			_vertical = _slider.Orientation == Orientation.Vertical;
			SliderTickmarks tickmarks = _slider.Tickmarks;
			SliderValueLabelLocation labelLocation = _slider.ValueLabel.Location;

			this.AddAttributesToRender(writer);
			writer.AddAttribute(HtmlTextWriterAttribute.Class, this.StyleBot.GetStyleClassString((int)SliderRoles.Control, _slider.CssClass));
			writer.RenderBeginTag(HtmlTextWriterTag.Div);
			base.RenderContents(writer);

			if (labelLocation == SliderValueLabelLocation.TopOrLeft)
				this.RenderValueLabel(writer, false);
			if (tickmarks.Location == SliderTickmarksLocation.TopOrLeft || tickmarks.Location == SliderTickmarksLocation.Both)
				this.RenderTickmarks(writer, true);
			if (tickmarks.LabelLocation == SliderTickmarkLabelLocation.TopOrLeft || tickmarks.LabelLocation == SliderTickmarkLabelLocation.Both)
				this.RenderLabels(writer, true);

			this.RenderTrack(writer);

			if (tickmarks.Location == SliderTickmarksLocation.BottomOrRight || tickmarks.Location == SliderTickmarksLocation.Both)
				this.RenderTickmarks(writer, false);
			if (tickmarks.LabelLocation == SliderTickmarkLabelLocation.BottomOrRight || tickmarks.LabelLocation == SliderTickmarkLabelLocation.Both)
				this.RenderLabels(writer, false);
			if (labelLocation == SliderValueLabelLocation.BottomOrRight)
				this.RenderValueLabel(writer, false);

			writer.RenderEndTag();
		}

		/// <summary>
		/// The track, its fill up to the value and the thumb at the value; the floating value label goes with the thumb.
		/// </summary>
		private void RenderTrack(HtmlTextWriter writer)
		{
			SliderTrack track = _slider.Track;
			double place = this.PlaceOf(_slider.Value);

			writer.AddAttribute(HtmlTextWriterAttribute.Class, this.StyleBot.GetStyleClassString((int)SliderRoles.Track, track.CssClasses.TrackCssClass));
			this.AddXAttribute(writer, ClientAttributeMarker, "track");
			if (!track.Visible)
				writer.AddStyleAttribute(HtmlTextWriterStyle.Visibility, "hidden");
			writer.RenderBeginTag(HtmlTextWriterTag.Div);

			if (track.FillValueMode == SliderTrackFillValueMode.All)
			{
				writer.AddAttribute(HtmlTextWriterAttribute.Class, this.StyleBot.GetStyleClassString((int)SliderRoles.Fill, track.CssClasses.FillCssClass));
				this.AddXAttribute(writer, ClientAttributeMarker, "fill");
				writer.AddStyleAttribute(_vertical ? "height" : "width", Percent(place));
				writer.RenderBeginTag(HtmlTextWriterTag.Div);
				writer.RenderEndTag();
			}

			writer.AddAttribute(HtmlTextWriterAttribute.Class, this.StyleBot.GetStyleClassString((int)SliderRoles.Thumb));
			this.AddXAttribute(writer, ClientAttributeMarker, "thumb");
			writer.AddStyleAttribute(this.Side, Percent(place));
			writer.RenderBeginTag(HtmlTextWriterTag.Div);
			writer.RenderEndTag();

			if (_slider.ValueLabel.Location == SliderValueLabelLocation.Float)
				this.RenderValueLabel(writer, true);

			writer.RenderEndTag();
		}

		/// <summary>
		/// The major tickmarks from start to end (the counts include both ends), with the minor ones between each two.
		/// </summary>
		private void RenderTickmarks(HtmlTextWriter writer, bool topOrLeft)
		{
			SliderTickmarkCssClasses css = _slider.Tickmarks.CssClasses;
			string holder, major, minor, last;
			if (_vertical && topOrLeft)
				{ holder = css.TickmarksHolderLeftCssClass; major = css.TickmarkMajorLeftCssClass; minor = css.TickmarkMinorLeftCssClass; last = css.TickmarkLastLeftCssClass; }
			else if (_vertical)
				{ holder = css.TickmarksHolderRightCssClass; major = css.TickmarkMajorRightCssClass; minor = css.TickmarkMinorRightCssClass; last = css.TickmarkLastRightCssClass; }
			else if (topOrLeft)
				{ holder = css.TickmarksHolderTopCssClass; major = css.TickmarkMajorTopCssClass; minor = css.TickmarkMinorTopCssClass; last = css.TickmarkLastTopCssClass; }
			else
				{ holder = css.TickmarksHolderBottomCssClass; major = css.TickmarkMajorBottomCssClass; minor = css.TickmarkMinorBottomCssClass; last = css.TickmarkLastBottomCssClass; }

			int majors = _slider.Tickmarks.NumberOfMajorTickmarks;
			int minors = Math.Max(0, _slider.Tickmarks.NumberOfMinorTickmarks);

			writer.AddAttribute(HtmlTextWriterAttribute.Class, this.StyleBot.GetStyleClassString((int)SliderRoles.Tickmarks, holder));
			this.AddXAttribute(writer, ClientAttributeMarker, topOrLeft ? "ticks1" : "ticks2");
			writer.RenderBeginTag(HtmlTextWriterTag.Div);
			for (int i = 0; i < majors; i++)
			{
				bool isLast = majors > 1 && i == majors - 1;
				this.RenderMark(writer, isLast ? StyleBot.Join(major, last) : major, "major", Fraction(i, majors), null);
				for (int j = 1; j <= minors && i < majors - 1; j++)
					this.RenderMark(writer, minor, "minor", (i + (double)j / (minors + 1)) / (majors - 1), null);
			}
			writer.RenderEndTag();
		}

		/// <summary>
		/// The labels from start to end (the count includes both ends): a custom label where CustomLabelsText has a
		/// non-empty one, else the value at the label's place formatted with LabelFormatString.
		/// </summary>
		private void RenderLabels(HtmlTextWriter writer, bool topOrLeft)
		{
			SliderTickmarks tickmarks = _slider.Tickmarks;
			SliderTickmarkCssClasses css = tickmarks.CssClasses;
			string side = _vertical ? (topOrLeft ? css.LabelLeftCssClass : css.LabelRightCssClass) : (topOrLeft ? css.LabelTopCssClass : css.LabelBottomCssClass);
			string edge = _vertical ? css.LabelEdgeVertCssClass : css.LabelEdgeHorizCssClass;
			string[] custom = tickmarks.GetLabels();
			int count = tickmarks.NumberOfLabels;
			double start = _slider.StartValue;
			double end = _slider.EndValue;

			writer.AddAttribute(HtmlTextWriterAttribute.Class, this.StyleBot.GetStyleClassString((int)SliderRoles.Labels, css.LabelsHolderCssClass));
			this.AddXAttribute(writer, ClientAttributeMarker, topOrLeft ? "labels1" : "labels2");
			writer.RenderBeginTag(HtmlTextWriterTag.Div);
			for (int i = 0; i < count; i++)
			{
				double fraction = Fraction(i, count);
				string text = custom != null && i < custom.Length && custom[i].Length > 0
					? custom[i]
					: WebSlider.FormatValue(start + (end - start) * fraction, tickmarks.LabelFormatString);
				string cssClass = side;
				if (i == 0)
					cssClass = StyleBot.Join(cssClass, StyleBot.Join(edge, css.LabelFirstCssClass));
				if (i == count - 1 && count > 1)
					cssClass = StyleBot.Join(cssClass, StyleBot.Join(edge, css.LabelLastCssClass));
				this.RenderMark(writer, cssClass, "label", fraction, text);
			}
			writer.RenderEndTag();
		}

		/// <summary>
		/// The value formatted with ValueLabel.Format; a floating label sits at the thumb.
		/// </summary>
		private void RenderValueLabel(HtmlTextWriter writer, bool floating)
		{
			SliderValueLabel label = _slider.ValueLabel;
			string cssClass = this.StyleBot.GetStyleClassString((int)SliderRoles.ValueLabel, label.CssClass);
			if (floating)
				cssClass = StyleBot.Join(cssClass, label.FloatCssClass);
			writer.AddAttribute(HtmlTextWriterAttribute.Class, cssClass);
			this.AddXAttribute(writer, ClientAttributeMarker, "valueLabel");
			if (floating)
				writer.AddStyleAttribute(this.Side, Percent(this.PlaceOf(_slider.Value)));
			writer.RenderBeginTag(HtmlTextWriterTag.Span);
			writer.WriteEncodedText(WebSlider.FormatValue(_slider.Value, label.Format));
			writer.RenderEndTag();
		}

		private void RenderMark(HtmlTextWriter writer, string cssClass, string marker, double fraction, string text)
		{
			if (!string.IsNullOrEmpty(cssClass))
				writer.AddAttribute(HtmlTextWriterAttribute.Class, cssClass);
			this.AddXAttribute(writer, ClientAttributeMarker, marker);
			writer.AddStyleAttribute(this.Side, Percent(fraction));
			writer.RenderBeginTag(HtmlTextWriterTag.Span);
			if (text != null)
				writer.WriteEncodedText(text);
			writer.RenderEndTag();
		}

		#endregion

		#region Helpers

		/// <summary>
		/// Gets the style that places a part along the track: left, or bottom when vertical.
		/// </summary>
		private string Side
		{
			get { return _vertical ? "bottom" : "left"; }
		}

		/// <summary>
		/// Returns the place of a value on the track, 0 to 1.
		/// </summary>
		private double PlaceOf(double value)
		{
			double start = _slider.StartValue;
			double range = _slider.EndValue - start;
			if (range == 0)
				return 0;
			return Math.Min(Math.Max((value - start) / range, 0), 1);
		}

		/// <summary>
		/// Returns the place of the i-th of count marks spread from start to end.
		/// </summary>
		private static double Fraction(int i, int count)
		{
			return count > 1 ? (double)i / (count - 1) : 0;
		}

		private static string Percent(double fraction)
		{
			return (100 * fraction).ToString("0.####", CultureInfo.InvariantCulture) + "%";
		}

		#endregion
	}
}
