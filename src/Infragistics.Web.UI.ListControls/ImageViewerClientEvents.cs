using System;
using System.ComponentModel;
using System.Drawing.Design;
using Infragistics.Web.UI;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.ListControls
{
    /// <summary>
    /// Holds the names of the client-side handlers for WebImageViewer. Each handler name is stored
    /// under an integer ID through GetProperty and SetProperty, and every name defaults to an empty
    /// string.
    /// </summary>
    public class ImageViewerClientEvents : ClientEventsBase
    {
        #region Constants and Fields

        /// <summary>
        /// The local IDs run from 3 to 11 in one unbroken sequence. The values 0 to 2 are not used
        /// by this class.
        /// </summary>
        private const int ImageMouseOverID = 3;
        private const int ImageMouseOutID = 4;
        private const int ImageClickID = 5;
        private const int NextButtonClickedID = 6;
        private const int PrevButtonClickedID = 7;
        private const int ImageSelectedId = 8;
        private const int ImageItemAddedID = 9;
        private const int ImageItemRemovedID = 10;
        private const int ImageItemInsertedID = 11;
        /// <summary>
        /// This must equal the number of entries in _namesLocal and the number of ID constants
        /// above, which is 9.
        /// </summary>
        private const int NumberOfPropertiesLocal = 9;
        /// <summary>
        /// 12 = 3 + 9. That is the first value past the last local ID, 11.
        /// </summary>
        protected const int NumberOfProperties = 12;

        /// <summary>
        /// The names are listed in the same order as the IDs 3 through 11. When adding or removing
        /// an event, change the name, its ID and both counts together.
        /// </summary>
        private static string[] _namesLocal = {
            "ImageMouseOver",
            "ImageMouseOut",
            "ImageClick",
            "NextButtonClicked",
            "PrevButtonClicked",
            "ImageSelected",
            "ImageItemAdded",
            "ImageItemRemoved",
            "ImageItemInserted"
        };

        #endregion Constants and Fields

        
        #region Constructor

        /// <summary>
        /// The owner is typed as WebImageViewer here, which PostBackAction depends on when it casts
        /// Owner.
        /// </summary>
        protected internal ImageViewerClientEvents(WebImageViewer owner, bool trackViewState)
        : base(owner, trackViewState)
        {
            // Registers this class's event names with the base after the base constructor has run.
            base.AddNames(ImageViewerClientEvents._namesLocal);
        }
        #endregion Constructor

        /// <summary>
        /// Gets or sets the name of the client-side event handler that is invoked when the mouse is over the image displayed in the image viewer.
        /// </summary>
        [DefaultValue("")]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebImageViewer", "eventArgs", "Infragistics.Web.UI.EventArgs")]
        [SwitchToDesignView(true)]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CV_ImageMouseOver")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        public string ImageMouseOver
        {
            get { return GetProperty(ImageMouseOverID); }
            set { SetProperty(ImageMouseOverID, value); }
        }

        /// <summary>
        ///  Gets or sets the name of the client-side event handler that is invoked when the mouse moves away from the image displayed in the image viewer.
        /// </summary>
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebImageViewer", "eventArgs", "Infragistics.Web.UI.EventArgs")]
        [SwitchToDesignView(true)]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [LocalizedDescription("LD_CV_ImageMouseOut")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        public string ImageMouseOut
        {
            get { return GetProperty(ImageMouseOutID); }
            set { SetProperty(ImageMouseOutID, value); }
        }

        /// <summary>
        ///  Gets or sets the name of the client-side event handler that is invoked when the image is clicked.
        /// </summary>
        [SwitchToDesignView(true)]
        [DefaultValue("")]
        [LocalizedDescription("LD_CV_ImageClick")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebImageViewer", "eventArgs", "Infragistics.Web.UI.ImageViewerEventArgs")]
        [NotifyParentProperty(true)]
        public string ImageClick
        {
            get { return GetProperty(ImageClickID); }
            set { SetProperty(ImageClickID, value); }
        }

        /// <summary>
        /// Gets or sets the name of the client-side event handler that is invoked when the Next button is clicked.
        /// </summary>
        [LocalizedDescription("LD_CV_NextButtonClicked")]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebImageViewer", "eventArgs", "Infragistics.Web.UI.ImageViewerButtonEventArgs")]
        [SwitchToDesignView(true)]
        public string NextButtonClicked
        {
            get { return GetProperty(NextButtonClickedID); }
            set { SetProperty(NextButtonClickedID, value); }
        }

        /// <summary>
        /// Gets or sets the name of the client-side event handler that is invoked when the Previous button is clicked.
        /// </summary>
        [SwitchToDesignView(true)]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CV_PrevButtonClicked")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebImageViewer", "eventArgs", "Infragistics.Web.UI.ImageViewerButtonEventArgs")]
        [DefaultValue("")]
        public string PrevButtonClicked
        {
            get { return GetProperty(PrevButtonClickedID); }
            set { SetProperty(PrevButtonClickedID, value); }
        }

        /// <summary>
        /// Gets or sets the name of the client-side event handler that is invoked when an image is selected in the image viewer.
        /// </summary>
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CV_ImageSelected")]
        [DefaultValue("")]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebImageViewer", "eventArgs", "Infragistics.Web.UI.ImageViewerEventArgs")]
        [SwitchToDesignView(true)]
        public string ImageSelected
        {
            // ImageSelectedId is also the ID that PostBackAction checks. A handler set here can
            // therefore coincide with a forced postback.
            get { return GetProperty(ImageSelectedId); }
            set { SetProperty(ImageSelectedId, value); }
        }

        /// <summary>
        /// Gets or sets the name of the client-side event handler that is invoked when an image item is added to the Items collection.
        /// </summary>
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CV_ImageItemAdded")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebImageViewer", "eventArgs", "Infragistics.Web.UI.ImageViewerEventArgs")]
        [SwitchToDesignView(true)]
        public string ImageItemAdded
        {
            get { return GetProperty(ImageItemAddedID); }
            set { SetProperty(ImageItemAddedID, value); }
        }

        /// <summary>
        /// Gets or sets the name of the client-side event handler that is invoked when an image item is removed from the Items collection.
        /// </summary>
        [DefaultValue("")]
        [SwitchToDesignView(true)]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CV_ImageItemRemoved")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebImageViewer", "eventArgs", "Infragistics.Web.UI.ImageViewerEventArgs")]
        public string ImageItemRemoved
        {
            get { return GetProperty(ImageItemRemovedID); }
            set { SetProperty(ImageItemRemovedID, value); }
        }

        /// <summary>
        /// Gets or sets the name of the client-side event handler that is invoked when an image item is inserted into the Items collection.
        /// </summary>
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [SwitchToDesignView(true)]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CV_ImageItemInserted")]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebImageViewer", "eventArgs", "Infragistics.Web.UI.ImageViewerEventArgs")]
        public string ImageItemInserted
        {
            get { return GetProperty(ImageItemInsertedID); }
            set { SetProperty(ImageItemInsertedID, value); }
        }
        

        /// <summary>
        /// Only the ImageSelected event is overridden. Every other event index falls through to the
        /// base behaviour unchanged.
        /// </summary>
        protected override AutoPostBackFlag PostBackAction(int indexOfClientEventName)
        {
            // A postback is forced only when the owner reports HasSelectedIndexChanged. The cast
            // holds because the constructor accepts only a WebImageViewer owner.
            if (indexOfClientEventName == ImageSelectedId && ((WebImageViewer)Owner).HasSelectedIndexChanged)
            {
                return AutoPostBackFlag.On;
            }

            // Without a server-side selection handler, ImageSelected follows the base rule like
            // any other event.
            return base.PostBackAction(indexOfClientEventName);
        }
    }
}
