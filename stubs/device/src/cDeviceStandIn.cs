// Stand-in for a SolriTor device (GDP-04, BTP-06 or EYE-02) plugged in by USB. It makes a pseudo-terminal, lists it
// in the machine registry the way Windows lists a USB modem of vendor 0x16D6 (read back there by the SetupAPI
// stand-in native/setupapi.c), and answers what the CybeRa drivers send, from its own in-memory state: AT commands
// (OK), the switch into OBEX (AT^J+OBEX), and OBEX connect, get, put, abort and disconnect of its objects (OBJECTS,
// per model) and of its memory image (setting/memory.mem).
// Written from the drivers and the communication library (004 cBasicDriver, cATClient, cObexClient, cDeviceInfo).
// Run: mono DeviceStandIn.exe MODEL [PROTOCOL [SERIAL]]; it prints "READY <port>", and ends (unlisting the port)
// when its standard input ends or a line is typed.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using Microsoft.Win32;

namespace DeviceStandIn
{
	class cDeviceStandIn
	{
		// model -> USB product id (010 eSolritorUSB_PID) and the protocol its newest driver supports
		static readonly Dictionary<string, string[]> MODELS = new Dictionary<string, string[]>
		{
			{ "GDP-04", new[] { "8000", "JM41811" } },
			{ "EYE-02", new[] { "8001", "JR425.1.8" } },
			{ "BTP-06", new[] { "8007", "XE407.1.4" } },
		};
		// model -> memory-map version (first word of memory area 0) that picks the driver's memory map (001 GDP-04
		// Gdp04MemoryMap3413, 005 cBTP06MemoryMap1855)
		static readonly Dictionary<string, ushort> MEMORY_MAP_VERSION = new Dictionary<string, ushort>
		{
			{ "GDP-04", 3413 },
			{ "BTP-06", 0x1855 },
		};
		// objects the device holds from the start (models, name, content), read by the OBEX clients of the drivers
		// (001 cObexClient_GDP04, 005 cObexClient_BTP06, 013 cObexClient_EYE02, 004 cObexClient): empty lists in the
		// form their parsers read, and state objects
		static readonly string[][] OBJECTS =
		{
			new[] { "GDP-04 BTP-06", "telecom/pb.vcf", "" },
			new[] { "GDP-04 BTP-06", "telecom/pb/info.log", "TOTAL-RECORDS:0\r\nTOTAL-CHANGED-RECORDS:0\r\nMAXIMUM-RECORDS:500\r\nIEL:2\r\nHD:YES\r\nSAT:CC\r\nICL:YES\r\nOCL:YES\r\nMCL:YES\r\nX-JBC-DELLEN:100\r\n" },
			new[] { "GDP-04 BTP-06", "telecom/pb/luid/del.log", "" },
			new[] { "GDP-04 BTP-06", "telecom/ich.vcf", "" },
			new[] { "GDP-04 BTP-06", "telecom/och.vcf", "" },
			new[] { "GDP-04 BTP-06", "telecom/mch.vcf", "" },
			new[] { "GDP-04 BTP-06", "telecom/msg/in.pdu", "" },
			new[] { "GDP-04 BTP-06", "telecom/msg/out.pdu", "" },
			new[] { "GDP-04 BTP-06", "telecom/msg/info.log", "TOTRECIN:0\r\nTOTRECOUT:0\r\nTOTRECCHANGEDIN:0\r\nTOTRECCHANGEDOUT:0\r\n" },
			new[] { "GDP-04 BTP-06 EYE-02", "telecom/ach.cal", "" },
			new[] { "GDP-04 BTP-06", "telecom/state.txt", "BEGIN:VDEVICESTATE\r\nMUTE:0\r\nRING:0\r\nEND:VDEVICESTATE\r\n" },
			new[] { "GDP-04 BTP-06 EYE-02", "telecom/state_bat.txt", "BEGIN:VBATERYSTATE\r\nCAPACITY:100\r\nVOLTAGE:4100\r\nADAPTER:1\r\nCHARGER:0\r\nEND:VBATERYSTATE\r\n" },
			new[] { "GDP-04 BTP-06 EYE-02", "telecom/state_gsm.txt", "BEGIN:VGSMSTATE\r\nSIGNAL:20\r\nGSM_CONNECTED:1\r\nSIM_STATE:1\r\nNETWORK_NAME:STAND-IN\r\nEND:VGSMSTATE\r\n" },
			new[] { "GDP-04 BTP-06", "telecom/display.bmp", new string('\0', 128 * 9) }, // blank screen, 9 bytes a column
			new[] { "GDP-04 BTP-06 EYE-02", "settings/lang.lng", "BEGIN:VLANG\r\nID:1\r\nISO:EN\r\nNAME:English\r\nSELECTED:1\r\nEND:VLANG\r\n" },
			new[] { "BTP-06", "telecom/state_line.txt", "BEGIN:VCALLLINEINFO\r\nEXISTLMASK:1\r\nENABLEDLMASK:1\r\nLINESELECTMODE:0\r\nEND:VCALLLINEINFO\r\n" },
			new[] { "BTP-06", "telecom/paired.txt", "" },
			new[] { "EYE-02", "telecom/error_indicators.txt", "BEGIN:VERRINDICATORS\r\nERRINDICATORS:0\r\nCRITICALFLAG:0\r\nEND:VERRINDICATORS\r\n" },
			new[] { "EYE-02", "telecom/state_cp.txt", "BEGIN:VCPSTATE\r\nSTATE:0\r\nEND:VCPSTATE\r\n" },
			new[] { "EYE-02", "telecom/events.vef", "" },
			new[] { "EYE-02", "telecom/events_level.vef", "" },
			new[] { "EYE-02", "telecom/exceptions.txt", "" },
			new[] { "EYE-02", "telecom/getcfg.ini", "" },
			new[] { "EYE-02", "telecom/getcfg_ev_mask.txt", "0\n" },
			new[] { "EYE-02", "telecom/audiomenu.txt", "" },
			new[] { "EYE-02", "telecom/state_sdc.txt", "BEGIN:VDISKSTATE\r\nINSERTED:0\r\nEND:VDISKSTATE\r\n" },
			new[] { "EYE-02", "telecom/wc8_packet.txt", "" },
		};
		const string MEMORY = "setting/memory.mem";
		const string MODEM_CLASS = "{4D36E96D-E325-11CE-BFC1-08002BE10318}";
		const string PASSWORD = "0000";
		const byte PASSWORD_LEVEL = 1;
		const int MAX_PACKET = 0x2000;

