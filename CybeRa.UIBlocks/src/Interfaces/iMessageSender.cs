/*
 * Contract for an object that sends one message: it holds the message, send type, parent form and
 * progress window. Send starts the sending, Started and Done report its course, and the worker
 * thread and any ComLibraryException are exposed.
 */
using System;
using System.Windows.Forms;

using CybeRa.Components.ProgressWindow;

using SOLRITOR.Communication;

using System.Threading;

namespace CybeRa.UIBlocks.Interfaces
{
    public interface iMessageSender
    {
        event EventHandler<SenderDoneEventArgs> Done;
        event EventHandler Started;
        
        iMessageBase Message { set; get; }
        
        FProgress ProgressForm { set; get; }
        
        Form ParentForm { set; get; }
        
        SendType SendType { set; get; }
        
        Thread MyThread { get; }
        
        ComLibraryException CLException { get; }
        
        void Send();
    }
}
