using System;

namespace SOLRITOR.Communication.Interfaces
    {
    ///////////////////////////////////////////////////////////////////////////
    // INTERFACE CLASS iSMSConfiguration
    ///////////////////////////////////////////////////////////////////////////
    public interface iSMSConfiguration
        {
        // Set SMSC number
        bool SetSMSCNumber(String _SMSCNumber);
        // Get SMSC number
        String GetSMSCNumber();
        }
    }
