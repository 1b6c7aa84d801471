namespace CybeRa.UIBlocks.Terminal.Forms
{
    partial class FTerminal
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FTerminal));
            this.LB_Monitor = new System.Windows.Forms.ListBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.BT_LockUnlockGSMModule = new System.Windows.Forms.Button();
            this.TB_Response = new DevExpress.XtraEditors.MemoEdit();
            this.BT_Send = new System.Windows.Forms.Button();
            this.CB_UseGSMModule = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.NUD_TimeOut = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.TB_Command = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.NUD_RepeateOnError = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.splitterControl1 = new DevExpress.XtraEditors.SplitterControl();
            this.SS_Monitor = new System.Windows.Forms.StatusStrip();
            this.TSSL_CommunicationMode = new System.Windows.Forms.ToolStripStatusLabel();
            this.TSDB_Show = new System.Windows.Forms.ToolStripDropDownButton();
            this.TSMI_DATA = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMI_ERROR = new System.Windows.Forms.ToolStripMenuItem();
            this.TC_ComunicationProtocols = new DevExpress.XtraTab.XtraTabControl();
            this.TP_AT = new DevExpress.XtraTab.XtraTabPage();
            this.TP_OBEX = new DevExpress.XtraTab.XtraTabPage();
            this.panel2 = new System.Windows.Forms.Panel();
            this.TB_ObexParameter = new System.Windows.Forms.TextBox();
            this.CB_ObexParameterType = new System.Windows.Forms.ComboBox();
            this.L_ObexParameter = new System.Windows.Forms.Label();
            this.CB_ObexObject = new System.Windows.Forms.ComboBox();
            this.BT_OBEXCancel = new System.Windows.Forms.Button();
            this.BT_SetOutputFile = new System.Windows.Forms.Button();
            this.L_OutputFileName = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.ME_OBEXResponse = new DevExpress.XtraEditors.MemoEdit();
            this.BT_OBEXSend = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.UD_OBEXTimeout = new System.Windows.Forms.NumericUpDown();
            this.label10 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.SFD_OutputFile = new System.Windows.Forms.SaveFileDialog();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TB_Response.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_TimeOut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_RepeateOnError)).BeginInit();
            this.SS_Monitor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TC_ComunicationProtocols)).BeginInit();
            this.TC_ComunicationProtocols.SuspendLayout();
            this.TP_AT.SuspendLayout();
            this.TP_OBEX.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ME_OBEXResponse.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UD_OBEXTimeout)).BeginInit();
            this.SuspendLayout();
            // 
            // LB_Monitor
            // 
            this.LB_Monitor.BackColor = System.Drawing.Color.Black;
            this.LB_Monitor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LB_Monitor.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.LB_Monitor.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LB_Monitor.ForeColor = System.Drawing.Color.White;
            this.LB_Monitor.FormattingEnabled = true;
            this.LB_Monitor.Location = new System.Drawing.Point(0, 244);
            this.LB_Monitor.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.LB_Monitor.Name = "LB_Monitor";
            this.LB_Monitor.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.LB_Monitor.Size = new System.Drawing.Size(731, 264);
            this.LB_Monitor.TabIndex = 2;
            this.LB_Monitor.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.LB_Monitor_DrawItem);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.BT_LockUnlockGSMModule);
            this.panel1.Controls.Add(this.TB_Response);
            this.panel1.Controls.Add(this.BT_Send);
            this.panel1.Controls.Add(this.CB_UseGSMModule);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.NUD_TimeOut);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.TB_Command);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.NUD_RepeateOnError);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(725, 212);
            this.panel1.TabIndex = 3;
            // 
            // BT_LockUnlockGSMModule
            // 
            this.BT_LockUnlockGSMModule.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BT_LockUnlockGSMModule.Location = new System.Drawing.Point(589, 68);
            this.BT_LockUnlockGSMModule.Name = "BT_LockUnlockGSMModule";
            this.BT_LockUnlockGSMModule.Size = new System.Drawing.Size(133, 23);
            this.BT_LockUnlockGSMModule.TabIndex = 26;
            this.BT_LockUnlockGSMModule.Text = "Lock GSM module";
            this.BT_LockUnlockGSMModule.UseVisualStyleBackColor = true;
            this.BT_LockUnlockGSMModule.Click += new System.EventHandler(this.BT_LockUnlockGSMModule_Click);
            // 
            // TB_Response
            // 
            this.TB_Response.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.TB_Response.Location = new System.Drawing.Point(14, 162);
            this.TB_Response.Name = "TB_Response";
            this.TB_Response.Properties.ReadOnly = true;
            this.TB_Response.Size = new System.Drawing.Size(708, 47);
            this.TB_Response.TabIndex = 25;
            // 
            // BT_Send
            // 
            this.BT_Send.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BT_Send.Location = new System.Drawing.Point(638, 119);
            this.BT_Send.Name = "BT_Send";
            this.BT_Send.Size = new System.Drawing.Size(84, 23);
            this.BT_Send.TabIndex = 24;
            this.BT_Send.Text = "Send";
            this.BT_Send.UseVisualStyleBackColor = true;
            this.BT_Send.Click += new System.EventHandler(this.BT_Send_Click);
            // 
            // CB_UseGSMModule
            // 
            this.CB_UseGSMModule.AutoSize = true;
            this.CB_UseGSMModule.Location = new System.Drawing.Point(112, 73);
            this.CB_UseGSMModule.Name = "CB_UseGSMModule";
            this.CB_UseGSMModule.Size = new System.Drawing.Size(15, 14);
            this.CB_UseGSMModule.TabIndex = 23;
            this.CB_UseGSMModule.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(11, 73);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(86, 13);
            this.label6.TabIndex = 22;
            this.label6.Text = "Use GSM module";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(11, 146);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(54, 13);
            this.label5.TabIndex = 20;
            this.label5.Text = "Response";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(172, 124);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(20, 13);
            this.label4.TabIndex = 19;
            this.label4.Text = "ms";
            // 
            // NUD_TimeOut
            // 
            this.NUD_TimeOut.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.NUD_TimeOut.Location = new System.Drawing.Point(112, 122);
            this.NUD_TimeOut.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.NUD_TimeOut.Name = "NUD_TimeOut";
            this.NUD_TimeOut.Size = new System.Drawing.Size(54, 21);
            this.NUD_TimeOut.TabIndex = 18;
            this.NUD_TimeOut.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(11, 124);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(93, 13);
            this.label3.TabIndex = 17;
            this.label3.Text = "Command timeout";
            // 
            // TB_Command
            // 
            this.TB_Command.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.TB_Command.Location = new System.Drawing.Point(112, 12);
            this.TB_Command.Multiline = true;
            this.TB_Command.Name = "TB_Command";
            this.TB_Command.Size = new System.Drawing.Size(610, 49);
            this.TB_Command.TabIndex = 16;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(11, 98);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(90, 13);
            this.label2.TabIndex = 15;
            this.label2.Text = "Repeate on error";
            // 
            // NUD_RepeateOnError
            // 
            this.NUD_RepeateOnError.Location = new System.Drawing.Point(112, 96);
            this.NUD_RepeateOnError.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.NUD_RepeateOnError.Name = "NUD_RepeateOnError";
            this.NUD_RepeateOnError.Size = new System.Drawing.Size(43, 21);
            this.NUD_RepeateOnError.TabIndex = 14;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 13);
            this.label1.TabIndex = 13;
            this.label1.Text = "AT command";
            // 
            // splitterControl1
            // 
            this.splitterControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitterControl1.Location = new System.Drawing.Point(0, 239);
            this.splitterControl1.Name = "splitterControl1";
            this.splitterControl1.Size = new System.Drawing.Size(731, 5);
            this.splitterControl1.TabIndex = 4;
            this.splitterControl1.TabStop = false;
            // 
            // SS_Monitor
            // 
            this.SS_Monitor.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TSSL_CommunicationMode,
            this.TSDB_Show});
            this.SS_Monitor.Location = new System.Drawing.Point(0, 508);
            this.SS_Monitor.Name = "SS_Monitor";
            this.SS_Monitor.Size = new System.Drawing.Size(731, 22);
            this.SS_Monitor.TabIndex = 5;
            this.SS_Monitor.Text = "statusStrip1";
            // 
            // TSSL_CommunicationMode
            // 
            this.TSSL_CommunicationMode.Name = "TSSL_CommunicationMode";
            this.TSSL_CommunicationMode.Size = new System.Drawing.Size(20, 17);
            this.TSSL_CommunicationMode.Text = "AT";
            // 
            // TSDB_Show
            // 
            this.TSDB_Show.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.TSDB_Show.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TSMI_DATA,
            this.TSMI_ERROR});
            this.TSDB_Show.Image = ((System.Drawing.Image)(resources.GetObject("TSDB_Show.Image")));
            this.TSDB_Show.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TSDB_Show.Name = "TSDB_Show";
            this.TSDB_Show.Size = new System.Drawing.Size(46, 20);
            this.TSDB_Show.Text = "Show";
            // 
            // TSMI_DATA
            // 
            this.TSMI_DATA.Checked = true;
            this.TSMI_DATA.CheckOnClick = true;
            this.TSMI_DATA.CheckState = System.Windows.Forms.CheckState.Checked;
            this.TSMI_DATA.Name = "TSMI_DATA";
            this.TSMI_DATA.Size = new System.Drawing.Size(101, 22);
            this.TSMI_DATA.Text = "DATA";
            // 
            // TSMI_ERROR
            // 
            this.TSMI_ERROR.Checked = true;
            this.TSMI_ERROR.CheckOnClick = true;
            this.TSMI_ERROR.CheckState = System.Windows.Forms.CheckState.Checked;
            this.TSMI_ERROR.Name = "TSMI_ERROR";
            this.TSMI_ERROR.Size = new System.Drawing.Size(101, 22);
            this.TSMI_ERROR.Text = "TEXT";
            // 
            // TC_ComunicationProtocols
            // 
            this.TC_ComunicationProtocols.Dock = System.Windows.Forms.DockStyle.Top;
            this.TC_ComunicationProtocols.Location = new System.Drawing.Point(0, 0);
            this.TC_ComunicationProtocols.Name = "TC_ComunicationProtocols";
            this.TC_ComunicationProtocols.SelectedTabPage = this.TP_AT;
            this.TC_ComunicationProtocols.Size = new System.Drawing.Size(731, 239);
            this.TC_ComunicationProtocols.TabIndex = 6;
            this.TC_ComunicationProtocols.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.TP_AT,
            this.TP_OBEX});
            // 
            // TP_AT
            // 
            this.TP_AT.Controls.Add(this.panel1);
            this.TP_AT.Name = "TP_AT";
            this.TP_AT.Size = new System.Drawing.Size(725, 212);
            this.TP_AT.Text = "AT";
            // 
            // TP_OBEX
            // 
            this.TP_OBEX.Controls.Add(this.panel2);
            this.TP_OBEX.Name = "TP_OBEX";
            this.TP_OBEX.Size = new System.Drawing.Size(725, 212);
            this.TP_OBEX.Text = "OBEX";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.TB_ObexParameter);
            this.panel2.Controls.Add(this.CB_ObexParameterType);
            this.panel2.Controls.Add(this.L_ObexParameter);
            this.panel2.Controls.Add(this.CB_ObexObject);
            this.panel2.Controls.Add(this.BT_OBEXCancel);
            this.panel2.Controls.Add(this.BT_SetOutputFile);
            this.panel2.Controls.Add(this.L_OutputFileName);
            this.panel2.Controls.Add(this.label7);
            this.panel2.Controls.Add(this.ME_OBEXResponse);
            this.panel2.Controls.Add(this.BT_OBEXSend);
            this.panel2.Controls.Add(this.label8);
            this.panel2.Controls.Add(this.label9);
            this.panel2.Controls.Add(this.UD_OBEXTimeout);
            this.panel2.Controls.Add(this.label10);
            this.panel2.Controls.Add(this.label12);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(725, 212);
            this.panel2.TabIndex = 4;
            // 
            // TB_ObexParameter
            // 
            this.TB_ObexParameter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.TB_ObexParameter.Location = new System.Drawing.Point(264, 37);
            this.TB_ObexParameter.Multiline = true;
            this.TB_ObexParameter.Name = "TB_ObexParameter";
            this.TB_ObexParameter.Size = new System.Drawing.Size(250, 22);
            this.TB_ObexParameter.TabIndex = 33;
            // 
            // CB_ObexParameterType
            // 
            this.CB_ObexParameterType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_ObexParameterType.Items.AddRange(new object[] {
            "NONE",
            "Int",
            "ASCII string",
            "UTF8 string"});
            this.CB_ObexParameterType.Location = new System.Drawing.Point(112, 38);
            this.CB_ObexParameterType.Name = "CB_ObexParameterType";
            this.CB_ObexParameterType.Size = new System.Drawing.Size(146, 21);
            this.CB_ObexParameterType.TabIndex = 32;
            this.CB_ObexParameterType.SelectedIndexChanged += new System.EventHandler(this.CB_ObexParameterType_SelectedIndexChanged);
            // 
            // L_ObexParameter
            // 
            this.L_ObexParameter.AutoSize = true;
            this.L_ObexParameter.Location = new System.Drawing.Point(11, 41);
            this.L_ObexParameter.Name = "L_ObexParameter";
            this.L_ObexParameter.Size = new System.Drawing.Size(57, 13);
            this.L_ObexParameter.TabIndex = 31;
            this.L_ObexParameter.Text = "Parameter";
            // 
            // CB_ObexObject
            // 
            this.CB_ObexObject.FormattingEnabled = true;
            this.CB_ObexObject.Items.AddRange(new object[] {
            "telecom/devinfo.txt",
            "telecom/audiomenu.txt",
            "telecom/vstream.263",
            "telecom/getcfg.ini",
            "telecom/getcfg_ev_mask.txt",
            "telecom/state_gsm.txt",
            "telecom/state_bat.txt",
            "telecom/state_sdc.txt",
            "telecom/state_per.txt",
            "telecom/state_cp.txt",
            "telecom/error_indicators.txt",
            "telecom/exceptions.txt",
            "telecom/events.vef",
            "telecom/rtc.txt",
            "settings/lang.lng",
            "sdcard/config.ini",
            ""});
            this.CB_ObexObject.Location = new System.Drawing.Point(112, 11);
            this.CB_ObexObject.Name = "CB_ObexObject";
            this.CB_ObexObject.Size = new System.Drawing.Size(606, 21);
            this.CB_ObexObject.TabIndex = 30;
            // 
            // BT_OBEXCancel
            // 
            this.BT_OBEXCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BT_OBEXCancel.Enabled = false;
            this.BT_OBEXCancel.Location = new System.Drawing.Point(638, 104);
            this.BT_OBEXCancel.Name = "BT_OBEXCancel";
            this.BT_OBEXCancel.Size = new System.Drawing.Size(84, 23);
            this.BT_OBEXCancel.TabIndex = 29;
            this.BT_OBEXCancel.Text = "Cancel";
            this.BT_OBEXCancel.UseVisualStyleBackColor = true;
            this.BT_OBEXCancel.Click += new System.EventHandler(this.BT_OBEXCancel_Click);
            // 
            // BT_SetOutputFile
            // 
            this.BT_SetOutputFile.Location = new System.Drawing.Point(112, 88);
            this.BT_SetOutputFile.Name = "BT_SetOutputFile";
            this.BT_SetOutputFile.Size = new System.Drawing.Size(80, 23);
            this.BT_SetOutputFile.TabIndex = 28;
            this.BT_SetOutputFile.Text = "Change file";
            this.BT_SetOutputFile.UseVisualStyleBackColor = true;
            this.BT_SetOutputFile.Click += new System.EventHandler(this.BT_SetOutputFile_Click);
            // 
            // L_OutputFileName
            // 
            this.L_OutputFileName.AutoSize = true;
            this.L_OutputFileName.Location = new System.Drawing.Point(198, 64);
            this.L_OutputFileName.Name = "L_OutputFileName";
            this.L_OutputFileName.Size = new System.Drawing.Size(0, 13);
            this.L_OutputFileName.TabIndex = 27;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(11, 93);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(71, 13);
            this.label7.TabIndex = 26;
            this.label7.Text = "Output to file";
            // 
            // ME_OBEXResponse
            // 
            this.ME_OBEXResponse.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ME_OBEXResponse.Location = new System.Drawing.Point(14, 162);
            this.ME_OBEXResponse.Name = "ME_OBEXResponse";
            this.ME_OBEXResponse.Properties.ReadOnly = true;
            this.ME_OBEXResponse.Size = new System.Drawing.Size(708, 47);
            this.ME_OBEXResponse.TabIndex = 25;
            // 
            // BT_OBEXSend
            // 
            this.BT_OBEXSend.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BT_OBEXSend.Location = new System.Drawing.Point(638, 133);
            this.BT_OBEXSend.Name = "BT_OBEXSend";
            this.BT_OBEXSend.Size = new System.Drawing.Size(84, 23);
            this.BT_OBEXSend.TabIndex = 24;
            this.BT_OBEXSend.Text = "Send";
            this.BT_OBEXSend.UseVisualStyleBackColor = true;
            this.BT_OBEXSend.Click += new System.EventHandler(this.BT_OBEXSend_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(11, 146);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(54, 13);
            this.label8.TabIndex = 20;
            this.label8.Text = "Response";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(172, 69);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(20, 13);
            this.label9.TabIndex = 19;
            this.label9.Text = "ms";
            // 
            // UD_OBEXTimeout
            // 
            this.UD_OBEXTimeout.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.UD_OBEXTimeout.Location = new System.Drawing.Point(112, 65);
            this.UD_OBEXTimeout.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.UD_OBEXTimeout.Name = "UD_OBEXTimeout";
            this.UD_OBEXTimeout.Size = new System.Drawing.Size(54, 21);
            this.UD_OBEXTimeout.TabIndex = 18;
            this.UD_OBEXTimeout.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(11, 68);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(93, 13);
            this.label10.TabIndex = 17;
            this.label10.Text = "Command timeout";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(11, 15);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(66, 13);
            this.label12.TabIndex = 13;
            this.label12.Text = "OBEX object";
            // 
            // FTerminal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(731, 530);
            this.Controls.Add(this.LB_Monitor);
            this.Controls.Add(this.SS_Monitor);
            this.Controls.Add(this.splitterControl1);
            this.Controls.Add(this.TC_ComunicationProtocols);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FTerminal";
            this.Text = "Terminal";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FTerminal_FormClosing);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TB_Response.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_TimeOut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_RepeateOnError)).EndInit();
            this.SS_Monitor.ResumeLayout(false);
            this.SS_Monitor.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TC_ComunicationProtocols)).EndInit();
            this.TC_ComunicationProtocols.ResumeLayout(false);
            this.TP_AT.ResumeLayout(false);
            this.TP_OBEX.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ME_OBEXResponse.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UD_OBEXTimeout)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ListBox LB_Monitor;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button BT_Send;
        private System.Windows.Forms.CheckBox CB_UseGSMModule;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown NUD_TimeOut;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox TB_Command;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown NUD_RepeateOnError;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraEditors.SplitterControl splitterControl1;
        private System.Windows.Forms.StatusStrip SS_Monitor;
        private System.Windows.Forms.ToolStripStatusLabel TSSL_CommunicationMode;
        private System.Windows.Forms.ToolStripDropDownButton TSDB_Show;
        private System.Windows.Forms.ToolStripMenuItem TSMI_DATA;
        private System.Windows.Forms.ToolStripMenuItem TSMI_ERROR;
        private DevExpress.XtraEditors.MemoEdit TB_Response;
        private System.Windows.Forms.Button BT_LockUnlockGSMModule;
        private DevExpress.XtraTab.XtraTabControl TC_ComunicationProtocols;
        private DevExpress.XtraTab.XtraTabPage TP_AT;
        private DevExpress.XtraTab.XtraTabPage TP_OBEX;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button BT_SetOutputFile;
        private System.Windows.Forms.Label L_OutputFileName;
        private System.Windows.Forms.Label label7;
        private DevExpress.XtraEditors.MemoEdit ME_OBEXResponse;
        private System.Windows.Forms.Button BT_OBEXSend;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.NumericUpDown UD_OBEXTimeout;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.SaveFileDialog SFD_OutputFile;
        private System.Windows.Forms.Button BT_OBEXCancel;
        private System.Windows.Forms.ComboBox CB_ObexObject;
        private System.Windows.Forms.TextBox TB_ObexParameter;
        private System.Windows.Forms.ComboBox CB_ObexParameterType;
        private System.Windows.Forms.Label L_ObexParameter;
    }
}
