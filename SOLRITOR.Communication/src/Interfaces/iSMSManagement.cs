using System;

namespace SOLRITOR.Communication.Interfaces
    {
    ///////////////////////////////////////////////////////////////////////////
    // INTERFACE CLASS iSMSManagement
    ///////////////////////////////////////////////////////////////////////////
    public interface iSMSManagement
        {
        // Send SMS - PDU
        bool SendSMS(Byte[] _PDUData);
        // Send SMS - Text
        bool SendSMS(String _phoneNumber, String _smsText, UInt16 _concatRefId);
        }
    }
