/*
 * Wraps one INI group that describes a learned wireless device slot, and exposes its ID, name,
 * state and packed setup bytes as typed properties. A list class groups such slots and counts the
 * learned ones. Nothing is cached: every property reads or writes groupData from cGroupBase, so
 * each bit or byte property parses the SETUP text, changes one element and writes the whole list
 * back. The 32-bit address drives the rest. A zero value or any bit in its top byte marks the slot
 * empty, and bits 16 to 23 pick the type through a lookup table. Delete and Change move a slot
 * between the empty and learned states by rewriting the address.
 */
using System;
using System.Collections.Generic;
using System.Text;
using SOLRITOR.Utils.Ini;
using SOLRITOR.Utils;
namespace SOLRITOR.Devices.EYE02.Configuration
{
    /// <summary>
    /// Both counts rescan every slot on each read, and they skip slots that IsEmpty reports as
    /// empty.
    /// </summary>
    public class cExternalDeviceList_v2 : List<cGroupExternalDevice_v2>
    {
        public int LearnedDevicesCount
        {
            get
            {
                int iCount = 0;
                foreach (cGroupExternalDevice_v2 device in this)
                {
                    if (!device.IsEmpty) iCount++;
                }
                return iCount;
            }
        }

        /// <summary>
        /// A slot is counted once even if both controller tests match it.
        /// </summary>
        public int LearnedRemoteControlers
        {
            get
            {
                int iCount = 0;
                foreach (cGroupExternalDevice_v2 device in this)
                {
                    if (!device.IsEmpty && (device.Is4ButtonControler() || device.IsControler()))
                    {
                        iCount++;
                    }
                }
                return iCount;
            }
        }

    }

    /// <summary>
    /// One device slot backed by a single INI group; every property goes straight to groupData with
    /// no local copy.
    /// </summary>
    public class cGroupExternalDevice_v2 : cGroupBase
    {
        #region CONST
        private const string _PRM_U_ID = "ID";
        private const string _PRM_U_NAME = "NAME";
        private const string _PRM_U_STATE = "STATE";
        private const string _PRM_U_SETUP = "SETUP";
        #endregion

        public cGroupExternalDevice_v2(cIniGroup _iniGroup)
            : base(_iniGroup) { }


        //
        // ADDRESS (ID)
        //
        public uint PRM_ADDRESS
        {
            get
            {
                // The stored text is parsed as a signed int and then reinterpreted as uint, so
                // with default unchecked arithmetic "-1" reads as 0xFFFFFFFF. The setter does the
                // reverse, which is how the value written by Delete survives the round trip. Text
                // that is not numeric, or is outside the int range, throws from Convert.ToInt32.
                return (uint)Convert.ToInt32(groupData[_PRM_U_ID].Value);
            }
            set
            {
                groupData[_PRM_U_ID].Value = ((int)value).ToString();
            }
        }

        public bool PRM_NAME_Changed
        {
            get
            {
                return groupData[_PRM_U_NAME].Changed;
            }
        }

        public bool PRM_NAME_IsGSMCompatible
        {
            get
            {
                // Checks the name currently stored, using the rule in cCheck.IsGSMTextCompatible.
                return cCheck.IsGSMTextCompatible(PRM_NAME);
            }
        }

        public bool PRM_NAME_CheckLength(string _text)
        {
            // Counts UTF-8 bytes, not characters, so the limit is 49 bytes: 49 ASCII letters pass,
            // but 25 two-byte characters (50 bytes) fail. A null argument throws.
            return Encoding.UTF8.GetByteCount(_text.ToCharArray()) < 50;
        }

        public string PRM_NAME
        {
            get
            {
                return groupData[_PRM_U_NAME].Value;
            }
            set
            {
                groupData[_PRM_U_NAME].Value = value;
            }
        }

        public string PRM_STATE
        {
            get
            {
                return groupData[_PRM_U_STATE].Value;
            }
            set
            {
                groupData[_PRM_U_STATE].Value = value;
            }
        }

