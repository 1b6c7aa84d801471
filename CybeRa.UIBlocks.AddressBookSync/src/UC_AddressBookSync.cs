using System;

namespace CybeRa.UIBlocks.AddressBookSync
{
    /// <summary>
    /// The block's view, opened from the address book's "Synchronization" view button: synchronise
    /// now, or change the synchronisation settings (folder, automatic synchronisation and its
    /// period, conflict priority, changes limit).
    /// </summary>
    public partial class UC_AddressBookSync : cCybeRaUserControl
    {
        private MainSyncFrame syncFrame;

        public UC_AddressBookSync(MainSyncFrame aSyncFrame)
        {
            syncFrame = aSyncFrame;
            InitializeComponent();
            InitFormTexts();
            cAddressBookSyncUIBlock.textManager.OnChanged += OnLanguageChanged;
        }

        /// <summary>
        /// The tab page the view is shown in takes its title.
        /// </summary>
        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            if (Parent != null)
                Parent.Text = Text;
        }

        private void InitFormTexts()
        {
            this.Text = cAddressBookSyncUIBlock.TextEng.GetText("JT_ABS0101");
            if (Parent != null)
                Parent.Text = Text;
            this.SyncBut.Text = cAddressBookSyncUIBlock.TextEng.GetText("JT_ABS0602");
            this.SettingBut.Text = cAddressBookSyncUIBlock.TextEng.GetText("JT_ABS0315");
        }

        private void OnLanguageChanged(object sender, EventArgs e)
        {
            InitFormTexts();
        }

        protected override void onClose()
        {
            cAddressBookSyncUIBlock.textManager.OnChanged -= OnLanguageChanged;
        }

        private void SyncBut_Click(object sender, EventArgs e)
        {
            syncFrame.SynchronizeEx();
        }

        private void SettingBut_Click(object sender, EventArgs e)
        {
            syncFrame.Setting();
        }
    }
}
