namespace CybeRa.UIBlocks.Configuration.EYE02.Forms
{
	partial class FAdvancedImageSettings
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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FAdvancedImageSettings));
			this.L_ExplosureValueDesc = new DevExpress.XtraEditors.LabelControl();
			this.LC_ShutterSpeed = new DevExpress.XtraEditors.LabelControl();
			this.LC_Explosure = new DevExpress.XtraEditors.LabelControl();
			this.L_ExplosureValue = new System.Windows.Forms.Label();
			this.LC_CameraFilter = new DevExpress.XtraEditors.LabelControl();
			this.PB_Image = new System.Windows.Forms.PictureBox();
			this.LC_Contrast = new DevExpress.XtraEditors.LabelControl();
			this.LC_Gamma = new DevExpress.XtraEditors.LabelControl();
			this.TT_Configuration = new System.Windows.Forms.ToolTip(this.components);
			this.BEI_ProgressBar = new DevExpress.XtraBars.BarEditItem();
			this.RP_EYE02Config = new DevExpress.XtraBars.Ribbon.RibbonPage();
			this.RPG_Config = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.BT_Apply = new DevExpress.XtraBars.BarButtonItem();
			this.BT_Refresh = new DevExpress.XtraBars.BarButtonItem();
			this.BT_Import = new DevExpress.XtraBars.BarButtonItem();
			this.BT_Export = new DevExpress.XtraBars.BarButtonItem();
			this.I_Icons = new DevExpress.Utils.ImageCollection(this.components);
			this.LC_Saturation = new DevExpress.XtraEditors.LabelControl();
			this.LC_TBLUE = new DevExpress.XtraEditors.LabelControl();
			this.LC_TRED = new DevExpress.XtraEditors.LabelControl();
			this.LC_Sharpness = new DevExpress.XtraEditors.LabelControl();
			this.SB_Cancel = new DevExpress.XtraEditors.SimpleButton();
			this.SB_OK = new DevExpress.XtraEditors.SimpleButton();
			this.L_ContrastValue = new System.Windows.Forms.Label();
			this.L_GammaValue = new System.Windows.Forms.Label();
			this.L_SaturationValue = new System.Windows.Forms.Label();
			this.L_SharpnessValue = new System.Windows.Forms.Label();
			this.L_TREDValue = new System.Windows.Forms.Label();
			this.L_TBLUEValue = new System.Windows.Forms.Label();
			this.TB_TBLUE = new CybeRa.Components.TrackBar.MACTrackBar();
			this.TB_TRED = new CybeRa.Components.TrackBar.MACTrackBar();
			this.TB_Sharpness = new CybeRa.Components.TrackBar.MACTrackBar();
			this.TB_Saturation = new CybeRa.Components.TrackBar.MACTrackBar();
			this.TB_GAMMA = new CybeRa.Components.TrackBar.MACTrackBar();
			this.TB_Contrast = new CybeRa.Components.TrackBar.MACTrackBar();
			this.TB_Explosure = new CybeRa.Components.TrackBar.MACTrackBar();
			this.CB_ShutterSpeed = new DevExpress.XtraEditors.ComboBoxEdit();
			this.CB_Filter = new DevExpress.XtraEditors.ComboBoxEdit();
			this.SB_RestoreDefaultSettings = new DevExpress.XtraEditors.SimpleButton();
			((System.ComponentModel.ISupportInitialize)(this.PB_Image)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.I_Icons)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.CB_ShutterSpeed.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.CB_Filter.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// L_ExplosureValueDesc
			// 
			this.L_ExplosureValueDesc.Location = new System.Drawing.Point(265, 30);
			this.L_ExplosureValueDesc.Name = "L_ExplosureValueDesc";
			this.L_ExplosureValueDesc.Size = new System.Drawing.Size(107, 13);
			this.L_ExplosureValueDesc.TabIndex = 55;
			this.L_ExplosureValueDesc.Text = "L_ExplosureValueDesc";
			// 
			// LC_ShutterSpeed
			// 
			this.LC_ShutterSpeed.Location = new System.Drawing.Point(295, 266);
			this.LC_ShutterSpeed.Name = "LC_ShutterSpeed";
			this.LC_ShutterSpeed.Size = new System.Drawing.Size(84, 13);
			this.LC_ShutterSpeed.TabIndex = 54;
			this.LC_ShutterSpeed.Text = "LC_ShutterSpeed";
			// 
			// LC_Explosure
			// 
			this.LC_Explosure.Location = new System.Drawing.Point(6, 7);
			this.LC_Explosure.Name = "LC_Explosure";
			this.LC_Explosure.Size = new System.Drawing.Size(65, 13);
			this.LC_Explosure.TabIndex = 53;
			this.LC_Explosure.Text = "LC_Explosure";
			// 
			// L_ExplosureValue
			// 
			this.L_ExplosureValue.Location = new System.Drawing.Point(225, 25);
			this.L_ExplosureValue.Name = "L_ExplosureValue";
			this.L_ExplosureValue.Size = new System.Drawing.Size(34, 23);
			this.L_ExplosureValue.TabIndex = 52;
			this.L_ExplosureValue.Text = "0";
			this.L_ExplosureValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// LC_CameraFilter
			// 
			this.LC_CameraFilter.Location = new System.Drawing.Point(296, 313);
			this.LC_CameraFilter.Name = "LC_CameraFilter";
			this.LC_CameraFilter.Size = new System.Drawing.Size(42, 13);
			this.LC_CameraFilter.TabIndex = 49;
			this.LC_CameraFilter.Text = "LC_Filter";
			// 
			// PB_Image
			// 
			this.PB_Image.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.PB_Image.Location = new System.Drawing.Point(295, 12);
			this.PB_Image.Name = "PB_Image";
			this.PB_Image.Size = new System.Drawing.Size(320, 240);
			this.PB_Image.TabIndex = 56;
			this.PB_Image.TabStop = false;
			// 
			// LC_Contrast
			// 
			this.LC_Contrast.Location = new System.Drawing.Point(6, 59);
			this.LC_Contrast.Name = "LC_Contrast";
			this.LC_Contrast.Size = new System.Drawing.Size(60, 13);
			this.LC_Contrast.TabIndex = 58;
			this.LC_Contrast.Text = "LC_Contrast";
			// 
			// LC_Gamma
			// 
			this.LC_Gamma.Location = new System.Drawing.Point(6, 110);
			this.LC_Gamma.Name = "LC_Gamma";
			this.LC_Gamma.Size = new System.Drawing.Size(45, 13);
			this.LC_Gamma.TabIndex = 60;
			this.LC_Gamma.Text = "LC_Gama";
			// 
			// TT_Configuration
			// 
			this.TT_Configuration.AutoPopDelay = 15000;
			this.TT_Configuration.InitialDelay = 500;
			this.TT_Configuration.ReshowDelay = 100;
			this.TT_Configuration.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
			// 
			// BEI_ProgressBar
			// 
			this.BEI_ProgressBar.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
			this.BEI_ProgressBar.Edit = null;
			this.BEI_ProgressBar.Id = 18;
			this.BEI_ProgressBar.Name = "BEI_ProgressBar";
			this.BEI_ProgressBar.Width = 150;
			// 
			// RP_EYE02Config
			// 
			this.RP_EYE02Config.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
			this.RPG_Config});
			this.RP_EYE02Config.Name = "RP_EYE02Config";
			this.RP_EYE02Config.Text = "Controls";
			// 
			// RPG_Config
			// 
			this.RPG_Config.ItemLinks.Add(this.BT_Apply);
			this.RPG_Config.ItemLinks.Add(this.BT_Refresh);
			this.RPG_Config.ItemLinks.Add(this.BT_Import);
			this.RPG_Config.ItemLinks.Add(this.BT_Export);
			this.RPG_Config.ItemLinks.Add(this.BT_Apply);
			this.RPG_Config.ItemLinks.Add(this.BT_Refresh);
			this.RPG_Config.ItemLinks.Add(this.BT_Import);
			this.RPG_Config.ItemLinks.Add(this.BT_Export);
			this.RPG_Config.ItemLinks.Add(this.BT_Apply);
			this.RPG_Config.ItemLinks.Add(this.BT_Refresh);
			this.RPG_Config.ItemLinks.Add(this.BT_Import);
			this.RPG_Config.ItemLinks.Add(this.BT_Export);
			this.RPG_Config.ItemLinks.Add(this.BT_Apply);
			this.RPG_Config.ItemLinks.Add(this.BT_Refresh);
			this.RPG_Config.ItemLinks.Add(this.BT_Import);
			this.RPG_Config.ItemLinks.Add(this.BT_Export);
			this.RPG_Config.ItemLinks.Add(this.BT_Apply);
			this.RPG_Config.ItemLinks.Add(this.BT_Refresh);
			this.RPG_Config.ItemLinks.Add(this.BT_Import);
			this.RPG_Config.ItemLinks.Add(this.BT_Export);
			this.RPG_Config.ItemLinks.Add(this.BT_Apply);
			this.RPG_Config.ItemLinks.Add(this.BT_Refresh);
			this.RPG_Config.ItemLinks.Add(this.BT_Import);
			this.RPG_Config.ItemLinks.Add(this.BT_Export);
			this.RPG_Config.ItemLinks.Add(this.BT_Apply);
			this.RPG_Config.ItemLinks.Add(this.BT_Refresh);
			this.RPG_Config.ItemLinks.Add(this.BT_Import);
			this.RPG_Config.ItemLinks.Add(this.BT_Export);
			this.RPG_Config.ItemLinks.Add(this.BT_Apply);
			this.RPG_Config.ItemLinks.Add(this.BT_Refresh);
			this.RPG_Config.ItemLinks.Add(this.BT_Import);
			this.RPG_Config.ItemLinks.Add(this.BT_Export);
			this.RPG_Config.ItemLinks.Add(this.BT_Apply);
			this.RPG_Config.ItemLinks.Add(this.BT_Refresh);
			this.RPG_Config.ItemLinks.Add(this.BT_Import);
			this.RPG_Config.ItemLinks.Add(this.BT_Export);
			this.RPG_Config.ItemLinks.Add(this.BT_Apply);
			this.RPG_Config.ItemLinks.Add(this.BT_Refresh);
			this.RPG_Config.ItemLinks.Add(this.BT_Import);
			this.RPG_Config.ItemLinks.Add(this.BT_Export);
			this.RPG_Config.ItemLinks.Add(this.BT_Apply);
			this.RPG_Config.ItemLinks.Add(this.BT_Refresh);
			this.RPG_Config.ItemLinks.Add(this.BT_Import);
			this.RPG_Config.ItemLinks.Add(this.BT_Export);
			this.RPG_Config.ItemLinks.Add(this.BT_Apply);
			this.RPG_Config.ItemLinks.Add(this.BT_Refresh);
			this.RPG_Config.ItemLinks.Add(this.BT_Import);
			this.RPG_Config.ItemLinks.Add(this.BT_Export);
			this.RPG_Config.ItemLinks.Add(this.BT_Apply);
			this.RPG_Config.ItemLinks.Add(this.BT_Refresh);
			this.RPG_Config.ItemLinks.Add(this.BT_Import);
			this.RPG_Config.ItemLinks.Add(this.BT_Export);
			this.RPG_Config.ItemLinks.Add(this.BT_Apply);
			this.RPG_Config.ItemLinks.Add(this.BT_Refresh);
			this.RPG_Config.ItemLinks.Add(this.BT_Import);
			this.RPG_Config.ItemLinks.Add(this.BT_Export);
			this.RPG_Config.ItemLinks.Add(this.BT_Apply);
			this.RPG_Config.ItemLinks.Add(this.BT_Refresh);
			this.RPG_Config.ItemLinks.Add(this.BT_Import);
			this.RPG_Config.ItemLinks.Add(this.BT_Export);
			this.RPG_Config.Name = "RPG_Config";
			this.RPG_Config.ShowCaptionButton = false;
			this.RPG_Config.Tag = "JT_CFE_EYE02Config";
			this.RPG_Config.Text = "RPG_Config";
			// 
			// BT_Apply
			// 
			this.BT_Apply.Caption = "BT_Apply";
			this.BT_Apply.CategoryGuid = new System.Guid("35ab20f0-5fbe-43b5-928d-b80dc67c069d");
			this.BT_Apply.Enabled = false;
			this.BT_Apply.Id = 2;
			this.BT_Apply.ImageIndex = 0;
			this.BT_Apply.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F7);
			this.BT_Apply.Name = "BT_Apply";
			this.BT_Apply.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
			this.BT_Apply.SmallWithoutTextWidth = 50;
			this.BT_Apply.SmallWithTextWidth = 10;
			// 
			// BT_Refresh
			// 
			this.BT_Refresh.Caption = "BT_Refresh";
			this.BT_Refresh.Id = 19;
			this.BT_Refresh.ImageIndex = 1;
			this.BT_Refresh.Name = "BT_Refresh";
			this.BT_Refresh.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
			this.BT_Refresh.SmallWithoutTextWidth = 50;
			this.BT_Refresh.SmallWithTextWidth = 10;
			// 
			// BT_Import
			// 
			this.BT_Import.Caption = "BT_Import";
			this.BT_Import.Id = 20;
			this.BT_Import.ImageIndex = 3;
			this.BT_Import.Name = "BT_Import";
			this.BT_Import.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
			this.BT_Import.SmallWithoutTextWidth = 50;
			this.BT_Import.SmallWithTextWidth = 10;
			// 
			// BT_Export
			// 
			this.BT_Export.Caption = "BT_Export";
			this.BT_Export.Id = 21;
			this.BT_Export.ImageIndex = 2;
			this.BT_Export.Name = "BT_Export";
			this.BT_Export.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
			this.BT_Export.SmallWithoutTextWidth = 50;
			this.BT_Export.SmallWithTextWidth = 10;
			// 
			// I_Icons
			// 
			this.I_Icons.ImageSize = new System.Drawing.Size(32, 32);
			this.I_Icons.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("I_Icons.ImageStream")));
			this.I_Icons.Images.SetKeyName(2, "download-32x32.png");
			this.I_Icons.Images.SetKeyName(3, "upload-32x32.png");
			// 
			// LC_Saturation
			// 
			this.LC_Saturation.Location = new System.Drawing.Point(6, 158);
			this.LC_Saturation.Name = "LC_Saturation";
			this.LC_Saturation.Size = new System.Drawing.Size(68, 13);
			this.LC_Saturation.TabIndex = 62;
			this.LC_Saturation.Text = "LC_Saturation";
			// 
			// LC_TBLUE
			// 
			this.LC_TBLUE.Location = new System.Drawing.Point(6, 301);
			this.LC_TBLUE.Name = "LC_TBLUE";
			this.LC_TBLUE.Size = new System.Drawing.Size(48, 13);
			this.LC_TBLUE.TabIndex = 66;
			this.LC_TBLUE.Text = "LC_TBLUE";
			// 
			// LC_TRED
			// 
			this.LC_TRED.Location = new System.Drawing.Point(6, 253);
			this.LC_TRED.Name = "LC_TRED";
			this.LC_TRED.Size = new System.Drawing.Size(44, 13);
			this.LC_TRED.TabIndex = 64;
			this.LC_TRED.Text = "LC_TRED";
			// 
			// LC_Sharpness
			// 
			this.LC_Sharpness.Location = new System.Drawing.Point(6, 206);
			this.LC_Sharpness.Name = "LC_Sharpness";
			this.LC_Sharpness.Size = new System.Drawing.Size(68, 13);
			this.LC_Sharpness.TabIndex = 66;
			this.LC_Sharpness.Text = "LC_Sharpness";
			// 
			// SB_Cancel
			// 
			this.SB_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.SB_Cancel.Location = new System.Drawing.Point(478, 372);
			this.SB_Cancel.Name = "SB_Cancel";
			this.SB_Cancel.Size = new System.Drawing.Size(137, 23);
			this.SB_Cancel.TabIndex = 110;
			this.SB_Cancel.Text = "SB_Cancel";
			this.SB_Cancel.Click += new System.EventHandler(this.SB_Close_Click);
			// 
			// SB_OK
			// 
			this.SB_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.SB_OK.Location = new System.Drawing.Point(335, 372);
			this.SB_OK.Name = "SB_OK";
			this.SB_OK.Size = new System.Drawing.Size(137, 23);
			this.SB_OK.TabIndex = 100;
			this.SB_OK.Text = "SB_OK";
			this.SB_OK.Click += new System.EventHandler(this.SB_Update_Click);
			// 
			// L_ContrastValue
			// 
			this.L_ContrastValue.Location = new System.Drawing.Point(225, 77);
			this.L_ContrastValue.Name = "L_ContrastValue";
			this.L_ContrastValue.Size = new System.Drawing.Size(34, 23);
			this.L_ContrastValue.TabIndex = 70;
			this.L_ContrastValue.Text = "0";
			this.L_ContrastValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// L_GammaValue
			// 
			this.L_GammaValue.Location = new System.Drawing.Point(225, 129);
			this.L_GammaValue.Name = "L_GammaValue";
			this.L_GammaValue.Size = new System.Drawing.Size(34, 23);
			this.L_GammaValue.TabIndex = 71;
			this.L_GammaValue.Text = "0";
			this.L_GammaValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// L_SaturationValue
			// 
			this.L_SaturationValue.Location = new System.Drawing.Point(225, 176);
			this.L_SaturationValue.Name = "L_SaturationValue";
			this.L_SaturationValue.Size = new System.Drawing.Size(34, 23);
			this.L_SaturationValue.TabIndex = 72;
			this.L_SaturationValue.Text = "0";
			this.L_SaturationValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// L_SharpnessValue
			// 
			this.L_SharpnessValue.Location = new System.Drawing.Point(225, 224);
			this.L_SharpnessValue.Name = "L_SharpnessValue";
			this.L_SharpnessValue.Size = new System.Drawing.Size(34, 23);
			this.L_SharpnessValue.TabIndex = 73;
			this.L_SharpnessValue.Text = "0";
			this.L_SharpnessValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// L_TREDValue
			// 
			this.L_TREDValue.Location = new System.Drawing.Point(225, 271);
			this.L_TREDValue.Name = "L_TREDValue";
			this.L_TREDValue.Size = new System.Drawing.Size(34, 23);
			this.L_TREDValue.TabIndex = 74;
			this.L_TREDValue.Text = "0";
			this.L_TREDValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// L_TBLUEValue
			// 
			this.L_TBLUEValue.Location = new System.Drawing.Point(225, 319);
			this.L_TBLUEValue.Name = "L_TBLUEValue";
			this.L_TBLUEValue.Size = new System.Drawing.Size(34, 23);
			this.L_TBLUEValue.TabIndex = 75;
			this.L_TBLUEValue.Text = "0";
			this.L_TBLUEValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// TB_TBLUE
			// 
			this.TB_TBLUE.BackColor = System.Drawing.Color.Transparent;
			this.TB_TBLUE.BorderColor = System.Drawing.SystemColors.ActiveBorder;
			this.TB_TBLUE.CenterValue = 10;
			this.TB_TBLUE.DefinedColors = ((System.Collections.Hashtable)(resources.GetObject("TB_TBLUE.DefinedColors")));
			this.TB_TBLUE.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.TB_TBLUE.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(125)))), ((int)(((byte)(123)))));
			this.TB_TBLUE.IndentHeight = 6;
			this.TB_TBLUE.Location = new System.Drawing.Point(17, 316);
			this.TB_TBLUE.Maximum = 200;
			this.TB_TBLUE.MaximumLimit = 200;
			this.TB_TBLUE.Minimum = 0;
			this.TB_TBLUE.MinimumLimit = 0;
			this.TB_TBLUE.Name = "TB_TBLUE";
			this.TB_TBLUE.PositionMarkedByArrow = -1;
			this.TB_TBLUE.Size = new System.Drawing.Size(204, 28);
			this.TB_TBLUE.SmallChange = 5;
			this.TB_TBLUE.TabIndex = 70;
			this.TB_TBLUE.TextTickStyle = System.Windows.Forms.TickStyle.None;
			this.TB_TBLUE.TickColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(146)))), ((int)(((byte)(148)))));
			this.TB_TBLUE.TickFrequency = 10;
			this.TB_TBLUE.TickHeight = 4;
			this.TB_TBLUE.TickStyle = System.Windows.Forms.TickStyle.None;
			this.TB_TBLUE.TickTexts = ((System.Collections.Hashtable)(resources.GetObject("TB_TBLUE.TickTexts")));
			this.TB_TBLUE.TickTextSpace = 0;
			this.TB_TBLUE.TrackerColor = System.Drawing.Color.Blue;
			this.TB_TBLUE.TrackerSize = new System.Drawing.Size(16, 16);
			this.TB_TBLUE.TrackLineColor1 = System.Drawing.Color.Blue;
			this.TB_TBLUE.TrackLineColor2 = System.Drawing.Color.Blue;
			this.TB_TBLUE.TrackLineColor3 = System.Drawing.SystemColors.ControlDark;
			this.TB_TBLUE.TrackLineHeight = 8;
			this.TB_TBLUE.Value = 0;
			this.TB_TBLUE.ValueChanged += new CybeRa.Components.TrackBar.ValueChangedHandler(this.TB_TBLUE_ValueChanged);
			// 
			// TB_TRED
			// 
			this.TB_TRED.BackColor = System.Drawing.Color.Transparent;
			this.TB_TRED.BorderColor = System.Drawing.SystemColors.ActiveBorder;
			this.TB_TRED.CenterValue = 10;
			this.TB_TRED.DefinedColors = ((System.Collections.Hashtable)(resources.GetObject("TB_TRED.DefinedColors")));
			this.TB_TRED.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.TB_TRED.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(125)))), ((int)(((byte)(123)))));
			this.TB_TRED.IndentHeight = 6;
			this.TB_TRED.Location = new System.Drawing.Point(17, 268);
			this.TB_TRED.Maximum = 200;
			this.TB_TRED.MaximumLimit = 200;
			this.TB_TRED.Minimum = 0;
			this.TB_TRED.MinimumLimit = 0;
			this.TB_TRED.Name = "TB_TRED";
			this.TB_TRED.PositionMarkedByArrow = -1;
			this.TB_TRED.Size = new System.Drawing.Size(204, 28);
			this.TB_TRED.SmallChange = 5;
			this.TB_TRED.TabIndex = 60;
			this.TB_TRED.TextTickStyle = System.Windows.Forms.TickStyle.None;
			this.TB_TRED.TickColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(146)))), ((int)(((byte)(148)))));
			this.TB_TRED.TickFrequency = 10;
			this.TB_TRED.TickHeight = 4;
			this.TB_TRED.TickStyle = System.Windows.Forms.TickStyle.None;
			this.TB_TRED.TickTexts = ((System.Collections.Hashtable)(resources.GetObject("TB_TRED.TickTexts")));
			this.TB_TRED.TickTextSpace = 0;
			this.TB_TRED.TrackerColor = System.Drawing.Color.Red;
			this.TB_TRED.TrackerSize = new System.Drawing.Size(16, 16);
			this.TB_TRED.TrackLineColor1 = System.Drawing.Color.Red;
			this.TB_TRED.TrackLineColor2 = System.Drawing.Color.Red;
			this.TB_TRED.TrackLineColor3 = System.Drawing.SystemColors.ControlDark;
			this.TB_TRED.TrackLineHeight = 8;
			this.TB_TRED.Value = 0;
			this.TB_TRED.ValueChanged += new CybeRa.Components.TrackBar.ValueChangedHandler(this.TB_TRED_ValueChanged);
			// 
			// TB_Sharpness
			// 
			this.TB_Sharpness.BackColor = System.Drawing.Color.Transparent;
			this.TB_Sharpness.BorderColor = System.Drawing.SystemColors.ActiveBorder;
			this.TB_Sharpness.CenterValue = 10;
			this.TB_Sharpness.DefinedColors = ((System.Collections.Hashtable)(resources.GetObject("TB_Sharpness.DefinedColors")));
			this.TB_Sharpness.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.TB_Sharpness.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(125)))), ((int)(((byte)(123)))));
			this.TB_Sharpness.IndentHeight = 6;
			this.TB_Sharpness.Location = new System.Drawing.Point(17, 220);
			this.TB_Sharpness.Maximum = 200;
			this.TB_Sharpness.MaximumLimit = 200;
			this.TB_Sharpness.Minimum = 0;
			this.TB_Sharpness.MinimumLimit = 0;
			this.TB_Sharpness.Name = "TB_Sharpness";
			this.TB_Sharpness.PositionMarkedByArrow = -1;
			this.TB_Sharpness.Size = new System.Drawing.Size(204, 28);
			this.TB_Sharpness.SmallChange = 2;
			this.TB_Sharpness.TabIndex = 50;
			this.TB_Sharpness.TextTickStyle = System.Windows.Forms.TickStyle.None;
			this.TB_Sharpness.TickColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(146)))), ((int)(((byte)(148)))));
			this.TB_Sharpness.TickFrequency = 20;
			this.TB_Sharpness.TickHeight = 4;
			this.TB_Sharpness.TickStyle = System.Windows.Forms.TickStyle.None;
			this.TB_Sharpness.TickTexts = ((System.Collections.Hashtable)(resources.GetObject("TB_Sharpness.TickTexts")));
			this.TB_Sharpness.TickTextSpace = 0;
			this.TB_Sharpness.TrackerColor = System.Drawing.Color.ForestGreen;
			this.TB_Sharpness.TrackerSize = new System.Drawing.Size(16, 16);
			this.TB_Sharpness.TrackLineColor1 = System.Drawing.Color.ForestGreen;
			this.TB_Sharpness.TrackLineColor2 = System.Drawing.Color.ForestGreen;
			this.TB_Sharpness.TrackLineColor3 = System.Drawing.SystemColors.ControlDark;
			this.TB_Sharpness.TrackLineHeight = 8;
			this.TB_Sharpness.Value = 0;
			this.TB_Sharpness.ValueChanged += new CybeRa.Components.TrackBar.ValueChangedHandler(this.TB_Sharpness_ValueChanged);
			// 
			// TB_Saturation
			// 
			this.TB_Saturation.BackColor = System.Drawing.Color.Transparent;
			this.TB_Saturation.BorderColor = System.Drawing.SystemColors.ActiveBorder;
			this.TB_Saturation.CenterValue = 10;
			this.TB_Saturation.DefinedColors = ((System.Collections.Hashtable)(resources.GetObject("TB_Saturation.DefinedColors")));
			this.TB_Saturation.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.TB_Saturation.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(125)))), ((int)(((byte)(123)))));
			this.TB_Saturation.IndentHeight = 6;
			this.TB_Saturation.LargeChange = 10;
			this.TB_Saturation.Location = new System.Drawing.Point(17, 172);
			this.TB_Saturation.Maximum = 200;
			this.TB_Saturation.MaximumLimit = 200;
			this.TB_Saturation.Minimum = 0;
			this.TB_Saturation.MinimumLimit = 0;
			this.TB_Saturation.Name = "TB_Saturation";
			this.TB_Saturation.PositionMarkedByArrow = -1;
			this.TB_Saturation.Size = new System.Drawing.Size(204, 28);
			this.TB_Saturation.SmallChange = 5;
			this.TB_Saturation.TabIndex = 40;
			this.TB_Saturation.TextTickStyle = System.Windows.Forms.TickStyle.None;
			this.TB_Saturation.TickColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(146)))), ((int)(((byte)(148)))));
			this.TB_Saturation.TickFrequency = 20;
			this.TB_Saturation.TickHeight = 4;
			this.TB_Saturation.TickStyle = System.Windows.Forms.TickStyle.None;
			this.TB_Saturation.TickTexts = ((System.Collections.Hashtable)(resources.GetObject("TB_Saturation.TickTexts")));
			this.TB_Saturation.TickTextSpace = 0;
			this.TB_Saturation.TrackerColor = System.Drawing.Color.ForestGreen;
			this.TB_Saturation.TrackerSize = new System.Drawing.Size(16, 16);
			this.TB_Saturation.TrackLineColor1 = System.Drawing.Color.ForestGreen;
			this.TB_Saturation.TrackLineColor2 = System.Drawing.Color.ForestGreen;
			this.TB_Saturation.TrackLineColor3 = System.Drawing.SystemColors.ControlDark;
			this.TB_Saturation.TrackLineHeight = 8;
			this.TB_Saturation.Value = 0;
			this.TB_Saturation.ValueChanged += new CybeRa.Components.TrackBar.ValueChangedHandler(this.TB_Saturation_ValueChanged);
			// 
			// TB_GAMMA
			// 
			this.TB_GAMMA.BackColor = System.Drawing.Color.Transparent;
			this.TB_GAMMA.BorderColor = System.Drawing.SystemColors.ActiveBorder;
			this.TB_GAMMA.CenterValue = 10;
			this.TB_GAMMA.DefinedColors = ((System.Collections.Hashtable)(resources.GetObject("TB_GAMMA.DefinedColors")));
			this.TB_GAMMA.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.TB_GAMMA.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(125)))), ((int)(((byte)(123)))));
			this.TB_GAMMA.IndentHeight = 6;
			this.TB_GAMMA.Location = new System.Drawing.Point(17, 125);
			this.TB_GAMMA.Maximum = 20;
			this.TB_GAMMA.MaximumLimit = 20;
			this.TB_GAMMA.Minimum = 0;
			this.TB_GAMMA.MinimumLimit = 0;
			this.TB_GAMMA.Name = "TB_GAMMA";
			this.TB_GAMMA.PositionMarkedByArrow = -1;
			this.TB_GAMMA.Size = new System.Drawing.Size(204, 28);
			this.TB_GAMMA.TabIndex = 30;
			this.TB_GAMMA.TextTickStyle = System.Windows.Forms.TickStyle.None;
			this.TB_GAMMA.TickColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(146)))), ((int)(((byte)(148)))));
			this.TB_GAMMA.TickHeight = 4;
			this.TB_GAMMA.TickStyle = System.Windows.Forms.TickStyle.None;
			this.TB_GAMMA.TickTexts = ((System.Collections.Hashtable)(resources.GetObject("TB_GAMMA.TickTexts")));
			this.TB_GAMMA.TickTextSpace = 0;
			this.TB_GAMMA.TrackBarStyle = CybeRa.Components.TrackBar.eTrackBarStyle.Centered;
			this.TB_GAMMA.TrackerColor = System.Drawing.Color.Red;
			this.TB_GAMMA.TrackerSize = new System.Drawing.Size(16, 16);
			this.TB_GAMMA.TrackLineColor1 = System.Drawing.Color.Red;
			this.TB_GAMMA.TrackLineColor2 = System.Drawing.Color.ForestGreen;
			this.TB_GAMMA.TrackLineColor3 = System.Drawing.SystemColors.ControlDark;
			this.TB_GAMMA.TrackLineHeight = 8;
			this.TB_GAMMA.Value = 0;
			this.TB_GAMMA.ValueChanged += new CybeRa.Components.TrackBar.ValueChangedHandler(this.TB_GAMMA_ValueChanged);
			// 
			// TB_Contrast
			// 
			this.TB_Contrast.BackColor = System.Drawing.Color.Transparent;
			this.TB_Contrast.BorderColor = System.Drawing.SystemColors.ActiveBorder;
			this.TB_Contrast.CenterValue = 10;
			this.TB_Contrast.DefinedColors = ((System.Collections.Hashtable)(resources.GetObject("TB_Contrast.DefinedColors")));
			this.TB_Contrast.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.TB_Contrast.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(125)))), ((int)(((byte)(123)))));
			this.TB_Contrast.IndentHeight = 6;
			this.TB_Contrast.Location = new System.Drawing.Point(17, 74);
			this.TB_Contrast.Maximum = 20;
			this.TB_Contrast.MaximumLimit = 20;
			this.TB_Contrast.Minimum = 0;
			this.TB_Contrast.MinimumLimit = 0;
			this.TB_Contrast.Name = "TB_Contrast";
			this.TB_Contrast.PositionMarkedByArrow = -1;
			this.TB_Contrast.Size = new System.Drawing.Size(204, 28);
			this.TB_Contrast.TabIndex = 20;
			this.TB_Contrast.TextTickStyle = System.Windows.Forms.TickStyle.None;
			this.TB_Contrast.TickColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(146)))), ((int)(((byte)(148)))));
			this.TB_Contrast.TickHeight = 4;
			this.TB_Contrast.TickStyle = System.Windows.Forms.TickStyle.None;
			this.TB_Contrast.TickTexts = ((System.Collections.Hashtable)(resources.GetObject("TB_Contrast.TickTexts")));
			this.TB_Contrast.TickTextSpace = 0;
			this.TB_Contrast.TrackBarStyle = CybeRa.Components.TrackBar.eTrackBarStyle.Centered;
			this.TB_Contrast.TrackerColor = System.Drawing.Color.Red;
			this.TB_Contrast.TrackerSize = new System.Drawing.Size(16, 16);
			this.TB_Contrast.TrackLineColor1 = System.Drawing.Color.Red;
			this.TB_Contrast.TrackLineColor2 = System.Drawing.Color.ForestGreen;
			this.TB_Contrast.TrackLineColor3 = System.Drawing.SystemColors.ControlDark;
			this.TB_Contrast.TrackLineHeight = 8;
			this.TB_Contrast.Value = 0;
			this.TB_Contrast.ValueChanged += new CybeRa.Components.TrackBar.ValueChangedHandler(this.TB_Contrast_ValueChanged);
			// 
			// TB_Explosure
			// 
			this.TB_Explosure.BackColor = System.Drawing.Color.Transparent;
			this.TB_Explosure.BorderColor = System.Drawing.SystemColors.ActiveBorder;
			this.TB_Explosure.CenterValue = 4;
			this.TB_Explosure.DefinedColors = ((System.Collections.Hashtable)(resources.GetObject("TB_Explosure.DefinedColors")));
			this.TB_Explosure.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.TB_Explosure.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(125)))), ((int)(((byte)(123)))));
			this.TB_Explosure.IndentHeight = 6;
			this.TB_Explosure.Location = new System.Drawing.Point(17, 22);
			this.TB_Explosure.Maximum = 8;
			this.TB_Explosure.MaximumLimit = 8;
			this.TB_Explosure.Minimum = 0;
			this.TB_Explosure.MinimumLimit = 0;
			this.TB_Explosure.Name = "TB_Explosure";
			this.TB_Explosure.PositionMarkedByArrow = -1;
			this.TB_Explosure.Size = new System.Drawing.Size(204, 28);
			this.TB_Explosure.TabIndex = 10;
			this.TB_Explosure.TextTickStyle = System.Windows.Forms.TickStyle.None;
			this.TB_Explosure.TickColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(146)))), ((int)(((byte)(148)))));
			this.TB_Explosure.TickHeight = 4;
			this.TB_Explosure.TickStyle = System.Windows.Forms.TickStyle.None;
			this.TB_Explosure.TickTexts = ((System.Collections.Hashtable)(resources.GetObject("TB_Explosure.TickTexts")));
			this.TB_Explosure.TickTextSpace = 0;
			this.TB_Explosure.TrackBarStyle = CybeRa.Components.TrackBar.eTrackBarStyle.Centered;
			this.TB_Explosure.TrackerColor = System.Drawing.Color.Red;
			this.TB_Explosure.TrackerSize = new System.Drawing.Size(16, 16);
			this.TB_Explosure.TrackLineColor1 = System.Drawing.Color.Red;
			this.TB_Explosure.TrackLineColor2 = System.Drawing.Color.ForestGreen;
			this.TB_Explosure.TrackLineColor3 = System.Drawing.SystemColors.ControlDark;
			this.TB_Explosure.TrackLineHeight = 8;
			this.TB_Explosure.Value = 0;
			this.TB_Explosure.ValueChanged += new CybeRa.Components.TrackBar.ValueChangedHandler(this.TB_Explosure_ValueChanged);
			// 
			// CB_ShutterSpeed
			// 
			this.CB_ShutterSpeed.Location = new System.Drawing.Point(295, 286);
			this.CB_ShutterSpeed.Name = "CB_ShutterSpeed";
			this.CB_ShutterSpeed.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.CB_ShutterSpeed.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.CB_ShutterSpeed.Size = new System.Drawing.Size(145, 20);
			this.CB_ShutterSpeed.TabIndex = 80;
			this.CB_ShutterSpeed.SelectedIndexChanged += new System.EventHandler(this.ParameterChanged_EventHandler);
			// 
			// CB_Filter
			// 
			this.CB_Filter.Location = new System.Drawing.Point(295, 333);
			this.CB_Filter.Name = "CB_Filter";
			this.CB_Filter.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.CB_Filter.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.CB_Filter.Size = new System.Drawing.Size(145, 20);
			this.CB_Filter.TabIndex = 90;
			this.CB_Filter.SelectedIndexChanged += new System.EventHandler(this.ParameterChanged_EventHandler);
			// 
			// SB_RestoreDefaultSettings
			// 
			this.SB_RestoreDefaultSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.SB_RestoreDefaultSettings.Location = new System.Drawing.Point(12, 372);
			this.SB_RestoreDefaultSettings.Name = "SB_RestoreDefaultSettings";
			this.SB_RestoreDefaultSettings.Size = new System.Drawing.Size(204, 23);
			this.SB_RestoreDefaultSettings.TabIndex = 111;
			this.SB_RestoreDefaultSettings.Text = "SB_RestoreDefaultSettings";
			this.SB_RestoreDefaultSettings.Click += new System.EventHandler(this.SB_RestoreDefaultSettings_Click);
			// 
			// FAdvancedImageSettings
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(625, 407);
			this.Controls.Add(this.SB_RestoreDefaultSettings);
			this.Controls.Add(this.CB_Filter);
			this.Controls.Add(this.CB_ShutterSpeed);
			this.Controls.Add(this.L_TBLUEValue);
			this.Controls.Add(this.L_TREDValue);
			this.Controls.Add(this.L_SharpnessValue);
			this.Controls.Add(this.L_SaturationValue);
			this.Controls.Add(this.L_GammaValue);
			this.Controls.Add(this.L_ContrastValue);
			this.Controls.Add(this.LC_CameraFilter);
			this.Controls.Add(this.SB_OK);
			this.Controls.Add(this.TB_TBLUE);
			this.Controls.Add(this.LC_TBLUE);
			this.Controls.Add(this.TB_TRED);
			this.Controls.Add(this.SB_Cancel);
			this.Controls.Add(this.LC_TRED);
			this.Controls.Add(this.LC_Sharpness);
			this.Controls.Add(this.TB_Sharpness);
			this.Controls.Add(this.LC_Saturation);
			this.Controls.Add(this.TB_Saturation);
			this.Controls.Add(this.LC_Gamma);
			this.Controls.Add(this.TB_GAMMA);
			this.Controls.Add(this.LC_Contrast);
			this.Controls.Add(this.TB_Contrast);
			this.Controls.Add(this.PB_Image);
			this.Controls.Add(this.L_ExplosureValueDesc);
			this.Controls.Add(this.LC_ShutterSpeed);
			this.Controls.Add(this.LC_Explosure);
			this.Controls.Add(this.L_ExplosureValue);
			this.Controls.Add(this.TB_Explosure);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "FAdvancedImageSettings";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "FImageCfg";
			this.Deactivate += new System.EventHandler(this.FAdvancedImageSettings_Deactivate);
			this.Activated += new System.EventHandler(this.FAdvancedImageSettings_Activated);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FAdvancedImageSettings_FormClosing);
			((System.ComponentModel.ISupportInitialize)(this.PB_Image)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.I_Icons)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.CB_ShutterSpeed.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.CB_Filter.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private DevExpress.XtraEditors.LabelControl L_ExplosureValueDesc;
		private DevExpress.XtraEditors.LabelControl LC_ShutterSpeed;
		private DevExpress.XtraEditors.LabelControl LC_Explosure;
		private System.Windows.Forms.Label L_ExplosureValue;
		private CybeRa.Components.TrackBar.MACTrackBar TB_Explosure;
		private DevExpress.XtraEditors.LabelControl LC_CameraFilter;
		private System.Windows.Forms.PictureBox PB_Image;
		private CybeRa.Components.TrackBar.MACTrackBar TB_Contrast;
		private DevExpress.XtraEditors.LabelControl LC_Contrast;
		private DevExpress.XtraEditors.LabelControl LC_Gamma;
		private CybeRa.Components.TrackBar.MACTrackBar TB_GAMMA;
		private System.Windows.Forms.ToolTip TT_Configuration;
		private DevExpress.XtraBars.BarEditItem BEI_ProgressBar;
		private DevExpress.XtraBars.Ribbon.RibbonPage RP_EYE02Config;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup RPG_Config;
		private DevExpress.XtraBars.BarButtonItem BT_Apply;
		private DevExpress.XtraBars.BarButtonItem BT_Refresh;
		private DevExpress.XtraBars.BarButtonItem BT_Import;
		private DevExpress.XtraBars.BarButtonItem BT_Export;
		private DevExpress.Utils.ImageCollection I_Icons;
		private DevExpress.XtraEditors.LabelControl LC_Saturation;
		private CybeRa.Components.TrackBar.MACTrackBar TB_Saturation;
		private DevExpress.XtraEditors.LabelControl LC_TRED;
		private CybeRa.Components.TrackBar.MACTrackBar TB_TRED;
		private DevExpress.XtraEditors.LabelControl LC_TBLUE;
		private CybeRa.Components.TrackBar.MACTrackBar TB_TBLUE;
		private DevExpress.XtraEditors.LabelControl LC_Sharpness;
		private CybeRa.Components.TrackBar.MACTrackBar TB_Sharpness;
		private DevExpress.XtraEditors.SimpleButton SB_Cancel;
		private DevExpress.XtraEditors.SimpleButton SB_OK;
		private System.Windows.Forms.Label L_ContrastValue;
		private System.Windows.Forms.Label L_GammaValue;
		private System.Windows.Forms.Label L_SaturationValue;
		private System.Windows.Forms.Label L_SharpnessValue;
		private System.Windows.Forms.Label L_TREDValue;
		private System.Windows.Forms.Label L_TBLUEValue;
		private DevExpress.XtraEditors.ComboBoxEdit CB_ShutterSpeed;
		private DevExpress.XtraEditors.ComboBoxEdit CB_Filter;
		private DevExpress.XtraEditors.SimpleButton SB_RestoreDefaultSettings;
	}
}