        public byte[] PRM_SETUP
        {
            get
            {
                // The stored form is a comma-separated list of decimal bytes, and spaces are
                // stripped first, so "3, 0, 1" parses as {3, 0, 1}. An empty value splits into one
                // empty item, and Convert.ToByte throws on it, as it does on any item above 255 or
                // any non-numeric item.
                string[] values = groupData[_PRM_U_SETUP].Value.Replace(" ", "").Split(new char[] { ',' });
                byte[] bytes = new byte[values.Length];

                for (int i = 0; i < values.Length; i++)
                {
                    bytes[i] = Convert.ToByte(values[i]);
                }
                return bytes;
            }
            set
            {
                // Joins the bytes with ", " and leaves no trailing separator, so {3, 0, 1} becomes
                // "3, 0, 1" and an empty array becomes an empty value.
                string text = "";
                for (int i = 0; i < value.Length; i++)
                {
                    text += value[i].ToString() + (i < value.Length - 1 ? ", " : "");
                }
                groupData[_PRM_U_SETUP].Value = text;
            }
        }
        private enum eRAD_TYPE
        { RC_80 = 1, RC_89 = 2, RC_88 = 3, RC_85 = 4, RC_87 = 5, J80Kr = 6, J82Kr = 7, WJ_80 = 8, J83Kr = 9, RC_EL = 10, AC_88 = 11, R4 = 15, R = 16, JA80S = 17, JA82M = 18, JA80M = 19, JA80P = 20, JA80PB = 21, JA83P = 22, JA85P = 23, JA86P = 24, JA89P = 25, JA85B = 26, JA80G = 27, JA80W = 28, JA82S = 29, CA340d = 30, JA83M = 31, D = 32, JA80A = 33, JA84P = 34, JA80L = 35, JA80Z = 36, S = 40, J80Ku = 41, J82Ku = 42, J83Ku = 43, GD_04 = 44, EYE02 = 45, CA340u = 46, GDP04i = 47, C = 48, JA80F = 49, JA81F = 50, K = 56, TP_80 = 57, TP_82 = 58, TP_87 = 59, TP_EL = 60, T = 64 }

        /// <summary>
        /// Builds the table index from two address nibbles: bits 16 to 19 are the row and bits 20
        /// to 23 the column. For 0x00800000 the row is 0 and the column is 8, giving index 8. The
        /// index is at most 255, which fits the 16 by 16 table, and the byte returned is then used
        /// to index externalDeviceTypes.
        /// </summary>
        private int wc8TypeAdr(uint adr)
        {
            uint index = (uint)(16 * ((adr >> 16) & 0x0F) + ((adr >> 20) & 0x0F));
            return adr_type_tbl[index];
        }
        /// <summary>
        /// Text keys indexed by the value from adr_type_tbl; Type returns entry 0 for an empty
        /// slot.
        /// </summary>
        static string[] externalDeviceTypes =  new string[] {

                 "", 
                 /* RAD*/
                "TID_EYE_WD_RC80", "TID_EYE_WD_RC89", "TID_EYE_WD_RC88", "TID_EYE_WD_RC85", "TID_EYE_WD_RC87",
                "TID_EYE_WD_JA80K", "TID_EYE_WD_JA82K", "TID_EYE_WD_WJ80", "TID_EYE_WD_JA83K", "TID_EYE_WD_RCEL",
                "TID_EYE_WD_AC_88", "TID_EYE_WD_RC", "TID_EYE_WD_RC", "TID_EYE_WD_RC", "TID_EYE_WD_RC",
                "TID_EYE_WD_RC", "TID_EYE_WD_JA80S", "TID_EYE_WD_JA82M", "TID_EYE_WD_JA80M", "TID_EYE_WD_JA80P",
                "TID_EYE_WD_JA80PB", "TID_EYE_WD_JA83P", "TID_EYE_WD_JA85P", "TID_EYE_WD_JA86P", "TID_EYE_WD_JA89P",
                "TID_EYE_WD_JA85B", "TID_EYE_WD_JA80G", "TID_EYE_WD_JA80W", "TID_EYE_WD_JA82SH", "TID_EYE_WD_CA340",
                "TID_EYE_WD_JA83M", "TID_EYE_WD_JA", "TID_EYE_WD_JA80A", "TID_EYE_WD_JA84P", "TID_EYE_WD_JA80L",
                "TID_EYE_WD_JA80Z", "TID_EYE_WD_JA", "TID_EYE_WD_JA", "TID_EYE_WD_JA", "TID_EYE_WD_JA",
                "TID_EYE_WD_JA80K", "TID_EYE_WD_JA82K", "TID_EYE_WD_JA83K", "TID_EYE_WD_GD04", "TID_EYE_WD_EYE02",
                "TID_EYE_WD_CA340u", "TID_EYE_WD_GDP04", "TID_EYE_WD_JA", "TID_EYE_WD_JA80F", "TID_EYE_WD_JA81F",
                "TID_EYE_WD_JA", "TID_EYE_WD_JA", "TID_EYE_WD_JA", "TID_EYE_WD_JA", "TID_EYE_WD_JA",
                "TID_EYE_WD_JA", "TID_EYE_WD_TP80", "TID_EYE_WD_TP82", "TID_EYE_WD_TP87", "TID_EYE_WD_TPEL",
                "TID_EYE_WD_TP", "TID_EYE_WD_TP", "TID_EYE_WD_TP", "TID_EYE_WD_TP"

                };

