/*
 * Dialog that lists text lines in a fixed-width list box and copies them, one per line, to the
 * clipboard. Callers fill it through FillList. Closing it, by button or otherwise, clears
 * FUpdateParent.ShowDetails.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using UpdateTool.Library;

namespace UpdateTool.Forms
{
  /// <summary>
  /// Summary description for FEasyDetails.
  /// </summary>
  public class FEasyDetails : XtraForm
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    // ReSharper disable IdentifierTypo
    private System.ComponentModel.IContainer components;
    // ReSharper restore IdentifierTypo
    private System.Windows.Forms.ListBox LB_OUT;
    private DevExpress.XtraEditors.SimpleButton BT_Copy;
    private DevExpress.XtraEditors.SimpleButton BT_Close;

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
      System.ComponentModel.ComponentResourceManager resources =
        new System.ComponentModel.ComponentResourceManager(typeof(FEasyDetails));
      this.LB_OUT = new System.Windows.Forms.ListBox();
      this.BT_Copy = new DevExpress.XtraEditors.SimpleButton();
      this.BT_Close = new DevExpress.XtraEditors.SimpleButton();
      this.SuspendLayout();
      // 
      // LB_OUT
      // 
      this.LB_OUT.Anchor =
        ((AnchorStyles)
         (((AnchorStyles.Top | AnchorStyles.Bottom)
           | AnchorStyles.Left)
          | AnchorStyles.Right));
      this.LB_OUT.BackColor = System.Drawing.SystemColors.Window;
      this.LB_OUT.Font =
        new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular,
                                System.Drawing.GraphicsUnit.Point, (0xee));
      this.LB_OUT.FormattingEnabled = true;
      this.LB_OUT.ItemHeight = 14;
      this.LB_OUT.Location = new System.Drawing.Point(3, 2);
      this.LB_OUT.Name = "LB_OUT";
      this.LB_OUT.Size = new System.Drawing.Size(318, 242);
      this.LB_OUT.TabIndex = 0;
      // 
      // BT_Copy
      // 
      this.BT_Copy.Anchor =
        ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
      this.BT_Copy.Location = new System.Drawing.Point(7, 248);
      this.BT_Copy.Name = "BT_Copy";
      this.BT_Copy.Size = new System.Drawing.Size(127, 23);
      this.BT_Copy.TabIndex = 1;
      this.BT_Copy.Text = "Copy to clipboard";
      this.BT_Copy.Click += new System.EventHandler(this.TB_Copy_Click);
      // 
      // BT_Close
      // 
      this.BT_Close.Anchor =
        ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
      this.BT_Close.Location = new System.Drawing.Point(240, 248);
      this.BT_Close.Name = "BT_Close";
      this.BT_Close.Size = new System.Drawing.Size(75, 23);
      this.BT_Close.TabIndex = 2;
      this.BT_Close.Text = "Close";
      this.BT_Close.Click += new System.EventHandler(this.button2_Click);
      // 
      // FEasyDetails
      // 
      this.ClientSize = new System.Drawing.Size(323, 276);
      this.Controls.Add(this.BT_Close);
      this.Controls.Add(this.BT_Copy);
      this.Controls.Add(this.LB_OUT);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MinimumSize = new System.Drawing.Size(331, 303);
      this.Name = "FEasyDetails";
      this.ShowInTaskbar = false;
      this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
      this.StartPosition =
        System.Windows.Forms.FormStartPosition.CenterParent;
      this.FormClosed +=
        new System.Windows.Forms.FormClosedEventHandler(this.FDetails_FormClosed);
      this.ResumeLayout(false);
    }
    #endregion

    public FEasyDetails()
    {
      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();

      // Captions come from cResourceReader when the form is built and replace the designer's fixed
      // texts.
      Text = cResourceReader.Instance.GetText("JT_DEVICE_INFO");
      this.BT_Close.Text = cResourceReader.Instance.GetText("UT1201");
      this.BT_Copy.Text = cResourceReader.Instance.GetText("UT1202");
    }

    public void FillList(string[] _texts)
    {
      // Clearing first makes each call replace the earlier lines; a null array throws in the
      // foreach below.
      LB_OUT.Items.Clear();
      foreach (string s in _texts)
      {
        LB_OUT.Items.Add(s);
      }
    }

    private void FDetails_FormClosed(object sender, FormClosedEventArgs e)
    {
      // This runs on every close path, including button2_Click, so the shared flag is reset
      // however the form closes.
      FUpdateParent.ShowDetails = false;
    }
    private void button2_Click(object sender, EventArgs e)
    {
      Close();
    }

    private void TB_Copy_Click(object sender, EventArgs e)
    {
      string text = "";
      foreach (string existingText in LB_OUT.Items)
      {
        // Each line gets a trailing CRLF, so items "a" and "b" copy as "a\r\nb\r\n".
        text += existingText + "\r\n";
      }
      // Clipboard.SetText throws on an empty string, so an empty list copies nothing.
      if (text.Length > 0)
        Clipboard.SetText(text);
    }
  }
}
