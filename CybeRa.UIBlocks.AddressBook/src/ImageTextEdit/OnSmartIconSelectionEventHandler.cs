namespace ImageTextEdit
{
    /// <summary>
    /// Used to define delegate
    /// </summary>
    public delegate void OnSmartIconSelectionEventHandler(object sender, OnSmartIconSelectionEventArgs e);
}
