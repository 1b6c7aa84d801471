/*
 * A row for a named entry with a read-only name box and Edit and Delete buttons. Edit opens the
 * RCNameEditor dialog, seeded with the current name, the row index and the IsNameUnique delegate.
 * Only when the dialog returns OK does the row copy the new name back and raise EditItem. Delete
 * raises DeleteItem at once, without asking.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using SOLRITOR.Devices.GDP04.Configuration;
using CybeRa.UIBlocks.TextManager;


namespace CybeRa.UIBlocks.Configuration.GDP04
{
    /// <summary>
    /// The Class of button control for entry field.
    /// Holds the name of an entry; the name is edited in the RCNameEditor dialog, or the entry is deleted.
    /// </summary>
    public class UC_RFControl : XtraUserControl
    {
        private System.ComponentModel.IContainer components;
        public DevExpress.XtraEditors.TextEdit NameTE;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        public DevExpress.XtraEditors.SimpleButton BT_Delete;
        public DevExpress.XtraEditors.SimpleButton BT_Edit;

        #region Public Fields
        /// <summary>
        /// This is a delegate funcion that is called when item is edited.
        /// </summary>
        public event RFEventHandler EditItem;
        /// <summary>
        /// This is a delegate funcion that is called when item is deleted.
        /// </summary>
        public event RFEventHandler DeleteItem;
        /// <summary>
        /// This is a delegate checking that the name is unique, passed to the name editor.
        /// </summary>
        public dCheckName IsNameUnique;

        /// <summary>
        /// Row position that is reported by Delete and passed to the name editor; the parent sets
        /// it through Index.
        /// </summary>
        private int _index=0;
        #endregion Public Fields

        /// <summary>
        /// Kept only so it can be handed to each RCNameEditor this row opens.
        /// </summary>
        private CybeRa.UIBlocks.TextManager.iTextManager textManager;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.NameTE = new DevExpress.XtraEditors.TextEdit();
            this.BT_Delete = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.BT_Edit = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.NameTE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // NameTE
            // 
            this.NameTE.Location = new System.Drawing.Point(18, 5);
            this.NameTE.Name = "NameTE";
            this.NameTE.Properties.ReadOnly = true;
            this.NameTE.Size = new System.Drawing.Size(147, 20);
            this.NameTE.TabIndex = 0;
            // 
            // BT_Delete
            // 
            this.BT_Delete.Location = new System.Drawing.Point(276, 3);
            this.BT_Delete.Name = "BT_Delete";
            this.BT_Delete.Size = new System.Drawing.Size(75, 23);
            this.BT_Delete.TabIndex = 1;
            this.BT_Delete.Text = "BT_Delete";
            this.BT_Delete.Click += new System.EventHandler(this.BT_Delete_Click);
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.BT_Edit);
            this.panelControl1.Controls.Add(this.NameTE);
            this.panelControl1.Controls.Add(this.BT_Delete);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(360, 31);
            this.panelControl1.TabIndex = 2;
            // 
            // BT_Edit
            // 
            this.BT_Edit.Location = new System.Drawing.Point(185, 3);
            this.BT_Edit.Name = "BT_Edit";
            this.BT_Edit.Size = new System.Drawing.Size(75, 23);
            this.BT_Edit.TabIndex = 2;
            this.BT_Edit.Text = "BT_Edit";
            this.BT_Edit.Click += new System.EventHandler(this.BT_Edit_Click);
            // 
            // UC_RFControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelControl1);
            this.MinimumSize = new System.Drawing.Size(300, 31);
            this.Name = "UC_RFControl";
            this.Size = new System.Drawing.Size(360, 31);
            ((System.ComponentModel.ISupportInitialize)(this.NameTE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #region Public Properties:
        public int Index
        {
            get { return _index; }
            set { _index = value; }
        }
        #endregion

        /// <summary>
        /// The text manager is stored for the editor dialog; _index starts at 0 until the parent
        /// assigns Index.
        /// </summary>
        public UC_RFControl(CybeRa.UIBlocks.TextManager.iTextManager aTextManager)
        {
            this.InitializeComponent();
            _index = 0;
            textManager = aTextManager;
        }
        private void BT_Delete_Click(object sender, EventArgs e)
        {
            if (DeleteItem != null)
            {
                // Delete reports _index with empty text and a none flag, so handlers identify the
                // row by index alone.
                DeleteItem(this, new RFEventArgs(_index,"",ePhoneNumberFlags.none));
            }
        }

        private void NameTE_Leave(object sender, EventArgs e)
        {
        }

        private void BT_Edit_Click(object sender, EventArgs e)
        {
            RCNameEditor RCNameEditorDlg = new RCNameEditor(textManager);
            RCNameEditorDlg.NameTE.Text = NameTE.Text;
            // The uniqueness delegate and index are passed together, so the editor can check the
            // new name against the other entries.
            RCNameEditorDlg.IsNameUnique = IsNameUnique;
            RCNameEditorDlg.Index = _index;
            // The dialog is modal to this row; on any result other than OK the name stays as it
            // was and no event is raised.
            if (RCNameEditorDlg.ShowDialog(this) == DialogResult.OK)
            {
                NameTE.Text = RCNameEditorDlg.NameTE.Text;
                if (EditItem != null)
                {
                    // Unlike Delete, this reports TabIndex rather than _index as the row position.
                    EditItem(this, new RFEventArgs(TabIndex, NameTE.Text, ePhoneNumberFlags.none));
                }
            }
        }
    }
}
