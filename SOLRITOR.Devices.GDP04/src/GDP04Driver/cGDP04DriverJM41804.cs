using System;
using SOLRITOR.Devices;
using SOLRITOR.Communication;
using SOLRITOR.Communication.Interfaces;
using SOLRITOR.Devices.GDP04.OBEX;

namespace GDP04Driver
{
    /// <summary>
    /// The simple self-contained class for communication wit GDP04 device with the software version JM41804 or higher.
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
    /// <include file='docinc/iDisplayManagement.inc' path='docinc/class[@name="iDisplayManagement"]/*'/>
    /// <include file='docinc/iIdentification.inc' path='docinc/class[@name="iIdentification"]/*'/>
    public class cGDP04DriverJM41804 : cGDP04DriverJM41803, iDisplayManagement, iIdentification
    {
        //*******************************************************************
        #region Constructors and destructor

        /// <summary>
        /// Constructs the new instance of the class cGDP04DriverJM41804.
        /// </summary>
        public cGDP04DriverJM41804() : base()
        {
        }

        #endregion

        #region Impelementation of iDriver interface functions and properties

        /// <include file='docinc/iDriver.inc' path='docinc/class[@name="iDriver"]/method[@name="IsDeviceSupported"]/*'/>
        public override bool IsDeviceSupported(string _devModel, string _devProtocol)
        {
            // Only the exact version string matches, so this driver does not claim firmware
            // JM41805 or later; those are handled by the derived classes, which override this
            // check. The comparison is case-insensitive on both arguments, and a null argument
            // throws.
            return ((_devModel.ToUpper() == DEVICE_TYPE_NAME) && (_devProtocol.ToUpper() == "JM41804"));
        }

        #endregion

        //*******************************************************************
        #region GDP04-specific commands

        private object getDisplay(object[] _params, ref object _result1)
        {
            // The cast assumes obexClient is a cObexClient_GDP04; any other type makes the cast
            // yield null and the call throw.
            return ((obexClient as cObexClient_GDP04).GetDisplay());
        }

        /// <include file='docinc/iDisplayManagement.inc' path='docinc/class[@name="iDisplayManagement"]/method[@name="GetDisplay"]/*'/>
        /// <remarks>
        /// <seealso cref="cObexClient_GDP04.GetDisplay"/>
        /// </remarks>
        public virtual byte[] GetDisplay()
        {
            // The request runs through runOBEXCommunication rather than calling the client
            // directly, so the screen read takes the shared OBEX session handling. The result is
            // cast to byte[] without checking.
            return ((byte[])runOBEXCommunication(new dCommunicationRequest(getDisplay)));
        }

        /// <summary>
        /// Same delegate shape as the other requests; the parameters and second result are not used
        /// here.
        /// </summary>
        private object getIdentificators(object[] _params, ref object _result1)
        {
            return ((obexClient as cObexClient_GDP04).GetIdentificators());
        }

        /// <include file='docinc/iIdentification.inc' path='docinc/class[@name="iIdentification"]/method[@name="GetIdentificators"]/*'/>
        /// <remarks>
        /// <seealso cref="cObexClient_GDP04.GetIdentificators"/>
        /// </remarks>
        public virtual byte[] GetIdentificators()
        {
            // Device identifiers come back as raw bytes, and callers decode them themselves.
            return ((byte[])runOBEXCommunication(new dCommunicationRequest(getIdentificators)));
        }

        #endregion
    }
}
