using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Threading;
using SOLRITOR.Communication;
using SOLRITOR.Communication.ATCOMMANDS;
using SOLRITOR.Communication.OBEX;
using SOLRITOR.IO;
using Xunit;

namespace CybeRa.Tests
{
    /// <summary>
    /// A device on an in-memory port: in AT mode it answers text lines (AT^J+OBEX switches it into
    /// OBEX), in OBEX mode each whole request packet takes the next scripted response
    /// (a DISCONNECT switches it back to AT).
    /// </summary>
    class cScriptedPort : iCybeRaPortInterface
    {
        readonly object sync = new object();
        readonly List<byte> toHost = new List<byte>();
        readonly List<byte> fromHost = new List<byte>();
        public bool ObexMode;
        public readonly Dictionary<string, string> AtReplies = new Dictionary<string, string> { { "AT", "\r\nOK\r\n" }, { "AT^J+OBEX", "\r\nOK\r\n" } };
        public readonly Queue<byte[]> ObexResponses = new Queue<byte[]>();
        public readonly List<byte[]> ObexRequests = new List<byte[]>();

        public void Write(byte[] _buffer, int _offset, int _count)
        {
            lock (sync)
            {
                fromHost.AddRange(_buffer.Skip(_offset).Take(_count));
                if (ObexMode)
                {
                    while (fromHost.Count >= 3 && fromHost.Count >= ((fromHost[1] << 8) | fromHost[2]))
                    {
                        int length = (fromHost[1] << 8) | fromHost[2];
                        byte[] request = fromHost.Take(length).ToArray();
                        fromHost.RemoveRange(0, length);
                        ObexRequests.Add(request);
                        toHost.AddRange(ObexResponses.Dequeue());
                        if (request[0] == 0x81) ObexMode = false;
                    }
                }
                else
                {
                    int end;
                    while ((end = fromHost.IndexOf((byte)'\r')) >= 0)
                    {
                        string line = Encoding.ASCII.GetString(fromHost.Take(end).ToArray()).Trim();
                        fromHost.RemoveRange(0, end + 1);
                        string reply;
                        if (line.Length > 0 && AtReplies.TryGetValue(line, out reply))
                        {
                            toHost.AddRange(Encoding.ASCII.GetBytes(reply));
                            ObexMode = line == "AT^J+OBEX";
                        }
                    }
                }
            }
            SerialDataReceivedEventHandler handler = DataReceived;
            if (handler != null && BytesToRead > 0)
                ThreadPool.QueueUserWorkItem(_ => handler(this, null));
        }

        public int Read(byte[] _buffer, int _offset, int _count)
        {
            lock (sync)
            {
                int n = Math.Min(_count, toHost.Count);
                toHost.CopyTo(0, _buffer, _offset, n);
                toHost.RemoveRange(0, n);
                return n;
            }
        }

        public int BytesToRead { get { lock (sync) return toHost.Count; } }
        public void DiscardInBuffer() { lock (sync) toHost.Clear(); }
        public void DiscardOutBuffer() { }
        public void Open() { }
        public void Close() { }
        public void Reset() { }
        public void Dispose() { }
        public void Initialize(iPortInfo _portInfo) { }
        public event SerialDataReceivedEventHandler DataReceived;
        public event dSerialPortCommunicationEventHandler DataRead { add { } remove { } }
        public event dSerialPortCommunicationEventHandler DataWrite { add { } remove { } }
        public event dSerialPortInfoEventHandler Error { add { } remove { } }
        public event dSerialPortInfoEventHandler Info { add { } remove { } }
        public event dDisconnected Disconnected { add { } remove { } }
        public iPortInfo PortInfo { get { return null; } }
        public int ReadBufferSize { get; set; }
        public int WriteBufferSize { get; set; }
        public int ReadTimeout { get; set; }
        public int WriteTimeout { get; set; }
        public bool IsOpen { get { return true; } }
        public string OpenFailureDetails { get { return ""; } }
        public bool OpenFailureNeedsCloseApplication { get { return false; } }
    }

    public class CommunicationTests
    {
        static byte[] header(byte _id, byte[] _value)
        {
            return new byte[] { _id, (byte)((_value.Length + 3) >> 8), (byte)(_value.Length + 3) }.Concat(_value).ToArray();
        }

