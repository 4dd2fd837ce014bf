using System;
using System.Collections.Generic;
using System.Web.UI;

namespace Infragistics.Web.UI
{
    // CLASS: ImageManager
    public class ImageManager
    {
        private string[] _imageList;
        private string _baseDirectory;
        private IList<string> _auxImages;

        /// <summary>
        /// Neither list is copied or checked. imageList must be non-null before RenderImages or the
        /// indexer is used; auxImages may be null.
        /// </summary>
        public ImageManager(String baseDirectory, String[] imageList, IList<string> auxImages)
        {
            _baseDirectory = baseDirectory;
            _imageList = imageList; 
            _auxImages = auxImages;
        }

        /// <summary>
        /// The index goes straight to the array, so a value outside 0..Length-1 throws
        /// IndexOutOfRangeException.
        /// </summary>
        public string this[int index]
        {
            get { return _imageList[index]; }
        }

        // PUBLIC METHODS
        public void RenderImages(HtmlTextWriter writer, string clientID)
        {
            // Use a hidden div as a place to put the image tags so that images can
            // be loaded on the page to begin with.
            writer.AddAttribute(HtmlTextWriterAttribute.Id, clientID + "_Images");
            // Hide the images
            writer.AddStyleAttribute(HtmlTextWriterStyle.Display, "none");
            writer.RenderBeginTag(HtmlTextWriterTag.Div);

            foreach (string imageURL in _imageList)
            {
                // Plain concatenation: base "images/" with "a.gif" gives "images/a.gif", so
                // baseDirectory needs its own trailing separator. Attributes must be added before
                // RenderBeginTag, which applies them to the next tag.
                writer.AddAttribute(HtmlTextWriterAttribute.Src, _baseDirectory + imageURL);
                writer.AddAttribute(HtmlTextWriterAttribute.Alt, "");
                writer.RenderBeginTag(HtmlTextWriterTag.Img);
                writer.RenderEndTag();
                writer.Write(writer.NewLine);
            }

            writer.RenderEndTag(); // </DIV>

            // Do aux images
            if (_auxImages == null || _auxImages.Count == 0)
                return;

            //The next div is necessary for separating out the styles if the same image is used for images that 
            //need different styles.
            writer.AddAttribute(HtmlTextWriterAttribute.Id, clientID + "_AuxImages");
            // Hide the images
            writer.AddStyleAttribute(HtmlTextWriterStyle.Display, "none");
            // Reached only with at least one aux image; with null or an empty list no _AuxImages
            // div is written.
            writer.RenderBeginTag(HtmlTextWriterTag.Div);

            foreach (string imageURL in _auxImages)
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Src, _baseDirectory + imageURL);
                writer.AddAttribute(HtmlTextWriterAttribute.Alt, "");
                writer.RenderBeginTag(HtmlTextWriterTag.Img);
                writer.RenderEndTag();
                writer.Write(writer.NewLine);
            }

            writer.RenderEndTag(); // </DIV>
        }
    }
}
