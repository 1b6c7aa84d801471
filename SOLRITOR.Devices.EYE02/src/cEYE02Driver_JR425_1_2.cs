/*
 * Adds password checking with an authorization level, plus reading and setting of the device
 * clock, each through a private callback passed to runOBEXCommunication.
 */
using System;
using SOLRITOR.Communication.Interfaces;
using static SOLRITOR.Communication.cBasicDriver;
using SOLRITOR.Devices.EYE02.OBEX;

namespace SOLRITOR.Devices.EYE02
{
    /*!
     * \brief TypeInfo for EYE1 JR425.1.2 
     * \ingroup EYE
     */
    public class cEYE02Driver_JR425_1_2 : cEYE02Driver_JR425_1_1, iAuthorizationAdvancedInterface, iRealTimeClock 
    {
        #region iAuthozizationAdvancedInterface
        /// <summary>
        /// Returns the password result and hands the authorization level back through _result1,
        /// which CheckPassword reads from its ref argument after the call.
        /// </summary>
        private object checkPassword(object[] _params, ref object _result1)
        {
            int authorizationLevel;
            bool ret = ((obexClient as cObexClient_EYE02).CheckPassword((string)_params[0], out authorizationLevel));
            _result1 = authorizationLevel;
            return ret;
        }
        public bool CheckPassword(string _password, out int _authorizationLevel)
        {
            // Starts as a boxed 0 and is unboxed to int afterwards, so the callback must store an
            // int there.
            object result1 = 0;
            bool ret = (bool)runOBEXCommunication(new dCommunicationRequest(checkPassword), new object[] { _password }, ref result1);
            _authorizationLevel = (int)result1;
            return ret;
        }
        #endregion

        public cEYE02Driver_JR425_1_2()
            : base()
        {
            
        }

        public override bool IsDeviceSupported(string _devModel, string _devProtocol)
        {
            // Matches only the protocol JR425.1.2, ignoring case.
            return _devModel.ToUpper() == DEVICE_TYPE_NAME && _devProtocol.ToUpper() == "JR425.1.2";
        }

        #region iRealTimeClock
        private object getRealTimeClock(object[] _params, ref object _result1)
        {
            // The clock value comes back boxed as a DateTime and is unboxed in GetRealTimeClock.
            DateTime time = (obexClient as cObexClient_EYE02).GetRealTimeClock();
            return time;
        }

        public DateTime GetRealTimeClock()
        {
            DateTime time = (DateTime)runOBEXCommunication(new dCommunicationRequest(getRealTimeClock), null);
            return time;
        }

        private object setRealTimeClock(object[] _params, ref object _result1)
        {
            bool ret = (obexClient as cObexClient_EYE02).SetRealTimeClock((DateTime)_params[0]);
            return ret;
        }

        public bool SetRealTimeClock(DateTime _realTimeClockValue)
        {
            bool ret = (bool)runOBEXCommunication(new dCommunicationRequest(setRealTimeClock), new object[] { _realTimeClockValue });
            return ret;
        }

        /// <summary>
        /// Explicit implementation, reachable only through iRealTimeClock, and always false.
        /// </summary>
        bool iRealTimeClock.ConfigureRealTimeClockAutomatically
        {
            get { return false; }
        }
        #endregion

    }
}
