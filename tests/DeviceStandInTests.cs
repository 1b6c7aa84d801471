using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using CybeRa.UIBlocks.DeviceManager;
using CybeRa.UIBlocks.Interfaces;
using CybeRa.UIBlocks.Interfaces.Configuration;
using CybeRa.UIBlocks.TextManager;
using CybeRa.UIBlocks.Interfaces.DeviceManager;
using CybeRa.UIBlocks.Interfaces.Configuration;
using CybeRa.UIBlocks.Interfaces.Log;
using CybeRa.UIBlocks.PhoneBookFD;
using CybeRa.UIBlocks.TextManager;
using SOLRITOR.Communication;
using SOLRITOR.Communication.ATCOMMANDS;
using SOLRITOR.Communication.Interfaces;
using SOLRITOR.Communication.OBEX;
using SOLRITOR.Devices.BTP06.Configuration;
using SOLRITOR.Devices.Configuration;
using SOLRITOR.Devices.EYE02.Configuration;
using SOLRITOR.IO;
using SOLRITOR.IO.SerialPort;
using Xunit;

namespace CybeRa.Tests
{
    // 022 + 010 + 004: a stand-in device is found by the device manager block, identified and connected by its driver.
    public class DeviceStandInTests : IDisposable
    {
        readonly cTestFolder folder = new cTestFolder();
        readonly cDeviceManagerUIBlock manager = new cDeviceManagerUIBlock();
        readonly System.Windows.Forms.Form mainForm = new System.Windows.Forms.Form();
        string password = "0000";

        public DeviceStandInTests()
        {
            manager.ApplicationDataDirectory = folder.Dir + Path.DirectorySeparatorChar;
            manager.ApplicationDatabaseConnectionString = "Data Source=" + folder.Database;
            manager.ApplicationDatabaseFilePath = folder.Database;
            manager.SetRequestedInterface(cBlocksDouble<iLogInterface>.Empty());
            manager.SetRequestedInterface(cBlocksDouble<iTextManager>.Empty());
            // the password form is shown in front of the main window; the user cancels it
            manager.SetRequestedInterface(cBlocksDouble<iApplicationFrameInterface>.Make(c => c.MethodName == "get_MainForm" ? mainForm : cBlocksDouble<iApplicationFrameInterface>.EmptyAnswer(c)));
            // the device password is remembered
            manager.SetRequestedInterface(cBlocksDouble<iConfigurationAPP>.Make(c => c.MethodName != "GetParameter" ? null : (string)c.GetArg(2) == "PASSWORD" ? password : (object)((string)c.GetArg(2) == "REMEMBER_PASSWORD")));
        }

        public void Dispose()
        {
            manager.Stop();
            folder.Dispose();
            mainForm.Dispose();
        }

        iDeviceManagerInterface devices { get { return manager; } }

        // the device manager started with a stand-in of the model plugged in
        cDevice scan(string _model)
        {
            folder.PlugIn(_model);
            manager.Start();
            cProgram.Pump(() => devices.DeviceList.Count == 1, "the device list");
            return (cDevice)devices.DeviceList[0];
        }

        cDevice connect(string _model)
        {
            cDevice device = scan(_model);
            device.Connect();
            Assert.True(device.Connected);
            return device;
        }

        // A plugged GDP-04 is found, read (model and protocol over AT and OBEX) and connected by its driver.
        [Fact]
        public void GDP04_FoundIdentifiedAndConnectedByItsDriver()
        {
            cDevice device = scan("GDP-04");
            Assert.Equal(eLineState.ONLINE, device.LineState);
            Assert.Equal("GDP-04", device.Type);
            Assert.Equal("JM41811", device.CommunicationProtocol);
            Assert.Equal("GDP04-0001", device.SerialNumber);

            device.Connect();
            Assert.True(device.Connected);
            Assert.Equal("cGDP04DriverJM41811", device.CommunicationLibrary.GetType().Name);
            device.Disconnect();
        }

        // EYE-02 drivers ask for the device password: a wrong one refuses the connection, the right one connects.
        [Fact]
        public void EYE02_ConnectsOnlyWithTheDevicePassword()
        {
            cDevice device = scan("EYE-02");
            Assert.Equal("JR425.1.8", device.CommunicationProtocol);

            password = "9999";
            device.Connect();
            Assert.False(device.Connected);
            Assert.Equal(eLineState.CONNECTIONERROR, device.LineState);

            password = "0000";
            device.Connect();
            Assert.True(device.Connected);
            Assert.Equal(2, device.AuthorizationLevel);
            device.Disconnect();
        }

