using SOLRITOR.Communication.ATCOMMANDS;

namespace SOLRITOR.Communication.Interfaces
    {
    ///////////////////////////////////////////////////////////////////////////
    // delegates
    ///////////////////////////////////////////////////////////////////////////
    // SIM change event
    public delegate void dSIMCardChangeEventHandler();
    ///////////////////////////////////////////////////////////////////////////
    // INTERFACE CLASS iSIMManagement
    ///////////////////////////////////////////////////////////////////////////
    public interface iSIMManagement
        {
        // Check SIM device state
        eSIMState GetSIMState();
        // SIM card change events
        event dSIMCardChangeEventHandler OnSIMCardChange;
        }
    }
