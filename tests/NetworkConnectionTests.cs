using System;
using System.IO;
using CybeRa.UIBlocks.Configuration.GDP04;
using CybeRa.UIBlocks.TextManager;
using SOLRITOR.IO.SerialPort;
using Xunit;

namespace CybeRa.Tests
{
    // 021 cNetworkConnection + 007 RAS: a GDP-04 modem's dial-up entry, answered by the RAS stand-in (stubs/ras).
    public class NetworkConnectionTests : IDisposable
    {
        readonly cTestFolder folder = new cTestFolder();
        readonly string configBefore = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
        readonly cNetworkConnection connection;

        public NetworkConnectionTests()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(folder.Dir, "config"));
            folder.PlugIn("GDP-04");
            // as the modem configuration block: its texts, and the device's port, whose modem the connection finds
            cInterfaces.Instance.TextManager = cBlocksDouble<iTextManager>.Empty();
            connection = new cNetworkConnection(null, cCybeRaSerialPortInfo.EnumCybeRaPorts(new string[] { "Modem" })[0], folder.Dir, null, null);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", configBefore);
            folder.Dispose();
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
