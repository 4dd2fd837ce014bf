/*
 * Writes a WebRating as a div holding one span per threshold, walked backwards when the fill
 * direction is reversed. For each image, where the value falls between the previous threshold (or
 * MinimumValue for the first) and this one picks the markup: a full selected image, an empty image
 * with a selected part clipped to a percentage, or a bare empty image. Class strings come from
 * StyleBot roles, swapped for the disabled roles when the control is disabled, and sizes come from
 * ImageWidth and ImageHeight.
 */
using System;
using System.Globalization;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.EditorControls
{
	/// <summary>
	/// Writes the markup of <see cref="WebRating"/>: one span per image in the order of the fill direction. An image whose
	/// threshold the value reaches is selected; the image the value falls inside holds a selected part clipped to the fraction.
	/// The class indexes are those of RatingBot.AppStyleInfo.
	/// </summary>
	internal class RatingRenderer : RendererBase
	{
		#region Constants

		private const int ControlRole = 0;
		private const int ImageSpanRole = 4;
		private const int ImageSpanVertRole = 5;
		private const int EmptyImgRole = 7;
		private const int SelectedImgRole = 8;
		private const int DisabledEmptyImgRole = 10;
		private const int DisabledSelectedImgRole = 11;
		private const int ControlDisabledRole = 12;

		#endregion

		/// <summary>
		/// Renders the whole rating.
		/// </summary>
		protected internal override void RenderContents(HtmlTextWriter writer)
		{
			WebRating rating = (WebRating)this.Control;
			bool enabled = rating.Enabled;
			bool vertical = rating.Orientation == Orientation.Vertical;
			double[] thresholds = rating.Thresholds;
			double value = rating.Value;

			this.AddAttributesToRender(writer);
			// When disabled, the disabled role class is joined with the user's class first, and
			// that result is joined again under the control role.
			string cssClass = enabled ? rating.CssClass : this.StyleBot.GetStyleClassString(ControlDisabledRole, rating.CssClass);
			writer.AddAttribute(HtmlTextWriterAttribute.Class, this.StyleBot.GetStyleClassString(ControlRole, cssClass));
			writer.RenderBeginTag(HtmlTextWriterTag.Div);
			base.RenderContents(writer);

			bool reversed = WebRating.IsReversed(rating.FillDirection);
			for (int n = 0; n < thresholds.Length; n++)
			{
				// A reversed fill walks the images last to first, but i stays the threshold index,
				// so the address attribute, the custom image and the range below all refer to the
				// same threshold.
				int i = reversed ? thresholds.Length - 1 - n : n;
				double from = i == 0 ? rating.MinimumValue : thresholds[i - 1];
				// Example with MinimumValue 0, thresholds 1, 2, 3 and value 1.5: image 0 gets 1.5
				// (full), image 1 gets 0.5 (half) and image 2 gets -0.5 (empty). A threshold not
				// above its start gets 1 or 0, which avoids dividing by zero.
				double fraction = thresholds[i] > from ? (value - from) / (thresholds[i] - from) : (value >= thresholds[i] ? 1 : 0);
				RatingBaseImage image = rating.IsCustom ? (RatingBaseImage)rating.CustomImages[i] : rating.RatingImage;

				writer.AddAttribute(HtmlTextWriterAttribute.Class, this.StyleBot.GetStyleClassString(vertical ? ImageSpanVertRole : ImageSpanRole));
				this.AddXAttribute(writer, ClientAttributeAddress, i.ToString(CultureInfo.InvariantCulture));
				writer.RenderBeginTag(HtmlTextWriterTag.Span);
				if (fraction >= 1)
				{
					this.RenderImage(writer, rating, this.SelectedClass(image, enabled), null);
				}
				else
				{
					this.AddImageClass(writer, this.EmptyClass(image, enabled));
					this.AddImageSize(writer, rating);
					writer.RenderBeginTag(HtmlTextWriterTag.Span);
					// A zero or negative fraction leaves the empty image bare; otherwise the
					// percentage keeps two decimals, so a third becomes 33.33%.
					if (fraction > 0)
						this.RenderImage(writer, rating, this.SelectedClass(image, enabled), (100 * fraction).ToString("0.##", CultureInfo.InvariantCulture) + "%");
					writer.RenderEndTag();
				}
				writer.RenderEndTag();
			}

			writer.RenderEndTag();
		}

		/// <summary>
		/// Writes an image span; a part of an image is clipped to the percentage along the orientation.
		/// </summary>
		private void RenderImage(HtmlTextWriter writer, WebRating rating, string cssClass, string part)
		{
			this.AddImageClass(writer, cssClass);
			// A whole image gets the fixed size; a part sets only the dimension along the
			// orientation, which clips it.
			if (part == null)
				this.AddImageSize(writer, rating);
			else
				writer.AddStyleAttribute(rating.Orientation == Orientation.Vertical ? "height" : "width", part);
			writer.RenderBeginTag(HtmlTextWriterTag.Span);
			writer.RenderEndTag();
		}

		private string SelectedClass(RatingBaseImage image, bool enabled)
		{
			return this.StyleBot.GetStyleClassString(enabled ? SelectedImgRole : DisabledSelectedImgRole,
				WebRating.ImageCssClass(image, WebRatingImageCollection.ImageType.SelectedImage, enabled));
		}

		private string EmptyClass(RatingBaseImage image, bool enabled)
		{
			return this.StyleBot.GetStyleClassString(enabled ? EmptyImgRole : DisabledEmptyImgRole,
				WebRating.ImageCssClass(image, WebRatingImageCollection.ImageType.EmptyImage, enabled));
		}

		private void AddImageClass(HtmlTextWriter writer, string cssClass)
		{
			if (!string.IsNullOrEmpty(cssClass))
				writer.AddAttribute(HtmlTextWriterAttribute.Class, cssClass);
		}

		private void AddImageSize(HtmlTextWriter writer, WebRating rating)
		{
			// A zero or negative size writes no style, so the size is left to the CSS classes.
			if (rating.ImageWidth > 0)
				writer.AddStyleAttribute(HtmlTextWriterStyle.Width, rating.ImageWidth.ToString(CultureInfo.InvariantCulture) + "px");
			if (rating.ImageHeight > 0)
				writer.AddStyleAttribute(HtmlTextWriterStyle.Height, rating.ImageHeight.ToString(CultureInfo.InvariantCulture) + "px");
		}
	}
}
