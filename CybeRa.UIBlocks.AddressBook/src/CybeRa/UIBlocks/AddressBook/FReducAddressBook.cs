/*
 * Shows the engine's contacts in a read-only grid sorted by full name and lets the user pick one,
 * returning a name and a phone number. Typing in the search box moves the focus to the first
 * matching row. OK, Enter or a double-click reads the focused row and column into two fields,
 * which the caller reads through SelectedPhoneNumber and SelectedFullName after the dialog closes.
 * Both handlers read rows through gridView, so the constructor must bind the view first.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;

namespace CybeRa.UIBlocks.AddressBook
{
    /// <summary>
    /// Picks a phone number from the address book: the contacts with their numbers, a search that
    /// moves to the first contact (from the top) holding the text, OK takes the chosen number.
    /// </summary>
    public partial class FReducAddressBook : XtraForm
    {
        protected AddressBookEng engine;
        /// <summary>
        /// Sorted by FULL_NAME, so the search walks contacts in name order until the user sorts by
        /// another column.
        /// </summary>
        private DataView contactsView;
        /// <summary>
        /// Stays empty when the dialog is cancelled or no row has focus, because only OkBut_Click
        /// writes it.
        /// </summary>
        private string selectedPhoneNumber = string.Empty;
        private string selectedFullName = string.Empty;

        /// <summary>
        /// The ref argument is only read and is passed on by value to the protected constructor.
        /// </summary>
        public FReducAddressBook(string aConnectionString, ref AddressBookEng aEngine)
            : this(aConnectionString, (AddressBookEng)aEngine)
        {
        }

        protected FReducAddressBook(string aConnectionString, AddressBookEng aEngine)
        {
            InitializeComponent();
            engine = aEngine;
            contactsView = new DataView(engine.dsMainAddressBook.AB_Contacts);
            contactsView.Sort = "FULL_NAME";
            gridControl.DataSource = contactsView;
            this.Text = cAddressBookUIBlock.TextEng.GetText("JT_AB0129");
            searchLabel.Text = cAddressBookUIBlock.TextEng.GetText("JT_AB0116");
            colFullName.Caption = cAddressBookUIBlock.TextEng.GetText("JT_AB0102");
            colHome.Caption = cAddressBookUIBlock.TextEng.GetText("JT_AB0106");
            colBusiness.Caption = cAddressBookUIBlock.TextEng.GetText("JT_AB0107");
            colMobile.Caption = cAddressBookUIBlock.TextEng.GetText("JT_AB0108");
            OkBut.Text = cAddressBookUIBlock.TextEng.GetText("JT_AB0301");
            CancelBut.Text = cAddressBookUIBlock.TextEng.GetText("JT_AB0302");
        }

        public string SelectedPhoneNumber
        {
            get { return selectedPhoneNumber; }
        }

        public string SelectedFullName
        {
            get { return selectedFullName; }
        }

        private void searchEdit_EditValueChanged(object sender, EventArgs e)
        {
            // Only the name is upper-cased before comparing, so letters in the phone fields match
            // only in upper case. An empty search matches the first data row, since every string
            // contains the empty string.
            string text = searchEdit.Text.ToUpperInvariant();
            for (int handle = 0; handle < gridView.RowCount; handle++)
            {
                // Rows that are not contact rows come back as null and are skipped.
                dsContacts.AB_ContactsRow row = gridView.GetDataRow(handle) as dsContacts.AB_ContactsRow;
                if (row == null)
                    continue;
                if (Support.AssertNull(row.FULL_NAME).ToUpperInvariant().Contains(text) || Support.AssertNull(row.HOME).Contains(text) ||
                    Support.AssertNull(row.BUSINESS).Contains(text) || Support.AssertNull(row.MOBILE).Contains(text))
                {
                    // Clearing first leaves only the matched row selected. Because the loop breaks
                    // on the first match, typing 5 and then 55 can move the focus down but never
                    // back above the row found for 5.
                    gridView.ClearSelection();
                    gridView.FocusedRowHandle = handle;
                    gridView.SelectRow(handle);
                    break;
                }
            }
        }

        /// <summary>
        /// The number of the focused cell, or else the contact's mobile, business or home number.
        /// </summary>
        private void OkBut_Click(object sender, EventArgs e)
        {
            // OkBut's DialogResult is OK, so the form closes after this handler unless it is set
            // to None here. That keeps the dialog open when no contact row has focus.
            dsContacts.AB_ContactsRow row = gridView.GetDataRow(gridView.FocusedRowHandle) as dsContacts.AB_ContactsRow;
            if (row == null)
            {
                this.DialogResult = DialogResult.None;
                return;
            }
            GridColumn column = gridView.FocusedColumn;
            // A focused phone column gives that cell's number, and the name column gives null and
            // goes to the fallback. For example, focusing an empty BUSINESS cell of a contact with
            // only HOME filled yields HOME, after MOBILE and BUSINESS are skipped as empty.
            string number = (column == colHome || column == colBusiness || column == colMobile) ? row[column.FieldName] as string : null;
            if (string.IsNullOrEmpty(number))
            {
                foreach (string candidate in new string[] { row.MOBILE, row.BUSINESS, row.HOME })
                {
                    if (!string.IsNullOrEmpty(candidate))
                    {
                        number = candidate;
                        break;
                    }
                }
            }
            selectedPhoneNumber = Support.AssertNull(number);
            selectedFullName = Support.AssertNull(row.FULL_NAME);
        }

        private void gridView_DoubleClick(object sender, EventArgs e)
        {
            // PerformClick runs OkBut_Click through the button, so a double-click acts like
            // pressing OK.
            OkBut.PerformClick();
        }
    }
}
