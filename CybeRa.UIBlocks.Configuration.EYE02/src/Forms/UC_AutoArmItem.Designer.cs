namespace CybeRa.UIBlocks.Configuration.EYE02.Forms
{
    partial class UC_AutoArmItem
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.TE_Time = new DevExpress.XtraEditors.TextEdit();
            this.PB_Delete = new System.Windows.Forms.PictureBox();
            this.CB_Action = new DevExpress.XtraEditors.ComboBoxEdit();
            this.CB_DaysInWeek = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.TE_Time.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_Delete)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CB_Action.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CB_DaysInWeek.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // TE_Time
            // 
            this.TE_Time.Location = new System.Drawing.Point(308, 6);
            this.TE_Time.Name = "TE_Time";
            this.TE_Time.Size = new System.Drawing.Size(59, 20);
            this.TE_Time.TabIndex = 3;
            this.TE_Time.EditValueChanged += new System.EventHandler(this.TE_Time_EditValueChanged);
            // 
            // PB_Delete
            // 
            this.PB_Delete.BackgroundImage = global::CybeRa.UIBlocks.Configuration.EYE02.Properties.Resources.emblem_unreadable1;
            this.PB_Delete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.PB_Delete.Location = new System.Drawing.Point(373, 4);
            this.PB_Delete.Name = "PB_Delete";
            this.PB_Delete.Size = new System.Drawing.Size(22, 22);
            this.PB_Delete.TabIndex = 3;
            this.PB_Delete.TabStop = false;
            this.PB_Delete.MouseClick += new System.Windows.Forms.MouseEventHandler(this.PB_Delete_MouseClick);
            // 
            // CB_Action
            // 
            this.CB_Action.Location = new System.Drawing.Point(4, 6);
            this.CB_Action.Name = "CB_Action";
            this.CB_Action.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.CB_Action.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.CB_Action.Size = new System.Drawing.Size(151, 20);
            this.CB_Action.TabIndex = 4;
            this.CB_Action.SelectedIndexChanged += new System.EventHandler(this.parameterChangedEventHandler);
            // 
            // CB_DaysInWeek
            // 
            this.CB_DaysInWeek.Location = new System.Drawing.Point(161, 6);
            this.CB_DaysInWeek.Name = "CB_DaysInWeek";
            this.CB_DaysInWeek.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.CB_DaysInWeek.Size = new System.Drawing.Size(141, 20);
            this.CB_DaysInWeek.TabIndex = 5;
            this.CB_DaysInWeek.EditValueChanged += new System.EventHandler(this.parameterChangedEventHandler);
            // 
            // UC_AutoArmItem
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.CB_DaysInWeek);
            this.Controls.Add(this.CB_Action);
            this.Controls.Add(this.PB_Delete);
            this.Controls.Add(this.TE_Time);
            this.LookAndFeel.SkinName = "Blue";
            this.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Name = "UC_AutoArmItem";
            this.Size = new System.Drawing.Size(401, 32);
            ((System.ComponentModel.ISupportInitialize)(this.TE_Time.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_Delete)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CB_Action.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CB_DaysInWeek.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.TextEdit TE_Time;
        private System.Windows.Forms.PictureBox PB_Delete;
        private DevExpress.XtraEditors.ComboBoxEdit CB_Action;
        private DevExpress.XtraEditors.CheckedComboBoxEdit CB_DaysInWeek;
    }
}