        // EYE-02 settings written through its driver are merged into the device's configuration and read back; a
        // factory reset brings the defaults back.
        [Fact]
        public void EYE02_SettingsWrittenAndReadBackThroughTheDriver()
        {
            cDevice device = connect("EYE-02");
            iConfigurationCOM driver = (iConfigurationCOM)device.CommunicationLibrary;
            Assert.True(driver.SetDeviceConfiguration(System.Text.Encoding.UTF8.GetBytes("[GENERAL]\r\nGRNBLINK=1\r\n[CON2]\r\nNUMBER=+420602222222\r\nLEVEL=3\r\n")));
            cConfig_v2 config = new cConfig_v2(driver.GetDeviceConfiguration());
            Assert.True(config.General.PRM_GREEN_LED_BLINKS);
            Assert.Equal("+420602222222", config.PhoneNumbers[1].PhoneNumber);
            Assert.Equal("", config.PhoneNumbers[0].PhoneNumber);
            Assert.Equal(10, config.Emails.Count);

            Assert.True(driver.FactoryReset());
            Assert.False(new cConfig_v2(driver.GetDeviceConfiguration()).General.PRM_GREEN_LED_BLINKS);
            device.Disconnect();
        }

        // The EYE-02 event log is read from the device; the newest event's media descriptor names its photo, which is
        // read from the SD card and is a picture.
        [Fact]
        public void EYE02_EventWithItsPhotoReadFromTheStandIn()
        {
            cDevice device = connect("EYE-02");
            iEventStoreNew events = (iEventStoreNew)device.CommunicationLibrary;
            cEventList newest = events.GetEventsNew(0, 1, 3);
            Assert.Single(newest);
            Assert.Equal(2, events.GetEventsNew(1, uint.MaxValue, 3).Count);
            byte[] mds;
            Assert.Equal(eSDCardResult.OK, events.GetEventMediaDescriptorFile(newest[0].MediaCounter, out mds));
            string photo = System.Text.Encoding.ASCII.GetString(mds).Split('\n').Single(l => l.StartsWith("SRC=") && l.Trim().EndsWith(".JPG")).Substring(4).Trim();
            using (MemoryStream file = new MemoryStream())
            {
                Assert.Equal(eSDCardResult.OK, ((iSDCardNew)device.CommunicationLibrary).GetFile(photo, file, 0, int.MaxValue));
                file.Position = 0;
                using (System.Drawing.Image picture = System.Drawing.Image.FromStream(file))
                    Assert.Equal(640, picture.Width);
            }
            device.Disconnect();
        }

        // The EYE-02's SD card, a USB disk to the PC, is found among the volumes (007 DriveInfo, SetupAPI and kernel32)
        // by its driver, mounted where the card's event clips are.
        [Fact]
        public void EYE02_DataDiskListsItsVolume()
        {
            cDevice device = connect("EYE-02");
            string[] disks = ((iMassStorageInfo)device.CommunicationLibrary).Disks;
            Assert.Single(disks);
            Assert.NotEmpty(Directory.GetFiles(Path.Combine(disks[0], "EVENTS"), "*.AVI"));
            device.Disconnect();
        }

        // An event clip from the EYE-02's SD card plays through 038's cDirectXPlay (DirectX playback), as the media
        // viewer's player drives it: its frames show in the owner control and the position runs to the clip's end.
        [Fact]
        public void EYE02_EventClipPlaysInTheVideoPlayer()
        {
            cDevice device = connect("EYE-02");
            string clip = Directory.GetFiles(Path.Combine(((iMassStorageInfo)device.CommunicationLibrary).Disks[0], "EVENTS"), "*.AVI")[0];
            using (System.Windows.Forms.Panel screen = new System.Windows.Forms.Panel())
            using (CybeRa.Components.VideoPlayer.cDirectXPlay video = new CybeRa.Components.VideoPlayer.cDirectXPlay(screen, clip))
            {
                bool stopped = false;
                video.Stopping += delegate { stopped = true; };
                video.Play();
                cProgram.Pump(() => stopped, "the clip's end");
                Assert.Equal(0.6, video.Duration, 3);
                Assert.Contains(controls(screen).OfType<System.Windows.Forms.PictureBox>(), p => p.Image != null && p.Image.Width == 320);
            }
            device.Disconnect();
        }

        static IEnumerable<System.Windows.Forms.Control> controls(System.Windows.Forms.Control _parent)
        {
            foreach (System.Windows.Forms.Control c in _parent.Controls)
            {
                yield return c;
                foreach (System.Windows.Forms.Control d in controls(c))
                    yield return d;
            }
        }