		[DllImport("libc", SetLastError = true)] static extern int openpty(out int master, out int slave, IntPtr name, IntPtr termp, IntPtr winp);
		[DllImport("libc")] static extern IntPtr ttyname(int fd);
		[DllImport("libc")] static extern int tcgetattr(int fd, byte[] termios);
		[DllImport("libc")] static extern void cfmakeraw(byte[] termios);
		[DllImport("libc")] static extern int tcsetattr(int fd, int action, byte[] termios);
		[DllImport("libc", SetLastError = true)] static extern IntPtr read(int fd, byte[] buffer, IntPtr count);
		[DllImport("libc", SetLastError = true)] static extern IntPtr write(int fd, byte[] buffer, IntPtr count);

		readonly Dictionary<string, byte[]> objects = new Dictionary<string, byte[]>();
		readonly Dictionary<ushort, byte[]> memory = new Dictionary<ushort, byte[]>(); // area (offset) -> 64 KiB
		readonly string model, serial, enumKey, driverKey;
		readonly int master;
		readonly StringBuilder atLine = new StringBuilder();
		readonly MemoryStream obexIn = new MemoryStream();
		bool obexMode;
		int clientMaxPacket = 255;
		byte[] getData;
		int getPosition;
		string putName;
		byte[] putParameters;
		MemoryStream putBody;

		static int Main(string[] _args)
		{
			if (_args.Length < 1 || !MODELS.ContainsKey(_args[0].ToUpper()))
			{
				Console.Error.WriteLine("usage: DeviceStandIn.exe GDP-04|BTP-06|EYE-02 [PROTOCOL [SERIAL]]");
				return 2;
			}
			string model = _args[0].ToUpper();
			string protocol = _args.Length > 1 ? _args[1] : MODELS[model][1];
			string serial = _args.Length > 2 ? _args[2] : model.Replace("-", "") + "-0001";
			int master, slave;
			if (openpty(out master, out slave, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero) != 0)
			{
				Console.Error.WriteLine("openpty failed: " + Marshal.GetLastWin32Error());
				return 1;
			}
			// Raw line: no echo and no CR/LF translation until the program opens the port and sets its own.
			byte[] termios = new byte[256];
			tcgetattr(slave, termios);
			cfmakeraw(termios);
			tcsetattr(slave, 0, termios);
			string port = Marshal.PtrToStringAnsi(ttyname(slave));

			cDeviceStandIn device = new cDeviceStandIn(model, protocol, serial, master);
			device.plugIn(port);
			Console.CancelKeyPress += delegate { device.unplug(); };
			try
			{
				Thread reader = new Thread(device.serve);
				reader.IsBackground = true;
				reader.Start();
				Console.WriteLine("READY " + port);
				Console.Out.Flush();
				Console.In.ReadLine();
			}
			finally
			{
				device.unplug();
			}
			return 0;
		}

