namespace CybeRa.UIBlocks.Events
{
    partial class UC_MJPEGPlayer
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_MJPEGPlayer));
            this.PC_Control = new DevExpress.XtraEditors.PanelControl();
            this.L_State = new DevExpress.XtraEditors.LabelControl();
            this.PB_State = new System.Windows.Forms.PictureBox();
            this.L_LengthV = new System.Windows.Forms.Label();
            this.L_FramesV = new System.Windows.Forms.Label();
            this.L_FileNameV = new System.Windows.Forms.Label();
            this.L_Length = new System.Windows.Forms.Label();
            this.L_Frames = new System.Windows.Forms.Label();
            this.SB_SaveFile = new DevExpress.XtraEditors.SimpleButton();
            this.IC_Controls = new DevExpress.Utils.ImageCollection(this.components);
            this.L_FileName = new System.Windows.Forms.Label();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.SB_SeekForwardEnd = new DevExpress.XtraEditors.SimpleButton();
            this.SB_SeekForward = new DevExpress.XtraEditors.SimpleButton();
            this.SB_SeekBackward = new DevExpress.XtraEditors.SimpleButton();
            this.SB_SeekBackwardEnd = new DevExpress.XtraEditors.SimpleButton();
            this.SB_Save = new DevExpress.XtraEditors.SimpleButton();
            this.SB_Stop = new DevExpress.XtraEditors.SimpleButton();
            this.SB_Play = new DevExpress.XtraEditors.SimpleButton();
            this.SB_Pause = new DevExpress.XtraEditors.SimpleButton();
            this.TB_Position = new CybeRa.Components.TrackBar.MACTrackBar();
            this.XSC_Main = new DevExpress.XtraEditors.XtraScrollableControl();
            this.PB_Video = new System.Windows.Forms.PictureBox();
            this.IL_States = new System.Windows.Forms.ImageList(this.components);
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.PC_Control)).BeginInit();
            this.PC_Control.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PB_State)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IC_Controls)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.XSC_Main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PB_Video)).BeginInit();
            this.SuspendLayout();
            // 
            // PC_Control
            // 
            this.PC_Control.Controls.Add(this.L_State);
            this.PC_Control.Controls.Add(this.PB_State);
            this.PC_Control.Controls.Add(this.L_LengthV);
            this.PC_Control.Controls.Add(this.L_FramesV);
            this.PC_Control.Controls.Add(this.L_FileNameV);
            this.PC_Control.Controls.Add(this.L_Length);
            this.PC_Control.Controls.Add(this.L_Frames);
            this.PC_Control.Controls.Add(this.SB_SaveFile);
            this.PC_Control.Controls.Add(this.L_FileName);
            this.PC_Control.Controls.Add(this.panelControl3);
            this.PC_Control.Controls.Add(this.panelControl2);
            this.PC_Control.Controls.Add(this.panelControl1);
            this.PC_Control.Controls.Add(this.SB_SeekForwardEnd);
            this.PC_Control.Controls.Add(this.SB_SeekForward);
            this.PC_Control.Controls.Add(this.SB_SeekBackward);
            this.PC_Control.Controls.Add(this.SB_SeekBackwardEnd);
            this.PC_Control.Controls.Add(this.SB_Save);
            this.PC_Control.Controls.Add(this.SB_Stop);
            this.PC_Control.Controls.Add(this.SB_Play);
            this.PC_Control.Controls.Add(this.SB_Pause);
            this.PC_Control.Controls.Add(this.TB_Position);
            this.PC_Control.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PC_Control.Location = new System.Drawing.Point(0, 348);
            this.PC_Control.Name = "PC_Control";
            this.PC_Control.Size = new System.Drawing.Size(723, 91);
            this.PC_Control.TabIndex = 0;
            // 
            // L_State
            // 
            this.L_State.Location = new System.Drawing.Point(8, 75);
            this.L_State.Name = "L_State";
            this.L_State.Size = new System.Drawing.Size(37, 13);
            this.L_State.TabIndex = 14;
            this.L_State.Text = "L_State";
            // 
            // PB_State
            // 
            this.PB_State.Image = global::CybeRa.UIBlocks.Events.Properties.Resources.media_record;
            this.PB_State.Location = new System.Drawing.Point(8, 41);
            this.PB_State.Name = "PB_State";
            this.PB_State.Size = new System.Drawing.Size(32, 32);
            this.PB_State.TabIndex = 8;
            this.PB_State.TabStop = false;
            // 
            // L_LengthV
            // 
            this.L_LengthV.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.L_LengthV.AutoSize = true;
            this.L_LengthV.BackColor = System.Drawing.Color.Transparent;
            this.L_LengthV.Location = new System.Drawing.Point(522, 65);
            this.L_LengthV.Name = "L_LengthV";
            this.L_LengthV.Size = new System.Drawing.Size(57, 13);
            this.L_LengthV.TabIndex = 19;
            this.L_LengthV.Text = "L_LengthV";
            this.L_LengthV.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // L_FramesV
            // 
            this.L_FramesV.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.L_FramesV.AutoSize = true;
            this.L_FramesV.BackColor = System.Drawing.Color.Transparent;
            this.L_FramesV.Location = new System.Drawing.Point(522, 51);
            this.L_FramesV.Name = "L_FramesV";
            this.L_FramesV.Size = new System.Drawing.Size(59, 13);
            this.L_FramesV.TabIndex = 18;
            this.L_FramesV.Text = "L_FramesV";
            this.L_FramesV.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // L_FileNameV
            // 
            this.L_FileNameV.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.L_FileNameV.AutoSize = true;
            this.L_FileNameV.BackColor = System.Drawing.Color.Transparent;
            this.L_FileNameV.Location = new System.Drawing.Point(522, 37);
            this.L_FileNameV.Name = "L_FileNameV";
            this.L_FileNameV.Size = new System.Drawing.Size(67, 13);
            this.L_FileNameV.TabIndex = 17;
            this.L_FileNameV.Text = "L_FileNameV";
            this.L_FileNameV.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // L_Length
            // 
            this.L_Length.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.L_Length.AutoSize = true;
            this.L_Length.BackColor = System.Drawing.Color.Transparent;
            this.L_Length.Location = new System.Drawing.Point(430, 65);
            this.L_Length.Name = "L_Length";
            this.L_Length.Size = new System.Drawing.Size(51, 13);
            this.L_Length.TabIndex = 16;
            this.L_Length.Text = "L_Length";
            this.L_Length.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // L_Frames
            // 
            this.L_Frames.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.L_Frames.AutoSize = true;
            this.L_Frames.BackColor = System.Drawing.Color.Transparent;
            this.L_Frames.Location = new System.Drawing.Point(430, 51);
            this.L_Frames.Name = "L_Frames";
            this.L_Frames.Size = new System.Drawing.Size(53, 13);
            this.L_Frames.TabIndex = 15;
            this.L_Frames.Text = "L_Frames";
            this.L_Frames.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // SB_SaveFile
            // 
            this.SB_SaveFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.SB_SaveFile.ImageIndex = 3;
            this.SB_SaveFile.ImageList = this.IC_Controls;
            this.SB_SaveFile.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.SB_SaveFile.Location = new System.Drawing.Point(381, 39);
            this.SB_SaveFile.Name = "SB_SaveFile";
            this.SB_SaveFile.Size = new System.Drawing.Size(38, 36);
            this.SB_SaveFile.TabIndex = 14;
            this.SB_SaveFile.Click += new System.EventHandler(this.SB_SaveFile_Click);
            // 
            // IC_Controls
            // 
            this.IC_Controls.ImageSize = new System.Drawing.Size(32, 32);
            this.IC_Controls.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("IC_Controls.ImageStream")));
            this.IC_Controls.Images.SetKeyName(3, "media-floppy.png");
            this.IC_Controls.Images.SetKeyName(4, "media-skip-backward.png");
            this.IC_Controls.Images.SetKeyName(5, "media-seek-backward.png");
            this.IC_Controls.Images.SetKeyName(6, "media-seek-forward.png");
            this.IC_Controls.Images.SetKeyName(7, "media-skip-forward.png");
            this.IC_Controls.Images.SetKeyName(8, "camera-photo.png");
            // 
            // L_FileName
            // 
            this.L_FileName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.L_FileName.AutoSize = true;
            this.L_FileName.BackColor = System.Drawing.Color.Transparent;
            this.L_FileName.Location = new System.Drawing.Point(430, 37);
            this.L_FileName.Name = "L_FileName";
            this.L_FileName.Size = new System.Drawing.Size(61, 13);
            this.L_FileName.TabIndex = 13;
            this.L_FileName.Text = "L_FileName";
            this.L_FileName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panelControl3
            // 
            this.panelControl3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.panelControl3.Appearance.BackColor = System.Drawing.Color.Gray;
            this.panelControl3.Appearance.Options.UseBackColor = true;
            this.panelControl3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl3.Location = new System.Drawing.Point(421, 38);
            this.panelControl3.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.panelControl3.LookAndFeel.UseDefaultLookAndFeel = false;
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(3, 38);
            this.panelControl3.TabIndex = 12;
            // 
            // panelControl2
            // 
            this.panelControl2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.panelControl2.Appearance.BackColor = System.Drawing.Color.Gray;
            this.panelControl2.Appearance.Options.UseBackColor = true;
            this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl2.Location = new System.Drawing.Point(335, 38);
            this.panelControl2.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.panelControl2.LookAndFeel.UseDefaultLookAndFeel = false;
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(3, 38);
            this.panelControl2.TabIndex = 11;
            // 
            // panelControl1
            // 
            this.panelControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.panelControl1.Appearance.BackColor = System.Drawing.Color.Gray;
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Location = new System.Drawing.Point(164, 38);
            this.panelControl1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.panelControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(3, 38);
            this.panelControl1.TabIndex = 10;
            // 
            // SB_SeekForwardEnd
            // 
            this.SB_SeekForwardEnd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.SB_SeekForwardEnd.ImageIndex = 7;
            this.SB_SeekForwardEnd.ImageList = this.IC_Controls;
            this.SB_SeekForwardEnd.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.SB_SeekForwardEnd.Location = new System.Drawing.Point(295, 39);
            this.SB_SeekForwardEnd.Name = "SB_SeekForwardEnd";
            this.SB_SeekForwardEnd.Size = new System.Drawing.Size(38, 36);
            this.SB_SeekForwardEnd.TabIndex = 9;
            this.SB_SeekForwardEnd.Click += new System.EventHandler(this.SB_SeekForwardEnd_Click);
            // 
            // SB_SeekForward
            // 
            this.SB_SeekForward.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.SB_SeekForward.ImageIndex = 6;
            this.SB_SeekForward.ImageList = this.IC_Controls;
            this.SB_SeekForward.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.SB_SeekForward.Location = new System.Drawing.Point(253, 39);
            this.SB_SeekForward.Name = "SB_SeekForward";
            this.SB_SeekForward.Size = new System.Drawing.Size(38, 36);
            this.SB_SeekForward.TabIndex = 8;
            this.SB_SeekForward.Click += new System.EventHandler(this.SB_SeekForward_Click);
            // 
            // SB_SeekBackward
            // 
            this.SB_SeekBackward.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.SB_SeekBackward.ImageIndex = 5;
            this.SB_SeekBackward.ImageList = this.IC_Controls;
            this.SB_SeekBackward.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.SB_SeekBackward.Location = new System.Drawing.Point(211, 39);
            this.SB_SeekBackward.Name = "SB_SeekBackward";
            this.SB_SeekBackward.Size = new System.Drawing.Size(38, 36);
            this.SB_SeekBackward.TabIndex = 7;
            this.SB_SeekBackward.Click += new System.EventHandler(this.SB_SeekBackward_Click);
            // 
            // SB_SeekBackwardEnd
            // 
            this.SB_SeekBackwardEnd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.SB_SeekBackwardEnd.ImageIndex = 4;
            this.SB_SeekBackwardEnd.ImageList = this.IC_Controls;
            this.SB_SeekBackwardEnd.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.SB_SeekBackwardEnd.Location = new System.Drawing.Point(170, 39);
            this.SB_SeekBackwardEnd.Name = "SB_SeekBackwardEnd";
            this.SB_SeekBackwardEnd.Size = new System.Drawing.Size(38, 36);
            this.SB_SeekBackwardEnd.TabIndex = 6;
            this.SB_SeekBackwardEnd.Click += new System.EventHandler(this.SB_SeekBackwardEnd_Click);
            // 
            // SB_Save
            // 
            this.SB_Save.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.SB_Save.ImageIndex = 8;
            this.SB_Save.ImageList = this.IC_Controls;
            this.SB_Save.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.SB_Save.Location = new System.Drawing.Point(340, 39);
            this.SB_Save.Name = "SB_Save";
            this.SB_Save.Size = new System.Drawing.Size(38, 36);
            this.SB_Save.TabIndex = 5;
            this.SB_Save.Click += new System.EventHandler(this.SB_Save_Click);
            // 
            // SB_Stop
            // 
            this.SB_Stop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.SB_Stop.ImageIndex = 2;
            this.SB_Stop.ImageList = this.IC_Controls;
            this.SB_Stop.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.SB_Stop.Location = new System.Drawing.Point(123, 39);
            this.SB_Stop.Name = "SB_Stop";
            this.SB_Stop.Size = new System.Drawing.Size(38, 36);
            this.SB_Stop.TabIndex = 2;
            this.SB_Stop.Click += new System.EventHandler(this.SB_Stop_Click);
            // 
            // SB_Play
            // 
            this.SB_Play.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.SB_Play.ImageIndex = 1;
            this.SB_Play.ImageList = this.IC_Controls;
            this.SB_Play.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.SB_Play.Location = new System.Drawing.Point(43, 39);
            this.SB_Play.Name = "SB_Play";
            this.SB_Play.Size = new System.Drawing.Size(38, 36);
            this.SB_Play.TabIndex = 1;
            this.SB_Play.Click += new System.EventHandler(this.SB_Play_Click);
            // 
            // SB_Pause
            // 
            this.SB_Pause.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.SB_Pause.ImageIndex = 0;
            this.SB_Pause.ImageList = this.IC_Controls;
            this.SB_Pause.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.SB_Pause.Location = new System.Drawing.Point(83, 39);
            this.SB_Pause.Name = "SB_Pause";
            this.SB_Pause.Size = new System.Drawing.Size(38, 36);
            this.SB_Pause.TabIndex = 0;
            this.SB_Pause.Click += new System.EventHandler(this.SB_Pause_Click);
            // 
            // TB_Position
            // 
            this.TB_Position.BackColor = System.Drawing.Color.Transparent;
            this.TB_Position.BorderColor = System.Drawing.SystemColors.Control;
            this.TB_Position.DefinedColors = ((System.Collections.Hashtable)(resources.GetObject("TB_Position.DefinedColors")));
            this.TB_Position.Dock = System.Windows.Forms.DockStyle.Top;
            this.TB_Position.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TB_Position.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.TB_Position.IndentHeight = 10;
            this.TB_Position.Location = new System.Drawing.Point(2, 2);
            this.TB_Position.Maximum = 1000;
            this.TB_Position.Minimum = 0;
            this.TB_Position.Name = "TB_Position";
            this.TB_Position.PositionMarkedByArrow = 1000;
            this.TB_Position.Size = new System.Drawing.Size(719, 34);
            this.TB_Position.TabIndex = 4;
            this.TB_Position.TabStop = false;
            this.TB_Position.TextTickStyle = System.Windows.Forms.TickStyle.None;
            this.TB_Position.TickColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(146)))), ((int)(((byte)(148)))));
            this.TB_Position.TickHeight = 4;
            this.TB_Position.TickStyle = System.Windows.Forms.TickStyle.None;
            this.TB_Position.TickTexts = ((System.Collections.Hashtable)(resources.GetObject("TB_Position.TickTexts")));
            this.TB_Position.TickTextSpace = 0;
            this.TB_Position.TrackerColor = System.Drawing.Color.Black;
            this.TB_Position.TrackerSize = new System.Drawing.Size(5, 14);
            this.TB_Position.TrackLineColor1 = System.Drawing.Color.DarkGreen;
            this.TB_Position.TrackLineColor2 = System.Drawing.Color.Navy;
            this.TB_Position.TrackLineColor3 = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.TB_Position.TrackLineHeight = 3;
            this.TB_Position.Value = 500;
            this.TB_Position.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TB_Position_MouseDown);
            this.TB_Position.Enter += new System.EventHandler(this.TB_Position_Enter);
            // 
            // XSC_Main
            // 
            this.XSC_Main.Controls.Add(this.PB_Video);
            this.XSC_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.XSC_Main.FireScrollEventOnMouseWheel = true;
            this.XSC_Main.Location = new System.Drawing.Point(0, 0);
            this.XSC_Main.Name = "XSC_Main";
            this.XSC_Main.Size = new System.Drawing.Size(723, 348);
            this.XSC_Main.TabIndex = 6;
            // 
            // PB_Video
            // 
            this.PB_Video.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.PB_Video.Location = new System.Drawing.Point(117, 4);
            this.PB_Video.Name = "PB_Video";
            this.PB_Video.Size = new System.Drawing.Size(473, 338);
            this.PB_Video.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PB_Video.TabIndex = 7;
            this.PB_Video.TabStop = false;
            // 
            // IL_States
            // 
            this.IL_States.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("IL_States.ImageStream")));
            this.IL_States.TransparentColor = System.Drawing.Color.Transparent;
            this.IL_States.Images.SetKeyName(0, "media-record.png");
            this.IL_States.Images.SetKeyName(1, "document-save.png");
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.Filter = "*.avi|Video files (*.avi)";
            // 
            // UC_MJPEGPlayer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.XSC_Main);
            this.Controls.Add(this.PC_Control);
            this.Name = "UC_MJPEGPlayer";
            this.Size = new System.Drawing.Size(723, 439);
            this.Resize += new System.EventHandler(this.UC_MJPEGPlayer_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.PC_Control)).EndInit();
            this.PC_Control.ResumeLayout(false);
            this.PC_Control.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PB_State)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IC_Controls)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.XSC_Main.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PB_Video)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