        private static byte[] adr_type_tbl = new byte[]
        {
/*   0    1    2    3    4    5    6    7    8    9    a    b    c    d    e    f  */
    6, 17, 57, 41, 49, 33, 20, 21, 1, 1, 2, 4, 16, 16, 0, 0, /* 00 */
    6, 17, 57, 41, 49, 33, 20, 21, 1, 1, 2, 4, 16, 16, 0, 0, /* 10 */
    16, 17, 60, 46, 56, 40, 20, 21, 1, 1, 16, 16, 16, 16, 0, 0, /* 20 */
    16, 17, 64, 48, 56, 40, 20, 21, 1, 1, 16, 16, 16, 16, 0, 0, /* 30 */
    7, 18, 58, 42, 56, 34, 22, 30, 1, 1, 16, 16, 16, 16, 0, 0, /* 40 */
    7, 18, 58, 42, 56, 34, 22, 32, 1, 1, 16, 16, 16, 16, 0, 0, /* 50 */
    16, 18, 64, 48, 56, 40, 32, 32, 1, 1, 16, 16, 16, 16, 0, 0, /* 60 */
    16, 18, 64, 48, 56, 40, 32, 32, 1, 1, 16, 16, 16, 16, 0, 0, /* 70 */
    8, 19, 64, 44, 50, 35, 23, 26, 15, 15, 3, 5, 16, 16, 0, 0, /* 80 */
    8, 19, 64, 45, 50, 35, 23, 26, 15, 15, 3, 5, 16, 16, 0, 0, /* 90 */
    16, 19, 64, 47, 56, 40, 23, 26, 15, 15, 16, 16, 16, 16, 0, 0, /* a0 */
    16, 19, 64, 48, 56, 40, 23, 26, 15, 15, 16, 16, 16, 16, 0, 0, /* b0 */
    9, 31, 59, 43, 56, 40, 32, 27, 15, 15, 16, 16, 16, 16, 0, 0, /* c0 */
    9, 31, 59, 43, 56, 40, 32, 27, 15, 15, 16, 16, 16, 16, 0, 0, /* d0 */
    16, 32, 64, 48, 56, 40, 24, 28, 15, 15, 16, 16, 16, 16, 0, 0, /* e0 */
    16, 32, 64, 48, 56, 36, 25, 29, 15, 15, 16, 16, 11, 10, 0, 0, /* f0 */

/*   0    1    2    3    4    5    6    7    8    9    a    b    c    d    e    f  */
};
        #region Configuration  

        public string Type
        {
            get
            {
                // An empty slot skips the address lookup and takes entry 0. Otherwise the address
                // goes through wc8TypeAdr.
                return externalDeviceTypes[IsEmpty ? 0 : wc8TypeAdr(PRM_ADDRESS)];
            }
        }

        public bool IsEmpty
        {
            get
            {
                // A slot is empty when its address is 0 or has any top-byte bit set. So the
                // 0xFFFFFFFF written by Delete is empty, while any non-zero 24-bit address from
                // Change is learned.
                return PRM_ADDRESS == 0 || ((PRM_ADDRESS & 0xFF000000) > 0);
            }
        }
        #region RESPONSE

        /// <summary>
        /// Byte 0 of the SETUP list. The setter reads the whole list, replaces one byte and writes
        /// it back, so SETUP must already hold at least one value.
        /// </summary>
        public eDetectorReaction_v2 PRM_DETECTOR_REACTION
        {
            get
            {
                return (eDetectorReaction_v2)(PRM_SETUP[0]);
            }
            set
            {
                byte[] bytes = PRM_SETUP;
                bytes[0] = (byte)value;
                PRM_SETUP = bytes;
            }
        }