		cDeviceStandIn(string _model, string _protocol, string _serial, int _master)
		{
			model = _model;
			serial = _serial;
			master = _master;
			enumKey = @"SYSTEM\CurrentControlSet\Enum\USB\VID_16D6&PID_" + MODELS[model][0] + @"\" + serial;
			driverKey = MODEM_CLASS + @"\" + serial;
			string firmware = _protocol + ".0 stand-in", hardware = model.Replace("-", "") + "01";
			objects["telecom/devinfo.txt"] = Encoding.ASCII.GetBytes("MANU:SOLRITOR\r\nMOD:" + model + "\r\nSN:" + serial +
				"\r\nFW-VERSION:" + firmware + "\r\nHW-VERSION:" + hardware + "\r\nX-JABLO-VERSION:" + _protocol + "\r\n");
			// identificators (041 eIdentId): Device, Hardware, Firmware_Main, then the end mark
			MemoryStream ident = new MemoryStream();
			foreach (KeyValuePair<byte, string> id in new[] { new KeyValuePair<byte, string>(0x01, model),
				new KeyValuePair<byte, string>(0x02, hardware), new KeyValuePair<byte, string>(0x20, firmware) })
			{
				ident.WriteByte(id.Key);
				ident.WriteByte((byte)id.Value.Length);
				ident.Write(Encoding.ASCII.GetBytes(id.Value), 0, id.Value.Length);
			}
			ident.WriteByte(0xFF);
			objects["setting/ident.ide"] = ident.ToArray();
			if (model == "BTP-06")
			{
				objects["settings/devname.txt"] = Encoding.UTF8.GetBytes(model + " " + serial);
			}
			foreach (string[] o in OBJECTS)
			{
				if (o[0].Contains(model))
				{
					objects[o[1]] = Encoding.ASCII.GetBytes(o[2]);
				}
			}
			objects["telecom/rtc.txt"] = Encoding.ASCII.GetBytes(DateTime.Now.ToString("yyyyMMddHHmmss"));
			ushort version;
			if (MEMORY_MAP_VERSION.TryGetValue(model, out version))
			{
				memoryArea(0)[0] = (byte)version;
				memoryArea(0)[1] = (byte)(version >> 8);
			}
		}

		#region plug-in (machine registry, as Windows lists a USB modem)

