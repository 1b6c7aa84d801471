namespace CybeRa.UIBlocks.DeviceState.Forms.Blocks
{
	partial class UC_Calls
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose( bool disposing )
		{
			if ( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			if ( disposing )
			{
				if ( this._PhoneBook != null ) this._PhoneBook.AddressBookChanged -= _PhoneBook_AddressBookChanged;
				if ( this._CallManager != null ) this._CallManager.ActiveCallsChanged -= _CallManager_ActiveCallsChanged;
				if ( this._CallHistory != null ) this._CallHistory.CallListChanged -= _CallHistory_CallListChanged;
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.gridControl1 = new DevExpress.XtraGrid.GridControl();
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip( this.components );
			this.callItem = new System.Windows.Forms.ToolStripMenuItem();
			this.sendSMSItem = new System.Windows.Forms.ToolStripMenuItem();
			this.callItemBindingSource = new System.Windows.Forms.BindingSource( this.components );
			this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.colDisplayName1 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colFormatedName1 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colPhoneNumber1 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colCallTime1 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colDirection1 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colDuration1 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colCallCount1 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.callText = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemPictureEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
			this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.CallHistoryBut = new DevExpress.XtraEditors.SimpleButton();
			( ( System.ComponentModel.ISupportInitialize )( this.gridControl1 ) ).BeginInit();
			this.contextMenuStrip1.SuspendLayout();
			( ( System.ComponentModel.ISupportInitialize )( this.callItemBindingSource ) ).BeginInit();
			( ( System.ComponentModel.ISupportInitialize )( this.gridView2 ) ).BeginInit();
			( ( System.ComponentModel.ISupportInitialize )( this.repositoryItemPictureEdit1 ) ).BeginInit();
			( ( System.ComponentModel.ISupportInitialize )( this.gridView1 ) ).BeginInit();
			this.SuspendLayout();
			// 
			// gridControl1
			// 
			this.gridControl1.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
						| System.Windows.Forms.AnchorStyles.Left )
						| System.Windows.Forms.AnchorStyles.Right ) ) );
			this.gridControl1.ContextMenuStrip = this.contextMenuStrip1;
			this.gridControl1.DataSource = this.callItemBindingSource;
			this.gridControl1.Location = new System.Drawing.Point( 0, 0 );
			this.gridControl1.MainView = this.gridView2;
			this.gridControl1.Name = "gridControl1";
			this.gridControl1.RepositoryItems.AddRange( new DevExpress.XtraEditors.Repository.RepositoryItem[] {
			this.repositoryItemPictureEdit1} );
			this.gridControl1.Size = new System.Drawing.Size( 450, 118 );
			this.gridControl1.TabIndex = 0;
			this.gridControl1.ViewCollection.AddRange( new DevExpress.XtraGrid.Views.Base.BaseView[] {
			this.gridView2,
			this.gridView1} );
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
			this.callItem,
			this.sendSMSItem} );
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Size = new System.Drawing.Size( 133, 48 );
			this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler( this.contextMenuStrip1_Opening );
			// 
			// callItem
			// 
			this.callItem.Name = "callItem";
			this.callItem.Size = new System.Drawing.Size( 132, 22 );
			this.callItem.Text = "&Call";
			this.callItem.Click += new System.EventHandler( this.callItem_Click );
			// 
			// sendSMSItem
			// 
			this.sendSMSItem.Name = "sendSMSItem";
			this.sendSMSItem.Size = new System.Drawing.Size( 132, 22 );
			this.sendSMSItem.Text = "&Send SMS";
			this.sendSMSItem.Click += new System.EventHandler( this.sendSMSItem_Click );
			// 
			// callItemBindingSource
			// 
			this.callItemBindingSource.DataSource = typeof( UC_Calls.CallItem );
			// 
			// gridView2
			// 
			this.gridView2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.gridView2.Columns.AddRange( new DevExpress.XtraGrid.Columns.GridColumn[] {
			this.colDisplayName1,
			this.colFormatedName1,
			this.colPhoneNumber1,
			this.colCallTime1,
			this.colDirection1,
			this.colDuration1,
			this.colCallCount1,
			this.callText} );
			this.gridView2.GridControl = this.gridControl1;
			this.gridView2.Name = "gridView2";
			this.gridView2.OptionsBehavior.Editable = false;
			this.gridView2.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.gridView2.OptionsSelection.UseIndicatorForSelection = false;
			this.gridView2.OptionsView.ShowColumnHeaders = false;
			this.gridView2.OptionsView.ShowGroupPanel = false;
			this.gridView2.OptionsView.ShowHorzLines = false;
			this.gridView2.OptionsView.ShowIndicator = false;
			this.gridView2.OptionsView.ShowVertLines = false;
			this.gridView2.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler( this.gridView2_CustomUnboundColumnData );
			this.gridView2.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler( this.gridView2_CustomColumnDisplayText );
			// 
			// colDisplayName1
			// 
			this.colDisplayName1.FieldName = "DisplayName";
			this.colDisplayName1.Name = "colDisplayName1";
			// 
			// colFormatedName1
			// 
			this.colFormatedName1.FieldName = "FormatedName";
			this.colFormatedName1.Name = "colFormatedName1";
			// 
			// colPhoneNumber1
			// 
			this.colPhoneNumber1.FieldName = "PhoneNumber";
			this.colPhoneNumber1.Name = "colPhoneNumber1";
			// 
			// colCallTime1
			// 
			this.colCallTime1.DisplayFormat.FormatString = "G";
			this.colCallTime1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.colCallTime1.FieldName = "CallTime";
			this.colCallTime1.Name = "colCallTime1";
			this.colCallTime1.OptionsColumn.AllowEdit = false;
			this.colCallTime1.Visible = true;
			this.colCallTime1.VisibleIndex = 1;
			this.colCallTime1.Width = 200;
			// 
			// colDirection1
			// 
			this.colDirection1.FieldName = "Direction";
			this.colDirection1.Name = "colDirection1";
			// 
			// colDuration1
			// 
			this.colDuration1.FieldName = "Duration";
			this.colDuration1.Name = "colDuration1";
			// 
			// colCallCount1
			// 
			this.colCallCount1.FieldName = "CallCount";
			this.colCallCount1.Name = "colCallCount1";
			// 
			// callText
			// 
			this.callText.Caption = "Caller";
			this.callText.FieldName = "caller";
			this.callText.Name = "callText";
			this.callText.OptionsColumn.AllowEdit = false;
			this.callText.UnboundType = DevExpress.Data.UnboundColumnType.String;
			this.callText.Visible = true;
			this.callText.VisibleIndex = 0;
			this.callText.Width = 196;
			// 
			// repositoryItemPictureEdit1
			// 
			this.repositoryItemPictureEdit1.Name = "repositoryItemPictureEdit1";
			// 
			// gridView1
			// 
			this.gridView1.GridControl = this.gridControl1;
			this.gridView1.Name = "gridView1";
			this.gridView1.OptionsBehavior.Editable = false;
			this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.gridView1.OptionsView.EnableAppearanceEvenRow = true;
			this.gridView1.OptionsView.ShowGroupPanel = false;
			this.gridView1.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler( this.gridView1_CustomUnboundColumnData );
			// 
			// CallHistoryBut
			// 
			this.CallHistoryBut.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left ) ) );
			this.CallHistoryBut.Location = new System.Drawing.Point( 3, 124 );
			this.CallHistoryBut.Name = "CallHistoryBut";
			this.CallHistoryBut.Size = new System.Drawing.Size( 158, 23 );
			this.CallHistoryBut.TabIndex = 1;
			this.CallHistoryBut.Text = "more Calls";
			this.CallHistoryBut.Click += new System.EventHandler( this.CallHistoryBut_Click );
			// 
			// UC_Calls
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add( this.gridControl1 );
			this.Controls.Add( this.CallHistoryBut );
			this.DoubleBuffered = true;
			this.Name = "UC_Calls";
			this.Size = new System.Drawing.Size( 450, 150 );
			this.Load += new System.EventHandler( this.UC_Calls_Load );
			( ( System.ComponentModel.ISupportInitialize )( this.gridControl1 ) ).EndInit();
			this.contextMenuStrip1.ResumeLayout( false );
			( ( System.ComponentModel.ISupportInitialize )( this.callItemBindingSource ) ).EndInit();
			( ( System.ComponentModel.ISupportInitialize )( this.gridView2 ) ).EndInit();
			( ( System.ComponentModel.ISupportInitialize )( this.repositoryItemPictureEdit1 ) ).EndInit();
			( ( System.ComponentModel.ISupportInitialize )( this.gridView1 ) ).EndInit();
			this.ResumeLayout( false );

		}

		#endregion

		private DevExpress.XtraGrid.GridControl gridControl1;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
		private System.Windows.Forms.BindingSource callItemBindingSource;
		private DevExpress.XtraGrid.Columns.GridColumn colDisplayName;
		private DevExpress.XtraGrid.Columns.GridColumn colFormatedName;
		private DevExpress.XtraGrid.Columns.GridColumn colPhoneNumber;
		private DevExpress.XtraGrid.Columns.GridColumn colCallTime;
		private DevExpress.XtraGrid.Columns.GridColumn colDirection;
		private DevExpress.XtraGrid.Columns.GridColumn colDuration;
		private DevExpress.XtraGrid.Columns.GridColumn colCallCount;
		private DevExpress.XtraEditors.SimpleButton CallHistoryBut;
		private DevExpress.XtraGrid.Columns.GridColumn dirIcon;
		private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit1;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		private System.Windows.Forms.ToolStripMenuItem callItem;
		private System.Windows.Forms.ToolStripMenuItem sendSMSItem;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
		private DevExpress.XtraGrid.Columns.GridColumn colDisplayName1;
		private DevExpress.XtraGrid.Columns.GridColumn colFormatedName1;
		private DevExpress.XtraGrid.Columns.GridColumn colPhoneNumber1;
		private DevExpress.XtraGrid.Columns.GridColumn colCallTime1;
		private DevExpress.XtraGrid.Columns.GridColumn colDirection1;
		private DevExpress.XtraGrid.Columns.GridColumn colDuration1;
		private DevExpress.XtraGrid.Columns.GridColumn colCallCount1;
		private DevExpress.XtraGrid.Columns.GridColumn dirIcon2;
		private DevExpress.XtraGrid.Columns.GridColumn callText;
		private System.Windows.Forms.BindingSource callItemDBBindingSource;
	}
}
