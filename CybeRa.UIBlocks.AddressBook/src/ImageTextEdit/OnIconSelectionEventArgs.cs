using System;

namespace ImageTextEdit
{
    /// <summary>
    /// The icon about to be drawn; handlers may replace the images or the index (-1: no icon).
    /// </summary>
    public class OnIconSelectionEventArgs : EventArgs
    {
        public OnIconSelectionEventArgs(object aImageList, int aImageIndex)
        {
            ImageList = aImageList;
            ImageIndex = aImageIndex;
        }

        public object ImageList { get; set; }
        public int ImageIndex { get; set; }
    }
}
