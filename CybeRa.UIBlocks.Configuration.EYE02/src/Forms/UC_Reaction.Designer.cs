namespace CybeRa.UIBlocks.Configuration.EYE02.Forms
{
    partial class UC_Reaction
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

        private void InitializeComponent()
        {
            this.TB_Reaction = new CybeRa.Components.TrackBar.MACTrackBar();
            this.LC_Reaction = new DevExpress.XtraEditors.LabelControl();
            this.SuspendLayout();
            // 
            // TB_Reaction
            // 
            this.TB_Reaction.Dock = System.Windows.Forms.DockStyle.Top;
            this.TB_Reaction.Maximum = 18;
            this.TB_Reaction.Minimum = 0;
            this.TB_Reaction.Name = "TB_Reaction";
            this.TB_Reaction.Size = new System.Drawing.Size(656, 60);
            this.TB_Reaction.TabIndex = 0;
            this.TB_Reaction.ValueChanged += new CybeRa.Components.TrackBar.ValueChangedHandler(this.TB_Reaction_ValueChanged);
            // 
            // LC_Reaction
            // 
            this.LC_Reaction.Location = new System.Drawing.Point(8, 68);
            this.LC_Reaction.Name = "LC_Reaction";
            this.LC_Reaction.TabIndex = 1;
            // 
            // UC_Reaction
            // 
            this.Controls.Add(this.LC_Reaction);
            this.Controls.Add(this.TB_Reaction);
            this.Name = "UC_Reaction";
            this.Size = new System.Drawing.Size(656, 96);
            this.ResumeLayout(false);
        }

        private CybeRa.Components.TrackBar.MACTrackBar TB_Reaction;
        private DevExpress.XtraEditors.LabelControl LC_Reaction;
    }
}
