namespace CybeRa.UIBlocks.Test
{
    partial class FConnectDisconnectStressTest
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
            this.SB_Connect = new DevExpress.XtraEditors.SimpleButton();
            this.SB_UploadFile = new DevExpress.XtraEditors.SimpleButton();
            this.LC_IPAddress = new DevExpress.XtraEditors.LabelControl();
            this.LC_Counter = new DevExpress.XtraEditors.LabelControl();
            this.BW_Connection = new System.ComponentModel.BackgroundWorker();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.memoEdit1 = new DevExpress.XtraEditors.MemoEdit();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // SB_Connect
            // 
            this.SB_Connect.Location = new System.Drawing.Point(12, 12);
            this.SB_Connect.Name = "SB_Connect";
            this.SB_Connect.Size = new System.Drawing.Size(75, 23);
            this.SB_Connect.TabIndex = 0;
            this.SB_Connect.Text = "Start";
            this.SB_Connect.Click += new System.EventHandler(this.SB_Connect_Click_1);
            // 
            // SB_UploadFile
            // 
            this.SB_UploadFile.Location = new System.Drawing.Point(93, 12);
            this.SB_UploadFile.Name = "SB_UploadFile";
            this.SB_UploadFile.Size = new System.Drawing.Size(75, 23);
            this.SB_UploadFile.TabIndex = 1;
            this.SB_UploadFile.Text = "Stop";
            this.SB_UploadFile.Click += new System.EventHandler(this.SB_Disconnect_Click);
            // 
            // LC_IPAddress
            // 
            this.LC_IPAddress.Location = new System.Drawing.Point(13, 52);
            this.LC_IPAddress.Name = "LC_IPAddress";
            this.LC_IPAddress.Size = new System.Drawing.Size(39, 13);
            this.LC_IPAddress.TabIndex = 2;
            this.LC_IPAddress.Text = "Counter";
            // 
            // LC_Counter
            // 
            this.LC_Counter.Location = new System.Drawing.Point(71, 52);
            this.LC_Counter.Name = "LC_Counter";
            this.LC_Counter.Size = new System.Drawing.Size(6, 13);
            this.LC_Counter.TabIndex = 6;
            this.LC_Counter.Text = "0";
            // 
            // BW_Connection
            // 
            this.BW_Connection.WorkerReportsProgress = true;
            this.BW_Connection.WorkerSupportsCancellation = true;
            this.BW_Connection.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BW_Connection_DoWork);
            this.BW_Connection.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.BW_Connection_RunWorkerCompleted);
            this.BW_Connection.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.BW_Connection_ProgressChanged);
            // 
            // simpleButton1
            // 
            this.simpleButton1.Location = new System.Drawing.Point(12, 222);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(249, 23);
            this.simpleButton1.TabIndex = 7;
            this.simpleButton1.Text = "Throw exception";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // memoEdit1
            // 
            this.memoEdit1.Location = new System.Drawing.Point(281, 220);
            this.memoEdit1.Name = "memoEdit1";
            this.memoEdit1.Size = new System.Drawing.Size(287, 232);
            this.memoEdit1.TabIndex = 8;
            // 
            // simpleButton2
            // 
            this.simpleButton2.Location = new System.Drawing.Point(281, 191);
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Size = new System.Drawing.Size(148, 23);
            this.simpleButton2.TabIndex = 9;
            this.simpleButton2.Text = "Load paired devices";
            this.simpleButton2.Click += new System.EventHandler(this.simpleButton2_Click);
            // 
            // FConnectDisconnectStressTest
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(605, 471);
            this.Controls.Add(this.simpleButton2);
            this.Controls.Add(this.memoEdit1);
            this.Controls.Add(this.simpleButton1);
            this.Controls.Add(this.LC_Counter);
            this.Controls.Add(this.LC_IPAddress);
            this.Controls.Add(this.SB_UploadFile);
            this.Controls.Add(this.SB_Connect);
            this.Name = "FConnectDisconnectStressTest";
            this.Text = "RemoteAccessForm";
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit1.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton SB_Connect;
        private DevExpress.XtraEditors.SimpleButton SB_UploadFile;
        private DevExpress.XtraEditors.LabelControl LC_IPAddress;
        private DevExpress.XtraEditors.LabelControl LC_Counter;
        private System.ComponentModel.BackgroundWorker BW_Connection;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.MemoEdit memoEdit1;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
    }
}
