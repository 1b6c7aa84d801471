namespace CybeRa.UIBlocks.Test
{
    /// <summary>
    /// Window of the address-book library test block (cAddressBookLibUIBlock). That block is never
    /// Ready and its caller only creates the control, so it holds no test actions.
    /// </summary>
    public partial class FAddressBookLib : cCybeRaUserControl
    {
        public FAddressBookLib()
        {
            InitializeComponent();
        }
    }
}
