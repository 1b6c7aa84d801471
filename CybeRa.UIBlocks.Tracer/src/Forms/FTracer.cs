/*
 * Runs a window that controls a device's trace facility and shows the trace records it sends. When
 * the device is online, the form takes the device's communication library as iTrace and enables
 * the controls. The user sets the port, source mask and level, then starts tracing. Records arrive
 * on a non-UI thread through traceInterface_OnTrace. AddLine marshals each record to the UI
 * thread, writes it to the HTML log, inserts it at the top of the owner-drawn list and hands it to
 * cGraf for the chart. A trace ID file, loaded in Form1_Load, fills the source and event lists. A
 * timer closes, reopens and rotates the HTML log. On closing, the handlers are detached on a
 * worker thread under closeLock while the UI thread keeps pumping messages; only then is the HTML
 * file finished.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraCharts;
using SOLRITOR.Communication.Interfaces;
using SOLRITOR.Utils;
using CybeRa.UIBlocks.Interfaces.Configuration;
using CybeRa.UIBlocks.Interfaces.DeviceManager;
using CybeRa.UIBlocks.Tracer.Properties;
using DevExpress.XtraEditors;

namespace CybeRa.UIBlocks.Tracer.Forms
{
    /// <summary>
    /// Main tracer window. It depends on Form1_Load having run before any Start, because that
    /// method builds the handler delegates and selects the initial port and row colour.
    /// </summary>
    public class FTracer : Form
    {
        #region Designer Fields

        /// <summary>
        /// Owns timer1, which is created with this container, so disposing the form also disposes
        /// the timer.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        /// <summary>
        /// Its Tick handler closes, reopens and rotates the HTML log. It runs only between
        /// BT_Start_Click and stop, through cCetnostVykresleni.
        /// </summary>
        public System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.GroupBox GB_MemoryDump;
        private System.Windows.Forms.NumericUpDown NUD_DumpLength;
        private System.Windows.Forms.TextBox TB_DumpAddress;
        private System.Windows.Forms.NumericUpDown NUD_DumpPeriod;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button BT_SetDump;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.GroupBox GB_Configuration;
        private System.Windows.Forms.CheckedListBox cLB_Source;
        private System.Windows.Forms.TextBox TB_TraceSourceMask;
        private System.Windows.Forms.NumericUpDown TB_TraceLevel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox CB_TracePort;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.TextBox txTraceSoub;
        private DevExpress.XtraCharts.ChartControl chart1;
        private System.Windows.Forms.Button btStopChart;
        private System.Windows.Forms.Button btStartChart;
        private System.Windows.Forms.ListBox LB_Event;
        private System.Windows.Forms.Button btSave;
        private System.Windows.Forms.GroupBox GB_Others;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ListBox listBox2;
        private System.Windows.Forms.CheckBox chBox1;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button btTraceSoub;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.GroupBox GB_ChartEvents;
        private System.Windows.Forms.GroupBox GB_ChartManagement;
        private System.Windows.Forms.Panel P_Top;
        private System.Windows.Forms.Panel P_ChartLeft;
        private System.Windows.Forms.GroupBox GB_Management;
        private System.Windows.Forms.Button BT_Stop;
        private System.Windows.Forms.Button BT_Start;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Button BT_SetConfiguration;
        private System.Windows.Forms.Button BT_LogFile;

        #endregion

        #region Fields

        /// <summary>
        /// Set from device.CommunicationLibrary with "as", so it is null if that library does not
        /// implement iTrace. It is also null before the device has been online and after
        /// closeThreadMethod has run.
        /// </summary>
        private iTrace traceInterface;
        /// <summary>
        /// Built once in Form1_Load and kept as a field, so the same delegate instance can be
        /// attached and later removed from the iTrace events.
        /// </summary>
        private dTraceEventHandler traceEventHandler;
        private dTraceErrorEventHandler traceErrorEventHandler;
        /// <summary>
        /// Holds the trace ID file path under section "TRACER", key "FILE". The path is read in
        /// Form1_Load and written when the user picks a new file.
        /// </summary>
        private iConfigurationAPP configuration;
        private iDevice device;
        /// <summary>
        /// Replaced by a new instance on every loadTraceSoubor call. After a failed load without
        /// fallback, it holds the failed instance.
        /// </summary>
        private cTextSoub traceSouborID;
        /// <summary>
        /// Created on the first successful path into BT_Start_Click and kept for the life of the
        /// form. Several methods check it for null because it is absent until then.
        /// </summary>
        private cHtmlSoubor htmlSoubor;
        /// <summary>
        /// Created in the constructor if missing. Used for naming rotated logs and as the chart
        /// save folder.
        /// </summary>
        private DirectoryInfo dirForHtml;
        /// <summary>
        /// Path of the trace ID file. It comes from configuration at load time and from the open
        /// dialog afterwards.
        /// </summary>
        private string traceSoubor;

        #endregion

        /// <summary>
        /// Disposes the designer container, and with it timer1. Child controls are disposed by
        /// base.Dispose through the form's Controls collection.
        /// </summary>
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
        /// Builds the two tabs. "List" holds the configuration groups and the black, owner-drawn
        /// record list. "Chart" holds the event list, the chart buttons and a line chart with a
        /// numeric X axis. The method also attaches the click, key, draw and form lifetime handlers
        /// used below.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraCharts.XYDiagram xyDiagram1 = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.Series series1 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.PointSeriesLabel pointSeriesLabel1 = new DevExpress.XtraCharts.PointSeriesLabel();
            DevExpress.XtraCharts.LineSeriesView lineSeriesView1 = new DevExpress.XtraCharts.LineSeriesView();
            DevExpress.XtraCharts.PointSeriesLabel pointSeriesLabel2 = new DevExpress.XtraCharts.PointSeriesLabel();
            DevExpress.XtraCharts.LineSeriesView lineSeriesView2 = new DevExpress.XtraCharts.LineSeriesView();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FTracer));
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.P_Top = new System.Windows.Forms.Panel();
            this.GB_Management = new System.Windows.Forms.GroupBox();
            this.BT_LogFile = new System.Windows.Forms.Button();
            this.BT_Stop = new System.Windows.Forms.Button();
            this.BT_Start = new System.Windows.Forms.Button();
            this.GB_Configuration = new System.Windows.Forms.GroupBox();
            this.BT_SetConfiguration = new System.Windows.Forms.Button();
            this.cLB_Source = new System.Windows.Forms.CheckedListBox();
            this.TB_TraceSourceMask = new System.Windows.Forms.TextBox();
            this.TB_TraceLevel = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.CB_TracePort = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.GB_Others = new System.Windows.Forms.GroupBox();
            this.chBox1 = new System.Windows.Forms.CheckBox();
            this.label9 = new System.Windows.Forms.Label();
            this.btTraceSoub = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.listBox2 = new System.Windows.Forms.ListBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.txTraceSoub = new System.Windows.Forms.TextBox();
            this.GB_MemoryDump = new System.Windows.Forms.GroupBox();
            this.NUD_DumpLength = new System.Windows.Forms.NumericUpDown();
            this.TB_DumpAddress = new System.Windows.Forms.TextBox();
            this.NUD_DumpPeriod = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.BT_SetDump = new System.Windows.Forms.Button();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.chart1 = new DevExpress.XtraCharts.ChartControl();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.P_ChartLeft = new System.Windows.Forms.Panel();
            this.GB_ChartEvents = new System.Windows.Forms.GroupBox();
            this.LB_Event = new System.Windows.Forms.ListBox();
            this.GB_ChartManagement = new System.Windows.Forms.GroupBox();
            this.btStartChart = new System.Windows.Forms.Button();
            this.btStopChart = new System.Windows.Forms.Button();
            this.btSave = new System.Windows.Forms.Button();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.P_Top.SuspendLayout();
            this.GB_Management.SuspendLayout();
            this.GB_Configuration.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TB_TraceLevel)).BeginInit();
            this.GB_Others.SuspendLayout();
            this.GB_MemoryDump.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_DumpLength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_DumpPeriod)).BeginInit();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView2)).BeginInit();
            this.P_ChartLeft.SuspendLayout();
            this.GB_ChartEvents.SuspendLayout();
            this.GB_ChartManagement.SuspendLayout();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Interval = 5000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(980, 656);
            this.tabControl1.TabIndex = 23;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.listBox1);
            this.tabPage1.Controls.Add(this.P_Top);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(972, 630);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "List";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // listBox1
            // 
            this.listBox1.BackColor = System.Drawing.Color.Black;
            this.listBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBox1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.listBox1.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.listBox1.ForeColor = System.Drawing.Color.Lime;
            this.listBox1.FormattingEnabled = true;
            this.listBox1.Location = new System.Drawing.Point(3, 261);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(966, 355);
            this.listBox1.TabIndex = 25;
            this.listBox1.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.listBox1_DrawItem);
            this.listBox1.SelectedIndexChanged += new System.EventHandler(this.listBox1_SelectedIndexChanged);
            // 
            // P_Top
            // 
            this.P_Top.Controls.Add(this.GB_Management);
            this.P_Top.Controls.Add(this.GB_Configuration);
            this.P_Top.Controls.Add(this.GB_Others);
            this.P_Top.Controls.Add(this.textBox1);
            this.P_Top.Controls.Add(this.txTraceSoub);
            this.P_Top.Controls.Add(this.GB_MemoryDump);
            this.P_Top.Dock = System.Windows.Forms.DockStyle.Top;
            this.P_Top.Location = new System.Drawing.Point(3, 3);
            this.P_Top.Name = "P_Top";
            this.P_Top.Size = new System.Drawing.Size(966, 258);
            this.P_Top.TabIndex = 27;
            // 
            // GB_Management
            // 
            this.GB_Management.Controls.Add(this.BT_LogFile);
            this.GB_Management.Controls.Add(this.BT_Stop);
            this.GB_Management.Controls.Add(this.BT_Start);
            this.GB_Management.Location = new System.Drawing.Point(5, 10);
            this.GB_Management.Name = "GB_Management";
            this.GB_Management.Size = new System.Drawing.Size(86, 200);
            this.GB_Management.TabIndex = 27;
            this.GB_Management.TabStop = false;
            this.GB_Management.Text = "Management";
            // 
            // BT_LogFile
            // 
            this.BT_LogFile.Location = new System.Drawing.Point(8, 172);
            this.BT_LogFile.Name = "BT_LogFile";
            this.BT_LogFile.Size = new System.Drawing.Size(72, 23);
            this.BT_LogFile.TabIndex = 16;
            this.BT_LogFile.Text = "Log file";
            this.BT_LogFile.UseVisualStyleBackColor = true;
            this.BT_LogFile.Click += new System.EventHandler(this.BT_LogFile_Click);
            // 
            // BT_Stop
            // 
            this.BT_Stop.Location = new System.Drawing.Point(8, 46);
            this.BT_Stop.Name = "BT_Stop";
            this.BT_Stop.Size = new System.Drawing.Size(72, 23);
            this.BT_Stop.TabIndex = 15;
            this.BT_Stop.Text = "Stop";
            this.BT_Stop.UseVisualStyleBackColor = true;
            this.BT_Stop.Click += new System.EventHandler(this.BT_Stop_Click);
            // 
            // BT_Start
            // 
            this.BT_Start.Location = new System.Drawing.Point(8, 19);
            this.BT_Start.Name = "BT_Start";
            this.BT_Start.Size = new System.Drawing.Size(72, 23);
            this.BT_Start.TabIndex = 14;
            this.BT_Start.Text = "Start";
            this.BT_Start.UseVisualStyleBackColor = true;
            this.BT_Start.Click += new System.EventHandler(this.BT_Start_Click);
            // 
            // GB_Configuration
            // 
            this.GB_Configuration.Controls.Add(this.BT_SetConfiguration);
            this.GB_Configuration.Controls.Add(this.cLB_Source);
            this.GB_Configuration.Controls.Add(this.TB_TraceSourceMask);
            this.GB_Configuration.Controls.Add(this.TB_TraceLevel);
            this.GB_Configuration.Controls.Add(this.label1);
            this.GB_Configuration.Controls.Add(this.label3);
            this.GB_Configuration.Controls.Add(this.CB_TracePort);
            this.GB_Configuration.Controls.Add(this.label2);
            this.GB_Configuration.Location = new System.Drawing.Point(97, 10);
            this.GB_Configuration.Name = "GB_Configuration";
            this.GB_Configuration.Size = new System.Drawing.Size(339, 200);
            this.GB_Configuration.TabIndex = 19;
            this.GB_Configuration.TabStop = false;
            this.GB_Configuration.Text = "Tracer configuration";
            // 
            // BT_SetConfiguration
            // 
            this.BT_SetConfiguration.Location = new System.Drawing.Point(18, 172);
            this.BT_SetConfiguration.Name = "BT_SetConfiguration";
            this.BT_SetConfiguration.Size = new System.Drawing.Size(120, 23);
            this.BT_SetConfiguration.TabIndex = 26;
            this.BT_SetConfiguration.Text = "Change configuration";
            this.BT_SetConfiguration.UseVisualStyleBackColor = true;
            this.BT_SetConfiguration.Click += new System.EventHandler(this.BT_SetConfiguration_Click);
            // 
            // cLB_Source
            // 
            this.cLB_Source.BackColor = System.Drawing.SystemColors.Window;
            this.cLB_Source.CheckOnClick = true;
            this.cLB_Source.FormattingEnabled = true;
            this.cLB_Source.Location = new System.Drawing.Point(144, 22);
            this.cLB_Source.Name = "cLB_Source";
            this.cLB_Source.Size = new System.Drawing.Size(186, 169);
            this.cLB_Source.TabIndex = 23;
            this.cLB_Source.SelectedIndexChanged += new System.EventHandler(this.cLB_Source_SelectedIndexChanged);
            // 
            // TB_TraceSourceMask
            // 
            this.TB_TraceSourceMask.Location = new System.Drawing.Point(19, 31);
            this.TB_TraceSourceMask.MaxLength = 8;
            this.TB_TraceSourceMask.Name = "TB_TraceSourceMask";
            this.TB_TraceSourceMask.Size = new System.Drawing.Size(63, 20);
            this.TB_TraceSourceMask.TabIndex = 22;
            this.TB_TraceSourceMask.Text = "FFFFFFFF";
            this.TB_TraceSourceMask.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TB_TraceSourceMask_KeyPress);
            this.TB_TraceSourceMask.Enter += new System.EventHandler(this.TB_TraceSourceMask_Enter);
            // 
            // TB_TraceLevel
            // 
            this.TB_TraceLevel.Location = new System.Drawing.Point(19, 128);
            this.TB_TraceLevel.Maximum = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.TB_TraceLevel.Name = "TB_TraceLevel";
            this.TB_TraceLevel.Size = new System.Drawing.Size(41, 20);
            this.TB_TraceLevel.TabIndex = 21;
            this.TB_TraceLevel.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(101, 13);
            this.label1.TabIndex = 15;
            this.label1.Text = "Source mask (hexa)";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(16, 61);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(26, 13);
            this.label3.TabIndex = 19;
            this.label3.Text = "Port";
            // 
            // CB_TracePort
            // 
            this.CB_TracePort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_TracePort.FormattingEnabled = true;
            this.CB_TracePort.Location = new System.Drawing.Point(18, 79);
            this.CB_TracePort.Name = "CB_TracePort";
            this.CB_TracePort.Size = new System.Drawing.Size(75, 21);
            this.CB_TracePort.TabIndex = 18;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 110);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(33, 13);
            this.label2.TabIndex = 16;
            this.label2.Text = "Level";
            // 
            // GB_Others
            // 
            this.GB_Others.Controls.Add(this.chBox1);
            this.GB_Others.Controls.Add(this.label9);
            this.GB_Others.Controls.Add(this.btTraceSoub);
            this.GB_Others.Controls.Add(this.label8);
            this.GB_Others.Controls.Add(this.listBox2);
            this.GB_Others.Location = new System.Drawing.Point(442, 10);
            this.GB_Others.Name = "GB_Others";
            this.GB_Others.Size = new System.Drawing.Size(137, 200);
            this.GB_Others.TabIndex = 26;
            this.GB_Others.TabStop = false;
            this.GB_Others.Text = "Others";
            // 
            // chBox1
            // 
            this.chBox1.AutoSize = true;
            this.chBox1.Location = new System.Drawing.Point(10, 128);
            this.chBox1.Name = "chBox1";
            this.chBox1.Size = new System.Drawing.Size(48, 17);
            this.chBox1.TabIndex = 27;
            this.chBox1.Text = "Char";
            this.chBox1.UseVisualStyleBackColor = true;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(6, 156);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(66, 13);
            this.label9.TabIndex = 26;
            this.label9.Text = "Set trace file";
            // 
            // btTraceSoub
            // 
            this.btTraceSoub.Location = new System.Drawing.Point(6, 172);
            this.btTraceSoub.Name = "btTraceSoub";
            this.btTraceSoub.Size = new System.Drawing.Size(83, 23);
            this.btTraceSoub.TabIndex = 25;
            this.btTraceSoub.Text = "Find file";
            this.btTraceSoub.UseVisualStyleBackColor = true;
            this.btTraceSoub.Click += new System.EventHandler(this.btTraceSoub_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(9, 13);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(62, 13);
            this.label8.TabIndex = 24;
            this.label8.Text = "Row Colour";
            this.label8.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // listBox2
            // 
            this.listBox2.FormattingEnabled = true;
            this.listBox2.Location = new System.Drawing.Point(6, 28);
            this.listBox2.Name = "listBox2";
            this.listBox2.Size = new System.Drawing.Size(83, 82);
            this.listBox2.TabIndex = 23;
            // 
            // textBox1
            // 
            this.textBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox1.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.textBox1.Location = new System.Drawing.Point(5, 235);
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(956, 13);
            this.textBox1.TabIndex = 24;
            // 
            // txTraceSoub
            // 
            this.txTraceSoub.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txTraceSoub.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txTraceSoub.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.txTraceSoub.Location = new System.Drawing.Point(5, 216);
            this.txTraceSoub.Name = "txTraceSoub";
            this.txTraceSoub.ReadOnly = true;
            this.txTraceSoub.Size = new System.Drawing.Size(956, 13);
            this.txTraceSoub.TabIndex = 23;
            // 
            // GB_MemoryDump
            // 
            this.GB_MemoryDump.Controls.Add(this.NUD_DumpLength);
            this.GB_MemoryDump.Controls.Add(this.TB_DumpAddress);
            this.GB_MemoryDump.Controls.Add(this.NUD_DumpPeriod);
            this.GB_MemoryDump.Controls.Add(this.label5);
            this.GB_MemoryDump.Controls.Add(this.label6);
            this.GB_MemoryDump.Controls.Add(this.label7);
            this.GB_MemoryDump.Controls.Add(this.BT_SetDump);
            this.GB_MemoryDump.Location = new System.Drawing.Point(585, 10);
            this.GB_MemoryDump.Name = "GB_MemoryDump";
            this.GB_MemoryDump.Size = new System.Drawing.Size(222, 200);
            this.GB_MemoryDump.TabIndex = 17;
            this.GB_MemoryDump.TabStop = false;
            this.GB_MemoryDump.Text = "Tracer memory dump";
            // 
            // NUD_DumpLength
            // 
            this.NUD_DumpLength.Location = new System.Drawing.Point(88, 64);
            this.NUD_DumpLength.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.NUD_DumpLength.Name = "NUD_DumpLength";
            this.NUD_DumpLength.Size = new System.Drawing.Size(58, 20);
            this.NUD_DumpLength.TabIndex = 25;
            this.NUD_DumpLength.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // TB_DumpAddress
            // 
            this.TB_DumpAddress.Location = new System.Drawing.Point(87, 39);
            this.TB_DumpAddress.MaxLength = 8;
            this.TB_DumpAddress.Name = "TB_DumpAddress";
            this.TB_DumpAddress.Size = new System.Drawing.Size(86, 20);
            this.TB_DumpAddress.TabIndex = 24;
            this.TB_DumpAddress.Text = "0";
            this.TB_DumpAddress.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TB_TraceSourceMask_KeyPress);
            // 
            // NUD_DumpPeriod
            // 
            this.NUD_DumpPeriod.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.NUD_DumpPeriod.Location = new System.Drawing.Point(88, 15);
            this.NUD_DumpPeriod.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.NUD_DumpPeriod.Name = "NUD_DumpPeriod";
            this.NUD_DumpPeriod.Size = new System.Drawing.Size(70, 20);
            this.NUD_DumpPeriod.TabIndex = 23;
            this.NUD_DumpPeriod.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 17);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(59, 13);
            this.label5.TabIndex = 19;
            this.label5.Text = "Period (ms)";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(7, 42);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(77, 13);
            this.label6.TabIndex = 16;
            this.label6.Text = "Address (hexa)";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(8, 67);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(74, 13);
            this.label7.TabIndex = 15;
            this.label7.Text = "Length (bytes)";
            // 
            // BT_SetDump
            // 
            this.BT_SetDump.Location = new System.Drawing.Point(5, 172);
            this.BT_SetDump.Name = "BT_SetDump";
            this.BT_SetDump.Size = new System.Drawing.Size(153, 23);
            this.BT_SetDump.TabIndex = 13;
            this.BT_SetDump.Text = "Configure memory dump";
            this.BT_SetDump.UseVisualStyleBackColor = true;
            this.BT_SetDump.Click += new System.EventHandler(this.BT_SetDump_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.chart1);
            this.tabPage2.Controls.Add(this.splitter1);
            this.tabPage2.Controls.Add(this.P_ChartLeft);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(972, 630);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Chart";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // chart1
            // 
            xyDiagram1.AxisX.GridLines.Visible = true;
            xyDiagram1.AxisX.GridSpacing = 3D;
            xyDiagram1.AxisX.GridSpacingAuto = false;
            xyDiagram1.AxisX.Range.ScrollingRange.SideMarginsEnabled = true;
            xyDiagram1.AxisX.Range.SideMarginsEnabled = false;
            xyDiagram1.AxisX.Tickmarks.Length = 1;
            xyDiagram1.AxisX.Tickmarks.MinorVisible = false;
            xyDiagram1.AxisX.Title.Alignment = System.Drawing.StringAlignment.Far;
            xyDiagram1.AxisX.Title.Font = new System.Drawing.Font("Tahoma", 10F);
            xyDiagram1.AxisX.Title.Text = "Row";
            xyDiagram1.AxisX.Title.Visible = true;
            xyDiagram1.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram1.AxisY.Range.AlwaysShowZeroLevel = false;
            xyDiagram1.AxisY.Range.ScrollingRange.SideMarginsEnabled = true;
            xyDiagram1.AxisY.Range.SideMarginsEnabled = false;
            xyDiagram1.AxisY.Tickmarks.Length = 4;
            xyDiagram1.AxisY.Title.Alignment = System.Drawing.StringAlignment.Far;
            xyDiagram1.AxisY.Title.Font = new System.Drawing.Font("Tahoma", 10F);
            xyDiagram1.AxisY.Title.Text = "Events";
            xyDiagram1.AxisY.Title.Visible = true;
            xyDiagram1.AxisY.VisibleInPanesSerializable = "-1";
            this.chart1.Diagram = xyDiagram1;
            this.chart1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chart1.Legend.Visible = false;
            this.chart1.Location = new System.Drawing.Point(250, 3);
            this.chart1.Name = "chart1";
            series1.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Numerical;
            pointSeriesLabel1.LineVisible = true;
            pointSeriesLabel1.Visible = false;
            series1.Label = pointSeriesLabel1;
            series1.Name = "Series1";
            lineSeriesView1.LineMarkerOptions.Size = 6;
            lineSeriesView1.LineStyle.Thickness = 1;
            series1.View = lineSeriesView1;
            this.chart1.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
            series1};
            pointSeriesLabel2.LineVisible = true;
            this.chart1.SeriesTemplate.Label = pointSeriesLabel2;
            this.chart1.SeriesTemplate.View = lineSeriesView2;
            this.chart1.Size = new System.Drawing.Size(719, 624);
            this.chart1.TabIndex = 0;
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(240, 3);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(10, 624);
            this.splitter1.TabIndex = 8;
            this.splitter1.TabStop = false;
            // 
            // P_ChartLeft
            // 
            this.P_ChartLeft.Controls.Add(this.GB_ChartEvents);
            this.P_ChartLeft.Controls.Add(this.GB_ChartManagement);
            this.P_ChartLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.P_ChartLeft.Location = new System.Drawing.Point(3, 3);
            this.P_ChartLeft.Name = "P_ChartLeft";
            this.P_ChartLeft.Size = new System.Drawing.Size(237, 624);
            this.P_ChartLeft.TabIndex = 7;
            // 
            // GB_ChartEvents
            // 
            this.GB_ChartEvents.Controls.Add(this.LB_Event);
            this.GB_ChartEvents.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GB_ChartEvents.Location = new System.Drawing.Point(0, 84);
            this.GB_ChartEvents.Name = "GB_ChartEvents";
            this.GB_ChartEvents.Size = new System.Drawing.Size(237, 540);
            this.GB_ChartEvents.TabIndex = 5;
            this.GB_ChartEvents.TabStop = false;
            this.GB_ChartEvents.Text = "Event";
            // 
            // LB_Event
            // 
            this.LB_Event.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LB_Event.FormattingEnabled = true;
            this.LB_Event.Location = new System.Drawing.Point(3, 16);
            this.LB_Event.Name = "LB_Event";
            this.LB_Event.Size = new System.Drawing.Size(231, 511);
            this.LB_Event.TabIndex = 3;
            // 
            // GB_ChartManagement
            // 
            this.GB_ChartManagement.Controls.Add(this.btStartChart);
            this.GB_ChartManagement.Controls.Add(this.btStopChart);
            this.GB_ChartManagement.Controls.Add(this.btSave);
            this.GB_ChartManagement.Dock = System.Windows.Forms.DockStyle.Top;
            this.GB_ChartManagement.Location = new System.Drawing.Point(0, 0);
            this.GB_ChartManagement.Name = "GB_ChartManagement";
            this.GB_ChartManagement.Size = new System.Drawing.Size(237, 84);
            this.GB_ChartManagement.TabIndex = 6;
            this.GB_ChartManagement.TabStop = false;
            this.GB_ChartManagement.Text = "Chart";
            // 
            // btStartChart
            // 
            this.btStartChart.Location = new System.Drawing.Point(7, 19);
            this.btStartChart.Name = "btStartChart";
            this.btStartChart.Size = new System.Drawing.Size(87, 25);
            this.btStartChart.TabIndex = 1;
            this.btStartChart.Text = "Start";
            this.btStartChart.UseVisualStyleBackColor = true;
            this.btStartChart.Click += new System.EventHandler(this.btStartChart_Click);
            // 
            // btStopChart
            // 
            this.btStopChart.Location = new System.Drawing.Point(110, 20);
            this.btStopChart.Name = "btStopChart";
            this.btStopChart.Size = new System.Drawing.Size(87, 23);
            this.btStopChart.TabIndex = 2;
            this.btStopChart.Text = "Stop ";
            this.btStopChart.UseVisualStyleBackColor = true;
            this.btStopChart.Click += new System.EventHandler(this.btStopChart_Click);
            // 
            // btSave
            // 
            this.btSave.Location = new System.Drawing.Point(36, 55);
            this.btSave.Name = "btSave";
            this.btSave.Size = new System.Drawing.Size(130, 23);
            this.btSave.TabIndex = 4;
            this.btSave.Text = "Save ";
            this.btSave.UseVisualStyleBackColor = true;
            this.btSave.Click += new System.EventHandler(this.btSave_Click);
            // 
            // FTracer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(980, 656);
            this.Controls.Add(this.tabControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FTracer";
            this.Text = "Tracer";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.P_Top.ResumeLayout(false);
            this.P_Top.PerformLayout();
            this.GB_Management.ResumeLayout(false);
            this.GB_Configuration.ResumeLayout(false);
            this.GB_Configuration.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TB_TraceLevel)).EndInit();
            this.GB_Others.ResumeLayout(false);
            this.GB_Others.PerformLayout();
            this.GB_MemoryDump.ResumeLayout(false);
            this.GB_MemoryDump.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_DumpLength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_DumpPeriod)).EndInit();
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).EndInit();
            this.P_ChartLeft.ResumeLayout(false);
            this.GB_ChartEvents.ResumeLayout(false);
            this.GB_ChartManagement.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Shared by the trace thread and closeThreadMethod. A trace handler holds it for the whole
        /// AddLine call, including the synchronous Invoke. closeThreadMethod holds it while
        /// detaching the handlers, so neither can run in the middle of the other.
        /// </summary>
        private Object closeLock = new Object();

        #region Constructors

        /// <summary>
        /// Takes the device, the configuration store and the log folder. Device events are not
        /// subscribed here; Form1_Load does that once the window exists.
        /// </summary>
        public FTracer(
            iDevice _device,
            iConfigurationAPP _configuration,
            string _logDirectory)
        {
            InitializeComponent();

            device = _device;
            configuration = _configuration;
            // The log directory is created up front, so HTML file creation never meets a missing
            // folder.
            dirForHtml = new DirectoryInfo(_logDirectory);
            if (!dirForHtml.Exists)
            {
                dirForHtml.Create();
            }
        }

        #endregion

        #region Private Methods

        #region Manage Events 

        /// <summary>
        /// Needs a non-null traceInterface and the delegates built in Form1_Load. Calling it twice
        /// without a disconnect in between would attach each handler twice, and each record would
        /// then be added twice.
        /// </summary>
        private void connectTraceInterface()
        {
            traceInterface.OnTrace += traceEventHandler;
            traceInterface.OnTraceError += traceErrorEventHandler;
        }

        /// <summary>
        /// Stops the tracer before detaching, so no new records are raised while the handlers are
        /// being removed. This throws on a null traceInterface, so every caller checks for null
        /// first.
        /// </summary>
        private void disconnectTraceInterface()
        {
            traceInterface.Stop();
            traceInterface.OnTrace -= traceEventHandler;
            traceInterface.OnTraceError -= traceErrorEventHandler;
        }

        private void device_DeviceLineStateChanged(object _sender, cDeviceEventArgs _e)
        {
            // Called from the device's thread. The trace interface is picked up again on every
            // online transition, because the communication library may be a different object each
            // time.
            if (_e.Device.LineState == eLineState.ONLINE)
            {
                // A null result here leaves the groups enabled but traceInterface null.
                // configureTracer_FormData would then fail on Start.
                traceInterface = device.CommunicationLibrary as iTrace;
                setOnlineMode();
            }
            else
            {
                // stop() would fail on a null traceInterface. Here it can be null if the device
                // was never online.
                if (traceInterface != null)
                {
                    stop();
                }
                setOffLineMode();
            }
        }

        /// <summary>
        /// Disables all four configuration groups, including the one holding Start, Stop and Log
        /// file. Invoke is synchronous, so the device thread waits until the UI has been updated.
        /// </summary>
        private void setOffLineMode()
        {
            if (InvokeRequired)
            {
                // reinvokes this method in the context of the thread for the control
                dBasicCallback function = setOffLineMode;
                Invoke(function);
            }
            else
            {
                GB_Configuration.Enabled = false;
                GB_Others.Enabled = false;
                GB_MemoryDump.Enabled = false;
                GB_Management.Enabled = false;
            }
        }

        /// <summary>
        /// Mirror of setOffLineMode. It only re-enables the groups; the enabled state of each
        /// individual button inside them is left as it was.
        /// </summary>
        private void setOnlineMode()
        {
            if (InvokeRequired)
            {
                // reinvokes this method in the context of the thread for the control
                dBasicCallback function = setOnlineMode;
                Invoke(function);
            }
            else
            {
                GB_Configuration.Enabled = true;
                GB_Others.Enabled = true;
                GB_MemoryDump.Enabled = true;
                GB_Management.Enabled = true;
            }
        }

        #endregion

        #region Create

        private String createAppName()
        {
            Assembly @assembly = Assembly.GetExecutingAssembly();
            AssemblyName assemblyName = @assembly.GetName();
            string text = string.Format("Tracer {0}.{1}.{2}",
                assemblyName.Version.Major,
                assemblyName.Version.Minor,
                assemblyName.Version.Build);
            return text;
        }

        #endregion

        #region Form Events

        private void Form1_Load(object sender, System.EventArgs e)
        {
            // The subscription comes before the LineState check below, so a state change that
            // happens between the two still reaches the handler.
            device.DeviceLineStateChanged += device_DeviceLineStateChanged;

            CB_TracePort.Items.Add(eTracePort.AUX);
            CB_TracePort.Items.Add(eTracePort.CONSOLE);
            CB_TracePort.Items.Add(eTracePort.ETHERNET);
            // Index 2 is ETHERNET, because of the order the items are added above.
            CB_TracePort.SelectedIndex = 2;

            // The fields start as null; += on a null delegate gives a delegate with a single
            // handler. connectTraceInterface attaches exactly these instances.
            traceEventHandler += traceInterface_OnTrace;
            traceErrorEventHandler += traceInterface_OnTraceError;

            // At the begining are elements disabled - any device is connected.
            if (device.LineState == eLineState.ONLINE)
            {
                traceInterface = device.CommunicationLibrary as iTrace;
                setOnlineMode();
            }
            else
            {
                setOffLineMode();
            }

            Text = createAppName();
            Icon = Resources.bug;

            // The stored path is read as a string. If that parameter is missing, loadTraceSoubor
            // may fail and fall back to the embedded default.
            traceSoubor = (string)configuration.GetParameter("TRACER", "FILE");
            // Passing true allows the fallback to the trace ID file embedded in the assembly.
            // Start stays disabled only when both the configured file and the embedded copy fail.
            if (!loadTraceSoubor(true))
            {
                MessageBox.Show("Chyba pri zpracovani souboru Trace_ID.h");
                BT_Start.Enabled = false;
                BT_Stop.Enabled = false;
            }
            else
            {
                BT_Start.Enabled = true;
                BT_Stop.Enabled = false;
            }

            // Selecting index 1 requires eTypRadku to have at least two names. listBox1_DrawItem
            // reads this selection to colour every row.
            listBox2.Items.AddRange(Enum.GetNames(typeof(eTypRadku)));
            listBox2.SelectedIndex = 1;
        }

        private delegate void dShowMessage(string _text);
        /// <summary>
        /// Marshals to the UI thread with a synchronous Invoke. Because the message box is modal,
        /// the calling thread waits until the user closes it.
        /// </summary>
        private void showMessage(string _text)
        {
            if (InvokeRequired)
            {
                // invokes actual method in the context of the thread for the control
                dShowMessage function = showMessage;
                Invoke(function, new object[] { _text });
            }
            else
            {
                XtraMessageBox.Show(this, _text, "Tracer");
            }
        }

        /// <summary>
        /// Runs on the thread that raises the error and does not take closeLock. That thread is
        /// held until the message is dismissed.
        /// </summary>
        private void traceInterface_OnTraceError(object sender, cTraceErrorEventArgs e)
        {
            showMessage(e.Text);
        }

        private void traceInterface_OnTrace(object sender, cTraceEventArgs e)
        {
            if (Monitor.TryEnter(closeLock))
            {
                try
                {
                    #region trace after event Close - must be first line, other lines are not important

                    // Runs on the device's trace thread. TryEnter, not lock, so a record that
                    // arrives while closeThreadMethod holds closeLock is dropped and does not
                    // block. The form is closing then, so waiting could deadlock against the UI
                    // thread that is pumping DoEvents.
                    AddLine(new cZaznamUpr(e.TraceRecord, chBox1.Checked));

                    #endregion
                }
                finally
                {
                    Monitor.Exit(closeLock);
                }
            }
        }

        /// <summary>
        /// New message arrived from client - add to listBox
        /// </summary>
        /// <param name="_text"></param>
        private delegate void delegateAddLine(cZaznamUpr _text);
        /// <summary>
        /// Every item in listBox1 comes from here, which is why other methods can cast the list
        /// items to cZaznamUpr without checks.
        /// </summary>
        private void AddLine(cZaznamUpr _text)
        {
            if (listBox1.InvokeRequired)
            {
                // Trace records come from a non-UI thread. The call is marshalled with a
                // synchronous Invoke, so the caller still holds closeLock until the line is
                // written and shown.
                delegateAddLine add = AddLine;
                Invoke(add, new object[] { _text });
            }
            else
            {
                try
                {
                    // The record goes to the HTML log before it is shown. If htmlSoubor is still
                    // null, which happens when records arrive before BT_Start_Click, the exception
                    // is caught below and the line is neither listed nor charted.
                    htmlSoubor.ZapisHtmlZaznam(_text.PripravDet(), (_text.RadekHtml()));
                    // Newest records are inserted at index 0, so the list reads top-down from
                    // newest to oldest.
                    listBox1.Items.Insert(0, _text);
                    cGraf.PridejBod(_text);
                    // The list is trimmed only once it grows past 50 items, and then back to 31,
                    // which means indexes 0 through 30. This way the cost of removal is paid every
                    // twenty records rather than on every one. Example: at 51 items, indexes 50
                    // down to 31 are removed, which is 20 items, and 31 remain.
                    if (listBox1.Items.Count > 50)
                    {
                        for (int i = listBox1.Items.Count - 1; i > 30; i--)
                        {
                            listBox1.Items.RemoveAt(i);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // When htmlSoubor is null, a box is shown for each incoming record. Through
                    // the synchronous Invoke, each box holds the trace thread, and with it
                    // closeLock, until it is closed.
                    MessageBox.Show(ex.Message);
                }
            }
        }

        private void closeEverything()
        {
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Detached first, so a later online transition cannot pick up a new traceInterface
            // while the form is being torn down.
            device.DeviceLineStateChanged -= device_DeviceLineStateChanged;
            close();
            if (htmlSoubor != null)
            {
                // The HTML file is finished and closed only after close() has returned, so no
                // trace handler can still be writing to it.
                htmlSoubor.ZakonciHtmlSoub();
                htmlSoubor.CloseHtmlSoubor();
            }
        }

        /// <summary>
        /// Enables or disables the Start button - this is changed from non-gui thread, so we
        /// must use delegate to change it in gui-thread.
        /// </summary>
        private void buttonOpenEnableSave(object _enabled)
        {
            if (BT_Start.InvokeRequired)
            {
                // reinvokes this method in the context of the thread for the control
                dUniversalCallBack function = buttonOpenEnableSave;
                Invoke(function, new object[] { _enabled });
            }
            else
            {
                // _enabled is boxed as object so that the method matches the dUniversalCallBack
                // signature used for re-invoking.
                BT_Start.Enabled = (bool)_enabled;
            }
        }

        /// <summary>
        /// Thread method for cleaning the tracer at the end.
        /// </summary>
        private void closeThreadMethod()
        {
            // Blocks until any OnTrace handler that is running has left AddLine. The UI thread
            // keeps pumping messages in close(), which lets that handler's Invoke complete.
            lock (closeLock)
            {
                if (traceInterface != null)
                {
                    // The tracer is stopped and both OnTrace and OnTraceError are removed here.
                    disconnectTraceInterface();
                    // Cleared so that BT_SetDump_Click and device offline handling skip the
                    // detached interface afterwards.
                    traceInterface = null;
                }
            }
        }

        /// <summary>
        /// Closing the Tracer - the thread is executing and the main thread is waiting in DoEvents loop.
        /// </summary>
        private void close()
        {
            // The unsubscribe runs on its own thread while the UI thread keeps pumping messages. A
            // trace handler already inside AddLine may be waiting on Invoke to the UI thread while
            // it holds closeLock. A plain lock taken on the UI thread would wait for that handler,
            // and that handler waits for the UI thread, so both would hang.
            Thread closeThread = new Thread(closeThreadMethod);
            closeThread.Start();
            // Busy loop by design. It returns only after closeThreadMethod has released closeLock,
            // so no OnTrace handler is left subscribed when the HTML file is finished and closed
            // in Form1_FormClosing.
            while (closeThread.ThreadState != System.Threading.ThreadState.Stopped)
            {
                // Besides completing a pending AddLine Invoke, DoEvents can also dispatch other
                // queued UI events, such as clicks, while the form waits here.
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Only the hexadecimal characters are valid in source mask
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TB_TraceSourceMask_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only 0-9, A-F and a-f get through; every other key, including Backspace and other
            // control keys, is marked handled and never reaches the box. The same handler also
            // serves TB_DumpAddress, because both fields are parsed as base 16.
            if (e.KeyChar < '0' || e.KeyChar > '9')
            {
                if (e.KeyChar < 'A' || e.KeyChar > 'F')
                {
                    if (e.KeyChar < 'a' || e.KeyChar > 'f')
                    {
                        e.Handled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Reads the three dump inputs and sends them in one SetMemoryDump call. Example: period
        /// 1000, address text "1A2B" and length 1 are sent as 1000, 6699 and 1.
        /// </summary>
        private void BT_SetDump_Click(object sender, EventArgs e)
        {
            uint _period;
            uint _address;
            byte _length;
            try
            {
                // NUD_DumpPeriod goes from 0 to 60000 in steps of 100, so the conversion to uint
                // cannot overflow.
                _period = Convert.ToUInt32(NUD_DumpPeriod.Value);
                // The text is read as base 16, so "FF" gives 255. An empty string or a value above
                // FFFFFFFF throws and lands in the catch below.
                _address = Convert.ToUInt32(TB_DumpAddress.Text, 16);
                // NUD_DumpLength has a maximum of 255, so the value always fits in a byte.
                _length = Convert.ToByte(NUD_DumpLength.Value);
            }
            catch
            {
                MessageBox.Show("Memory dump configuration failed - error in format of input data.");
                return;
            }
            // With no trace interface, nothing is sent and no message is shown.
            if (traceInterface != null)
            {
                if (!traceInterface.SetMemoryDump(_period, _address, _length))
                {
                    MessageBox.Show("Configuration of memory dump failed, communication error.");
                }
            }

        }

        #endregion

        #region Trace procces

        #region Draw item in ListBox1

        /// <summary>
        /// Vykresleni radku ListBoxu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listBox1_DrawItem(object sender, DrawItemEventArgs e)
        {
            // The background is drawn before the index check, so the area is painted even when
            // e.Index is -1, which happens when the list is empty.
            e.DrawBackground();
            try
            {
                if (e.Index >= 0)
                {
                    // The row text comes from Radek and its brush from RadekBarva, so the list
                    // shows each record in one line with the colour picked by the listBox2 choice.
                    cZaznamUpr zaznam = (cZaznamUpr)listBox1.Items[e.Index];
                    // The colour is chosen using the row-colour name selected in listBox2. The
                    // form selects index 1 on load, so SelectedItem is not null after that.
                    e.Graphics.DrawString(zaznam.Radek(), e.Font, zaznam.RadekBarva(listBox2.SelectedItem.ToString()), e.Bounds);
                }
                e.DrawFocusRectangle();
            }
            catch
            {
                MessageBox.Show("Chyba pri vykresleni radku ");
                // The exception is rethrown after the message is shown, so a drawing error is not
                // silently swallowed.
                throw;
            }
        }

        /// <summary>
        /// Vypise detailni informaci o radku na ktery se klika
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listBox1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Also returns when ClearSelected below raises this event again.
            if (listBox1.SelectedIndex == -1)
            { return; }

            Object selectedZaznamObject = listBox1.Items[listBox1.SelectedIndex];
            cZaznamUpr selectedZaznam = (cZaznamUpr)selectedZaznamObject;
            MessageBox.Show(selectedZaznam.ZobrazRadekDet());
            // Clearing the selection lets a click on the same row open the detail again. This call
            // raises SelectedIndexChanged with -1, which the guard at the top ignores.
            listBox1.ClearSelected();
        }

        #endregion

        /// <summary>
        /// Opens the dialog at the folder and name of the current trace ID file. On OK, the new
        /// path is stored in configuration before it is parsed, and Start is enabled only if
        /// parsing succeeds.
        /// </summary>
        private void btTraceSoub_Click(object sender, EventArgs e)
        {
            FileInfo path = new FileInfo(traceSoubor);
            openFileDialog1.InitialDirectory = path.DirectoryName;
            openFileDialog1.FileName = path.Name;
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                traceSoubor = openFileDialog1.FileName;
                configuration.SetParameter("TRACER", "FILE", traceSoubor);
                BT_Start.Enabled = loadTraceSoubor(false);
            }
        }

        /// <summary>
        /// Returns true when the file, or the embedded copy on first load, was parsed. Only then
        /// are the source list, chart and event list rebuilt; on failure they keep their previous
        /// contents.
        /// </summary>
        private Boolean loadTraceSoubor(Boolean _useAssemblyResource)
        {
            traceSouborID = new cTextSoub();
            Boolean result = traceSouborID.Load(traceSoubor);
            if (!result)
            {
                XtraMessageBox.Show(this,
                    string.Format("Failed to load file: {0}\n\r\n\rError on line id: {1}\n\rError on line text: {2}",
                    traceSoubor,
                    traceSouborID.errorLineId + 1,
                    traceSouborID.errorLineText),
                    "Tracer",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Hand);

                // On first load, if the configured file fails, the copy embedded in the assembly
                // is used instead. A file the user picks later gets no such fallback.
                if (_useAssemblyResource)
                {
                    txTraceSoub.Text = string.Format("TRACE ID FILE: {0}", "DEFAULT");

                    // Create read-stream from assembly resource.
                    Assembly assembly = Assembly.GetAssembly(typeof(FTracer));
                    // If the named resource is absent, GetManifestResourceStream returns null and
                    // the StreamReader constructor throws, which ends Form1_Load with an
                    // exception.
                    StreamReader fileReader = new StreamReader(assembly.GetManifestResourceStream("CybeRa.UIBlocks.Tracer.Trace_ID.h"), System.Text.Encoding.UTF8);
                    result = traceSouborID.Load(fileReader);
                    if (!result)
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            else
            {
                txTraceSoub.Text = string.Format("TRACE ID FILE: {0}", traceSouborID.FilePath);
            }
            // Fills the checked source list from the parsed file, giving the mask builder in
            // cLB_Source_SelectedIndexChanged its items.
            traceSouborID.NactiDoLB_Source(cLB_Source);
            // The return value is discarded. cGraf is used through static members from here on,
            // and it is rebuilt each time a trace ID file is loaded successfully.
            new cGraf(chart1);
            cGraf.NactiDoLB_Event(LB_Event);
            return true;
        }

        private void TB_TraceSourceMask_Enter(object sender, EventArgs e)
        {
            // When the user focuses the mask box to type a mask by hand, every source checkbox is
            // cleared. This keeps the list from disagreeing with the typed value.
            cLB_Source.SelectedIndex = -1;
            for (int i = 0; i < cLB_Source.Items.Count; i++)
            {
                cLB_Source.SetItemChecked(i, false);
            }
        }

        /// <summary>
        /// Each selection change rebuilds the hex mask from the list and overwrites whatever was
        /// typed. The Enter handler of the mask box clears the checks the other way round.
        /// </summary>
        private void cLB_Source_SelectedIndexChanged(object sender, EventArgs e)
        {
            TB_TraceSourceMask.Text = cOstatni.VytvorMasku(cLB_Source);
        }

        #endregion

        #region Html

        /// <summary>
        /// Po uplynuti zadaneho casu se zmeni soubor
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Runs on each timer1 tick, which is set to 5000 ms in the designer unless
            // cCetnostVykresleni changes it.
            htmlSoubor.ZavriOtevri();
            // The log rotates to a new file name once it passes 6,000,000 bytes. The check runs
            // only on timer ticks, so a file can grow past that limit by up to one interval's
            // worth of records before it rotates.
            if (htmlSoubor.FileLength > 6000000)
            {
                // Finishes the current file, then lets VytvorJmeno pick a new file in the log
                // folder. Example: a size of 6,000,001 bytes at a tick triggers this; 6,000,000
                // exactly does not.
                htmlSoubor.ZakonciHtmlSoub();
                htmlSoubor.VytvorJmeno(dirForHtml);
            }
        }

        #endregion

        #region Chart

        /// <summary>
        /// Charting needs a selected event, and its index is passed on. The event list is disabled
        /// while charting, so the selection cannot change until Stop.
        /// </summary>
        private void btStartChart_Click(object sender, EventArgs e)
        {
            if (LB_Event.SelectedIndex == -1)
            {
                MessageBox.Show("Event must be selected");
                return;
            }
            cGraf.StartGraf(LB_Event.SelectedIndex);
            LB_Event.Enabled = false;
        }

        /// <summary>
        /// Re-enables the event list so another event can be chosen for the next run.
        /// </summary>
        private void btStopChart_Click(object sender, EventArgs e)
        {
            cGraf.StopGraf();
            LB_Event.Enabled = true;
        }

        private void LB_Event_SelectedIndexChanged(object sender, EventArgs e)
        {
            cGraf.EventChanged(LB_Event.SelectedIndex);
        }

        /// <summary>
        /// Exports the current chart as PNG. With DefaultExt set and the dialog's default
        /// AddExtension, a name typed without an extension gets ".png".
        /// </summary>
        private void btSave_Click(object sender, EventArgs e)
        {
            saveFileDialog1.InitialDirectory = dirForHtml.FullName;
            // htmlSoubor is null until tracing has been started once, so a plain name is used
            // before that.
            if (htmlSoubor != null)
                saveFileDialog1.FileName = "Graf" + htmlSoubor.GrafNameFile;
            else
                saveFileDialog1.FileName = "Graf";
            saveFileDialog1.DefaultExt = "png";
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                String name = saveFileDialog1.FileName;
                chart1.ExportToImage(name, ImageFormat.Png);
            }
        }

        #endregion

        #region Configure Tracer

        /// <summary>
        /// Returns true only when all three inputs parse and the device accepts them. Used both by
        /// Start and by "Change configuration". Example: mask text "0000000F", port ETHERNET and
        /// level 8 send source 15 and level 8.
        /// </summary>
        private Boolean configureTracer_FormData()
        {
            eTracePort port;
            uint source;
            byte level;
            try
            {
                // SelectedItem is boxed as eTracePort, because the combo box is filled with enum
                // values in Form1_Load. Index 2 is ETHERNET.
                port = (eTracePort)CB_TracePort.SelectedItem;
                // MaxLength 8 and the hex-only key filter keep the mask within 32 bits. An empty
                // box still throws here, and the error is reported as a configuration error.
                source = Convert.ToUInt32(TB_TraceSourceMask.Text, 16);
                // TB_TraceLevel ranges from 0 to 8, so the value always fits in a byte.
                level = Convert.ToByte(TB_TraceLevel.Value);
            }
            catch
            {
                MessageBox.Show("Error in tracer configuration data.");
                return false;
            }
            // traceInterface is set only when the device is online. The Start and SetConfiguration
            // buttons sit in groups that are disabled while the device is offline.
            if (!traceInterface.SetParameters(port, source, level))
            {
                MessageBox.Show("Configuration of tracer failed, communication error.");
                return false;
            }
            return true;
        }

        #endregion

        #region Buttons

        private void BT_Start_Click(object sender, System.EventArgs e)
        {
            // All three buttons are disabled while starting, so no second Start, Stop or
            // reconfigure can be issued until the outcome is known.
            BT_Start.Enabled = false;
            BT_Stop.Enabled = false;
            BT_SetConfiguration.Enabled = false;
            try
            {
                #region Prepare Html Log

                // One HTML log object is shared across Start/Stop cycles. Stop only closes the
                // file, and the timer reopens and rotates it.
                if (htmlSoubor == null)
                {
                    htmlSoubor = new cHtmlSoubor();
                    htmlSoubor.VytvorJmeno(dirForHtml);
                }

                #endregion

                textBox1.Text = cOstatni.ZobrazZahlavi();

                // Handlers are attached before the tracer is configured and started, so no record
                // is missed. If configuration fails, they are detached again.
                connectTraceInterface();

                if (!configureTracer_FormData())
                {
                    // Detached directly rather than through disconnectTraceInterface, because the
                    // tracer has not been started yet.
                    traceInterface.OnTrace -= traceEventHandler;
                    traceInterface.OnTraceError -= traceErrorEventHandler;
                    // BT_SetConfiguration stays disabled on this path, since no tracing session is
                    // running.
                    BT_Start.Enabled = true;
                    return;
                }

                traceInterface.Start();
                // The timer is started only after Start has succeeded, so log rotation runs only
                // while tracing.
                cCetnostVykresleni.TimerStart(timer1);
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(this,
                    "Failed to start tracer.\n\r" + ex.Message,
                    "CybeRa",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Hand);
                // After a failure, only Start is offered again.
                BT_Start.Enabled = true;
                BT_Stop.Enabled = false;
                BT_SetConfiguration.Enabled = false;
                return;
            }
            // Running state: Start is off, while Stop and reconfiguration are available.
            BT_Start.Enabled = false;
            BT_Stop.Enabled = true;
            BT_SetConfiguration.Enabled = true;
        }

        private void BT_Stop_Click(object sender, System.EventArgs e)
        {
            stop();
        }

        /// <summary>
        /// Can be called from the device thread through device_DeviceLineStateChanged. The
        /// synchronous Invoke makes that thread wait until the UI thread has finished stopping.
        /// </summary>
        private void stop()
        {
            if (InvokeRequired)
            {
                // reinvokes this method in the context of the thread for the control
                dBasicCallback function = stop;
                Invoke(function);
                return;
            }
            BT_Start.Enabled = false;
            BT_Stop.Enabled = false;
            if ((device != null) && (device.LineState == eLineState.ONLINE))
            {
                // Before stopping, the device is told to trace nothing, with source 0 and level 0,
                // so it stops sending records. This is skipped when the device is offline.
                traceInterface.SetParameters(eTracePort.AUX, 0, 0);
            }
            if (traceInterface != null)
            {
                // Stop is called here and again inside disconnectTraceInterface, so iTrace.Stop
                // must tolerate being called twice.
                traceInterface.Stop();
                // disconnectTraceInterface calls Stop again. Unsubscribing a handler that is not
                // attached is harmless for events.
                disconnectTraceInterface();
            }
            // Only the file is closed; htmlSoubor itself is kept, so the next Start reuses it.
            if (htmlSoubor != null)
                htmlSoubor.CloseHtmlSoubor();
            // The timer is stopped after the file is closed, so no tick reopens the log while
            // tracing is stopped.
            cCetnostVykresleni.TimerStop(timer1);
            BT_Start.Enabled = true;
            BT_Stop.Enabled = false;
            BT_SetConfiguration.Enabled = false;
        }

        /// <summary>
        /// The result is ignored because configureTracer_FormData already reports each failure in a
        /// message box.
        /// </summary>
        private void BT_SetConfiguration_Click(object sender, EventArgs e)
        {
            configureTracer_FormData();
        }

        /// <summary>
        /// Opens the log folder in Explorer. Before the first Start, htmlSoubor is null, the
        /// property access throws, and the catch shows the same explorer message.
        /// </summary>
        private void BT_LogFile_Click(object sender, EventArgs e)
        {
            try
            {
                String sCommand = "explorer.exe";
                Process p = new Process();
                p.StartInfo.FileName = sCommand;
                // The folder path is quoted so that directories containing spaces open correctly.
                p.StartInfo.Arguments = "\"" + htmlSoubor.LogDirectory.FullName + "\"";
                p.StartInfo.UseShellExecute = true;
                p.StartInfo.RedirectStandardOutput = false;         // Do not redirect command output 
                p.Start();
                // Dispose only releases this Process object's handle; the Explorer window that was
                // started keeps running.
                p.Dispose();
            }
            catch (Exception)
            {
                MessageBox.Show("Failed to run explorer.exe!");
            }
        }

        #endregion

        #endregion
    }
}
