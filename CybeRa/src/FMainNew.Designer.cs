namespace CybeRa
{
    partial class FMainNew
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
            this.TL_Menu = new DevExpress.XtraTreeList.TreeList();
            this.TLC_Text = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.S_Menu = new System.Windows.Forms.Splitter();
            this.XTC_Main = new DevExpress.XtraTab.XtraTabControl();
            ((System.ComponentModel.ISupportInitialize)(this.TL_Menu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.XTC_Main)).BeginInit();
            this.SuspendLayout();
            // 
            // TL_Menu
            // 
            this.TL_Menu.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.TLC_Text});
            this.TL_Menu.Dock = System.Windows.Forms.DockStyle.Left;
            this.TL_Menu.Location = new System.Drawing.Point(0, 0);
            this.TL_Menu.Name = "TL_Menu";
            this.TL_Menu.OptionsBehavior.Editable = false;
            this.TL_Menu.OptionsView.ShowColumns = false;
            this.TL_Menu.Size = new System.Drawing.Size(220, 562);
            this.TL_Menu.TabIndex = 0;
            this.TL_Menu.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TL_Menu_MouseClick);
            // 
            // TLC_Text
            // 
            this.TLC_Text.Caption = "Devices";
            this.TLC_Text.FieldName = "Text";
            this.TLC_Text.Name = "TLC_Text";
            this.TLC_Text.Visible = true;
            this.TLC_Text.VisibleIndex = 0;
            this.TLC_Text.Width = 200;
            // 
            // S_Menu
            // 
            this.S_Menu.Location = new System.Drawing.Point(220, 0);
            this.S_Menu.Name = "S_Menu";
            this.S_Menu.Size = new System.Drawing.Size(4, 562);
            this.S_Menu.TabIndex = 1;
            this.S_Menu.TabStop = false;
            // 
            // XTC_Main
            // 
            this.XTC_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.XTC_Main.Location = new System.Drawing.Point(224, 0);
            this.XTC_Main.Name = "XTC_Main";
            this.XTC_Main.Size = new System.Drawing.Size(660, 562);
            this.XTC_Main.TabIndex = 2;
            this.XTC_Main.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.XTC_Main_SelectedPageChanged);
            // 
            // FMainNew
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(884, 562);
            this.Controls.Add(this.XTC_Main);
            this.Controls.Add(this.S_Menu);
            this.Controls.Add(this.TL_Menu);
            this.Name = "FMainNew";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CybeRa";
            ((System.ComponentModel.ISupportInitialize)(this.TL_Menu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.XTC_Main)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraTreeList.TreeList TL_Menu;
        private DevExpress.XtraTreeList.Columns.TreeListColumn TLC_Text;
        private System.Windows.Forms.Splitter S_Menu;
        private DevExpress.XtraTab.XtraTabControl XTC_Main;
    }
}
