using System;

namespace SOLRITOR.Communication.Interfaces
    {
    ///////////////////////////////////////////////////////////////////////////
    // INTERFACE CLASS iWC8ExternalDeviceInterface
    ///////////////////////////////////////////////////////////////////////////
    public interface iWC8ExternalDeviceInterface
        {
        // Receive wc8 packet from learned device - async - register to event first
        // Returns false on error (device already receiving etc...)
        bool ReceiveWC8Packet_FromLearnedDeviceAsync();

        // WC8 External Device Received event
        event EventHandler WC8ExternalDeviceReceived;
        }
    }
