namespace CybeRa.UIBlocks.Configuration.Forms
{
  partial class FConfig
  {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (this.components != null))
      {
        this.components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FConfig));
      this.P_Main = new DevExpress.XtraEditors.PanelControl();
      this.NBC_Groups = new DevExpress.XtraNavBar.NavBarControl();
      this.NBG_Main = new DevExpress.XtraNavBar.NavBarGroup();
      this.splitterControl1 = new DevExpress.XtraEditors.SplitterControl();
      this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
      this.BT_Close = new DevExpress.XtraEditors.SimpleButton();
      ((System.ComponentModel.ISupportInitialize)(this.P_Main)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.NBC_Groups)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
      this.panelControl1.SuspendLayout();
      this.SuspendLayout();
      // 
      // P_Main
      // 
      this.P_Main.Dock = System.Windows.Forms.DockStyle.Fill;
      this.P_Main.Location = new System.Drawing.Point(153, 0);
      this.P_Main.Name = "P_Main";
      this.P_Main.Size = new System.Drawing.Size(440, 464);
      this.P_Main.TabIndex = 0;
      // 
      // NBC_Groups
      // 
      this.NBC_Groups.ActiveGroup = this.NBG_Main;
      this.NBC_Groups.ContentButtonHint = null;
      this.NBC_Groups.Dock = System.Windows.Forms.DockStyle.Left;
      this.NBC_Groups.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.NBG_Main});
      this.NBC_Groups.HideGroupCaptions = true;
      this.NBC_Groups.Location = new System.Drawing.Point(0, 0);
      this.NBC_Groups.Name = "NBC_Groups";
      this.NBC_Groups.OptionsNavPane.ExpandedWidth = 148;
      this.NBC_Groups.OptionsNavPane.ShowExpandButton = false;
      this.NBC_Groups.OptionsNavPane.ShowOverflowPanel = false;
      this.NBC_Groups.OptionsNavPane.ShowSplitter = false;
      this.NBC_Groups.Size = new System.Drawing.Size(148, 464);
      this.NBC_Groups.TabIndex = 1;
      this.NBC_Groups.View = new DevExpress.XtraNavBar.ViewInfo.Office3ViewInfoRegistrator();
      // 
      // NBG_Main
      // 
      this.NBG_Main.Caption = "";
      this.NBG_Main.Expanded = true;
      this.NBG_Main.Name = "NBG_Main";
      this.NBG_Main.NavigationPaneVisible = false;
      // 
      // splitterControl1
      // 
      this.splitterControl1.Location = new System.Drawing.Point(148, 0);
      this.splitterControl1.Name = "splitterControl1";
      this.splitterControl1.Size = new System.Drawing.Size(5, 464);
      this.splitterControl1.TabIndex = 2;
      this.splitterControl1.TabStop = false;
      // 
      // panelControl1
      // 
      this.panelControl1.Controls.Add(this.BT_Close);
      this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panelControl1.Location = new System.Drawing.Point(0, 464);
      this.panelControl1.Name = "panelControl1";
      this.panelControl1.Size = new System.Drawing.Size(593, 33);
      this.panelControl1.TabIndex = 3;
      // 
      // BT_Close
      // 
      this.BT_Close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.BT_Close.Location = new System.Drawing.Point(474, 6);
      this.BT_Close.Name = "BT_Close";
      this.BT_Close.Size = new System.Drawing.Size(107, 23);
      this.BT_Close.TabIndex = 0;
      this.BT_Close.Text = "BT_Close";
      this.BT_Close.Click += new System.EventHandler(this.BT_Close_Click);
      // 
      // FConfig
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(593, 497);
      this.Controls.Add(this.P_Main);
      this.Controls.Add(this.splitterControl1);
      this.Controls.Add(this.NBC_Groups);
      this.Controls.Add(this.panelControl1);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.KeyPreview = true;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "FConfig";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "FConfig";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FConfig_FormClosing);
      this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FConfig_KeyDown);
      ((System.ComponentModel.ISupportInitialize)(this.P_Main)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.NBC_Groups)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
      this.panelControl1.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    private DevExpress.XtraEditors.PanelControl P_Main;
    private DevExpress.XtraNavBar.NavBarControl NBC_Groups;
    private DevExpress.XtraNavBar.NavBarGroup NBG_Main;
    private DevExpress.XtraEditors.SplitterControl splitterControl1;
    private DevExpress.XtraEditors.PanelControl panelControl1;
    private DevExpress.XtraEditors.SimpleButton BT_Close;
  }
}
