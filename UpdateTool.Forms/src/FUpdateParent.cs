/*
 * Base form that keeps its window position in cDataStore.Instance.Position and shows or hides one
 * static details window shared by all instances. The constructor and the Load handler both apply
 * the stored position. After Load, every move is written back to the store. When the static
 * ShowDetails flag is set, the details window is shown once the form is first displayed and hidden
 * again when Close is called.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Timers;
using System.Windows.Forms;

using UpdateTool.Library;
using SOLRITOR.Utils;

using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors;

namespace UpdateTool.Forms {
    /// <summary>
    /// Parent of the main dialogs. Keeps the stored window position
    /// and shows or hides the shared details window.
    /// </summary>
    public class FUpdateParent : FParent {
        /// <summary>
        /// Lets showDetails be passed to Invoke so it runs again on the details window's thread.
        /// </summary>
        delegate void dDetailsActions();

        /// <summary>
        /// Static, so one setting applies to every form of this type; it is read in Shown and in
        /// Close.
        /// </summary>
        public static bool                      ShowDetails = false;

        #region Windows Form Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel P_Bottom;
        private System.Windows.Forms.PictureBox pictureBox1;
        /// <summary>
        /// Static, so every instance shows and hides the same details window.
        /// </summary>
        private static FDetails fDetails;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if(disposing && components != null)
            {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FUpdateParent));
            this.P_Bottom = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.P_Bottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // P_Bottom
            // 
            this.P_Bottom.Controls.Add(this.pictureBox1);
            this.P_Bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.P_Bottom.Location = new System.Drawing.Point(0, 249);
            this.P_Bottom.Name = "P_Bottom";
            this.P_Bottom.Size = new System.Drawing.Size(384, 43);
            this.P_Bottom.TabIndex = 17;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(242, 9);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(138, 26);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 16;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseClick);
            // 
            // FUpdateParent
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(384, 292);
            this.Controls.Add(this.P_Bottom);
            this.MinimumSize = new System.Drawing.Size(392, 319);
            this.Name = "FUpdateParent";
            this.Load += new System.EventHandler(this.FUpdateParent_Load);
            this.Shown += new System.EventHandler(this.FUpdateParent_Shown);
            this.LocationChanged += new System.EventHandler(this.FUpdateParent_LocationChanged);
            this.P_Bottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
        #region private methods
        /// <summary>
        /// Unlike showDetails, this does not marshal: when called from a thread other than the one
        /// owning the details window, it returns without hiding it.
        /// </summary>
        private void hideDetails() {
            if (fDetails.InvokeRequired) {
                return;
            }

            fDetails.Hide();
        }

        private void showDetails() {
            if (fDetails.InvokeRequired) {
                // Re-enters this method on the thread that owns the details window, so the window
                // is shown there.
                dDetailsActions dTmp = new dDetailsActions(showDetails);
                fDetails.Invoke(dTmp);
                return;
            }

            fDetails.Show();

        }

        #endregion
        #region public methods

        /// <summary>
        /// Constructor.
        /// </summary>
        public FUpdateParent() {
            InitializeComponent();

            this.Location = cDataStore.Instance.Position;
        }

        /// <summary>
        /// Close the windows
        /// </summary>
        public virtual void Close() {
            if (ShowDetails) {
                hideDetails();
            }

            base.Close();
        }

        #endregion
        #region event handlers

        /// <summary>
        /// Handler of loading event.
        /// Restores the stored window position.
        /// </summary>
        private void FUpdateParent_Load(object sender, EventArgs e) {
            // The flag is set before Location is assigned, so the LocationChanged raised here
            // stores the same value again, while moves made before Load are never stored.
            loaded = true;

            this.Location = cDataStore.Instance.Position;
        }

        /// <summary>
        /// Writes each move to the shared store once loaded is true, so the next form opens where
        /// this one was left.
        /// </summary>
        private void FUpdateParent_LocationChanged(object sender, EventArgs e) {
            if (loaded) {
                cDataStore.Instance.Position = this.Location;
            }
        }

        private void FUpdateParent_Shown(object sender, EventArgs e) {
            if (ShowDetails) {
                showDetails();
            }
        }

        private void pictureBox1_MouseClick(object sender, MouseEventArgs e) {
        }

     

        #endregion

        /// <summary>
        /// False until Load runs; until then, LocationChanged does not write to the store.
        /// </summary>
        private bool loaded;
    }
}
