/*
 * Declares ISingleInstanceEnforcer, a callback interface for received messages, new-instance
 * creation, watchdog tests and process details, and a delegate that supplies an implementation.
 */
using System;
using System.Windows.Forms;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using System.Security.Principal;
using System.Security.Cryptography.X509Certificates;

namespace SOLRITOR.Utils.SingleInstanceApplication
{
    public delegate ISingleInstanceEnforcer SingleInstanceEnforcerRetriever();

    public interface ISingleInstanceEnforcer
    {
        void OnMessageReceived(MessageEventArgs e);
        void OnNewInstanceCreated(EventArgs e);
        /// <summary>
        /// Returns a success flag and hands back the report text through the out parameter.
        /// </summary>
        bool OnWatchDogTestReceived(out string _report);
        bool OnGetProcessName(out string _processName, out string _executablePath);
        bool OnGetApplicationInfo(out string _processName);
        bool IsWatchDog { get; }
    }
}
