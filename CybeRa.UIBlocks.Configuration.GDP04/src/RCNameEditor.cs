using System;
using DevExpress.XtraEditors;
using CybeRa.UIBlocks.TextManager;
using DevExpress.XtraEditors.Controls;

namespace CybeRa.UIBlocks.Configuration.GDP04
{
  /// <summary>
  /// Dialog to edit a name
  /// </summary>
  public partial class RCNameEditor : XtraForm
  {
    /// <summary>
    /// Textmanager for text-translation
    /// </summary>
    private iTextManager textManager;

    /// <summary>
    /// Event to check name uniqueness
    /// </summary>
    public dCheckName IsNameUnique;

    /// <summary>
    /// Check name uniqueness
    /// </summary>
    private bool Check;

    /// <summary>
    /// Index of address book entry
    /// </summary>
    private int _index;
    public int Index
    {
      get { return this._index; }
      set { this._index = value; }
    }

    /// <summary>
    /// Index starts at -1 until the caller sets it and is passed unchanged to IsNameUnique. Texts
    /// are reloaded whenever the text manager changes.
    /// </summary>
    public RCNameEditor(iTextManager aTextManager)
    {
      this.InitializeComponent();
      this.textManager = aTextManager;
      this.InitFormTexts();
      this.Check = false;
      this._index = -1;
      this.textManager.OnChanged += new EventHandler(this.textManager_OnChanged);
    }

    /// <summary>
    /// Fires when text manager has changed
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void textManager_OnChanged(object sender, EventArgs e)
    {
      this.InitFormTexts();
    }

    /// <summary>
    /// Init all form texts
    /// </summary>
    private void InitFormTexts()
    {
      this.OkBut.Text = this.textManager.GetText("JT_AB0301");
      this.CancelBut.Text = this.textManager.GetText("JT_AB0302");
      this.labelControl1.Text = this.textManager.GetText("JT_MAIN_DEVICEPOPUP_RENAME");
    }

    private void NameTE_EditValueChanging(object sender, ChangingEventArgs e)
    {
      string inputString;
      inputString = e.NewValue as string;
      // Cancelling rejects this keystroke or paste and keeps the previous text, so the box never
      // holds a name that fails the 24 length check.
      if (!FPhoneConfiguration.CheckLengthUTF8(inputString, 24))
      {
        e.Cancel = true;
      }
    }

    private void OkBut_Click(object sender, EventArgs e)
    {
      // Only the OK button arms the uniqueness check (its dialog result: under Mono this Click comes
      // after the closing); Cancel, Escape and the close box close the dialog without it.
      this.Check = true;
    }

    private void RCNameEditor_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
    {
      if (this.Check || this.DialogResult == System.Windows.Forms.DialogResult.OK)
      {
        if (this.IsNameUnique != null)
        {
          if (!this.IsNameUnique(this.NameTE.Text, this._index))
          {
            e.Cancel = true;
            // Disarm so that closing by Cancel after this failed attempt is not checked and
            // blocked again.
            this.Check = false;
            XtraMessageBox.Show(this, this.textManager.GetText("CF0902"), "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
          }
        }
      }
    }
  }
}
