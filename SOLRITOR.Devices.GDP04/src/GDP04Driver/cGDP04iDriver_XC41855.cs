/*
 * Extends the XC41854 driver to the XC41855 protocol and adds tracing. Each iTrace member,
 * including subscription to OnTrace and OnTraceError, is passed straight to the inherited tracer
 * object. The start, stop, parameter and memory-dump results are whatever that object returns.
 */
using System;
using SOLRITOR.Communication.Interfaces;
using SOLRITOR.Communication;
using SOLRITOR.Communication.OBEX;
using SOLRITOR.Communication.ATCOMMANDS;

namespace GDP04Driver
{
  public class cGDP04iDriver_XC41855 : cGDP04iDriver_XC41854, iTrace
  {
    /// <summary>
    /// Protocol-only match, upper-cased; the model string is ignored.
    /// </summary>
    public override bool IsDeviceSupported(string _devModel, string _devProtocol)
    {
      return _devProtocol.ToUpper() == "XC41855";
    }
#region iTrace Members

    public void Start()
    {
      tracer.Start();
    }

    public void Stop()
    {
      tracer.Stop();
    }

    public bool SetParameters(eTracePort _port, uint _sourceMask, byte _level)
    {
      return tracer.SetParameters(_port, _sourceMask, _level);
    }

    public bool SetMemoryDump(uint _period, uint _address, byte _length)
    {
      return tracer.SetMemoryDump(_period, _address, _length);
    }
    public event dTraceEventHandler OnTrace
    {
      add { tracer.OnTrace += value; }
      remove { tracer.OnTrace -= value; }
    }

    public event dTraceErrorEventHandler OnTraceError
    {
      add { tracer.OnTraceError += value; }
      remove { tracer.OnTraceError -= value; }
    }

    #endregion
  }
}
