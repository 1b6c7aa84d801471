using System;
using SOLRITOR.Communication;
using SOLRITOR.Communication.OBEX;
using SOLRITOR.Communication.Interfaces;
using SOLRITOR.Communication.ATCOMMANDS;
using SOLRITOR.Devices.GDP04.OBEX;

namespace GDP04Driver
{
    /// <summary>
    /// The simple self-contained class for communication wit GDP04 device with the software version JM41805 or higher.
    /// </summary>
    /// <exception cref="SOLRITOR.Communication.ComLibraryException">
    /// Exceptions which can be generated in this class have following ComLibraryException.ErrorCodes:
    /// - eTimeOut,
    /// - eConnectionError,
    /// - eInconsistentResult,
    /// - eInitializationRequired,
    /// - eInitializationForbidden,
    /// - eInvalidParameter,
    /// - eNotFound.
    /// </exception>
    /// <include file='docinc/iSMSStoreAdvanced.inc' path='docinc/class[@name="iSMSStoreAdvanced"]/*'/>
    public class cGDP04DriverJM41805 : cGDP04DriverJM41804, iSMSStoreAdvanced, iSMSStore
    {
        //*******************************************************************
        #region Constructors and destructor

        /// <summary>
        /// Constructs the new instance of the class cGDP04DriverJM41805.
        /// </summary>
        public cGDP04DriverJM41805() : base()
        {
        }

        #endregion

        #region Impelementation of iDriver interface functions and properties

        /// <include file='docinc/iDriver.inc' path='docinc/class[@name="iDriver"]/method[@name="GDP04Inicialization"]/*'/>
		protected override bool GDP04Inicialization(out string _openFailureDetails)
		{
            // Base initialization must succeed first; on failure its details are passed out
            // unchanged and the extra AT setup below is skipped.
            if (!(base.GDP04Inicialization(out _openFailureDetails)))
            {
                return false;
            }
            // These two AT settings are attempted on every link. A link that rejects them with
            // eInvalidFormat is treated as CSTA and still counts as initialized.
            try
            {
                // This code fragment cannot be implemented for CSTA protocol - CSTA does not support following commands
                atClient.SignalsSendingEnabled = true;
                (atClient as cATClientSiemens).FAXMode = eATClientFAXMode.DATA;
            }
            catch (ComLibraryException e)
            {
                // Only eInvalidFormat is swallowed, so a timeout or connection error here still
                // fails initialization by propagating.
                if (e.ErrorCode == ComLibraryException.eComLibraryErrorCode.eInvalidFormat)
                {
                    // We are using CSTA protocol. We can skip this error.
                }
                else
                {
                    // Rethrowing with "throw e" resets the exception's stack trace to this line.
                    throw e;
                }
            }
            // Reached either after both settings were applied or after the CSTA rejection was
            // ignored.
            return true;
		}

        /// <include file='docinc/iDriver.inc' path='docinc/class[@name="iDriver"]/method[@name="IsDeviceSupported"]/*'/>
        public override bool IsDeviceSupported(string _devModel, string _devProtocol)
        {
            // Exact match on JM41805 only; an earlier version in the chain is never accepted by
            // this class.
            return ((_devModel.ToUpper() == DEVICE_TYPE_NAME) && (_devProtocol.ToUpper() == "JM41805"));
        }

        #endregion

        //*******************************************************************
        #region GDP04-specific commands

        private object getSMSInfo(object[] _params, ref object _result1)
        {
            // The cast assumes obexClient is a cObexClient_GDP04; otherwise it yields null and the
            // call throws.
            return ((obexClient as cObexClient_GDP04).GetSMSInfo());
        }

        /// <include file='docinc/iSMSStore.inc' path='docinc/class[@name="iSMSStore"]/method[@name="GetSMSInfo"]/*'/>
        /// <remarks>
        /// <seealso cref="cObexClient_GDP04.GetSMSInfo"/>
        /// </remarks>
        public virtual SOLRITOR.Communication.OBEX.cSMSInfo GetSMSInfo()
        {
            return ((SOLRITOR.Communication.OBEX.cSMSInfo)runOBEXCommunication(new dCommunicationRequest(getSMSInfo)));
        }

        /// <summary>
        /// _params[0] carries the list type passed to GetChangedSMS, and true asks GetSMS for
        /// changed messages only.
        /// </summary>
        private object getChangedSMS(object[] _params, ref object _result1)
        {
            // The unboxing cast requires _params[0] to be an eMessageListType, or it throws.
            return ((obexClient as cObexClient_GDP04).GetSMS((eMessageListType)_params[0], true));
        }

        /// <include file='docinc/iSMSStoreAdvanced.inc' path='docinc/class[@name="iSMSStoreAdvanced"]/method[@name="GetChangedSMS"]/*'/>
        /// <remarks>
        /// <seealso cref="cObexClient_GDP04.GetSMS"/>
        /// </remarks>
        public virtual cVPDUArray GetChangedSMS(eMessageListType _list)
        {
            // The list type is forwarded as the single request parameter and arrives as _params[0]
            // in getChangedSMS.
            return ((cVPDUArray)runOBEXCommunication(new dCommunicationRequest(getChangedSMS), _list));
        }

        #endregion
    }
}
