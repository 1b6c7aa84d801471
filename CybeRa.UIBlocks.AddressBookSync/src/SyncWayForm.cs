using System;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;

namespace CybeRa.UIBlocks.AddressBookSync
{
    /// <summary>
    /// Asks which way to synchronise: both ways, from the PC, or from the device (the order of
    /// the engine's SyncWay).
    /// </summary>
    public partial class SyncWayForm : XtraForm
    {
        private FormSkin _skin;
        public FormSkin Skin
        {
            get { return _skin; }
            set { _skin = value; }
        }

        public SyncWayForm()
        {
            InitializeComponent();
        }

        private void SyncWayForm_Load(object sender, EventArgs e)
        {
            if (_skin != null)
            {
                UserLookAndFeel.Default.SkinName = _skin.SkinName;
            }
        }
    }
}
