/*
 * A single row in a list of phone numbers: a read-only name box, a 25x25 icon chosen by an index
 * of 0, 1 or 2 from a three-image collection, and Edit and Delete buttons. The Flag property
 * converts between the ePhoneNumberFlags value and that index, while Index stores a raw number.
 * The icon is set only by the Load handler, so the flag or index must be assigned before the
 * control is first shown. Each button raises its event with the row's TabIndex, the shown text and
 * the flag.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

using SOLRITOR.Devices.GDP04.Configuration;
using SOLRITOR.Utils;

namespace CybeRa.UIBlocks.Configuration.GDP04
{
    /// <summary>
    /// The Class of button control for entry field.
    /// Holds text of entry, and presents 3 bitmaps sensitive to value of context "flag":
    /// 0 - indicates a phone number, not assigned to any SMS
    /// 1 - indicates a phone number assigned for incoming SMS
    /// 2 - indicates a phone number assigned for both phone and SMS
    /// </summary>
    public class UC_PhoneNumControl : DevExpress.XtraEditors.XtraUserControl
    {
        #region Public Fields
        /// <summary>
        /// This is a delegate funcion that is called when item is deleted.
        /// </summary>
        public event RFEventHandler DeleteItem;
        /// <summary>
        /// This is a delegate funcion that is called when item is activated to edit.
        /// </summary>
        public event RFEventHandler EditItem;
        /// <summary>
        /// Attribute for the intex of the contrl.
        /// </summary>
        private int _index=0;
        #endregion Public Fields

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Holds the three row icons loaded from the form resources, in the order used by the
        /// index: 0, 1, 2.
        /// </summary>
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.PictureEdit pictureEdit1;
        public DevExpress.XtraEditors.TextEdit NameTE;
        public DevExpress.XtraEditors.SimpleButton BT_Delete;
        public DevExpress.XtraEditors.SimpleButton BT_Edit;

        /// <summary>
        /// Mapping of enumerator ePhoneNumberFlags (doid) to int index of bitmap.
        /// </summary>
        public static int ePhoneNumberFlags2Index(ePhoneNumberFlags value)
        {
            // incoming gives 1 and both gives 2; every other value, none included, gives 0, which
            // is a valid image slot.
            return value == ePhoneNumberFlags.incoming ? 1 : (value == ePhoneNumberFlags.both ? 2 : 0);
        }

        public static ePhoneNumberFlags index2ePhoneNumberFlags(int index)
        {
            // Inverse of the mapping above: any index other than 1 or 2 gives none. For example,
            // Index = 5 reads back through Flag as none.
            return index == 1 ? ePhoneNumberFlags.incoming : (index == 2 ? ePhoneNumberFlags.both : ePhoneNumberFlags.none);
        }

        public ePhoneNumberFlags Flag
        {
            get
            {
                return index2ePhoneNumberFlags(_index);
            }
            set
            {
                // Setting the flag after Load does not redraw the icon, because pictureEdit1.Image
                // is assigned only at Load.
                _index = ePhoneNumberFlags2Index(value);
            }
        }
        #region Public Properties
        public int Index
        {
            get { return _index; }
            // No range check here, unlike Flag; the value is used directly as the image position
            // at Load.
            set { _index = value; }
        }
        #endregion

        public UC_PhoneNumControl()
        {
            InitializeComponent();
            _index = 0;
        }

        private void UC_PhoneNumControl_Load(object sender, EventArgs e)
        {
            // The image is picked only once, when the control first loads, from the current
            // _index.
            pictureEdit1.Image = imageCollection1.Images[_index];
        }

        private void BT_Edit_Click(object sender, EventArgs e)
        {
            if (EditItem != null)
            {
                // The position sent is TabIndex, not _index, so handlers tell rows apart by the
                // TabIndex the parent gave the row.
                EditItem(this, new RFEventArgs(this.TabIndex,NameTE.Text,index2ePhoneNumberFlags(_index)));
            }
        }

        private void BT_Delete_Click(object sender, EventArgs e)
        {
            if (DeleteItem != null)
            {
                // Raises the same arguments as editing, so a handler can tell the two actions
                // apart only by which event fired.
                DeleteItem(this, new RFEventArgs(this.TabIndex,NameTE.Text,index2ePhoneNumberFlags(_index)));
            }
        }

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_PhoneNumControl));
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.pictureEdit1 = new DevExpress.XtraEditors.PictureEdit();
            this.NameTE = new DevExpress.XtraEditors.TextEdit();
            this.BT_Edit = new DevExpress.XtraEditors.SimpleButton();
            this.BT_Delete = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NameTE.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            this.imageCollection1.Images.SetKeyName(0, "phone.bmp");
            this.imageCollection1.Images.SetKeyName(1, "SMS.bmp");
            this.imageCollection1.Images.SetKeyName(2, "phoneSMS.bmp");
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.BT_Delete);
            this.panelControl1.Controls.Add(this.BT_Edit);
            this.panelControl1.Controls.Add(this.NameTE);
            this.panelControl1.Controls.Add(this.pictureEdit1);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(406, 31);
            this.panelControl1.TabIndex = 0;
            // 
            // pictureEdit1
            // 
            this.pictureEdit1.Location = new System.Drawing.Point(5, 3);
            this.pictureEdit1.Name = "pictureEdit1";
            this.pictureEdit1.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.pictureEdit1.Size = new System.Drawing.Size(25, 25);
            this.pictureEdit1.TabIndex = 0;
            // 
            // NameTE
            // 
            this.NameTE.Location = new System.Drawing.Point(36, 5);
            this.NameTE.Name = "NameTE";
            this.NameTE.Properties.ReadOnly = true;
            this.NameTE.Size = new System.Drawing.Size(120, 20);
            this.NameTE.TabIndex = 1;
            // 
            // BT_Edit
            // 
            this.BT_Edit.Location = new System.Drawing.Point(174, 3);
            this.BT_Edit.Name = "BT_Edit";
            this.BT_Edit.Size = new System.Drawing.Size(75, 23);
            this.BT_Edit.TabIndex = 2;
            this.BT_Edit.Text = "BT_Edit";
            this.BT_Edit.Click += new System.EventHandler(this.BT_Edit_Click);
            // 
            // BT_Delete
            // 
            this.BT_Delete.Location = new System.Drawing.Point(264, 3);
            this.BT_Delete.Name = "BT_Delete";
            this.BT_Delete.Size = new System.Drawing.Size(75, 23);
            this.BT_Delete.TabIndex = 3;
            this.BT_Delete.Text = "BT_Delete";
            this.BT_Delete.Click += new System.EventHandler(this.BT_Delete_Click);
            // 
            // UC_PhoneNumControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelControl1);
            this.Name = "UC_PhoneNumControl";
            this.Size = new System.Drawing.Size(406, 31);
            this.Load += new System.EventHandler(this.UC_PhoneNumControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NameTE.Properties)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
