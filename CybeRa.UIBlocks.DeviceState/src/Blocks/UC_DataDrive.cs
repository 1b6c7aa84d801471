/*
 * Shows whether the device's data disk is inserted, how large it is and how much space is free, as
 * three label pairs in one group box. loadData asks the disk interface for its state. The answer
 * arrives through DiskStateChanged, whose handler redraws the values through showDataThreadSafe.
 * Values are read from the disk only while the device line is online; otherwise every value label
 * shows the unknown text.
 */
using System;
using CybeRa.UIBlocks.TextManager;
using CybeRa.UIBlocks.Interfaces.DeviceManager;
using SOLRITOR.Communication.Interfaces;

namespace CybeRa.UIBlocks.DeviceState.Forms.Blocks
{
    /// <summary>
    /// User control showing the state of the device's data disk (SD card): inserted, capacity, free space.
    /// </summary>
    public partial class UC_DataDrive : UC_Base
    {
        private iDataDiskStateInterface disk;

        public UC_DataDrive(iTextManager _textManager, iDevice _device, iDataDiskStateInterface _disk)
            : base(_textManager, _device)
        {
            disk = _disk;

            if (device.LineState == eLineState.ONLINE)
            {
                disk.DiskStateChanged += new EventHandler(disk_Changed);
            }

            InitializeComponent();
        }

        protected override void reloadInterfaces()
        {
            if (device.LineState == eLineState.ONLINE)
            {
                // Takes the disk interface again from the device's communication library, so
                // showData and loadData use the current one. The cast throws if that library does
                // not implement iDataDiskStateInterface.
                disk = (iDataDiskStateInterface)device.CommunicationLibrary;

                disk.DiskStateChanged += new EventHandler(disk_Changed);
            }
        }

        protected override void loadTexts()
        {
            GC_Header.Text = textManager.GetText("JT_DS_DataDisk");

            LC_Inserted.Text = textManager.GetText("JT_DS_DataDiskInserted");
            LC_Capacity.Text = textManager.GetText("JT_DS_DataDiskCapacity");
            LC_Free.Text = textManager.GetText("JT_DS_DataDiskFree");
        }

        protected override void showData()
        {
            if (device.LineState == eLineState.ONLINE)
            {
                // Inserted is read once so all three labels agree; with no disk the two sizes are
                // left blank. Sizes are the byte counts divided by 1024*1024: for example,
                // 2147483648 bytes gives "2048 MB".
                bool inserted = disk.Inserted;
                LC_InsertedV.Text = textManager.GetText(inserted ? "JT_DS_DataDiskYes" : "JT_DS_DataDiskNo");
                LC_CapacityV.Text = inserted ? string.Format("{0} MB", disk.DiskCapacity / (1024 * 1024)) : string.Empty;
                LC_FreeV.Text = inserted ? string.Format("{0} MB", disk.FreeCapacity / (1024 * 1024)) : string.Empty;
            }
            else
            {
                LC_InsertedV.Text = textManager.GetText("JT_DS_Unknown");
                LC_CapacityV.Text = textManager.GetText("JT_DS_Unknown");
                LC_FreeV.Text = textManager.GetText("JT_DS_Unknown");
            }
        }

        protected override void loadData()
        {
            disk.GetDataDiskState();
        }

        private void disk_Changed(object sender, EventArgs e)
        {
            showDataThreadSafe();
        }
    }
}