		void plugIn(string _port)
		{
			string pid = MODELS[model][0];
			using (RegistryKey k = Registry.LocalMachine.CreateSubKey(enumKey))
			{
				k.SetValue("ClassGUID", MODEM_CLASS);
				k.SetValue("Class", "Modem");
				k.SetValue("HardwareID", @"USB\VID_16D6&PID_" + pid + "&REV_0400");
				k.SetValue("FriendlyName", "SolriTor " + model + " (stand-in " + serial + ")");
				k.SetValue("DeviceDesc", "SolriTor " + model);
				k.SetValue("Mfg", "SolriTor");
				k.SetValue("Driver", driverKey);
				k.SetValue("StandInProcessId", System.Diagnostics.Process.GetCurrentProcess().Id.ToString());
			}
			using (RegistryKey k = Registry.LocalMachine.CreateSubKey(@"SYSTEM\CurrentControlSet\Control\Class\" + driverKey))
			{
				k.SetValue("AttachedTo", _port);
			}
			using (RegistryKey k = Registry.LocalMachine.CreateSubKey(@"HARDWARE\DEVICEMAP\SERIALCOMM"))
			{
				k.SetValue(@"\Device\StandIn_" + serial, _port);
			}
		}

		void unplug()
		{
			Registry.LocalMachine.DeleteSubKeyTree(enumKey, false);
			Registry.LocalMachine.DeleteSubKeyTree(@"SYSTEM\CurrentControlSet\Control\Class\" + driverKey, false);
			using (RegistryKey k = Registry.LocalMachine.OpenSubKey(@"HARDWARE\DEVICEMAP\SERIALCOMM", true))
			{
				if (k != null)
				{
					k.DeleteValue(@"\Device\StandIn_" + serial, false);
				}
			}
		}

		#endregion

		void serve()
		{
			byte[] buffer = new byte[4096];
			while (true)
			{
				int n = (int)read(master, buffer, (IntPtr)buffer.Length);
				if (n <= 0)
				{
					Thread.Sleep(50);
					continue;
				}
				for (int i = 0; i < n; i++)
				{
					if (obexMode)
					{
						obexByte(buffer[i]);
					}
					else
					{
						atByte(buffer[i]);
					}
				}
			}
		}

		void send(byte[] _data)
		{
			for (int done = 0; done < _data.Length; )
			{
				byte[] rest = new byte[_data.Length - done];
				Array.Copy(_data, done, rest, 0, rest.Length);
				int n = (int)write(master, rest, (IntPtr)rest.Length);
				if (n <= 0)
				{
					return;
				}
				done += n;
			}
		}

		#region AT

		void atByte(byte _b)
		{
			if (_b == '\r')
			{
				string line = atLine.ToString().Trim();
				atLine.Length = 0;
				if (line.Length > 0)
				{
					atCommand(line.ToUpper());
				}
			}
			else if (_b != '\n')
			{
				atLine.Append((char)_b);
				// "+++" (no line end) leaves a data session; in command mode there is nothing to leave
				if (atLine.ToString().EndsWith("+++"))
				{
					atLine.Length = 0;
				}
			}
		}

		void atCommand(string _command)
		{
			if (!_command.StartsWith("AT"))
			{
				send(Encoding.ASCII.GetBytes("\r\nERROR\r\n"));
				return;
			}
			send(Encoding.ASCII.GetBytes("\r\nOK\r\n"));
			if (_command == "AT^J+OBEX")
			{
				obexMode = true;
				obexIn.SetLength(0);
			}
		}

		#endregion

		#region OBEX

		void obexByte(byte _b)
		{
			// Anything that does not start an OBEX request ("+++", "AT") means the client is back in AT mode.
			if (obexIn.Length == 0 && Array.IndexOf(new byte[] { 0x80, 0x81, 0x02, 0x82, 0x03, 0x83, 0x85, 0xFF }, _b) < 0)
			{
				obexMode = false;
				atByte(_b);
				return;
			}
			obexIn.WriteByte(_b);
			byte[] data = obexIn.GetBuffer();
			if (obexIn.Length >= 3 && obexIn.Length == ((data[1] << 8) | data[2]))
			{
				byte[] packet = obexIn.ToArray();
				obexIn.SetLength(0);
				obexPacket(packet);
			}
		}

		void obexPacket(byte[] _packet)
		{
			byte opcode = _packet[0];
			Dictionary<byte, byte[]> headers = parseHeaders(_packet, opcode == 0x80 ? 7 : opcode == 0x85 ? 5 : 3);
			switch (opcode)
			{
				case 0x80: // CONNECT: version 1.0, no flags, our packet size
					clientMaxPacket = Math.Max(255, (_packet[5] << 8) | _packet[6]);
					send(new byte[] { 0xA0, 0x00, 0x07, 0x10, 0x00, MAX_PACKET >> 8, MAX_PACKET & 0xFF });
					break;
				case 0x81: // DISCONNECT: back to AT commands
					response(0xA0);
					obexMode = false;
					break;
				case 0xFF: // ABORT
					getData = null;
					putName = null;
					response(0xA0);
					break;
				case 0x03:
				case 0x83:
					get(headers);
					break;
				case 0x02:
				case 0x82:
					put(opcode == 0x82, headers);
					break;
				default: // SETPATH
					response(0xA0);
					break;
			}
		}

		static Dictionary<byte, byte[]> parseHeaders(byte[] _packet, int _position)
		{
			Dictionary<byte, byte[]> headers = new Dictionary<byte, byte[]>();
			while (_position < _packet.Length)
			{
				byte code = _packet[_position];
				int start = _position + 1, length;
				switch (code & 0xC0)
				{
					case 0x80: length = 2; break;
					case 0xC0: length = 5; break;
					default: length = (_packet[_position + 1] << 8) | _packet[_position + 2]; start += 2; break;
				}
				byte[] value = new byte[_position + length - start];
				Array.Copy(_packet, start, value, 0, value.Length);
				headers[code] = value;
				_position += length;
			}
			return headers;
		}

		static string nameOf(Dictionary<byte, byte[]> _headers)
		{
			return _headers.ContainsKey(0x01) ? Encoding.BigEndianUnicode.GetString(_headers[0x01]).TrimEnd('\0') : null;
		}

		void get(Dictionary<byte, byte[]> _headers)
		{
			string name = nameOf(_headers);
			bool first = name != null;
			if (first)
			{
				lock (objects)
				{
					objects.TryGetValue(name, out getData);
					// memory: parameters area, address, length (16 bit each, little-endian)
					byte[] p;
					if (name == MEMORY && _headers.TryGetValue(0x4C, out p) && p.Length >= 6)
					{
						getData = new byte[Math.Min(BitConverter.ToUInt16(p, 4), 0x10000 - BitConverter.ToUInt16(p, 2))];
						Array.Copy(memoryArea(BitConverter.ToUInt16(p, 0)), BitConverter.ToUInt16(p, 2), getData, 0, getData.Length);
					}
				}
				getPosition = 0;
			}
			if (getData == null)
			{
				response(0xC4); // Not Found
				return;
			}
			int room = Math.Min(clientMaxPacket, MAX_PACKET) - 3 - 3 - (first ? 5 : 0);
			int count = Math.Min(room, getData.Length - getPosition);
			bool last = getPosition + count == getData.Length;
			byte[] body = new byte[count];
			Array.Copy(getData, getPosition, body, 0, count);
			getPosition += count;
			List<byte[]> headers = new List<byte[]>();
			if (first)
			{
				uint total = (uint)getData.Length;
				headers.Add(new byte[] { 0xC3, (byte)(total >> 24), (byte)(total >> 16), (byte)(total >> 8), (byte)total });
			}
			headers.Add(byteHeader(last ? (byte)0x49 : (byte)0x48, body));
			if (last)
			{
				getData = null;
			}
			response(last ? (byte)0xA0 : (byte)0x90, headers.ToArray());
		}

		void put(bool _final, Dictionary<byte, byte[]> _headers)
		{
			string name = nameOf(_headers);
			if (name != null)
			{
				putName = name;
				putBody = null;
				_headers.TryGetValue(0x4C, out putParameters);
			}
			foreach (byte code in new byte[] { 0x48, 0x49 })
			{
				if (_headers.ContainsKey(code))
				{
					if (putBody == null)
					{
						putBody = new MemoryStream();
					}
					putBody.Write(_headers[code], 0, _headers[code].Length);
				}
			}
			if (!_final)
			{
				response(0x90);
				return;
			}
			if (putName == "telecom/authorize.cmd" || putName == "telecom/check_pass.cmd")
			{
				// the password in the body; the answer carries the access level as the third application-parameter byte
				if (putBody != null && Encoding.ASCII.GetString(putBody.ToArray()) == PASSWORD)
				{
					response(0xA0, byteHeader(0x4C, new byte[] { 0x01, 0x01, PASSWORD_LEVEL }));
				}
				else
				{
					response(0xC1); // Unauthorized
				}
				return;
			}
			if (putName == "telecom/atcmdsend.dat")
			{
				// an AT command for the GSM module: its answer lines in the body, OK as on the AT line (atCommand)
				response(0xA0, byteHeader(0x49, Encoding.ASCII.GetBytes("OK\r")));
				return;
			}
			lock (objects)
			{
				if (putName == MEMORY && putParameters != null && putParameters.Length >= 4 && putBody != null)
				{
					// memory: parameters area, address (16 bit each, little-endian)
					ushort address = BitConverter.ToUInt16(putParameters, 2);
					Array.Copy(putBody.ToArray(), 0, memoryArea(BitConverter.ToUInt16(putParameters, 0)), address, Math.Min(putBody.Length, 0x10000 - address));
				}
				else if (putBody != null)
				{
					objects[putName] = putBody.ToArray();
				}
				else if (heldFromStart(putName))
				{
					objects[putName] = new byte[0]; // PUT without body empties an object the device keeps
				}
				else
				{
					objects.Remove(putName); // PUT without body deletes
				}
			}
			response(0xA0);
		}

		static bool heldFromStart(string _name)
		{
			foreach (string[] o in OBJECTS)
			{
				if (o[1] == _name)
				{
					return true;
				}
			}
			return false;
		}

		byte[] memoryArea(ushort _area)
		{
			byte[] area;
			if (!memory.TryGetValue(_area, out area))
			{
				memory[_area] = area = new byte[0x10000];
			}
			return area;
		}

		static byte[] byteHeader(byte _code, byte[] _value)
		{
			byte[] header = new byte[3 + _value.Length];
			header[0] = _code;
			header[1] = (byte)(header.Length >> 8);
			header[2] = (byte)header.Length;
			Array.Copy(_value, 0, header, 3, _value.Length);
			return header;
		}

		void response(byte _code, params byte[][] _headers)
		{
			MemoryStream packet = new MemoryStream();
			packet.Write(new byte[] { _code, 0, 0 }, 0, 3);
			foreach (byte[] header in _headers)
			{
				packet.Write(header, 0, header.Length);
			}
			byte[] data = packet.ToArray();
			data[1] = (byte)(data.Length >> 8);
			data[2] = (byte)data.Length;
			send(data);
		}

		#endregion
	}
}
