/*
 * Replaces the three-argument GetEventsNew so that it calls the client's
 * GetEventsNew_ShortTimeout. Because the method is virtual, callers holding a base-type reference
 * also get this variant, while the parameterless GetEventsNew is unchanged.
 */
using System;
using SOLRITOR.Communication.Interfaces;
using SOLRITOR.Devices.EYE02.OBEX;
using SOLRITOR.Communication.OBEX;
using static SOLRITOR.Communication.cBasicDriver;

namespace SOLRITOR.Devices.EYE02
{
    /*!
     * \brief TypeInfo for EYE1 JR425.1.4 
     * \ingroup EYE
     */
    public class cEYE02Driver_JR425_1_4 : cEYE02Driver_JR425_1_3, iEventStore
    {
        #region iEventStore
        /// <summary>
        /// Unpacks first event id, maximum events and level by position, in the order GetEventsNew
        /// packs them.
        /// </summary>
        private object getEventsNew3(object[] _params, ref object _result1)
        {
            return (obexClient as cObexClient_EYE02).GetEventsNew_ShortTimeout(
                (uint)_params[0],
                (uint)_params[1],
                (uint)_params[2]);
        }

        //! Get events from device
        override public cEventList GetEventsNew(
            uint _firstEventId,
            uint _maximumEvents,
            uint _level)
        {
            return (cEventList)runOBEXCommunication(new dCommunicationRequest(getEventsNew3),
                new object[]
                {
                    _firstEventId,
                    _maximumEvents,
                    _level
                });
        }
        #endregion

        public cEYE02Driver_JR425_1_4()
            : base()
        {

        }

        public override bool IsDeviceSupported(string _devModel, string _devProtocol)
        {
            // Matches only the protocol JR425.1.4.
            return _devModel.ToUpper() == DEVICE_TYPE_NAME && _devProtocol.ToUpper() == "JR425.1.4";
        }
    }
}
