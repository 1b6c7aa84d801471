namespace CybeRa.UIBlocks.AddressBook
{
    partial class FReducAddressBook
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
            this.searchLabel = new DevExpress.XtraEditors.LabelControl();
            this.searchEdit = new DevExpress.XtraEditors.TextEdit();
            this.gridControl = new DevExpress.XtraGrid.GridControl();
            this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colFullName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMobile = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBusiness = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colHome = new DevExpress.XtraGrid.Columns.GridColumn();
            this.OkBut = new DevExpress.XtraEditors.SimpleButton();
            this.CancelBut = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.searchEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            this.SuspendLayout();
            // 
            // searchLabel
            // 
            this.searchLabel.Location = new System.Drawing.Point(12, 15);
            this.searchLabel.Name = "searchLabel";
            this.searchLabel.Size = new System.Drawing.Size(60, 13);
            this.searchLabel.TabIndex = 0;
            this.searchLabel.Text = "JT_AB0116";
            // 
            // searchEdit
            // 
            this.searchEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.searchEdit.Location = new System.Drawing.Point(90, 12);
            this.searchEdit.Name = "searchEdit";
            this.searchEdit.Size = new System.Drawing.Size(390, 20);
            this.searchEdit.TabIndex = 1;
            this.searchEdit.EditValueChanged += new System.EventHandler(this.searchEdit_EditValueChanged);
            // 
            // gridControl
            // 
            this.gridControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControl.Location = new System.Drawing.Point(12, 40);
            this.gridControl.MainView = this.gridView;
            this.gridControl.Name = "gridControl";
            this.gridControl.Size = new System.Drawing.Size(468, 280);
            this.gridControl.TabIndex = 2;
            this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView});
            // 
            // gridView
            // 
            this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colFullName,
            this.colMobile,
            this.colBusiness,
            this.colHome});
            this.gridView.GridControl = this.gridControl;
            this.gridView.Name = "gridView";
            this.gridView.OptionsBehavior.Editable = false;
            this.gridView.OptionsCustomization.AllowGroup = false;
            this.gridView.OptionsView.ShowGroupPanel = false;
            this.gridView.DoubleClick += new System.EventHandler(this.gridView_DoubleClick);
            // 
            // colFullName
            // 
            this.colFullName.Caption = "JT_AB0102";
            this.colFullName.FieldName = "FULL_NAME";
            this.colFullName.Name = "colFullName";
            this.colFullName.Visible = true;
            this.colFullName.VisibleIndex = 0;
            // 
            // colMobile
            // 
            this.colMobile.Caption = "JT_AB0108";
            this.colMobile.FieldName = "MOBILE";
            this.colMobile.Name = "colMobile";
            this.colMobile.Visible = true;
            this.colMobile.VisibleIndex = 1;
            // 
            // colBusiness
            // 
            this.colBusiness.Caption = "JT_AB0107";
            this.colBusiness.FieldName = "BUSINESS";
            this.colBusiness.Name = "colBusiness";
            this.colBusiness.Visible = true;
            this.colBusiness.VisibleIndex = 2;
            // 
            // colHome
            // 
            this.colHome.Caption = "JT_AB0106";
            this.colHome.FieldName = "HOME";
            this.colHome.Name = "colHome";
            this.colHome.Visible = true;
            this.colHome.VisibleIndex = 3;
            // 
            // OkBut
            // 
            this.OkBut.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.OkBut.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OkBut.Location = new System.Drawing.Point(324, 330);
            this.OkBut.Name = "OkBut";
            this.OkBut.Size = new System.Drawing.Size(75, 23);
            this.OkBut.TabIndex = 3;
            this.OkBut.Text = "JT_AB0301";
            this.OkBut.Click += new System.EventHandler(this.OkBut_Click);
            // 
            // CancelBut
            // 
            this.CancelBut.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CancelBut.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelBut.Location = new System.Drawing.Point(405, 330);
            this.CancelBut.Name = "CancelBut";
            this.CancelBut.Size = new System.Drawing.Size(75, 23);
            this.CancelBut.TabIndex = 4;
            this.CancelBut.Text = "JT_AB0302";
            // 
            // FReducAddressBook
            // 
            this.AcceptButton = this.OkBut;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CancelBut;
            this.ClientSize = new System.Drawing.Size(492, 365);
            this.Controls.Add(this.CancelBut);
            this.Controls.Add(this.OkBut);
            this.Controls.Add(this.gridControl);
            this.Controls.Add(this.searchEdit);
            this.Controls.Add(this.searchLabel);
            this.MinimizeBox = false;
            this.Name = "FReducAddressBook";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "JT_AB0129";
            ((System.ComponentModel.ISupportInitialize)(this.searchEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl searchLabel;
        private DevExpress.XtraEditors.TextEdit searchEdit;
        private DevExpress.XtraGrid.GridControl gridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView;
        private DevExpress.XtraGrid.Columns.GridColumn colFullName;
        private DevExpress.XtraGrid.Columns.GridColumn colMobile;
        private DevExpress.XtraGrid.Columns.GridColumn colBusiness;
        private DevExpress.XtraGrid.Columns.GridColumn colHome;
        private DevExpress.XtraEditors.SimpleButton OkBut;
        private DevExpress.XtraEditors.SimpleButton CancelBut;
    }
}
