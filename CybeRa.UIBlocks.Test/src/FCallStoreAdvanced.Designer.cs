namespace CybeRa.UIBlocks.Test
{
    partial class FCallStoreAdvanced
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
            this.CB_ListType = new System.Windows.Forms.ComboBox();
            this.SB_GetCalls = new DevExpress.XtraEditors.SimpleButton();
            this.SB_DeleteCall = new DevExpress.XtraEditors.SimpleButton();
            this.LB_Calls = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // CB_ListType
            // 
            this.CB_ListType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_ListType.Location = new System.Drawing.Point(12, 12);
            this.CB_ListType.Name = "CB_ListType";
            this.CB_ListType.Size = new System.Drawing.Size(120, 21);
            // 
            // SB_GetCalls
            // 
            this.SB_GetCalls.Location = new System.Drawing.Point(142, 11);
            this.SB_GetCalls.Name = "SB_GetCalls";
            this.SB_GetCalls.Size = new System.Drawing.Size(100, 23);
            this.SB_GetCalls.Text = "GET CALLS";
            this.SB_GetCalls.Click += new System.EventHandler(this.SB_GetCalls_Click);
            // 
            // SB_DeleteCall
            // 
            this.SB_DeleteCall.Location = new System.Drawing.Point(252, 11);
            this.SB_DeleteCall.Name = "SB_DeleteCall";
            this.SB_DeleteCall.Size = new System.Drawing.Size(100, 23);
            this.SB_DeleteCall.Text = "DELETE CALL";
            this.SB_DeleteCall.Click += new System.EventHandler(this.SB_DeleteCall_Click);
            // 
            // LB_Calls
            // 
            this.LB_Calls.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.LB_Calls.Location = new System.Drawing.Point(12, 44);
            this.LB_Calls.Name = "LB_Calls";
            this.LB_Calls.Size = new System.Drawing.Size(456, 264);
            // 
            // FCallStoreAdvanced
            // 
            this.Controls.Add(this.LB_Calls);
            this.Controls.Add(this.SB_DeleteCall);
            this.Controls.Add(this.SB_GetCalls);
            this.Controls.Add(this.CB_ListType);
            this.Name = "FCallStoreAdvanced";
            this.Size = new System.Drawing.Size(480, 320);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.ComboBox CB_ListType;
        private DevExpress.XtraEditors.SimpleButton SB_GetCalls;
        private DevExpress.XtraEditors.SimpleButton SB_DeleteCall;
        private System.Windows.Forms.ListBox LB_Calls;
    }
}
