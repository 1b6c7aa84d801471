namespace UpdateTool.Forms
{
    partial class FSelectFirmware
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

        private void InitializeComponent()
        {
            this.OFD_AddFirmware = new System.Windows.Forms.OpenFileDialog();
            this.GB_DeviceConfiguration = new System.Windows.Forms.GroupBox();
            this.BT_AdvancedMode = new System.Windows.Forms.Button();
            this.panel4 = new System.Windows.Forms.Panel();
            this.BT_Cancel4 = new System.Windows.Forms.Button();
            this.BT_Load = new System.Windows.Forms.Button();
            this.BT_Show = new System.Windows.Forms.Button();
            this.SC_Updates = new DevExpress.XtraEditors.XtraScrollableControl();
            this.panel3 = new System.Windows.Forms.Panel();
            this.L_NewValue = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.L_CurrentValue = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.L_DeviceName = new System.Windows.Forms.Label();
            this.L_Header = new System.Windows.Forms.Label();
            this.L_EasyMessage = new System.Windows.Forms.Label();
            this.GB_DeviceConfiguration.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // OFD_AddFirmware
            // 
            this.OFD_AddFirmware.Filter = "Firmware files (*.dat)|*.dat";
            // 
            // GB_DeviceConfiguration
            // 
            this.GB_DeviceConfiguration.Controls.Add(this.BT_AdvancedMode);
            this.GB_DeviceConfiguration.Controls.Add(this.panel4);
            this.GB_DeviceConfiguration.Controls.Add(this.SC_Updates);
            this.GB_DeviceConfiguration.Controls.Add(this.panel3);
            this.GB_DeviceConfiguration.Controls.Add(this.panel2);
            this.GB_DeviceConfiguration.Controls.Add(this.panel1);
            this.GB_DeviceConfiguration.Controls.Add(this.L_Header);
            this.GB_DeviceConfiguration.Controls.Add(this.L_EasyMessage);
            this.GB_DeviceConfiguration.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GB_DeviceConfiguration.Location = new System.Drawing.Point(0, 0);
            this.GB_DeviceConfiguration.Name = "GB_DeviceConfiguration";
            this.GB_DeviceConfiguration.Size = new System.Drawing.Size(545, 302);
            this.GB_DeviceConfiguration.TabIndex = 42;
            this.GB_DeviceConfiguration.TabStop = false;
            this.GB_DeviceConfiguration.Text = "Device update configuration";
            this.GB_DeviceConfiguration.Enter += new System.EventHandler(this.GB_DeviceConfiguration_Enter);
            // 
            // BT_AdvancedMode
            // 
            this.BT_AdvancedMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BT_AdvancedMode.BackColor = System.Drawing.SystemColors.Control;
            this.BT_AdvancedMode.Location = new System.Drawing.Point(386, 16);
            this.BT_AdvancedMode.Name = "BT_AdvancedMode";
            this.BT_AdvancedMode.Size = new System.Drawing.Size(147, 23);
            this.BT_AdvancedMode.TabIndex = 7;
            this.BT_AdvancedMode.Text = "BT_AdvancedMode";
            this.BT_AdvancedMode.UseVisualStyleBackColor = false;
            this.BT_AdvancedMode.Click += new System.EventHandler(this.BT_AdvancedMode_Click);
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.Gray;
            this.panel4.Controls.Add(this.BT_Cancel4);
            this.panel4.Controls.Add(this.BT_Load);
            this.panel4.Controls.Add(this.BT_Show);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel4.Location = new System.Drawing.Point(3, 264);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(539, 35);
            this.panel4.TabIndex = 32;
            // 
            // BT_Cancel4
            // 
            this.BT_Cancel4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.BT_Cancel4.BackColor = System.Drawing.SystemColors.Control;
            this.BT_Cancel4.Location = new System.Drawing.Point(5, 6);
            this.BT_Cancel4.Name = "BT_Cancel4";
            this.BT_Cancel4.Size = new System.Drawing.Size(88, 23);
            this.BT_Cancel4.TabIndex = 3;
            this.BT_Cancel4.Text = "Cancel";
            this.BT_Cancel4.UseVisualStyleBackColor = false;
            this.BT_Cancel4.Click += new System.EventHandler(this.BT_Cancel4_Click);
            // 
            // BT_Load
            // 
            this.BT_Load.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BT_Load.BackColor = System.Drawing.SystemColors.Control;
            this.BT_Load.Location = new System.Drawing.Point(383, 6);
            this.BT_Load.Name = "BT_Load";
            this.BT_Load.Size = new System.Drawing.Size(135, 23);
            this.BT_Load.TabIndex = 6;
            this.BT_Load.Text = "Apply";
            this.BT_Load.UseVisualStyleBackColor = false;
            this.BT_Load.Click += new System.EventHandler(this.BT_Load_Click);
            // 
            // BT_Show
            // 
            this.BT_Show.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.BT_Show.BackColor = System.Drawing.SystemColors.Control;
            this.BT_Show.Location = new System.Drawing.Point(99, 6);
            this.BT_Show.Name = "BT_Show";
            this.BT_Show.Size = new System.Drawing.Size(119, 23);
            this.BT_Show.TabIndex = 4;
            this.BT_Show.Text = "Show identification";
            this.BT_Show.UseVisualStyleBackColor = false;
            this.BT_Show.Click += new System.EventHandler(this.BT_Show_Click);
            // 
            // SC_Updates
            // 
            this.SC_Updates.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.SC_Updates.Location = new System.Drawing.Point(7, 91);
            this.SC_Updates.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.SC_Updates.LookAndFeel.UseDefaultLookAndFeel = false;
            this.SC_Updates.Name = "SC_Updates";
            this.SC_Updates.Size = new System.Drawing.Size(531, 173);
            this.SC_Updates.TabIndex = 31;
            // 
            // panel3
            // 
            this.panel3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel3.BackColor = System.Drawing.Color.SteelBlue;
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.L_NewValue);
            this.panel3.Location = new System.Drawing.Point(319, 58);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(220, 31);
            this.panel3.TabIndex = 30;
            // 
            // L_NewValue
            // 
            this.L_NewValue.BackColor = System.Drawing.Color.Gray;
            this.L_NewValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.L_NewValue.Location = new System.Drawing.Point(0, 0);
            this.L_NewValue.Name = "L_NewValue";
            this.L_NewValue.Size = new System.Drawing.Size(218, 29);
            this.L_NewValue.TabIndex = 2;
            this.L_NewValue.Text = "L_NewValue";
            this.L_NewValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.SteelBlue;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.L_CurrentValue);
            this.panel2.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.panel2.Location = new System.Drawing.Point(153, 58);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(168, 31);
            this.panel2.TabIndex = 29;
            // 
            // L_CurrentValue
            // 
            this.L_CurrentValue.BackColor = System.Drawing.Color.Gray;
            this.L_CurrentValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.L_CurrentValue.ForeColor = System.Drawing.SystemColors.ControlText;
            this.L_CurrentValue.Location = new System.Drawing.Point(0, 0);
            this.L_CurrentValue.Name = "L_CurrentValue";
            this.L_CurrentValue.Size = new System.Drawing.Size(166, 29);
            this.L_CurrentValue.TabIndex = 1;
            this.L_CurrentValue.Text = "L_CurrentValue";
            this.L_CurrentValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.SteelBlue;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.L_DeviceName);
            this.panel1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.panel1.Location = new System.Drawing.Point(6, 58);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(148, 31);
            this.panel1.TabIndex = 28;
            // 
            // L_DeviceName
            // 
            this.L_DeviceName.BackColor = System.Drawing.Color.Gray;
            this.L_DeviceName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.L_DeviceName.Location = new System.Drawing.Point(0, 0);
            this.L_DeviceName.Name = "L_DeviceName";
            this.L_DeviceName.Size = new System.Drawing.Size(146, 29);
            this.L_DeviceName.TabIndex = 0;
            this.L_DeviceName.Text = "L_DeviceName";
            this.L_DeviceName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // L_Header
            // 
            this.L_Header.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.L_Header.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.L_Header.Location = new System.Drawing.Point(6, 16);
            this.L_Header.Name = "L_Header";
            this.L_Header.Size = new System.Drawing.Size(374, 39);
            this.L_Header.TabIndex = 26;
            this.L_Header.Text = "L_Header";
            // 
            // L_EasyMessage
            // 
            this.L_EasyMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.L_EasyMessage.BackColor = System.Drawing.Color.Transparent;
            this.L_EasyMessage.Font = new System.Drawing.Font("Tahoma", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.L_EasyMessage.Location = new System.Drawing.Point(6, 60);
            this.L_EasyMessage.Name = "L_EasyMessage";
            this.L_EasyMessage.Size = new System.Drawing.Size(533, 203);
            this.L_EasyMessage.TabIndex = 33;
            this.L_EasyMessage.Text = "label1";
            this.L_EasyMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FSelectFirmware
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(545, 345);
            this.Controls.Add(this.GB_DeviceConfiguration);
            this.MinimumSize = new System.Drawing.Size(524, 344);
            this.Name = "FSelectFirmware";
            this.Shown += new System.EventHandler(this.FSelectFirmware_Shown);
            this.Controls.SetChildIndex(this.GB_DeviceConfiguration, 0);
            this.GB_DeviceConfiguration.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.OpenFileDialog OFD_AddFirmware;
        private System.Windows.Forms.GroupBox GB_DeviceConfiguration;
        private System.Windows.Forms.Button BT_Cancel4;
        private System.Windows.Forms.Button BT_Load;
        private System.Windows.Forms.Label L_Header;
        private System.Windows.Forms.Button BT_Show;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label L_NewValue;
        private System.Windows.Forms.Label L_CurrentValue;
        private System.Windows.Forms.Label L_DeviceName;
        private DevExpress.XtraEditors.XtraScrollableControl SC_Updates;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Button BT_AdvancedMode;
        private System.Windows.Forms.Label L_EasyMessage;
    }
}
