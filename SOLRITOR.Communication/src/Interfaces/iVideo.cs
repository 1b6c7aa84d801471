using System;
using System.Drawing;

namespace SOLRITOR.Communication.Interfaces
    {
    /// <summary>
    /// Camera image access: single frames, raw JPEG stream samples, and JPEG streaming settings.
    /// </summary>
    public interface iVideo
        {
        /// <summary>
        /// Takes one frame at the camera's current resolution.
        /// </summary>
        Image GetImage();
        /// <summary>
        /// Takes one frame at the requested resolution.
        /// </summary>
        Image GetImage(eResolution _resolution);
        /// <summary>
        /// Returns a raw JPEG stream sample sized by _bytesPerSample.
        /// </summary>
        byte[] GetJpegVideoStreamSample(int _bytesPerSample);
        // set JPEG video resolution
        bool SetJpegVideoResolution( eResolution _resolution );
        // set JPEG video compression
        bool SetJpegVideoCompression( Byte _compression );
        // start jpeg streaming
        bool StartJpegStreaming();
        // stop jpeg streaming
        bool StopJpegStreaming();
        }
    }