        #endregion
        #region ACTIVITY
        /// <summary>
        /// Byte 1, updated by the same read-modify-write as the reaction, so SETUP needs at least
        /// two stored values.
        /// </summary>
        public eDetectorActivity PRM_DETECTOR_ACTIVITY
        {
            get
            {
                return (eDetectorActivity)(PRM_SETUP[1]);
            }
            set
            {
                byte[] bytes = PRM_SETUP;
                bytes[1] = Convert.ToByte(value);
                PRM_SETUP = bytes;
            }
        }
        #endregion

        /// <summary>
        /// Bit 0 of SETUP byte 2. Clearing it masks with 0xFE, which keeps bit 1 for the panic
        /// reaction. SETUP needs at least three stored values.
        /// </summary>
        public bool PRM_4C_TESTCONFIG_BUTTONS_ENABLED
        {
            get
            {
                return (PRM_SETUP[2] & 0x01) > 0;
            }
            set
            {
                byte[] bytes = PRM_SETUP;
                if (value)
                {
                    bytes[2] |= (byte)0x01;
                }
                else
                {
                    bytes[2] &= (byte)0xFE;
                }
                PRM_SETUP = bytes;
            }
        }

        public enum ePanicReaction { Alert, Alarm }
        /// <summary>
        /// Bit 1 of SETUP byte 2 gives Alarm when set and Alert when clear. The mask 0xFD clears
        /// only that bit, so bit 0 of the same byte stays as it was.
        /// </summary>
        public ePanicReaction PRM_C_PANICBUTTON_REACTION
        {
            get
            {
                if ((PRM_SETUP[2] & 0x02) > 0)
                {
                    return ePanicReaction.Alarm;
                }
                return ePanicReaction.Alert;
            }
            set
            {
                byte[] bytes = PRM_SETUP;
                if (value == ePanicReaction.Alarm)
                {
                    bytes[2] |= (byte)0x02;
                }
                else
                {
                    bytes[2] &= (byte)0xFD;
                }
                PRM_SETUP = bytes;
            }
        }

        #endregion

        //
        // get type of controller
        //
        public bool Is4ButtonControler()
        {
            // Compares bits 21 to 31 only, so addresses 0x008xxxxx and 0x009xxxxx both match, and
            // any top-byte bit rules the slot out.
            return (PRM_ADDRESS & 0xFFE00000) == 0x00800000;
        }

        public bool IsControler()
        {
            uint v = PRM_ADDRESS;
            // Each test keeps bits 20 to 31, so it matches the nibble at bits 20 to 23 (0, A, B, C
            // or D here) and also needs a zero top byte. A deleted slot at 0xFFFFFFFF matches none
            // of them.
            return (v & 0xFFF00000) == 0x00000000
                || (v & 0xFFF00000) == 0x00A00000
                || (v & 0xFFF00000) == 0x00B00000
                || (v & 0xFFF00000) == 0x00C00000
                || (v & 0xFFF00000) == 0x00D00000;
        }

        public bool IsSiren()
        {
            uint v = PRM_ADDRESS;
            // Matches nibble 5 at bits 20 to 23, with a zero top byte.
            return (v & 0xFFF00000) == 0x00500000;
        }

        public bool IsDetector()
        {
            uint v = PRM_ADDRESS;
            // Matches nibble 1, 6 or 7 at bits 20 to 23, with a zero top byte.
            return (v & 0xFFF00000) == 0x00100000
                || (v & 0xFFF00000) == 0x00600000
                || (v & 0xFFF00000) == 0x00700000;
        }

        public void Delete()
        {
            // Marks the slot empty by setting the top byte; name, state and setup are left as they
            // were.
            PRM_ADDRESS = 0xFFFFFFFF;
        }

        public void Change(uint _newAddress)
        {
            // Drops the top byte so the new address can never read as deleted, though 0 still
            // reads as empty. Then it sets STATE to 255, which has bits 0 and 1 set and so makes
            // IsNewDeviceWithNoCommunication true.
            PRM_ADDRESS = _newAddress & 0x00FFFFFF;
            PRM_STATE = "255";
        }

        public bool IsNewDeviceWithNoCommunication
        {
            get
            {
                byte state;
                // Text that cannot be parsed, or is above 255, counts as new. Otherwise bits 0 and
                // 1 must both be set: 3 and 255 give true, while 1 or 2 give false.
                if (!byte.TryParse(PRM_STATE, out state))
                {
                    return true;
                }
                return (state & 0x02) > 0 && (state & 0x01) > 0;
            }
        }
    }
}
