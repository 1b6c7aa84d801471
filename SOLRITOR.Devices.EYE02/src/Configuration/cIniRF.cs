/*
 * Wraps an INI group for one RF device, exposing its address, name and type. Writing the address
 * also resets the group's STATE value, and Delete and Change both go through that address setter.
 */
using System;
using System.Collections.Generic;
using System.Text;


using SOLRITOR.Utils.Ini;

namespace SOLRITOR.Devices.EYE02.Configuration
{

    // current version of detector data container
    public class cRfDeviceList_v1 : List<cGroupRfDevice_v1>
    {
    }

    public class cGroupRfDevice_v1 : cGroupBase
    {
        private const string _PRM_U_ID      = "ID";         // ID
        private const string _PRM_U_NAME    = "NAME";       // Name
        private const string _PRM_U_TYPE    = "TYPE";       // Type
        private const string _PRM_U_STATE   = "STATE";      // State

        public cGroupRfDevice_v1(cIniGroup _iniGroup)
            : base (_iniGroup)
        {
        }

        public uint PRM_ADDRESS
        {
            // The stored text is a signed number; the uint cast restores addresses that have the
            // top bit set, so "-1" reads as 0xFFFFFFFF.
            get { return (uint)Convert.ToInt32(groupData[_PRM_U_ID].Value);}
            set 
            {
                // device status clear
                groupData[_PRM_U_STATE].Value = "255";
                
                groupData[_PRM_U_ID].Value = ((Int32)value).ToString();
            }
        }

        public bool PRM_NAME_CheckLength(string _text)
        {
            // Counts UTF-8 bytes, not characters: the name must be at most 49 bytes, so 25
            // two-byte characters (50 bytes) fail.
            return System.Text.Encoding.UTF8.GetByteCount(_text.ToCharArray()) < 50;
        }

        public string PRM_NAME
        {
            get { return groupData[_PRM_U_NAME].Value; }
            set { groupData[_PRM_U_NAME].Value = value; }
        }

        public string PRM_TYPE
        {
            get { return groupData[_PRM_U_TYPE].Value; }
            set { groupData[_PRM_U_TYPE].Value = value; }
        }



        //---------------------------------------------------
        public void Delete()
        {
            // unique address for device deletion.
            this.PRM_ADDRESS = 0x55FFFFFF;
        }

        public void Change(UInt32 _newAddress)
        {
            // Keeps the low 24 bits and forces the top byte to 0x55, so 0x12ABCDEF becomes
            // 0x55ABCDEF.
            this.PRM_ADDRESS = 0x55000000 | (_newAddress & 0x00FFFFFF);
        }
    }
}
