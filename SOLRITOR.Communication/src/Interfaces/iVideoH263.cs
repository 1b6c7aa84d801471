using System.IO;

namespace SOLRITOR.Communication.Interfaces
    {
    ///////////////////////////////////////////////////////////////////////////
    // INTERFACE CLASS iVideoH263
    ///////////////////////////////////////////////////////////////////////////
    public interface iVideoH263 : iVideo
        {
        // camera video sample  - CIF H263 video as Stream
        bool GetVideoStreamH263(Stream _outputStream);
        }
    }
