using System;
using System.Collections;
using SOLRITOR.Communication;
using SOLRITOR.Communication.OBEX;
using SOLRITOR.Communication.Interfaces;
using SOLRITOR.Devices.GDP04.OBEX;

namespace GDP04Driver
{
    /// <summary>
    /// The simple self-contained class for communication wit GDP04 device with software version JM41806 or higher.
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
    /// <include file='docinc/iPhoneBookAdvanced.inc' path='docinc/class[@name="iPhoneBookAdvanced"]/*'/>
    public class cGDP04DriverJM41806 : cGDP04DriverJM41805, iPhoneBookAdvanced, iPhoneBook
    {
        //*******************************************************************
        #region Constructors and destructor

        /// <summary>
        /// Constructs the new instance of the class cGDP04DriverJM41806.
        /// </summary>
        public cGDP04DriverJM41806() : base()
        {
            // The explicit return has no effect; construction is done entirely by the base chain.
            return;
        }

        #endregion

        #region Impelementation of iDriver interface functions and properties

        /// <include file='docinc/iDriver.inc' path='docinc/class[@name="iDriver"]/method[@name="IsDeviceSupported"]/*'/>
        public override bool IsDeviceSupported(string _devModel, string _devProtocol)
        {
            // Exact version match; each firmware version in the chain recognises only its own
            // string.
            return ((_devModel.ToUpper() == DEVICE_TYPE_NAME) && (_devProtocol.ToUpper() == "JM41806"));
        }

        #endregion

        //*******************************************************************
        #region GDP04-specific commands

        private object getPhoneBookDeleteLog(object[] _params, ref object _result1)
        {
            // The cast assumes obexClient is a cObexClient_GDP04; otherwise the call throws on
            // null.
            return ((obexClient as cObexClient_GDP04).GetPhoneBookDeleteLog());
        }

        /// <include file='docinc/iPhoneBookAdvanced.inc' path='docinc/class[@name="iPhoneBookAdvanced"]/method[@name="GetPhoneBookDeleteLog"]/*'/>
        /// <remarks>
        /// <seealso cref="cObexClient_GDP04.GetPhoneBookDeleteLog"/>
        /// </remarks>
        public virtual ArrayList GetPhoneBookDeleteLog()
        {
            return ((ArrayList)runOBEXCommunication(new dCommunicationRequest(getPhoneBookDeleteLog)));
        }

        /// <summary>
        /// Clearing the deletion log is a separate request from reading it, so a caller can read
        /// the log and then clear it in two calls.
        /// </summary>
        private object clearPhoneBookDeleteLog(object[] _params, ref object _result1)
        {
            // The bool from the client is returned boxed and is unboxed in
            // ClearPhoneBookDeleteLog.
            return ((obexClient as cObexClient_GDP04).ClearPhoneBookDeleteLog());
        }

        /// <include file='docinc/iPhoneBookAdvanced.inc' path='docinc/class[@name="iPhoneBookAdvanced"]/method[@name="ClearPhoneBookDeleteLog"]/*'/>
        /// <remarks>
        /// <seealso cref="cObexClient_GDP04.ClearPhoneBookDeleteLog"/>
        /// </remarks>
        public virtual bool ClearPhoneBookDeleteLog()
        {
            // The (bool) unboxing throws if the request returns null instead of a boolean.
            return ((bool)runOBEXCommunication(new dCommunicationRequest(clearPhoneBookDeleteLog)));
        }

        /// <summary>
        /// The argument true asks for changed contacts only, and _params[0] supplies the name
        /// order.
        /// </summary>
        private object getChangedPhoneBook(object[] _params, ref object _result1)
        {
            // _params[0] must be an eFormatedNameOrder, or the unboxing throws.
            return ((obexClient as cObexClient_GDP04).GetPhoneBook(true, (eFormatedNameOrder)_params[0]));
        }

        /// <include file='docinc/iPhoneBookAdvanced.inc' path='docinc/class[@name="iPhoneBookAdvanced"]/method[@name="GetChangedPhoneBook(eFormatedNameOrder)"]/*'/>
        public virtual cVCardArray GetChangedPhoneBook(eFormatedNameOrder _formatedNameOrder)
        {
            // The name order is passed through as the only request parameter.
            return ((cVCardArray)runOBEXCommunication(new dCommunicationRequest(getChangedPhoneBook), _formatedNameOrder));
        }

        #endregion
    }
}
