namespace CybeRa.UIBlocks.Configuration.EYE02.Forms
{
    partial class UC_AutoArmAdd
    {
        private System.ComponentModel.IContainer components = null;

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
            this.SB_AddAutoArm = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // SB_AddAutoArm
            // 
            this.SB_AddAutoArm.Image = global::CybeRa.UIBlocks.Configuration.EYE02.Properties.Resources.add;
            this.SB_AddAutoArm.Location = new System.Drawing.Point(317, 6);
            this.SB_AddAutoArm.Name = "SB_AddAutoArm";
            this.SB_AddAutoArm.Size = new System.Drawing.Size(79, 22);
            this.SB_AddAutoArm.TabIndex = 4;
            this.SB_AddAutoArm.Text = "Add";
            this.SB_AddAutoArm.Click += new System.EventHandler(this.SB_AddContact_Click);
            // 
            // UC_AutoArmAdd
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.SB_AddAutoArm);
            this.LookAndFeel.SkinName = "Blue";
            this.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Name = "UC_AutoArmAdd";
            this.Size = new System.Drawing.Size(401, 32);
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.SimpleButton SB_AddAutoArm;
    }
}
