using System;

namespace CybeRa.UIBlocks.TextManager
{
    /// <summary>
    /// Interface for text handling module
    /// </summary>
    public interface iTextManager
    {
        /// <summary>
        /// Access to text engine
        /// </summary>
        LangSupport.TextEngine TextEngine
        {
            // Gives direct access to the underlying engine, next to the GetText shortcut.
            get;
        }

        /// <summary>
        /// Retrieve text by ID from Text Engine
        /// </summary>
        string GetText(string _textId);

        /// <summary>
        /// Retrieves current language code
        /// </summary>
        string GetCurrentLanguageCode();

        /// <summary>
        /// Raised when the text state changes, for example after a language switch, so cached texts
        /// should be reloaded.
        /// </summary>
        event EventHandler OnChanged;
    }
}
