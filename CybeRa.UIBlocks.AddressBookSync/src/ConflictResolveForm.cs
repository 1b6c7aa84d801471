/*
 * Shows a modal dialog about address-book sync conflicts. The conflict count is formatted into
 * localized texts, and OK or Cancel closes the form with the matching DialogResult. Texts are
 * rebuilt in the constructor, on Load, and whenever the shared text manager reports a language
 * change. Load also applies the skin's name to the application-wide default look and feel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
//
using DevExpress.Skins;
using DevExpress.LookAndFeel;

using LangSupport;
using CybeRa.UIBlocks.Interfaces.Configuration;
using DevExpress.XtraEditors;

namespace CybeRa.UIBlocks.AddressBookSync {
  public class ConflictResolveForm : DevExpress.XtraEditors.XtraForm {
    /// <summary>
    /// Read only when the texts are built, so set it before the form is shown. The constructor
    /// formats with the default 0, and Load formats again with whatever value is set by then.
    /// </summary>
    public int ConflictCount {
      get { return conflictCount; }
      set { conflictCount = value; }
    }
    private int conflictCount = 0;

    private Interfaces.Configuration.iConfigurationAPP _config;

    private FormSkin _skin;
    public FormSkin Skin {
      get { return _skin; }
      set { _skin = value; }
    }

    #region Construct decontruct component

    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing); 
    }

    #region Inicializace formulare

    private DevExpress.XtraEditors.TextEdit textTxt1;
    private DevExpress.XtraEditors.MemoEdit textTxt2;
    private DevExpress.XtraEditors.SimpleButton CancelBut;
    private DevExpress.XtraEditors.SimpleButton OkBut;
    private DevExpress.XtraEditors.PictureEdit pictureEdit1;

    private void InitializeComponent() {
      #region Auto Generated Code
      this.textTxt1 = new DevExpress.XtraEditors.TextEdit();
      this.textTxt2 = new DevExpress.XtraEditors.MemoEdit();
      this.CancelBut = new DevExpress.XtraEditors.SimpleButton();
      this.OkBut = new DevExpress.XtraEditors.SimpleButton();
      this.pictureEdit1 = new DevExpress.XtraEditors.PictureEdit();
      ((System.ComponentModel.ISupportInitialize)(this.textTxt1.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textTxt2.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).BeginInit();
      this.SuspendLayout();
      // 
      // textTxt1
      // 
      this.textTxt1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.textTxt1.Location = new System.Drawing.Point(76, 12);
      this.textTxt1.Name = "textTxt1";
      this.textTxt1.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
      this.textTxt1.Properties.AppearanceReadOnly.Options.UseFont = true;
      this.textTxt1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.textTxt1.Properties.ReadOnly = true;
      this.textTxt1.Size = new System.Drawing.Size(436, 18);
      this.textTxt1.TabIndex = 1;
      this.textTxt1.TabStop = false;
      // 
      // textTxt2
      // 
      this.textTxt2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.textTxt2.Location = new System.Drawing.Point(76, 48);
      this.textTxt2.Name = "textTxt2";
      this.textTxt2.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.textTxt2.Properties.ReadOnly = true;
      this.textTxt2.Properties.ScrollBars = ScrollBars.None;
      this.textTxt2.Size = new System.Drawing.Size(436, 51);
      this.textTxt2.TabIndex = 2;
      this.textTxt2.TabStop = false;
      // 
      // CancelBut
      // 
      this.CancelBut.Anchor = (AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right));
      this.CancelBut.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.CancelBut.Location = new System.Drawing.Point(292, 110);
      this.CancelBut.Name = "CancelBut";
      this.CancelBut.Size = new System.Drawing.Size(101, 23);
      this.CancelBut.TabIndex = 3;
      this.CancelBut.Text = "simpleButton1";

      this.OkBut.Anchor = (AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right));
      this.OkBut.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.OkBut.Location = new System.Drawing.Point(411, 110);
      this.OkBut.Name = "OkBut";
      this.OkBut.Size = new System.Drawing.Size(101, 23);
      this.OkBut.TabIndex = 4;
      this.OkBut.Text = "simpleButton2";

      this.pictureEdit1.Anchor = (AnchorStyles)((AnchorStyles.Left));
      this.pictureEdit1.EditValue = CybeRa.UIBlocks.AddressBookSync.Properties.Resources.Synchro;
      this.pictureEdit1.Location = new System.Drawing.Point(12, 43);
      this.pictureEdit1.Name = "pictureEdit1";
      this.pictureEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
      this.pictureEdit1.Size = new System.Drawing.Size(58, 56);
      this.pictureEdit1.TabIndex = 5;

      // 
      // ConflictResolveForm
      // 
      this.AcceptButton = OkBut;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = CancelBut;
      this.ClientSize = new System.Drawing.Size(524, 143);
      this.Controls.Add(this.pictureEdit1);
      this.Controls.Add(this.OkBut);
      this.Controls.Add(this.CancelBut);
      this.Controls.Add(this.textTxt2);
      this.Controls.Add(this.textTxt1);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.MinimumSize = new System.Drawing.Size(532, 177);
      this.Name = "ConflictResolveForm";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = FormStartPosition.CenterParent;
      this.Text = "ConflictResolveForm";
      this.Load += new System.EventHandler(this.ConflictResolveForm_Load);
      ((System.ComponentModel.ISupportInitialize)(this.textTxt1.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textTxt2.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).EndInit();
      this.ResumeLayout(false);
      #endregion
    }

    #endregion Inicializace formulare

    public ConflictResolveForm(Interfaces.Configuration.iConfigurationAPP aConfigManager) {
      _config = aConfigManager;
      InitializeComponent();
      InitFormTexts();

      // The handler keeps the form subscribed to language changes, so an open dialog relabels
      // itself at once.
      cAddressBookSyncUIBlock.textManager.OnChanged += new EventHandler(textManager_OnChanged);
    }

    void textManager_OnChanged(object sender, EventArgs e) {
      InitFormTexts();
    }
    #endregion

    #region Language support

    /// <summary>
    /// Initializace formulare pri zmenach textu
    /// </summary>
    private void InitFormTexts() {
      this.Text = cAddressBookSyncUIBlock.TextEng.GetText("JT_ABS0700");

      string s = cAddressBookSyncUIBlock.TextEng.GetText("JT_ABS0701");
      this.textTxt1.Text = String.Format(s , conflictCount.ToString());
      this.textTxt2.Text = cAddressBookSyncUIBlock.TextEng.GetText("JT_ABS0702");
      this.CancelBut.Text = cAddressBookSyncUIBlock.TextEng.GetText("JT_ABS0703");
      this.OkBut.Text = cAddressBookSyncUIBlock.TextEng.GetText("JT_ABS0704");
    }

    #endregion

    private void ConflictResolveForm_Load(object sender, EventArgs e) {
      // Skin is read with no null check, so it must be assigned before the form loads.
      DevExpress.LookAndFeel.UserLookAndFeel.Default.SkinName = _skin.SkinName;
      LookAndFeelHelper.ForceDefaultLookAndFeelChanged();

      InitFormTexts();
    }
  }
}
