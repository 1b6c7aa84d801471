/*
 * Packed 264-byte image of a paired mobile-phone record, laid out with Pack = 1 so that
 * marshalling maps device bytes straight onto its fields. The raw byte fields stay private, and
 * public properties convert them on access. The address goes through cConversion, and the name is
 * decoded as UTF-8 up to the first zero byte. The three sync bytes become eSync, and the
 * power-save byte becomes a bool. Properties hold no storage, so only the fields count toward the
 * layout.
 */
using System.Text;
using System.Runtime.InteropServices;
using SOLRITOR.Utils;

namespace SOLRITOR.Devices.BTP06.Configuration
{
    #region cMobileMainMemoryStructure2CZ
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct sMobileMain2CAA
    {
        public ushort ID;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        private byte[] address;
        public string Address
        {
            get
            {
                return cConversion.ConvertByteArray2String(this.address);
            }
        }
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        private byte[] linkKey;

        private byte linkKeyAvailable;
        private byte res;
        private ushort clockOffset;
        private byte pageScanRepMode;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 31)]
        private byte[] name;
        public string Name
        {
            get
            {
                // The loop stops at the first zero byte or at the array end, so a name with no
                // terminator yields all 31 bytes; for example, bytes 50 68 6F 6E 65 00 give
                // longestOne = 5 and decode to "Phone".
                int longestOne = 0;
                for (longestOne = 0; longestOne < this.name.Length; longestOne++)
                {
                    if (this.name[longestOne] == 0)
                    {
                        break;
                    }
                }
                string nm = System.Text.Encoding.UTF8.GetString(this.name, 0, longestOne);

                return nm;
            }
        }
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        private byte[] serviceAvailable;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        private byte[] servicePortIDremote;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 31)]
        private byte[] serviceName0;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 31)]
        private byte[] serviceName1;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 31)]
        private byte[] serviceName2;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 31)]
        private byte[] serviceName3;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 31)]
        private byte[] serviceName4;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 31)]
        private byte[] serviceName5;


        /// <summary>
        /// The three sync bytes start at offset 258, and the cast to eSync does no range check, so
        /// a stored 7 comes back as an undefined eSync value.
        /// </summary>
        private byte smsSync;
        public eSync SMSSync
        {
            get
            {
                return (eSync)this.smsSync;
            }
            set
            {
                this.smsSync = (byte)value;
            }
        }
        private byte contaSync;
        public eSync CONTASync
        {
            get
            {
                return (eSync)this.contaSync;
            }
            set
            {
                this.contaSync = (byte)value;
            }
        }
        private byte callhistSync;

        public eSync CALLHISTSync
        {
            get
            {
                return (eSync)this.callhistSync;
            }
            set
            {
                this.callhistSync = (byte)value;
            }
        }
        private byte powerSaveMode;
        /// <summary>
        /// Any nonzero byte reads as true, and the setter writes only 1 or 0.
        /// </summary>
        public bool PowerSaveMode
        {
            get
            {
                return (this.powerSaveMode > 0) ? true : false;
            }
            set
            {
                this.powerSaveMode = (byte)((value == true) ? 1 : 0);
            }
        }
        private byte res2;
        private byte res3;
    }
    #endregion
}
