/*
 * Extends iSDCard with a ranged file read into a caller-supplied stream, plus an event for that
 * read's progress.
 */
using System;
using System.IO;

namespace SOLRITOR.Communication.Interfaces
    {
    public interface iSDCardNew : iSDCard
        {
        // Load file
        eSDCardResult GetFile(String _fileName, Stream _outputStream, int _position, int _length);
        // load progress event
        event EventHandler GetFileProgress;
        }
    }
