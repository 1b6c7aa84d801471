namespace CybeRa
{
    partial class FSplashScreen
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
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.LC_Copyright = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // LC_Copyright
            // 
            this.LC_Copyright.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.LC_Copyright.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.LC_Copyright.Location = new System.Drawing.Point(75, 393);
            this.LC_Copyright.Name = "LC_Copyright";
            this.LC_Copyright.Size = new System.Drawing.Size(218, 14);
            this.LC_Copyright.TabIndex = 0;
            this.LC_Copyright.Text = "Copyright © 2011 SOLRITOR s.r.o.";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.labelControl1.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.labelControl1.Location = new System.Drawing.Point(467, 393);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(121, 14);
            this.labelControl1.TabIndex = 1;
            this.labelControl1.Text = "www.devicemaker.example";
            // 
            // FSplashScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Lavender;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ClientSize = new System.Drawing.Size(662, 473);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.LC_Copyright);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FSplashScreen";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CybeRa Splash Screen";
            this.TransparencyKey = System.Drawing.Color.Lavender;
            this.Deactivate += new System.EventHandler(this.FSplashScreen_Deactivate);
            this.Load += new System.EventHandler(this.FSplashScreen_Load);
            this.Activated += new System.EventHandler(this.FSplashScreen_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FSplashScreen_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Timer timer1;
        private DevExpress.XtraEditors.LabelControl LC_Copyright;
        private DevExpress.XtraEditors.LabelControl labelControl1;
    }
}
