using System;
using DevExpress.XtraEditors;
using CybeRa.UIBlocks.TextManager;

namespace CybeRa.UIBlocks.PhoneBookSM
{
    /// <summary>
    /// Dialog for adding or editing one SIM phone-book entry: the entry's fields fill the boxes, the SIM's limits cap
    /// the name and number lengths, OK writes the entry through cPhoneBookSM.AddEditSim.
    /// </summary>
    public partial class FContact : XtraForm
    {
        private iTextManager textManager;
        private cPhoneBookSM phoneBookSM;
        private Interfaces.iAddressBookInterface addressBook;

        public FContact(iTextManager _textManager, cPhoneBookSM _phoneBookSM, Interfaces.iAddressBookInterface _addressBook, sPhoneBookSM _sBook)
        {
            InitializeComponent();
            this.textManager = _textManager;
            this.phoneBookSM = _phoneBookSM;
            this.addressBook = _addressBook;
            ComponentTexts();
            this.textManager.OnChanged += new EventHandler(textManager_OnChanged);

            // luid is the entry's position on the SIM; the position box is disabled.
            this.tx_Position.Text = _sBook.luid;
            this.tx_Name.Text = _sBook.formattedName;
            this.tx_PhoneNumber.Text = _sBook.phoneNumber;

            this.tx_Name.Properties.MaxLength = this.phoneBookSM.PhoneBookSMInfo.maxNameLen;
            this.tx_PhoneNumber.Properties.MaxLength = this.phoneBookSM.PhoneBookSMInfo.maxPhoneNumberLen;
        }

        private void ComponentTexts()
        {
            this.Text = this.textManager.GetText("JT_SPB_fmContact");
            this.lb_Pozice.Text = this.textManager.GetText("JT_SPB_Position");
            this.lb_PhoneNumber.Text = this.textManager.GetText("JT_SPB_PhoneNumber");
            this.lb_Name.Text = this.textManager.GetText("JT_SPB_Name");
            this.bt_Cancel.Text = this.textManager.GetText("JT_SPB_btCancel");
            this.bt_OK.Text = this.textManager.GetText("JT_SPB_btOK");
        }

        private void textManager_OnChanged(object _sender, EventArgs _e)
        {
            ComponentTexts();
        }

        private void bt_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The dialog closes only when the SIM took the entry; otherwise the input stays.
        /// </summary>
        private void bt_OK_Click(object sender, EventArgs e)
        {
            if (phoneBookSM.AddEditSim(tx_Position.Text, tx_PhoneNumber.Text, tx_Name.Text))
            {
                this.Close();
            }
        }

        /// <summary>
        /// Only name and number are taken from the address book; the position stays.
        /// </summary>
        private void bt_AdrBook_Click(object sender, EventArgs e)
        {
            string telNumber;
            string tSubscriber;
            if (this.addressBook.ChoicePhoneNumFromAddressBook(this, out telNumber, out tSubscriber))
            {
                tx_Name.Text = tSubscriber;
                tx_PhoneNumber.Text = telNumber;
            }
        }
    }
}
