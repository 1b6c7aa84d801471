/*
 * Shows a fixed dialog with a caption label, either a standard or a marquee progress bar, and a
 * button whose clicks are raised as ButtonClick. Every public setter applies its change through
 * DoThreadSafeX, so worker threads can update the form on the UI thread. Showing or hiding the
 * button resizes the form and re-centres the bars.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace CybeRa.Components.ProgressWindow
{
	public class FProgress : XtraForm
	{
		public delegate void DelVoidVoid();

		private System.ComponentModel.IContainer components;
		private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel1;
    
    public event EventHandler ButtonClick;

		private System.Windows.Forms.TableLayoutPanel tlp;
    private System.Windows.Forms.Panel panel;
    private DevExpress.XtraEditors.LabelControl labelInfo;
    private DevExpress.XtraEditors.SimpleButton button;
    private DevExpress.XtraEditors.ProgressBarControl pgbS;
    private DevExpress.XtraEditors.MarqueeProgressBarControl pgbM;

    
    protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Componenn Designer generated code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.defaultLookAndFeel1 = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
			this.labelInfo = new DevExpress.XtraEditors.LabelControl();
			this.button = new DevExpress.XtraEditors.SimpleButton();
			this.tlp = new System.Windows.Forms.TableLayoutPanel();
			this.panel = new System.Windows.Forms.Panel();
			this.pgbS = new DevExpress.XtraEditors.ProgressBarControl();
			this.pgbM = new DevExpress.XtraEditors.MarqueeProgressBarControl();
			this.tlp.SuspendLayout();
			this.panel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pgbS.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pgbM.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// defaultLookAndFeel1
			// 
			this.defaultLookAndFeel1.LookAndFeel.SkinName = "CybeRaSkin_Blue";
			// 
			// labelInfo
			// 
			this.labelInfo.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.labelInfo.Appearance.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.labelInfo.Appearance.Options.UseFont = true;
			this.labelInfo.Location = new System.Drawing.Point(141, 17);
			this.labelInfo.Name = "labelInfo";
			this.labelInfo.Size = new System.Drawing.Size(179, 25);
			this.labelInfo.TabIndex = 0;
			this.labelInfo.Text = "Operation progress";
			// 
			// button
			// 
			this.button.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.button.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button.Location = new System.Drawing.Point(193, 114);
			this.button.Name = "button";
			this.button.Size = new System.Drawing.Size(75, 29);
			this.button.TabIndex = 3;
			this.button.Text = "TXT_CANCEL";
			this.button.Click += new System.EventHandler(this.button_Click);
			// 
			// tlp
			// 
			this.tlp.ColumnCount = 1;
			this.tlp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tlp.Controls.Add(this.labelInfo, 0, 0);
			this.tlp.Controls.Add(this.button, 0, 2);
			this.tlp.Controls.Add(this.panel, 0, 1);
			this.tlp.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tlp.Location = new System.Drawing.Point(0, 0);
			this.tlp.Name = "tlp";
			this.tlp.RowCount = 3;
			this.tlp.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
			this.tlp.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
			this.tlp.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
			this.tlp.Size = new System.Drawing.Size(461, 152);
			this.tlp.TabIndex = 4;
			// 
			// panel
			// 
			this.panel.Controls.Add(this.pgbS);
			this.panel.Controls.Add(this.pgbM);
			this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel.Location = new System.Drawing.Point(0, 60);
			this.panel.Margin = new System.Windows.Forms.Padding(0);
			this.panel.Name = "panel";
			this.panel.Size = new System.Drawing.Size(461, 45);
			this.panel.TabIndex = 4;
			// 
			// pgbS
			// 
			this.pgbS.Location = new System.Drawing.Point(305, 17);
			this.pgbS.Name = "pgbS";
			this.pgbS.Properties.ShowTitle = true;
			this.pgbS.Size = new System.Drawing.Size(100, 18);
			this.pgbS.TabIndex = 1;
			// 
			// pgbM
			// 
			this.pgbM.EditValue = 0;
			this.pgbM.Location = new System.Drawing.Point(33, 17);
			this.pgbM.Name = "pgbM";
			this.pgbM.Size = new System.Drawing.Size(100, 18);
			this.pgbM.TabIndex = 0;
			this.pgbM.Visible = false;
			// 
			// FProgress
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(461, 152);
			this.Controls.Add(this.tlp);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.LookAndFeel.SkinName = "Blue";
			this.MaximizeBox = false;
			this.Name = "FProgress";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "FProgress";
			this.tlp.ResumeLayout(false);
			this.tlp.PerformLayout();
			this.panel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pgbS.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pgbM.Properties)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

    public eProgressBarType ProgressBarType
    {
      get { return progressBarType; }
      set 
      {
        progressBarType = value;
        // The field is stored on the calling thread, and only the visibility swap is marshalled.
        // Exactly one bar shows: the standard one for Standard, the marquee one otherwise.
        DoThreadSafeX(this, delegate()
        {
          pgbS.Visible = value == eProgressBarType.Standard;
          pgbM.Visible = !pgbS.Visible;
        });
      }
    } eProgressBarType progressBarType;

    public bool ButtonVisible
    {
      get { return button.Visible ;}
      set { DoThreadSafeX(button, delegate() { button.Visible = value; }); }
    }

    public string LabelText
    {
      get { return labelInfo.Text; }
      set { DoThreadSafeX(labelInfo, delegate() { labelInfo.Text = value; }); }
    }

    public string ButtonText
    {
      get { return button.Text; }
      // The button is resized to fit the new text and then made 1.4 times as tall, with
      // truncation, so a best height of 20 becomes 28.
      set { DoThreadSafeX(button, delegate() { button.Text = value; button.Size = button.CalcBestSize(); button.Height = (int)(1.4 * button.Height); }); }
    }

    public int Progress
    {
      get { return pgbS.Position; }
      set { DoThreadSafeX(pgbS, delegate() { pgbS.Position = value; }); }
    }

    public int Step
    {
      get { return pgbS.Properties.Step; }
      set { DoThreadSafeX(pgbS, delegate() { pgbS.Properties.Step = value; }); }
    }

    public bool PercentView
    {
      get { return pgbS.Properties.PercentView; }
      set { DoThreadSafeX(pgbS, delegate() { pgbS.Properties.PercentView = value; }); }
    }

    public bool ShowValue
    {
      get { return pgbS.Properties.ShowTitle; }
      set { DoThreadSafeX(pgbS, delegate() { pgbS.Properties.ShowTitle = value; }); }
    }

    public string FormCaption
    {
      get { return this.Text; }
      set { DoThreadSafeX(this, delegate() { this.Text = value; }); }
    }

    public FProgress( string caption)
		{
			InitializeComponent();

      this.Text = caption;

      PlaceAndSizeControls();

      button.VisibleChanged += new EventHandler(button_VisibleChanged);
    }

    /// <summary>
    /// Spreads both bars over 90% of the panel width with 5% margins and centres them vertically;
    /// with a panel of 461 by 45 and bars 18 high, this gives width 414, left 23 and top 13.
    /// </summary>
    private void PlaceAndSizeControls()
    {
      pgbM.Width = pgbS.Width = (int)(this.panel.Width * .9);
      pgbM.Left = pgbS.Left = (int)(this.panel.Width * .05);
      pgbM.Top = pgbS.Top = (this.panel.Height - pgbS.Height)/2;
    }

    /// <summary>
    /// Invoke blocks the caller until the UI thread has run the delegate, so the change is applied
    /// when this returns.
    /// </summary>
    private void DoThreadSafeX(Control control, DelVoidVoid method)
    {
      if (control.InvokeRequired)
        control.Invoke(method);
      else
        method();
    }

    public void DoThreadSafe( DelVoidVoid method)
    {
      DoThreadSafeX(this, method);
    }

    private void button_Click(object sender, EventArgs e)
    {
      if (ButtonClick != null)
        ButtonClick(this, e);
    }

    bool btn = false;

    /// <summary>
    /// btn skips the first VisibleChanged. Later toggles grow the form by 10/8 when shown and by
    /// 0.8 when hidden, so 152 becomes 190 and then 152 again, and the button row's share switches
    /// between 30 and 10.
    /// </summary>
    private void button_VisibleChanged(object sender, EventArgs e)
    {
      if (btn)
      {
        if (button.Visible)
        {
          
          this.Height = this.Height * 10 / 8;
          
          this.tlp.RowStyles[2].Height = 30;

        }
        else
        {
          this.Height = (int)(this.Height * .8);
          this.tlp.RowStyles[2].Height = 10;
        }
      
        PlaceAndSizeControls();
      }
      else
        btn = true;
    }

	}
}
