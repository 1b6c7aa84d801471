/*
 * A user control that shows a control panel device's state, lets the user request a new state, and
 * in test mode lights one LED per internal sensor. While the device is online, the panel's
 * CPStateChanged event leads back to showData, which sets the state text, enables the buttons and
 * starts or stops the sensor thread. Button clicks call changeState_runWorker, which runs
 * SetCPState on BW_ChangeState; the completion handler reports errors and re-enables the buttons.
 * The sensor thread subscribes si_SensorActivated, which stamps sensorActivationTimeStamp and
 * turns an LED red. Every 100 ms the thread turns an LED green again once its stamp is more than 2
 * seconds old. Close sets the closing flag and signals sensorMRE so that the thread ends and no
 * new one starts.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using CybeRa.UIBlocks.Interfaces.DeviceManager;
using CybeRa.UIBlocks.TextManager;
using SOLRITOR.Communication;
using SOLRITOR.Communication.Interfaces;
using SOLRITOR.Utils;
using SOLRITOR.Devices.EYE02.Configuration;

namespace CybeRa.UIBlocks.DeviceState.Forms.Blocks
{
    /// <summary>
    /// cControlPanelState implementation. User control for device state tab, shown only for control panel devices.
    /// </summary>
    public class UC_ControlPanel : UC_Base
    {
        // MRE object to control sensor management thread
        private ManualResetEvent sensorMRE = new ManualResetEvent(false);
        // device configuration object
        private iConfigurationDEV deviceConfiguration;
        // control panel object
        private iControlPanelState controlPanel;

        /// <summary>
        /// Set only by Close. While it is true, startSensorManagementThread creates no thread, so a
        /// late showData cannot restart sensor polling on a closing control.
        /// </summary>
        private bool closing = false;

        // handler for sensor activation events
        private dSensorActivated sensorActivatedEventHandler;
        // number of sensor types
        private int sensorCount;
        // all sensor types
        private eSensorType[] sensorTypes;
        // last activation time of each sensor
        private DateTime[] sensorActivationTimeStamp;
        // thread managing sensor LEDs
        private Thread sensorManagementThread;

        #region Component Designer generated code---------------------------------
        /// <summary>
        /// IC_Buttons and dockManager1 are created with this container, so disposing it in Dispose
        /// also disposes them.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.ComponentModel.BackgroundWorker BW_Load;
        /// <summary>
        /// Runs SetCPState off the UI thread. Its DoWork and RunWorkerCompleted handlers are
        /// attached in InitializeComponent.
        /// </summary>
        private System.ComponentModel.BackgroundWorker BW_ChangeState;
        private DevExpress.XtraEditors.GroupControl GC_Header;
        private DevExpress.XtraEditors.SimpleButton SB_Learn;
        private DevExpress.XtraEditors.SimpleButton SB_USB;
        private DevExpress.XtraEditors.SimpleButton SB_Disarm;
        private DevExpress.XtraEditors.SimpleButton SB_Arm;
        /// <summary>
        /// Shows the translated state name written by showData. It is cleared to an empty string in
        /// loadTexts.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl LC_StateV;
        private DevExpress.XtraEditors.LabelControl LC_State;
        private DevExpress.XtraEditors.PanelControl P_Splitter;
        private DevExpress.XtraEditors.SimpleButton SB_Test;
        /// <summary>
        /// Holds four 32x32 images keyed Add, sleep, test and guard at indexes 0 to 3. SB_Learn
        /// uses 0, SB_Disarm 1, SB_Test 2 and SB_Arm 3.
        /// </summary>
        private DevExpress.Utils.ImageCollection IC_Buttons;
        private DevExpress.XtraEditors.SimpleButton SB_Config;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.SimpleButton SB_Report;
        private DevExpress.XtraBars.Docking.DockManager dockManager1;
        /// <summary>
        /// Holds one PictureBox and one label per sensor. showData makes it visible only when the
        /// panel is in FS_TEST and the communication library implements iSensorsInterface.
        /// </summary>
        private DevExpress.XtraEditors.PanelControl P_Sensors;
        private DevExpress.XtraEditors.LabelControl L_Sensors;
        /// <summary>
        /// The sensor PictureBoxes act as LEDs. setSensorLEDColor swaps their BackgroundImage
        /// between the green, red and grey images.
        /// </summary>
        private System.Windows.Forms.PictureBox PB_PIR;
        private DevExpress.XtraEditors.LabelControl L_NOISE;
        private DevExpress.XtraEditors.LabelControl L_GBS;
        private DevExpress.XtraEditors.LabelControl L_SHOCK;
        private DevExpress.XtraEditors.LabelControl L_MIP;
        private DevExpress.XtraEditors.LabelControl L_PIR;
        private System.Windows.Forms.PictureBox PB_NOISE;
        private System.Windows.Forms.PictureBox PB_GBS;
        private System.Windows.Forms.PictureBox PB_SHOCK;
        private System.Windows.Forms.PictureBox PB_MIP;
        /// <summary>
        /// Legend that pairs the grey, green and red LED images with the Disabled, Ready and
        /// Activated captions.
        /// </summary>
        private DevExpress.XtraEditors.PanelControl P_SensorsLegend;
        private DevExpress.XtraEditors.LabelControl L_Help;
        private DevExpress.XtraEditors.LabelControl L_Activated;
        private DevExpress.XtraEditors.LabelControl L_Ready;
        private DevExpress.XtraEditors.LabelControl L_Disabled;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox PB_TILT;
        private DevExpress.XtraEditors.LabelControl L_TILT;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the components container is released here. Child controls are disposed by the
            // Control base class, and the sensor thread is stopped by Close, not here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_ControlPanel));
            this.BW_Load = new System.ComponentModel.BackgroundWorker();
            this.BW_ChangeState = new System.ComponentModel.BackgroundWorker();
            this.GC_Header = new DevExpress.XtraEditors.GroupControl();
            this.P_SensorsLegend = new DevExpress.XtraEditors.PanelControl();
            this.L_Help = new DevExpress.XtraEditors.LabelControl();
            this.L_Activated = new DevExpress.XtraEditors.LabelControl();
            this.L_Ready = new DevExpress.XtraEditors.LabelControl();
            this.L_Disabled = new DevExpress.XtraEditors.LabelControl();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.P_Sensors = new DevExpress.XtraEditors.PanelControl();
            this.PB_NOISE = new System.Windows.Forms.PictureBox();
            this.PB_GBS = new System.Windows.Forms.PictureBox();
            this.PB_SHOCK = new System.Windows.Forms.PictureBox();
            this.PB_MIP = new System.Windows.Forms.PictureBox();
            this.PB_PIR = new System.Windows.Forms.PictureBox();
            this.L_NOISE = new DevExpress.XtraEditors.LabelControl();
            this.L_GBS = new DevExpress.XtraEditors.LabelControl();
            this.L_SHOCK = new DevExpress.XtraEditors.LabelControl();
            this.L_MIP = new DevExpress.XtraEditors.LabelControl();
            this.L_PIR = new DevExpress.XtraEditors.LabelControl();
            this.L_Sensors = new DevExpress.XtraEditors.LabelControl();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.SB_Config = new DevExpress.XtraEditors.SimpleButton();
            this.IC_Buttons = new DevExpress.Utils.ImageCollection(this.components);
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.SB_USB = new DevExpress.XtraEditors.SimpleButton();
            this.SB_Learn = new DevExpress.XtraEditors.SimpleButton();
            this.SB_Report = new DevExpress.XtraEditors.SimpleButton();
            this.SB_Test = new DevExpress.XtraEditors.SimpleButton();
            this.P_Splitter = new DevExpress.XtraEditors.PanelControl();
            this.SB_Disarm = new DevExpress.XtraEditors.SimpleButton();
            this.SB_Arm = new DevExpress.XtraEditors.SimpleButton();
            this.LC_StateV = new DevExpress.XtraEditors.LabelControl();
            this.LC_State = new DevExpress.XtraEditors.LabelControl();
            this.dockManager1 = new DevExpress.XtraBars.Docking.DockManager(this.components);
            this.PB_TILT = new System.Windows.Forms.PictureBox();
            this.L_TILT = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.GC_Header)).BeginInit();
            this.GC_Header.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.P_SensorsLegend)).BeginInit();
            this.P_SensorsLegend.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.P_Sensors)).BeginInit();
            this.P_Sensors.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PB_NOISE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_GBS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_SHOCK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_MIP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_PIR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.IC_Buttons)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.P_Splitter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_TILT)).BeginInit();
            this.SuspendLayout();
            // 
            // BW_ChangeState
            // 
            this.BW_ChangeState.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BW_ChangeState_DoWork);
            this.BW_ChangeState.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.BW_ChangeState_RunWorkerCompleted);
            // 
            // GC_Header
            // 
            this.GC_Header.Appearance.ForeColor = System.Drawing.Color.Transparent;
            this.GC_Header.Appearance.Options.UseForeColor = true;
            this.GC_Header.Controls.Add(this.P_SensorsLegend);
            this.GC_Header.Controls.Add(this.P_Sensors);
            this.GC_Header.Controls.Add(this.panelControl3);
            this.GC_Header.Controls.Add(this.panelControl2);
            this.GC_Header.Controls.Add(this.panelControl1);
            this.GC_Header.Controls.Add(this.P_Splitter);
            this.GC_Header.Controls.Add(this.SB_Disarm);
            this.GC_Header.Controls.Add(this.SB_Arm);
            this.GC_Header.Controls.Add(this.LC_StateV);
            this.GC_Header.Controls.Add(this.LC_State);
            this.GC_Header.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GC_Header.Location = new System.Drawing.Point(0, 0);
            this.GC_Header.Name = "GC_Header";
            this.GC_Header.Size = new System.Drawing.Size(630, 386);
            this.GC_Header.TabIndex = 17;
            this.GC_Header.Text = "GC_Header";
            // 
            // P_SensorsLegend
            // 
            this.P_SensorsLegend.Appearance.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.P_SensorsLegend.Appearance.Options.UseBackColor = true;
            this.P_SensorsLegend.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.P_SensorsLegend.Controls.Add(this.L_Help);
            this.P_SensorsLegend.Controls.Add(this.L_Activated);
            this.P_SensorsLegend.Controls.Add(this.L_Ready);
            this.P_SensorsLegend.Controls.Add(this.L_Disabled);
            this.P_SensorsLegend.Controls.Add(this.pictureBox3);
            this.P_SensorsLegend.Controls.Add(this.pictureBox2);
            this.P_SensorsLegend.Controls.Add(this.pictureBox1);
            this.P_SensorsLegend.Location = new System.Drawing.Point(345, 284);
            this.P_SensorsLegend.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.P_SensorsLegend.LookAndFeel.UseDefaultLookAndFeel = false;
            this.P_SensorsLegend.Name = "P_SensorsLegend";
            this.P_SensorsLegend.Size = new System.Drawing.Size(273, 97);
            this.P_SensorsLegend.TabIndex = 30;
            // 
            // L_Help
            // 
            this.L_Help.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.L_Help.Appearance.ForeColor = System.Drawing.Color.White;
            this.L_Help.Appearance.Options.UseFont = true;
            this.L_Help.Appearance.Options.UseForeColor = true;
            this.L_Help.Appearance.Options.UseTextOptions = true;
            this.L_Help.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.L_Help.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.L_Help.Dock = System.Windows.Forms.DockStyle.Top;
            this.L_Help.Location = new System.Drawing.Point(0, 0);
            this.L_Help.Name = "L_Help";
            this.L_Help.Size = new System.Drawing.Size(273, 23);
            this.L_Help.TabIndex = 23;
            this.L_Help.Text = "Help";
            // 
            // L_Activated
            // 
            this.L_Activated.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.L_Activated.Appearance.ForeColor = System.Drawing.Color.White;
            this.L_Activated.Appearance.Options.UseFont = true;
            this.L_Activated.Appearance.Options.UseForeColor = true;
            this.L_Activated.Location = new System.Drawing.Point(30, 74);
            this.L_Activated.Name = "L_Activated";
            this.L_Activated.Size = new System.Drawing.Size(55, 13);
            this.L_Activated.TabIndex = 22;
            this.L_Activated.Text = "Activated";
            // 
            // L_Ready
            // 
            this.L_Ready.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.L_Ready.Appearance.ForeColor = System.Drawing.Color.White;
            this.L_Ready.Appearance.Options.UseFont = true;
            this.L_Ready.Appearance.Options.UseForeColor = true;
            this.L_Ready.Location = new System.Drawing.Point(30, 50);
            this.L_Ready.Name = "L_Ready";
            this.L_Ready.Size = new System.Drawing.Size(36, 13);
            this.L_Ready.TabIndex = 21;
            this.L_Ready.Text = "Ready";
            // 
            // L_Disabled
            // 
            this.L_Disabled.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.L_Disabled.Appearance.ForeColor = System.Drawing.Color.White;
            this.L_Disabled.Appearance.Options.UseFont = true;
            this.L_Disabled.Appearance.Options.UseForeColor = true;
            this.L_Disabled.Location = new System.Drawing.Point(30, 27);
            this.L_Disabled.Name = "L_Disabled";
            this.L_Disabled.Size = new System.Drawing.Size(48, 13);
            this.L_Disabled.TabIndex = 20;
            this.L_Disabled.Text = "Disabled";
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackgroundImage = Properties.Resources.red_led1;
            this.pictureBox3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox3.Location = new System.Drawing.Point(0, 69);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(24, 23);
            this.pictureBox3.TabIndex = 19;
            this.pictureBox3.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackgroundImage = Properties.Resources.green_led;
            this.pictureBox2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox2.Location = new System.Drawing.Point(0, 46);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(24, 23);
            this.pictureBox2.TabIndex = 18;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = Properties.Resources.grey_led;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox1.Location = new System.Drawing.Point(0, 23);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(24, 23);
            this.pictureBox1.TabIndex = 17;
            this.pictureBox1.TabStop = false;
            // 
            // P_Sensors
            // 
            this.P_Sensors.Appearance.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.P_Sensors.Appearance.Options.UseBackColor = true;
            this.P_Sensors.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.P_Sensors.Controls.Add(this.PB_TILT);
            this.P_Sensors.Controls.Add(this.L_TILT);
            this.P_Sensors.Controls.Add(this.PB_NOISE);
            this.P_Sensors.Controls.Add(this.PB_GBS);
            this.P_Sensors.Controls.Add(this.PB_SHOCK);
            this.P_Sensors.Controls.Add(this.PB_MIP);
            this.P_Sensors.Controls.Add(this.PB_PIR);
            this.P_Sensors.Controls.Add(this.L_NOISE);
            this.P_Sensors.Controls.Add(this.L_GBS);
            this.P_Sensors.Controls.Add(this.L_SHOCK);
            this.P_Sensors.Controls.Add(this.L_MIP);
            this.P_Sensors.Controls.Add(this.L_PIR);
            this.P_Sensors.Controls.Add(this.L_Sensors);
            this.P_Sensors.Location = new System.Drawing.Point(345, 123);
            this.P_Sensors.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.P_Sensors.LookAndFeel.UseDefaultLookAndFeel = false;
            this.P_Sensors.Name = "P_Sensors";
            this.P_Sensors.Size = new System.Drawing.Size(273, 161);
            this.P_Sensors.TabIndex = 29;
            // 
            // PB_NOISE
            // 
            this.PB_NOISE.BackgroundImage = Properties.Resources.green_led;
            this.PB_NOISE.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.PB_NOISE.Location = new System.Drawing.Point(1, 136);
            this.PB_NOISE.Name = "PB_NOISE";
            this.PB_NOISE.Size = new System.Drawing.Size(24, 23);
            this.PB_NOISE.TabIndex = 10;
            this.PB_NOISE.TabStop = false;
            // 
            // PB_GBS
            // 
            this.PB_GBS.BackgroundImage = Properties.Resources.green_led;
            this.PB_GBS.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.PB_GBS.Location = new System.Drawing.Point(1, 113);
            this.PB_GBS.Name = "PB_GBS";
            this.PB_GBS.Size = new System.Drawing.Size(24, 23);
            this.PB_GBS.TabIndex = 9;
            this.PB_GBS.TabStop = false;
            // 
            // PB_SHOCK
            // 
            this.PB_SHOCK.BackgroundImage = Properties.Resources.green_led;
            this.PB_SHOCK.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.PB_SHOCK.Location = new System.Drawing.Point(1, 67);
            this.PB_SHOCK.Name = "PB_SHOCK";
            this.PB_SHOCK.Size = new System.Drawing.Size(24, 23);
            this.PB_SHOCK.TabIndex = 8;
            this.PB_SHOCK.TabStop = false;
            // 
            // PB_MIP
            // 
            this.PB_MIP.BackgroundImage = Properties.Resources.green_led;
            this.PB_MIP.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.PB_MIP.Location = new System.Drawing.Point(1, 44);
            this.PB_MIP.Name = "PB_MIP";
            this.PB_MIP.Size = new System.Drawing.Size(24, 23);
            this.PB_MIP.TabIndex = 7;
            this.PB_MIP.TabStop = false;
            // 
            // PB_PIR
            // 
            this.PB_PIR.BackgroundImage = Properties.Resources.green_led;
            this.PB_PIR.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.PB_PIR.Location = new System.Drawing.Point(1, 21);
            this.PB_PIR.Name = "PB_PIR";
            this.PB_PIR.Size = new System.Drawing.Size(24, 23);
            this.PB_PIR.TabIndex = 6;
            this.PB_PIR.TabStop = false;
            // 
            // L_NOISE
            // 
            this.L_NOISE.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.L_NOISE.Appearance.ForeColor = System.Drawing.Color.White;
            this.L_NOISE.Appearance.Options.UseFont = true;
            this.L_NOISE.Appearance.Options.UseForeColor = true;
            this.L_NOISE.Location = new System.Drawing.Point(31, 141);
            this.L_NOISE.Name = "L_NOISE";
            this.L_NOISE.Size = new System.Drawing.Size(33, 13);
            this.L_NOISE.TabIndex = 5;
            this.L_NOISE.Text = "NOISE";
            // 
            // L_GBS
            // 
            this.L_GBS.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.L_GBS.Appearance.ForeColor = System.Drawing.Color.White;
            this.L_GBS.Appearance.Options.UseFont = true;
            this.L_GBS.Appearance.Options.UseForeColor = true;
            this.L_GBS.Location = new System.Drawing.Point(31, 118);
            this.L_GBS.Name = "L_GBS";
            this.L_GBS.Size = new System.Drawing.Size(22, 13);
            this.L_GBS.TabIndex = 4;
            this.L_GBS.Text = "GBS";
            // 
            // L_SHOCK
            // 
            this.L_SHOCK.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.L_SHOCK.Appearance.ForeColor = System.Drawing.Color.White;
            this.L_SHOCK.Appearance.Options.UseFont = true;
            this.L_SHOCK.Appearance.Options.UseForeColor = true;
            this.L_SHOCK.Location = new System.Drawing.Point(31, 71);
            this.L_SHOCK.Name = "L_SHOCK";
            this.L_SHOCK.Size = new System.Drawing.Size(37, 13);
            this.L_SHOCK.TabIndex = 3;
            this.L_SHOCK.Text = "SHOCK";
            // 
            // L_MIP
            // 
            this.L_MIP.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.L_MIP.Appearance.ForeColor = System.Drawing.Color.White;
            this.L_MIP.Appearance.Options.UseFont = true;
            this.L_MIP.Appearance.Options.UseForeColor = true;
            this.L_MIP.Location = new System.Drawing.Point(31, 49);
            this.L_MIP.Name = "L_MIP";
            this.L_MIP.Size = new System.Drawing.Size(22, 13);
            this.L_MIP.TabIndex = 2;
            this.L_MIP.Text = "MIP";
            // 
            // L_PIR
            // 
            this.L_PIR.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.L_PIR.Appearance.ForeColor = System.Drawing.Color.White;
            this.L_PIR.Appearance.Options.UseFont = true;
            this.L_PIR.Appearance.Options.UseForeColor = true;
            this.L_PIR.Location = new System.Drawing.Point(31, 26);
            this.L_PIR.Name = "L_PIR";
            this.L_PIR.Size = new System.Drawing.Size(20, 13);
            this.L_PIR.TabIndex = 1;
            this.L_PIR.Text = "PIR";
            // 
            // L_Sensors
            // 
            this.L_Sensors.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.L_Sensors.Appearance.ForeColor = System.Drawing.Color.White;
            this.L_Sensors.Appearance.Options.UseFont = true;
            this.L_Sensors.Appearance.Options.UseForeColor = true;
            this.L_Sensors.Appearance.Options.UseTextOptions = true;
            this.L_Sensors.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.L_Sensors.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.L_Sensors.Dock = System.Windows.Forms.DockStyle.Top;
            this.L_Sensors.Location = new System.Drawing.Point(0, 0);
            this.L_Sensors.Name = "L_Sensors";
            this.L_Sensors.Size = new System.Drawing.Size(273, 23);
            this.L_Sensors.TabIndex = 0;
            this.L_Sensors.Text = "Sensors";
            // 
            // panelControl3
            // 
            this.panelControl3.Appearance.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.panelControl3.Appearance.Options.UseBackColor = true;
            this.panelControl3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl3.Location = new System.Drawing.Point(164, 225);
            this.panelControl3.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.panelControl3.LookAndFeel.UseDefaultLookAndFeel = false;
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(18, 8);
            this.panelControl3.TabIndex = 31;
            // 
            // panelControl2
            // 
            this.panelControl2.Appearance.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.panelControl2.Appearance.Options.UseBackColor = true;
            this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl2.Controls.Add(this.SB_Config);
            this.panelControl2.Location = new System.Drawing.Point(5, 200);
            this.panelControl2.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.panelControl2.LookAndFeel.UseDefaultLookAndFeel = false;
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(160, 57);
            this.panelControl2.TabIndex = 29;
            // 
            // SB_Config
            // 
            this.SB_Config.ImageList = this.IC_Buttons;
            this.SB_Config.Location = new System.Drawing.Point(5, 5);
            this.SB_Config.Name = "SB_Config";
            this.SB_Config.Size = new System.Drawing.Size(150, 46);
            this.SB_Config.TabIndex = 27;
            this.SB_Config.Text = "SB_Config";
            this.SB_Config.Click += new System.EventHandler(this.SB_Config_Click);
            // 
            // IC_Buttons
            // 
            this.IC_Buttons.ImageSize = new System.Drawing.Size(32, 32);
            this.IC_Buttons.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("IC_Buttons.ImageStream")));
            this.IC_Buttons.TransparentColor = System.Drawing.Color.FromArgb(0, 228, 0, 255);
            this.IC_Buttons.Images.SetKeyName(0, "Add.png");
            this.IC_Buttons.Images.SetKeyName(1, "sleep.png");
            this.IC_Buttons.Images.SetKeyName(2, "test.png");
            this.IC_Buttons.Images.SetKeyName(3, "guard.png");
            // 
            // panelControl1
            // 
            this.panelControl1.Appearance.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.SB_USB);
            this.panelControl1.Controls.Add(this.SB_Learn);
            this.panelControl1.Controls.Add(this.SB_Report);
            this.panelControl1.Controls.Add(this.SB_Test);
            this.panelControl1.Location = new System.Drawing.Point(180, 123);
            this.panelControl1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.panelControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(159, 212);
            this.panelControl1.TabIndex = 28;
            // 
            // SB_USB
            // 
            this.SB_USB.Location = new System.Drawing.Point(4, 161);
            this.SB_USB.Name = "SB_USB";
            this.SB_USB.Size = new System.Drawing.Size(150, 46);
            this.SB_USB.TabIndex = 22;
            this.SB_USB.Text = "SB_USB";
            this.SB_USB.Visible = false;
            this.SB_USB.Click += new System.EventHandler(this.SB_USB_Click);
            // 
            // SB_Learn
            // 
            this.SB_Learn.ImageIndex = 0;
            this.SB_Learn.ImageList = this.IC_Buttons;
            this.SB_Learn.Location = new System.Drawing.Point(4, 57);
            this.SB_Learn.Name = "SB_Learn";
            this.SB_Learn.Size = new System.Drawing.Size(150, 46);
            this.SB_Learn.TabIndex = 24;
            this.SB_Learn.Text = "SB_Learn";
            this.SB_Learn.Click += new System.EventHandler(this.SB_Learn_Click);
            // 
            // SB_Report
            // 
            this.SB_Report.ImageList = this.IC_Buttons;
            this.SB_Report.Location = new System.Drawing.Point(4, 109);
            this.SB_Report.Name = "SB_Report";
            this.SB_Report.Size = new System.Drawing.Size(150, 46);
            this.SB_Report.TabIndex = 28;
            this.SB_Report.Text = "SB_Report";
            this.SB_Report.Click += new System.EventHandler(this.SB_Report_Click);
            // 
            // SB_Test
            // 
            this.SB_Test.Enabled = false;
            this.SB_Test.ImageIndex = 2;
            this.SB_Test.ImageList = this.IC_Buttons;
            this.SB_Test.Location = new System.Drawing.Point(4, 5);
            this.SB_Test.Name = "SB_Test";
            this.SB_Test.Size = new System.Drawing.Size(150, 46);
            this.SB_Test.TabIndex = 26;
            this.SB_Test.Text = "SB_Test";
            this.SB_Test.Click += new System.EventHandler(this.SB_Test_Click);
            // 
            // P_Splitter
            // 
            this.P_Splitter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.P_Splitter.Appearance.BackColor = System.Drawing.Color.Black;
            this.P_Splitter.Appearance.Options.UseBackColor = true;
            this.P_Splitter.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.P_Splitter.Location = new System.Drawing.Point(5, 113);
            this.P_Splitter.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.P_Splitter.LookAndFeel.UseDefaultLookAndFeel = false;
            this.P_Splitter.Name = "P_Splitter";
            this.P_Splitter.Size = new System.Drawing.Size(613, 2);
            this.P_Splitter.TabIndex = 25;
            // 
            // SB_Disarm
            // 
            this.SB_Disarm.ImageIndex = 1;
            this.SB_Disarm.ImageList = this.IC_Buttons;
            this.SB_Disarm.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.SB_Disarm.Location = new System.Drawing.Point(184, 61);
            this.SB_Disarm.Name = "SB_Disarm";
            this.SB_Disarm.Size = new System.Drawing.Size(150, 46);
            this.SB_Disarm.TabIndex = 21;
            this.SB_Disarm.Text = "SB_Disarm";
            this.SB_Disarm.Click += new System.EventHandler(this.SB_Disarm_Click);
            // 
            // SB_Arm
            // 
            this.SB_Arm.ImageIndex = 3;
            this.SB_Arm.ImageList = this.IC_Buttons;
            this.SB_Arm.Location = new System.Drawing.Point(10, 61);
            this.SB_Arm.Name = "SB_Arm";
            this.SB_Arm.Size = new System.Drawing.Size(150, 46);
            this.SB_Arm.TabIndex = 19;
            this.SB_Arm.Text = "SB_Arm";
            this.SB_Arm.Click += new System.EventHandler(this.SB_Arm_Click);
            // 
            // LC_StateV
            // 
            this.LC_StateV.Appearance.Font = new System.Drawing.Font("Tahoma", 15F, System.Drawing.FontStyle.Bold);
            this.LC_StateV.Appearance.Options.UseFont = true;
            this.LC_StateV.Location = new System.Drawing.Point(97, 28);
            this.LC_StateV.Name = "LC_StateV";
            this.LC_StateV.Size = new System.Drawing.Size(104, 24);
            this.LC_StateV.TabIndex = 18;
            this.LC_StateV.Text = "LC_StateV";
            // 
            // LC_State
            // 
            this.LC_State.Location = new System.Drawing.Point(7, 33);
            this.LC_State.Name = "LC_State";
            this.LC_State.Size = new System.Drawing.Size(44, 13);
            this.LC_State.TabIndex = 17;
            this.LC_State.Text = "LC_State";
            // 
            // dockManager1
            // 
            this.dockManager1.Form = this;
            this.dockManager1.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "DevExpress.XtraBars.StandaloneBarDockControl",
            "System.Windows.Forms.StatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonControl"});
            // 
            // PB_TILT
            // 
            this.PB_TILT.BackgroundImage = Properties.Resources.green_led;
            this.PB_TILT.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.PB_TILT.Location = new System.Drawing.Point(1, 90);
            this.PB_TILT.Name = "PB_TILT";
            this.PB_TILT.Size = new System.Drawing.Size(24, 23);
            this.PB_TILT.TabIndex = 12;
            this.PB_TILT.TabStop = false;
            // 
            // L_TILT
            // 
            this.L_TILT.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.L_TILT.Appearance.ForeColor = System.Drawing.Color.White;
            this.L_TILT.Appearance.Options.UseFont = true;
            this.L_TILT.Appearance.Options.UseForeColor = true;
            this.L_TILT.Location = new System.Drawing.Point(31, 94);
            this.L_TILT.Name = "L_TILT";
            this.L_TILT.Size = new System.Drawing.Size(25, 13);
            this.L_TILT.TabIndex = 11;
            this.L_TILT.Text = "TILT";
            // 
            // UC_ControlPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.GC_Header);
            this.Name = "UC_ControlPanel";
            this.Size = new System.Drawing.Size(630, 386);
            ((System.ComponentModel.ISupportInitialize)(this.GC_Header)).EndInit();
            this.GC_Header.ResumeLayout(false);
            this.GC_Header.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.P_SensorsLegend)).EndInit();
            this.P_SensorsLegend.ResumeLayout(false);
            this.P_SensorsLegend.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.P_Sensors)).EndInit();
            this.P_Sensors.ResumeLayout(false);
            this.P_Sensors.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PB_NOISE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_GBS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_SHOCK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_MIP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_PIR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.IC_Buttons)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.P_Splitter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_TILT)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        #region constructors,destructor-------------------------------------------
        /// <summary>
        /// User control for device state tab, shown only for control panel devices.
        /// </summary>
        /// <param name="_textManager">text manager for translating</param>
        /// <param name="_device">device</param>
        /// <param name="_cp">control panel object</param>
        public UC_ControlPanel(iTextManager _textManager, iDevice _device, iConfigurationDEV _deviceConfiguration, iControlPanelState _cp)
            : base(_textManager, _device)
        {
            // Must run first, because setButtonState further down writes to the buttons it
            // creates.
            InitializeComponent();

            // assign sensorActivation event handler
            sensorActivatedEventHandler = new dSensorActivated(si_SensorActivated);

            //All the types of sensors available
            sensorTypes = (eSensorType[])Enum.GetValues(typeof(eSensorType));
            // sensorTypes and sensorActivationTimeStamp share indexes, so index i in both arrays
            // refers to the same sensor type.
            sensorCount = sensorTypes.Length;
            sensorActivationTimeStamp = new DateTime[sensorTypes.Length];

            // assign control panel object
            this.controlPanel = _cp;
            // May be null. setSensorLEDColor checks for null before it uses the configuration to
            // grey out disabled detectors.
            this.deviceConfiguration = _deviceConfiguration;

            // handle onLine events if is online and control panel supports it
            if (device.LineState == eLineState.ONLINE)
            {
                // Subscribes only when online. When the device comes online later,
                // device_DeviceLineStateChanged and reloadInterfaces subscribe instead.
                // setButtonState(true) reads controlPanel.CPState, so controlPanel has to be
                // assigned before this point.
                controlPanel.CPStateChanged += new EventHandler(cp_Changed);
                setButtonState(true);
            }
            else
            {
                // With false, the && in setButtonState short-circuits and CPState is never read,
                // so an offline start does not touch the control panel.
                setButtonState(false);
            }

            //Used to set the last sensor activation time to Datetime.Min, this value its changed when a sensor is activated
            for (int i = 0; i < sensorCount; i++)
            {
                // DateTime.Now minus MinValue is far above 2000 ms, so the sensor thread's first
                // pass sets every LED to green until a sensor actually fires.
                sensorActivationTimeStamp[i] = DateTime.MinValue;
            }
        }

        /// <summary>
        /// Stop all activity for safe dispose
        /// </summary>
        public override void Close()
        {
            // The flag is raised before stopping, so any showData that runs during the DoEvents
            // loop in stopSensorManagementThread cannot start a new thread.
            closing = true;

            // Blocks, while pumping UI messages, until the sensor thread has ended.
            stopSensorManagementThread();
        }
        #endregion

        #region UC_Base overrides-------------------------------------------------
        /// <summary>
        /// Set detailed mode. In detailed mode we show all details otherwise we show only line state and backup
        /// </summary>
        /// <param name="_value">True to show detailed view</param>
        protected override void setDetailedMode(bool _value)
        {
            // Detailed mode shows the USB button and uses the full 630x386 size. Compact mode
            // shrinks the control to 477x113, which ends at the splitter's top edge at y=113 and
            // leaves only the state label and the Arm and Disarm row visible.
            if (_value)
            {
                SB_USB.Visible = true;
                Size = new System.Drawing.Size(630, 386);
            }
            else
            {
                SB_USB.Visible = false;
                Size = new System.Drawing.Size(477, 113);
            }
        }

        /// <summary>
        /// Handle Device Line State changed event
        /// </summary>
        /// <param name="_sender">event sender</param>
        /// <param name="_e">event argument</param>
        protected override void device_DeviceLineStateChanged(object _sender, cDeviceEventArgs _e)
        {
            // handle onLine event if is online and control panel supports it
            if (_e.Device.LineState == eLineState.ONLINE)
            {
                // Requires the communication library to implement iControlPanelState: "as" yields
                // null otherwise, and the subscription on the next line would then throw
                // NullReferenceException.
                controlPanel = _e.Device.CommunicationLibrary as iControlPanelState;
                controlPanel.CPStateChanged += new EventHandler(cp_Changed);
                // The configuration is replaced only when the library provides one; otherwise the
                // earlier reference is kept.
                if (_e.Device.CommunicationLibrary is iConfigurationDEV)
                {
                    deviceConfiguration = _e.Device.CommunicationLibrary as iConfigurationDEV;
                }
                setButtonState(true);
            }
            else
            {
                setButtonState(false);
            }


            // The base handler runs after controlPanel and deviceConfiguration have been refreshed
            // for the new line state.
            base.device_DeviceLineStateChanged(_sender, _e);
        }

        /// <summary>
        /// Reload interfaces (called when line state is changed to OffLine)
        /// </summary>
        protected override void reloadInterfaces()
        {
            if (device.LineState == eLineState.ONLINE)
            {
                // A hard cast, so a library without iControlPanelState throws InvalidCastException
                // here rather than producing null.
                controlPanel = (iControlPanelState)device.CommunicationLibrary;
                controlPanel.CPStateChanged += new EventHandler(cp_Changed);
            }
        }

        /// <summary>
        /// Load texts
        /// </summary>
        protected override void loadTexts()
        {
            // Every caption comes from a text-manager key. LC_StateV is left empty until showData
            // writes the state.
            GC_Header.Text = textManager.GetText("JT_DS_ControlPanel");
            LC_State.Text = textManager.GetText("JT_DS_CP_State");
            SB_Arm.Text = textManager.GetText("JT_DS_CP_Arm");
            SB_Disarm.Text = textManager.GetText("JT_DS_CP_Disarm");
            SB_USB.Text = textManager.GetText("JT_DS_CP_USBMode");
            SB_Test.Text = textManager.GetText("JT_DS_CP_TestMode");
            SB_Learn.Text = textManager.GetText("JT_DS_CP_LearnMode");
            SB_Config.Text = textManager.GetText("JT_DS_CP_Config");
            SB_Report.Text = textManager.GetText("JT_DS_CP_Report");
            L_Sensors.Text = textManager.GetText("JT_CFE_InternalDetectors");
            L_PIR.Text = textManager.GetText("JT_CFE_PIRDetector");
            L_SHOCK.Text = textManager.GetText("JT_CFE_VibrationDetector");
            L_TILT.Text = textManager.GetText("JT_CFE_TiltDetector");
            L_MIP.Text = textManager.GetText("JT_CFE_MoveDetector");
            L_GBS.Text = textManager.GetText("JT_CFE_GlassBreakDetector");
            L_NOISE.Text = textManager.GetText("JT_CFE_NOISEDETECTOR");
            L_Help.Text = textManager.GetText("JT_DS_SensorHelp");
            L_Ready.Text = textManager.GetText("JT_DS_SensorReady");
            L_Disabled.Text = textManager.GetText("JT_DS_SensorDisabled");
            L_Activated.Text = textManager.GetText("JT_DS_SensorActivated");
            LC_StateV.Text = "";
        }

        /// <summary>
        /// Show current data.
        /// </summary>
        protected override void showData() 
        {
            // if is online show data
            if (device.LineState == eLineState.ONLINE)
            {
                // Maps each panel state to a text key. For example, FS_EXIT_DELAY shows the
                // Disarming text and FS_ENTRANCE_DELAY the Arming text. Any state not listed, such
                // as FS_GENERATE_TEST_EVENT, shows the Unknown text.
                switch (controlPanel.CPState)
                {
                    case eCPState.FS_ARMED:
                        LC_StateV.Text = textManager.GetText("JT_DS_CP_StateArmed");
                        break;
                    case eCPState.FS_DISARMED:
                        LC_StateV.Text = textManager.GetText("JT_DS_CP_StateDisarmed");
                        break;
                    case eCPState.FS_EXIT_DELAY:
                        LC_StateV.Text = textManager.GetText("JT_DS_CP_StateDisarming");
                        break;
                    case eCPState.FS_ENTRANCE_DELAY:
                        LC_StateV.Text = textManager.GetText("JT_DS_CP_StateArming");
                        break;
                    case eCPState.FS_LEARN:
                        LC_StateV.Text = textManager.GetText("JT_DS_CP_StateLearn");
                        break;
                    case eCPState.FS_LOW_POWER_ARMED:
                        LC_StateV.Text = textManager.GetText("JT_DS_CP_StateLowPowerArmed");
                        break;
                    case eCPState.FS_TEST:
                        LC_StateV.Text = textManager.GetText("JT_DS_CP_StateTest");
                        break;
                    case eCPState.FS_USB:
                        LC_StateV.Text = textManager.GetText("JT_DS_CP_StateUSB");
                        break;
                    case eCPState.FS_CONFIG:
                        LC_StateV.Text = textManager.GetText("JT_DS_CP_StateConfig");
                        break;
                    default: // is not needed to take action on unsupported states
                        LC_StateV.Text = textManager.GetText("JT_DS_Unknown");
                        break;
                }
               
                //If it is the Eye02, it is in test mode and the sensors control is supported, then the ManagementThread is started
                //if not then, the sensors labels and led's are not shown.
                if (controlPanel.CPState == eCPState.FS_TEST)
                {
                    // Both conditions are needed: FS_TEST and a library that implements
                    // iSensorsInterface. showData runs on every state change, so
                    // startSensorManagementThread may be called many times; it starts a thread
                    // only when none is alive.
                    if (device.CommunicationLibrary is iSensorsInterface)
                    {
                        P_Sensors.Visible = true;
                        P_SensorsLegend.Visible = true;
                        startSensorManagementThread();
                    }
                    else
                    {
                        P_Sensors.Visible = P_SensorsLegend.Visible = false;
                    }
                }
                else
                {
                    P_Sensors.Visible = P_SensorsLegend.Visible = false;
                    // Leaving test mode with sensor support: the LEDs are reset and the thread is
                    // stopped. Without sensor support there is nothing to reset.
                    if (device.CommunicationLibrary is iSensorsInterface)
                    {
                        // reset sensor LEDs to GREEN
                        for (int i = 0; i < sensorCount; i++)
                        {
                            // The grey override in setSensorLEDColor still applies, so disabled
                            // detectors stay grey instead of turning green.
                            setSensorLEDColor(sensorTypes[i], eSensorLED.GREEN);
                        }

                        // stop sensor management thread
                        try { stopSensorManagementThread(); }
                        catch (ComLibraryException ex)
                        {
                            // The catch absorbs any ComLibraryException. ReadingError is the case
                            // expected when the device has already logged off.
                            if (ex.ErrorCode == ComLibraryException.eComLibraryErrorCode.ReadingError)
                            {
                                // device already logged off, but we handle this event before device object, ignore it
                            }
                        }
                    }
                }
                // Re-enables the buttons. The four mode buttons become enabled only if the current
                // CPState is one of the configuration-type states.
                setButtonState(true);
            }
            else // if not online
            {
                // The thread is stopped before the panels are hidden, so no LED updates from
                // sensor events keep arriving while the device is offline.
                stopSensorManagementThread();
                setButtonState(false);
                // hide sensor states if support is present
                P_Sensors.Visible = P_SensorsLegend.Visible = false;
                LC_StateV.Text = textManager.GetText("JT_CFE_OfflineMode");
            }
        }

        /// <summary>
        /// sensor LED colors
        /// </summary>
        private enum eSensorLED
        {
            /// <summary>
            /// RED is also what the default branch of setSensorLEDColor falls back to for any value
            /// that is not GREEN.
            /// </summary>
            RED = 0,
            GREEN = 1,
        }

        /// <summary>
        /// delegate for 'setSensorLedColor'
        /// </summary>
        /// <param name="_sLED"></param>
        private delegate void dSetSensorLEDColor(eSensorType _sType, eSensorLED _sLED);

        /// <summary>
        /// set sensor LED color
        /// </summary>
        /// <param name="_sType">sensor type</param>
        /// <param name="_sLED">LED color</param>
        private void setSensorLEDColor(eSensorType _sType, eSensorLED _sLED)
        {
            if (this.InvokeRequired)
            {
                dSetSensorLEDColor writeDelegate = new dSetSensorLEDColor(setSensorLEDColor);
                // BeginInvoke queues the call and returns at once, so the sensor thread never
                // waits on the UI thread. This also lets the DoEvents loop in
                // stopSensorManagementThread process these queued calls.
                this.BeginInvoke(writeDelegate, new object[] { _sType, _sLED });
            }
            else
            {
                // The colour first picks green or red. The configuration check below can then
                // replace it with grey regardless of the colour requested.
                System.Drawing.Image img;
                switch (_sLED)
                {
                    case eSensorLED.GREEN: img = Properties.Resources.green_led; break;
                    case eSensorLED.RED:
                    default: img = Properties.Resources.red_led1; break;
                }

                //Here a change to the light of the sensor depending of its activation in the device configuration
                if (deviceConfiguration != null && deviceConfiguration.Configuration != null && deviceConfiguration.Configuration is cConfig_v2)
                {
                    cConfig_v2 config = deviceConfiguration.Configuration as cConfig_v2;
                    switch (_sType)
                    {
                        // The TILT LED is greyed by the activity setting of DETECTOR_SHOCK.
                        case eSensorType.TILT:
                            if (config.DETECTOR_SHOCK.PRM_ACTIVITY == eDetectorActivity.OFF)
                            {
                                img = Properties.Resources.grey_led;
                            }
                            break;
                        case eSensorType.MIP:
                            if (config.DETECTOR_MOVE.PRM_ACTIVITY == eDetectorActivity.OFF)
                            {
                                img = Properties.Resources.grey_led;
                            }
                            break;
                        case eSensorType.NOISE:
                            // NOISE is greyed when the noise detector is unsupported or when its
                            // activity is OFF.
                            if (!config.SUP_DETECTOR_NOISE || config.DETECTOR_NOISE.PRM_ACTIVITY == eDetectorActivity.OFF)
                            {
                                img = Properties.Resources.grey_led;
                            }
                            break;
                        case eSensorType.PIR:
                            if (config.DETECTOR_PIR.PRM_ACTIVITY == eDetectorActivity.OFF)
                            {
                                img = Properties.Resources.grey_led;
                            }
                            break;
                        case eSensorType.SHOCK:
                            // SHOCK is greyed if the detector is OFF, or if vibration detection is
                            // unsupported or not enabled. For example, activity ON with
                            // PRM_VIBRATION_DETECTION_ENABLED false gives grey even when red is
                            // requested.
                            if (config.DETECTOR_SHOCK.PRM_ACTIVITY == eDetectorActivity.OFF || !config.DETECTOR_SHOCK.SUP_VIBRATION_DETECTION_ENABLED || !config.DETECTOR_SHOCK.PRM_VIBRATION_DETECTION_ENABLED)
                            {
                                img = Properties.Resources.grey_led;
                            }
                            break;
                        case eSensorType.GBS:
                            if (config.DETECTOR_GB.PRM_ACTIVITY == eDetectorActivity.OFF)
                            {
                                img = Properties.Resources.grey_led;
                            }
                            break;
                    }
                }

                // A sensor type with no matching PictureBox in this switch is ignored.
                switch ((int)_sType)
                {
                    case (int)eSensorType.PIR: PB_PIR.BackgroundImage = img; break;
                    case (int)eSensorType.MIP: PB_MIP.BackgroundImage = img; break;
                    case (int)eSensorType.GBS: PB_GBS.BackgroundImage = img; break;
                    case (int)eSensorType.SHOCK: PB_SHOCK.BackgroundImage = img; break;
                    case (int)eSensorType.NOISE: PB_NOISE.BackgroundImage = img; break;
                    case (int)eSensorType.TILT: PB_TILT.BackgroundImage = img; break;
                }
            }
        }

        /// <summary>
        /// Call back function for EyeOnHome::SensorActivation event.
        /// It changes LED color of a relevant sensor for 2 seconds
        /// </summary>
        /// <param name="_sensorType">sensor type</param>
        private void si_SensorActivated(eSensorType _sensorType)
        {
            int sensorIndex = 0;

            // IndexOf returns -1 for an unknown type, and the bounds check below then skips the
            // timestamp. The LED call still runs.
            sensorIndex = Array.IndexOf(sensorTypes, _sensorType);

            if (sensorActivationTimeStamp.Length > sensorIndex && sensorIndex >= 0)
            {
                // The sensor thread reads this stamp. A sensor that fires at t=0 and again at
                // t=1.5 s stays red until the first 100 ms check after t=3.5 s.
                sensorActivationTimeStamp[sensorIndex] = DateTime.Now;
            }

            // Called on whichever thread raises the event. setSensorLEDColor marshals the update
            // to the UI thread.
            setSensorLEDColor(_sensorType, eSensorLED.RED);
        }

        /// <summary>
        /// Load device data
        /// </summary>
        protected override void loadData()
        {
            // Asks the control panel for its state. showData later reads it back through
            // controlPanel.CPState.
            controlPanel.GetCPState();
        }

        /// <summary>
        /// Start sensor management thread
        /// </summary>
        private void startSensorManagementThread()
        {
            if (!closing)
            {
                // A thread in any state other than Stopped is left alone, so repeated calls never
                // run two pollers at once.
                if (sensorManagementThread == null ||
                    sensorManagementThread.ThreadState == ThreadState.Stopped)
                {
                    sensorManagementThread = new Thread(new ThreadStart(sensorManagementThreadMain));
                    // The reset must come before Start. Otherwise an earlier Set would let the new
                    // thread's WaitOne return true at once and end the thread immediately.
                    sensorMRE.Reset();
                    sensorManagementThread.Start();
                }
            }
        }

        /// <summary>
        /// Stop sensor management thread
        /// </summary>
        private void stopSensorManagementThread()
        {
            if (sensorManagementThread != null)
            {
                // Signals the thread to leave its loop. The reference is kept, and the Stopped
                // state it reaches is what allows startSensorManagementThread to create a new
                // thread later.
                sensorMRE.Set();
                while (sensorManagementThread.ThreadState != ThreadState.Stopped)
                {
                    // Runs on the UI thread and keeps processing messages while it waits, so
                    // queued LED updates and other UI messages are handled until the thread
                    // reaches Stopped.
                    Application.DoEvents();
                }
            }
        }

        /// <summary>
        /// Sensor management thread
        /// </summary>
        private void sensorManagementThreadMain()
        {
            // Yields null if the library lacks iSensorsInterface. showData starts this thread only
            // after checking that interface.
            iSensorsInterface sensors = device.CommunicationLibrary as iSensorsInterface;

            try
            {
                // If enabling fails, the thread returns before subscribing, so there is no handler
                // to remove.
                sensors.EnableSensorEvents();
            }
            catch (ComLibraryException)
            {
                // the worker cannot run without sensor events, end it quietly
                return;
            }
            sensors.SensorActivated += sensorActivatedEventHandler;

            try
            {
                //This line allow to turn off the LED's if a sensor in the control panel has been disabled
                while (!sensorMRE.WaitOne(100, false))
                {
                    for (int i = 0; i < sensorCount; i++)
                    {
                        //Checks if the time of the LED of a sensor been on has passed 2 seconds in order to turn off
                        if ((DateTime.Now - sensorActivationTimeStamp[i]).TotalMilliseconds > 2000)
                        {
                            setSensorLEDColor(sensorTypes[i], eSensorLED.GREEN);
                        }
                    }
                }

                try
                {
                    // dissable sensor events
                    if (device.LineState == eLineState.ONLINE) sensors.DisableSensorEvents();
                }
                catch (ComLibraryException ex)
                {
                    if (ex.ErrorCode == ComLibraryException.eComLibraryErrorCode.ReadingError)
                    {
                        // Returning here still runs the finally block below, so the handler is
                        // unsubscribed.
                        return; // on line state event is still not handled, handle exception silently
                    }
                    // Any other error code is rethrown and ends up in the outer catch.
                    throw ex;
                }
            }
            catch (ComLibraryException)
            {
                // communication errors end the worker quietly, there is no caller on this thread
            }
            finally
            {
                // Runs on every exit after the subscription, including the early return on
                // ReadingError, so the library does not keep a handler pointing at this control.
                sensors.SensorActivated -= sensorActivatedEventHandler;
            }
        }

        #endregion

        #region User instance methods------------------------------------------
        /// <summary>
        /// Handle onCPState event
        /// Refresh data when control panel state is changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cp_Changed(object sender, EventArgs e)
        {
            // Refreshes the view through showDataThreadSafe instead of calling showData directly.
            showDataThreadSafe();
        }

        /// <summary>
        /// set Button state: enabled if all conditions are met
        /// </summary>
        /// <param name="_state">enabled</param>
        private void setButtonState(object _state)
        {

            // The parameter is typed object to match dUniversalCallback. Invoke is synchronous, so
            // a caller on another thread waits until the buttons have been updated.
            if (InvokeRequired)
            {
                dUniversalCallback writeDelegate = new dUniversalCallback(setButtonState);
                Invoke(writeDelegate, new object[] { _state });
            }
            else
            {
                // Unboxing, so any argument that is not a bool throws InvalidCastException.
                bool state = (bool)_state;

                SB_Arm.Enabled = state;
                SB_Disarm.Enabled = state;
               
                SB_Config.Enabled = state;
                // Example: online and ARMED leaves Arm, Disarm and Config enabled and Test, Learn,
                // Report and USB disabled. With state false, the && short-circuits and CPState is
                // not read.
                SB_USB.Enabled = SB_Learn.Enabled = SB_Report.Enabled = SB_Test.Enabled = state && (
                                        controlPanel.CPState == eCPState.FS_CONFIG ||
                                        controlPanel.CPState == eCPState.FS_LEARN ||
                                        controlPanel.CPState == eCPState.FS_TEST ||                                        
                                        controlPanel.CPState == eCPState.FS_USB);
            }

        }

        /// <summary>
        /// Arm button click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SB_Arm_Click(object sender, EventArgs e)
        {
            // disable all buttons immediatelly
            setButtonState(false);
            // If a request is already running, changeState_runWorker ignores this one. The buttons
            // stay disabled until that running request completes.
            changeState_runWorker(eCPState.FS_ARMED);
        }

        /// <summary>
        /// Low power arm button click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SB_LowPowerArm_Click(object sender, EventArgs e)
        {
            // disable all buttons immediatelly
            setButtonState(false);
            changeState_runWorker(eCPState.FS_LOW_POWER_ARMED);
        }

        /// <summary>
        /// Disarm button click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SB_Disarm_Click(object sender, EventArgs e)
        {
            // disable all buttons immediatelly
            setButtonState(false);
            changeState_runWorker(eCPState.FS_DISARMED);
        }

        /// <summary>
        /// USB mode button click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SB_USB_Click(object sender, EventArgs e)
        {
            // disable all buttons immediatelly
            setButtonState(false);
            // Toggles: in USB mode the click requests FS_CONFIG; in any other state it requests
            // FS_USB. Test and Learn follow the same pattern.
            if (controlPanel.CPState == eCPState.FS_USB)
            {
                changeState_runWorker(eCPState.FS_CONFIG);
            }
            else
            {
                changeState_runWorker(eCPState.FS_USB);
            }
        }

        /// <summary>
        /// Test mode button click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SB_Test_Click(object sender, EventArgs e)
        {
            // disable all buttons immediatelly
            setButtonState(false);
            if (controlPanel.CPState == eCPState.FS_TEST)
            {
                changeState_runWorker(eCPState.FS_CONFIG);
            }
            else
            {
                changeState_runWorker(eCPState.FS_TEST);
            }
        }

        /// <summary>
        /// Config button click. If the authorization level is too low, the user is asked to authorize first
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SB_Config_Click(object sender, EventArgs e)
        {
            // Authorization is checked only when online. An offline device, or one already at
            // level 2 or above, goes straight to the FS_CONFIG request.
            if (device.LineState == eLineState.ONLINE && device.AuthorizationLevel < 2)
            {
                DialogResult res = XtraMessageBox.Show(this,
                                                textManager.GetText("JT_CFE_CONF_CHANGE_AUTH_LEVEL"),
                                                "CybeRa",
                                                MessageBoxButtons.YesNo,
                                                MessageBoxIcon.Asterisk);
                if (res == DialogResult.Yes)
                {
                    // The level is checked again after Authorize. If the user says No, or
                    // authorization does not reach 2, no request is made and the buttons are left
                    // as they were.
                    if (device.Authorize(false) && device.AuthorizationLevel >= 2)
                    {
                        changeState_runWorker(eCPState.FS_CONFIG);
                    }
                }
            }
            else
            {
                changeState_runWorker(eCPState.FS_CONFIG);
            }
        }

        /// <summary>
        /// Learn mode button click. If is already in learn mode change to Configuration mode
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SB_Learn_Click(object sender, EventArgs e)
        {
            // Unlike the other handlers, this one does not disable the buttons itself.
            // changeState_runWorker does that once the request actually starts.
            if (controlPanel.CPState == eCPState.FS_LEARN)
            {
                changeState_runWorker(eCPState.FS_CONFIG);
            }
            else
            {
                changeState_runWorker(eCPState.FS_LEARN);
            }
        }

        /// <summary>
        /// Report button press. Reading state in report mode stops it anyway.
        /// We always change to report state to reset the report.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SB_Report_Click(object sender, EventArgs e)
        {
            //We always change to report state to reset the report.
            changeState_runWorker(eCPState.FS_GENERATE_TEST_EVENT);
        }

        #region Change state background worker-------------------------------------
        /// <summary>
        /// Change CP state in background thread
        /// </summary>
        /// <param name="_cpState"></param>
        private void changeState_runWorker(eCPState _cpState)
        {
            // Only one request runs at a time. A click while the worker is busy is dropped without
            // any message.
            if (!BW_ChangeState.IsBusy)
            {
                setButtonState(false);
                // The requested state travels to DoWork as e.Argument.
                BW_ChangeState.RunWorkerAsync(_cpState);
            }
        }

        /// <summary>
        /// Do the actual work, setting of state. 
        /// Because state sets after reset, we do not need reset nor wake up, change is immediatelly.
        /// This call blocks until control panel is handled. First try takes about 3-5 seconds, next attempts take about 5-8 seconds.
        /// Setting states other than Alarm, Lowpower and Disarmed only first attempt takes 3-5 seconds, next tries take about 7-10.
        /// (from 2.07)
        /// The reason of reset is that reset can happen after 30 seconds of inactivity only. This allows to do it immediatelly.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">event arguments</param>
        private void BW_ChangeState_DoWork(object sender, DoWorkEventArgs e)
        {
            eCPState state = (eCPState)e.Argument;
            eCPStateResult res;
            try
            {
                // Blocks the worker thread until the control panel responds.
                res = controlPanel.SetCPState(state);
            }
            catch (ComLibraryException ex)
            {
                res = eCPStateResult.COMMUNICATION_ERROR;
                // The rethrown exception reaches RunWorkerCompleted as e.Error, which that handler
                // maps to COMMUNICATION_ERROR.
                throw ex;
            }
            e.Result = res;
        }

        /// <summary>
        /// work completed, check result and enable buttons
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">event arguments</param>
        private void BW_ChangeState_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // e.Error is checked first because reading e.Result on a BackgroundWorker that failed
            // throws instead of returning a value.
            eCPStateResult res = e.Error != null ? eCPStateResult.COMMUNICATION_ERROR : (eCPStateResult)e.Result;
            // Any result other than these three cases shows no message.
            switch (res)
            {
                case eCPStateResult.AUTHORIZATION_ERROR:
                    // ParentForm is used as the dialog owner, so the message box belongs to the
                    // hosting form.
                    XtraMessageBox.Show(this.ParentForm,
                                textManager.GetText("JT_DS_CP_AuthorizationErrorWrongPassword"),
                                textManager.GetText("JT_APPLICATION_NAME"),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                    break;
                case eCPStateResult.COMMUNICATION_ERROR:
                    XtraMessageBox.Show(this.ParentForm,
                                textManager.GetText("JT_DS_CP_AuthorizationErrorCommunication"),
                                textManager.GetText("JT_APPLICATION_NAME"),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                    break;
                case eCPStateResult.OK:
                    break;
            }
            // Runs after every outcome. The mode buttons become enabled only if the panel's
            // current state allows them.
            setButtonState(true);
        }
        #endregion
        #endregion

        /// <summary>
        /// Keydown event override
        /// </summary>
        /// <param name="_sender"></param>
        /// <param name="_e"></param>
        public override void _KeyDown(object _sender, KeyEventArgs _e)
        {
        }
    }
}
