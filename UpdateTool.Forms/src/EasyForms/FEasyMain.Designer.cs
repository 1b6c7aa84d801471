using DevExpress.XtraEditors;
namespace UpdateTool.Forms.EasyForms
{
    partial class FEasyMain
    {


        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FEasyMain));
            this.TC_Main = new DevExpress.XtraTab.XtraTabControl();
            this.TP_Welcome = new DevExpress.XtraTab.XtraTabPage();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.PB_Dot1 = new System.Windows.Forms.PictureBox();
            this.LC_DataCable = new DevExpress.XtraEditors.LabelControl();
            this.LC_Connect = new DevExpress.XtraEditors.LabelControl();
            this.LC_WelcomeSubHeader = new DevExpress.XtraEditors.LabelControl();
            this.CE_ExpressUpdate = new DevExpress.XtraEditors.CheckEdit();
            this.LC_WelcomeMessage = new DevExpress.XtraEditors.LabelControl();
            this.LC_WelcomeHeader = new DevExpress.XtraEditors.LabelControl();
            this.PB_VerticalImage = new System.Windows.Forms.PictureBox();
            this.TP_ExpressUpdate = new DevExpress.XtraTab.XtraTabPage();
            this.PC_Details = new DevExpress.XtraEditors.PanelControl();
            this.ME_Log = new DevExpress.XtraEditors.MemoEdit();
            this.P_Header = new System.Windows.Forms.Panel();
            this.PB_DetailsTogle = new System.Windows.Forms.PictureBox();
            this.LC_UpdateMainStep = new DevExpress.XtraEditors.LabelControl();
            this.PB_Main = new DevExpress.XtraEditors.ProgressBarControl();
            this.LC_UpdateMainMessage = new DevExpress.XtraEditors.LabelControl();
            this.TP_Configuration = new DevExpress.XtraTab.XtraTabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.P_CfgHeader = new System.Windows.Forms.Panel();
            this.PB_ConfigurationAdvanced = new System.Windows.Forms.PictureBox();
            this.LC_ConfigureYourDevice = new DevExpress.XtraEditors.LabelControl();
            this.L_Header = new System.Windows.Forms.Label();
            this.MPBC_UpdatingConfiguration = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            this.P_ConfigurationTable = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.L_DeviceName = new System.Windows.Forms.Label();
            this.L_NewValue = new System.Windows.Forms.Label();
            this.SC_Updates = new DevExpress.XtraEditors.XtraScrollableControl();
            this.L_CurrentValue = new System.Windows.Forms.Label();
            this.TP_Result = new DevExpress.XtraTab.XtraTabPage();
            this.LC_ResultDetails = new DevExpress.XtraEditors.LabelControl();
            this.PB_TogleResultDetails = new System.Windows.Forms.PictureBox();
            this.P_ResultDetails = new System.Windows.Forms.Panel();
            this.SC_Result = new DevExpress.XtraEditors.XtraScrollableControl();
            this.L_UpdatedTo = new System.Windows.Forms.Label();
            this.L_UpdatedFrom = new System.Windows.Forms.Label();
            this.LC_ResultSubMain = new DevExpress.XtraEditors.LabelControl();
            this.LC_ResultMain = new DevExpress.XtraEditors.LabelControl();
            this.TP_Password = new DevExpress.XtraTab.XtraTabPage();
            this.LC_PasswordRequired = new DevExpress.XtraEditors.LabelControl();
            this.TB_Password = new System.Windows.Forms.TextBox();
            this.L_AuthorizationPassword = new System.Windows.Forms.Label();
            this.PC_Bottom = new DevExpress.XtraEditors.PanelControl();
            this.LC_UpdateToolVersion = new DevExpress.XtraEditors.LabelControl();
            this.IC_UpdateTool = new DevExpress.Utils.ImageCollection(this.components);
            this.SB_Previous = new DevExpress.XtraEditors.SimpleButton();
            this.SB_Next = new DevExpress.XtraEditors.SimpleButton();
            this.SB_Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.TTC_UpdateTool = new DevExpress.Utils.ToolTipController(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.TC_Main)).BeginInit();
            this.TC_Main.SuspendLayout();
            this.TP_Welcome.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_Dot1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CE_ExpressUpdate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_VerticalImage)).BeginInit();
            this.TP_ExpressUpdate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PC_Details)).BeginInit();
            this.PC_Details.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ME_Log.Properties)).BeginInit();
            this.P_Header.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PB_DetailsTogle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_Main.Properties)).BeginInit();
            this.TP_Configuration.SuspendLayout();
            this.P_CfgHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PB_ConfigurationAdvanced)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MPBC_UpdatingConfiguration.Properties)).BeginInit();
            this.P_ConfigurationTable.SuspendLayout();
            this.TP_Result.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PB_TogleResultDetails)).BeginInit();
            this.P_ResultDetails.SuspendLayout();
            this.TP_Password.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PC_Bottom)).BeginInit();
            this.PC_Bottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.IC_UpdateTool)).BeginInit();
            this.SuspendLayout();
            // 
            // TC_Main
            // 
            this.TC_Main.Appearance.BackColor = System.Drawing.Color.White;
            this.TC_Main.Appearance.Options.UseBackColor = true;
            this.TC_Main.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.TC_Main.BorderStylePage = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.TC_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TC_Main.HeaderButtonsShowMode = DevExpress.XtraTab.TabButtonShowMode.Never;
            this.TC_Main.Location = new System.Drawing.Point(0, 0);
            this.TC_Main.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.TC_Main.LookAndFeel.UseDefaultLookAndFeel = false;
            this.TC_Main.Name = "TC_Main";
            this.TC_Main.SelectedTabPage = this.TP_Welcome;
            this.TC_Main.Size = new System.Drawing.Size(692, 415);
            this.TC_Main.TabIndex = 0;
            this.TC_Main.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.TP_Welcome,
            this.TP_ExpressUpdate,
            this.TP_Configuration,
            this.TP_Result,
            this.TP_Password});
            // 
            // TP_Welcome
            // 
            this.TP_Welcome.Appearance.PageClient.BackColor = System.Drawing.Color.White;
            this.TP_Welcome.Appearance.PageClient.Options.UseBackColor = true;
            this.TP_Welcome.Controls.Add(this.pictureBox1);
            this.TP_Welcome.Controls.Add(this.PB_Dot1);
            this.TP_Welcome.Controls.Add(this.LC_DataCable);
            this.TP_Welcome.Controls.Add(this.LC_Connect);
            this.TP_Welcome.Controls.Add(this.LC_WelcomeSubHeader);
            this.TP_Welcome.Controls.Add(this.CE_ExpressUpdate);
            this.TP_Welcome.Controls.Add(this.LC_WelcomeMessage);
            this.TP_Welcome.Controls.Add(this.LC_WelcomeHeader);
            this.TP_Welcome.Controls.Add(this.PB_VerticalImage);
            this.TP_Welcome.Name = "TP_Welcome";
            this.TP_Welcome.Size = new System.Drawing.Size(692, 392);
            this.TP_Welcome.Text = "TP_Welcome";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = global::UpdateTool.Forms.Properties.Resources.bullet_green;
            this.pictureBox1.Location = new System.Drawing.Point(87, 102);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(16, 16);
            this.pictureBox1.TabIndex = 26;
            this.pictureBox1.TabStop = false;
            // 
            // PB_Dot1
            // 
            this.PB_Dot1.BackgroundImage = global::UpdateTool.Forms.Properties.Resources.bullet_green;
            this.PB_Dot1.Location = new System.Drawing.Point(87, 74);
            this.PB_Dot1.Name = "PB_Dot1";
            this.PB_Dot1.Size = new System.Drawing.Size(16, 16);
            this.PB_Dot1.TabIndex = 25;
            this.PB_Dot1.TabStop = false;
            // 
            // LC_DataCable
            // 
            this.LC_DataCable.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.LC_DataCable.Location = new System.Drawing.Point(107, 103);
            this.LC_DataCable.Name = "LC_DataCable";
            this.LC_DataCable.Size = new System.Drawing.Size(78, 13);
            this.LC_DataCable.TabIndex = 24;
            this.LC_DataCable.Text = "LC_DataCable";
            // 
            // LC_Connect
            // 
            this.LC_Connect.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.LC_Connect.Location = new System.Drawing.Point(107, 75);
            this.LC_Connect.Name = "LC_Connect";
            this.LC_Connect.Size = new System.Drawing.Size(66, 13);
            this.LC_Connect.TabIndex = 23;
            this.LC_Connect.Text = "LC_Connect";
            // 
            // LC_WelcomeSubHeader
            // 
            this.LC_WelcomeSubHeader.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.LC_WelcomeSubHeader.Location = new System.Drawing.Point(90, 48);
            this.LC_WelcomeSubHeader.Name = "LC_WelcomeSubHeader";
            this.LC_WelcomeSubHeader.Size = new System.Drawing.Size(134, 13);
            this.LC_WelcomeSubHeader.TabIndex = 22;
            this.LC_WelcomeSubHeader.Text = "LC_WelcomeSubHeader";
            // 
            // CE_ExpressUpdate
            // 
            this.CE_ExpressUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.CE_ExpressUpdate.Location = new System.Drawing.Point(88, 360);
            this.CE_ExpressUpdate.Name = "CE_ExpressUpdate";
            this.CE_ExpressUpdate.Properties.Caption = "CE_ExpressUpdate";
            this.CE_ExpressUpdate.Size = new System.Drawing.Size(595, 19);
            this.CE_ExpressUpdate.TabIndex = 21;
            // 
            // LC_WelcomeMessage
            // 
            this.LC_WelcomeMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.LC_WelcomeMessage.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.LC_WelcomeMessage.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.LC_WelcomeMessage.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.LC_WelcomeMessage.Location = new System.Drawing.Point(90, 131);
            this.LC_WelcomeMessage.Name = "LC_WelcomeMessage";
            this.LC_WelcomeMessage.Size = new System.Drawing.Size(593, 223);
            this.LC_WelcomeMessage.TabIndex = 20;
            this.LC_WelcomeMessage.Text = "LC_WelcomeMessage";
            // 
            // LC_WelcomeHeader
            // 
            this.LC_WelcomeHeader.Appearance.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Bold);
            this.LC_WelcomeHeader.Location = new System.Drawing.Point(90, 14);
            this.LC_WelcomeHeader.Name = "LC_WelcomeHeader";
            this.LC_WelcomeHeader.Size = new System.Drawing.Size(210, 25);
            this.LC_WelcomeHeader.TabIndex = 19;
            this.LC_WelcomeHeader.Text = "LC_WelcomeHeader";
            // 
            // PB_VerticalImage
            // 
            this.PB_VerticalImage.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.PB_VerticalImage.BackColor = System.Drawing.Color.Transparent;
            this.PB_VerticalImage.Image = global::UpdateTool.Forms.Properties.Resources.VALDAVIO_logo;
            this.PB_VerticalImage.Location = new System.Drawing.Point(0, 2);
            this.PB_VerticalImage.Name = "PB_VerticalImage";
            this.PB_VerticalImage.Padding = new System.Windows.Forms.Padding(5);
            this.PB_VerticalImage.Size = new System.Drawing.Size(82, 385);
            this.PB_VerticalImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PB_VerticalImage.TabIndex = 18;
            this.PB_VerticalImage.TabStop = false;
            // 
            // TP_ExpressUpdate
            // 
            this.TP_ExpressUpdate.Appearance.PageClient.BackColor = System.Drawing.SystemColors.Control;
            this.TP_ExpressUpdate.Appearance.PageClient.Options.UseBackColor = true;
            this.TP_ExpressUpdate.Controls.Add(this.PC_Details);
            this.TP_ExpressUpdate.Controls.Add(this.P_Header);
            this.TP_ExpressUpdate.Name = "TP_ExpressUpdate";
            this.TP_ExpressUpdate.Size = new System.Drawing.Size(692, 392);
            this.TP_ExpressUpdate.Text = "TP_ExpressUpdate";
            // 
            // PC_Details
            // 
            this.PC_Details.Appearance.BackColor = System.Drawing.Color.White;
            this.PC_Details.Appearance.Options.UseBackColor = true;
            this.PC_Details.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.PC_Details.Controls.Add(this.ME_Log);
            this.PC_Details.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PC_Details.Location = new System.Drawing.Point(0, 136);
            this.PC_Details.Name = "PC_Details";
            this.PC_Details.Size = new System.Drawing.Size(692, 256);
            this.PC_Details.TabIndex = 28;
            // 
            // ME_Log
            // 
            this.ME_Log.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ME_Log.Location = new System.Drawing.Point(0, 0);
            this.ME_Log.Name = "ME_Log";
            this.ME_Log.Properties.Appearance.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ME_Log.Properties.Appearance.Options.UseFont = true;
            this.ME_Log.Size = new System.Drawing.Size(692, 256);
            this.ME_Log.TabIndex = 25;
            this.ME_Log.Visible = false;
            // 
            // P_Header
            // 
            this.P_Header.BackColor = System.Drawing.Color.White;
            this.P_Header.Controls.Add(this.PB_DetailsTogle);
            this.P_Header.Controls.Add(this.LC_UpdateMainStep);
            this.P_Header.Controls.Add(this.PB_Main);
            this.P_Header.Controls.Add(this.LC_UpdateMainMessage);
            this.P_Header.Dock = System.Windows.Forms.DockStyle.Top;
            this.P_Header.Location = new System.Drawing.Point(0, 0);
            this.P_Header.Name = "P_Header";
            this.P_Header.Size = new System.Drawing.Size(692, 136);
            this.P_Header.TabIndex = 27;
            // 
            // PB_DetailsTogle
            // 
            this.PB_DetailsTogle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PB_DetailsTogle.BackgroundImage = global::UpdateTool.Forms.Properties.Resources.list_add;
            this.PB_DetailsTogle.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.PB_DetailsTogle.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PB_DetailsTogle.Location = new System.Drawing.Point(652, 99);
            this.PB_DetailsTogle.Name = "PB_DetailsTogle";
            this.PB_DetailsTogle.Size = new System.Drawing.Size(34, 32);
            this.PB_DetailsTogle.TabIndex = 26;
            this.PB_DetailsTogle.TabStop = false;
            this.PB_DetailsTogle.Tag = "0";
            this.PB_DetailsTogle.Click += new System.EventHandler(this.PB_DetailsTogle_Click);
            // 
            // LC_UpdateMainStep
            // 
            this.LC_UpdateMainStep.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.LC_UpdateMainStep.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.LC_UpdateMainStep.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.LC_UpdateMainStep.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.LC_UpdateMainStep.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.LC_UpdateMainStep.Location = new System.Drawing.Point(53, 72);
            this.LC_UpdateMainStep.Name = "LC_UpdateMainStep";
            this.LC_UpdateMainStep.Padding = new System.Windows.Forms.Padding(5);
            this.LC_UpdateMainStep.Size = new System.Drawing.Size(592, 25);
            this.LC_UpdateMainStep.TabIndex = 21;
            this.LC_UpdateMainStep.Text = "LC_UpdateMainStep";
            // 
            // PB_Main
            // 
            this.PB_Main.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.PB_Main.Location = new System.Drawing.Point(94, 101);
            this.PB_Main.Name = "PB_Main";
            this.PB_Main.Size = new System.Drawing.Size(507, 29);
            this.PB_Main.TabIndex = 0;
            // 
            // LC_UpdateMainMessage
            // 
            this.LC_UpdateMainMessage.Appearance.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Bold);
            this.LC_UpdateMainMessage.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.LC_UpdateMainMessage.Location = new System.Drawing.Point(14, 14);
            this.LC_UpdateMainMessage.Name = "LC_UpdateMainMessage";
            this.LC_UpdateMainMessage.Padding = new System.Windows.Forms.Padding(5);
            this.LC_UpdateMainMessage.Size = new System.Drawing.Size(296, 41);
            this.LC_UpdateMainMessage.TabIndex = 22;
            this.LC_UpdateMainMessage.Text = "LC_UpdateMainMessage";
            // 
            // TP_Configuration
            // 
            this.TP_Configuration.Appearance.PageClient.BackColor = System.Drawing.Color.White;
            this.TP_Configuration.Appearance.PageClient.Options.UseBackColor = true;
            this.TP_Configuration.Controls.Add(this.panel1);
            this.TP_Configuration.Controls.Add(this.P_CfgHeader);
            this.TP_Configuration.Controls.Add(this.MPBC_UpdatingConfiguration);
            this.TP_Configuration.Controls.Add(this.P_ConfigurationTable);
            this.TP_Configuration.Name = "TP_Configuration";
            this.TP_Configuration.Size = new System.Drawing.Size(692, 392);
            this.TP_Configuration.Text = "TP_SelectFirmware";
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.Silver;
            this.panel1.Location = new System.Drawing.Point(15, 367);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(656, 1);
            this.panel1.TabIndex = 39;
            // 
            // P_CfgHeader
            // 
            this.P_CfgHeader.Controls.Add(this.PB_ConfigurationAdvanced);
            this.P_CfgHeader.Controls.Add(this.LC_ConfigureYourDevice);
            this.P_CfgHeader.Controls.Add(this.L_Header);
            this.P_CfgHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.P_CfgHeader.Location = new System.Drawing.Point(0, 0);
            this.P_CfgHeader.Name = "P_CfgHeader";
            this.P_CfgHeader.Size = new System.Drawing.Size(692, 72);
            this.P_CfgHeader.TabIndex = 41;
            // 
            // PB_ConfigurationAdvanced
            // 
            this.PB_ConfigurationAdvanced.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PB_ConfigurationAdvanced.BackgroundImage = global::UpdateTool.Forms.Properties.Resources.list_remove;
            this.PB_ConfigurationAdvanced.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.PB_ConfigurationAdvanced.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PB_ConfigurationAdvanced.Location = new System.Drawing.Point(646, 37);
            this.PB_ConfigurationAdvanced.Name = "PB_ConfigurationAdvanced";
            this.PB_ConfigurationAdvanced.Size = new System.Drawing.Size(34, 32);
            this.PB_ConfigurationAdvanced.TabIndex = 38;
            this.PB_ConfigurationAdvanced.TabStop = false;
            this.PB_ConfigurationAdvanced.Tag = "0";
            this.PB_ConfigurationAdvanced.Click += new System.EventHandler(this.PB_ConfigurationAdvanced_Click);
            // 
            // LC_ConfigureYourDevice
            // 
            this.LC_ConfigureYourDevice.Appearance.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Bold);
            this.LC_ConfigureYourDevice.Location = new System.Drawing.Point(14, 14);
            this.LC_ConfigureYourDevice.Name = "LC_ConfigureYourDevice";
            this.LC_ConfigureYourDevice.Size = new System.Drawing.Size(258, 25);
            this.LC_ConfigureYourDevice.TabIndex = 40;
            this.LC_ConfigureYourDevice.Text = "LC_ConfigureYourDevice";
            // 
            // L_Header
            // 
            this.L_Header.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.L_Header.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.L_Header.Location = new System.Drawing.Point(14, 46);
            this.L_Header.Name = "L_Header";
            this.L_Header.Size = new System.Drawing.Size(626, 23);
            this.L_Header.TabIndex = 35;
            this.L_Header.Text = "L_Header";
            this.L_Header.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // MPBC_UpdatingConfiguration
            // 
            this.MPBC_UpdatingConfiguration.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.MPBC_UpdatingConfiguration.EditValue = "MPBC_UpdatingConfiguration";
            this.MPBC_UpdatingConfiguration.Location = new System.Drawing.Point(11, 371);
            this.MPBC_UpdatingConfiguration.Name = "MPBC_UpdatingConfiguration";
            this.MPBC_UpdatingConfiguration.Properties.ProgressAnimationMode = DevExpress.Utils.Drawing.ProgressAnimationMode.Cycle;
            this.MPBC_UpdatingConfiguration.Properties.ShowTitle = true;
            this.MPBC_UpdatingConfiguration.Size = new System.Drawing.Size(662, 18);
            this.MPBC_UpdatingConfiguration.TabIndex = 39;
            this.MPBC_UpdatingConfiguration.Visible = false;
            // 
            // P_ConfigurationTable
            // 
            this.P_ConfigurationTable.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.P_ConfigurationTable.Controls.Add(this.panel2);
            this.P_ConfigurationTable.Controls.Add(this.L_DeviceName);
            this.P_ConfigurationTable.Controls.Add(this.L_NewValue);
            this.P_ConfigurationTable.Controls.Add(this.SC_Updates);
            this.P_ConfigurationTable.Controls.Add(this.L_CurrentValue);
            this.P_ConfigurationTable.Location = new System.Drawing.Point(12, 78);
            this.P_ConfigurationTable.Name = "P_ConfigurationTable";
            this.P_ConfigurationTable.Size = new System.Drawing.Size(662, 291);
            this.P_ConfigurationTable.TabIndex = 37;
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.BackColor = System.Drawing.Color.Silver;
            this.panel2.Location = new System.Drawing.Point(2, 24);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(656, 1);
            this.panel2.TabIndex = 40;
            // 
            // L_DeviceName
            // 
            this.L_DeviceName.BackColor = System.Drawing.Color.Transparent;
            this.L_DeviceName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.L_DeviceName.Location = new System.Drawing.Point(1, 5);
            this.L_DeviceName.Name = "L_DeviceName";
            this.L_DeviceName.Size = new System.Drawing.Size(134, 17);
            this.L_DeviceName.TabIndex = 32;
            this.L_DeviceName.Text = "L_DeviceName";
            this.L_DeviceName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // L_NewValue
            // 
            this.L_NewValue.BackColor = System.Drawing.Color.Transparent;
            this.L_NewValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.L_NewValue.Location = new System.Drawing.Point(381, 5);
            this.L_NewValue.Name = "L_NewValue";
            this.L_NewValue.Size = new System.Drawing.Size(271, 20);
            this.L_NewValue.TabIndex = 34;
            this.L_NewValue.Text = "L_NewValue";
            this.L_NewValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // SC_Updates
            // 
            this.SC_Updates.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.SC_Updates.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.SC_Updates.Appearance.Options.UseBackColor = true;
            this.SC_Updates.Location = new System.Drawing.Point(3, 25);
            this.SC_Updates.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.SC_Updates.LookAndFeel.UseDefaultLookAndFeel = false;
            this.SC_Updates.Name = "SC_Updates";
            this.SC_Updates.Size = new System.Drawing.Size(656, 264);
            this.SC_Updates.TabIndex = 36;
            // 
            // L_CurrentValue
            // 
            this.L_CurrentValue.BackColor = System.Drawing.Color.Transparent;
            this.L_CurrentValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.L_CurrentValue.ForeColor = System.Drawing.SystemColors.ControlText;
            this.L_CurrentValue.Location = new System.Drawing.Point(140, 5);
            this.L_CurrentValue.Name = "L_CurrentValue";
            this.L_CurrentValue.Size = new System.Drawing.Size(235, 20);
            this.L_CurrentValue.TabIndex = 33;
            this.L_CurrentValue.Text = "L_CurrentValue";
            this.L_CurrentValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TP_Result
            // 
            this.TP_Result.Appearance.PageClient.BackColor = System.Drawing.Color.White;
            this.TP_Result.Appearance.PageClient.Options.UseBackColor = true;
            this.TP_Result.Controls.Add(this.LC_ResultDetails);
            this.TP_Result.Controls.Add(this.PB_TogleResultDetails);
            this.TP_Result.Controls.Add(this.P_ResultDetails);
            this.TP_Result.Controls.Add(this.LC_ResultSubMain);
            this.TP_Result.Controls.Add(this.LC_ResultMain);
            this.TP_Result.Name = "TP_Result";
            this.TP_Result.Size = new System.Drawing.Size(692, 392);
            this.TP_Result.Text = "TP_Result";
            // 
            // LC_ResultDetails
            // 
            this.LC_ResultDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.LC_ResultDetails.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.LC_ResultDetails.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.LC_ResultDetails.Location = new System.Drawing.Point(14, 334);
            this.LC_ResultDetails.Name = "LC_ResultDetails";
            this.LC_ResultDetails.Size = new System.Drawing.Size(660, 52);
            this.LC_ResultDetails.TabIndex = 26;
            this.LC_ResultDetails.Text = "LC_ResultDetails";
            // 
            // PB_TogleResultDetails
            // 
            this.PB_TogleResultDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PB_TogleResultDetails.BackgroundImage = global::UpdateTool.Forms.Properties.Resources.list_add;
            this.PB_TogleResultDetails.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.PB_TogleResultDetails.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PB_TogleResultDetails.Location = new System.Drawing.Point(638, 54);
            this.PB_TogleResultDetails.Name = "PB_TogleResultDetails";
            this.PB_TogleResultDetails.Size = new System.Drawing.Size(34, 32);
            this.PB_TogleResultDetails.TabIndex = 27;
            this.PB_TogleResultDetails.TabStop = false;
            this.PB_TogleResultDetails.Tag = "0";
            this.PB_TogleResultDetails.Click += new System.EventHandler(this.PB_TogleResultDetails_Click);
            // 
            // P_ResultDetails
            // 
            this.P_ResultDetails.Controls.Add(this.SC_Result);
            this.P_ResultDetails.Controls.Add(this.L_UpdatedTo);
            this.P_ResultDetails.Controls.Add(this.L_UpdatedFrom);
            this.P_ResultDetails.Location = new System.Drawing.Point(14, 92);
            this.P_ResultDetails.Name = "P_ResultDetails";
            this.P_ResultDetails.Size = new System.Drawing.Size(658, 236);
            this.P_ResultDetails.TabIndex = 26;
            // 
            // SC_Result
            // 
            this.SC_Result.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.SC_Result.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.SC_Result.Appearance.Options.UseBackColor = true;
            this.SC_Result.Location = new System.Drawing.Point(1, 22);
            this.SC_Result.Name = "SC_Result";
            this.SC_Result.Size = new System.Drawing.Size(656, 211);
            this.SC_Result.TabIndex = 37;
            // 
            // L_UpdatedTo
            // 
            this.L_UpdatedTo.BackColor = System.Drawing.Color.Transparent;
            this.L_UpdatedTo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.L_UpdatedTo.Location = new System.Drawing.Point(395, 3);
            this.L_UpdatedTo.Name = "L_UpdatedTo";
            this.L_UpdatedTo.Size = new System.Drawing.Size(218, 16);
            this.L_UpdatedTo.TabIndex = 36;
            this.L_UpdatedTo.Text = "Updated to";
            this.L_UpdatedTo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // L_UpdatedFrom
            // 
            this.L_UpdatedFrom.BackColor = System.Drawing.Color.Transparent;
            this.L_UpdatedFrom.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.L_UpdatedFrom.ForeColor = System.Drawing.SystemColors.ControlText;
            this.L_UpdatedFrom.Location = new System.Drawing.Point(149, 3);
            this.L_UpdatedFrom.Name = "L_UpdatedFrom";
            this.L_UpdatedFrom.Size = new System.Drawing.Size(166, 16);
            this.L_UpdatedFrom.TabIndex = 35;
            this.L_UpdatedFrom.Text = "Updated from";
            this.L_UpdatedFrom.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LC_ResultSubMain
            // 
            this.LC_ResultSubMain.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.LC_ResultSubMain.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.LC_ResultSubMain.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.LC_ResultSubMain.Location = new System.Drawing.Point(14, 54);
            this.LC_ResultSubMain.Name = "LC_ResultSubMain";
            this.LC_ResultSubMain.Size = new System.Drawing.Size(615, 32);
            this.LC_ResultSubMain.TabIndex = 24;
            this.LC_ResultSubMain.Text = "LC_ResultSubMain-------------------------------------------------------------------" +
                "------------------------";
            // 
            // LC_ResultMain
            // 
            this.LC_ResultMain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.LC_ResultMain.Appearance.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Bold);
            this.LC_ResultMain.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.Word;
            this.LC_ResultMain.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.LC_ResultMain.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.LC_ResultMain.Location = new System.Drawing.Point(14, 3);
            this.LC_ResultMain.Name = "LC_ResultMain";
            this.LC_ResultMain.Size = new System.Drawing.Size(618, 57);
            this.LC_ResultMain.TabIndex = 23;
            this.LC_ResultMain.Text = "LC_ResultMain";
            // 
            // TP_Password
            // 
            this.TP_Password.Appearance.PageClient.BackColor = System.Drawing.Color.White;
            this.TP_Password.Appearance.PageClient.Options.UseBackColor = true;
            this.TP_Password.Controls.Add(this.LC_PasswordRequired);
            this.TP_Password.Controls.Add(this.TB_Password);
            this.TP_Password.Controls.Add(this.L_AuthorizationPassword);
            this.TP_Password.Name = "TP_Password";
            this.TP_Password.Size = new System.Drawing.Size(692, 392);
            this.TP_Password.Text = "TP_Password";
            // 
            // LC_PasswordRequired
            // 
            this.LC_PasswordRequired.Appearance.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Bold);
            this.LC_PasswordRequired.Location = new System.Drawing.Point(12, 16);
            this.LC_PasswordRequired.Name = "LC_PasswordRequired";
            this.LC_PasswordRequired.Size = new System.Drawing.Size(235, 25);
            this.LC_PasswordRequired.TabIndex = 24;
            this.LC_PasswordRequired.Text = "LC_PasswordRequired";
            // 
            // TB_Password
            // 
            this.TB_Password.Location = new System.Drawing.Point(252, 162);
            this.TB_Password.MaxLength = 64;
            this.TB_Password.Name = "TB_Password";
            this.TB_Password.PasswordChar = '*';
            this.TB_Password.Size = new System.Drawing.Size(176, 21);
            this.TB_Password.TabIndex = 12;
            this.TB_Password.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TB_Password_KeyDown);
            // 
            // L_AuthorizationPassword
            // 
            this.L_AuthorizationPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.L_AuthorizationPassword.AutoSize = true;
            this.L_AuthorizationPassword.Location = new System.Drawing.Point(249, 142);
            this.L_AuthorizationPassword.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.L_AuthorizationPassword.Name = "L_AuthorizationPassword";
            this.L_AuthorizationPassword.Size = new System.Drawing.Size(134, 13);
            this.L_AuthorizationPassword.TabIndex = 11;
            this.L_AuthorizationPassword.Text = "L_AuhthorizationPassword";
            this.L_AuthorizationPassword.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PC_Bottom
            // 
            this.PC_Bottom.Controls.Add(this.LC_UpdateToolVersion);
            this.PC_Bottom.Controls.Add(this.SB_Previous);
            this.PC_Bottom.Controls.Add(this.SB_Next);
            this.PC_Bottom.Controls.Add(this.SB_Cancel);
            this.PC_Bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PC_Bottom.Location = new System.Drawing.Point(0, 415);
            this.PC_Bottom.Name = "PC_Bottom";
            this.PC_Bottom.Size = new System.Drawing.Size(692, 38);
            this.PC_Bottom.TabIndex = 1;
            // 
            // LC_UpdateToolVersion
            // 
            this.LC_UpdateToolVersion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.LC_UpdateToolVersion.Appearance.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Italic);
            this.LC_UpdateToolVersion.Appearance.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.LC_UpdateToolVersion.Appearance.ImageList = this.IC_UpdateTool;
            this.LC_UpdateToolVersion.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.LC_UpdateToolVersion.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftBottom;
            this.LC_UpdateToolVersion.Location = new System.Drawing.Point(4, 24);
            this.LC_UpdateToolVersion.Name = "LC_UpdateToolVersion";
            this.LC_UpdateToolVersion.Size = new System.Drawing.Size(96, 11);
            this.LC_UpdateToolVersion.TabIndex = 3;
            this.LC_UpdateToolVersion.Text = "LC_UpdateToolVersion";
            this.LC_UpdateToolVersion.Click += new System.EventHandler(this.LC_UpdateToolVersion_Click);
            // 
            // IC_UpdateTool
            // 
            this.IC_UpdateTool.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("IC_UpdateTool.ImageStream")));
            // 
            // SB_Previous
            // 
            this.SB_Previous.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.SB_Previous.Location = new System.Drawing.Point(380, 9);
            this.SB_Previous.Name = "SB_Previous";
            this.SB_Previous.Size = new System.Drawing.Size(96, 23);
            this.SB_Previous.TabIndex = 2;
            this.SB_Previous.Text = "SB_Previous";
            this.SB_Previous.Click += new System.EventHandler(this.SB_Previous_Click);
            // 
            // SB_Next
            // 
            this.SB_Next.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.SB_Next.Location = new System.Drawing.Point(482, 9);
            this.SB_Next.Name = "SB_Next";
            this.SB_Next.Size = new System.Drawing.Size(96, 23);
            this.SB_Next.TabIndex = 1;
            this.SB_Next.Text = "SB_Next";
            this.SB_Next.Click += new System.EventHandler(this.SB_Next_Click);
            // 
            // SB_Cancel
            // 
            this.SB_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.SB_Cancel.Location = new System.Drawing.Point(584, 9);
            this.SB_Cancel.Name = "SB_Cancel";
            this.SB_Cancel.Size = new System.Drawing.Size(96, 23);
            this.SB_Cancel.TabIndex = 0;
            this.SB_Cancel.Text = "SB_Cancel";
            this.SB_Cancel.Click += new System.EventHandler(this.SB_Cancel_Click);
            // 
            // FEasyMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(692, 453);
            this.Controls.Add(this.TC_Main);
            this.Controls.Add(this.PC_Bottom);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(698, 478);
            this.Name = "FEasyMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = " ";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FEasyMain_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.TC_Main)).EndInit();
            this.TC_Main.ResumeLayout(false);
            this.TP_Welcome.ResumeLayout(false);
            this.TP_Welcome.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_Dot1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CE_ExpressUpdate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_VerticalImage)).EndInit();
            this.TP_ExpressUpdate.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PC_Details)).EndInit();
            this.PC_Details.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ME_Log.Properties)).EndInit();
            this.P_Header.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PB_DetailsTogle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_Main.Properties)).EndInit();
            this.TP_Configuration.ResumeLayout(false);
            this.P_CfgHeader.ResumeLayout(false);
            this.P_CfgHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PB_ConfigurationAdvanced)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MPBC_UpdatingConfiguration.Properties)).EndInit();
            this.P_ConfigurationTable.ResumeLayout(false);
            this.TP_Result.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PB_TogleResultDetails)).EndInit();
            this.P_ResultDetails.ResumeLayout(false);
            this.TP_Password.ResumeLayout(false);
            this.TP_Password.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PC_Bottom)).EndInit();
            this.PC_Bottom.ResumeLayout(false);
            this.PC_Bottom.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.IC_UpdateTool)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private DevExpress.XtraTab.XtraTabControl TC_Main;
        private DevExpress.XtraTab.XtraTabPage TP_Welcome;
        private DevExpress.XtraTab.XtraTabPage TP_ExpressUpdate;
        private DevExpress.XtraEditors.PanelControl PC_Bottom;
        private DevExpress.XtraEditors.SimpleButton SB_Cancel;
        private DevExpress.XtraEditors.SimpleButton SB_Previous;
        private DevExpress.XtraEditors.SimpleButton SB_Next;
        private DevExpress.XtraEditors.LabelControl LC_WelcomeMessage;
        private DevExpress.XtraEditors.LabelControl LC_WelcomeHeader;
        private System.Windows.Forms.PictureBox PB_VerticalImage;
        private DevExpress.XtraEditors.CheckEdit CE_ExpressUpdate;
        private DevExpress.XtraEditors.LabelControl LC_UpdateMainMessage;
        private DevExpress.XtraEditors.LabelControl LC_UpdateMainStep;
        private DevExpress.XtraEditors.ProgressBarControl PB_Main;
        private System.Windows.Forms.Panel P_Header;
        private DevExpress.XtraEditors.MemoEdit ME_Log;
        private DevExpress.XtraTab.XtraTabPage TP_Configuration;
        private DevExpress.XtraEditors.LabelControl LC_WelcomeSubHeader;
        private DevExpress.XtraEditors.LabelControl LC_UpdateToolVersion;
        private DevExpress.Utils.ToolTipController TTC_UpdateTool;
        private DevExpress.Utils.ImageCollection IC_UpdateTool;
        private DevExpress.XtraTab.XtraTabPage TP_Result;
        private DevExpress.XtraEditors.LabelControl LC_ResultSubMain;
        private DevExpress.XtraEditors.LabelControl LC_ResultMain;
        private DevExpress.XtraTab.XtraTabPage TP_Password;
        private System.Windows.Forms.TextBox TB_Password;
        private System.Windows.Forms.Label L_AuthorizationPassword;
        private LabelControl LC_PasswordRequired;
        private PanelControl PC_Details;
        private System.Windows.Forms.PictureBox PB_DetailsTogle;
        private System.Windows.Forms.Label L_NewValue;
        private System.Windows.Forms.Label L_Header;
        private System.Windows.Forms.Label L_CurrentValue;
        private DevExpress.XtraEditors.XtraScrollableControl SC_Updates;
        private System.Windows.Forms.Label L_DeviceName;
        private System.Windows.Forms.Panel P_ConfigurationTable;
        private System.Windows.Forms.PictureBox PB_ConfigurationAdvanced;
        private MarqueeProgressBarControl MPBC_UpdatingConfiguration;
        private LabelControl LC_ConfigureYourDevice;
        private System.Windows.Forms.Panel P_CfgHeader;
        private System.Windows.Forms.PictureBox PB_TogleResultDetails;
        private System.Windows.Forms.Panel P_ResultDetails;
        private LabelControl LC_ResultDetails;
        private XtraScrollableControl SC_Result;
        private System.Windows.Forms.Label L_UpdatedTo;
        private System.Windows.Forms.Label L_UpdatedFrom;
        private System.Windows.Forms.PictureBox PB_Dot1;
        private LabelControl LC_DataCable;
        private LabelControl LC_Connect;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
    }
}
