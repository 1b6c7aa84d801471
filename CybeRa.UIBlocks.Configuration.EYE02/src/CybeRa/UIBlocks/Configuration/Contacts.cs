using System;
using System.Collections.Generic;

namespace CybeRa.UIBlocks.Configuration
{
    /// <summary>
    /// A named list type for contacts. It adds no members of its own.
    /// </summary>
    class cContactList : List<cContact>
    {
    }

    /// <summary>
    /// Class cContact that conteins contact information about one contact
    /// </summary>
    public class cContact
    {
        /// <summary>
        /// Text fields start as empty strings, so a contact made with the parameterless constructor
        /// never returns null for them. The parameterized constructor stores its arguments as
        /// given, nulls included.
        /// </summary>
        private String name = "";
        private String phoneNumber = "";
        private String email = "";
        /// <summary>
        /// All delivery flags are off by default.
        /// </summary>
        private bool sms = false;
        private bool call = false;
        private bool mms = false;

        /// <summary>
        /// Gets the value cContact.
        /// </summary>
        /// <value>Gets the value cContact.</value>
        public object Contact
        {
            // Returns the instance itself. This lets a binding or list display pick the whole
            // object through a property name.
            get
            {
                return this;
            }
        }

        /// <summary>
        /// Gets or sets a value name of a contact.
        /// </summary>
        /// <value>Gets or sets a value name of a contact.</value>
        public String Name
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
            }
        }

        /// <summary>
        /// Gets or sets a value a phone number of a contact.
        /// </summary>
        /// <value>Gets or sets a value a phone number of a contact.</value>
        public String PhoneNumber
        {
            get
            {
                return phoneNumber;
            }
            set
            {
                phoneNumber = value;
            }
        }

        /// <summary>
        /// Gets or sets a value e-mail address of a contact.
        /// </summary>
        /// <value>Gets or sets a value e-mail address of a contact.</value>
        public String Email
        {
            get
            {
                return email;
            }
            set
            {
                email = value;
            }
        }

        /// <summary>
        /// Gets or sets a value true if contact should recieve messages.
        /// </summary>
        /// <value>Gets or sets a value true if contact should recieve messages.</value>
        public bool SMS
        {
            get
            {
                return sms;
            }
            set
            {
                sms = value;
            }
        }

        /// <summary>
        /// Gets or sets a value true if contact should recieve call.
        /// </summary>
        /// <value>Gets or sets a value true if contact should recieve call.</value>
        public bool Call
        {
            get
            {
                return call;
            }
            set
            {
                call = value;
            }
        }

        /// <summary>
        /// Gets or sets a value true if contact should recieve messages.
        /// </summary>
        /// <value>Gets or sets a value true if contact should recieve messages.</value>
        public bool MMS
        {
            get
            {
                return mms;
            }
            set
            {
                mms = value;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="cContact"/> class.
        /// </summary>
        /// <param name="_name">The name.</param>
        /// <param name="_phoneNumber">The phone number.</param>
        /// <param name="_email">The e-mail address.</param>
        /// <param name="_sms">if set to <c>true</c> [send sms].</param>
        /// <param name="_call">if set to <c>true</c> [call].</param>
        /// <param name="_mms">if set to <c>true</c> [send mms].</param>
        public cContact(String _name, String _phoneNumber, String _email, bool _sms, bool _call, bool _mms)
        {
            // No validation is done here. The phone number and e-mail are stored unchecked.
            name = _name;
            phoneNumber = _phoneNumber;
            email = _email;
            sms = _sms;
            call = _call;
            mms = _mms;
        }

        /// <summary>
        /// Creates the contact.
        /// </summary>
        public cContact()
        {
        }
    }
}
