using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using CybeRa.UIBlocks.DeviceManager;
using CybeRa.UIBlocks.Interfaces.DeviceManager;
using CybeRa.UIBlocks.Interfaces.Log;
using SOLRITOR.Communication;
using SOLRITOR.Communication.Interfaces;
using Xunit;

// The stand-in devices, the registry path and the WinForms tests share process-wide state: run the classes one by one.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CybeRa.Tests
{
    // 022 + 010 + 004 + drivers: a stand-in device (stubs/device) on a pseudo-terminal is found by the device
    // manager's scan (010 through the SetupAPI stand-in), identified over AT and OBEX (cDevice.LoadDeviceInfo), and
    // connected by the driver the plug-in manager picks. The process must have bin/libptymodem.so preloaded
    // (LD_PRELOAD), since ptys have no modem lines for Mono's SerialPort to set.
    public class DeviceStandInTests : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "CybeRaDeviceStandInTests_" + Guid.NewGuid().ToString("N"));
        readonly string registryBefore = Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH");
        readonly cDeviceListManager manager;
        readonly AutoResetEvent listChanged = new AutoResetEvent(false);
        Process standIn;
        string password = "0000";

        class cLog : iLogInterface
        {
            public void Write(string _text, eLogLevel _logLevel) { }
            public void Write_DeviceRelated(string _text, iDevice _device, eLogLevel _logLevel) { }
            public void RegisterMonitor(cSyviRexMonitor _monitor) { }
            public void DeregisterMonitor(cSyviRexMonitor _monitor) { }
            public string ActiveLogPath { get { return ""; } }
            public string BackupLogPath { get { return ""; } }
        }

        public DeviceStandInTests()
        {
            Assert.True(File.ReadAllText("/proc/self/maps").Contains("libptymodem.so"), "run the tests with LD_PRELOAD=<bin>/libptymodem.so");
            Directory.CreateDirectory(dir);
            // the stand-in lists its port in this machine registry, the SetupAPI stand-in reads it
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(dir, "registry"));
            string database = Path.Combine(dir, "CybeRa.sqlite");
            manager = new cDeviceListManager("Data Source=" + database, database, new cLog());
            manager.DeviceListChanged += delegate { listChanged.Set(); };
            // as the device manager block: read the driver's error indicators, refuse on a critical one (no dialog)
            manager.DeviceList.ErrorIndicatorsCheckRequested += delegate(cDevice _device)
            {
                iErrorIndicatorInterface indicators = (iErrorIndicatorInterface)_device.CommunicationLibrary;
                indicators.LoadErrorIndicators();
                return !indicators.CriticalFlag;
            };
            manager.AuthorizationRequested += delegate(cDevice _device, bool _automatic, bool _previousFailed, out string _password)
            {
                _password = password;
                return !_previousFailed;
            };
        }

        public void Dispose()
        {
            unplug();
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", registryBefore);
            Directory.Delete(dir, true);
        }

        void plugIn(string _model)
        {
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DeviceStandIn.exe") + "\" " + _model);
            start.UseShellExecute = false;
            start.RedirectStandardInput = true;
            start.RedirectStandardOutput = true;
            start.EnvironmentVariables["MONO_REGISTRY_PATH"] = Path.Combine(dir, "registry");
            standIn = Process.Start(start);
            Assert.StartsWith("READY ", standIn.StandardOutput.ReadLine());
        }

        void unplug()
        {
            if (standIn != null && !standIn.HasExited)
            {
                standIn.StandardInput.Close();
                standIn.WaitForExit(10000);
            }
        }

        cDevice scan()
        {
            manager.ForceRefresh();
            Assert.True(listChanged.WaitOne(30000), "no device list after the scan");
            Assert.Single(manager.DeviceList);
            return (cDevice)manager.DeviceList[0];
        }

        // A plugged GDP-04 is found, read (model and protocol over AT and OBEX) and connected by its driver.
        [Fact]
        public void GDP04_FoundIdentifiedAndConnectedByItsDriver()
        {
            plugIn("GDP-04");
            cDevice device = scan();
            Assert.Equal(eLineState.Ready, device.LineState);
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
            plugIn("EYE-02");
            cDevice device = scan();
            Assert.Equal("JR425.1.8", device.CommunicationProtocol);

            password = "9999";
            device.Connect();
            Assert.False(device.Connected);
            Assert.Equal(eLineState.ConnectionError, device.LineState);

            password = "0000";
            device.Connect();
            Assert.True(device.Connected);
            Assert.Equal(1, device.AuthorizationLevel);
            device.Disconnect();
        }

        // A BTP-06 reports its name on connect; unplugged, the next scan takes it offline.
        [Fact]
        public void BTP06_NamedOnConnectAndOfflineWhenUnplugged()
        {
            plugIn("BTP-06");
            cDevice device = scan();
            device.Connect();
            Assert.True(device.Connected);
            Assert.Equal("BTP-06 BTP06-0001", device.ShortDescription);
            device.Disconnect();

            unplug();
            manager.ForceRefresh();
            Assert.True(listChanged.WaitOne(30000));
            Assert.Equal(eLineState.Offline, device.LineState);
        }
    }
}
