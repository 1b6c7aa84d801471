namespace UpdateTool.Forms
{
    partial class UC_Update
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
            this.L_CurrentValue = new System.Windows.Forms.Label();
            this.L_Name = new System.Windows.Forms.Label();
            this.PB_StateIcon = new System.Windows.Forms.PictureBox();
            this.BT_NewValue = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.PB_StateIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // L_CurrentValue
            // 
            this.L_CurrentValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.L_CurrentValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.L_CurrentValue.Location = new System.Drawing.Point(147, 0);
            this.L_CurrentValue.Name = "L_CurrentValue";
            this.L_CurrentValue.Size = new System.Drawing.Size(167, 43);
            this.L_CurrentValue.TabIndex = 5;
            this.L_CurrentValue.Text = "L_CurrentValue";
            this.L_CurrentValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // L_Name
            // 
            this.L_Name.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.L_Name.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.L_Name.Location = new System.Drawing.Point(0, 0);
            this.L_Name.Name = "L_Name";
            this.L_Name.Size = new System.Drawing.Size(148, 43);
            this.L_Name.TabIndex = 3;
            this.L_Name.Text = "L_Name";
            this.L_Name.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PB_StateIcon
            // 
            this.PB_StateIcon.Location = new System.Drawing.Point(296, 3);
            this.PB_StateIcon.Name = "PB_StateIcon";
            this.PB_StateIcon.Size = new System.Drawing.Size(16, 16);
            this.PB_StateIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PB_StateIcon.TabIndex = 6;
            this.PB_StateIcon.TabStop = false;
            // 
            // BT_NewValue
            // 
            this.BT_NewValue.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.BT_NewValue.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_NewValue.Image = global::UpdateTool.Forms.Properties.Resources.preferences_system;
            this.BT_NewValue.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.BT_NewValue.Location = new System.Drawing.Point(313, 0);
            this.BT_NewValue.Name = "BT_NewValue";
            this.BT_NewValue.Size = new System.Drawing.Size(272, 43);
            this.BT_NewValue.TabIndex = 4;
            this.BT_NewValue.Text = "BT_NewValue";
            this.BT_NewValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BT_NewValue.UseVisualStyleBackColor = true;
            this.BT_NewValue.Click += new System.EventHandler(this.BT_NewValue_Click);
            // 
            // UC_Update
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.PB_StateIcon);
            this.Controls.Add(this.BT_NewValue);
            this.Controls.Add(this.L_CurrentValue);
            this.Controls.Add(this.L_Name);
            this.Name = "UC_Update";
            this.Size = new System.Drawing.Size(585, 45);
            ((System.ComponentModel.ISupportInitialize)(this.PB_StateIcon)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button BT_NewValue;
        private System.Windows.Forms.Label L_CurrentValue;
        private System.Windows.Forms.Label L_Name;
        private System.Windows.Forms.PictureBox PB_StateIcon;
    }
}
