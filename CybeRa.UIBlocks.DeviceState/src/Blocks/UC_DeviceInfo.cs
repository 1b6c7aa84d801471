/*
 * Shows a device's identity: a header text, a photo, and a name/value grid of identificators plus
 * the serial number and communication protocol. On the worker thread, loadData fetches the raw
 * identificator bytes through iIdentification and parses them into a cached cIdentificators.
 * showData builds the grid from that cache on the UI thread. When the device comes online,
 * reloadInterfaces rebinds to the device's communication library, clears the cache, fetches again
 * and redraws. Detailed mode shows or hides the grid and the troubleshooter button.
 */
using System;
using System.Data;
using System.Windows.Forms;

using CybeRa.UIBlocks.TextManager;
using CybeRa.UIBlocks.DeviceState.Properties;

using SOLRITOR.Communication.Interfaces;
using SOLRITOR.Utils;

using CybeRa.UIBlocks.Interfaces.DeviceManager;
using CybeRa.UIBlocks.Interfaces;
using UpdateTool.PackageObjectLibrary;
using CybeRa.UIBlocks.Interfaces.UpdateTool;

namespace CybeRa.UIBlocks.DeviceState.Forms.Blocks
{
    public partial class UC_DeviceInfo : UC_Base
    {
        /// <summary>
        /// Supplies the raw identificator bytes. While it is null, loadData fetches nothing.
        /// </summary>
        iIdentification identInteface = null;

        /// <summary>
        /// Parsed cache. Null means not yet fetched, or the last fetch failed or returned nothing;
        /// loadData refills it only while it is null.
        /// </summary>
        cIdentificators identificators = null;

        iUpdateToolInterface updateTool = null;

        public UC_DeviceInfo(iTextManager _textManager, iDevice _device, iIdentification _identificators, iUpdateToolInterface _updateTool )
            : base(_textManager, _device)
        {
            identInteface = _identificators;
            updateTool = _updateTool;
            InitializeComponent();
        }

        /// <summary>
        /// Unlike the base class's BeginInvoke, Invoke makes the caller wait until the new table is
        /// bound.
        /// </summary>
        private void showIdentificators_threadsafe()
        {
            if (InvokeRequired == true)
            {
                SOLRITOR.Utils.dBasicCallback cbm = new SOLRITOR.Utils.dBasicCallback(showIdentificators_threadsafe);
                this.Invoke(cbm);
                return;
            }

            showIdentificators();
        }

        /// <summary>
        /// Builds a fresh DataTable on each call and binds it to the grid. A row is added for an
        /// identificator only if the cache holds that entry. The serial number and protocol rows
        /// are always appended. For example, if only DEVICE and BUILD were parsed, the grid shows
        /// four rows.
        /// </summary>
        private void showIdentificators()
        {
            DataTable table = new DataTable("Identificators");
            DataColumn _col = table.Columns.Add();
            _col.Caption = "Name";
            _col.DataType = typeof(string);
            _col.ColumnName = "Name";

            _col = table.Columns.Add();
            _col.Caption = "Value";
            _col.DataType = typeof(string);
            _col.ColumnName = "Value";

            if (identificators != null)
            {
                if (identificators[eIdentId.DEVICE] != null)
                {
                    table.Rows.Add(textManager.GetText("JT_DS_Hardware"), getIdentificatorsValue(eIdentId.DEVICE));
                }

                if (identificators[eIdentId.DEVICEVERSION] != null)
                {
                    table.Rows.Add(textManager.GetText("JT_DS_Sofware"), getIdentificatorsValue(eIdentId.DEVICEVERSION));
                }

                if (identificators[eIdentId.BUILD] != null)
                {
                    table.Rows.Add(textManager.GetText("JT_DS_Build"), getIdentificatorsValue(eIdentId.BUILD));
                }

                if (identificators[eIdentId.INTERFACEVERSION] != null)
                {
                    table.Rows.Add(textManager.GetText("JT_DS_Keyboard"), getIdentificatorsValue(eIdentId.INTERFACEVERSION));
                }

                if (identificators[eIdentId.BOOTLOADER] != null)
                {
                    table.Rows.Add(textManager.GetText("JT_DS_Bootloader"), getIdentificatorsValue(eIdentId.BOOTLOADER));
                }
            }

            table.Rows.Add(textManager.GetText("JT_DS_SERIALNUMBER"), device.SerialNumber);
            table.Rows.Add(textManager.GetText("JT_DS_ComProtocol"), device.CommunicationProtocol);

            GC_Identificators.DataSource = table;
        }

