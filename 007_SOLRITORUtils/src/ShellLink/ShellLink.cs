// Stand-in for the Windows shell link (IShellLink / IPersistFile, .lnk shortcut files), a COM
// facility of the Windows shell that Linux does not have. Save fails with
// PlatformNotSupportedException; no shortcut is written.
using System;

namespace SOLRITOR.Utils.ShellLink
{
    public class ShellLink
    {
        /// <summary>
        /// Path of the .lnk file to write.
        /// </summary>
        public string ShortCutFile { get; set; }
        public string Target { get; set; }
        public string Arguments { get; set; }
        public string Description { get; set; }
        public string IconPath { get; set; }
        public int IconIndex { get; set; }

        public void Save()
        {
            throw new PlatformNotSupportedException("Shell links (.lnk) are not supported on this platform.");
        }
    }
}
