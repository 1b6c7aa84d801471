using System;

using SOLRITOR.IO;
using SOLRITOR.IO.USBIOPort;
using SOLRITOR.IO.SerialPort;
using System.Windows.Forms;

namespace UpdateTool.Forms
{
    public class cDeviceEnum
    {
        //
        // Check CYBERA BOOTLOADERS
        //
        public static iSolriTorPortInfo[] GET_CONNECTED_BOOTLOADERS_UT()
        {
            // Bootloaders are searched with the fixed Bootloader protocol, not with the configured
            // device mask.
            return
                GET_CONNECTED_DEVICES(eDeviceProtocol.BOOTLOADER_PROTOCOL);
        }

        //
        // Check first CYBERA BOOTLOADER
        //
        public static iSolriTorPortInfo GET_CONNECTED_BOOTLOADER_UT()
        {
            return
                GET_CONNECTED_DEVICE(eDeviceProtocol.BOOTLOADER_PROTOCOL);
        }

        //
        // Check CYBERA DEVICES
        //
        public static iSolriTorPortInfo[] GET_CONNECTED_DEVICES_UT()
        {
            // Devices are matched with the protocol mask currently set on the serial port
            // singleton.
            return
                GET_CONNECTED_DEVICES(cSerialPort.Instance.DeviceProtocolMask);
        }

        //
        // Check first CYBERA DEVICE
        //
        public static iSolriTorPortInfo GET_CONNECTED_DEVICE_UT()
        {
            return
                GET_CONNECTED_DEVICE(cSerialPort.Instance.DeviceProtocolMask);
        }

        /// <summary>
        /// Get device information of connected devices supporting given protocol
        /// </summary>
        /// <param name="_protocol">Protocol</param>
        /// <returns>array of devices connected with givenprotocol configuration</returns>
        public static iSolriTorPortInfo[] GET_CONNECTED_DEVICES(eDeviceProtocol _protocol)
        {
            iSolriTorPortInfo[] infosSp = cCybeRaSerialPortInfo.EnumCybeRaPorts(_protocol);
            iSolriTorPortInfo[] infosUsb = cCybeRaUSBIOPortInfo.EnumCybeRaDevices(_protocol);

            // Serial results come first and USB results follow, so index 0 prefers a serial device
            // when both kinds are present.
            iSolriTorPortInfo[] infos = new iSolriTorPortInfo[infosSp.Length + infosUsb.Length];
            Array.Copy(infosSp, infos, infosSp.Length);
            Array.Copy(infosUsb, 0, infos, infosSp.Length, infosUsb.Length);

            return infos;
        }

        /// <summary>
        /// Get device information of connected devices supporting given protocol
        /// </summary>
        /// <param name="_protocol">Protocol</param>
        /// <returns>array of devices connected with givenprotocol configuration</returns>
        private static iSolriTorPortInfo GET_CONNECTED_DEVICE(eDeviceProtocol _protocol)
        {
            iSolriTorPortInfo[] infos = GET_CONNECTED_DEVICES(_protocol);
            // Returns null rather than throwing when nothing is connected; callers must check for
            // it.
            if (infos.Length > 0)
                return infos[0];
            else
                return null;
        }
    }
}
