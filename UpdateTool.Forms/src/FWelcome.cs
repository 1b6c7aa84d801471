/*
 * A welcome dialog for the update wizard. The constructor lays out the controls and fills the
 * button and label texts from cResourceReader by key. It then empties the identifier collections
 * and error message held in cDataStore, so each run starts without data left from an earlier one.
 * Next closes the dialog with OK through the hiding Close, which first saves the window position
 * to cDataStore. Cancel goes to the inherited Cancel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using UpdateTool.Library;

namespace UpdateTool.Forms
{
    /// <summary>
    /// Summary description for FWelcome.
    /// </summary>
    public class FWelcome : FParent
    {       
        #region Members

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel GB_Welcome;
        private System.Windows.Forms.Button BT_Cancel7;
        private System.Windows.Forms.Button BT_Next2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox PB_VerticalImage;
        private System.Windows.Forms.Label L_Name;
        private System.Windows.Forms.Label L_WelcomeText;

        #endregion

        #region Standard

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

			base.Dispose( disposing );
		}
				
		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FWelcome));
            this.GB_Welcome = new System.Windows.Forms.Panel();
            this.BT_Cancel7 = new System.Windows.Forms.Button();
            this.BT_Next2 = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.PB_VerticalImage = new System.Windows.Forms.PictureBox();
            this.L_Name = new System.Windows.Forms.Label();
            this.L_WelcomeText = new System.Windows.Forms.Label();
            this.GB_Welcome.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PB_VerticalImage)).BeginInit();
            this.SuspendLayout();
            // 
            // GB_Welcome
            // 
            this.GB_Welcome.Controls.Add(this.BT_Cancel7);
            this.GB_Welcome.Controls.Add(this.BT_Next2);
            this.GB_Welcome.Controls.Add(this.panel1);
            this.GB_Welcome.Controls.Add(this.L_Name);
            this.GB_Welcome.Controls.Add(this.L_WelcomeText);
            this.GB_Welcome.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GB_Welcome.Location = new System.Drawing.Point(0, 0);
            this.GB_Welcome.Name = "GB_Welcome";
            this.GB_Welcome.Size = new System.Drawing.Size(429, 306);
            this.GB_Welcome.TabIndex = 19;
            // 
            // BT_Cancel7
            // 
            this.BT_Cancel7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BT_Cancel7.Location = new System.Drawing.Point(244, 280);
            this.BT_Cancel7.Name = "BT_Cancel7";
            this.BT_Cancel7.Size = new System.Drawing.Size(88, 23);
            this.BT_Cancel7.TabIndex = 19;
            this.BT_Cancel7.Text = "BT_Cancel";
            this.BT_Cancel7.Click += new System.EventHandler(this.BT_Cancel7_Click);
            // 
            // BT_Next2
            // 
            this.BT_Next2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BT_Next2.Location = new System.Drawing.Point(338, 280);
            this.BT_Next2.Name = "BT_Next2";
            this.BT_Next2.Size = new System.Drawing.Size(88, 23);
            this.BT_Next2.TabIndex = 18;
            this.BT_Next2.Text = "BT_Next";
            this.BT_Next2.Click += new System.EventHandler(this.BT_Next2_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.PB_VerticalImage);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(65, 306);
            this.panel1.TabIndex = 17;
            // 
            // PB_VerticalImage
            // 
            this.PB_VerticalImage.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.PB_VerticalImage.BackColor = System.Drawing.Color.Transparent;
            this.PB_VerticalImage.Image = ((System.Drawing.Image)(resources.GetObject("PB_VerticalImage.Image")));
            this.PB_VerticalImage.Location = new System.Drawing.Point(2, 11);
            this.PB_VerticalImage.Name = "PB_VerticalImage";
            this.PB_VerticalImage.Size = new System.Drawing.Size(58, 282);
            this.PB_VerticalImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PB_VerticalImage.TabIndex = 17;
            this.PB_VerticalImage.TabStop = false;
            // 
            // L_Name
            // 
            this.L_Name.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.L_Name.Font = new System.Drawing.Font("Microsoft Sans Serif", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.L_Name.Location = new System.Drawing.Point(69, 5);
            this.L_Name.Name = "L_Name";
            this.L_Name.Size = new System.Drawing.Size(348, 47);
            this.L_Name.TabIndex = 13;
            this.L_Name.Text = "L_Name";
            // 
            // L_WelcomeText
            // 
            this.L_WelcomeText.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.L_WelcomeText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.L_WelcomeText.Location = new System.Drawing.Point(71, 57);
            this.L_WelcomeText.Name = "L_WelcomeText";
            this.L_WelcomeText.Size = new System.Drawing.Size(346, 220);
            this.L_WelcomeText.TabIndex = 12;
            this.L_WelcomeText.Text = "L_WelcomeText";
            // 
            // FWelcome
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(429, 306);
            this.Controls.Add(this.GB_Welcome);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MinimumSize = new System.Drawing.Size(368, 261);
            this.Name = "FWelcome";
            this.GB_Welcome.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PB_VerticalImage)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion		
        #endregion

        #region Windows Designer

        #region Method Next

        private void BT_Next2_Click(object sender, EventArgs e)
        {
            // The result is set before closing so that the code that called ShowDialog reads OK.
            DialogResult = DialogResult.OK;
            Close();
        }

        #endregion

        #region Method Cancel

        private void BT_Cancel7_Click(object sender, EventArgs e)
        {
            Cancel();
        }

        #endregion

        #region Method Close

        /// <summary>
        /// Because this method uses new rather than override, the position is saved only when Close
        /// is called through an FWelcome reference; calls made through a Form reference go straight
        /// to Form.Close.
        /// </summary>
        public new void Close()
        {
            // Writes the window location to the shared store before closing, so other code can
            // read where this window stood.
            cDataStore.Instance.Position = this.Location;
            base.Close();
        }

        #endregion
        #endregion

        public FWelcome()
        {
            // WIN DESIGNER
            //
            InitializeComponent();

            // DLL RESOURCE MANAGER
            //
            BT_Next2.Text = cResourceReader.Instance.GetText("UT0001");
            BT_Cancel7.Text = cResourceReader.Instance.GetText("UT0003");

            // PRO
            //
            L_WelcomeText.Text = string.Format(cResourceReader.Instance.GetText("UT0004"), "UpdateTool", FMain.Version);
            // Each resource paragraph after the first is joined by literal "\n\r" separators,
            // which are doubled after the heading line.
            L_WelcomeText.Text += "\n\r\n\r";
            L_WelcomeText.Text += cResourceReader.Instance.GetText("UT0005");
            L_WelcomeText.Text += "\n\r";
            L_WelcomeText.Text += cResourceReader.Instance.GetText("UT0006");
            L_WelcomeText.Text += "\n\r";
            L_WelcomeText.Text += cResourceReader.Instance.GetText("UT0007");
            L_WelcomeText.Text += "\n\r";
            L_WelcomeText.Text += cResourceReader.Instance.GetText("UT0009");
            L_Name.Text = cResourceReader.Instance.GetText("UT0008");

            // DATA STORE
            //
            if (cDataStore.Instance.HwIdentificators != null)
            {
                cDataStore.Instance.HwIdentificators.Clear();    
            }
            if (cDataStore.Instance.IdentificatorsLevel1 != null)
            {
                cDataStore.Instance.IdentificatorsLevel1.Clear();
            }
            if (cDataStore.Instance.IdentificatorsLevel2 != null)
            {
                cDataStore.Instance.IdentificatorsLevel2.Clear();
            }
            // Clears any error text from an earlier attempt, so a later screen that reads
            // ErrorMessage does not show a stale error.
            cDataStore.Instance.ErrorMessage = "";
        }             
    }
}
