using System;

using SOLRITOR.Communication.OBEX;


namespace SOLRITOR.Communication.Interfaces
    {
    // delegates
    ///////////////////////////////////////////////////////////////////////////
    // INTERFACE CLASS iSMSStore
    ///////////////////////////////////////////////////////////////////////////
    public interface iSMSStore
        {
        // Get SMSs
        cVPDUArray GetSMS(eMessageListType _list);
        // Incoming SMS event
        event dSMSEventHandler OnSMS;
        }

    ///////////////////////////////////////////////////////////////////////////
    // INTERFACE CLASS iSMSStoreAdvanced
    ///////////////////////////////////////////////////////////////////////////
    public interface iSMSStoreAdvanced : iSMSStore
        {
        // info on stored SMS
        cSMSInfo GetSMSInfo();
        // Get changed SMSs
        cVPDUArray GetChangedSMS(eMessageListType _list);
        }
    ///////////////////////////////////////////////////////////////////////////
    // INTERFACE CLASS iSMSStoreAdvanced1
    ///////////////////////////////////////////////////////////////////////////
    public interface iSMSStoreAdvanced1 : iSMSStoreAdvanced
        {
        // Delete SMS
        bool DeleteSMS(UInt32 _smsId);
        }

    ///////////////////////////////////////////////////////////////////////////
    // INTERFACE CLASS iSMSStoreAdvanced2
    ///////////////////////////////////////////////////////////////////////////
    public interface iSMSStoreAdvanced2 : iSMSStoreAdvanced1
        {
        // Clear unread SMS flag
        bool ClearSMSUnreadFlag(UInt32 _smsId);
        }
    }
