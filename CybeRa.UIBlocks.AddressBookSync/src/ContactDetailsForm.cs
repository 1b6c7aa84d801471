using DevExpress.XtraEditors;

namespace CybeRa.UIBlocks.AddressBookSync
{
    /// <summary>
    /// One contact of the confirmation list in detail, read only: side A as CybeRa holds it, side B
    /// as the e-mail client holds it.
    /// </summary>
    public partial class ContactDetailsForm : XtraForm
    {
        public ContactDetailsForm()
        {
            InitializeComponent();
        }
    }
}
