namespace CybeRa.UIBlocks.Configuration.EYE02.Forms
{
    partial class UCDeviceSettings
    {
        private void InitializeComponentPart4()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCDeviceSettings));
            this.TE_MMS_APN_PASSW.EditValueChanged += new System.EventHandler(this.ParameterChanged_EventHandler);
            // 
            // TE_MMS_APN_USER
            // 
            this.TE_MMS_APN_USER.AllowDrop = true;
            this.TE_MMS_APN_USER.EditValue = "";
            this.TE_MMS_APN_USER.Location = new System.Drawing.Point(186, 54);
            this.TE_MMS_APN_USER.Name = "TE_MMS_APN_USER";
            this.TE_MMS_APN_USER.Size = new System.Drawing.Size(141, 20);
            this.TE_MMS_APN_USER.TabIndex = 10;
            this.TE_MMS_APN_USER.EditValueChanged += new System.EventHandler(this.ParameterChanged_EventHandler);
            // 
            // TE_MMS_APN
            // 
            this.TE_MMS_APN.EditValue = "";
            this.TE_MMS_APN.Location = new System.Drawing.Point(186, 28);
            this.TE_MMS_APN.Name = "TE_MMS_APN";
            this.TE_MMS_APN.Size = new System.Drawing.Size(141, 20);
            this.TE_MMS_APN.TabIndex = 0;
            this.TE_MMS_APN.EditValueChanged += new System.EventHandler(this.ParameterChanged_EventHandler);
            // 
            // LC_MMS_PASSW
            // 
            this.LC_MMS_PASSW.Location = new System.Drawing.Point(7, 83);
            this.LC_MMS_PASSW.Name = "LC_MMS_PASSW";
            this.LC_MMS_PASSW.Size = new System.Drawing.Size(46, 13);
            this.LC_MMS_PASSW.TabIndex = 12;
            this.LC_MMS_PASSW.Text = "Password";
            // 
            // LC_MMS_USER
            // 
            this.LC_MMS_USER.Location = new System.Drawing.Point(7, 57);
            this.LC_MMS_USER.Name = "LC_MMS_USER";
            this.LC_MMS_USER.Size = new System.Drawing.Size(22, 13);
            this.LC_MMS_USER.TabIndex = 11;
            this.LC_MMS_USER.Text = "User";
            // 
            // LC_MMS_APN
            // 
            this.LC_MMS_APN.Location = new System.Drawing.Point(7, 31);
            this.LC_MMS_APN.Name = "LC_MMS_APN";
            this.LC_MMS_APN.Size = new System.Drawing.Size(20, 13);
            this.LC_MMS_APN.TabIndex = 10;
            this.LC_MMS_APN.Text = "APN";
            // 
            // GC_SMTP
            // 
            this.GC_SMTP.Controls.Add(this.TE_SMTPPort);
            this.GC_SMTP.Controls.Add(this.LC_SMTPPort);
            this.GC_SMTP.Controls.Add(this.TE_SMTP_SERVER);
            this.GC_SMTP.Controls.Add(this.TE_SMTP_PASSW);
            this.GC_SMTP.Controls.Add(this.TE_SMTP_USER);
            this.GC_SMTP.Controls.Add(this.LC_SMTP_SERVER);
            this.GC_SMTP.Controls.Add(this.LC_SMTP_PASSW);
            this.GC_SMTP.Controls.Add(this.LC_SMTP_USER);
            this.GC_SMTP.Location = new System.Drawing.Point(10, 195);
            this.GC_SMTP.Name = "GC_SMTP";
            this.GC_SMTP.Size = new System.Drawing.Size(322, 138);
            this.GC_SMTP.TabIndex = 40;
            this.GC_SMTP.Text = "SMTP mail server";
            this.GC_SMTP.Click += new System.EventHandler(this.GroupControl_Click);
            // 
            // TE_SMTPPort
            // 
            this.TE_SMTPPort.Location = new System.Drawing.Point(169, 102);
            this.TE_SMTPPort.Name = "TE_SMTPPort";
            this.TE_SMTPPort.Properties.Mask.EditMask = "\\d{1,5}";
            this.TE_SMTPPort.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.TE_SMTPPort.Properties.MaxLength = 5;
            this.TE_SMTPPort.Size = new System.Drawing.Size(61, 20);
            this.TE_SMTPPort.TabIndex = 42;
            this.TE_SMTPPort.EditValueChanged += new System.EventHandler(this.ParameterChanged_EventHandler);
            // 
            // LC_SMTPPort
            // 
            this.LC_SMTPPort.Location = new System.Drawing.Point(5, 111);
            this.LC_SMTPPort.Name = "LC_SMTPPort";
            this.LC_SMTPPort.Size = new System.Drawing.Size(20, 13);
            this.LC_SMTPPort.TabIndex = 14;
            this.LC_SMTPPort.Text = "Port";
            // 
            // TE_SMTP_SERVER
            // 
            this.TE_SMTP_SERVER.EditValue = "";
            this.TE_SMTP_SERVER.Location = new System.Drawing.Point(169, 78);
            this.TE_SMTP_SERVER.Name = "TE_SMTP_SERVER";
            this.TE_SMTP_SERVER.Size = new System.Drawing.Size(148, 20);
            this.TE_SMTP_SERVER.TabIndex = 30;
            this.TE_SMTP_SERVER.EditValueChanged += new System.EventHandler(this.ParameterChanged_EventHandler);
            // 
            // TE_SMTP_PASSW
            // 
            this.TE_SMTP_PASSW.EditValue = "";
            this.TE_SMTP_PASSW.Location = new System.Drawing.Point(170, 54);
            this.TE_SMTP_PASSW.Name = "TE_SMTP_PASSW";
            this.TE_SMTP_PASSW.Properties.PasswordChar = '*';
            this.TE_SMTP_PASSW.Size = new System.Drawing.Size(147, 20);
            this.TE_SMTP_PASSW.TabIndex = 10;
            this.TE_SMTP_PASSW.EditValueChanged += new System.EventHandler(this.ParameterChanged_EventHandler);
            // 
            // TE_SMTP_USER
            // 
            this.TE_SMTP_USER.EditValue = "";
            this.TE_SMTP_USER.Location = new System.Drawing.Point(170, 28);
            this.TE_SMTP_USER.Name = "TE_SMTP_USER";
            this.TE_SMTP_USER.Size = new System.Drawing.Size(147, 20);
            this.TE_SMTP_USER.TabIndex = 0;
            this.TE_SMTP_USER.EditValueChanged += new System.EventHandler(this.ParameterChanged_EventHandler);
            // 
            // LC_SMTP_SERVER
            // 
            this.LC_SMTP_SERVER.Location = new System.Drawing.Point(5, 85);
            this.LC_SMTP_SERVER.Name = "LC_SMTP_SERVER";
            this.LC_SMTP_SERVER.Size = new System.Drawing.Size(36, 13);
            this.LC_SMTP_SERVER.TabIndex = 4;
            this.LC_SMTP_SERVER.Text = "Server:";
            // 
            // LC_SMTP_PASSW
            // 
            this.LC_SMTP_PASSW.Location = new System.Drawing.Point(6, 61);
            this.LC_SMTP_PASSW.Name = "LC_SMTP_PASSW";
            this.LC_SMTP_PASSW.Size = new System.Drawing.Size(78, 13);
            this.LC_SMTP_PASSW.TabIndex = 1;
            this.LC_SMTP_PASSW.Text = "Login password:";
            // 
            // LC_SMTP_USER
            // 
            this.LC_SMTP_USER.Location = new System.Drawing.Point(6, 35);
            this.LC_SMTP_USER.Name = "LC_SMTP_USER";
            this.LC_SMTP_USER.Size = new System.Drawing.Size(58, 13);
            this.LC_SMTP_USER.TabIndex = 0;
            this.LC_SMTP_USER.Text = "Login name:";
            // 
            // GC_MMSServer
            // 
            this.GC_MMSServer.Controls.Add(this.TE_MMS_PORT);
            this.GC_MMSServer.Controls.Add(this.LC_KB_MMS);
            this.GC_MMSServer.Controls.Add(this.SE_MAX_MMS);
            this.GC_MMSServer.Controls.Add(this.LC_MAX_MMS);
            this.GC_MMSServer.Controls.Add(this.L_MMSPort);
            this.GC_MMSServer.Controls.Add(this.TE_MMS_URL);
            this.GC_MMSServer.Controls.Add(this.TE_MMS_SERVER_IP);
            this.GC_MMSServer.Controls.Add(this.LC_MMS_URL);
            this.GC_MMSServer.Controls.Add(this.LC_MMS_SERVER);
            this.GC_MMSServer.Location = new System.Drawing.Point(338, 195);
            this.GC_MMSServer.Name = "GC_MMSServer";
            this.GC_MMSServer.Size = new System.Drawing.Size(332, 138);
            this.GC_MMSServer.TabIndex = 50;
            this.GC_MMSServer.Text = "MMS Server";
            this.GC_MMSServer.Click += new System.EventHandler(this.GroupControl_Click);
            // 
            // TE_MMS_PORT
            // 
            this.TE_MMS_PORT.Location = new System.Drawing.Point(186, 52);
            this.TE_MMS_PORT.Name = "TE_MMS_PORT";
            this.TE_MMS_PORT.Properties.Mask.EditMask = "\\d{1,5}";
            this.TE_MMS_PORT.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.TE_MMS_PORT.Properties.MaxLength = 5;
            this.TE_MMS_PORT.Size = new System.Drawing.Size(61, 20);
            this.TE_MMS_PORT.TabIndex = 43;
            this.TE_MMS_PORT.EditValueChanged += new System.EventHandler(this.ParameterChanged_EventHandler);
            // 
            // LC_KB_MMS
            // 
            this.LC_KB_MMS.Location = new System.Drawing.Point(259, 109);
            this.LC_KB_MMS.Name = "LC_KB_MMS";
            this.LC_KB_MMS.Size = new System.Drawing.Size(11, 13);
            this.LC_KB_MMS.TabIndex = 25;
            this.LC_KB_MMS.Text = "kB";
            // 
            // SE_MAX_MMS
            // 
            this.SE_MAX_MMS.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.SE_MAX_MMS.Location = new System.Drawing.Point(186, 105);
            this.SE_MAX_MMS.MenuManager = this.ribbonToolbar;
            this.SE_MAX_MMS.Name = "SE_MAX_MMS";
            this.SE_MAX_MMS.Properties.IsFloatValue = false;
            this.SE_MAX_MMS.Properties.Mask.EditMask = "N00";
            this.SE_MAX_MMS.Properties.MaxValue = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.SE_MAX_MMS.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.SE_MAX_MMS.Size = new System.Drawing.Size(67, 20);
            this.SE_MAX_MMS.TabIndex = 24;
            this.SE_MAX_MMS.EditValueChanged += new System.EventHandler(this.ParameterChanged_EventHandler);
            // 
            // LC_MAX_MMS
            // 
            this.LC_MAX_MMS.Location = new System.Drawing.Point(7, 107);
            this.LC_MAX_MMS.Name = "LC_MAX_MMS";
            this.LC_MAX_MMS.Size = new System.Drawing.Size(67, 13);
            this.LC_MAX_MMS.TabIndex = 23;
            this.LC_MAX_MMS.Text = "LC_MAX_MMS";
            // 
            // L_MMSPort
            // 
            this.L_MMSPort.Location = new System.Drawing.Point(7, 56);
            this.L_MMSPort.Name = "L_MMSPort";
            this.L_MMSPort.Size = new System.Drawing.Size(20, 13);
            this.L_MMSPort.TabIndex = 22;
            this.L_MMSPort.Text = "Port";
            // 
            // TE_MMS_URL
            // 
            this.TE_MMS_URL.EditValue = "";
            this.TE_MMS_URL.Location = new System.Drawing.Point(186, 78);
            this.TE_MMS_URL.Name = "TE_MMS_URL";
            this.TE_MMS_URL.Size = new System.Drawing.Size(141, 20);
            this.TE_MMS_URL.TabIndex = 20;
            this.TE_MMS_URL.EditValueChanged += new System.EventHandler(this.ParameterChanged_EventHandler);
            // 
            // TE_MMS_SERVER_IP
            // 
            this.TE_MMS_SERVER_IP.EditValue = "";
            this.TE_MMS_SERVER_IP.Location = new System.Drawing.Point(186, 28);
            this.TE_MMS_SERVER_IP.Name = "TE_MMS_SERVER_IP";
            this.TE_MMS_SERVER_IP.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.TE_MMS_SERVER_IP.Properties.MaxLength = 64;
            this.TE_MMS_SERVER_IP.Size = new System.Drawing.Size(113, 20);
            this.TE_MMS_SERVER_IP.TabIndex = 0;
            this.TE_MMS_SERVER_IP.EditValueChanged += new System.EventHandler(this.ParameterChanged_EventHandler);
            // 
            // LC_MMS_URL
            // 
            this.LC_MMS_URL.Location = new System.Drawing.Point(7, 81);
            this.LC_MMS_URL.Name = "LC_MMS_URL";
            this.LC_MMS_URL.Size = new System.Drawing.Size(19, 13);
            this.LC_MMS_URL.TabIndex = 6;
            this.LC_MMS_URL.Text = "URL";
            // 
            // LC_MMS_SERVER
            // 
            this.LC_MMS_SERVER.Location = new System.Drawing.Point(7, 31);
            this.LC_MMS_SERVER.Name = "LC_MMS_SERVER";
            this.LC_MMS_SERVER.Size = new System.Drawing.Size(51, 13);
            this.LC_MMS_SERVER.TabIndex = 4;
            this.LC_MMS_SERVER.Text = "IP address";
            // 
            // TP_InternalDetectors
            // 
            this.TP_InternalDetectors.Controls.Add(this.xtraScrollableControl2);
            this.TP_InternalDetectors.Name = "TP_InternalDetectors";
            this.TP_InternalDetectors.Size = new System.Drawing.Size(1055, 616);
            this.TP_InternalDetectors.Text = "Internal detectors";
            // 
            // xtraScrollableControl2
            // 
            this.xtraScrollableControl2.Controls.Add(this.GC_TouchDetector);
            this.xtraScrollableControl2.Controls.Add(this.GC_DoorDetector);
            this.xtraScrollableControl2.Controls.Add(this.GC_NOISEDetector);
            this.xtraScrollableControl2.Controls.Add(this.GC_GlassBreak);
            this.xtraScrollableControl2.Controls.Add(this.GC_Shock);
            this.xtraScrollableControl2.Controls.Add(this.GC_MoveDetector);
            this.xtraScrollableControl2.Controls.Add(this.GC_PIR);
            this.xtraScrollableControl2.Controls.Add(this.GC_Profile);
            this.xtraScrollableControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraScrollableControl2.Location = new System.Drawing.Point(0, 0);
            this.xtraScrollableControl2.Name = "xtraScrollableControl2";
            this.xtraScrollableControl2.Size = new System.Drawing.Size(1055, 616);
            this.xtraScrollableControl2.TabIndex = 41;
            // 
            // GC_TouchDetector
            // 
            this.GC_TouchDetector.Controls.Add(this.TB_TOUCH_Analysis);
            this.GC_TouchDetector.Controls.Add(this.L_TOUCH_Analysis);
            this.GC_TouchDetector.Controls.Add(this.TB_TOUCH_Reaction);
            this.GC_TouchDetector.Controls.Add(this.L_TOUCH_Active);
            this.GC_TouchDetector.Controls.Add(this.CB_TOUCH_Active);
            this.GC_TouchDetector.Controls.Add(this.TB_TOUCH_Sensitivity);
            this.GC_TouchDetector.Controls.Add(this.L_TOUCH_Sensitivity);
            this.GC_TouchDetector.Dock = System.Windows.Forms.DockStyle.Top;
            this.GC_TouchDetector.Location = new System.Drawing.Point(0, 2075);
            this.GC_TouchDetector.Name = "GC_TouchDetector";
            this.GC_TouchDetector.Size = new System.Drawing.Size(1055, 276);
            this.GC_TouchDetector.TabIndex = 76;
            this.GC_TouchDetector.TabStop = true;
            this.GC_TouchDetector.Text = "GC_TouchDetector";
            // 
            // TB_TOUCH_Analysis
            // 
            this.TB_TOUCH_Analysis.BackColor = System.Drawing.Color.Transparent;
            this.TB_TOUCH_Analysis.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.TB_TOUCH_Analysis.DefinedColors = ((System.Collections.Hashtable)(resources.GetObject("TB_TOUCH_Analysis.DefinedColors")));
            this.TB_TOUCH_Analysis.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TB_TOUCH_Analysis.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(125)))), ((int)(((byte)(123)))));
            this.TB_TOUCH_Analysis.IndentHeight = 6;
            this.TB_TOUCH_Analysis.IndentWidth = 20;
            this.TB_TOUCH_Analysis.Location = new System.Drawing.Point(122, 102);
            this.TB_TOUCH_Analysis.Maximum = 2;
            this.TB_TOUCH_Analysis.MaximumLimit = 2;
            this.TB_TOUCH_Analysis.Minimum = 0;
            this.TB_TOUCH_Analysis.MinimumLimit = 0;
            this.TB_TOUCH_Analysis.Name = "TB_TOUCH_Analysis";
            this.TB_TOUCH_Analysis.PositionMarkedByArrow = -1;
            this.TB_TOUCH_Analysis.Size = new System.Drawing.Size(508, 47);
            this.TB_TOUCH_Analysis.TabIndex = 20;
            this.TB_TOUCH_Analysis.TickColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(146)))), ((int)(((byte)(148)))));
            this.TB_TOUCH_Analysis.TickHeight = 4;
            this.TB_TOUCH_Analysis.TickTexts = ((System.Collections.Hashtable)(resources.GetObject("TB_TOUCH_Analysis.TickTexts")));
            this.TB_TOUCH_Analysis.TickTextSpace = 7;
            this.TB_TOUCH_Analysis.TrackerColor = System.Drawing.Color.ForestGreen;
            this.TB_TOUCH_Analysis.TrackerSize = new System.Drawing.Size(16, 16);
            this.TB_TOUCH_Analysis.TrackLineColor1 = System.Drawing.Color.ForestGreen;
            this.TB_TOUCH_Analysis.TrackLineColor2 = System.Drawing.SystemColors.ControlDark;
            this.TB_TOUCH_Analysis.TrackLineColor3 = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(93)))), ((int)(((byte)(90)))));
            this.TB_TOUCH_Analysis.TrackLineHeight = 8;
            this.TB_TOUCH_Analysis.Value = 0;
            this.TB_TOUCH_Analysis.ValueChanged += new CybeRa.Components.TrackBar.ValueChangedHandler(this.TrackBar_ValueChanged);
            // 
            // L_TOUCH_Analysis
            // 
            this.L_TOUCH_Analysis.Location = new System.Drawing.Point(17, 108);
            this.L_TOUCH_Analysis.Name = "L_TOUCH_Analysis";
            this.L_TOUCH_Analysis.Size = new System.Drawing.Size(63, 13);
            this.L_TOUCH_Analysis.TabIndex = 74;
            this.L_TOUCH_Analysis.Text = "labelControl6";
            // 
            // TB_TOUCH_Reaction
            // 
            this.TB_TOUCH_Reaction.Location = new System.Drawing.Point(2, 160);
            this.TB_TOUCH_Reaction.Name = "TB_TOUCH_Reaction";
            this.TB_TOUCH_Reaction.Size = new System.Drawing.Size(802, 96);
            this.TB_TOUCH_Reaction.TabIndex = 30;
            this.TB_TOUCH_Reaction.Value = 0;
            this.TB_TOUCH_Reaction.ValueChanged += new System.EventHandler(this.ParameterChanged_EventHandler);
            // 
            // L_TOUCH_Active
            // 
            this.L_TOUCH_Active.Location = new System.Drawing.Point(16, 23);
            this.L_TOUCH_Active.Name = "L_TOUCH_Active";
            this.L_TOUCH_Active.Size = new System.Drawing.Size(82, 13);
            this.L_TOUCH_Active.TabIndex = 70;
            this.L_TOUCH_Active.Text = "L_TOUCH_Active";
            // 
            // CB_TOUCH_Active
            // 
            this.CB_TOUCH_Active.Location = new System.Drawing.Point(144, 21);
            this.CB_TOUCH_Active.Name = "CB_TOUCH_Active";
            this.CB_TOUCH_Active.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.CB_TOUCH_Active.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.CB_TOUCH_Active.Size = new System.Drawing.Size(152, 20);
            this.CB_TOUCH_Active.TabIndex = 0;
            this.CB_TOUCH_Active.SelectedValueChanged += new System.EventHandler(this.CB_TOUCH_Active_SelectedValueChanged);
            // 
            // TB_TOUCH_Sensitivity
            // 
            this.TB_TOUCH_Sensitivity.BackColor = System.Drawing.Color.Transparent;
            this.TB_TOUCH_Sensitivity.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.TB_TOUCH_Sensitivity.DefinedColors = ((System.Collections.Hashtable)(resources.GetObject("TB_TOUCH_Sensitivity.DefinedColors")));
            this.TB_TOUCH_Sensitivity.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TB_TOUCH_Sensitivity.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(125)))), ((int)(((byte)(123)))));
            this.TB_TOUCH_Sensitivity.IndentHeight = 6;
            this.TB_TOUCH_Sensitivity.IndentWidth = 20;
            this.TB_TOUCH_Sensitivity.Location = new System.Drawing.Point(122, 49);
            this.TB_TOUCH_Sensitivity.Maximum = 2;
            this.TB_TOUCH_Sensitivity.MaximumLimit = 2;
            this.TB_TOUCH_Sensitivity.Minimum = 0;
            this.TB_TOUCH_Sensitivity.MinimumLimit = 0;
            this.TB_TOUCH_Sensitivity.Name = "TB_TOUCH_Sensitivity";
            this.TB_TOUCH_Sensitivity.PositionMarkedByArrow = -1;
            this.TB_TOUCH_Sensitivity.Size = new System.Drawing.Size(508, 47);
            this.TB_TOUCH_Sensitivity.TabIndex = 10;
            this.TB_TOUCH_Sensitivity.TickColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(146)))), ((int)(((byte)(148)))));
            this.TB_TOUCH_Sensitivity.TickHeight = 4;
            this.TB_TOUCH_Sensitivity.TickTexts = ((System.Collections.Hashtable)(resources.GetObject("TB_TOUCH_Sensitivity.TickTexts")));
            this.TB_TOUCH_Sensitivity.TickTextSpace = 7;
            this.TB_TOUCH_Sensitivity.TrackerColor = System.Drawing.Color.ForestGreen;
            this.TB_TOUCH_Sensitivity.TrackerSize = new System.Drawing.Size(16, 16);
            this.TB_TOUCH_Sensitivity.TrackLineColor1 = System.Drawing.Color.ForestGreen;
            this.TB_TOUCH_Sensitivity.TrackLineColor2 = System.Drawing.SystemColors.ControlDark;
            this.TB_TOUCH_Sensitivity.TrackLineColor3 = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(93)))), ((int)(((byte)(90)))));
            this.TB_TOUCH_Sensitivity.TrackLineHeight = 8;
            this.TB_TOUCH_Sensitivity.Value = 0;
            this.TB_TOUCH_Sensitivity.ValueChanged += new CybeRa.Components.TrackBar.ValueChangedHandler(this.TrackBar_ValueChanged);
            // 
            // L_TOUCH_Sensitivity
            // 
            this.L_TOUCH_Sensitivity.Location = new System.Drawing.Point(17, 56);
            this.L_TOUCH_Sensitivity.Name = "L_TOUCH_Sensitivity";
            this.L_TOUCH_Sensitivity.Size = new System.Drawing.Size(101, 13);
            this.L_TOUCH_Sensitivity.TabIndex = 46;
            this.L_TOUCH_Sensitivity.Text = "L_TOUCH_Sensitivity";
            // 
            // GC_DoorDetector
            // 
            this.GC_DoorDetector.Controls.Add(this.TB_DOOR_Analysis);
            this.GC_DoorDetector.Controls.Add(this.L_DOOR_Analysis);
            this.GC_DoorDetector.Controls.Add(this.TB_DOOR_Reaction);
            this.GC_DoorDetector.Controls.Add(this.L_DOOR_Active);
            this.GC_DoorDetector.Controls.Add(this.CB_DOOR_Active);
            this.GC_DoorDetector.Controls.Add(this.TB_DOOR_Sensitivity);
            this.GC_DoorDetector.Controls.Add(this.L_DOOR_Sensitivity);
            this.GC_DoorDetector.Dock = System.Windows.Forms.DockStyle.Top;
            this.GC_DoorDetector.Location = new System.Drawing.Point(0, 1799);
            this.GC_DoorDetector.Name = "GC_DoorDetector";
            this.GC_DoorDetector.Size = new System.Drawing.Size(1055, 276);
            this.GC_DoorDetector.TabIndex = 75;
            this.GC_DoorDetector.TabStop = true;
            this.GC_DoorDetector.Text = "GC_DoorDetector";
            // 
            // TB_DOOR_Analysis
            // 
            this.TB_DOOR_Analysis.BackColor = System.Drawing.Color.Transparent;
            this.TB_DOOR_Analysis.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.TB_DOOR_Analysis.DefinedColors = ((System.Collections.Hashtable)(resources.GetObject("TB_DOOR_Analysis.DefinedColors")));
            this.TB_DOOR_Analysis.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TB_DOOR_Analysis.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(125)))), ((int)(((byte)(123)))));
            this.TB_DOOR_Analysis.IndentHeight = 6;
            this.TB_DOOR_Analysis.IndentWidth = 20;
            this.TB_DOOR_Analysis.Location = new System.Drawing.Point(122, 102);
            this.TB_DOOR_Analysis.Maximum = 2;
            this.TB_DOOR_Analysis.MaximumLimit = 2;
            this.TB_DOOR_Analysis.Minimum = 0;
            this.TB_DOOR_Analysis.MinimumLimit = 0;
            this.TB_DOOR_Analysis.Name = "TB_DOOR_Analysis";
            this.TB_DOOR_Analysis.PositionMarkedByArrow = -1;
            this.TB_DOOR_Analysis.Size = new System.Drawing.Size(508, 47);
            this.TB_DOOR_Analysis.TabIndex = 20;
            this.TB_DOOR_Analysis.TickColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(146)))), ((int)(((byte)(148)))));
            this.TB_DOOR_Analysis.TickHeight = 4;
            this.TB_DOOR_Analysis.TickTexts = ((System.Collections.Hashtable)(resources.GetObject("TB_DOOR_Analysis.TickTexts")));
            this.TB_DOOR_Analysis.TickTextSpace = 7;
            this.TB_DOOR_Analysis.TrackerColor = System.Drawing.Color.ForestGreen;
            this.TB_DOOR_Analysis.TrackerSize = new System.Drawing.Size(16, 16);
            this.TB_DOOR_Analysis.TrackLineColor1 = System.Drawing.Color.ForestGreen;
            this.TB_DOOR_Analysis.TrackLineColor2 = System.Drawing.SystemColors.ControlDark;
            this.TB_DOOR_Analysis.TrackLineColor3 = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(93)))), ((int)(((byte)(90)))));
            this.TB_DOOR_Analysis.TrackLineHeight = 8;
            this.TB_DOOR_Analysis.Value = 0;
            this.TB_DOOR_Analysis.ValueChanged += new CybeRa.Components.TrackBar.ValueChangedHandler(this.TrackBar_ValueChanged);
            // 
            // L_DOOR_Analysis
            // 
            this.L_DOOR_Analysis.Location = new System.Drawing.Point(17, 108);
            this.L_DOOR_Analysis.Name = "L_DOOR_Analysis";
            this.L_DOOR_Analysis.Size = new System.Drawing.Size(86, 13);
            this.L_DOOR_Analysis.TabIndex = 74;
            this.L_DOOR_Analysis.Text = "L_DOOR_Analysis";
            // 
            // TB_DOOR_Reaction
            // 
            this.TB_DOOR_Reaction.Location = new System.Drawing.Point(2, 160);
            this.TB_DOOR_Reaction.Name = "TB_DOOR_Reaction";
            this.TB_DOOR_Reaction.Size = new System.Drawing.Size(802, 96);
            this.TB_DOOR_Reaction.TabIndex = 30;
            this.TB_DOOR_Reaction.Value = 0;
            this.TB_DOOR_Reaction.ValueChanged += new System.EventHandler(this.ParameterChanged_EventHandler);
            // 
            // L_DOOR_Active
            // 
            this.L_DOOR_Active.Location = new System.Drawing.Point(16, 23);
            this.L_DOOR_Active.Name = "L_DOOR_Active";
            this.L_DOOR_Active.Size = new System.Drawing.Size(77, 13);
            this.L_DOOR_Active.TabIndex = 70;
            this.L_DOOR_Active.Text = "L_DOOR_Active";
            // 
            // CB_DOOR_Active
            // 
            this.CB_DOOR_Active.Location = new System.Drawing.Point(144, 21);
            this.CB_DOOR_Active.Name = "CB_DOOR_Active";
            this.CB_DOOR_Active.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.CB_DOOR_Active.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.CB_DOOR_Active.Size = new System.Drawing.Size(152, 20);
            this.CB_DOOR_Active.TabIndex = 0;
            this.CB_DOOR_Active.SelectedValueChanged += new System.EventHandler(this.CB_DOOR_Active_SelectedValueChanged);
            // 
            // TB_DOOR_Sensitivity
            // 
            this.TB_DOOR_Sensitivity.BackColor = System.Drawing.Color.Transparent;
            this.TB_DOOR_Sensitivity.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.TB_DOOR_Sensitivity.DefinedColors = ((System.Collections.Hashtable)(resources.GetObject("TB_DOOR_Sensitivity.DefinedColors")));
            this.TB_DOOR_Sensitivity.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TB_DOOR_Sensitivity.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(125)))), ((int)(((byte)(123)))));
            this.TB_DOOR_Sensitivity.IndentHeight = 6;
            this.TB_DOOR_Sensitivity.IndentWidth = 20;
            this.TB_DOOR_Sensitivity.Location = new System.Drawing.Point(122, 49);
            this.TB_DOOR_Sensitivity.Maximum = 2;
            this.TB_DOOR_Sensitivity.MaximumLimit = 2;
            this.TB_DOOR_Sensitivity.Minimum = 0;
            this.TB_DOOR_Sensitivity.MinimumLimit = 0;
            this.TB_DOOR_Sensitivity.Name = "TB_DOOR_Sensitivity";
            this.TB_DOOR_Sensitivity.PositionMarkedByArrow = -1;
            this.TB_DOOR_Sensitivity.Size = new System.Drawing.Size(508, 47);
            this.TB_DOOR_Sensitivity.TabIndex = 10;
            this.TB_DOOR_Sensitivity.TickColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(146)))), ((int)(((byte)(148)))));
            this.TB_DOOR_Sensitivity.TickHeight = 4;
            this.TB_DOOR_Sensitivity.TickTexts = ((System.Collections.Hashtable)(resources.GetObject("TB_DOOR_Sensitivity.TickTexts")));
            this.TB_DOOR_Sensitivity.TickTextSpace = 7;
            this.TB_DOOR_Sensitivity.TrackerColor = System.Drawing.Color.ForestGreen;
            this.TB_DOOR_Sensitivity.TrackerSize = new System.Drawing.Size(16, 16);
            this.TB_DOOR_Sensitivity.TrackLineColor1 = System.Drawing.Color.ForestGreen;
            this.TB_DOOR_Sensitivity.TrackLineColor2 = System.Drawing.SystemColors.ControlDark;
            this.TB_DOOR_Sensitivity.TrackLineColor3 = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(93)))), ((int)(((byte)(90)))));
            this.TB_DOOR_Sensitivity.TrackLineHeight = 8;
            this.TB_DOOR_Sensitivity.Value = 0;
            this.TB_DOOR_Sensitivity.ValueChanged += new CybeRa.Components.TrackBar.ValueChangedHandler(this.TrackBar_ValueChanged);
            // 
            // L_DOOR_Sensitivity
            // 
            this.L_DOOR_Sensitivity.Location = new System.Drawing.Point(17, 56);
            this.L_DOOR_Sensitivity.Name = "L_DOOR_Sensitivity";
            this.L_DOOR_Sensitivity.Size = new System.Drawing.Size(96, 13);
            this.L_DOOR_Sensitivity.TabIndex = 46;
            this.L_DOOR_Sensitivity.Text = "L_DOOR_Sensitivity";
            // 
            // GC_NOISEDetector
            // 
            this.GC_NOISEDetector.Controls.Add(this.TB_NOISE_Analysis);
            this.GC_NOISEDetector.Controls.Add(this.L_NOISE_Analysis);
            this.GC_NOISEDetector.Controls.Add(this.TB_NOISE_Reaction);
            this.GC_NOISEDetector.Controls.Add(this.L_NOISE_Active);
            this.GC_NOISEDetector.Controls.Add(this.CB_NOISE_Active);
            this.GC_NOISEDetector.Controls.Add(this.TB_NOISE_Sensitivity);
            this.GC_NOISEDetector.Controls.Add(this.L_NOISE_Sensitivity);
            this.GC_NOISEDetector.Dock = System.Windows.Forms.DockStyle.Top;
            this.GC_NOISEDetector.Location = new System.Drawing.Point(0, 1523);
            this.GC_NOISEDetector.Name = "GC_NOISEDetector";
            this.GC_NOISEDetector.Size = new System.Drawing.Size(1055, 276);
            this.GC_NOISEDetector.TabIndex = 50;
            this.GC_NOISEDetector.TabStop = true;
            this.GC_NOISEDetector.Text = "GC_NOISEDetector";
            this.GC_NOISEDetector.Click += new System.EventHandler(this.GroupControl_Click);
            // 
            // TB_NOISE_Analysis
            // 
            this.TB_NOISE_Analysis.BackColor = System.Drawing.Color.Transparent;
            this.TB_NOISE_Analysis.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.TB_NOISE_Analysis.DefinedColors = ((System.Collections.Hashtable)(resources.GetObject("TB_NOISE_Analysis.DefinedColors")));
            this.TB_NOISE_Analysis.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TB_NOISE_Analysis.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(125)))), ((int)(((byte)(123)))));
            this.TB_NOISE_Analysis.IndentHeight = 6;
            this.TB_NOISE_Analysis.IndentWidth = 20;
            this.TB_NOISE_Analysis.Location = new System.Drawing.Point(122, 102);
            this.TB_NOISE_Analysis.Maximum = 2;
            this.TB_NOISE_Analysis.MaximumLimit = 2;
            this.TB_NOISE_Analysis.Minimum = 0;
            this.TB_NOISE_Analysis.MinimumLimit = 0;
            this.TB_NOISE_Analysis.Name = "TB_NOISE_Analysis";
            this.TB_NOISE_Analysis.PositionMarkedByArrow = -1;
            this.TB_NOISE_Analysis.Size = new System.Drawing.Size(508, 47);
            this.TB_NOISE_Analysis.TabIndex = 20;
            this.TB_NOISE_Analysis.TickColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(146)))), ((int)(((byte)(148)))));
            this.TB_NOISE_Analysis.TickHeight = 4;
            this.TB_NOISE_Analysis.TickTexts = ((System.Collections.Hashtable)(resources.GetObject("TB_NOISE_Analysis.TickTexts")));
            this.TB_NOISE_Analysis.TickTextSpace = 7;
            this.TB_NOISE_Analysis.TrackerColor = System.Drawing.Color.ForestGreen;
            this.TB_NOISE_Analysis.TrackerSize = new System.Drawing.Size(16, 16);
            this.TB_NOISE_Analysis.TrackLineColor1 = System.Drawing.Color.ForestGreen;
            this.TB_NOISE_Analysis.TrackLineColor2 = System.Drawing.SystemColors.ControlDark;
            this.TB_NOISE_Analysis.TrackLineColor3 = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(93)))), ((int)(((byte)(90)))));
            this.TB_NOISE_Analysis.TrackLineHeight = 8;
            this.TB_NOISE_Analysis.Value = 0;
            this.TB_NOISE_Analysis.ValueChanged += new CybeRa.Components.TrackBar.ValueChangedHandler(this.TrackBar_ValueChanged);
            // 
            // L_NOISE_Analysis
            // 
            this.L_NOISE_Analysis.Location = new System.Drawing.Point(17, 108);
            this.L_NOISE_Analysis.Name = "L_NOISE_Analysis";
            this.L_NOISE_Analysis.Size = new System.Drawing.Size(87, 13);
            this.L_NOISE_Analysis.TabIndex = 74;
            this.L_NOISE_Analysis.Text = "L_NOISE_Analysis";
            // 
            // TB_NOISE_Reaction
            // 
            this.TB_NOISE_Reaction.Location = new System.Drawing.Point(2, 160);
            this.TB_NOISE_Reaction.Name = "TB_NOISE_Reaction";
            this.TB_NOISE_Reaction.Size = new System.Drawing.Size(802, 96);
            this.TB_NOISE_Reaction.TabIndex = 30;
            this.TB_NOISE_Reaction.Value = 0;
            this.TB_NOISE_Reaction.ValueChanged += new System.EventHandler(this.ParameterChanged_EventHandler);
            // 
            // L_NOISE_Active
            // 
            this.L_NOISE_Active.Location = new System.Drawing.Point(16, 23);
            this.L_NOISE_Active.Name = "L_NOISE_Active";
            this.L_NOISE_Active.Size = new System.Drawing.Size(78, 13);
            this.L_NOISE_Active.TabIndex = 70;
            this.L_NOISE_Active.Text = "L_NOISE_Active";
            // 
            // CB_NOISE_Active
            // 
            this.CB_NOISE_Active.Location = new System.Drawing.Point(144, 21);
            this.CB_NOISE_Active.Name = "CB_NOISE_Active";
            this.CB_NOISE_Active.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.CB_NOISE_Active.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.CB_NOISE_Active.Size = new System.Drawing.Size(152, 20);
            this.CB_NOISE_Active.TabIndex = 0;
            this.CB_NOISE_Active.SelectedValueChanged += new System.EventHandler(this.CB_NOISE_Active_SelectedValueChanged);
            // 
            // TB_NOISE_Sensitivity
            // 
            this.TB_NOISE_Sensitivity.BackColor = System.Drawing.Color.Transparent;
            this.TB_NOISE_Sensitivity.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.TB_NOISE_Sensitivity.DefinedColors = ((System.Collections.Hashtable)(resources.GetObject("TB_NOISE_Sensitivity.DefinedColors")));
            this.TB_NOISE_Sensitivity.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TB_NOISE_Sensitivity.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(125)))), ((int)(((byte)(123)))));
            this.TB_NOISE_Sensitivity.IndentHeight = 6;
            this.TB_NOISE_Sensitivity.IndentWidth = 20;
            this.TB_NOISE_Sensitivity.Location = new System.Drawing.Point(122, 49);
            this.TB_NOISE_Sensitivity.Maximum = 2;
            this.TB_NOISE_Sensitivity.MaximumLimit = 2;
            this.TB_NOISE_Sensitivity.Minimum = 0;
            this.TB_NOISE_Sensitivity.MinimumLimit = 0;
            this.TB_NOISE_Sensitivity.Name = "TB_NOISE_Sensitivity";
            this.TB_NOISE_Sensitivity.PositionMarkedByArrow = -1;
            this.TB_NOISE_Sensitivity.Size = new System.Drawing.Size(508, 47);
            this.TB_NOISE_Sensitivity.TabIndex = 10;
            this.TB_NOISE_Sensitivity.TickColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(146)))), ((int)(((byte)(148)))));
            this.TB_NOISE_Sensitivity.TickHeight = 4;
            this.TB_NOISE_Sensitivity.TickTexts = ((System.Collections.Hashtable)(resources.GetObject("TB_NOISE_Sensitivity.TickTexts")));
            this.TB_NOISE_Sensitivity.TickTextSpace = 7;
            this.TB_NOISE_Sensitivity.TrackerColor = System.Drawing.Color.ForestGreen;
            this.TB_NOISE_Sensitivity.TrackerSize = new System.Drawing.Size(16, 16);
            this.TB_NOISE_Sensitivity.TrackLineColor1 = System.Drawing.Color.ForestGreen;
            this.TB_NOISE_Sensitivity.TrackLineColor2 = System.Drawing.SystemColors.ControlDark;
            this.TB_NOISE_Sensitivity.TrackLineColor3 = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(93)))), ((int)(((byte)(90)))));
            this.TB_NOISE_Sensitivity.TrackLineHeight = 8;
            this.TB_NOISE_Sensitivity.Value = 0;
            this.TB_NOISE_Sensitivity.ValueChanged += new CybeRa.Components.TrackBar.ValueChangedHandler(this.TrackBar_ValueChanged);
            // 
            // L_NOISE_Sensitivity
            // 
            this.L_NOISE_Sensitivity.Location = new System.Drawing.Point(17, 56);
            this.L_NOISE_Sensitivity.Name = "L_NOISE_Sensitivity";
            this.L_NOISE_Sensitivity.Size = new System.Drawing.Size(97, 13);
            this.L_NOISE_Sensitivity.TabIndex = 46;
            this.L_NOISE_Sensitivity.Text = "L_NOISE_Sensitivity";
            // 
            // GC_GlassBreak
            // 
            this.GC_GlassBreak.Controls.Add(this.TB_GLASS_Analysis);
            this.GC_GlassBreak.Controls.Add(this.L_GLASS_Analysis);
            this.GC_GlassBreak.Controls.Add(this.TB_GLASS_Reaction);
            this.GC_GlassBreak.Controls.Add(this.L_GLASS_Active);
            this.GC_GlassBreak.Controls.Add(this.CB_GLASS_Active);
            this.GC_GlassBreak.Controls.Add(this.CE_GLASSBREAKDOOR);
            this.GC_GlassBreak.Controls.Add(this.TB_GLASS_Sensitivity);
            this.GC_GlassBreak.Controls.Add(this.L_GLASS_Sensitivity);
            this.GC_GlassBreak.Dock = System.Windows.Forms.DockStyle.Top;
            this.GC_GlassBreak.Location = new System.Drawing.Point(0, 1245);
            this.GC_GlassBreak.Name = "GC_GlassBreak";
            this.GC_GlassBreak.Size = new System.Drawing.Size(1055, 278);
            this.GC_GlassBreak.TabIndex = 40;
            this.GC_GlassBreak.TabStop = true;
            this.GC_GlassBreak.Text = "Glassbreak detector";
            this.GC_GlassBreak.Click += new System.EventHandler(this.GroupControl_Click);
            // 
            // TB_GLASS_Analysis
            // 
            this.TB_GLASS_Analysis.BackColor = System.Drawing.Color.Transparent;
            this.TB_GLASS_Analysis.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.TB_GLASS_Analysis.DefinedColors = ((System.Collections.Hashtable)(resources.GetObject("TB_GLASS_Analysis.DefinedColors")));
            this.TB_GLASS_Analysis.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TB_GLASS_Analysis.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(125)))), ((int)(((byte)(123)))));
            this.TB_GLASS_Analysis.IndentHeight = 6;
            this.TB_GLASS_Analysis.IndentWidth = 20;
            this.TB_GLASS_Analysis.Location = new System.Drawing.Point(124, 102);
            this.TB_GLASS_Analysis.Maximum = 2;
            this.TB_GLASS_Analysis.MaximumLimit = 2;
            this.TB_GLASS_Analysis.Minimum = 0;
            this.TB_GLASS_Analysis.MinimumLimit = 0;
            this.TB_GLASS_Analysis.Name = "TB_GLASS_Analysis";
            this.TB_GLASS_Analysis.PositionMarkedByArrow = -1;
            this.TB_GLASS_Analysis.Size = new System.Drawing.Size(506, 47);
            this.TB_GLASS_Analysis.TabIndex = 20;
            this.TB_GLASS_Analysis.TickColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(146)))), ((int)(((byte)(148)))));
            this.TB_GLASS_Analysis.TickHeight = 4;
            this.TB_GLASS_Analysis.TickTexts = ((System.Collections.Hashtable)(resources.GetObject("TB_GLASS_Analysis.TickTexts")));
            this.TB_GLASS_Analysis.TickTextSpace = 7;
            this.TB_GLASS_Analysis.TrackerColor = System.Drawing.Color.ForestGreen;
            this.TB_GLASS_Analysis.TrackerSize = new System.Drawing.Size(16, 16);
            this.TB_GLASS_Analysis.TrackLineColor1 = System.Drawing.Color.ForestGreen;
            this.TB_GLASS_Analysis.TrackLineColor2 = System.Drawing.SystemColors.ControlDark;
            this.TB_GLASS_Analysis.TrackLineColor3 = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(93)))), ((int)(((byte)(90)))));
            this.TB_GLASS_Analysis.TrackLineHeight = 8;
            this.TB_GLASS_Analysis.Value = 0;
            this.TB_GLASS_Analysis.ValueChanged += new CybeRa.Components.TrackBar.ValueChangedHandler(this.TrackBar_ValueChanged);
            // 
            // L_GLASS_Analysis
            // 
            this.L_GLASS_Analysis.Location = new System.Drawing.Point(19, 108);
            this.L_GLASS_Analysis.Name = "L_GLASS_Analysis";
            this.L_GLASS_Analysis.Size = new System.Drawing.Size(87, 13);
            this.L_GLASS_Analysis.TabIndex = 72;
            this.L_GLASS_Analysis.Text = "L_GLASS_Analysis";
            // 
            // TB_GLASS_Reaction
            // 
            this.TB_GLASS_Reaction.Location = new System.Drawing.Point(2, 149);
            this.TB_GLASS_Reaction.Name = "TB_GLASS_Reaction";
            this.TB_GLASS_Reaction.Size = new System.Drawing.Size(814, 96);
            this.TB_GLASS_Reaction.TabIndex = 30;
            this.TB_GLASS_Reaction.Value = 0;
            this.TB_GLASS_Reaction.ValueChanged += new System.EventHandler(this.ParameterChanged_EventHandler);
            // 
            // L_GLASS_Active
            // 
            this.L_GLASS_Active.Location = new System.Drawing.Point(18, 23);
            this.L_GLASS_Active.Name = "L_GLASS_Active";
            this.L_GLASS_Active.Size = new System.Drawing.Size(78, 13);
            this.L_GLASS_Active.TabIndex = 70;
            this.L_GLASS_Active.Text = "L_GLASS_Active";
            // 
            // CB_GLASS_Active
            // 
            this.CB_GLASS_Active.Location = new System.Drawing.Point(146, 21);
            this.CB_GLASS_Active.Name = "CB_GLASS_Active";
            this.CB_GLASS_Active.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.CB_GLASS_Active.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.CB_GLASS_Active.Size = new System.Drawing.Size(152, 20);
            this.CB_GLASS_Active.TabIndex = 0;
            this.CB_GLASS_Active.SelectedValueChanged += new System.EventHandler(this.CB_GLASS_Active_SelectedValueChanged);
            // 
            // CE_GLASSBREAKDOOR
            // 
            this.CE_GLASSBREAKDOOR.Location = new System.Drawing.Point(16, 251);
            this.CE_GLASSBREAKDOOR.Name = "CE_GLASSBREAKDOOR";
            this.CE_GLASSBREAKDOOR.Size = new System.Drawing.Size(355, 19);
            this.CE_GLASSBREAKDOOR.TabIndex = 40;
            this.CE_GLASSBREAKDOOR.CheckedChanged += new System.EventHandler(this.ParameterChanged_EventHandler);
            // 
            // TB_GLASS_Sensitivity
            // 
            this.TB_GLASS_Sensitivity.BackColor = System.Drawing.Color.Transparent;
            this.TB_GLASS_Sensitivity.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.TB_GLASS_Sensitivity.DefinedColors = ((System.Collections.Hashtable)(resources.GetObject("TB_GLASS_Sensitivity.DefinedColors")));
            this.TB_GLASS_Sensitivity.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TB_GLASS_Sensitivity.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(125)))), ((int)(((byte)(123)))));
            this.TB_GLASS_Sensitivity.IndentHeight = 6;
            this.TB_GLASS_Sensitivity.IndentWidth = 20;
            this.TB_GLASS_Sensitivity.Location = new System.Drawing.Point(124, 49);
            this.TB_GLASS_Sensitivity.Maximum = 2;
            this.TB_GLASS_Sensitivity.MaximumLimit = 2;
            this.TB_GLASS_Sensitivity.Minimum = 0;
            this.TB_GLASS_Sensitivity.MinimumLimit = 0;
            this.TB_GLASS_Sensitivity.Name = "TB_GLASS_Sensitivity";
            this.TB_GLASS_Sensitivity.PositionMarkedByArrow = -1;
            this.TB_GLASS_Sensitivity.Size = new System.Drawing.Size(506, 47);
            this.TB_GLASS_Sensitivity.TabIndex = 10;
            this.TB_GLASS_Sensitivity.TickColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(146)))), ((int)(((byte)(148)))));
            this.TB_GLASS_Sensitivity.TickHeight = 4;
            this.TB_GLASS_Sensitivity.TickTexts = ((System.Collections.Hashtable)(resources.GetObject("TB_GLASS_Sensitivity.TickTexts")));
            this.TB_GLASS_Sensitivity.TickTextSpace = 7;
            this.TB_GLASS_Sensitivity.TrackerColor = System.Drawing.Color.ForestGreen;
            this.TB_GLASS_Sensitivity.TrackerSize = new System.Drawing.Size(16, 16);
            this.TB_GLASS_Sensitivity.TrackLineColor1 = System.Drawing.Color.ForestGreen;
            this.TB_GLASS_Sensitivity.TrackLineColor2 = System.Drawing.SystemColors.ControlDark;
            this.TB_GLASS_Sensitivity.TrackLineColor3 = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(93)))), ((int)(((byte)(90)))));
            this.TB_GLASS_Sensitivity.TrackLineHeight = 8;
            this.TB_GLASS_Sensitivity.Value = 0;
            this.TB_GLASS_Sensitivity.ValueChanged += new CybeRa.Components.TrackBar.ValueChangedHandler(this.TrackBar_ValueChanged);
            // 
            // L_GLASS_Sensitivity
            // 
            this.L_GLASS_Sensitivity.Location = new System.Drawing.Point(19, 56);
            this.L_GLASS_Sensitivity.Name = "L_GLASS_Sensitivity";
            this.L_GLASS_Sensitivity.Size = new System.Drawing.Size(97, 13);
            this.L_GLASS_Sensitivity.TabIndex = 46;
            this.L_GLASS_Sensitivity.Text = "L_GLASS_Sensitivity";
            // 
            // GC_Shock
            // 
            this.GC_Shock.Controls.Add(this.CE_VibrationDetectorEnabled);
            this.GC_Shock.Controls.Add(this.TB_SHOCK_Reaction);
            this.GC_Shock.Controls.Add(this.uC_Reaction3);
            this.GC_Shock.Controls.Add(this.L_SHOCK_Active);
            this.GC_Shock.Controls.Add(this.CB_SHOCK_Active);
            this.GC_Shock.Controls.Add(this.TB_SHOCK_Analysis);
            this.GC_Shock.Controls.Add(this.TB_SHOCK_Sensitivity);
            this.GC_Shock.Controls.Add(this.L_SHOCK_Sensitivity);
            this.GC_Shock.Controls.Add(this.L_SHOCK_Analysis);
            this.GC_Shock.Dock = System.Windows.Forms.DockStyle.Top;
            this.GC_Shock.Location = new System.Drawing.Point(0, 972);
            this.GC_Shock.Name = "GC_Shock";
            this.GC_Shock.Size = new System.Drawing.Size(1055, 273);
            this.GC_Shock.TabIndex = 30;
            this.GC_Shock.TabStop = true;
            this.GC_Shock.Text = "Shock detector";
            this.GC_Shock.Click += new System.EventHandler(this.GroupControl_Click);
            // 
            // CE_VibrationDetectorEnabled
            // 
            this.CE_VibrationDetectorEnabled.Location = new System.Drawing.Point(17, 248);
            this.CE_VibrationDetectorEnabled.Name = "CE_VibrationDetectorEnabled";
            this.CE_VibrationDetectorEnabled.Size = new System.Drawing.Size(682, 19);
            this.CE_VibrationDetectorEnabled.TabIndex = 50;
            this.CE_VibrationDetectorEnabled.CheckedChanged += new System.EventHandler(this.ParameterChanged_EventHandler);
            // 
            // TB_SHOCK_Reaction
            // 
            this.TB_SHOCK_Reaction.Location = new System.Drawing.Point(2, 156);
            this.TB_SHOCK_Reaction.Name = "TB_SHOCK_Reaction";
            this.TB_SHOCK_Reaction.Size = new System.Drawing.Size(814, 96);
            this.TB_SHOCK_Reaction.TabIndex = 30;
            this.TB_SHOCK_Reaction.Value = 0;
            this.TB_SHOCK_Reaction.ValueChanged += new System.EventHandler(this.ParameterChanged_EventHandler);
            // 
            // uC_Reaction3
            // 
            this.uC_Reaction3.Location = new System.Drawing.Point(-33, -750);
            this.uC_Reaction3.Name = "uC_Reaction3";
        }
    }
}
