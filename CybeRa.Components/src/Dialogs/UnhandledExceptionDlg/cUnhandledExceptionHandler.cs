using System;

namespace CybeRa.Components.Dialogs.UnhandledExceptionDlg
{
    /// <summary>
    /// Exception handler delegate.
    /// </summary>
    /// <param name="_sender">Sender of the event</param>
    /// <param name="_eventArgs">Event arguments</param>
    public delegate void cUnhandledExceptionHandler(
        object _sender,
        cUnhandledExceptionEventArgs _eventArgs);
}
