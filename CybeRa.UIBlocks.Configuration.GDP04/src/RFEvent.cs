/*
 * Defines the event signature and arguments used by phone-number rows to report edit and delete
 * requests. The arguments carry the slot index, the number text and its flags.
 */
using System;
using System.Windows.Forms;

using CybeRa.UIBlocks.TextManager;
using SOLRITOR.Communication.Interfaces;
using CybeRa.UIBlocks.Configuration.GDP04.Properties;
using SOLRITOR.Devices.GDP04.Configuration;
namespace CybeRa.UIBlocks.Configuration.GDP04
{
    public delegate void RFEventHandler(object sender, RFEventArgs e);

    public class RFEventArgs : EventArgs
    {
        private int _index;
        private string _phoneNumber;
        private SOLRITOR.Devices.GDP04.Configuration.ePhoneNumberFlags _flag;

        public int Index
        {
            get
            {
                return _index;
            }
            set
            {
                _index = value;
            }
        }

        public string PhoneNumber
        {
            get
            {
                return _phoneNumber;
            }
            set
            {
                _phoneNumber = value;
            }
        }

        public SOLRITOR.Devices.GDP04.Configuration.ePhoneNumberFlags Flag
        {
            get
            {
                return _flag;
            }
            set
            {
                _flag = value;
            }
        }

        /// <summary>
        /// Leaves Index at 0, PhoneNumber null and Flag at its default value; the properties can be
        /// set afterwards.
        /// </summary>
        public RFEventArgs()
        {
        }

        /// <summary>
        /// The index is meant to be the phone-number slot in the device structure, as stored in
        /// each row's Tag.
        /// </summary>
        public RFEventArgs(int anIndex, string aPhoneNumber, SOLRITOR.Devices.GDP04.Configuration.ePhoneNumberFlags aFlag)
        {
            _index = anIndex;
            _flag = aFlag;
            _phoneNumber = aPhoneNumber;
        }
    } // RFEventArgs
} // namespace CybeRa.UIBlocks.Configuration.GDP04
