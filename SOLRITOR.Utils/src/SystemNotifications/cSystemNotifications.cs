using System;
using Microsoft.Win32;

namespace SOLRITOR.Utils.SystemNotifications
{
    /// <summary>
    /// Reports session lock/unlock, suspend/resume and the end of the session, taken from
    /// Microsoft.Win32.SystemEvents.
    /// </summary>
    public class cSystemNotifications
    {
        public event EventHandler SessionLock;
        public event EventHandler SessionUnlock;
        public event EventHandler Suspend;
        public event EventHandler SuspendResume;
        public event EventHandler EndSession;

        public cSystemNotifications()
        {
            SystemEvents.SessionSwitch += new SessionSwitchEventHandler(SystemEvents_SessionSwitch);
            SystemEvents.PowerModeChanged += new PowerModeChangedEventHandler(SystemEvents_PowerModeChanged);
            SystemEvents.SessionEnding += new SessionEndingEventHandler(SystemEvents_SessionEnding);
        }

        private void SystemEvents_SessionSwitch(object sender, SessionSwitchEventArgs e)
        {
            if (e.Reason == SessionSwitchReason.SessionLock)
                raise(SessionLock);
            else if (e.Reason == SessionSwitchReason.SessionUnlock)
                raise(SessionUnlock);
        }

        private void SystemEvents_PowerModeChanged(object sender, PowerModeChangedEventArgs e)
        {
            if (e.Mode == PowerModes.Suspend)
                raise(Suspend);
            else if (e.Mode == PowerModes.Resume)
                raise(SuspendResume);
        }

        private void SystemEvents_SessionEnding(object sender, SessionEndingEventArgs e)
        {
            raise(EndSession);
        }

        private void raise(EventHandler _handler)
        {
            if (_handler != null)
                _handler(this, EventArgs.Empty);
        }
    }
}
