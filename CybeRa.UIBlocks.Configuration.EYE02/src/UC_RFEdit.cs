/*
 * Shows one RF device slot, for a controller or a detector, as a row with its numeric address, a
 * name box, a type label and change and delete buttons. The stored address decides whether the row
 * shows a device or an empty position. The change button opens an address dialog and passes the
 * picked address out through ChangePressed, and the delete button raises DeletePressed; neither
 * alters the stored address, so the parent must set Address for the row to change. Labels are
 * reloaded whenever the text manager reports a change.
 */
using System;
using System.Windows.Forms;

using SOLRITOR.Devices.EYE02.Configuration;

namespace CybeRa.UIBlocks.Configuration.EYE02
{
    public partial class UC_RFEdit : DevExpress.XtraEditors.XtraUserControl
    {
        TextManager.iTextManager textManager;

        private uint address;
        int id;
        public enum eRFType
        {
            CONTROLLER,
            DETECTOR
        }
        eRFType rfType;

        public event EventHandler DeletePressed;
        public delegate void dChangePressed(object _sender, uint _address);
        public event dChangePressed ChangePressed;

        public UC_RFEdit(TextManager.iTextManager _textManager, eRFType _rfType)
        {
            InitializeComponent();

            rfType = _rfType;

            textManager = _textManager;

            textManager.OnChanged += new EventHandler(textManager_OnChanged);

            loadTexts();
        }

        void textManager_OnChanged(object sender, EventArgs e)
        {
            loadTexts();
        }

        private void loadTexts()
        {
            BT_Edit.Text = textManager.GetText("JT_CFE_RF_Change");

            BT_Delete.Text = textManager.GetText("JT_CFE_RF_Delete");

            showAddress();
        }

        /// <summary>
        /// A slot counts as empty when its low 24 bits are all ones or its top byte is neither 0x00
        /// nor 0x55. Example: 0x55000123 shows "291", while 0x00FFFFFF and 0x12000005 show the
        /// empty-position text.
        /// </summary>
        private void showAddress()
        {
            if (((address & 0x00FFFFFF) == 0x00FFFFFF) ||
                ((address & 0xFF000000) != 0x00) && ((address & 0xFF000000) != 0x55000000))
            {
                this.LC_Id.Text = textManager.GetText("JT_CFE_RF_EmptryPosition");
                this.L_Type.Visible = false;
                this.TB_Name.Visible = false;
                this.BT_Delete.Visible = false;
                this.BT_Edit.Visible = true;
            }
            else
            {
                this.LC_Id.Text = (address & 0x00FFFFFF).ToString();
                this.L_Type.Visible = true;
                this.TB_Name.Visible = true;
                this.BT_Delete.Visible = true;
                this.BT_Edit.Visible = true;
            }

        }

        [System.ComponentModel.Category("Data")]
        public eRFType RFType
        {
            get { return rfType; }
        }

        [System.ComponentModel.Category("Data")]
        public int Id
        {
            get { return id; }
            set 
            {
                id = value;
            }
        }

        [System.ComponentModel.Category("Data")]
        public uint Address 
        {
            get { return address; }
            set 
            {
                address = value;
                showAddress();
            }
        }

        [System.ComponentModel.Category("Data")]
        public string Name 
        {
            get { return this.TB_Name.Text; }
            set { this.TB_Name.Text = value; }
        }

        [System.ComponentModel.Category("Data")]
        public string Type
        {
            set { this.L_Type.Text = value; }
        }

        #region Events

        public event EventHandler ValueChanged;

        void valueChanged(object _sender, EventArgs _e)
        {
            if (ValueChanged != null)
            {
                // Passes on the text box as sender, not this control.
                ValueChanged(_sender, _e);
            }
        }

        private void BT_Edit_Click(object sender, EventArgs e)
        {
            UInt32 tmpAddress;
            FRFAddress rfSelector = new FRFAddress(this.textManager);
            // Any top byte above 0x01, 0x55 included, makes the dialog start at 0; otherwise it
            // starts at the low 24 bits.
            if (((this.address & 0xFF000000) >> 24) > 0x01)
            {
                tmpAddress = 0;
            }
            else
            {
                tmpAddress = this.address & 0x00FFFFFF;
            }

            rfSelector.RFAddress = tmpAddress;

            if (rfSelector.ShowDialog(this) == DialogResult.Yes)
            {
                tmpAddress = rfSelector.RFAddress;

                if (this.ChangePressed != null)
                {
                    // Propagate
                    this.ChangePressed(this, tmpAddress);
                }
                
                // Redraws from the stored address, so the row only shows the new one if a
                // ChangePressed handler has set Address.
                showAddress();
            }
        }

        private void BT_Delete_Click(object sender, EventArgs e)
        {
            if (this.DeletePressed != null)
            {
                this.DeletePressed(this, EventArgs.Empty);
            }

            showAddress();
        }

        #endregion Events
    }
}
