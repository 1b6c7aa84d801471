using System;
using System.Linq;
using System.Threading;
using CybeRa.UIBlocks.DeviceManager;
using SOLRITOR.Communication;
using SOLRITOR.Communication.ATCOMMANDS;
using SOLRITOR.Communication.OBEX;
using SOLRITOR.IO;
using SOLRITOR.IO.SerialPort;
using Xunit;

namespace CybeRa.Tests
{
    /// <summary>The program with a stand-in GDP-04 plugged in once, listed (not connected) by its device manager.</summary>
    public class cProgramWithGDP04 : cSharedProgram
    {
        iPortInfo port;

        /// <summary>The device's port, as the program's device list found it.</summary>
        internal iPortInfo Port
        {
            get
            {
                if (port == null)
                {
                    port = ((cDevice)Program.PlugIn("GDP-04").Device).PortInfo;
                }
                return port;
            }
        }
    }

    // SOLRITOR.Communication's AT and OBEX clients over SOLRITOR.IO's serial port, on the port of a stand-in GDP-04 the program's device list found.
    public class CommunicationTests : IClassFixture<cProgramWithGDP04>, IDisposable
    {
        readonly cSerialPort port = new cSerialPort();
        readonly cATClient at;
        readonly cObexClient obex;

        public CommunicationTests(cProgramWithGDP04 _program)
        {
            port.Initialize(_program.Port);
            port.Open();
            at = new cATClient(port, null);
            obex = new cObexClient(port);
        }

        public void Dispose()
        {
            // the device back in AT mode for the next test
            if (obex.Connected)
                cBasicDriver.StopObex(obex, at, null);
            port.Close();
            port.Dispose();
        }

        void startObex()
        {
            string error;
            Assert.True(cBasicDriver.StartObex(obex, at, out error, null), error);
            Assert.True(obex.Connected);
        }

        // A PUT longer than the device's packet size (8 KB) goes as Body packets answered Continue, then End-of-Body;
        // the device keeps the whole of it, read back by a GET over several packets too, and the progress counts it all.
        [Fact]
        public void Put_SplitsBodyToThePacketSizeAndReadsBackWhole()
        {
            startObex();
            int progress = 0;
            obex.OnProgress += (s, e) => progress += e.Value;
            byte[] data = Enumerable.Range(0, 20000).Select(i => (byte)(i * 7)).ToArray();
            Assert.True(obex.SetMemory(1, 0x20, data));
            Assert.Equal(20000, progress);
            Assert.Equal(data, obex.GetMemory(1, 0x20, 20000));
        }

        // Cancel reaches a worker before its transfer has begun (while the driver still switches into OBEX): the
        // abort asked for that thread aborts the GET it then starts; the device goes on answering.
        [Fact]
        public void Abort_ForAThreadBeforeItsTransferAbortsThatTransfer()
        {
            startObex();
            ManualResetEvent go = new ManualResetEvent(false);
            Exception error = null;
            Thread worker = new Thread(() => { go.WaitOne(); try { obex.GetIdentificators(); } catch (Exception e) { error = e; } });
            worker.Start();
            obex.Abort(worker.ManagedThreadId);
            go.Set();
            Assert.True(worker.Join(10000));

            Assert.Equal(ComLibraryException.eComLibraryErrorCode.OBEX_ABORTED, Assert.IsType<ComLibraryException>(error).ErrorCode);
            Assert.Equal("GDP-04", obex.GetDeviceInfo().DeviceModel);
        }

        // A GET of an object the device does not have (a GDP-04 has no EYE-02 data disk) ends with the matching error code.
        [Fact]
        public void Get_ErrorResponseThrowsWithItsCode()
        {
            startObex();
            ComLibraryException e = Assert.Throws<ComLibraryException>(() => obex.GetDataDiskState());
            Assert.Equal(ComLibraryException.eComLibraryErrorCode.OBEX_RESP_NOT_FOUND, e.ErrorCode);
        }

        // The AT client returns the data lines with the final result; switched OFF (as the update tool does) it still
        // sends a FREE command, and refuses any other.
        [Fact]
        public void ATClient_ReturnsDataLinesAndSwitchedOffSendsOnlyFreeCommands()
        {
            cATResponse response = at.SendATCommand("AT+CGMI");
            Assert.Equal(eATResponse.OK, response.Result);
            Assert.Equal(new[] { "SolriTor" }, response.Data);

            at.Enabled = eATClientState.OFF;
            Assert.Null(at.SendATCommand("AT", eATClientAccessLevel.FULL_CONTROL, eATResponse.OK, 300));
            Assert.Equal(eATResponse.OK, at.SendATCommand("AT", eATClientAccessLevel.FREE, eATResponse.OK, 1000).Result);
        }

        // A phone book info that lists its fields: a number type with a length, a count and priorities gives each.
        [Fact]
        public void PhoneBookInfo_FieldsWithLengthCountAndPriorityAreRead()
        {
            string info = "TOTAL-RECORDS:2\r\nX-IRMC-FIELDS:\r\n<Begin>\r\nN:=20\r\nX-TEL-FIELDS:2\r\nTEL:TYPE=CELL;HOME:=20(2){1,3}\r\n<End>\r\n";
            cPhoneBookInfo phoneBookInfo = new cPhoneBookInfo(new System.IO.StreamReader(new System.IO.MemoryStream(System.Text.Encoding.ASCII.GetBytes(info))));

            cPhoneType type = phoneBookInfo.IrMCFields.PhoneNumbersTypes.Single();
            Assert.Equal(ePhoneNumberType.CELL | ePhoneNumberType.HOME, type.Type);
            Assert.Equal(20, type.Length);
            Assert.Equal(2, type.Count);
            Assert.Equal(new[] { 1, 3 }, type.Priority);
        }
    }
}
