/*
 * A dialog for adding or editing one phone book entry with a name, a phone number and a position.
 * The constructor fills the fields from the passed sPhoneBookFD record, takes the maximum lengths
 * from phoneBookFD, and sets localized texts from the text manager, which it applies again
 * whenever the texts change. OK sends the three field values to phoneBookFD.AddEditSim and closes
 * the dialog only on success. The address book button can overwrite the name and number with a
 * contact the user picks.
 */
using System;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using CybeRa.UIBlocks.TextManager;

namespace CybeRa.UIBlocks.PhoneBookFD
{
    public class FContact : XtraForm
    {
        private System.ComponentModel.IContainer components = null;
        private SimpleButton bt_AdrBook;
        private TextEdit tx_Position;
        private TextEdit tx_PhoneNumber;
        private TextEdit tx_Name;
        private SimpleButton bt_OK;
        private SimpleButton bt_Cancel;
        private System.Windows.Forms.Label lb_Pozice;
        private System.Windows.Forms.Label lb_PhoneNumber;
        private System.Windows.Forms.Label lb_Name;
        private iTextManager textManager;
        /// <summary>
        /// This is the caller's instance, not a copy; it supplies the length limits and performs
        /// the save.
        /// </summary>
        private cPhoneBookFD phoneBookFD; 
        private Interfaces.iAddressBookInterface addressBook;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Komponenty stavove okno

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FContact));
            this.bt_AdrBook = new DevExpress.XtraEditors.SimpleButton();
            this.tx_Position = new DevExpress.XtraEditors.TextEdit();
            this.tx_PhoneNumber = new DevExpress.XtraEditors.TextEdit();
            this.tx_Name = new DevExpress.XtraEditors.TextEdit();
            this.bt_OK = new DevExpress.XtraEditors.SimpleButton();
            this.bt_Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.lb_Pozice = new System.Windows.Forms.Label();
            this.lb_PhoneNumber = new System.Windows.Forms.Label();
            this.lb_Name = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.tx_Position.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tx_PhoneNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tx_Name.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // bt_AdrBook
            // 
            this.bt_AdrBook.Image = global::CybeRa.UIBlocks.PhoneBookFD.Properties.Resources.book_reportHS;
            this.bt_AdrBook.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleRight;
            this.bt_AdrBook.Location = new System.Drawing.Point(361, 12);
            this.bt_AdrBook.Name = "bt_AdrBook";
            this.bt_AdrBook.Size = new System.Drawing.Size(39, 56);
            this.bt_AdrBook.TabIndex = 26;
            this.bt_AdrBook.Click += new System.EventHandler(this.bt_AdrBook_Click);
            // 
            // tx_Position
            // 
            this.tx_Position.Enabled = false;
            this.tx_Position.Location = new System.Drawing.Point(161, 77);
            this.tx_Position.Name = "tx_Position";
            this.tx_Position.Size = new System.Drawing.Size(61, 20);
            this.tx_Position.TabIndex = 6;
            this.tx_Position.EditValueChanged += new System.EventHandler(this.tx_Position_EditValueChanged);
            // 
            // tx_PhoneNumber
            // 
            this.tx_PhoneNumber.Location = new System.Drawing.Point(161, 48);
            this.tx_PhoneNumber.Name = "tx_PhoneNumber";
            this.tx_PhoneNumber.Size = new System.Drawing.Size(182, 20);
            this.tx_PhoneNumber.TabIndex = 4;
            // 
            // tx_Name
            // 
            this.tx_Name.Location = new System.Drawing.Point(161, 17);
            this.tx_Name.Name = "tx_Name";
            this.tx_Name.Size = new System.Drawing.Size(182, 20);
            this.tx_Name.TabIndex = 2;
            this.tx_Name.EditValueChanged += new System.EventHandler(this.tx_Name_EditValueChanged);
            // 
            // bt_OK
            // 
            this.bt_OK.Location = new System.Drawing.Point(325, 111);
            this.bt_OK.Name = "bt_OK";
            this.bt_OK.Size = new System.Drawing.Size(75, 23);
            this.bt_OK.TabIndex = 22;
            this.bt_OK.Text = "JT_SPB_btOK";
            this.bt_OK.Click += new System.EventHandler(this.bt_OK_Click);
            // 
            // bt_Cancel
            // 
            this.bt_Cancel.Location = new System.Drawing.Point(244, 111);
            this.bt_Cancel.Name = "bt_Cancel";
            this.bt_Cancel.Size = new System.Drawing.Size(75, 23);
            this.bt_Cancel.TabIndex = 21;
            this.bt_Cancel.Text = "JT_SPB_btCancel";
            this.bt_Cancel.Click += new System.EventHandler(this.bt_Cancel_Click);
            // 
            // lb_Pozice
            // 
            this.lb_Pozice.AutoSize = true;
            this.lb_Pozice.Location = new System.Drawing.Point(16, 80);
            this.lb_Pozice.Name = "lb_Pozice";
            this.lb_Pozice.Size = new System.Drawing.Size(85, 13);
            this.lb_Pozice.TabIndex = 20;
            this.lb_Pozice.Text = "JT_SPB_Position";
            // 
            // lb_PhoneNumber
            // 
            this.lb_PhoneNumber.AutoSize = true;
            this.lb_PhoneNumber.Location = new System.Drawing.Point(16, 51);
            this.lb_PhoneNumber.Name = "lb_PhoneNumber";
            this.lb_PhoneNumber.Size = new System.Drawing.Size(115, 13);
            this.lb_PhoneNumber.TabIndex = 19;
            this.lb_PhoneNumber.Text = "JT_SPB_PhoneNumber";
            // 
            // lb_Name
            // 
            this.lb_Name.AutoSize = true;
            this.lb_Name.Location = new System.Drawing.Point(16, 17);
            this.lb_Name.Name = "lb_Name";
            this.lb_Name.Size = new System.Drawing.Size(75, 13);
            this.lb_Name.TabIndex = 18;
            this.lb_Name.Text = "JT_SPB_Name";
            // 
            // FContact
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(412, 146);
            this.Controls.Add(this.bt_AdrBook);
            this.Controls.Add(this.tx_Position);
            this.Controls.Add(this.tx_PhoneNumber);
            this.Controls.Add(this.tx_Name);
            this.Controls.Add(this.bt_OK);
            this.Controls.Add(this.bt_Cancel);
            this.Controls.Add(this.lb_Pozice);
            this.Controls.Add(this.lb_PhoneNumber);
            this.Controls.Add(this.lb_Name);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FContact";
            this.Text = "FDetailNumber";
            this.Load += new System.EventHandler(this.FContact_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tx_Position.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tx_PhoneNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tx_Name.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        public FContact(iTextManager _textManager, cPhoneBookFD _phoneBookFD, Interfaces.iAddressBookInterface _addressBook, sPhoneBookFD _sBook)
        {
            // This must run first, because every later step writes to controls that
            // InitializeComponent creates.
            InitializeComponent();
            this.textManager = _textManager;
            this.phoneBookFD = _phoneBookFD;
            this.addressBook = _addressBook;
            ComponentTexts();

            // The handler re-applies every caption, so the open dialog follows a language switch.
            this.textManager.OnChanged += new EventHandler(textManager_OnChanged);

            // tx_Position is disabled in InitializeComponent, so this luid reaches AddEditSim
            // unchanged.
            this.tx_Position.Text = _sBook.luid;
            this.tx_Name.Text = _sBook.formattedName;
            this.tx_PhoneNumber.Text = _sBook.phoneNumber;

            // These limits restrict what the user can type to the lengths reported by
            // phoneBookFD.PhoneBookFDInfo.
            this.tx_Name.Properties.MaxLength = this.phoneBookFD.PhoneBookFDInfo.maxNameLen;
            this.tx_PhoneNumber.Properties.MaxLength = this.phoneBookFD.PhoneBookFDInfo.maxPhoneNumberLen;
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

        /// <summary>
        /// This copies the formattedName, phoneNumber and luid columns of a row into the fields;
        /// ToString turns a DBNull cell into an empty string.
        /// </summary>
        private void FillTextBox(System.Data.DataRow dr)
        {
            this.tx_Name.Text = dr["formattedName"].ToString();
            this.tx_PhoneNumber.Text = dr["phoneNumber"].ToString();
            this.tx_Position.Text = dr["luid"].ToString();
        }

        private void textManager_OnChanged(object _sender, EventArgs _e)
        {
            ComponentTexts();
        }

        private void bt_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void bt_OK_Click(object sender, EventArgs e)
        {
            // When AddEditSim returns false, the dialog stays open with the entered values so the
            // user can correct them.
            if (phoneBookFD.AddEditSim(tx_Position.Text, tx_PhoneNumber.Text, tx_Name.Text))
            {
                this.Close();
            }
        }

        private void bt_AdrBook_Click(object sender, EventArgs e)
        {
            string telNumber;
            string tSubscriber;
            // This form is passed as the owner of the address book picker; on false, both fields
            // keep their current text.
            if (this.addressBook.ChoicePhoneNumFromAddressBook(this, out telNumber, out tSubscriber))
            {
                tx_Name.Text = tSubscriber;
                tx_PhoneNumber.Text = telNumber;
            }
        }

        private void tx_Name_EditValueChanged(object sender, EventArgs e)
        {

        }

        private void tx_Position_EditValueChanged(object sender, EventArgs e)
        {

        }

        private void FContact_Load(object sender, EventArgs e)
        {

        }
    }
}
