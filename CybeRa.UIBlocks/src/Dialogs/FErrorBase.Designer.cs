namespace CybeRa.UIBlocks.Dialogs
{
    partial class FErrorBase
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
            this.PC_Top = new DevExpress.XtraEditors.PanelControl();
            this.GB_Action = new System.Windows.Forms.GroupBox();
            this.P_Edit = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.BT_ShowDetails = new DevExpress.XtraEditors.SimpleButton();
            this.BT_OK = new DevExpress.XtraEditors.SimpleButton();
            this.P_Header = new System.Windows.Forms.Panel();
            this.PB_HeaderIcon = new System.Windows.Forms.PictureBox();
            this.L_Header = new System.Windows.Forms.Label();
            this.PC_Report = new DevExpress.XtraEditors.PanelControl();
            this.GB_Report = new System.Windows.Forms.GroupBox();
            this.PB_SendingReport = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            this.L_Date = new System.Windows.Forms.Label();
            this.BT_CancelSendingReport = new DevExpress.XtraEditors.SimpleButton();
            this.BT_SendReport = new DevExpress.XtraEditors.SimpleButton();
            this.L_SendingReport = new System.Windows.Forms.Label();
            this.L_Comment = new System.Windows.Forms.Label();
            this.L_LinkTitle = new System.Windows.Forms.Label();
            this.ME_Comment = new DevExpress.XtraEditors.MemoEdit();
            this.L_Description = new System.Windows.Forms.Label();
            this.L_ClickHere = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.PC_Top)).BeginInit();
            this.PC_Top.SuspendLayout();
            this.GB_Action.SuspendLayout();
            this.panel1.SuspendLayout();
            this.P_Header.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PB_HeaderIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PC_Report)).BeginInit();
            this.PC_Report.SuspendLayout();
            this.GB_Report.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PB_SendingReport.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ME_Comment.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // PC_Top
            // 
            this.PC_Top.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PC_Top.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.PC_Top.Controls.Add(this.GB_Action);
            this.PC_Top.Controls.Add(this.panel1);
            this.PC_Top.Location = new System.Drawing.Point(0, 52);
            this.PC_Top.Name = "PC_Top";
            this.PC_Top.Size = new System.Drawing.Size(635, 199);
            this.PC_Top.TabIndex = 38;
            // 
            // GB_Action
            // 
            this.GB_Action.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.GB_Action.Controls.Add(this.P_Edit);
            this.GB_Action.Location = new System.Drawing.Point(3, 6);
            this.GB_Action.Name = "GB_Action";
            this.GB_Action.Size = new System.Drawing.Size(629, 149);
            this.GB_Action.TabIndex = 28;
            this.GB_Action.TabStop = false;
            this.GB_Action.Text = "GB_Action";
            // 
            // P_Edit
            // 
            this.P_Edit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P_Edit.Location = new System.Drawing.Point(3, 17);
            this.P_Edit.Name = "P_Edit";
            this.P_Edit.Size = new System.Drawing.Size(623, 129);
            this.P_Edit.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.BT_ShowDetails);
            this.panel1.Controls.Add(this.BT_OK);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 161);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(635, 38);
            this.panel1.TabIndex = 30;
            // 
            // BT_ShowDetails
            // 
            this.BT_ShowDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.BT_ShowDetails.Location = new System.Drawing.Point(6, 9);
            this.BT_ShowDetails.Name = "BT_ShowDetails";
            this.BT_ShowDetails.Size = new System.Drawing.Size(195, 23);
            this.BT_ShowDetails.TabIndex = 29;
            this.BT_ShowDetails.Text = "BT_ShowDetails";
            this.BT_ShowDetails.Click += new System.EventHandler(this.BT_ShowDetails_Click);
            // 
            // BT_OK
            // 
            this.BT_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BT_OK.Location = new System.Drawing.Point(501, 9);
            this.BT_OK.Name = "BT_OK";
            this.BT_OK.Size = new System.Drawing.Size(125, 23);
            this.BT_OK.TabIndex = 14;
            this.BT_OK.Text = "BT_OK";
            this.BT_OK.Click += new System.EventHandler(this.BT_OK_Click);
            // 
            // P_Header
            // 
            this.P_Header.BackColor = System.Drawing.SystemColors.Window;
            this.P_Header.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.P_Header.Controls.Add(this.PB_HeaderIcon);
            this.P_Header.Controls.Add(this.L_Header);
            this.P_Header.Dock = System.Windows.Forms.DockStyle.Top;
            this.P_Header.Location = new System.Drawing.Point(0, 0);
            this.P_Header.Name = "P_Header";
            this.P_Header.Size = new System.Drawing.Size(635, 52);
            this.P_Header.TabIndex = 37;
            // 
            // PB_HeaderIcon
            // 
            this.PB_HeaderIcon.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.PB_HeaderIcon.Location = new System.Drawing.Point(5, 6);
            this.PB_HeaderIcon.Name = "PB_HeaderIcon";
            this.PB_HeaderIcon.Size = new System.Drawing.Size(32, 32);
            this.PB_HeaderIcon.TabIndex = 1;
            this.PB_HeaderIcon.TabStop = false;
            // 
            // L_Header
            // 
            this.L_Header.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.L_Header.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_Header.Location = new System.Drawing.Point(40, 6);
            this.L_Header.Name = "L_Header";
            this.L_Header.Size = new System.Drawing.Size(585, 32);
            this.L_Header.TabIndex = 0;
            this.L_Header.Text = "L_Header";
            this.L_Header.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PC_Report
            // 
            this.PC_Report.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.PC_Report.Controls.Add(this.GB_Report);
            this.PC_Report.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PC_Report.Location = new System.Drawing.Point(0, 251);
            this.PC_Report.Name = "PC_Report";
            this.PC_Report.Size = new System.Drawing.Size(635, 256);
            this.PC_Report.TabIndex = 39;
            // 
            // GB_Report
            // 
            this.GB_Report.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.GB_Report.Controls.Add(this.PB_SendingReport);
            this.GB_Report.Controls.Add(this.L_Date);
            this.GB_Report.Controls.Add(this.BT_CancelSendingReport);
            this.GB_Report.Controls.Add(this.BT_SendReport);
            this.GB_Report.Controls.Add(this.L_SendingReport);
            this.GB_Report.Controls.Add(this.L_Comment);
            this.GB_Report.Controls.Add(this.L_LinkTitle);
            this.GB_Report.Controls.Add(this.ME_Comment);
            this.GB_Report.Controls.Add(this.L_Description);
            this.GB_Report.Controls.Add(this.L_ClickHere);
            this.GB_Report.Location = new System.Drawing.Point(3, 6);
            this.GB_Report.Name = "GB_Report";
            this.GB_Report.Size = new System.Drawing.Size(629, 249);
            this.GB_Report.TabIndex = 36;
            this.GB_Report.TabStop = false;
            this.GB_Report.Text = "GB_Report";
            // 
            // PB_SendingReport
            // 
            this.PB_SendingReport.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PB_SendingReport.EditValue = 0;
            this.PB_SendingReport.Location = new System.Drawing.Point(3, 228);
            this.PB_SendingReport.Name = "PB_SendingReport";
            this.PB_SendingReport.Size = new System.Drawing.Size(623, 18);
            this.PB_SendingReport.TabIndex = 33;
            this.PB_SendingReport.Visible = false;
            // 
            // L_Date
            // 
            this.L_Date.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.L_Date.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_Date.Location = new System.Drawing.Point(3, 17);
            this.L_Date.Name = "L_Date";
            this.L_Date.Size = new System.Drawing.Size(623, 21);
            this.L_Date.TabIndex = 16;
            this.L_Date.Text = "L_Date";
            // 
            // BT_CancelSendingReport
            // 
            this.BT_CancelSendingReport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.BT_CancelSendingReport.Location = new System.Drawing.Point(5, 200);
            this.BT_CancelSendingReport.Name = "BT_CancelSendingReport";
            this.BT_CancelSendingReport.Size = new System.Drawing.Size(139, 22);
            this.BT_CancelSendingReport.TabIndex = 32;
            this.BT_CancelSendingReport.Text = "BT_CancelSendingReport";
            this.BT_CancelSendingReport.Visible = false;
            this.BT_CancelSendingReport.Click += new System.EventHandler(this.BT_CancelSendingReport_Click);
            // 
            // BT_SendReport
            // 
            this.BT_SendReport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BT_SendReport.Location = new System.Drawing.Point(361, 200);
            this.BT_SendReport.Name = "BT_SendReport";
            this.BT_SendReport.Size = new System.Drawing.Size(265, 22);
            this.BT_SendReport.TabIndex = 29;
            this.BT_SendReport.Text = "BT_SendReport";
            this.BT_SendReport.Click += new System.EventHandler(this.BT_SendReport_Click);
            // 
            // L_SendingReport
            // 
            this.L_SendingReport.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.L_SendingReport.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.L_SendingReport.Location = new System.Drawing.Point(166, 200);
            this.L_SendingReport.Name = "L_SendingReport";
            this.L_SendingReport.Size = new System.Drawing.Size(295, 27);
            this.L_SendingReport.TabIndex = 31;
            this.L_SendingReport.Text = "L_SendingReport";
            this.L_SendingReport.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.L_SendingReport.Visible = false;
            // 
            // L_Comment
            // 
            this.L_Comment.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.L_Comment.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.L_Comment.Location = new System.Drawing.Point(3, 80);
            this.L_Comment.Name = "L_Comment";
            this.L_Comment.Size = new System.Drawing.Size(624, 16);
            this.L_Comment.TabIndex = 21;
            this.L_Comment.Text = "L_Comment";
            // 
            // L_LinkTitle
            // 
            this.L_LinkTitle.AutoSize = true;
            this.L_LinkTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.L_LinkTitle.Location = new System.Drawing.Point(3, 171);
            this.L_LinkTitle.Name = "L_LinkTitle";
            this.L_LinkTitle.Size = new System.Drawing.Size(59, 13);
            this.L_LinkTitle.TabIndex = 22;
            this.L_LinkTitle.Text = "L_LinkTitle";
            // 
            // ME_Comment
            // 
            this.ME_Comment.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ME_Comment.Location = new System.Drawing.Point(6, 99);
            this.ME_Comment.Name = "ME_Comment";
            this.ME_Comment.Size = new System.Drawing.Size(620, 59);
            this.ME_Comment.TabIndex = 20;
            // 
            // L_Description
            // 
            this.L_Description.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.L_Description.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.L_Description.Location = new System.Drawing.Point(3, 38);
            this.L_Description.Name = "L_Description";
            this.L_Description.Size = new System.Drawing.Size(623, 42);
            this.L_Description.TabIndex = 18;
            this.L_Description.Text = "L_Description";
            // 
            // L_ClickHere
            // 
            this.L_ClickHere.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.L_ClickHere.Location = new System.Drawing.Point(86, 171);
            this.L_ClickHere.Name = "L_ClickHere";
            this.L_ClickHere.Size = new System.Drawing.Size(248, 14);
            this.L_ClickHere.TabIndex = 19;
            this.L_ClickHere.TabStop = true;
            this.L_ClickHere.Text = "L_ClickHere";
            this.L_ClickHere.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.L_ClickHere_LinkClicked);
            // 
            // FErrorBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(635, 507);
            this.Controls.Add(this.PC_Top);
            this.Controls.Add(this.P_Header);
            this.Controls.Add(this.PC_Report);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FErrorBase";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FErrorBase";
            this.Load += new System.EventHandler(this.FErrorBase_Load);
            ((System.ComponentModel.ISupportInitialize)(this.PC_Top)).EndInit();
            this.PC_Top.ResumeLayout(false);
            this.GB_Action.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.P_Header.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PB_HeaderIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PC_Report)).EndInit();
            this.PC_Report.ResumeLayout(false);
            this.GB_Report.ResumeLayout(false);
            this.GB_Report.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PB_SendingReport.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ME_Comment.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl PC_Top;
        private DevExpress.XtraEditors.SimpleButton BT_ShowDetails;
        private System.Windows.Forms.GroupBox GB_Action;
        private DevExpress.XtraEditors.SimpleButton BT_OK;

        private System.Windows.Forms.Panel P_Header;
        private System.Windows.Forms.PictureBox PB_HeaderIcon;
        private System.Windows.Forms.Label L_Header;
        private DevExpress.XtraEditors.PanelControl PC_Report;
        private System.Windows.Forms.GroupBox GB_Report;
        private System.Windows.Forms.Label L_Date;
        private DevExpress.XtraEditors.SimpleButton BT_CancelSendingReport;
        private DevExpress.XtraEditors.SimpleButton BT_SendReport;
        private System.Windows.Forms.Label L_SendingReport;
        private System.Windows.Forms.Label L_Comment;
        private System.Windows.Forms.Label L_LinkTitle;
        private DevExpress.XtraEditors.MemoEdit ME_Comment;
        private System.Windows.Forms.Label L_Description;
        private System.Windows.Forms.LinkLabel L_ClickHere;
        private DevExpress.XtraEditors.MarqueeProgressBarControl PB_SendingReport;
        /// <summary>
        /// Panel which holds the buttons.
        /// </summary>
        protected System.Windows.Forms.Panel P_Edit;
        private System.Windows.Forms.Panel panel1;
    }
}
