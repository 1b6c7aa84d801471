using System.Runtime.CompilerServices;
using DevExpress.XtraBars;

namespace CybeRa.UIBlocks.AddressBook
{
    /// <summary>
    /// The address book of a device with several phone books (its own, PBID 0, and those of the
    /// paired phones): as FAddressBook, with a choice of the phone books shown.
    /// </summary>
    public partial class FMultiAddressBook : FAddressBook
    {
        private static SetGUIHandler _setGUI;
        private static IEOperationHandler _ieOperation;
        private static bool _blockGUI;

        private MultipleAddressBookEng multiEngine;
        /// <summary>
        /// The phone book of the paired phone: the lowest phone book of the device's active mask
        /// after its own.
        /// </summary>
        private long pairedPBID;

        #region static events

        public static new event SetGUIHandler SetGUI
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { _setGUI += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { _setGUI -= value; }
        }

        public static new event IEOperationHandler IEOperation
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { _ieOperation += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { _ieOperation -= value; }
        }

        public static new bool BlockGUI
        {
            get { return _blockGUI; }
            set { _blockGUI = value; }
        }

        protected override void raiseSetGUI(SetGUIEventArgs e)
        {
            SetGUIHandler setGUI = _setGUI;
            if (setGUI != null)
                setGUI(this, e);
            IEOperationHandler ieOperation = _ieOperation;
            if (ieOperation != null)
                ieOperation(this, e);
        }

        #endregion

        public FMultiAddressBook(IFs aBlocks, string aConnectionString, ref MultipleAddressBookEng aEngine)
            : base(aBlocks, aConnectionString, aEngine)
        {
            InitializeComponent();
            multiEngine = aEngine;
            InitFormTexts();
        }

        protected override void InitFormTexts()
        {
            base.InitFormTexts();
            // the base constructor comes here before the phone-book buttons exist
            if (rbPG_PhoneBooks == null)
                return;
            rbPG_PhoneBooks.Text = cAddressBookUIBlock.TextEng.GetText("JT_AB0128");
            bt_All.Caption = cAddressBookUIBlock.TextEng.GetText("JT_AB0125");
            bt_Internal.Caption = cAddressBookUIBlock.TextEng.GetText("JT_AB0126");
            bt_Paired.Caption = cAddressBookUIBlock.TextEng.GetText("JT_AB0127");
        }

        /// <summary>
        /// Takes the device's active phone books before reading them.
        /// </summary>
        protected override bool readDevice()
        {
            if (multiEngine.ReadAddressBookInfo() && multiEngine.PBInfo != null)
            {
                multiEngine.ActivePBMask = multiEngine.PBInfo.ActivePhoneBooksMask;
                pairedPBID = 0;
                for (int bit = 1; bit < 16 && pairedPBID == 0; bit++)
                {
                    if ((multiEngine.ActivePBMask & (1L << bit)) != 0)
                        pairedPBID = bit;
                }
            }
            multiEngine.PBID = (multiEngine.VFilter == MultipleAddressBookEng.ViewFilter.Internal) ? 0 : pairedPBID;
            return base.readDevice();
        }

        /// <summary>
        /// All: the device's phone book with the paired phone's; Internal: the device's only;
        /// Paired: the paired phone's only.
        /// </summary>
        private void showPhoneBooks(MultipleAddressBookEng.ViewFilter aFilter)
        {
            bt_All.Down = aFilter == MultipleAddressBookEng.ViewFilter.All;
            bt_Internal.Down = aFilter == MultipleAddressBookEng.ViewFilter.Internal;
            bt_Paired.Down = aFilter == MultipleAddressBookEng.ViewFilter.Paired;
            multiEngine.VFilter = aFilter;
            multiEngine.PBID = (aFilter == MultipleAddressBookEng.ViewFilter.Internal) ? 0 : pairedPBID;
            ReloadDataFromDB();
        }

        private void bt_All_ItemClick(object sender, ItemClickEventArgs e)
        {
            showPhoneBooks(MultipleAddressBookEng.ViewFilter.All);
        }

        private void bt_Internal_ItemClick(object sender, ItemClickEventArgs e)
        {
            showPhoneBooks(MultipleAddressBookEng.ViewFilter.Internal);
        }

        private void bt_Paired_ItemClick(object sender, ItemClickEventArgs e)
        {
            showPhoneBooks(MultipleAddressBookEng.ViewFilter.Paired);
        }
    }
}
