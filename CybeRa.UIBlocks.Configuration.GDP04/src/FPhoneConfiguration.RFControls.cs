/*
 * Defines the RF-related part of the phone configuration control. It rebuilds the list of
 * phone-number rows from the panic-number structure in the radio memory map. It takes the external
 * interfaces from an IFs value and subscribes to their learning, PGX/PGY and memory events. Each
 * handler forwards to another method of this control: ReloadPhoneSetting, CloseMsgForm,
 * SetNewRCName, CancelMsgForm, SetPgXChButChecked or SetPgYChButChecked.
 */
using System;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using SOLRITOR.Devices.GDP04.Configuration;
using CybeRa.UIBlocks.TextManager;
using SOLRITOR.Communication.Interfaces;
using CybeRa.UIBlocks.Interfaces.Configuration;
using SOLRITOR.IO;
using CybeRa.UIBlocks.Interfaces;
using SOLRITOR.Communication;
using SOLRITOR.Utils;
using CybeRa.UIBlocks.Interfaces.DeviceManager;
using SOLRITOR.Devices.Configuration;
using CybeRa.UIBlocks.Interfaces.ModemConfiguration;

namespace CybeRa.UIBlocks.Configuration.GDP04
{
    public partial class FPhoneConfiguration : cCybeRaUserControl
    {
        private delegate void dNoParam();
        private delegate void dUIntParam(uint anAddress);
        private delegate void dStartCommunication(eCommunicationRequest _request);

        #region enums
        private enum eCommunicationRequest
        {
            LOADCFG,
            SAVECFG,
            INITCFG
        }
        #endregion

        protected void ReloadRFPhoneNumbers()
        {
            // The index advances only when a control is kept, because RemoveAt shifts later
            // controls down one place. Controls that are not UC_PhoneNumControl stay in the
            // container.
            for (int i = 0; i < SC_PhoneNumbersList.Controls.Count; )
            {
                if (SC_PhoneNumbersList.Controls[i] is UC_PhoneNumControl)
                {
                    SC_PhoneNumbersList.Controls.RemoveAt(i);
                }
                else
                {
                    ++i;
                }
            }

            // The structure at RFMEM_STRU_NUMBERS must be sRadioPanicNumbers_GDP04ICR_0333,
            // otherwise the cast throws.
            sRadioPanicNumbers_GDP04ICR_0333 rfNumbers = (sRadioPanicNumbers_GDP04ICR_0333)radioMemoryMap[RFMEM_STRU_NUMBERS].Structure;
            // Slots are visited from last to first, and each new row is docked to the top of the
            // container as it is added.
            for (int i = rfNumbers.panicNumbers.Length - 1; i > -1; --i)
            {
                sRadioPanicNumber_GDP04ICR_0333 phoneNumItem = rfNumbers.panicNumbers[i];
                // An empty number marks a free slot, which gets no row. Tag keeps the array index,
                // so filled slots 0 and 2 give rows tagged 0 and 2, not 0 and 1.
                if (phoneNumItem.PanicNumber != string.Empty)
                {
                    UC_PhoneNumControl phoneNumControl = new UC_PhoneNumControl();
                    phoneNumControl.Tag = i;
                    phoneNumControl.TabIndex = i;
                    phoneNumControl.Dock = DockStyle.Top;
                    phoneNumControl.NameTE.Text = phoneNumItem.PanicNumber;
                    phoneNumControl.Flag = phoneNumItem.Flags;
                    phoneNumControl.BT_Delete.Text = getText("JT_CFE_RF_Delete");
                    phoneNumControl.BT_Edit.Text = getText("JT_EDIT");
                    phoneNumControl.EditItem += new RFEventHandler(cePN_EditItem);
                    phoneNumControl.DeleteItem += new RFEventHandler(cePN_DeleteItem);
                    SC_PhoneNumbersList.Controls.Add(phoneNumControl);
                }
            }
        }


        /// <summary>
        /// Nastavi vnejsi bloky pro konfiguraci
        /// </summary>
        public void SetExternBlocks(IFs aBlocks)
        {
            // The interfaces are copied as given, and any of them may be null. A null interface
            // only skips its event subscription below.
            device = aBlocks.device;
            modemCfg = aBlocks.modemCfg;
            addressBook = aBlocks.addressBook;
            rfControl = aBlocks.rfControl;
            pgxyControl = aBlocks.pgxyControl;
            memoryManager = aBlocks.memoryManager;

            if (pgxyControl != null)
            {
                pgxyControl.PGXStateChanged += new EventHandler(pgxyControl_PGXStateChanged);
                pgxyControl.PGYStateChanged += new EventHandler(pgxyControl_PGYStateChanged);
            }

            if (rfControl != null)
            {
                rfControl.RFControllerLearned += new dRFDeviceLearned(rfControl_RFControllerLearned);
                rfControl.RFControllerLearningCanceled += new EventHandler(rfControl_RFControllerLearningCanceled);
            }

            if (memoryManager != null)
            {
                memoryManager.MemoryChanged += new EventHandler(memoryManager_MemoryChanged);
            }
        }

        public bool GetIsDisposed()
        {
            return base.IsDisposed;
        }

        private void memoryManager_MemoryChanged(object sender, EventArgs e)
        {
            ReloadPhoneSetting();
        }

        private void rfControl_RFControllerLearned(object _sender, int _address)
        {
            CloseMsgForm();
            // The learned address arrives as int and is cast to uint, so an address of -1 would
            // become 4294967295.
            SetNewRCName((uint)_address);
        }

        private void rfControl_RFControllerLearningCanceled(object sender, EventArgs e)
        {
            CancelMsgForm();
        }

        private void pgxyControl_PGXStateChanged(object sender, EventArgs e)
        {
            // PGX/PGY changes are ignored unless the controller reports PGX/PGY support; the PGY
            // handler follows the same rule.
            if (pgxyControl.PGXYSupported)
            {
                SetPgXChButChecked();
            }
        }

        private void pgxyControl_PGYStateChanged(object sender, EventArgs e)
        {
            if (pgxyControl.PGXYSupported)
            {
                SetPgYChButChecked();
            }
        }
    }
}
