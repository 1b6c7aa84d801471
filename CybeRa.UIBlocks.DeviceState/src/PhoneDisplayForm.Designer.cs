namespace CybeRa.UIBlocks.DeviceState.Forms
{
    partial class PhoneDisplayForm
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
            this.OkBut = new DevExpress.XtraEditors.SimpleButton();
            this.refreshBut = new DevExpress.XtraEditors.SimpleButton();
            this.copyBut = new DevExpress.XtraEditors.SimpleButton();
            this.saveBut = new DevExpress.XtraEditors.SimpleButton();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // OkBut
            // 
            this.OkBut.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.OkBut.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OkBut.Location = new System.Drawing.Point(331, 12);
            this.OkBut.Name = "OkBut";
            this.OkBut.Size = new System.Drawing.Size(75, 23);
            this.OkBut.TabIndex = 0;
            this.OkBut.Text = "&Close";
            // 
            // refreshBut
            // 
            this.refreshBut.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.refreshBut.Location = new System.Drawing.Point(331, 68);
            this.refreshBut.Name = "refreshBut";
            this.refreshBut.Size = new System.Drawing.Size(75, 23);
            this.refreshBut.TabIndex = 1;
            this.refreshBut.Text = "&Refresh";
            this.refreshBut.Visible = false;
            this.refreshBut.Click += new System.EventHandler(this.refreshBut_Click);
            // 
            // copyBut
            // 
            this.copyBut.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.copyBut.Location = new System.Drawing.Point(331, 97);
            this.copyBut.Name = "copyBut";
            this.copyBut.Size = new System.Drawing.Size(75, 23);
            this.copyBut.TabIndex = 2;
            this.copyBut.Text = "&Copy";
            this.copyBut.Click += new System.EventHandler(this.copyBut_Click);
            // 
            // saveBut
            // 
            this.saveBut.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.saveBut.Location = new System.Drawing.Point(331, 126);
            this.saveBut.Name = "saveBut";
            this.saveBut.Size = new System.Drawing.Size(75, 23);
            this.saveBut.TabIndex = 3;
            this.saveBut.Text = "&Save";
            this.saveBut.Click += new System.EventHandler(this.saveBut_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBox1.Location = new System.Drawing.Point(12, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(297, 161);
            this.pictureBox1.TabIndex = 4;
            this.pictureBox1.TabStop = false;
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // PhoneDisplayForm
            // 
            this.AcceptButton = this.OkBut;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(418, 186);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.saveBut);
            this.Controls.Add(this.copyBut);
            this.Controls.Add(this.refreshBut);
            this.Controls.Add(this.OkBut);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PhoneDisplayForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Show display";
            this.Load += new System.EventHandler(this.PhoneDisplayForm_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.PhoneDisplayForm_Paint);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PhoneDisplayForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton OkBut;
        private DevExpress.XtraEditors.SimpleButton refreshBut;
        private DevExpress.XtraEditors.SimpleButton copyBut;
        private DevExpress.XtraEditors.SimpleButton saveBut;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.Timer timer1;
    }
}
