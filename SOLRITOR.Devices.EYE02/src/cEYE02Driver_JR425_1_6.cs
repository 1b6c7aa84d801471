/*
 * Adds retrieval of an H.263 video stream from the device into a stream the caller supplies,
 * through a callback passed to runOBEXCommunication in the same way as the other drivers.
 */
using System;
using System.IO;
using SOLRITOR.Communication.Interfaces;
using static SOLRITOR.Communication.cBasicDriver;
using SOLRITOR.Devices.EYE02.OBEX;
using SOLRITOR.Communication.OBEX;

namespace SOLRITOR.Devices.EYE02
{
    /*!
     * \brief TypeInfo for EYE1 JR425.1.6 
     * \ingroup EYE
     */
    public class cEYE02Driver_JR425_1_6 : cEYE02Driver_JR425_1_5, iVideoH263
    {
        #region iVideoH263
        private object getVideoStreamH263(object[] _params, ref object _result1)
        {
            return (obexClient as cObexClient_EYE02).GetVideoStreamH263((Stream)_params[0]);
        }

        /// <summary>
        /// Virtual, so later drivers can replace it; the boolean the client returns is unboxed
        /// here.
        /// </summary>
        virtual public bool GetVideoStreamH263(Stream _outputStream)
        {
            return (bool)runOBEXCommunication(new dCommunicationRequest(getVideoStreamH263),
                new object[] { _outputStream });
        }
        #endregion

        public cEYE02Driver_JR425_1_6()
            : base()
        {
        }

        public override bool IsDeviceSupported(string _devModel, string _devProtocol)
        {
            // Matches only the protocol JR425.1.6.
            return _devModel.ToUpper() == DEVICE_TYPE_NAME && _devProtocol.ToUpper() == "JR425.1.6";
        }
    }
}
