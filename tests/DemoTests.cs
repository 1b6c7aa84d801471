using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using CybeRa.UIBlocks.DeviceManager;
using CybeRa.UIBlocks.Interfaces;
using CybeRa.UIBlocks.Interfaces.Configuration;
using CybeRa.UIBlocks.Interfaces.DeviceManager;
using CybeRa.UIBlocks.Interfaces.Log;
using SOLRITOR.Communication.Interfaces;
using SOLRITOR.Communication.OBEX;
using Xunit;

namespace CybeRa.Tests
{
    // The four demo devices of the tray menu's "Create demo devices", added as the frame adds them (022
    // AddDemoDevice with the frame's cDeviceBasicParams) and connected: each gets its demo driver from the plug-in
    // manager and offers the interfaces its blocks require; the data stays in the device's data store.
    public class DemoTests : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "DemoTests_" + Guid.NewGuid().ToString("N"));
        readonly string registryBefore = Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH");
        readonly cDeviceManagerUIBlock manager = new cDeviceManagerUIBlock();
        readonly System.Windows.Forms.Form mainForm = new System.Windows.Forms.Form();

        public DemoTests()
        {
            Directory.CreateDirectory(dir);
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(dir, "registry"));
            string database = Path.Combine(dir, "CybeRa.sqlite");
            manager.ApplicationDataDirectory = dir + Path.DirectorySeparatorChar;
            manager.ApplicationDatabaseConnectionString = "Data Source=" + database;
            manager.ApplicationDatabaseFilePath = database;
            manager.SetRequestedInterface(cBlocksDouble<iLogInterface>.Make(c => null));
            // the password is asked for in front of the main window
            manager.SetRequestedInterface(cBlocksDouble<iApplicationFrameInterface>.Make(c => c.MethodName == "get_MainForm" ? mainForm : null));
            // remembers the device password: the EYE-02 demo's configuration password
            manager.SetRequestedInterface(cBlocksDouble<iConfigurationAPP>.Make(c => c.MethodName != "GetParameter" ? null : c.ArgCount < 3 ? false : (string)c.GetArg(2) == "PASSWORD" ? "0000" : (object)((string)c.GetArg(2) == "REMEMBER_PASSWORD")));
            AutoResetEvent listChanged = new AutoResetEvent(false);
            ((iDeviceManagerInterface)manager).DeviceListChanged += delegate { listChanged.Set(); };
            manager.Start();
            Assert.True(listChanged.WaitOne(30000), "no device list after the scan");
            // as cCybeRaMainFrame.CreateDemoDevices builds them (name, serial, software, hardware, protocol, type)
            ((iDeviceManagerInterface)manager).AddDemoDevice(new List<cDeviceBasicParams> {
                new cDeviceBasicParams("GDP-04i DEMO", "GDP-04i DEMO", "XC630.2.2.17", "XC14011", "DEMO_XC41854", "GDP-04i"),
                new cDeviceBasicParams("BTP-06 DEMO", "BTP-06 DEMO", "XE601.1.2.3", "XE10104", "DEMO_XE407.1.3", "BTP-06"),
                new cDeviceBasicParams("BTP-06L DEMO", "BTP-06L DEMO", "XE601.1.2.3", "XE10104", "DEMO_XE407.1.4", "BTP-06L"),
                new cDeviceBasicParams("EYE-02 DEMO", "EYE-02 DEMO", "JR601.1.8.8", "JR12002", "DEMO_JR425.1.6", "EYE-02") });
        }

        public void Dispose()
        {
            manager.Stop();
            mainForm.Dispose();
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", registryBefore);
            Directory.Delete(dir, true);
        }

        cDevice connect(string _type)
        {
            cDevice device = ((iDeviceManagerInterface)manager).DeviceList.Cast<cDevice>().Single(d => d.Type == _type);
            device.Connect();
            Assert.True(device.Connected, _type + " did not connect");
            return device;
        }

        [Theory]
        [InlineData("GDP-04i", new[] { "iPhoneBookAdvanced", "iCallStoreAdvanced", "iSMSStore", "iSMSManagement", "iSIMPhoneBook", "iSIMManagement", "iSIMPINManagement" })]
        [InlineData("BTP-06", new[] { "iPhoneBookAdvanced", "iCallStoreAdvanced", "iSMSStore", "iSMSManagement", "iCallManagementAdvanced1" })]
        [InlineData("BTP-06L", new[] { "iPhoneBookAdvanced", "iCallStoreAdvanced", "iSMSStore", "iSMSManagement", "iCallManagementMultiLine" })]
        [InlineData("EYE-02", new[] { "iConfigurationDEV", "iConfigurationCOM" })]
        public void DemoDevice_ConnectsAndOffersTheInterfacesOfItsBlocks(string _type, string[] _interfaces)
        {
            cDevice device = connect(_type);
            foreach (string name in _interfaces)
                Assert.True(device.CommunicationLibrary.GetType().GetInterface(name) != null, _type + " lacks " + name);
            device.Disconnect();
        }

        [Fact]
        public void DemoPhoneBook_ContactIsReadBackAfterAReconnect()
        {
            cDevice device = connect("BTP-06");
            cVCard card = new cVCard();
            card.FirstName = "Anna";
            card.LastName = "Lee";
            card.PhoneNumbers.Add(new cPhoneNumber("+420123456789", ePhoneNumberType.CELL));
            string luid;
            Assert.True(((iPhoneBook)device.CommunicationLibrary).AddPhoneBookItem(card, out luid));
            device.Disconnect();

            device.Connect();
            cVCard read = ((iPhoneBook)device.CommunicationLibrary).GetWholePhoneBook(eFormatedNameOrder.FirstName_LastName).Cast<cVCard>().Single();
            Assert.Equal(luid, read.LUID);
            Assert.Equal("Anna Lee", read.FormattedName);
            Assert.Equal("+420123456789", read.PhoneNumbers[0].PhoneNumber);
            device.Disconnect();
        }
    }
}
