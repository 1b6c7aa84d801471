/*
 * Models a list of users. Each user group exposes name, PIN, rights, phone number and address as
 * strings, plus a channel list built on first access, with one channel per eChannelType name. Each
 * channel is parsed from the group value keyed by that name, in the form "enabled, group". Channel
 * objects hold their state in fields, so edits to them reach the group only when FlushChanges
 * writes each one back through its ToString. The user Id comes from the constructor, not from the
 * group.
 */
using System;
using System.Collections.Generic;


using SOLRITOR.Utils.Ini;

namespace SOLRITOR.Devices.EYE02.Configuration
{
    // current version of USER list
    public class cUserList_v1 : List<cGroupUser_v1>
    {
    }


    public class cGroupUser_v1 : cGroupBase
    {
        // keys
        private const string _PRM_U_NAME = "NAME";      // User name
        private const string _PRM_U_PASS = "PASS";      // User PIN
        private const string _PRM_U_RIGTHS = "RIGHTS";  // User rights
        private const string _PRM_U_NUMBER = "NUMBER";

        private const string _PRM_U_ADDR = "ADDR";

        /// <summary>
        /// Supplied by the constructor and never read from or written to the group.
        /// </summary>
        int id;
        cChannelList_v1 channels;

        public cGroupUser_v1(cIniGroup _iniGroup, int _id)
            : base(_iniGroup)
        {
            id = _id;
        }

        private const string _PRM_U_CHANNEL = "ADDR";
        private void loadChannels()
        {
            // For each eChannelType name, reads the group value keyed by that name and parses it
            // into a channel; a badly formed value makes cChannel_v1 throw ArgumentException
            // during the load.
            string[] chnNames = Enum.GetNames(typeof(eChannelType));
            foreach (string name in chnNames)
                channels.Add(new cChannel_v1(this, (eChannelType)Enum.Parse(typeof(eChannelType), name), groupData[name].Value));
        }


        /// <summary>
        /// Reading Channels here loads every channel if they were not loaded yet, so a flush always
        /// rewrites every channel key with the "enabled, group" text.
        /// </summary>
        override public void FlushChanges()
        {
            // save all channels data
            foreach (cChannel_v1 chn in Channels)
                groupData[chn.Type.ToString()].Value = chn.ToString();
        }


        public int Id { get { return id; } }

        public string Name
        {
            get { return groupData[_PRM_U_NAME].Value; }
            set { groupData[_PRM_U_NAME].Value = value; }
        }

        public string Password
        {
            get { return groupData[_PRM_U_PASS].Value; }
            set { groupData[_PRM_U_PASS].Value = value; }
        }

        public eUserRight Rights
        {
            get { return (eUserRight)Convert.ToInt32(groupData[_PRM_U_RIGTHS].Value); }
            set { groupData[_PRM_U_RIGTHS].Value = ((Int32)value).ToString(); }
        }

        public string PhoneNumber
        {
            get { return groupData[_PRM_U_NUMBER].Value; }
            set { groupData[_PRM_U_NUMBER].Value = value; }
        }

        public string Address
        {
            get { return groupData[_PRM_U_ADDR].Value; }
            set { groupData[_PRM_U_ADDR].Value = value; }
        }

        public cChannelList_v1 Channels
        {
            get
            {
                // Built on first access and then cached; the list is assigned before loadChannels
                // runs because loadChannels adds to this field.
                if (channels == null)
                {
                    channels = new cChannelList_v1();
                    loadChannels();
                }
                return channels;
            }
        }
    }


    public class cChannelList_v1 : List<cChannel_v1>
    {
    }


    public class cChannel_v1
    {
        cGroupUser_v1 user;
        eChannelType type;

        bool enabled;
        int group;

        public cChannel_v1(cGroupUser_v1 _user, eChannelType _type, string _value)
        {
            user = _user;
            type = _type;
            parseValue(_value);
        }

        private void parseValue(string _value)
        {
            // Expects exactly two comma-separated parts: "1, 3" gives enabled true and group 3.
            // Any other count throws ArgumentException, and non-numeric parts throw from
            // Convert.ToInt32.
            string[] valuties = _value.Split(',');
            if (valuties.Length != 2)
                throw new ArgumentException("cChannel.parseValue Argument exception (_value was not in correct fromat)");

            enabled = Convert.ToInt32(valuties[0].Trim()) > 0;
            group = Convert.ToInt32(valuties[1].Trim());
        }

        public cGroupUser_v1 User
        {
            get { return user; }
            set { user = value; }
        }

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; }
        }
        public int Group
        {
            get { return group; }
            set { group = value; }
        }
        public eChannelType Type { get { return type; } }

        public override string ToString()
        {
            // Writes the same "1, 3" shape that parseValue reads, so a parsed value round-trips
            // through FlushChanges.
            string s = string.Format("{0}, {1}", enabled?1:0, group);
            return s;
        }
    }
}
