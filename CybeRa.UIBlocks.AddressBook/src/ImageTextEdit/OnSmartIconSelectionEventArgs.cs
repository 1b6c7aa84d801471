namespace ImageTextEdit
{
    /// <summary>
    /// The icon about to be drawn, as OnIconSelectionEventArgs.
    /// </summary>
    public class OnSmartIconSelectionEventArgs : OnIconSelectionEventArgs
    {
        public OnSmartIconSelectionEventArgs(object aImageList, int aImageIndex) : base(aImageList, aImageIndex) { }
    }
}
