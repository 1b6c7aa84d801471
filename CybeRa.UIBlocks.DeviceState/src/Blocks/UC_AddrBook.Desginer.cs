namespace CybeRa.UIBlocks.DeviceState.Forms.Blocks
{
    public partial class UC_AddrBook
    {
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_AddrBook));
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.findTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.CallItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SendSMSItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contactStructBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFullName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFirstName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLastName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCompany = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPhoneHome = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPhoneBusiness = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPhoneMobile = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNote = new DevExpress.XtraGrid.Columns.GridColumn();
            this.PhoneNumImgCollection = new DevExpress.Utils.ImageCollection(this.components);
            this.ClearBut = new DevExpress.XtraEditors.SimpleButton();
            this.MarqueeProgressBarControl = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            ((System.ComponentModel.ISupportInitialize)(this.findTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.contactStructBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PhoneNumImgCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MarqueeProgressBarControl.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(3, 6);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(20, 13);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Find";
            // 
            // findTextEdit
            // 
            this.findTextEdit.Location = new System.Drawing.Point(65, 3);
            this.findTextEdit.Name = "findTextEdit";
            this.findTextEdit.Size = new System.Drawing.Size(232, 20);
            this.findTextEdit.TabIndex = 1;
            this.findTextEdit.EditValueChanged += new System.EventHandler(this.findTextEdit_EditValueChanged);
            // 
            // gridControl1
            // 
            this.gridControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControl1.ContextMenuStrip = this.contextMenuStrip1;
            this.gridControl1.DataSource = this.contactStructBindingSource;
            this.gridControl1.Location = new System.Drawing.Point(0, 29);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(470, 121);
            this.gridControl1.TabIndex = 2;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CallItem,
            this.SendSMSItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(133, 48);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // CallItem
            // 
            this.CallItem.Name = "CallItem";
            this.CallItem.Size = new System.Drawing.Size(132, 22);
            this.CallItem.Text = "Call";
            this.CallItem.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.CallItem_DropDownItemClicked);
            this.CallItem.Click += new System.EventHandler(this.Calltem_Click);
            // 
            // SendSMSItem
            // 
            this.SendSMSItem.Name = "SendSMSItem";
            this.SendSMSItem.Size = new System.Drawing.Size(132, 22);
            this.SendSMSItem.Text = "Send SMS";
            this.SendSMSItem.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.SendSMSItem_DropDownItemClicked);
            this.SendSMSItem.Click += new System.EventHandler(this.SendSMSItem_Click);
            // 
            // contactStructBindingSource
            // 
            this.contactStructBindingSource.DataSource = typeof(ContactStructExFN);
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colID,
            this.colFullName,
            this.colFirstName,
            this.colLastName,
            this.colCompany,
            this.colPhoneHome,
            this.colPhoneBusiness,
            this.colPhoneMobile,
            this.colNote});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsFilter.AllowFilterEditor = false;
            this.gridView1.OptionsMenu.EnableColumnMenu = false;
            this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView1.OptionsSelection.UseIndicatorForSelection = false;
            this.gridView1.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.OptionsView.ShowIndicator = false;
            this.gridView1.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colFullName, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // colID
            // 
            this.colID.FieldName = "ID";
            this.colID.Name = "colID";
            // 
            // colFullName
            // 
            this.colFullName.FieldName = "FullName";
            this.colFullName.Name = "colFullName";
            this.colFullName.OptionsFilter.AllowFilter = false;
            this.colFullName.Visible = true;
            this.colFullName.VisibleIndex = 0;
            this.colFullName.Width = 175;
            // 
            // colFirstName
            // 
            this.colFirstName.FieldName = "FirstName";
            this.colFirstName.Name = "colFirstName";
            // 
            // colLastName
            // 
            this.colLastName.FieldName = "LastName";
            this.colLastName.Name = "colLastName";
            // 
            // colCompany
            // 
            this.colCompany.FieldName = "Company";
            this.colCompany.Name = "colCompany";
            // 
            // colPhoneHome
            // 
            this.colPhoneHome.FieldName = "PhoneHome";
            this.colPhoneHome.Name = "colPhoneHome";
            this.colPhoneHome.OptionsFilter.AllowFilter = false;
            this.colPhoneHome.Visible = true;
            this.colPhoneHome.VisibleIndex = 1;
            this.colPhoneHome.Width = 84;
            // 
            // colPhoneBusiness
            // 
            this.colPhoneBusiness.FieldName = "PhoneBusiness";
            this.colPhoneBusiness.Name = "colPhoneBusiness";
            this.colPhoneBusiness.OptionsFilter.AllowFilter = false;
            this.colPhoneBusiness.Visible = true;
            this.colPhoneBusiness.VisibleIndex = 2;
            this.colPhoneBusiness.Width = 84;
            // 
            // colPhoneMobile
            // 
            this.colPhoneMobile.FieldName = "PhoneMobile";
            this.colPhoneMobile.Name = "colPhoneMobile";
            this.colPhoneMobile.OptionsFilter.AllowFilter = false;
            this.colPhoneMobile.Visible = true;
            this.colPhoneMobile.VisibleIndex = 3;
            this.colPhoneMobile.Width = 86;
            // 
            // colNote
            // 
            this.colNote.FieldName = "Note";
            this.colNote.Name = "colNote";
            // 
            // PhoneNumImgCollection
            // 
            this.PhoneNumImgCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("PhoneNumImgCollection.ImageStream")));
            this.PhoneNumImgCollection.Images.SetKeyName(0, "user.PNG");
            this.PhoneNumImgCollection.Images.SetKeyName(1, "Home.PNG");
            this.PhoneNumImgCollection.Images.SetKeyName(2, "PDA.PNG");
            // 
            // ClearBut
            // 
            this.ClearBut.Enabled = false;
            this.ClearBut.Image = global::CybeRa.UIBlocks.DeviceState.Properties.Resources.delete;
            this.ClearBut.Location = new System.Drawing.Point(303, 3);
            this.ClearBut.Name = "ClearBut";
            this.ClearBut.Size = new System.Drawing.Size(23, 20);
            this.ClearBut.TabIndex = 3;
            this.ClearBut.Click += new System.EventHandler(this.ClearBut_Click);
            // 
            // MarqueeProgressBarControl
            // 
            this.MarqueeProgressBarControl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.MarqueeProgressBarControl.EditValue = "";
            this.MarqueeProgressBarControl.Enabled = false;
            this.MarqueeProgressBarControl.Location = new System.Drawing.Point(332, 5);
            this.MarqueeProgressBarControl.Name = "MarqueeProgressBarControl";
            this.MarqueeProgressBarControl.Properties.MarqueeAnimationSpeed = 40;
            this.MarqueeProgressBarControl.Properties.ReadOnly = true;
            this.MarqueeProgressBarControl.Properties.ShowTitle = true;
            this.MarqueeProgressBarControl.Properties.Stopped = true;
            this.MarqueeProgressBarControl.Size = new System.Drawing.Size(135, 18);
            this.MarqueeProgressBarControl.TabIndex = 4;
            // 
            // UC_AddrBook
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.ClearBut);
            this.Controls.Add(this.MarqueeProgressBarControl);
            this.Controls.Add(this.findTextEdit);
            this.Controls.Add(this.labelControl1);
            this.DoubleBuffered = true;
            this.MinimumSize = new System.Drawing.Size(200, 100);
            this.Name = "UC_AddrBook";
            this.Size = new System.Drawing.Size(470, 150);
            this.Load += new System.EventHandler(this.UC_AddrBook_Load);
            ((System.ComponentModel.ISupportInitialize)(this.findTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.contactStructBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PhoneNumImgCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MarqueeProgressBarControl.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
