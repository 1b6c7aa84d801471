/*
 * Detects a second running copy through a named mutex keyed by the GUID string. IsRunning tries to
 * take the mutex for 10 ms and records whether it got it. Dispose releases the mutex only if it
 * was taken, which must happen on the thread that read IsRunning.
 */
using System;
using System.Threading;

namespace UpdateTool.Forms
{
    /// <summary>
    /// To check if application is already opened
    /// </summary>
    public class cSingleInstance
    {
        private Mutex _mutex;
        private bool _owned;

        public cSingleInstance(Guid guid)
        {
            _mutex = new Mutex(false, guid.ToString());
        }

        public void Dispose()
        {
            if (_owned)
                _mutex.ReleaseMutex();
            _mutex.Close();
        }

        public bool IsRunning
        {
            get
            {
                _owned = _mutex.WaitOne(10, true);
                return !_owned;
            }
        }
    }
}
