/*
 * Presents one ini group of network-connection settings as typed properties, and cAPNList_v1 is a
 * plain list that collects such groups. Every property reads or writes the text Value of the
 * groupData entry whose key is one of the constants below. The group passed to the constructor is
 * the storage, and nothing is cached. Autorization is the one parsed value: it reads the stored
 * text as an integer and falls back when that fails.
 */
using System;
using System.Collections.Generic;
using SOLRITOR.Utils.Ini;
using System.Xml.Serialization;

using SOLRITOR.Utils;
using SOLRITOR.Communication;
using SOLRITOR.Communication.Interfaces;
using SOLRITOR.IO;

namespace SOLRITOR.Devices.EYE02.Configuration
{
    /// <summary>
    /// Seznam sítov· pipojení
    /// </summary>
    public class cAPNList_v1 : List<cGroupAPN_v1>
    {
        public cAPNList_v1()
        {
        }
    }

    /// <summary>
    /// SdruûenÌ parametrÛ sÌtovÈho pripojeni
    /// </summary>
    public class cGroupAPN_v1 : cGroupBase
    {
        #region lokalni konstanty

        private const String _PRM_U_NAME = "NAME";
        private const String _PRM_U_USER = "USER";
        private const String _PRM_U_PASS = "PASS";
        private const String _PRM_U_DNS = "DNS";
        private const String _PRM_U_AUTH = "AUTH";

        #endregion //lokalni konstanty

        public cGroupAPN_v1(cIniGroup _iniGroup)
            : base(_iniGroup)
        { }

        /// <summary>
        /// Nazev
        /// </summary>
        public String Name
        {
            get { return groupData[_PRM_U_NAME].Value; }
            set { groupData[_PRM_U_NAME].Value = value; }
        }

        /// <summary>
        /// UûivatelskÈ jmÈno pro p¯ipojeni
        /// </summary>
        public String User
        {
            get { return groupData[_PRM_U_USER].Value; }
            set { groupData[_PRM_U_USER].Value = value; }
        }

        /// <summary>
        /// Heslo pro p¯ipojeni
        /// </summary>
        public String Password
        {
            get { return groupData[_PRM_U_PASS].Value; }
            set { groupData[_PRM_U_PASS].Value = value; }
        }

        /// <summary>
        /// DNS
        /// </summary>
        public String DNS
        {
            get
            {
                return groupData[_PRM_U_DNS].Value;
            }
            set
            {
                groupData[_PRM_U_DNS].Value = value;
            }
        }

        /// <summary>
        /// Pou≈æit√° autorizace
        /// </summary>
        public eAuthorization Autorization
        {
            get
            {
                int parsed_enum;
                // Empty or non-numeric text lands here. Flagging the entry Corrupted lets a caller
                // tell the OFF returned as a fallback from a stored OFF. A number with no matching
                // enum member is cast through unchanged.
                if (!int.TryParse(groupData[_PRM_U_AUTH].Value, out parsed_enum))
                {
                    groupData[_PRM_U_AUTH].Corrupted = true;
                    return eAuthorization.OFF;
                }
                return (eAuthorization)parsed_enum;
            }
            // Stores the enum's integer as decimal text, so a member with value 2 becomes "2",
            // which is the form the getter parses back.
            set { groupData[_PRM_U_AUTH].Value = Convert.ToInt32(value).ToString(); }
        }
    }
}
