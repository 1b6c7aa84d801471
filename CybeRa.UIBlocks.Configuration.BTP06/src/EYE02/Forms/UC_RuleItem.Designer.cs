namespace CybeRa.UIBlocks.Configuration.EYE02.Forms {
    partial class UC_RuleItem {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.TE_Mask = new DevExpress.XtraEditors.TextEdit();
            this.CBE_Line = new DevExpress.XtraEditors.ComboBoxEdit();
            this.PB_Down = new System.Windows.Forms.PictureBox();
            this.PB_Up = new System.Windows.Forms.PictureBox();
            this.PB_Delete = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.TE_Mask.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CBE_Line.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_Down)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_Up)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_Delete)).BeginInit();
            this.SuspendLayout();
            // 
            // TE_Mask
            // 
            this.TE_Mask.Location = new System.Drawing.Point(3, 6);
            this.TE_Mask.Name = "TE_Mask";
            this.TE_Mask.Size = new System.Drawing.Size(152, 20);
            this.TE_Mask.TabIndex = 3;
            this.TE_Mask.EditValueChanged += new System.EventHandler(TE_Mask_EditValueChanged);
            this.TE_Mask.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(TE_Mask_EditValueChanging);
            // 
            // CBE_Line
            // 
            this.CBE_Line.Location = new System.Drawing.Point(161, 6);
            this.CBE_Line.Name = "CBE_Line";
            this.CBE_Line.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.CBE_Line.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.CBE_Line.Size = new System.Drawing.Size(141, 20);
            this.CBE_Line.TabIndex = 33;
            this.CBE_Line.SelectedIndexChanged += new System.EventHandler(parameterChangedEventHandler);
            // 
            // PB_Down
            // 
            this.PB_Down.BackgroundImage = CybeRa.UIBlocks.Configuration.BTP06.Properties.Resources.go_down;
            this.PB_Down.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.PB_Down.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PB_Down.Location = new System.Drawing.Point(329, 4);
            this.PB_Down.Name = "PB_Down";
            this.PB_Down.Size = new System.Drawing.Size(22, 22);
            this.PB_Down.TabIndex = 35;
            this.PB_Down.TabStop = false;
            this.PB_Down.MouseClick += new System.Windows.Forms.MouseEventHandler(PB_Down_MouseClick);
            // 
            // PB_Up
            // 
            this.PB_Up.BackgroundImage = CybeRa.UIBlocks.Configuration.BTP06.Properties.Resources.go_up;
            this.PB_Up.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.PB_Up.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PB_Up.Location = new System.Drawing.Point(306, 4);
            this.PB_Up.Name = "PB_Up";
            this.PB_Up.Size = new System.Drawing.Size(22, 22);
            this.PB_Up.TabIndex = 34;
            this.PB_Up.TabStop = false;
            this.PB_Up.MouseClick += new System.Windows.Forms.MouseEventHandler(PB_Up_MouseClick);
            // 
            // PB_Delete
            // 
            this.PB_Delete.BackgroundImage = CybeRa.UIBlocks.Configuration.BTP06.Properties.Resources.emblem_unreadable1;
            this.PB_Delete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.PB_Delete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PB_Delete.Location = new System.Drawing.Point(352, 4);
            this.PB_Delete.Name = "PB_Delete";
            this.PB_Delete.Size = new System.Drawing.Size(22, 22);
            this.PB_Delete.TabIndex = 3;
            this.PB_Delete.TabStop = false;
            this.PB_Delete.MouseClick += new System.Windows.Forms.MouseEventHandler(PB_Delete_MouseClick);
            // 
            // UC_RuleItem
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.PB_Down);
            this.Controls.Add(this.PB_Up);
            this.Controls.Add(this.CBE_Line);
            this.Controls.Add(this.PB_Delete);
            this.Controls.Add(this.TE_Mask);
            this.LookAndFeel.SkinName = "Blue";
            this.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Name = "UC_RuleItem";
            this.Size = new System.Drawing.Size(377, 32);
            ((System.ComponentModel.ISupportInitialize)(this.TE_Mask.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CBE_Line.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_Down)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_Up)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_Delete)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.TextEdit TE_Mask;
        private System.Windows.Forms.PictureBox PB_Delete;
        private DevExpress.XtraEditors.ComboBoxEdit CBE_Line;
        private System.Windows.Forms.PictureBox PB_Up;
        private System.Windows.Forms.PictureBox PB_Down;
    }
}
