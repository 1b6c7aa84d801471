/*
 * Adds nothing to the JR425.1.4 driver except that IsDeviceSupported accepts the protocol
 * JR425.1.5, ignoring case, instead.
 */
using System;

namespace SOLRITOR.Devices.EYE02
{
    /*!
     * \brief TypeInfo for EYE1 JR425.1.5 
     * \ingroup EYE
     */
    public class cEYE02Driver_JR425_1_5 : cEYE02Driver_JR425_1_4
    {
        public cEYE02Driver_JR425_1_5()
            : base()
        {
        }

        public override bool IsDeviceSupported(string _devModel, string _devProtocol)
        {
            return _devModel.ToUpper() == DEVICE_TYPE_NAME && _devProtocol.ToUpper() == "JR425.1.5";
        }
    }
}
