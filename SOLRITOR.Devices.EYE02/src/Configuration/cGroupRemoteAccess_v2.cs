/*
 * Exposes the remote-access server, port and roaming flag as typed properties over their ini
 * values.
 */
using System;

using SOLRITOR.Utils.Ini;

namespace SOLRITOR.Devices.EYE02.Configuration
{
    public class cGroupRemoteAccess_v2 : cGroupBase
    {
        private const String _PRM_U_SERVER  = "SERVER";
        private const String _PRM_U_PORT    = "PORT";
        private const String _PRM_U_INROAM  = "INROAM";

        public cGroupRemoteAccess_v2(cIniGroup _iniGroup) : base(_iniGroup) 
        {
        }

        public String PRM_SERVER
        {
            get { return groupData[_PRM_U_SERVER].Value; }
            set { groupData[_PRM_U_SERVER].Value = value; }
        }

        public UInt16 PRM_PORT
        {
            // Convert.ToUInt16 throws OverflowException for values outside 0–65535 and
            // FormatException for non-numeric text.
            get { return Convert.ToUInt16(groupData[_PRM_U_PORT].Value); }
            set { groupData[_PRM_U_PORT].Value = value.ToString(); }
        }

        public bool PRM_USE_IN_ROAMING
        {
            // Any stored integer above 0 reads true; the setter writes "1" or "0".
            get { return Convert.ToInt32(groupData[_PRM_U_INROAM].Value) > 0; }
            set { groupData[_PRM_U_INROAM].Value = value ? "1" : "0"; }
        }
    }

}