        // A BTP-06 reports its name on connect; unplugged, the next scan takes it offline.
        [Fact]
        public void BTP06_NamedOnConnectAndOfflineWhenUnplugged()
        {
            cDevice device = scan("BTP-06");
            device.Connect();
            Assert.True(device.Connected);
            Assert.Equal("BTP-06 BTP06-0001", device.ShortDescription);
            device.Disconnect();

            folder.Unplug();
            devices.ReloadDevices();
            cProgram.Pump(() => device.LineState == eLineState.OFFLINE, "offline");
        }

        // Issue 12: a whole read leaves no contact changed; a contact added through the driver gets a LUID and is read back
        // among the changed ones (once), a change too; a deleted one is in the delete log until the log is cleared.
        [Fact]
        public void GDP04_PhoneBookKeepsWrittenContactsUnderTheirLUID()
        {
            iPhoneBookAdvanced book = (iPhoneBookAdvanced)connect("GDP-04").CommunicationLibrary;
            Assert.Equal(2, book.GetWholePhoneBook(eFormatedNameOrder.FirstName_LastName).Count);
            Assert.Empty(book.GetChangedPhoneBook(eFormatedNameOrder.FirstName_LastName));

            cVCard card = new cVCard();
            card.FirstName = "Petr";
            card.LastName = "Dvorak";
            card.PhoneNumbers.Add(new cPhoneNumber("+420603555555", ePhoneNumberType.CELL));
            string luid;
            Assert.True(book.AddPhoneBookItem(card, out luid));
            cVCardArray changed = book.GetChangedPhoneBook(eFormatedNameOrder.FirstName_LastName);
            Assert.Single(changed);
            Assert.Equal(luid, changed[0].LUID);
            Assert.Equal("Petr Dvorak", changed[0].FormattedName);
            Assert.Equal("+420603555555", changed[0].PhoneNumbers[0].PhoneNumber);
            Assert.Equal(3, book.GetPhoneBookInfo().TotalRecords);

            card.LUID = luid;
            card.FirstName = "Pavel";
            Assert.True(book.ChangePhoneBookItem(card));
            Assert.Equal("Pavel Dvorak", book.GetChangedPhoneBook(eFormatedNameOrder.FirstName_LastName)[0].FormattedName);

            Assert.True(book.DeletePhoneBookItem(luid));
            Assert.Equal(new ArrayList { luid }, book.GetPhoneBookDeleteLog());
            Assert.Throws<ComLibraryException>(() => book.DeletePhoneBookItem(luid));
            Assert.True(book.ClearPhoneBookDeleteLog());
            Assert.Empty(book.GetPhoneBookDeleteLog());
            Assert.Equal(2, book.GetWholePhoneBook(eFormatedNameOrder.FirstName_LastName).Count);
        }

        // Issue 11: the call lists hold the stand-in's calls once each, tagged with their list (the call history
        // matches calls by number, tag and time); a call deleted through the driver (GDP-04i drivers delete) is gone.
        [Fact]
        public void GDP04i_CallListsReadOnceEachAndDeletedById()
        {
            iCallStoreAdvanced callStore = (iCallStoreAdvanced)connect("GDP-04 XC41855").CommunicationLibrary;
            cVCardArray received = callStore.GetCallList(eCallListType.IN);
            Assert.Equal(new[] { "+420601111111", "+420777333333" }, new[] { received[0].PhoneNumbers[0].PhoneNumber, received[1].PhoneNumbers[0].PhoneNumber });
            Assert.Equal(new DateTime(2024, 5, 6, 9, 15, 0), received[0].LastCallDateTime);
            Assert.Equal("IN", received[0].Tag);
            Assert.Equal(2, callStore.GetCallList(eCallListType.OUT).Count);
            Assert.Single(callStore.GetCallList(eCallListType.MISSED));

            Assert.True(callStore.DeleteCall(received[0].CallListId));
            Assert.Equal("+420777333333", callStore.GetCallList(eCallListType.IN)[0].PhoneNumbers[0].PhoneNumber);
            Assert.Single(callStore.GetCallList(eCallListType.IN));
        }

