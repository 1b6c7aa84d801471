namespace ImageTextEdit
{
    /// <summary>
    /// Used to define delegate
    /// </summary>
    public delegate void OnIconSelectionEventHandler(object sender, OnIconSelectionEventArgs e);
}
