namespace CybeRa.UIBlocks.Configuration.EYE02.Forms
{
    partial class UC_RuleAdd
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SB_AddAutoArm = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // SB_AddAutoArm
            // 
            this.SB_AddAutoArm.Image = global::CybeRa.UIBlocks.Configuration.BTP06.Properties.Resources.add;
            this.SB_AddAutoArm.Location = new System.Drawing.Point(317, 6);
            this.SB_AddAutoArm.Name = "SB_AddAutoArm";
            this.SB_AddAutoArm.Size = new System.Drawing.Size(79, 22);
            this.SB_AddAutoArm.TabIndex = 4;
            this.SB_AddAutoArm.Text = "Add";
            this.SB_AddAutoArm.Click += new System.EventHandler(this.SB_AddContact_Click);
            // 
            // UC_RuleAdd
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

        #endregion

        private DevExpress.XtraEditors.SimpleButton SB_AddAutoArm;
    }
}
