namespace CybeRa.UIBlocks.PhoneBookSM
{
    partial class FContact
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.SimpleButton bt_AdrBook;
        private DevExpress.XtraEditors.TextEdit tx_Position;
        private DevExpress.XtraEditors.TextEdit tx_PhoneNumber;
        private DevExpress.XtraEditors.TextEdit tx_Name;
        private DevExpress.XtraEditors.SimpleButton bt_OK;
        private DevExpress.XtraEditors.SimpleButton bt_Cancel;
        private System.Windows.Forms.Label lb_Pozice;
        private System.Windows.Forms.Label lb_PhoneNumber;
        private System.Windows.Forms.Label lb_Name;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.bt_AdrBook = new DevExpress.XtraEditors.SimpleButton();
            this.tx_Position = new DevExpress.XtraEditors.TextEdit();
            this.tx_PhoneNumber = new DevExpress.XtraEditors.TextEdit();
            this.tx_Name = new DevExpress.XtraEditors.TextEdit();
            this.bt_OK = new DevExpress.XtraEditors.SimpleButton();
            this.bt_Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.lb_Pozice = new System.Windows.Forms.Label();
            this.lb_PhoneNumber = new System.Windows.Forms.Label();
            this.lb_Name = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.tx_Position.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tx_PhoneNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tx_Name.Properties)).BeginInit();
            this.SuspendLayout();
            this.bt_AdrBook.Image = global::CybeRa.UIBlocks.PhoneBookSM.Properties.Resources.book_reportHS;
            this.bt_AdrBook.Location = new System.Drawing.Point(361, 12);
            this.bt_AdrBook.Name = "bt_AdrBook";
            this.bt_AdrBook.Size = new System.Drawing.Size(39, 56);
            this.bt_AdrBook.TabIndex = 26;
            this.bt_AdrBook.Click += new System.EventHandler(this.bt_AdrBook_Click);
            this.tx_Position.Enabled = false;
            this.tx_Position.Location = new System.Drawing.Point(161, 77);
            this.tx_Position.Name = "tx_Position";
            this.tx_Position.Size = new System.Drawing.Size(61, 20);
            this.tx_Position.TabIndex = 6;
            this.tx_PhoneNumber.Location = new System.Drawing.Point(161, 48);
            this.tx_PhoneNumber.Name = "tx_PhoneNumber";
            this.tx_PhoneNumber.Size = new System.Drawing.Size(182, 20);
            this.tx_PhoneNumber.TabIndex = 4;
            this.tx_Name.Location = new System.Drawing.Point(161, 17);
            this.tx_Name.Name = "tx_Name";
            this.tx_Name.Size = new System.Drawing.Size(182, 20);
            this.tx_Name.TabIndex = 2;
            this.bt_OK.Location = new System.Drawing.Point(325, 111);
            this.bt_OK.Name = "bt_OK";
            this.bt_OK.Size = new System.Drawing.Size(75, 23);
            this.bt_OK.TabIndex = 22;
            this.bt_OK.Click += new System.EventHandler(this.bt_OK_Click);
            this.bt_Cancel.Location = new System.Drawing.Point(244, 111);
            this.bt_Cancel.Name = "bt_Cancel";
            this.bt_Cancel.Size = new System.Drawing.Size(75, 23);
            this.bt_Cancel.TabIndex = 21;
            this.bt_Cancel.Click += new System.EventHandler(this.bt_Cancel_Click);
            this.lb_Pozice.AutoSize = true;
            this.lb_Pozice.Location = new System.Drawing.Point(16, 80);
            this.lb_Pozice.Name = "lb_Pozice";
            this.lb_PhoneNumber.AutoSize = true;
            this.lb_PhoneNumber.Location = new System.Drawing.Point(16, 51);
            this.lb_PhoneNumber.Name = "lb_PhoneNumber";
            this.lb_Name.AutoSize = true;
            this.lb_Name.Location = new System.Drawing.Point(16, 17);
            this.lb_Name.Name = "lb_Name";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(412, 146);
            this.Controls.Add(this.bt_AdrBook);
            this.Controls.Add(this.tx_Position);
            this.Controls.Add(this.tx_PhoneNumber);
            this.Controls.Add(this.tx_Name);
            this.Controls.Add(this.bt_OK);
            this.Controls.Add(this.bt_Cancel);
            this.Controls.Add(this.lb_Pozice);
            this.Controls.Add(this.lb_PhoneNumber);
            this.Controls.Add(this.lb_Name);
            this.Name = "FContact";
            ((System.ComponentModel.ISupportInitialize)(this.tx_Position.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tx_PhoneNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tx_Name.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
