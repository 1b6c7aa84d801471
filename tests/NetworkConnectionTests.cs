using System;
using System.Diagnostics;
using System.IO;
using CybeRa.UIBlocks.Configuration.GDP04;
using CybeRa.UIBlocks.TextManager;
using SOLRITOR.IO.SerialPort;
using Xunit;

namespace CybeRa.Tests
{
    // 021 cNetworkConnection + 007 RAS: the dial-up entry of a GDP-04's modem (a stand-in device, stubs/device) is
    // saved, dialled and hung up through rasapi32/rasdlg, answered by the RAS stand-in (stubs/ras), which keeps the
    // entries in the phonebook file under XDG_CONFIG_HOME.
    public class NetworkConnectionTests : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "CybeRaNetworkConnectionTests_" + Guid.NewGuid().ToString("N"));
        readonly string registryBefore = Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH");
        readonly string configBefore = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
        readonly Process standIn;
        readonly cNetworkConnection connection;

        public NetworkConnectionTests()
        {
            Directory.CreateDirectory(dir);
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(dir, "registry"));
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(dir, "config"));
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DeviceStandIn.exe") + "\" GDP-04");
            start.UseShellExecute = false;
            start.RedirectStandardInput = true;
            start.RedirectStandardOutput = true;
            start.EnvironmentVariables["MONO_REGISTRY_PATH"] = Path.Combine(dir, "registry");
            standIn = Process.Start(start);
            Assert.StartsWith("READY ", standIn.StandardOutput.ReadLine());
            // as the modem configuration block: its texts, and the device's port, whose modem the connection finds
            cInterfaces.Instance.TextManager = cBlocksDouble<iTextManager>.Make(c => c.MethodName == "GetText" ? c.GetArg(0) : null);
            connection = new cNetworkConnection(null, cCybeRaSerialPortInfo.EnumCybeRaPorts(new string[] { "Modem" })[0], dir, null, null);
        }

        public void Dispose()
        {
            standIn.StandardInput.Close();
            standIn.WaitForExit(10000);
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", registryBefore);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", configBefore);
            Directory.Delete(dir, true);
        }

        // The GPRS settings saved for the modem make a dial-up entry that connects, reads back and hangs up.
        [Fact]
        public void SavedConnection_DialsAndHangsUp()
        {
            Assert.False(connection.ExistInternetConnection());
            Assert.True(connection.SaveInternetConnection("internet.example", "alice", "secret", false, true, false));
            Assert.True(connection.ExistInternetConnection());

            Assert.True(connection.ConnectToInternet());
            Assert.True(connection.DisconnectFromInternet());
            Assert.False(connection.DisconnectFromInternet());

            string apn, name, password;
            bool shortCut, silent;
            Assert.True(connection.LoadInternetConnection(out apn, out name, out password, out shortCut, out silent));
            Assert.Equal("internet.example", apn);
            Assert.Equal("alice", name);
            Assert.Equal("secret", password);
            Assert.True(silent);
        }

        // With the modem found but no entry for it, RAS finds none and the connection does not dial.
        [Fact]
        public void ConnectWithoutSavedConnection_DoesNotDial()
        {
            Assert.False(connection.ExistInternetConnection());
            Assert.False(connection.ConnectToInternet());
        }
    }
}
