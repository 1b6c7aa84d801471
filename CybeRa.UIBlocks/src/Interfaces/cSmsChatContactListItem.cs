/*
 * One entry of an SMS chat contact list, holding a name, a number, the time and type of the latest
 * contact and an optional contact ID. NumberModified and MsgTime derive display strings from these
 * fields. Equals matches items by a shared, set contact ID, or failing that by identical number
 * strings.
 */
using System;

namespace CybeRa.UIBlocks.Interfaces
{
    public class cSmsChatContactListItem
    {
        private string contactName;
        private string contactNumber;
        private DateTime latestContactTime;
        private eSmsChatListItemContactType latestContactType;

        /// <summary>
        /// -1 marks an item with no contact ID; Equals then skips the ID test.
        /// </summary>
        private int contactID = -1;

        /// <summary>
        /// Example: a name of null or "" returns the number, while a name "Ann" returns "Ann".
        /// </summary>
        public string NumberModified
        {
            get
            {
                if (contactName == null || contactName.Length == 0)
                {
                    return contactNumber;
                }
                else
                {
                    return contactName;
                }
            }
        }

        public string MsgTime
        {
            get
            {
                // Formatted as yyyy-MM-dd HH:mm, so seconds are dropped and the hour uses a
                // 24-hour clock.
                return latestContactTime.ToString("yyyy-MM-dd HH:mm");
            }
        }

        public int ContactID
        {
            get { return contactID; }
            set { contactID = value; }
        }


        public string ContactName
        {
            get { return contactName; }
            set { contactName = value; }
        }

        public string ContactNumber
        {
            get { return contactNumber; }
            set { contactNumber = value; }
        }

        public DateTime LatestContactTime
        {
            get { return latestContactTime; }
            set { latestContactTime = value; }
        }

        public eSmsChatListItemContactType LatestContactType
        {
            get { return latestContactType; }
            set { latestContactType = value; }
        }

        /// <summary>
        /// ContactID stays -1 and LatestContactType stays SMS, the enum's zero value, until set.
        /// </summary>
        public cSmsChatContactListItem(string name, string number, DateTime latestContact)
        {
            contactName = name;
            contactNumber = number;
            latestContactTime = latestContact;
        }

        /// <summary>
        /// Numbers are compared as exact strings, so differently formatted numbers do not match,
        /// two null numbers do, and equal numbers make items equal even when their IDs differ.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (!(obj is cSmsChatContactListItem))
                return false;
            cSmsChatContactListItem k = (cSmsChatContactListItem)obj;
            if (contactID != -1 && contactID == k.contactID)
                return true;
            if (contactNumber == k.contactNumber)
                return true;
            return false;
        }
    }
}
