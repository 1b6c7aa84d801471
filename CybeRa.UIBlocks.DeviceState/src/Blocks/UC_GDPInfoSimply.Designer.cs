namespace CybeRa.UIBlocks.DeviceState.Forms.Blocks
{
    partial class UC_GDPInfoSimply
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
            if (disposing)
            {
                _textManager.OnChanged -= _textManager_OnChanged;
                _device.DeviceLineStateChanged -= _device_DeviceLineStateChanged;
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.CopyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.refreshBut = new System.Windows.Forms.Button();
            this.CopyBut = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.internetBut = new DevExpress.XtraEditors.SimpleButton();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CopyMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(103, 26);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // CopyMenuItem
            // 
            this.CopyMenuItem.Image = global::CybeRa.UIBlocks.DeviceState.Properties.Resources.CopyHS;
            this.CopyMenuItem.Name = "CopyMenuItem";
            this.CopyMenuItem.Size = new System.Drawing.Size(102, 22);
            this.CopyMenuItem.Text = "Copy";
            this.CopyMenuItem.Click += new System.EventHandler(this.CopyMenuItem_Click);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // refreshBut
            // 
            this.refreshBut.Enabled = false;
            this.refreshBut.Location = new System.Drawing.Point(350, 106);
            this.refreshBut.Name = "refreshBut";
            this.refreshBut.Size = new System.Drawing.Size(75, 23);
            this.refreshBut.TabIndex = 1;
            this.refreshBut.Text = "Refresh";
            this.refreshBut.UseVisualStyleBackColor = true;
            this.refreshBut.Visible = false;
            this.refreshBut.Click += new System.EventHandler(this.refreshBut_Click);
            // 
            // CopyBut
            // 
            this.CopyBut.Enabled = false;
            this.CopyBut.Location = new System.Drawing.Point(350, 66);
            this.CopyBut.Name = "CopyBut";
            this.CopyBut.Size = new System.Drawing.Size(75, 23);
            this.CopyBut.TabIndex = 2;
            this.CopyBut.Text = "Copy";
            this.CopyBut.UseVisualStyleBackColor = true;
            this.CopyBut.Visible = false;
            this.CopyBut.Click += new System.EventHandler(this.CopyBut_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox1.ContextMenuStrip = this.contextMenuStrip1;
            this.pictureBox1.Location = new System.Drawing.Point(3, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(297, 161);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // internetBut
            // 
            this.internetBut.Location = new System.Drawing.Point(350, 21);
            this.internetBut.Name = "internetBut";
            this.internetBut.Size = new System.Drawing.Size(109, 27);
            this.internetBut.TabIndex = 3;
            this.internetBut.Text = "Internet";
            this.internetBut.Click += new System.EventHandler(this.internetBut_Click);
            // 
            // UC_GDPInfoSimply
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.internetBut);
            this.Controls.Add(this.refreshBut);
            this.Controls.Add(this.CopyBut);
            this.Controls.Add(this.pictureBox1);
            this.DoubleBuffered = true;
            this.Name = "UC_GDPInfoSimply";
            this.Size = new System.Drawing.Size(480, 170);
            this.Load += new System.EventHandler(this.UC_GDPInfoSimply_Load);
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Button refreshBut;
        private System.Windows.Forms.Button CopyBut;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem CopyMenuItem;
        private DevExpress.XtraEditors.SimpleButton internetBut;
    }
}