        static byte[] packet(byte _code, params byte[][] _parts)
        {
            byte[] rest = _parts.SelectMany(p => p).ToArray();
            return new byte[] { _code, (byte)((rest.Length + 3) >> 8), (byte)(rest.Length + 3) }.Concat(rest).ToArray();
        }

        /// <summary>Connect response: OBEX 1.0, no flags, the given max packet length, Connection-Id 7.</summary>
        static byte[] connectResponse(ushort _maxPacket)
        {
            return packet(0xA0, new byte[] { 0x10, 0x00, (byte)(_maxPacket >> 8), (byte)_maxPacket, 0xCB, 0, 0, 0, 7 });
        }

        // The driver's first exchange: AT^J+OBEX, OBEX CONNECT, GET of the device info over two
        // packets (Continue, then Success), then DISCONNECT and back to AT.
        [Fact]
        public void StartObex_ConnectsAndGetsDeviceInfoOverTwoPackets()
        {
            cScriptedPort port = new cScriptedPort();
            cATClient at = new cATClient(port, null);
            cObexClient obex = new cObexClient(port);
            port.ObexResponses.Enqueue(connectResponse(0x2000));
            port.ObexResponses.Enqueue(packet(0x90, header(0x48, Encoding.ASCII.GetBytes("MANU:SolriTor\r\nMOD:GDP-04\r\n"))));
            port.ObexResponses.Enqueue(packet(0xA0, header(0x49, Encoding.ASCII.GetBytes("SN:0123\r\n"))));
            port.ObexResponses.Enqueue(packet(0xA0));

            string error;
            Assert.True(cBasicDriver.StartObex(obex, at, out error, null));
            Assert.True(obex.Connected);
            cDeviceInfo info = obex.GetDeviceInfo();
            Assert.Equal("SolriTor", info.Manufacture);
            Assert.Equal("GDP-04", info.DeviceModel);
            Assert.Equal("0123", info.SerialNumber);

            byte[] connect = port.ObexRequests[0];
            Assert.Equal(new byte[] { 0x80, 0x00, 0x07, 0x10, 0x00, 0xFF, 0xFF }, connect);
            byte[] get = port.ObexRequests[1];
            byte[] id = { 0xCB, 0, 0, 0, 7 };
            byte[] name = header(0x01, Encoding.BigEndianUnicode.GetBytes("telecom/devinfo.txt").Concat(new byte[2]).ToArray());
            Assert.Equal(packet(0x83, id, name), get);
            Assert.Equal(packet(0x83, id), port.ObexRequests[2]);

            Assert.True(cBasicDriver.StopObex(obex, at, null));
            Assert.Equal(packet(0x81, id), port.ObexRequests[3]);
            Assert.False(obex.Connected);
        }

        // A PUT longer than the device's packet size goes as Body packets answered Continue, then
        // End-of-Body with the final bit; the Length header and the parameters go in the first one.
        [Fact]
        public void Put_SplitsBodyToThePacketSizeAndEndsWithEndOfBody()
        {
            cScriptedPort port = new cScriptedPort { ObexMode = true };
            cObexClient obex = new cObexClient(port);
            port.ObexResponses.Enqueue(connectResponse(0x0100));
            port.ObexResponses.Enqueue(packet(0x90));
            port.ObexResponses.Enqueue(packet(0x90));
            port.ObexResponses.Enqueue(packet(0xA0));
            Assert.True(obex.Connect());
            int progress = 0;
            obex.OnProgress += (s, e) => progress += e.Value;

            byte[] data = Enumerable.Range(0, 600).Select(i => (byte)i).ToArray();
            Assert.True(obex.SetMemory(1, 0x20, data));

            List<byte[]> puts = port.ObexRequests.Skip(1).ToList();
            Assert.Equal(new byte[] { 0x02, 0x02, 0x82 }, puts.Select(p => p[0]).ToArray());
            Assert.All(puts, p => Assert.True(p.Length <= 0x0100));
            List<cObexServerPacket> parsed = puts.Select(p => new cObexServerPacket(p)).ToList();
            Assert.Equal(600u, (uint)parsed[0][eHeaderCode.Length].HeaderValue);
            Assert.Equal(new byte[] { 1, 0, 0x20, 0 }, (byte[])parsed[0][eHeaderCode.AppParameters].HeaderValue);
            Assert.Null(parsed[2][eHeaderCode.Body]);
            byte[] sent = parsed.SelectMany(p => (byte[])(p[eHeaderCode.Body] ?? p[eHeaderCode.EndOfBody]).HeaderValue).ToArray();
            Assert.Equal(data, sent);
            Assert.Equal(600, progress);
        }