        // Issue 11: the GSM module's answers come from the stand-in: the IMSI (which opens the GPRS settings), the SMS
        // centre as set, the SIM phone book as written, a wrong PIN refused; a sent SMS is listed and printed.
        [Fact]
        public void GDP04_GSMModuleAnswersFromItsState()
        {
            iBasicDevice driver = (iBasicDevice)connect("GDP-04").CommunicationLibrary;
            string imsi;
            Assert.True(((iGSMNetworkInfo)driver).GetIMSI(out imsi));
            Assert.Equal("001010123456789", imsi);

            iSMSConfiguration smsConfiguration = (iSMSConfiguration)driver;
            Assert.True(smsConfiguration.SetSMSCNumber("+420603052000"));
            Assert.Equal("+420603052000", smsConfiguration.GetSMSCNumber());

            iSIMPhoneBook sim = (iSIMPhoneBook)driver;
            cVCard card = new cVCard();
            card.FormattedName = "Eva";
            card.PhoneNumbers.Add(new cPhoneNumber("+420602222222", ePhoneNumberType.CELL));
            Assert.Equal(eErrorCodeSIMPhoneBook.SUCCESS, sim.AddSIMPhoneBookItem(card));
            cVCardArray simBook;
            Assert.Equal(eErrorCodeSIMPhoneBook.SUCCESS, sim.GetSIMPhoneBook(out simBook));
            Assert.Equal(new[] { "Jan Novak", "Eva" }, new[] { simBook[0].FormattedName, simBook[1].FormattedName });
            Assert.False(((iSIMPINManagement)driver).AuthenticationPIN("9999"));

            Assert.True(((iSMSManagement)driver).SendSMS("+420604666666", "Hello stand-in", 1));
            Assert.Equal(2, ((iSMSStore)driver).GetSMS(eMessageListType.OUT).Count);
            Assert.Contains("to +420604666666: \"Hello stand-in\"", folder.Output);
        }

        // Issue 15 (job 104): a fixed-dialling entry written through 027's book asks for PIN2; the SIM refuses a wrong
        // one (the prompt comes again with a try fewer) and takes the entry under the right one; a new book reads it back.
        [Fact]
        public void GDP04_FixedDiallingEntryWrittenUnderPIN2IsReadBack()
        {
            object driver = connect("GDP-04").CommunicationLibrary;
            Func<cPhoneBookFD> book = () => new cPhoneBookFD((iSIMPhoneBook)driver, (iSIMPINManagement)driver, (iSIMManagement)driver,
                cBlocksDouble<iTextManager>.Make(c => c.MethodName == "GetText" ? c.GetArg(0) : null),
                cBlocksDouble<iConfigurationAPP>.Make(c => c.MethodName == "GetParameter" ? "Blue" : null));
            List<string> triesShown = new List<string>();
            Queue<string> pins = new Queue<string>(new[] { "1111", "5678" });
            System.Windows.Forms.Timer user = new System.Windows.Forms.Timer { Interval = 100 };
            user.Tick += delegate
            {
                FPIN2 prompt = System.Windows.Forms.Application.OpenForms.OfType<FPIN2>().FirstOrDefault(f => f.Visible);
                if (prompt == null) return;
                triesShown.Add(prompt.Controls.Find("lb_RemainAttCount", true)[0].Text);
                prompt.Controls.Find("TB_PIN", true)[0].Text = pins.Dequeue();
                ((System.Windows.Forms.Button)prompt.Controls.Find("BT_OK", true)[0]).PerformClick();
            };

            cPhoneBookFD written = book();
            written.SetSimType();
            user.Start();
            Assert.True(written.AddEditSim("1", "+420611111111", "Anna"));
            user.Dispose();
            Assert.Equal(new[] { "3", "2" }, triesShown);
            Assert.Contains("wrong PIN2, 2 tries left", folder.Output);

            cPhoneBookFD read = book();
            read.SetSimType();
            ManualResetEvent loaded = new ManualResetEvent(false);
            read.EventDataCorrect += delegate { loaded.Set(); };
            read.StartFillData();
            Assert.True(loaded.WaitOne(20000));
            DataRowView entry = Assert.Single(read.PhoneBookFD.Cast<DataRowView>());
            Assert.Equal("Anna", entry["formattedName"]);
            Assert.Equal("+420611111111", entry["phoneNumber"]);
        }

        // Issue 11: while the device manager listens for plug-and-play events, a stand-in that starts is found and one
        // that ends (its port closed, then unlisted) goes offline, without a scan asked for (user32 stand-in).
        [Fact]
        public void DeviceManager_FindsAPluggedDeviceAndTakesAnUnpluggedOneOffline()
        {
            manager.Start();
            folder.PlugIn("BTP-06");
            cProgram.Pump(() => devices.DeviceList.Count == 1, "the plugged device");
            cDevice device = (cDevice)devices.DeviceList[0];
            device.Connect();
            Assert.True(device.Connected);

            folder.Unplug();
            cProgram.Pump(() => device.LineState == eLineState.OFFLINE, "the unplugged device offline");
        }
    }
}
