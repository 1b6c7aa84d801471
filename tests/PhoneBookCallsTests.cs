using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using CybeRa.UIBlocks.CallHistory;
using CybeRa.UIBlocks.DeviceManager;
using CybeRa.UIBlocks.Interfaces.DeviceManager;
using CybeRa.UIBlocks.Interfaces.Log;
using CybeRa.UIBlocks.PhoneBookSM;
using CybeRa.UIBlocks.TextManager;
using SOLRITOR.Communication.Interfaces;
using SOLRITOR.Communication.OBEX;
using SOLRITOR.Devices;
using GDP04Driver;
using Xunit;

namespace CybeRa.Tests
{
    // 017 call history and 028 SIM phone book, all on the GDP-04i demo
    // driver keeping its data in a fresh folder.
    public class PhoneBookCallsTests : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "PhoneBookCallsTests_" + Guid.NewGuid().ToString("N"));
        readonly cGDP04iDemoDriver_XC41854 driver;
        readonly iLogInterface log = cBlocksDouble<iLogInterface>.Empty();

        public PhoneBookCallsTests()
        {
            Directory.CreateDirectory(dir);
            driver = new cGDP04iDemoDriver_XC41854 { DataStoreDirectory = dir };
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        DataRow[] calls(cDevice _device, object _callStore = null)
        {
            cCallHistoryUIBlock block = new cCallHistoryUIBlock();
            block.SetDevice(_device);
            block.ApplicationDatabaseConnectionString = "Data Source=" + Path.Combine(dir, "CybeRa.sqlite") + ";Version=3;";
            block.SetRequestedInterface(_callStore ?? driver);
            block.SetRequestedInterface(log);
            block.SetRequestedInterface(cBlocksDouble<iTextManager>.Make(c => null));
            Assert.True(block.Ready);
            return block.GetCalls();
        }

        // Job 55/59: the driver's call lists are merged into SQLite; a second block reads them back from the
        // database without adding the device's calls a second time.
        [Fact]
        public void CallHistory_DeviceCallsAreStoredOnceAndReadBack()
        {
            DateTime when = new DateTime(2024, 5, 6, 7, 8, 9);
            Calls list = new Calls();
            list.Call.Add(new DemoCall { CallID = 1, Tag = "IN", LastCallDate = when.Ticks, Name = "Anna", Number = "+420111", Duration = 65, CallsCount = 1 });
            list.Call.Add(new DemoCall { CallID = 2, Tag = "MISSED", LastCallDate = when.AddHours(1).Ticks, Name = "Bob", Number = "+420222", CallsCount = 2 });
            list.SaveToFile(Path.Combine(dir, "Calls.xml"));
            cDevice device = new cDevice(new cDeviceBasicParams { Name = "GDP-04i", SerialNumber = "1" }, log, dir);

            Assert.Equal(2, calls(device).Length);

            DataRow[] again = calls(device);
            Assert.Equal(2, again.Length);
            DataRow anna = again.Single(r => (string)r["name"] == "Anna");
            Assert.Equal("IN", anna["tag"]);
            Assert.Equal(when, anna["lastCallDate"]);
            Assert.Equal("+420111", anna["number"]);
            Assert.Equal(65, anna["duration"]);
            Assert.Equal(device.Id, anna["idDevice"]);
        }

        // Job 55: the call lists of a real driver carry no tag, which is stored as NULL; a second block does not
        // take the device's calls for new ones and store them again.
        [Fact]
        public void CallHistory_UntaggedCallsAreNotStoredTwice()
        {
            const string IN = "BEGIN:VCARD\r\nVERSION:2.1\r\nFN:Anna\r\nTEL;CELL:+420111\r\nX-JBC-DATE:20240506070809\r\nX-JBC-COUNT:1\r\nX-JBC-DURATI0N:65\r\nX-JBC-ID:1\r\nEND:VCARD\r\n"
                + "BEGIN:VCARD\r\nVERSION:2.1\r\nFN:Bob\r\nTEL;CELL:+420222\r\nX-JBC-DATE:20240507080910\r\nX-JBC-COUNT:2\r\nX-JBC-DURATI0N:5\r\nX-JBC-ID:2\r\nEND:VCARD\r\n";
            iCallStore store = cBlocksDouble<iCallStore>.Make(c => c.MethodName == "get_CallStoreSyncSupported" ? (object)true
                : new cVCardArray(new MemoryStream(System.Text.Encoding.ASCII.GetBytes((eCallListType)c.GetArg(0) == eCallListType.IN ? IN : ""))));
            cDevice device = new cDevice(new cDeviceBasicParams { Name = "GDP-04", SerialNumber = "1" }, log, dir);

            Assert.Equal(2, calls(device, store).Length);
            DataRow[] again = calls(device, store);
            Assert.Equal(2, again.Length);
            Assert.All(again, r => Assert.Equal(DBNull.Value, r["tag"]));
        }

        // Job 106: an entry written to the SIM through the block's model is read back by a new one.
        [Fact]
        public void SimPhoneBook_EntryWrittenIsReadBack()
        {
            Assert.True(new cPhoneBookSM(driver, driver, driver).AddEditSim("3", "+420333", "Carl"));

            cPhoneBookSM phoneBook = new cPhoneBookSM(driver, driver, driver);
            ManualResetEvent loaded = new ManualResetEvent(false);
            phoneBook.EventDataCorrect += delegate { loaded.Set(); };
            phoneBook.StartFillData();
            Assert.True(loaded.WaitOne(20000));

            Assert.True(phoneBook.DataCorrect);
            DataRowView entry = Assert.Single(phoneBook.PhoneBookSM.Cast<DataRowView>());
            Assert.Equal(3, entry["luid"]);
            Assert.Equal("Carl", entry["formattedName"]);
            Assert.Equal("+420333", entry["phoneNumber"]);
        }
    }
}
