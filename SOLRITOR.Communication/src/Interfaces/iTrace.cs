using System;

namespace SOLRITOR.Communication.Interfaces
    {
    // delegates
    ///////////////////////////////////////////////////////////////////////////
    // INTERFACE CLASS iTrace
    ///////////////////////////////////////////////////////////////////////////
    public interface iTrace
        {
        // Trace start
        void Start();
        // Trace stop
        void Stop();
        // Set trace parameters
        bool SetParameters( eTracePort _port, UInt32 _sourceMask, byte _level);

        // Set memory dump  _length - 0 no dump
        bool SetMemoryDump(UInt32 _period, UInt32 _address, byte _length);
        
        // Trace data events
        event dTraceEventHandler OnTrace;
        // Trace error event
        event dTraceErrorEventHandler OnTraceError;
        }
    }
