namespace CybeRa.UIBlocks.SmsEditor
{
	partial class FSmsEditor
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FSmsEditor));
			DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
			this.ribbonControl1 = new DevExpress.XtraBars.Ribbon.RibbonControl();
			this.imageCollectionIcons = new DevExpress.Utils.ImageCollection(this.components);
			this.btnSend = new DevExpress.XtraBars.BarButtonItem();
			this.btnSave = new DevExpress.XtraBars.BarButtonItem();
			this.btnCut = new DevExpress.XtraBars.BarButtonItem();
			this.btnCopy = new DevExpress.XtraBars.BarButtonItem();
			this.btnPaste = new DevExpress.XtraBars.BarButtonItem();
			this.labelSMSInfo = new DevExpress.XtraBars.BarStaticItem();
			this.rp1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
			this.rpgMessage = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.rpgEdit = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.ribbonStatusBar1 = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.memoEdit = new DevExpress.XtraEditors.MemoEdit();
			this.btnTo = new DevExpress.XtraEditors.SimpleButton();
			this.popupContainerEditNumber = new DevExpress.XtraEditors.PopupContainerEdit();
			this.popupContainerControlNumber = new DevExpress.XtraEditors.PopupContainerControl();
			this.gridControlDropDown = new DevExpress.XtraGrid.GridControl();
			this.advBandedGridViewFulltextResults = new DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView();
			this.gridBand1 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			this.bColName = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.bColCell = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.bColHome = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.bColWork = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imageCollectionIcons)).BeginInit();
			this.tableLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.memoEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.popupContainerEditNumber.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.popupContainerControlNumber)).BeginInit();
			this.popupContainerControlNumber.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridControlDropDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.advBandedGridViewFulltextResults)).BeginInit();
			this.SuspendLayout();
			// 
			// ribbonControl1
			// 
			this.ribbonControl1.ApplicationButtonText = null;
			this.ribbonControl1.ExpandCollapseItem.Id = 0;
			this.ribbonControl1.ExpandCollapseItem.Name = "";
			this.ribbonControl1.Images = this.imageCollectionIcons;
			this.ribbonControl1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl1.ExpandCollapseItem,
            this.btnSend,
            this.btnSave,
            this.btnCut,
            this.btnCopy,
            this.btnPaste,
            this.labelSMSInfo});
			this.ribbonControl1.Location = new System.Drawing.Point(0, 0);
			this.ribbonControl1.MaxItemId = 8;
			this.ribbonControl1.Name = "ribbonControl1";
			this.ribbonControl1.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.rp1});
			this.ribbonControl1.SelectedPage = this.rp1;
			this.ribbonControl1.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Hide;
			this.ribbonControl1.Size = new System.Drawing.Size(566, 96);
			this.ribbonControl1.StatusBar = this.ribbonStatusBar1;
			this.ribbonControl1.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
			// 
			// imageCollectionIcons
			// 
			this.imageCollectionIcons.ImageSize = new System.Drawing.Size(32, 32);
			this.imageCollectionIcons.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollectionIcons.ImageStream")));
			this.imageCollectionIcons.Images.SetKeyName(0, "cut.png");
			this.imageCollectionIcons.Images.SetKeyName(1, "copy.png");
			this.imageCollectionIcons.Images.SetKeyName(2, "paste.png");
			this.imageCollectionIcons.Images.SetKeyName(3, "IMP-48.png");
			this.imageCollectionIcons.Images.SetKeyName(4, "SMS-48.png");
			// 
			// btnSend
			// 
			this.btnSend.Caption = "JT_SMS_SND_SMS";
			this.btnSend.Id = 1;
			this.btnSend.ImageIndex = 4;
			this.btnSend.Name = "btnSend";
			this.btnSend.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
			this.btnSend.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSend_ItemClick);
			// 
			// btnSave
			// 
			this.btnSave.Caption = "JT_SMS_SAVE";
			this.btnSave.Id = 2;
			this.btnSave.ImageIndex = 3;
			this.btnSave.Name = "btnSave";
			this.btnSave.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
			this.btnSave.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSave_ItemClick);
			// 
			// btnCut
			// 
			this.btnCut.Caption = "JT_SMS_CUT";
			this.btnCut.Id = 4;
			this.btnCut.ImageIndex = 0;
			this.btnCut.Name = "btnCut";
			this.btnCut.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
			this.btnCut.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCut_ItemClick);
			// 
			// btnCopy
			// 
			this.btnCopy.Caption = "JT_SMS_COPY";
			this.btnCopy.Id = 5;
			this.btnCopy.ImageIndex = 1;
			this.btnCopy.Name = "btnCopy";
			this.btnCopy.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
			this.btnCopy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCopy_ItemClick);
			// 
			// btnPaste
			// 
			this.btnPaste.Caption = "JT_SMS_PASTE";
			this.btnPaste.Id = 6;
			this.btnPaste.ImageIndex = 2;
			this.btnPaste.Name = "btnPaste";
			this.btnPaste.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
			this.btnPaste.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnPaste_ItemClick);
			// 
			// labelSMSInfo
			// 
			this.labelSMSInfo.Caption = "barStaticItem1";
			this.labelSMSInfo.Id = 7;
			this.labelSMSInfo.Name = "labelSMSInfo";
			this.labelSMSInfo.TextAlignment = System.Drawing.StringAlignment.Near;
			// 
			// rp1
			// 
			this.rp1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.rpgMessage,
            this.rpgEdit});
			this.rp1.Name = "rp1";
			this.rp1.Text = "ribbonPage1";
			// 
			// rpgMessage
			// 
			this.rpgMessage.ItemLinks.Add(this.btnSend);
			this.rpgMessage.ItemLinks.Add(this.btnSave);
			this.rpgMessage.Name = "rpgMessage";
			this.rpgMessage.ShowCaptionButton = false;
			this.rpgMessage.Text = "JT_SMS_MESSAGE";
			// 
			// rpgEdit
			// 
			this.rpgEdit.ItemLinks.Add(this.btnCut);
			this.rpgEdit.ItemLinks.Add(this.btnCopy);
			this.rpgEdit.ItemLinks.Add(this.btnPaste);
			this.rpgEdit.Name = "rpgEdit";
			this.rpgEdit.ShowCaptionButton = false;
			this.rpgEdit.Text = "JT_SMS_EDIT_MENU";
			// 
			// ribbonStatusBar1
			// 
			this.ribbonStatusBar1.ItemLinks.Add(this.labelSMSInfo);
			this.ribbonStatusBar1.Location = new System.Drawing.Point(0, 489);
			this.ribbonStatusBar1.Name = "ribbonStatusBar1";
			this.ribbonStatusBar1.Ribbon = this.ribbonControl1;
			this.ribbonStatusBar1.Size = new System.Drawing.Size(566, 27);
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 2;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.Controls.Add(this.memoEdit, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.btnTo, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.popupContainerEditNumber, 1, 0);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 96);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 2;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(566, 393);
			this.tableLayoutPanel1.TabIndex = 2;
			// 
			// memoEdit
			// 
			this.tableLayoutPanel1.SetColumnSpan(this.memoEdit, 2);
			this.memoEdit.Dock = System.Windows.Forms.DockStyle.Fill;
			this.memoEdit.EditValue = "This is my new SMS.";
			this.memoEdit.Location = new System.Drawing.Point(3, 43);
			this.memoEdit.Name = "memoEdit";
			this.memoEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 14F);
			this.memoEdit.Properties.Appearance.Options.UseFont = true;
			this.memoEdit.Size = new System.Drawing.Size(560, 347);
			this.memoEdit.TabIndex = 0;
			this.memoEdit.EditValueChanged += new System.EventHandler(this.memoEdit_EditValueChanged);
			this.memoEdit.Click += new System.EventHandler(this.memoEdit_Click);
			// 
			// btnTo
			// 
			this.btnTo.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.btnTo.Location = new System.Drawing.Point(3, 7);
			this.btnTo.Name = "btnTo";
			this.btnTo.Size = new System.Drawing.Size(54, 25);
			this.btnTo.TabIndex = 1;
			this.btnTo.Text = "To";
			this.btnTo.Click += new System.EventHandler(this.btnTo_Click);
			// 
			// popupContainerEditNumber
			// 
			this.popupContainerEditNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.popupContainerEditNumber.Location = new System.Drawing.Point(63, 10);
			this.popupContainerEditNumber.Margin = new System.Windows.Forms.Padding(3, 3, 4, 3);
			this.popupContainerEditNumber.Name = "popupContainerEditNumber";
			this.popupContainerEditNumber.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.popupContainerEditNumber.Properties.PopupControl = this.popupContainerControlNumber;
			this.popupContainerEditNumber.Properties.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
			this.popupContainerEditNumber.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
			this.popupContainerEditNumber.Size = new System.Drawing.Size(499, 20);
			toolTipTitleItem1.Text = "Title";
			toolTipItem1.LeftIndent = 6;
			toolTipItem1.Text = "Contents";
			superToolTip1.Items.Add(toolTipTitleItem1);
			superToolTip1.Items.Add(toolTipItem1);
			this.popupContainerEditNumber.SuperTip = superToolTip1;
			this.popupContainerEditNumber.TabIndex = 2;
			this.popupContainerEditNumber.EditValueChanged += new System.EventHandler(this.txtNumbers_EditValueChanged);
			// 
			// popupContainerControlNumber
			// 
			this.popupContainerControlNumber.Controls.Add(this.gridControlDropDown);
			this.popupContainerControlNumber.Location = new System.Drawing.Point(437, 34);
			this.popupContainerControlNumber.Name = "popupContainerControlNumber";
			this.popupContainerControlNumber.Size = new System.Drawing.Size(495, 262);
			this.popupContainerControlNumber.TabIndex = 5;
			// 
			// gridControlDropDown
			// 
			this.gridControlDropDown.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridControlDropDown.Location = new System.Drawing.Point(0, 0);
			this.gridControlDropDown.MainView = this.advBandedGridViewFulltextResults;
			this.gridControlDropDown.Name = "gridControlDropDown";
			this.gridControlDropDown.Size = new System.Drawing.Size(495, 262);
			this.gridControlDropDown.TabIndex = 0;
			this.gridControlDropDown.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.advBandedGridViewFulltextResults});
			// 
			// advBandedGridViewFulltextResults
			// 
			this.advBandedGridViewFulltextResults.Appearance.FocusedCell.BackColor = System.Drawing.Color.Transparent;
			this.advBandedGridViewFulltextResults.Appearance.FocusedCell.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.advBandedGridViewFulltextResults.Appearance.FocusedCell.ForeColor = System.Drawing.Color.White;
			this.advBandedGridViewFulltextResults.Appearance.FocusedCell.Options.UseBackColor = true;
			this.advBandedGridViewFulltextResults.Appearance.FocusedCell.Options.UseFont = true;
			this.advBandedGridViewFulltextResults.Appearance.FocusedCell.Options.UseForeColor = true;
			this.advBandedGridViewFulltextResults.Appearance.FocusedRow.BackColor = System.Drawing.Color.CornflowerBlue;
			this.advBandedGridViewFulltextResults.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
			this.advBandedGridViewFulltextResults.Appearance.FocusedRow.Options.UseBackColor = true;
			this.advBandedGridViewFulltextResults.Appearance.FocusedRow.Options.UseForeColor = true;
			this.advBandedGridViewFulltextResults.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.LightSteelBlue;
			this.advBandedGridViewFulltextResults.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
			this.advBandedGridViewFulltextResults.Appearance.HideSelectionRow.Options.UseBackColor = true;
			this.advBandedGridViewFulltextResults.Appearance.HideSelectionRow.Options.UseForeColor = true;
			this.advBandedGridViewFulltextResults.Appearance.RowSeparator.BackColor = System.Drawing.Color.LightSteelBlue;
			this.advBandedGridViewFulltextResults.Appearance.RowSeparator.Options.UseBackColor = true;
			this.advBandedGridViewFulltextResults.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBand1});
			this.advBandedGridViewFulltextResults.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.bColName,
            this.bColCell,
            this.bColHome,
            this.bColWork});
			this.advBandedGridViewFulltextResults.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
			this.advBandedGridViewFulltextResults.GridControl = this.gridControlDropDown;
			this.advBandedGridViewFulltextResults.Name = "advBandedGridViewFulltextResults";
			this.advBandedGridViewFulltextResults.OptionsBehavior.Editable = false;
			this.advBandedGridViewFulltextResults.OptionsView.ColumnAutoWidth = true;
			this.advBandedGridViewFulltextResults.OptionsView.ShowBands = false;
			this.advBandedGridViewFulltextResults.OptionsView.ShowColumnHeaders = false;
			this.advBandedGridViewFulltextResults.OptionsView.ShowGroupPanel = false;
			this.advBandedGridViewFulltextResults.OptionsView.ShowHorzLines = false;
			this.advBandedGridViewFulltextResults.OptionsView.ShowIndicator = false;
			this.advBandedGridViewFulltextResults.OptionsView.ShowVertLines = false;
			this.advBandedGridViewFulltextResults.RowSeparatorHeight = 1;
			// 
			// gridBand1
			// 
			this.gridBand1.Caption = "gridBand1";
			this.gridBand1.Columns.Add(this.bColName);
			this.gridBand1.Columns.Add(this.bColCell);
			this.gridBand1.Columns.Add(this.bColHome);
			this.gridBand1.Columns.Add(this.bColWork);
			this.gridBand1.Name = "gridBand1";
			this.gridBand1.Width = 225;
			// 
			// bColName
			// 
			this.bColName.Caption = "Jmeno";
			this.bColName.FieldName = "bcolName";
			this.bColName.Name = "bColName";
			this.bColName.OptionsColumn.AllowFocus = false;
			this.bColName.UnboundType = DevExpress.Data.UnboundColumnType.String;
			this.bColName.Visible = true;
			// 
			// bColCell
			// 
			this.bColCell.Caption = "Mobil";
			this.bColCell.FieldName = "PhoneMobile";
			this.bColCell.Name = "bColCell";
			this.bColCell.RowIndex = 1;
			this.bColCell.Visible = true;
			// 
			// bColHome
			// 
			this.bColHome.Caption = "Domu";
			this.bColHome.FieldName = "PhoneHome";
			this.bColHome.Name = "bColHome";
			this.bColHome.RowIndex = 1;
			this.bColHome.Visible = true;
			// 
			// bColWork
			// 
			this.bColWork.Caption = "Do prace";
			this.bColWork.FieldName = "PhoneBusiness";
			this.bColWork.Name = "bColWork";
			this.bColWork.RowIndex = 1;
			this.bColWork.Visible = true;
			// 
			// FSmsEditor
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(566, 516);
			this.Controls.Add(this.popupContainerControlNumber);
			this.Controls.Add(this.tableLayoutPanel1);
			this.Controls.Add(this.ribbonStatusBar1);
			this.Controls.Add(this.ribbonControl1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.LookAndFeel.SkinName = "Blue";
			this.Name = "FSmsEditor";
			this.Text = "SMS Editor";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FSmsEditor_FormClosing);
			((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imageCollectionIcons)).EndInit();
			this.tableLayoutPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.memoEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.popupContainerEditNumber.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.popupContainerControlNumber)).EndInit();
			this.popupContainerControlNumber.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridControlDropDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.advBandedGridViewFulltextResults)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl1;
		private DevExpress.XtraBars.Ribbon.RibbonPage rp1;
		private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar1;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgMessage;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgEdit;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private DevExpress.XtraBars.BarButtonItem btnSend;
		private DevExpress.XtraBars.BarButtonItem btnSave;
		private DevExpress.XtraBars.BarButtonItem btnCut;
		private DevExpress.XtraBars.BarButtonItem btnCopy;
		private DevExpress.XtraBars.BarButtonItem btnPaste;
		private DevExpress.XtraEditors.MemoEdit memoEdit;
		private DevExpress.XtraEditors.SimpleButton btnTo;
		private DevExpress.XtraBars.BarStaticItem labelSMSInfo;
		private DevExpress.XtraEditors.PopupContainerEdit popupContainerEditNumber;
		private DevExpress.XtraEditors.PopupContainerControl popupContainerControlNumber;
		private DevExpress.XtraGrid.GridControl gridControlDropDown;
		private DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView advBandedGridViewFulltextResults;
		private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand1;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bColName;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bColCell;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bColHome;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bColWork;
		private DevExpress.Utils.ImageCollection imageCollectionIcons;
	}
}
