namespace CybeRa.UIBlocks.AddressBook
{
    partial class FMultiAddressBook
    {
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.rbPG_PhoneBooks = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.bt_All = new DevExpress.XtraBars.BarButtonItem();
            this.bt_Internal = new DevExpress.XtraBars.BarButtonItem();
            this.bt_Paired = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.rbC_menu)).BeginInit();
            this.SuspendLayout();
            // 
            // rbC_menu
            // 
            this.rbC_menu.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.bt_All,
            this.bt_Internal,
            this.bt_Paired});
            this.rbC_menu.MaxItemId = 15;
            // 
            // rbP_menu
            // 
            this.rbP_menu.Groups.Add(this.rbPG_PhoneBooks);
            // 
            // rbPG_PhoneBooks
            // 
            this.rbPG_PhoneBooks.ItemLinks.Add(this.bt_All);
            this.rbPG_PhoneBooks.ItemLinks.Add(this.bt_Internal);
            this.rbPG_PhoneBooks.ItemLinks.Add(this.bt_Paired);
            this.rbPG_PhoneBooks.Name = "rbPG_PhoneBooks";
            this.rbPG_PhoneBooks.ShowCaptionButton = false;
            this.rbPG_PhoneBooks.Text = "JT_AB0128";
            // 
            // bt_All
            // 
            this.bt_All.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.bt_All.Caption = "JT_AB0125";
            this.bt_All.Down = true;
            this.bt_All.Glyph = global::CybeRa.UIBlocks.AddressBook.Properties.Resources.addrbook;
            this.bt_All.Id = 12;
            this.bt_All.Name = "bt_All";
            this.bt_All.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)((DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText)));
            this.bt_All.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bt_All_ItemClick);
            // 
            // bt_Internal
            // 
            this.bt_Internal.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.bt_Internal.Caption = "JT_AB0126";
            this.bt_Internal.Glyph = global::CybeRa.UIBlocks.AddressBook.Properties.Resources.Phone;
            this.bt_Internal.Id = 13;
            this.bt_Internal.Name = "bt_Internal";
            this.bt_Internal.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)((DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText)));
            this.bt_Internal.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bt_Internal_ItemClick);
            // 
            // bt_Paired
            // 
            this.bt_Paired.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.bt_Paired.Caption = "JT_AB0127";
            this.bt_Paired.Glyph = global::CybeRa.UIBlocks.AddressBook.Properties.Resources.Mobil;
            this.bt_Paired.Id = 14;
            this.bt_Paired.Name = "bt_Paired";
            this.bt_Paired.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)((DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText)));
            this.bt_Paired.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bt_Paired_ItemClick);
            // 
            // FMultiAddressBook
            // 
            this.Name = "FMultiAddressBook";
            ((System.ComponentModel.ISupportInitialize)(this.rbC_menu)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rbPG_PhoneBooks;
        private DevExpress.XtraBars.BarButtonItem bt_All;
        private DevExpress.XtraBars.BarButtonItem bt_Internal;
        private DevExpress.XtraBars.BarButtonItem bt_Paired;
    }
}