        // Cancel reaches a worker before its transfer has begun (while the driver still switches into OBEX): the
        // abort asked for that thread aborts the GET it then starts.
        [Fact]
        public void Abort_ForAThreadBeforeItsTransferAbortsThatTransfer()
        {
            cScriptedPort port = new cScriptedPort { ObexMode = true };
            cObexClient obex = new cObexClient(port);
            port.ObexResponses.Enqueue(connectResponse(0x2000));
            port.ObexResponses.Enqueue(packet(0xA0, header(0x49, new byte[] { 1, 2 })));
            port.ObexResponses.Enqueue(packet(0xA0));
            Assert.True(obex.Connect());

            ManualResetEvent go = new ManualResetEvent(false);
            Exception error = null;
            Thread worker = new Thread(() => { go.WaitOne(); try { obex.GetIdentificators(); } catch (Exception e) { error = e; } });
            worker.Start();
            obex.Abort(worker.ManagedThreadId);
            go.Set();
            Assert.True(worker.Join(10000));

            Assert.Equal(ComLibraryException.eComLibraryErrorCode.OBEX_ABORTED, Assert.IsType<ComLibraryException>(error).ErrorCode);
            Assert.Equal(0xFF, port.ObexRequests.Last()[0]);
        }

        // An error response ends the GET with the matching library error code.
        [Fact]
        public void Get_ErrorResponseThrowsWithItsCode()
        {
            cScriptedPort port = new cScriptedPort { ObexMode = true };
            cObexClient obex = new cObexClient(port);
            port.ObexResponses.Enqueue(connectResponse(0x2000));
            port.ObexResponses.Enqueue(packet(0xC4));
            Assert.True(obex.Connect());

            ComLibraryException e = Assert.Throws<ComLibraryException>(() => obex.GetIdentificators());
            Assert.Equal(ComLibraryException.eComLibraryErrorCode.OBEX_RESP_NOT_FOUND, e.ErrorCode);
        }

        // The AT client returns the data lines with the final result, and an unanswered command
        // comes back after its timeout without a result.
        [Fact]
        public void ATClient_ReturnsDataLinesAndTimesOut()
        {
            cScriptedPort port = new cScriptedPort();
            port.AtReplies["AT+CGMI"] = "\r\nSolriTor\r\nOK\r\n";
            cATClient at = new cATClient(port);

            cATResponse response = at.SendATCommand("AT+CGMI");
            Assert.Equal(eATResponse.OK, response.Result);
            Assert.Equal(new[] { "SolriTor" }, response.Data);

            Stopwatch watch = Stopwatch.StartNew();
            response = at.SendATCommand("AT+SILENT", eATClientAccessLevel.FULL_CONTROL, eATResponse.OK | eATResponse.ERROR, 300);
            Assert.True(watch.ElapsedMilliseconds >= 300);
            Assert.Equal(eATResponse.NOT_DEFINED, response.Result);
        }

        // The update tool switches its AT client OFF and still sends AT^JBOOT as a FREE command;
        // any other command is refused.
        [Fact]
        public void ATClient_SwitchedOffSendsOnlyFreeCommands()
        {
            cATClient at = new cATClient(new cScriptedPort());
            at.Enabled = eATClientState.OFF;
            Assert.Null(at.SendATCommand("AT", eATClientAccessLevel.FULL_CONTROL, eATResponse.OK, 300));
            Assert.Equal(eATResponse.OK, at.SendATCommand("AT", eATClientAccessLevel.FREE, eATResponse.OK, 1000).Result);
        }
    }
}
