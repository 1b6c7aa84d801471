/*
 * Extends ContactStruct with extra per-contact fields: a ring tone number, two LUID keys into
 * other tables, an edit flag and a hash. Every member is a plain get/set wrapper over its field,
 * with no validation and no defaults beyond the language's null, zero and false.
 */
using System.Data.SQLite;

using TransEng;

using CybeRa.UIBlocks;
using CybeRa.UIBlocks.Interfaces;


namespace CybeRa.UIBlocks.Interfaces
{
    public class ContactStructEx : ContactStruct
    {
        private int _RingTone;

        /// <summary>
        /// Audio profile N
        /// </summary>
        public int RingTone
        {
            get { return _RingTone; }
            set { _RingTone = value; }
        }


        private string _PhoneLUID;

        /// <summary>
        /// GUID klice v tabulce PHONE
        /// </summary>
        public string PhoneLUID
        {
            get { return _PhoneLUID; }
            set { _PhoneLUID = value; }
        }


        /// <summary>
        /// Nothing in this class sets Edited; it stays false until a caller marks the contact.
        /// </summary>
        private bool _Edited;

        public bool Edited
        {
            get { return _Edited; }
            set { _Edited = value; }
        }

        // GUID klice v tabulce EXTDATA
        // zde je ulozeno RINGTONE
        private string _EXT_LUID;

        public string ExtLUID
        {
            get { return _EXT_LUID; }
            set { _EXT_LUID = value; }
        }

        // hash
        private string _HASH;

        /// <summary>
        /// Stored exactly as given; no code here computes or checks it against the contact data.
        /// </summary>
        public string Hash
        {
            get { return _HASH; }
            set { _HASH = value; }
        }
    }



}
