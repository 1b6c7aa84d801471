using System;
using System.IO;

namespace SOLRITOR.Communication.Interfaces
    {
    ///////////////////////////////////////////////////////////////////////////
    // INTERFACE CLASS iSDCard
    ///////////////////////////////////////////////////////////////////////////
    public interface iSDCard
        {
        // Load file
        eSDCardResult GetFile(String _fileName, out Byte[] _file );
        // Write file
        eSDCardResult WriteFile( String _fileName, Stream _stream );
        // Abort file access from other thread
        void Abort( int _managedThreadId );
        }
    }
