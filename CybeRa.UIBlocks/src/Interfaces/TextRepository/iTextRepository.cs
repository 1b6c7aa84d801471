namespace CybeRa.UIBlocks.Interfaces.TextRepository
{
    /// <summary>
    /// Text groups and texts are addressed by integer ids, each text with a shortcut. Load and Save
    /// exchange the texts with the device.
    /// </summary>
    public interface iTextRepository
    {
        /// <summary>
	    /// Retrieves number of texts in group
	    /// </summary>
	    /// <param name="_groupId">ID of text group</param>
	    /// <returns>count of texts</returns>
	    int GetTextCount(int _groupId);

	    /// <summary>
        /// Retrieves text of string
	    /// </summary>
	    /// <param name="_groupId">ID of group to which text belongs</param>
	    /// <param name="_textId">ID of requested text</param>
        /// <returns>requested text</returns>
	    string GetText(int _groupId, int _textId);

	    /// <summary>
        /// Retrieves shortcut of string
	    /// </summary>
	    /// <param name="_groupId">ID of group to which text belongs</param>
	    /// <param name="_textId">ID of requested text</param>
        /// <returns>requested shortcut</returns>
	    string GetShortcut(int _groupId, int _textId);

        /// <summary>
        /// Sets new text and shortcut (works only before Load() and after Save() methods)
        /// </summary>
        /// <param name="_groupId">ID of text group to set</param>
        /// <param name="_textId">ID of text Line to set</param>
        /// <param name="_text">Text content</param>
        /// <param name="_shortCut">Shortcut</param>
        /// <returns>true if succeeded</returns>
	    bool SetText(int _groupId, int _textId, string _text, string _shortCut);


        /// <summary>
        /// Loads current settings from device
        /// </summary>
        /// <returns>true if succeeded</returns>
		bool Load();

        /// <summary>
        /// Save current settings to device
        /// </summary>
        /// <returns>true if succeeded</returns>
		bool Save();
	}
}
