namespace CybeRa.Forms
{
    partial class FCommunicationError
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
            this.PC_Report = new DevExpress.XtraEditors.PanelControl();
            this.RB_Reconnect = new System.Windows.Forms.RadioButton();
            this.RB_Disconnect = new System.Windows.Forms.RadioButton();
            this.RB_Continue = new System.Windows.Forms.RadioButton();
            this.LC_Advise1 = new DevExpress.XtraEditors.LabelControl();
            this.LC_Advise2 = new DevExpress.XtraEditors.LabelControl();
            this.P_Edit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PC_Report)).BeginInit();
            this.SuspendLayout();
            // 
            // P_Edit
            // 
            this.P_Edit.Controls.Add(this.LC_Advise2);
            this.P_Edit.Controls.Add(this.LC_Advise1);
            this.P_Edit.Controls.Add(this.RB_Reconnect);
            this.P_Edit.Controls.Add(this.RB_Disconnect);
            this.P_Edit.Controls.Add(this.RB_Continue);
            this.P_Edit.Size = new System.Drawing.Size(533, 139);
            // 
            // PC_Report
            // 
            this.PC_Report.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.PC_Report.Location = new System.Drawing.Point(0, 458);
            this.PC_Report.Name = "PC_Report";
            this.PC_Report.Size = new System.Drawing.Size(10, 10);
            this.PC_Report.TabIndex = 32;
            // 
            // RB_Reconnect
            // 
            this.RB_Reconnect.AutoSize = true;
            this.RB_Reconnect.Checked = true;
            this.RB_Reconnect.Font = new System.Drawing.Font("Tahoma", 8F);
            this.RB_Reconnect.Location = new System.Drawing.Point(8, 14);
            this.RB_Reconnect.Name = "RB_Reconnect";
            this.RB_Reconnect.Size = new System.Drawing.Size(110, 17);
            this.RB_Reconnect.TabIndex = 27;
            this.RB_Reconnect.TabStop = true;
            this.RB_Reconnect.Text = "Reconnect device";
            this.RB_Reconnect.UseVisualStyleBackColor = true;
            // 
            // RB_Disconnect
            // 
            this.RB_Disconnect.AutoSize = true;
            this.RB_Disconnect.Font = new System.Drawing.Font("Tahoma", 8F);
            this.RB_Disconnect.Location = new System.Drawing.Point(8, 37);
            this.RB_Disconnect.Name = "RB_Disconnect";
            this.RB_Disconnect.Size = new System.Drawing.Size(111, 17);
            this.RB_Disconnect.TabIndex = 28;
            this.RB_Disconnect.Text = "Disconnect device";
            this.RB_Disconnect.UseVisualStyleBackColor = true;
            // 
            // RB_Continue
            // 
            this.RB_Continue.AutoSize = true;
            this.RB_Continue.Font = new System.Drawing.Font("Tahoma", 8F);
            this.RB_Continue.Location = new System.Drawing.Point(8, 60);
            this.RB_Continue.Name = "RB_Continue";
            this.RB_Continue.Size = new System.Drawing.Size(68, 17);
            this.RB_Continue.TabIndex = 29;
            this.RB_Continue.Text = "Continue";
            this.RB_Continue.UseVisualStyleBackColor = true;
            // 
            // LC_Advise1
            // 
            this.LC_Advise1.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.LC_Advise1.Appearance.Options.UseFont = true;
            this.LC_Advise1.Location = new System.Drawing.Point(8, 90);
            this.LC_Advise1.Name = "LC_Advise1";
            this.LC_Advise1.Size = new System.Drawing.Size(367, 13);
            this.LC_Advise1.TabIndex = 30;
            this.LC_Advise1.Text = "Please check that the length of USB cable do not exceed 5meters";
            // 
            // LC_Advise2
            // 
            this.LC_Advise2.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.LC_Advise2.Appearance.Options.UseFont = true;
            this.LC_Advise2.Location = new System.Drawing.Point(8, 110);
            this.LC_Advise2.Name = "LC_Advise2";
            this.LC_Advise2.Size = new System.Drawing.Size(404, 13);
            this.LC_Advise2.TabIndex = 31;
            this.LC_Advise2.Text = "Try to connect USB cable to the computer directly – do not use USB HUB";
            // 
            // FCommunicationError
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(545, 507);
            this.Controls.Add(this.PC_Report);
            this.Name = "FCommunicationError";
            this.Text = "CybeRa";
            this.Controls.SetChildIndex(this.PC_Report, 0);
            this.P_Edit.ResumeLayout(false);
            this.P_Edit.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PC_Report)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl PC_Report;
        private System.Windows.Forms.RadioButton RB_Reconnect;
        private System.Windows.Forms.RadioButton RB_Disconnect;
        private System.Windows.Forms.RadioButton RB_Continue;
        private DevExpress.XtraEditors.LabelControl LC_Advise1;
        private DevExpress.XtraEditors.LabelControl LC_Advise2;
    }
}
