using System;

using SOLRITOR.Communication.OBEX;


namespace SOLRITOR.Communication.Interfaces
    {
    ///////////////////////////////////////////////////////////////////////////
    // INTERFACE CLASS iWC8TestInterface
    ///////////////////////////////////////////////////////////////////////////
    public interface iWC8TestInterface
        {
        // Start receiving
        bool EnableReceivingWC8Packets();
        // Stop receiving
        bool DisableReceivingWC8Packets();
        // Send test data
        bool SendWC8Packet( UInt32 _address, Byte[] _data);
        // FIFO of received wc8 packets
        cWC8PacketArray GetWC8Packets();
        // Incoming WC8 packet event
        event EventHandler WC8PacketReceived;
        }
    }
