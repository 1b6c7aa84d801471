using System.Runtime.InteropServices;
using CybeRa.Components.MJPEGPlayer;

namespace CybeRa.UIBlocks.Events
{
    /// <summary>
    /// The head of an MJPEG AVI file: "RIFF", the file size, then the AVI header lists up to the
    /// "movi" list id (sBIG_CHUNK). cMedia downloads these bytes first, so the player can start
    /// on a video that is still being downloaded.
    /// </summary>
    public struct sRIFF
    {
        public static readonly int Size = 8 + Marshal.SizeOf(typeof(sBIG_CHUNK));
    }
}
