namespace CybeRa.UIBlocks.Configuration.EYE02.Forms
{
    partial class UC_RuleList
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
            this.panel2 = new System.Windows.Forms.Panel();
            this.L_Line = new DevExpress.XtraEditors.LabelControl();
            this.L_Mask = new DevExpress.XtraEditors.LabelControl();
            this.SC_Main = new DevExpress.XtraEditors.XtraScrollableControl();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.L_Line);
            this.panel2.Controls.Add(this.L_Mask);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(313, 23);
            this.panel2.TabIndex = 1;
            // 
            // L_Line
            // 
            this.L_Line.Location = new System.Drawing.Point(161, 7);
            this.L_Line.Name = "L_Line";
            this.L_Line.Size = new System.Drawing.Size(30, 13);
            this.L_Line.TabIndex = 5;
            this.L_Line.Text = "L_Line";
            // 
            // L_Mask
            // 
            this.L_Mask.Location = new System.Drawing.Point(4, 7);
            this.L_Mask.Name = "L_Mask";
            this.L_Mask.Size = new System.Drawing.Size(35, 13);
            this.L_Mask.TabIndex = 4;
            this.L_Mask.Text = "L_Mask";
            // 
            // SC_Main
            // 
            this.SC_Main.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.SC_Main.Appearance.Options.UseBackColor = true;
            this.SC_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SC_Main.Location = new System.Drawing.Point(0, 23);
            this.SC_Main.Name = "SC_Main";
            this.SC_Main.Size = new System.Drawing.Size(313, 236);
            this.SC_Main.TabIndex = 2;
            // 
            // UC_AutoArmList
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.SC_Main);
            this.Controls.Add(this.panel2);
            this.LookAndFeel.SkinName = "Blue";
            this.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Name = "UC_AutoArmList";
            this.Size = new System.Drawing.Size(313, 259);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel2;
        private DevExpress.XtraEditors.XtraScrollableControl SC_Main;
        private DevExpress.XtraEditors.LabelControl L_Line;
        private DevExpress.XtraEditors.LabelControl L_Mask;

    }
}
