/*
 * Event data for showing an image: a result code, the image and an integer size. The constructor
 * sets all three, and any handler can change them later through the public setters.
 */
using System;
using System.Drawing;


namespace CybeRa.UIBlocks.Interfaces.Video
{
    public class cShowImageEventArgs : EventArgs
    {
        #region Fields

        private eShowImageResult result;

        private Image image;

        private int imageSize;

        #endregion


        public cShowImageEventArgs(eShowImageResult _result, Image _image, int _imageSize)
        {
            // The Image reference is stored as given, not cloned, so every handler sees the same
            // object.
            image = _image;
            imageSize = _imageSize;
            result = _result;
        }

        #region Properties
        public int ImageSize
        {
            get { return imageSize; }

            set { imageSize = value; }
        }

        public Image Image
        {
            get { return image; }

            set { image = value; }
        }

        public eShowImageResult Result
        {
            get { return result; }

            set { result = value; }
        }

        #endregion
    }

}
