using System.Windows.Forms;

namespace ImageTextEdit
{
    /// <summary>
    /// Used to track icon selection 
    /// </summary>
    public interface IIconSelector
    {
        /// <summary>
        /// Raised with OnIconSelectionEventArgs through the OnIconSelectionEventHandler delegate
        /// when an icon is chosen.
        /// </summary>
        event OnIconSelectionEventHandler OnIconSelection;
    }
}
