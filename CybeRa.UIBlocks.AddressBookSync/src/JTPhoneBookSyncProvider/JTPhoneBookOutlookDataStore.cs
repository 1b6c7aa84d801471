using System.Windows.Forms;
using CybeRa.UIBlocks.AddressBookSync;
using SOLRITOR.AddressBooks;

namespace JTPhoneBookSyncProvider
{
    /// <summary>
    /// The PC address book of the default e-mail client: its provider, and the choice of its
    /// contacts folder.
    /// </summary>
    public static class JTPhoneBookOutlookDataStore
    {
        /// <summary>
        /// The provider of the e-mail client's address book, null for a client that has none.
        /// </summary>
        public static iPhoneBookInterface GetPBInterface(string anEMailClient)
        {
            iPhoneBookInterface phoneBook = null;
            switch (anEMailClient)
            {
                case "Microsoft Outlook":
                    phoneBook = new SOLRITOR.AddressBooks.MSOutlook.cRedemptionWrapper();
                    break;
                case "Outlook Express":
                case "Windows Mail":
                    phoneBook = new SOLRITOR.AddressBooks.OutlookExpress.cNKTWABWrapper();
                    break;
                case "Windows Live Mail":
                    phoneBook = new SOLRITOR.AddressBooks.VistaContacts.cVistaContactsWrapper();
                    break;
            }
            return phoneBook;
        }

        public static bool IsEMailClientSupported(string anEMailClient)
        {
            return GetPBInterface(anEMailClient) != null;
        }

        /// <summary>
        /// Lets the user pick a contacts folder, the given one preselected; returns the picked
        /// folder's ID, or the given one when the dialog is cancelled.
        /// </summary>
        public static string SelectFolder(string anOrigID)
        {
            string result = anOrigID;
            iPhoneBookInterface phoneBook = GetPBInterface(AddressBookSyncEng.GetDefaultEMailClient());
            if (phoneBook != null)
            {
                FolderForm folderForm = new FolderForm(phoneBook);
                folderForm.SelectFolderID = anOrigID;
                if (folderForm.ShowDialog() == DialogResult.OK)
                {
                    result = folderForm.SelectedFolder.ID;
                }
            }
            return result;
        }
    }
}
