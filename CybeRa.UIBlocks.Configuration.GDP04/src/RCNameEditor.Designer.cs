namespace CybeRa.UIBlocks.Configuration.GDP04
{
  partial class RCNameEditor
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
    /// Required method for Designer support
    /// </summary>
    private void InitializeComponent()
    {
      this.CancelBut = new DevExpress.XtraEditors.SimpleButton();
      this.OkBut = new DevExpress.XtraEditors.SimpleButton();
      this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
      this.NameTE = new DevExpress.XtraEditors.TextEdit();
      ((System.ComponentModel.ISupportInitialize)(this.NameTE.Properties)).BeginInit();
      this.SuspendLayout();
      // 
      // CancelBut
      // 
      this.CancelBut.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.CancelBut.Location = new System.Drawing.Point(62, 73);
      this.CancelBut.Name = "CancelBut";
      this.CancelBut.Size = new System.Drawing.Size(75, 23);
      this.CancelBut.TabIndex = 0;
      this.CancelBut.Text = "simpleButton1";
      // 
      // OkBut
      // 
      this.OkBut.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.OkBut.Location = new System.Drawing.Point(159, 73);
      this.OkBut.Name = "OkBut";
      this.OkBut.Size = new System.Drawing.Size(75, 23);
      this.OkBut.TabIndex = 1;
      this.OkBut.Text = "simpleButton2";
      this.OkBut.Click += new System.EventHandler(this.OkBut_Click);
      // 
      // labelControl1
      // 
      this.labelControl1.Location = new System.Drawing.Point(12, 12);
      this.labelControl1.Name = "labelControl1";
      this.labelControl1.Size = new System.Drawing.Size(63, 13);
      this.labelControl1.TabIndex = 2;
      this.labelControl1.Text = "labelControl1";
      // 
      // NameTE
      // 
      this.NameTE.Location = new System.Drawing.Point(12, 31);
      this.NameTE.Name = "NameTE";
      this.NameTE.Size = new System.Drawing.Size(268, 20);
      this.NameTE.TabIndex = 3;
      this.NameTE.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.NameTE_EditValueChanging);
      // 
      // RCNameEditor
      // 
      this.AcceptButton = this.OkBut;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.CancelBut;
      this.ClientSize = new System.Drawing.Size(292, 108);
      this.Controls.Add(this.NameTE);
      this.Controls.Add(this.labelControl1);
      this.Controls.Add(this.OkBut);
      this.Controls.Add(this.CancelBut);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "RCNameEditor";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RCNameEditor_FormClosing);
      ((System.ComponentModel.ISupportInitialize)(this.NameTE.Properties)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion

    private DevExpress.XtraEditors.SimpleButton CancelBut;
    private DevExpress.XtraEditors.SimpleButton OkBut;
    private DevExpress.XtraEditors.LabelControl labelControl1;
    public DevExpress.XtraEditors.TextEdit NameTE;
  }
}
