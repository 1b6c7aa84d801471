/*
 * Dialog for editing one phone number and choosing how it is reported, as one of three
 * image-labelled options. The caller sets PhoneNumber and ReportAs, shows the form, and reads both
 * properties back after it closes. Load copies them into the text box and combo box, and the OK
 * click copies the controls back. Captions come from the injected text manager, both on Load and
 * again whenever it signals a change. The browse button fills the number from the injected address
 * book.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


using CybeRa.UIBlocks.Configuration.GDP04.Properties;
using CybeRa.UIBlocks.TextManager;
using CybeRa.UIBlocks.Interfaces;
using SOLRITOR.Devices.GDP04.Configuration;

namespace CybeRa.UIBlocks.Configuration.GDP04
{
    /// <summary>
    /// editace tel cisla v RF ridici
    /// </summary>
    public class PhoneNumberEditor : DevExpress.XtraEditors.XtraForm
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.SimpleButton CancelBut;
        private DevExpress.XtraEditors.SimpleButton OkBut;
        private DevExpress.XtraEditors.TextEdit PhoneNumberTE;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SimpleButton BrowseBut;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.Utils.ImageCollection ReportIC;
        /// <summary>
        /// Holds three items whose value and image index both equal their position 0, 1, 2, so
        /// SelectedIndex, ImageIndex and ReportAs all use the same numbering.
        /// </summary>
        private DevExpress.XtraEditors.ImageComboBoxEdit imageComboBoxEdit1;
        /// <summary>
        /// Backing field shared by the property, Load, OK and the browse button; the address book
        /// call writes into it directly through an out argument, before OK is pressed.
        /// </summary>
        private string _PhoneNumber;
        private int _ReportAs;
        private iAddressBookInterface addressBook;


        // -- setter
        public string PhoneNumber
        {
            get { return _PhoneNumber; }
            set { _PhoneNumber = value;}
        }

        /// <summary>
        /// Index of the selected report mode: 0, 1 or 2, in the order of the images phone, SMS,
        /// phone+SMS.
        /// </summary>
        public int ReportAs
        {
            get
            {
                return _ReportAs;
            }
            set
            {
                _ReportAs = value;
            }
        }
        //--------

        iTextManager textManager;

        public PhoneNumberEditor(iTextManager aTextManager, iAddressBookInterface anAddressBook)
        {
            // Controls must exist before the OnChanged handler is attached, since the handler
            // writes their texts.
            InitializeComponent();
            textManager = aTextManager;
            addressBook = anAddressBook;
            // Form texts are refreshed whenever the text manager raises OnChanged.
            textManager.OnChanged += new EventHandler(textManager_OnChanged);
        }

        protected override void Dispose(bool disposing)
        {
            // components owns ReportIC, the image collection behind the report combo box, so it is
            // released here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PhoneNumberEditor));
            this.CancelBut = new DevExpress.XtraEditors.SimpleButton();
            this.OkBut = new DevExpress.XtraEditors.SimpleButton();
            this.PhoneNumberTE = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.BrowseBut = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.ReportIC = new DevExpress.Utils.ImageCollection(this.components);
            this.imageComboBoxEdit1 = new DevExpress.XtraEditors.ImageComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.PhoneNumberTE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReportIC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit1.Properties)).BeginInit();
            this.SuspendLayout();
            this.CancelBut.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelBut.Location = new System.Drawing.Point(60, 139);
            this.CancelBut.Name = "CancelBut";
            this.CancelBut.Size = new System.Drawing.Size(75, 23);
            this.CancelBut.TabIndex = 0;
            this.CancelBut.Text = "simpleButton1";
            this.OkBut.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OkBut.Location = new System.Drawing.Point(151, 139);
            this.OkBut.Name = "OkBut";
            this.OkBut.Size = new System.Drawing.Size(75, 23);
            this.OkBut.TabIndex = 1;
            this.OkBut.Text = "simpleButton2";
            this.OkBut.Click += new System.EventHandler(this.OkBut_Click);
            this.PhoneNumberTE.Location = new System.Drawing.Point(12, 44);
            this.PhoneNumberTE.Name = "PhoneNumberTE";
            this.PhoneNumberTE.Properties.MaxLength = 32;
            this.PhoneNumberTE.Size = new System.Drawing.Size(214, 20);
            this.PhoneNumberTE.TabIndex = 2;
            this.labelControl1.Location = new System.Drawing.Point(12, 25);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(63, 13);
            this.labelControl1.TabIndex = 3;
            this.labelControl1.Text = "labelControl1";
            this.BrowseBut.Location = new System.Drawing.Point(232, 42);
            this.BrowseBut.Name = "BrowseBut";
            this.BrowseBut.Size = new System.Drawing.Size(35, 25);
            this.BrowseBut.TabIndex = 4;
            this.BrowseBut.Text = "...";
            this.BrowseBut.Click += new System.EventHandler(this.BrowseBut_Click);
            this.labelControl2.Location = new System.Drawing.Point(12, 80);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(63, 13);
            this.labelControl2.TabIndex = 6;
            this.labelControl2.Text = "labelControl2";
            this.ReportIC.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("ReportIC.ImageStream")));
            this.ReportIC.Images.SetKeyName(0, "phone.bmp");
            this.ReportIC.Images.SetKeyName(1, "SMS.bmp");
            this.ReportIC.Images.SetKeyName(2, "phoneSMS.bmp");
            this.imageComboBoxEdit1.EditValue = 0;
            this.imageComboBoxEdit1.Location = new System.Drawing.Point(12, 99);
            this.imageComboBoxEdit1.Name = "imageComboBoxEdit1";
            this.imageComboBoxEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.imageComboBoxEdit1.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
                new DevExpress.XtraEditors.Controls.ImageComboBoxItem("", 0, 0),
                new DevExpress.XtraEditors.Controls.ImageComboBoxItem("", 1, 1),
                new DevExpress.XtraEditors.Controls.ImageComboBoxItem("", 2, 2)});
            this.imageComboBoxEdit1.Properties.SmallImages = this.ReportIC;
            this.imageComboBoxEdit1.Size = new System.Drawing.Size(150, 20);
            this.imageComboBoxEdit1.TabIndex = 7;
            this.AcceptButton = this.OkBut;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CancelBut;
            this.ClientSize = new System.Drawing.Size(281, 174);
            this.Controls.Add(this.imageComboBoxEdit1);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.BrowseBut);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.PhoneNumberTE);
            this.Controls.Add(this.OkBut);
            this.Controls.Add(this.CancelBut);
            this.Name = "PhoneNumberEditor";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.PhoneNumberEditor_Load);
            ((System.ComponentModel.ISupportInitialize)(this.PhoneNumberTE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReportIC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit1.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

		/// <summary>
		/// Items are matched by ImageIndex, not by position. Any lookup failure is ignored and the
		/// designer placeholder texts stay.
		/// </summary>
		private void InitFormTexts()
        {
            // A failing lookup skips every assignment after it; for example, if the labelControl2
            // lookup throws, the buttons and labelControl1 keep their new texts while
            // labelControl2 and all three items keep their placeholders.
            try
            {
                OkBut.Text = textManager.GetText("JT_AB0301");
                CancelBut.Text = textManager.GetText("JT_AB0302");
                labelControl1.Text = textManager.GetText("JT_CFE_PHONE_NUMBER");
                labelControl2.Text = textManager.GetText("TID_T_HLASIT_JAKO");
                foreach (DevExpress.XtraEditors.Controls.ImageComboBoxItem item in imageComboBoxEdit1.Properties.Items)
                {
                    switch (item.ImageIndex)
                    {
                        case 0:
                            item.Description = textManager.GetText("CF0809");
                            break;
                        case 1:
                            item.Description = textManager.GetText("CF0810");
                            break;
                        case 2:
                            item.Description = textManager.GetText("CF0811");
                            break;
                    }
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Values are copied into the controls on Load, so PhoneNumber and ReportAs must be set
        /// before the dialog is shown.
        /// </summary>
        private void PhoneNumberEditor_Load(object sender, EventArgs e)
        {
            InitFormTexts();
            PhoneNumberTE.Text = this._PhoneNumber;
            // With the default 0, the first item (the phone image) is selected.
            imageComboBoxEdit1.SelectedIndex = _ReportAs;
        }

        private void textManager_OnChanged(object sender, EventArgs e)
        {
            InitFormTexts();
        }

        private void BrowseBut_Click(object sender, EventArgs e)
        {
            // The box is overwritten with whatever the address book returns.
            addressBook.ChoicePhoneNumFromAddressBook(this, out _PhoneNumber);
            // The text box is refreshed here because the out argument changed only the field.
            PhoneNumberTE.Text = this._PhoneNumber;
        }

        /// <summary>
        /// The properties are written back only on OK; Cancel leaves them as they were before the
        /// dialog.
        /// </summary>
        private void OkBut_Click(object sender, EventArgs e)
        {
            _PhoneNumber  = PhoneNumberTE.Text;
            // The position in the combo box is stored, which matches the item value since both run
            // from 0 to 2.
            _ReportAs = imageComboBoxEdit1.SelectedIndex;
        }
    }
}
