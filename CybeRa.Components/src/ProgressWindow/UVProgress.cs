/*
 * A bordered user control stacks an info label, a progress area and one button in a three-row
 * table. The progress area holds a standard bar, which carries position, step and percent display,
 * and a marquee bar that stays hidden until ProgressBarType selects it. Every property setter goes
 * through DoThreadSafeX, so a worker thread can update the control and the change runs on the UI
 * thread. Getters read the child controls directly without marshaling. Button clicks are raised
 * again as ButtonClick with this control as the sender.
 */
namespace CybeRa.Components.ProgressWindow
{
	using System;
	using System.Drawing;
	using DevExpress.XtraEditors;

	public class UVProgress : DevExpress.XtraEditors.XtraUserControl
	{
		#region Designer generated code

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.TableLayoutPanel tlp;
		private DevExpress.XtraEditors.LabelControl labelInfo;
		private DevExpress.XtraEditors.SimpleButton button;
		private System.Windows.Forms.Panel panel;
		private DevExpress.XtraEditors.ProgressBarControl pgbS;
		private DevExpress.XtraEditors.MarqueeProgressBarControl pgbM;

		#region // methods

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.tlp = new System.Windows.Forms.TableLayoutPanel();
			this.labelInfo = new DevExpress.XtraEditors.LabelControl();
			this.button = new DevExpress.XtraEditors.SimpleButton();
			this.panel = new System.Windows.Forms.Panel();
			this.pgbS = new DevExpress.XtraEditors.ProgressBarControl();
			this.pgbM = new DevExpress.XtraEditors.MarqueeProgressBarControl();
			this.tlp.SuspendLayout();
			this.panel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pgbS.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pgbM.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// tlp
			// 
			this.tlp.ColumnCount = 1;
			this.tlp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tlp.Controls.Add(this.labelInfo, 0, 0);
			this.tlp.Controls.Add(this.panel, 0, 1);
			this.tlp.Controls.Add(this.button, 0, 2);
			this.tlp.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tlp.Location = new System.Drawing.Point(0, 0);
			this.tlp.Name = "tlp";
			this.tlp.RowCount = 3;
			this.tlp.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
			this.tlp.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 35.56701F));
			this.tlp.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 24.74227F));
			this.tlp.Size = new System.Drawing.Size(461, 153);
			this.tlp.TabIndex = 5;
			// 
			// labelInfo
			// 
			this.labelInfo.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.labelInfo.Appearance.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.labelInfo.Appearance.Options.UseFont = true;
			this.labelInfo.Location = new System.Drawing.Point(141, 18);
			this.labelInfo.Name = "labelInfo";
			this.labelInfo.Size = new System.Drawing.Size(179, 25);
			this.labelInfo.TabIndex = 0;
			this.labelInfo.Text = "Operation progress";
			// 
			// button
			// 
			this.button.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.button.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button.Location = new System.Drawing.Point(144, 122);
			this.button.Name = "button";
			this.button.Size = new System.Drawing.Size(172, 23);
			this.button.TabIndex = 3;
			this.button.Text = "TXT_CANCEL";
			this.button.Click += new System.EventHandler(this.button_Click);
			// 
			// panel
			// 
			this.panel.Controls.Add(this.pgbS);
			this.panel.Controls.Add(this.pgbM);
			this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel.Location = new System.Drawing.Point(0, 61);
			this.panel.Margin = new System.Windows.Forms.Padding(0);
			this.panel.Name = "panel";
			this.panel.Size = new System.Drawing.Size(461, 54);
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
			// UVProgress
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Controls.Add(this.tlp);
			this.Name = "UVProgress";
			this.Size = new System.Drawing.Size(461, 153);
			this.tlp.ResumeLayout(false);
			this.tlp.PerformLayout();
			this.panel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pgbS.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pgbM.Properties)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion // methods
		#endregion

		#region Events

		public event EventHandler ButtonClick
		{
			add
			{
				buttonClickHandler += value;
			}
			remove
			{
				buttonClickHandler -= value;
			}
		}
		/// <summary>
		/// Backing delegate for the custom ButtonClick accessors. It stays null until someone
		/// subscribes, which is why button_Click checks it first.
		/// </summary>
		private EventHandler buttonClickHandler = null;

		#endregion

		#region Properties

		private eProgressBarType progressBarType = eProgressBarType.Standard;
		public eProgressBarType ProgressBarType
		{
			get { return this.progressBarType; }
			set
			{
				// The field is stored before the UI change is marshaled, so the getter returns the
				// new value even while the visibility update waits on the UI thread.
				this.progressBarType = value;
				this.DoThreadSafeX(this, new DelVoidVoid(delegate
				{
					this.pgbS.Visible = (value == eProgressBarType.Standard);
					// Marquee visibility is derived from the standard bar, so exactly one of the
					// two bars is shown.
					this.pgbM.Visible = !this.pgbS.Visible;
				}));
			}
		}

		public bool ButtonVisible
		{
			get { return this.button.Visible; }
			set
			{
				DoThreadSafeX(this.button, new DelVoidVoid(delegate { this.button.Visible = value; }));
			}
		}

		public string LabelText
		{
			get { return this.labelInfo.Text; }
			set
			{
				DoThreadSafeX(this.labelInfo, new DelVoidVoid(delegate { this.labelInfo.Text = value; }));
			}
		}

		public string ButtonText
		{
			get { return this.button.Text; }
			set
			{
				DoThreadSafeX(this.button, new DelVoidVoid(delegate
				{
					this.button.Text = value;
					// The button resizes to fit its new text and then gets 40% extra height,
					// truncated. For example, a best height of 20 becomes 28, and 23 becomes 32.
					this.button.Size = this.button.CalcBestSize();
					this.button.Height = (int)(this.button.Height * 1.4);
				}));
			}
		}

		public int Progress
		{
			// Progress, Step, PercentView and ShowValue act only on the standard bar; the marquee
			// bar ignores them.
			get { return this.pgbS.Position; }
			set
			{
				DoThreadSafeX(this.pgbS, new DelVoidVoid(delegate { this.pgbS.Position = value; }));
			}
		}

		public int Step
		{
			get { return this.pgbS.Properties.Step; }
			set
			{
				DoThreadSafeX(this.pgbS, new DelVoidVoid(delegate { this.pgbS.Properties.Step = value; }));
			}
		}

		public bool PercentView
		{
			get { return this.pgbS.Properties.PercentView; }
			set
			{
				DoThreadSafeX(this.pgbS, new DelVoidVoid(delegate { this.pgbS.Properties.PercentView = value; }));
			}
		}

		public bool ShowValue
		{
			get { return this.pgbS.Properties.ShowTitle; }
			set
			{
				DoThreadSafeX(this.pgbS, new DelVoidVoid(delegate { this.pgbS.Properties.ShowTitle = value; }));
			}
		}

		public string FormCaption
		{
			get { return this.Text; }
			set
			{
				DoThreadSafeX(this, new DelVoidVoid(delegate { this.Text = value; }));
			}
		}

		#endregion

		#region Constructors

		public UVProgress()
		{
			this.InitializeComponent();
			// This must run after InitializeComponent because it reads the panel and bar sizes set
			// there.
			this.PlaceAndSizeControls();

			this.button.VisibleChanged += new EventHandler(this.button_VisibleChanged);
		}
		#endregion Constructors	

		#region Methods

		private void PlaceAndSizeControls()
		{
			// Sizes are computed once from the designer panel size of 461x54. Width is
			// 461*0.9=414.9, giving 414; left is 461*0.05=23.05, giving 23; top is (54-18)/2=18,
			// which centres the 18-pixel bars.
			this.pgbM.Width = this.pgbS.Width = (int)(this.panel.Width * 0.9);
			this.pgbM.Left = this.pgbS.Left = (int)(this.panel.Width * 0.05);
			this.pgbM.Top = this.pgbS.Top = (panel.Height - this.pgbS.Height) / 2;
		}

        private void DoThreadSafeX(System.Windows.Forms.Control control, DelVoidVoid method)
		{
			// Invoke is synchronous, so a background caller blocks until the UI thread has run the
			// action. On the UI thread the action runs inline.
			if (control.InvokeRequired) 
				control.Invoke(method);
			else 
				method();
		}

		/// <summary>
		/// Lets outside code run any action on this control's UI thread with the same rule the
		/// setters use.
		/// </summary>
		public void DoThreadSafe(DelVoidVoid method)
		{
			this.DoThreadSafeX(this, method);
		}

		#endregion Methods

		#region Events Handling

		private void button_Click(object sender, System.EventArgs e)
		{
			if (this.buttonClickHandler != null)
				this.buttonClickHandler(this, e);
		}

		private void button_VisibleChanged(object sender, EventArgs e)
		{
		}
		#endregion Events Handling

		#region Utility methods

		/// <summary>
		/// Parameterless delegate used for every action marshaled through DoThreadSafeX.
		/// </summary>
		public delegate void DelVoidVoid();
		#endregion Utility methods
	}
}