        /// <summary>
        /// Returns the localized JT_DS_Unknown text when the cache or the requested entry is
        /// missing; otherwise returns the entry's Value2Show.
        /// </summary>
        string getIdentificatorsValue( eIdentId _ident )
        {
            if (identificators == null)
            {
                return textManager.GetText("JT_DS_Unknown");
            }

            cIdentNew result = identificators[_ident];
            
            if (result == null)
            {
                return textManager.GetText("JT_DS_Unknown");
            }
            else
            {
                return result.Value2Show;
            }

        }

        /// <summary>
        /// Only the grid and the troubleshooter button follow the flag; the firmware button is left
        /// as it is.
        /// </summary>
        protected override void setDetailedMode( bool _value )
        {
            if (_value == true)
            {
                SB_TroubleShooter.Visible = GC_Identificators.Visible = true;
            }
            else
            {
                SB_TroubleShooter.Visible = GC_Identificators.Visible = false;
            }
        }

        /// <summary>
        /// When offline, ShortDescription is formatted into the offline text template. The photo is
        /// replaced only when the device has one, so otherwise the earlier image stays.
        /// </summary>
        protected override void showData()
        {
            showIdentificators();
            
            if ( device.LineState == eLineState.OFFLINE )
            {                
                GC_Header.Text = string.Format(textManager.GetText("JT_DS_DeviceInfoOfflineMode"), device.ShortDescription);
            }
            else
            {
                GC_Header.Text = device.ShortDescription;
            }
            
            if (device.Photo != null)
            {
                PB_Photo.BackgroundImage = device.Photo;
            }
        }

        /// <summary>
        /// Fetches only when the device is online, an interface is set and the cache is empty, so
        /// repeated loads reuse the cache. Any exception from GetIdentificators becomes a null
        /// result, which leaves the cache null so the next load retries.
        /// </summary>
        protected override void loadData()
        {
            if (device.LineState == eLineState.ONLINE && identInteface != null && identificators == null )
            {
                byte[] result;

                try
                {
                    result = identInteface.GetIdentificators();
                }
                catch (Exception)
                {
                    result = null;
                }

                if (result != null)
                {
                    identificators = cIdentificators.ParseIdentificators(result);
                }
            }
        }
        
        protected override void loadTexts()
        {
            SB_UpdateFirmware.Text = textManager.GetText("UT0010");
            SB_TroubleShooter.Text = textManager.GetText("JT_MAIN_TROUBLESHOOTER");
            GC_Header.Text = device.ShortDescription;
        }

        /// <summary>
        /// Clearing the cache makes loadData fetch fresh data. If the library does not implement
        /// iIdentification, the earlier interface is kept.
        /// </summary>
        protected override void reloadInterfaces()
        {
            if (device.CommunicationLibrary is iIdentification)
            {
                identInteface = (iIdentification)device.CommunicationLibrary;
            }
            
            identificators = null;
            loadData();
            showIdentificators_threadsafe();
        }

        private void SB_UpdateFirmware_Click_1(object sender, EventArgs e)
        {
            if (updateTool != null)
            {
                updateTool.ShowUpdateTool();
            }
        }

        /// <summary>
        /// Relies on ApplicationFrame having been set before the button is clicked.
        /// </summary>
        private void SB_TroubleShooter_Click(object sender, EventArgs e)
        {
            appFrame.SendTroubleShooterEmail("");
        }
    }
}
