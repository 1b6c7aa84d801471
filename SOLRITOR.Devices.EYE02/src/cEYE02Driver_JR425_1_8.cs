/*
 * Driver for the EYE02 device that accepts protocol JR425.1.8 and adds fetching an event's media
 * descriptor file over OBEX. GetEventMediaDescriptorFile packs the two ids into an object array
 * and hands the private callback to runOBEXCommunication. The callback casts obexClient to
 * cObexClient_EYE02, fetches the file and passes the bytes back through a ref object. Opening
 * defers entirely to the base class.
 */
using System;
using System.Windows.Forms;
using SOLRITOR.Communication;
using SOLRITOR.Communication.Interfaces;
using SOLRITOR.Communication.OBEX;
using SOLRITOR.Devices.EYE02.Configuration;
using SOLRITOR.Devices.EYE02.OBEX;

using SOLRITOR.Utils;
using SOLRITOR.IO;

namespace SOLRITOR.Devices.EYE02
{
    /// <summary>
    /// Trida reprezentujici ustredni jednotku EYE02
    /// </summary>
    public class cEYE02Driver_JR425_1_8 : cEYE02Driver_JR425_1_7, iEventStoreTextEncSupport
    {
        /// <summary>
        /// Konstruktor tridy cEYE02Driver
        /// </summary>
        public cEYE02Driver_JR425_1_8()
        {
        }
        
        public override bool IsDeviceSupported(String _devModel, String _devProtocol)
        {
            // Both strings are upper-cased before comparing, so "jr425.1.8" also matches.
            if (_devModel.ToUpper() == DEVICE_TYPE_NAME && _devProtocol.ToUpper() == "JR425.1.8")
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        #region Open
        /// <summary>
        /// Inicializacni funkce, ktera navaze spojeni s napajenym COM portem a otevre sdilene zdroje
        /// </summary>
        protected override bool EYE02Inicialization(out String _openFailureDetails)
        {
            if (!base.EYE02Inicialization(out _openFailureDetails))
            {
                return false;
            }

            return true;
        }
        #endregion

        #region iEvenStore

        private object getEventMediaDescriptorFile(Object[] _params, ref Object _result1)
        {
            byte[] fileData = null;

            // The UInt32 casts unbox, so _params must hold boxed UInt32 values in the order media
            // id, then event id, as the public method supplies them.
            eSDCardResult res = ((cObexClient_EYE02)obexClient).GetEventMediaDescriptorFile((UInt32)_params[0], (UInt32)_params[1], out fileData);

            _result1 = fileData;
            return res;
        }

        public eSDCardResult GetEventMediaDescriptorFile(UInt32 _mediaId, UInt32 _eventId, out byte[] _fileData)
        {
            Object resultData1 = null;

            eSDCardResult res = (eSDCardResult)runOBEXCommunication(new dCommunicationRequest(getEventMediaDescriptorFile), new Object[] { _mediaId, _eventId }, ref resultData1);
            // The descriptor bytes come back through resultData1, which the callback set to the
            // file data.
            _fileData = (byte[])resultData1;
            return res;
        }
        #endregion
    }
}
