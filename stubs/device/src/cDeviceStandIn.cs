// Stand-in for a SolriTor device (GDP-04, BTP-06, BTP-06L or EYE-02) plugged in by USB. It makes a pseudo-terminal,
// lists it in the machine registry the way Windows lists a USB modem of vendor 0x16D6 (read back there by the
// SetupAPI stand-in native/setupapi.c), and answers what the CybeRa drivers send, from its own in-memory state:
// - AT commands, on the line and inside OBEX (PUT of "telecom/atcmdsend.dat"): the queries the drivers, blocks and
//   terminal parse (atAnswer: identity, IMSI, signal, SIM state, PIN/PUK, SMS centre, SIM and fixed-dialling phone
//   books, PG outputs, dialling) get their data lines, AT+CMGS its "> " prompt and a PDU, the settings of the line
//   and the module (SETTINGS) OK; a command it does not know ERROR;
// - the switch into OBEX (AT^J+OBEX), then OBEX connect, get, put, abort and disconnect of its objects (OBJECTS,
//   per model), of its memory image (setting/memory.mem), and of the IrMC phone book (contacts with LUIDs, change
//   flags and a delete log), call lists (ich/och/mch, delete by id) and messages (in/out, send, delete by id);
// - of an EYE-02: its configuration (SOLRITOR.Devices.EYE02's demo config.ini, setcfg.ini merged in, AT^JFACT back to it; its
//   configuration password authorizes), control-panel state, texts, an event log whose media (a picture and an MJPEG
//   clip) are on its SD card, and JPEG stream frames (blank pictures).
// It prints each AT command, each object it serves or receives, a sent SMS and each written memory block.
// Written from the drivers and the communication library (SOLRITOR.Communication cBasicDriver, cATClient, cATClientSiemens, cObexClient,
// cVCard, cVPDU, cPhoneBookInfo; SOLRITOR.Devices.GDP04/SOLRITOR.Devices.BTP06/SOLRITOR.Devices.EYE02 drivers and AT clients).
// Run: mono DeviceStandIn.exe MODEL [PROTOCOL [SERIAL]]; it prints "READY <port>", and ends (closing the port, as an
// unplug, then unlisting it) when its standard input ends, a line is typed, Ctrl+C is pressed or it is killed (SIGTERM).
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Microsoft.Win32;
using Mono.Unix;
using Mono.Unix.Native;

namespace DeviceStandIn
{
	partial class cDeviceStandIn
	{
		// model -> USB product id (SOLRITOR.IO eSolritorUSB_PID), the protocol its newest driver supports, and the model it
		// reports (the drivers and memory maps know a BTP-06L as a BTP-06 with the land-line memory map)
		static readonly Dictionary<string, string[]> MODELS = new Dictionary<string, string[]>
		{
			{ "GDP-04", new[] { "8000", "JM41811", "GDP-04" } },
			{ "EYE-02", new[] { "8001", "JR425.1.8", "EYE-02" } },
			{ "BTP-06", new[] { "8007", "XE407.1.4", "BTP-06" } },
			{ "BTP-06L", new[] { "8007", "XE407.1.4", "BTP-06" } },
		};
		// model -> memory-map versions, the first two words of memory area 0: configuration (picks the driver's
		// memory map: SOLRITOR.Devices.GDP04 GDP-04 Gdp04MemoryMap3413, SOLRITOR.Devices.BTP06 cBTP06MemoryMap1855, BTP-06L cBTP06MemoryMap1955 with the
		// land-line country) and data (picks SOLRITOR.Devices.BTP06's paired-unit and land-line maps: cBTP06MemoryMap_lines_2EAA)
		static readonly Dictionary<string, ushort[]> MEMORY_MAP_VERSION = new Dictionary<string, ushort[]>
		{
			{ "GDP-04", new ushort[] { 3413, 0 } },
			{ "BTP-06", new ushort[] { 0x1855, 0 } },
			{ "BTP-06L", new ushort[] { 0x1955, 0x2EAA } },
		};
		// memory area of the BTP-06L land-line configuration (SOLRITOR.Devices.BTP06 BTP06L/memory_map_lines_2EAA.xml)
		const ushort LINES_AREA = 4;
		// objects the device holds from the start (models - a BTP-06L has those of the BTP-06 unless it has its own -,
		// name, content), read by the OBEX clients of the drivers
		// (SOLRITOR.Devices.GDP04 cObexClient_GDP04, SOLRITOR.Devices.BTP06 cObexClient_BTP06, SOLRITOR.Devices.EYE02 cObexClient_EYE02, SOLRITOR.Communication cObexClient); the phone book,
		// call lists and messages of GDP-04 and BTP-06 are made from their lists below (phoneObject)
		static readonly string[][] OBJECTS =
		{
			new[] { "GDP-04 BTP-06 EYE-02", "telecom/ach.cal", "" },
			new[] { "GDP-04 BTP-06", "telecom/state.txt", "BEGIN:VDEVICESTATE\r\nMUTE:0\r\nRING:0\r\nEND:VDEVICESTATE\r\n" },
			new[] { "GDP-04 BTP-06 EYE-02", "telecom/state_bat.txt", "BEGIN:VBATERYSTATE\r\nCAPACITY:10\r\nVOLTAGE:4100\r\nADAPTER:1\r\nCHARGER:0\r\nEND:VBATERYSTATE\r\n" },
			new[] { "GDP-04 BTP-06 EYE-02", "telecom/state_gsm.txt", "BEGIN:VGSMSTATE\r\nSIGNAL:20\r\nGSM_CONNECTED:1\r\nGPRS_CONNECTED:1\r\nSIM_STATE:1\r\nNETWORK_NAME:STAND-IN\r\nGSM_IMEI:" + IMEI +
				"\r\nGSM_VERSION:" + GSM_VERSION + "\r\nEND:VGSMSTATE\r\n" }, // GPRS_CONNECTED 1: GPRS (SOLRITOR.Communication eInternetConnection)
			new[] { "GDP-04 BTP-06", "telecom/display.bmp", new StringBuilder().Insert(0, "\0\x01\0\0\0\0\0\0\0", 128).ToString() }, // 9 bytes a column: a line across, row 8
			new[] { "GDP-04 BTP-06 EYE-02", "settings/lang.lng", "BEGIN:VLANG\r\nID:1\r\nISO:EN\r\nNAME:English\r\nSELECTED:1\r\nEND:VLANG\r\n" },
			new[] { "BTP-06L", "telecom/state_line.txt", "BEGIN:VCALLLINEINFO\r\nEXISTLMASK:3\r\nENABLEDLMASK:3\r\nLINESELECTMODE:0\r\nEND:VCALLLINEINFO\r\n" },
			new[] { "BTP-06", "telecom/state_line.txt", "BEGIN:VCALLLINEINFO\r\nEXISTLMASK:1\r\nENABLEDLMASK:1\r\nLINESELECTMODE:0\r\nEND:VCALLLINEINFO\r\n" },
			new[] { "BTP-06", "telecom/paired.txt", "BEGIN:VPAIREDDEVICE\r\nADDRESS:00:11:22:33:44:55\r\nNAME:Phone One\r\nCALLS:1\r\nSMS:1\r\nCONTACTS:1\r\nCALLHISTORY:1\r\nACTIVE:1\r\nEND:VPAIREDDEVICE\r\n" +
				"BEGIN:VPAIREDDEVICE\r\nADDRESS:66:77:88:99:AA:BB\r\nNAME:Phone Two\r\nCALLS:1\r\nSMS:0\r\nCONTACTS:0\r\nCALLHISTORY:0\r\nACTIVE:0\r\nEND:VPAIREDDEVICE\r\n" },
			new[] { "EYE-02", "telecom/error_indicators.txt", "BEGIN:VERRINDICATORS\r\nERRINDICATORS:0\r\nCRITICALFLAG:0\r\nEND:VERRINDICATORS\r\n" },
			new[] { "EYE-02", "telecom/state_cp.txt", "BEGIN:VCPSTATE\r\nSTATE:1\r\nEND:VCPSTATE\r\n" },
			new[] { "EYE-02", "telecom/events.vef", "" },
			new[] { "EYE-02", "telecom/events_level.vef", "" },
			new[] { "EYE-02", "telecom/exceptions.txt", "" },
			new[] { "EYE-02", "telecom/getcfg.ini", "" },
			new[] { "EYE-02", "telecom/getcfg_ev_mask.txt", "0\n" },
			new[] { "EYE-02", "telecom/audiomenu.txt", "" },
			new[] { "EYE-02", "telecom/state_sdc.txt", "BEGIN:VDISKSTATE\r\nINSERTED:1\r\nCAPACITY:1073741824\r\nFREECAP:805306368\r\nFORMATED:1\r\nEND:VDISKSTATE\r\n" },
			new[] { "EYE-02", "telecom/wc8_packet.txt", "" },
		};
		// contacts of the phone book from the start (vCard properties; the LUIDs are 1, 2, ...)
		static readonly string[][] CONTACTS =
		{
			new[] { "VERSION:2.1", "N;CHARSET=UTF-8:Novak;Jan", "TEL;CELL:+420601111111", "TEL;HOME:+420222111111", "X-JBC-RING:0" },
			new[] { "VERSION:2.1", "N;CHARSET=UTF-8:Svobodova;Eva", "TEL;CELL:+420602222222", "X-JBC-RING:0" },
		};
		// calls from the start (list, name, number, date yyyyMMddHHmmss as SOLRITOR.Communication cVDateTime reads it, count, duration in
		// seconds, line: 0 GSM, 1 fixed line);
		// fixed dates, so that the program, which keeps the calls it read, finds them again after a restart
		static readonly string[][] CALLS =
		{
			new[] { "ich", "Novak;Jan", "+420601111111", "20240506091500", "2", "65", "0" },
			new[] { "ich", "", "+420777333333", "20240507143000", "1", "20", "0" },
			new[] { "och", "Svobodova;Eva", "+420602222222", "20240506180500", "1", "312", "0" },
			new[] { "och", "Novak;Jan", "+420222111111", "20240508081000", "1", "45", "1" },
			new[] { "mch", "", "+420608444444", "20240508120000", "3", "0", "0" },
		};
		// received messages from the start (number, text, date yyMMddHHmmss)
		static readonly string[][] MESSAGES_IN =
		{
			new[] { "+420601111111", "Hello from the stand-in", "240506091000" },
			new[] { "+420602222222", "Call me back, please", "240507101500" },
		};
		// EYE-02: texts (telecom/texts.tx0, SOLRITOR.Communication cTextGroup): group 0 holds version, groups, current and available
		// languages; group 1 event names, then their shortcuts
		static readonly string[][] TEXTS =
		{
			new[] { "Texts", "1.0", "1", "EN", "EN" },
			new[] { "Events", "Motion detected", "Armed", "Disarmed", "Test report" },
			new[] { "Events", "TID_EYE_EV_MOTION", "TID_EYE_EV_ARM", "TID_EYE_EV_DISARM", "TID_EYE_EV_TEST" },
		};
		// EYE-02 event log, newest first (SOLRITOR.Communication cEvent: counter, class - eEventClass: 0 alarm, 1 status change -, time
		// yy-MM-dd HH:mm:ss, code, source, media counter); an event with media has a picture and a clip on the SD card
		// (sdcard/EVENTS/Ennnn.JPG, .AVI)
		static readonly string[][] EVENTS =
		{
			new[] { "2", "0", "24-05-07 14:30:00", "1", "0", "2" }, // motion detected: an alarm
			new[] { "1", "1", "24-05-06 09:15:00", "2", "0", "0" }, // armed: a status change
		};
		const string MEMORY = "setting/memory.mem";
		const string ACTIVE_CALLS = "telecom/ach.cal";
		const string MODEM_CLASS = "{4D36E96D-E325-11CE-BFC1-08002BE10318}";
		const string PASSWORD = "0000";
		const byte PASSWORD_LEVEL = 2; // the configuration password
		const int MAX_PACKET = 0x2000;
		// the GSM module and its SIM card
		const string GSM_MANUFACTURER = "SolriTor", GSM_VERSION = "02.000", GSM_REVISION = "REVISION " + GSM_VERSION, IMEI = "356938035643809";
		const string IMSI = "001010123456789"; // test network 001-01, the preset of CybeRa.UIBlocks.Configuration.GDP04's InternetParameters.xml
		const int SIM_RECORDS = 50;
		// commands that set the line or the module up, switch modes or ask what the stand-in has none of (SOLRITOR.Communication cATClient,
		// cATClientSiemens, cBasicDriver; SOLRITOR.Devices.GDP04, SOLRITOR.Devices.EYE02 drivers): answered OK. AT^JLEARN (a model that learns nothing), AT^JDETECT, AT^JWC8: the
		// tracer and the wireless devices
		static readonly Regex SETTINGS = new Regex(@"\AAT(E[01]|V[01]|Q[01]|X\d|\+FCLASS=\d|\+CMGF=0|\+CLIP=[01]|\^SM20=0,0|\^SCKS=[01]|" +
			@"\^J|\^J\+OBEX|\^JBOOT|\^JCALL\d+|\^JTESTRES|\^JLEARN\d|\^JDETECT[01]|\^JWC8[01])?\z");

		[DllImport("libc", SetLastError = true)] static extern int openpty(out int master, out int slave, IntPtr name, IntPtr termp, IntPtr winp);
		[DllImport("libc")] static extern IntPtr ttyname(int fd);
		[DllImport("libc")] static extern int tcgetattr(int fd, byte[] termios);
		[DllImport("libc")] static extern void cfmakeraw(byte[] termios);
		[DllImport("libc")] static extern int tcsetattr(int fd, int action, byte[] termios);
		[DllImport("libc", SetLastError = true)] static extern IntPtr read(int fd, byte[] buffer, IntPtr count);
		[DllImport("libc", SetLastError = true)] static extern IntPtr write(int fd, byte[] buffer, IntPtr count);
		[DllImport("libc")] static extern int poll(ref sPollFd fds, uint nfds, int timeout);
		[DllImport("libc")] static extern int close(int fd);

		[StructLayout(LayoutKind.Sequential)]
		struct sPollFd { public int fd; public short events, revents; }

		class cContact { public string Luid; public List<string> Lines; public bool Changed; }
		class cCall { public uint Id; public string List, Text; }
		class cMessage { public uint Id; public bool Out, Changed; public byte[] Data; }

		readonly Dictionary<string, byte[]> objects = new Dictionary<string, byte[]>();
		readonly Dictionary<ushort, byte[]> memory = new Dictionary<ushort, byte[]>(); // area (offset) -> 64 KiB
		readonly List<cContact> contacts = new List<cContact>();
		readonly List<string> deleteLog = new List<string>();
		readonly List<cCall> calls = new List<cCall>();
		readonly List<cMessage> messages = new List<cMessage>();
		// SIM card: phone books ("SM", fixed dialling "FD"): index -> number, type, name (as the driver wrote it)
		readonly Dictionary<string, SortedDictionary<int, string[]>> simBooks = new Dictionary<string, SortedDictionary<int, string[]>>
		{
			{ "SM", new SortedDictionary<int, string[]>() }, { "FD", new SortedDictionary<int, string[]>() }
		};
		string simBook = "SM", pin = "1234", puk = "12345678", smsc = "+100200300"; // PIN2, fixed dialling: .SIM.cs
		bool pinLock = true, pgx, pgy;
		// EYE-02: configuration (group -> parameter -> value), JPEG stream picture size (SOLRITOR.Devices.EYE02 ePictureSize: VGA, QVGA, CIF)
		readonly Dictionary<string, Dictionary<string, string>> config = new Dictionary<string, Dictionary<string, string>>();
		int pictureSize = 1;
		// notices of changes (^JSTATECP of a state set over OBEX, ^JCONFIG of a configuration the device changed itself),
		// given after the answer to the next AT command or on an idle line
		readonly List<string> notices = new List<string>();
		int nextLuid = 1;
		uint nextCallId = 1, nextSmsId = 1;
		readonly string model, serial, driverKey;
		string enumKey;
		readonly bool phone;
		readonly int master;
		readonly StringBuilder atLine = new StringBuilder();
		StringBuilder smsPdu; // PDU text after the "> " prompt of AT+CMGS, up to Ctrl+Z
		readonly MemoryStream obexIn = new MemoryStream();
		bool obexMode;
		volatile bool unplugged;
		readonly object unplugLock = new object(); // a signal and the end of Main both unplug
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
				Console.Error.WriteLine("usage: DeviceStandIn.exe GDP-04|BTP-06|BTP-06L|EYE-02 [PROTOCOL [SERIAL]]");
				return 2;
			}
			// BOOTLOADER (anywhere after the model): the device starts in its bootloader
			bool boot = Array.IndexOf(_args, "BOOTLOADER") > 0;
			// ERRINDICATORS=<bits> (anywhere after the model): the error indicators an EYE-02 reports (SOLRITOR.Devices.EYE02
			// eErrorIndicators_EYE02_v1_0); bit 31, a critical one, also sets its critical flag
			string errors = Array.Find(_args, delegate (string a) { return a.StartsWith("ERRINDICATORS="); });
			// EXTERNALLANGUAGE=<ISO> (anywhere after the model): one more language, kept in the device's external language
			// memory (SOLRITOR.Communication cVLang LOCATION 0)
			string language = Array.Find(_args, delegate (string a) { return a.StartsWith("EXTERNALLANGUAGE="); });
			_args = Array.FindAll(_args, delegate (string a) { return a != "BOOTLOADER" && a != errors && a != language; });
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
			device.bootloader = boot;
			if (errors != null)
			{
				int bits = (int)uint.Parse(errors.Substring(14));
				device.objects["telecom/error_indicators.txt"] = Encoding.ASCII.GetBytes("BEGIN:VERRINDICATORS\r\nERRINDICATORS:" + bits +
					"\r\nCRITICALFLAG:" + (bits < 0 ? 1 : 0) + "\r\nEND:VERRINDICATORS\r\n");
			}
			if (language != null)
			{
				device.objects["settings/lang.lng"] = Encoding.ASCII.GetBytes(Encoding.ASCII.GetString(device.objects["settings/lang.lng"]) +
					"BEGIN:VLANG\r\nID:2\r\nISO:" + language.Substring(17) + "\r\nNAME:" + language.Substring(17) + "\r\nLOCATION:0\r\nEND:VLANG\r\n");
			}
			device.plugIn(port);
			Thread reader = new Thread(device.serve);
			// a signal to end (kill, Ctrl+C) unplugs it as the end of its input does
			new Thread(delegate ()
			{
				UnixSignal.WaitAny(new[] { new UnixSignal(Signum.SIGTERM), new UnixSignal(Signum.SIGINT) });
				device.unplug(reader);
				Environment.Exit(0);
			}) { IsBackground = true }.Start();
			try
			{
				reader.IsBackground = true;
				reader.Start();
				Console.WriteLine("READY " + port);
				Console.Out.Flush();
				Console.In.ReadLine();
			}
			finally
			{
				device.unplug(reader);
			}
			return 0;
		}

		cDeviceStandIn(string _model, string _protocol, string _serial, int _master)
		{
			model = _model;
			serial = _serial;
			master = _master;
			phone = model != "EYE-02";
			enumKey = @"SYSTEM\CurrentControlSet\Enum\USB\VID_16D6&PID_" + MODELS[model][0] + @"\" + serial;
			driverKey = MODEM_CLASS + @"\" + serial;
			string reported = MODELS[model][2];
			string firmware = _protocol + ".0 stand-in", hardware = model.Replace("-", "") + "01";
			objects["telecom/devinfo.txt"] = Encoding.ASCII.GetBytes("MANU:SOLRITOR\r\nMOD:" + reported + "\r\nSN:" + serial +
				"\r\nFW-VERSION:" + firmware + "\r\nHW-VERSION:" + hardware + "\r\nX-JABLO-VERSION:" + _protocol + "\r\n");
			// identificators (UpdateTool.PackageObjectLibrary eIdentId): Device, Hardware, Firmware_Main, then the end mark
			MemoryStream ident = new MemoryStream();
			foreach (KeyValuePair<byte, string> id in new[] { new KeyValuePair<byte, string>(0x01, reported),
				new KeyValuePair<byte, string>(0x02, hardware), new KeyValuePair<byte, string>(0x20, firmware) })
			{
				ident.WriteByte(id.Key);
				ident.WriteByte((byte)id.Value.Length);
				ident.Write(Encoding.ASCII.GetBytes(id.Value), 0, id.Value.Length);
			}
			ident.WriteByte(0xFF);
			objects["setting/ident.ide"] = ident.ToArray();
			changeIdentificators(BOOTLOADER_IDENTIFICATORS);
			if (reported == "BTP-06")
			{
				objects["settings/devname.txt"] = Encoding.UTF8.GetBytes(model + " " + serial);
			}
			foreach (string[] o in OBJECTS)
			{
				string[] models = o[0].Split(' ');
				if ((Array.IndexOf(models, model) >= 0 || (model == "BTP-06L" && Array.IndexOf(models, "BTP-06") >= 0)) && !objects.ContainsKey(o[1]))
				{
					objects[o[1]] = Encoding.ASCII.GetBytes(o[2]);
				}
			}
			objects["telecom/rtc.txt"] = Encoding.ASCII.GetBytes(DateTime.Now.ToString("yyyyMMddHHmmss"));
			ushort[] version;
			if (MEMORY_MAP_VERSION.TryGetValue(model, out version))
			{
				Buffer.BlockCopy(version, 0, memoryArea(0), 0, 4);
			}
			radioPart(_protocol);
			if (model == "EYE-02")
			{
				factoryConfiguration();
				for (int i = 0; i < EVENTS.Length; i++)
				{
					objects[string.Format("sdcard/EVENTS/E{0:D4}.JPG", number(EVENTS[i][5]))] = jpeg(640, 480, EVENTS[i][2]);
					objects[string.Format("sdcard/EVENTS/E{0:D4}.AVI", number(EVENTS[i][5]))] = mjpegClip(3, EVENTS[i][2]);
				}
			}
			if (model == "BTP-06L")
			{
				landLineConfiguration(memoryArea(LINES_AREA));
			}
			if (phone)
			{
				foreach (string[] c in CONTACTS)
				{
					contacts.Add(new cContact { Luid = (nextLuid++).ToString(), Lines = new List<string>(c), Changed = true });
				}
				foreach (string[] c in CALLS)
				{
					addCall(c[0], c[1], c[2], c[3], c[4], c[5], c[6]);
				}
				foreach (string[] m in MESSAGES_IN)
				{
					addMessage(false, deliverPdu(m[0], m[1], m[2]), m[2]);
				}
				addMessage(true, submitPdu("+420602222222", "See you at ten"), "240506095500");
				// the SIM card's phone book holds names as the protocol's driver writes them (SOLRITOR.Devices.GDP04): a GDP-04i (XC418..) in the
				// GSM alphabet in hex, a GDP-04 from JM41807 on in UCS2 in hex, an older one (SOLRITOR.Communication cATClientSiemens) as text
				string p = _protocol.ToUpper();
				simBooks["SM"][1] = new[] { "+420601111111", "145", p.StartsWith("XC") ? "4A616E204E6F76616B" :
					string.CompareOrdinal(p, "JM41807") >= 0 ? "004A0061006E0020004E006F00760061006B" : "Jan Novak" }; // Jan Novak
				// so is its SMS centre (AT+CSCA, SOLRITOR.Devices.GDP04 GetSMSCNumber): a GDP-04 from JM41807 on in UCS2 in hex, others as text
				if (model == "GDP-04" && !p.StartsWith("XC") && string.CompareOrdinal(p, "JM41807") >= 0)
					smsc = "002B003100300030003200300030003300300030"; // +100200300
			}
		}

		/// <summary>
		/// SOLRITOR.Devices.BTP06 sLandLineConfig2EAA: outside-call prefix "0", national prefix "+420", mobile numbers of contacts over
		/// the mobile line, home and work numbers over the land line, one rule (Prague numbers over the land line)
		/// and nine unused rules.
		/// </summary>
		static void landLineConfiguration(byte[] _area)
		{
			Encoding.ASCII.GetBytes("0", 0, 1, _area, 0);
			Encoding.ASCII.GetBytes("+420", 0, 4, _area, 8);
			_area[16] = 1;
			_area[17] = 2;
			_area[18] = 2;
			_area[19] = 1; // rule 1: type (automatic), line (land line), pattern
			_area[20] = 2;
			Encoding.ASCII.GetBytes("+4202", 0, 5, _area, 21);
		}

		/// <summary>
		/// EYE-02 factory configuration: SOLRITOR.Devices.EYE02's demo config.ini (embedded).
		/// </summary>
		void factoryConfiguration()
		{
			config.Clear();
			using (StreamReader factory = new StreamReader(typeof(cDeviceStandIn).Assembly.GetManifestResourceStream("config.ini")))
			{
				mergeConfiguration(factory.ReadToEnd());
			}
			mergeConfiguration(COUNTERS);
			mergeConfiguration(externalDeviceSlots());
			// named as the device, not as the demo whose configuration it starts from
			mergeConfiguration("[INFO]\nCAMDESCR=EYE-02\n[SYSTEM]\nCAMNAME=EYE-02\n");
		}

		/// <summary>
		/// Lines "[GROUP]" and "NAME=VALUE" (SOLRITOR.Devices.EYE02 cConfig_v2, SOLRITOR.Utils cIniData) set into the configuration.
		/// </summary>
		void mergeConfiguration(string _ini)
		{
			Dictionary<string, string> group = null;
			foreach (string line in _ini.Replace("\r", "").Split('\n'))
			{
				if (line.StartsWith("[") && !config.TryGetValue(line.Trim('[', ']'), out group))
				{
					config[line.Trim('[', ']')] = group = new Dictionary<string, string>();
				}
				else if (group != null && line.IndexOf('=') > 0)
				{
					group[line.Substring(0, line.IndexOf('='))] = line.Substring(line.IndexOf('=') + 1);
				}
			}
			StringBuilder text = new StringBuilder();
			foreach (KeyValuePair<string, Dictionary<string, string>> g in config)
			{
				text.Append("[" + g.Key + "]\r\n");
				foreach (KeyValuePair<string, string> p in g.Value)
				{
					text.Append(p.Key + "=" + p.Value + "\r\n");
				}
			}
			objects["telecom/getcfg.ini"] = Encoding.UTF8.GetBytes(text.ToString());
		}

		/// <summary>
		/// A blank JPEG picture with its size and a time written in it: now, or the time given (an event's media carry the
		/// event's time, the same pictures at each start, as the program keeps the media it downloaded).
		/// </summary>
		static byte[] jpeg(int _width, int _height, string _time = null)
		{
			using (System.Drawing.Bitmap picture = new System.Drawing.Bitmap(_width, _height))
			using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(picture))
			using (MemoryStream data = new MemoryStream())
			{
				g.Clear(System.Drawing.Color.DimGray);
				g.DrawString("EYE-02 stand-in " + _width + "x" + _height + " " + (_time ?? DateTime.Now.ToString("HH:mm:ss")),
					System.Drawing.SystemFonts.DefaultFont, System.Drawing.Brushes.White, 4, 4);
				picture.Save(data, System.Drawing.Imaging.ImageFormat.Jpeg);
				return data.ToArray();
			}
		}

		/// <summary>
		/// An MJPEG AVI of QVGA frames, five a second, closed (CybeRa.Components cMJPEG reads avih and the movi list's frames).
		/// </summary>
		static byte[] mjpegClip(int _frames, string _time)
		{
			MemoryStream movi = new MemoryStream();
			for (int i = 0; i < _frames; i++)
			{
				byte[] frame = jpeg(320, 240, _time);
				movi.Write(concat(Encoding.ASCII.GetBytes("00dc"), BitConverter.GetBytes(frame.Length)), 0, 8);
				movi.Write(frame, 0, frame.Length);
				if (frame.Length % 2 == 1) movi.WriteByte(0);
			}
			byte[] avih = new byte[56];
			BitConverter.GetBytes(200000).CopyTo(avih, 0);
			BitConverter.GetBytes(_frames).CopyTo(avih, 16);
			BitConverter.GetBytes(320).CopyTo(avih, 32);
			BitConverter.GetBytes(240).CopyTo(avih, 36);
			byte[] hdrl = chunk("LIST", concat(Encoding.ASCII.GetBytes("hdrl"), chunk("avih", avih)));
			byte[] body = concat(concat(Encoding.ASCII.GetBytes("AVI "), hdrl), chunk("LIST", concat(Encoding.ASCII.GetBytes("movi"), movi.ToArray())));
			return chunk("RIFF", body);
		}

		static byte[] chunk(string _id, byte[] _data)
		{
			return concat(concat(Encoding.ASCII.GetBytes(_id), BitConverter.GetBytes(_data.Length)), _data);
		}

		#region plug-in (machine registry, as Windows lists a USB modem)

		/// <summary>
		/// The device key last: from it on the device is present (and the user32 stand-in tells the program).
		/// </summary>
		partial void plugInDisk();
		partial void unplugDisk();
		partial void plugInUsbio(string _port);
		partial void unplugUsbio();

		void plugIn(string _port)
		{
			plugInDisk();
			plugInUsbio(_port);
			port = _port;
			string pid = usbPid;
			enumKey = @"SYSTEM\CurrentControlSet\Enum\USB\VID_16D6&PID_" + pid + @"\" + serial;
			using (RegistryKey k = Registry.LocalMachine.CreateSubKey(@"SYSTEM\CurrentControlSet\Control\Class\" + driverKey))
			{
				k.SetValue("AttachedTo", _port);
			}
			using (RegistryKey k = Registry.LocalMachine.CreateSubKey(@"HARDWARE\DEVICEMAP\SERIALCOMM"))
			{
				k.SetValue(@"\Device\StandIn_" + serial, _port);
			}
			using (RegistryKey k = Registry.LocalMachine.CreateSubKey(enumKey))
			{
				k.SetValue("ClassGUID", MODEM_CLASS);
				k.SetValue("Class", "Modem");
				k.SetValue("HardwareID", @"USB\VID_16D6&PID_" + pid + "&REV_" + usbRevision);
				k.SetValue("FriendlyName", "SolriTor " + model + " (stand-in " + serial + ")");
				k.SetValue("DeviceDesc", "SolriTor " + model);
				k.SetValue("Mfg", "SolriTor");
				k.SetValue("Driver", driverKey);
				k.SetValue("StandInProcessId", System.Diagnostics.Process.GetCurrentProcess().Id.ToString());
			}
		}

		/// <summary>
		/// As pulling the cable: the port goes first (the program's reads and writes on it fail), then the listing.
		/// </summary>
		void unplug(Thread _reader)
		{
			lock (unplugLock)
			{
				if (unplugged)
				{
					return;
				}
				unplugged = true;
				if (_reader.IsAlive)
				{
					_reader.Join(1000);
				}
				close(master);
				Registry.LocalMachine.DeleteSubKeyTree(enumKey, false);
				unplugDisk();
				unplugUsbio();
				Registry.LocalMachine.DeleteSubKeyTree(@"SYSTEM\CurrentControlSet\Control\Class\" + driverKey, false);
				using (RegistryKey k = Registry.LocalMachine.OpenSubKey(@"HARDWARE\DEVICEMAP\SERIALCOMM", true))
				{
					if (k != null)
					{
						k.DeleteValue(@"\Device\StandIn_" + serial, false);
					}
				}
			}
		}

		#endregion

		void serve()
		{
			byte[] buffer = new byte[4096];
			while (!unplugged)
			{
				// a read blocked in here would keep the port open after unplug closes it: wait in poll instead
				sPollFd fd = new sPollFd { fd = master, events = 1 /* POLLIN */ };
				if (poll(ref fd, 1, 200) <= 0)
				{
					traceTick();
					learnTick();
					continue;
				}
				int n = (int)read(master, buffer, (IntPtr)buffer.Length);
				if (n <= 0)
				{
					Thread.Sleep(50);
					continue;
				}
				for (int i = 0; i < n; i++)
				{
					if (bootloader)
					{
						bootloaderByte(buffer[i]);
					}
					else if (obexMode)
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

		static void print(string _text)
		{
			Console.WriteLine(_text);
			Console.Out.Flush();
		}

		#region AT

		void atByte(byte _b)
		{
			if (smsPdu != null)
			{
				// the PDU of AT+CMGS in hex, ended by Ctrl+Z (sent) or Esc (cancelled)
				if (_b == 0x1A)
				{
					byte[] pdu = hex(smsPdu.ToString());
					smsPdu = null;
					if (pdu == null)
					{
						send(Encoding.ASCII.GetBytes("\r\n+CMS ERROR: 304\r\n")); // invalid PDU mode parameter
						return;
					}
					uint id;
					lock (objects)
					{
						id = sendSms(pdu);
					}
					send(Encoding.ASCII.GetBytes("\r\n+CMGS: " + id + "\r\n\r\nOK\r\n"));
				}
				else if (_b == 0x1B)
				{
					smsPdu = null;
					send(Encoding.ASCII.GetBytes("\r\nOK\r\n"));
				}
				else if (_b != '\r' && _b != '\n')
				{
					smsPdu.Append((char)_b);
				}
				return;
			}
			if (_b == '\r')
			{
				string line = atLine.ToString().Trim();
				atLine.Length = 0;
				if (line.Length > 0)
				{
					atCommand(line);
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
			if (!_command.ToUpper().StartsWith("AT"))
			{
				send(Encoding.ASCII.GetBytes("\r\nERROR\r\n"));
				return;
			}
			print("AT " + _command);
			if (_command.ToUpper().StartsWith("AT+CMGS="))
			{
				smsPdu = new StringBuilder();
				send(Encoding.ASCII.GetBytes("\r\n> "));
				return;
			}
			foreach (string line in atAnswer(_command))
			{
				send(Encoding.ASCII.GetBytes("\r\n" + line + "\r\n"));
			}
			if (_command.ToUpper() == "AT^JBOOT")
			{
				bootloader = true;
				restart(true);
			}
			if (_command.ToUpper() == "AT^J+OBEX")
			{
				obexMode = true;
				obexIn.SetLength(0);
			}
		}

		/// <summary>
		/// The answer lines of an AT command of the GSM module or the phone, in the form the drivers' parsers read
		/// (SOLRITOR.Communication cATClientSiemens, cATClientWavecom; SOLRITOR.Devices.GDP04, SOLRITOR.Devices.BTP06, SOLRITOR.Devices.EYE02 drivers and AT clients): data lines, then OK, ERROR
		/// or +CME ERROR, then any notice that follows. Commands it does not know are answered ERROR.
		/// </summary>
		List<string> atAnswer(string _command)
		{
			string c = _command.ToUpper();
			int equals = _command.IndexOf('=');
			List<string> a = arguments(equals < 0 ? "" : _command.Substring(equals + 1));
			List<string> lines = new List<string>();
			string result = "OK", notice = null;
			lock (objects)
			{
				if (traceAnswer(c, a, ref result) || learnAnswer(c) || simAnswer(c, a, lines, ref result)) { }
				else if (c == "ATI") { lines.Add(GSM_MANUFACTURER); lines.Add(MODELS[model][2]); lines.Add(GSM_REVISION); }
				else if (c == "AT+CGMI") lines.Add(GSM_MANUFACTURER);
				else if (c == "AT+CGMM") lines.Add(MODELS[model][2]);
				else if (c == "AT+CGMR") lines.Add(GSM_REVISION);
				else if (c == "AT+CGSN") lines.Add(IMEI);
				else if (c == "AT+CIMI") lines.Add(IMSI);
				else if (c == "AT+CSQ") lines.Add("+CSQ: 20,99");
				else if (c == "AT+CREG?") lines.Add("+CREG: 0,1");
				else if (c == "AT+COPS?") lines.Add("+COPS: 0,0,\"STAND-IN\"");
				else if (c == "AT+CPIN?") lines.Add("+CPIN: READY");
				else if (c == "AT^JSIM?") lines.Add("^SIM: 1");
				else if (c == "AT^SCKS?") lines.Add("^SCKS: 1");
				else if (c == "AT^SPIC?") lines.Add("^SPIC: READY");
				else if (c.StartsWith("AT^SPIC=")) lines.Add("^SPIC: 3");
				else if (c == "AT+CSCA?") lines.Add("+CSCA: \"" + smsc + "\",145");
				else if (c.StartsWith("AT+CSCA=") && a.Count > 0) { smsc = a[0]; print("  SMS centre set: " + smsc); }
				else if (c.StartsWith("AT+CPIN="))
				{
					if (a.Count == 1 && a[0] == pin) { }
					else if (a.Count == 2 && a[0] == puk) pin = a[1];
					else result = "+CME ERROR: 16"; // incorrect password
				}
				else if (c.StartsWith("AT+CLCK=") && a.Count >= 2 && a[0].ToUpper() == "SC") // the SIM's PIN lock; "FD": .SIM.cs
				{
					if (a[1] == "2") lines.Add("+CLCK: " + (pinLock ? 1 : 0));
					else if (a.Count < 3 || a[2] != pin) result = "+CME ERROR: 16";
					else { pinLock = a[1] == "1"; print("  SIM PIN lock " + (pinLock ? "on" : "off")); }
				}
				else if (c == "AT+CPBS=?") lines.Add("+CPBS: (\"SM\",\"FD\")");
				else if (c == "AT+CPBS?") lines.Add("+CPBS: \"" + simBook + "\"," + simBooks[simBook].Count + "," + SIM_RECORDS);
				else if (c.StartsWith("AT+CPBS=") && a.Count > 0)
				{
					string book = a[0].ToUpper() == "SIM" ? "SM" : a[0].ToUpper();
					if (simBooks.ContainsKey(book)) simBook = book;
					else result = "+CME ERROR: 3"; // operation not allowed
				}
				else if (c == "AT+CPBR=?") lines.Add("+CPBR: (1-" + SIM_RECORDS + "),20,14");
				else if (c.StartsWith("AT+CPBR=") && a.Count > 0)
				{
					int first = number(a[0]), last = a.Count > 1 ? number(a[1]) : first;
					foreach (KeyValuePair<int, string[]> e in simBooks[simBook])
						if (e.Key >= first && e.Key <= last) lines.Add("+CPBR: " + e.Key + ",\"" + e.Value[0] + "\"," + e.Value[1] + ",\"" + e.Value[2] + "\"");
				}
				else if (c.StartsWith("AT+CPBW=") && a.Count > 0) result = writeSimEntry(a);
				else if (c.StartsWith("ATD") || (c.StartsWith("AT^JDIAL=") && a.Count > 1))
				{
					string dialled = c.StartsWith("ATD") ? _command.Substring(3).TrimEnd(';') : a[1];
					if (dialled.Length == 0) result = "ERROR";
					else
					{
						print("  dialling " + dialled);
						if (phone) addCall("och", "", dialled, DateTime.Now.ToString("yyyyMMddHHmmss"), "1", "0", c.StartsWith("ATD") ? "0" : (number(a[0]) - 1).ToString());
						// the active call (SOLRITOR.Communication cVCall): outgoing, dialling, on the line asked for (1 GSM, 2 fixed line)
						objects[ACTIVE_CALLS] = Encoding.ASCII.GetBytes(Encoding.ASCII.GetString(objects[ACTIVE_CALLS]) + "BEGIN:VCALL\r\nID:" + nextCallId++ +
							"\r\nDIRECTION:0\r\nSTATUS:2\r\nMODE:0\r\nCONFERENCE:0\r\nFORMAT:" + (dialled.StartsWith("+") ? 145 : 129) +
							"\r\nNAME:\r\nTEL:" + dialled + "\r\nLINE:" + (c.StartsWith("ATD") ? "1" : a[0]) + "\r\nEND:VCALL\r\n");
						notice = "CALL"; // the notice the drivers turn into their call-list-changed event
					}
				}
				else if (c == "ATH")
				{
					print("  hanging up");
					objects[ACTIVE_CALLS] = new byte[0];
					notice = "CALL";
				}
				else if (c == "AT^JPGX=?" || c == "AT^JPGY=?") lines.Add("^JPG:" + ((c[6] == 'X' ? pgx : pgy) ? 1 : 0));
				else if (c.StartsWith("AT^JPGX=") || c.StartsWith("AT^JPGY="))
				{
					if (c[6] == 'X') pgx = c.EndsWith("1"); else pgy = c.EndsWith("1");
					print("  PG" + c[6] + " output " + (c.EndsWith("1") ? "on" : "off"));
				}
				else if (c == "AT^JFACT" && model == "EYE-02") { factoryConfiguration(); print("  factory configuration"); notices.Add("^JCONFIG"); }
				else if (c == "AT^JTEST2") notice = "^JTEST:0,4100,1"; // test result, battery mV, adapter plugged
				else if (c.StartsWith("AT^JTESTEML=")) notice = "^JEMLDONE:1";
				else if (c.StartsWith("AT^JTESTMMS=")) notice = "^JMMSDONE:1";
				else if (c.StartsWith("AT^JCON=")) notice = "^JJTWDONE:1";
				else if (!SETTINGS.IsMatch(c)) result = "ERROR";
			}
			lines.Add(result);
			if (notice != null)
			{
				lines.Add(notice);
			}
			lock (objects)
			{
				lines.AddRange(notices);
				notices.Clear();
			}
			return lines;
		}

		/// <summary>
		/// AT+CPBW=index (delete), AT+CPBW=[index],"number",type,"name" (write; no index: the first free place).
		/// </summary>
		string writeSimEntry(List<string> _a)
		{
			SortedDictionary<int, string[]> book = simBooks[simBook];
			int index = _a[0].Length == 0 ? 0 : number(_a[0]);
			for (int i = 1; index == 0 && i <= SIM_RECORDS; i++)
			{
				if (!book.ContainsKey(i)) index = i;
			}
			if (index == 0)
			{
				return "+CME ERROR: 20"; // memory full
			}
			if (index < 0 || index > SIM_RECORDS)
			{
				return "+CME ERROR: 21"; // invalid index
			}
			if (_a.Count == 1)
			{
				book.Remove(index);
				print("  SIM phone book " + simBook + ": " + index + " deleted");
				return "OK";
			}
			book[index] = new[] { _a[1], _a.Count > 2 ? _a[2] : "129", _a.Count > 3 ? _a[3] : "" };
			print("  SIM phone book " + simBook + ": " + index + " = " + _a[1] + " " + (_a.Count > 3 ? _a[3] : ""));
			return "OK";
		}

		/// <summary>
		/// The comma-separated arguments of an AT command, quotes removed.
		/// </summary>
		static List<string> arguments(string _text)
		{
			List<string> a = new List<string>();
			StringBuilder current = new StringBuilder();
			bool quoted = false;
			foreach (char ch in _text)
			{
				if (ch == '"') quoted = !quoted;
				else if (ch == ',' && !quoted) { a.Add(current.ToString().Trim()); current.Length = 0; }
				else current.Append(ch);
			}
			if (_text.Length > 0)
			{
				a.Add(current.ToString().Trim());
			}
			return a;
		}

		static int number(string _text)
		{
			int n;
			return int.TryParse(_text, out n) ? n : -1;
		}

		#endregion

		#region phone book, calls, messages

		void addCall(string _list, string _name, string _number, string _date, string _count, string _duration, string _line)
		{
			uint id = nextCallId++;
			calls.Add(new cCall { Id = id, List = _list, Text = "BEGIN:VCARD\r\nVERSION:2.1\r\n" + (_name.Length > 0 ? "N:" + _name + "\r\n" : "") +
				"TEL:" + _number + "\r\nX-JBC-DATE:" + _date + "\r\nX-JBC-COUNT:" + _count + "\r\nX-JBC-DURATI0N:" + _duration +
				"\r\nX-JBC-ID:" + id + "\r\nX-JBC-LINE:" + _line + "\r\nEND:VCARD\r\n" });
		}

		/// <summary>
		/// A message in the device's list: a vPDU (SOLRITOR.Communication cVPDU version 3) - length, version, status report, flags
		/// (unread), two times (received: delivery, sending; sent: sending, delivery), the message id, then the PDU.
		/// </summary>
		uint addMessage(bool _out, byte[] _pdu, string _time)
		{
			uint id = nextSmsId++;
			byte[] data = new byte[21 + _pdu.Length];
			data[0] = (byte)data.Length;
			data[1] = (byte)(data.Length >> 8);
			data[2] = 3;
			data[4] = (byte)(_out ? 0 : 0x80);
			for (int i = 0; i < 6; i++)
			{
				data[5 + i] = data[11 + i] = byte.Parse(_time.Substring(2 * i, 2));
			}
			BitConverter.GetBytes(id).CopyTo(data, 17);
			_pdu.CopyTo(data, 21);
			messages.Add(new cMessage { Id = id, Out = _out, Changed = true, Data = data });
			return id;
		}

		uint sendSms(byte[] _pdu)
		{
			uint id = addMessage(true, _pdu, DateTime.Now.ToString("yyMMddHHmmss"));
			print("  SMS sent (id " + id + "): " + describePdu(_pdu) + " PDU " + BitConverter.ToString(_pdu).Replace("-", ""));
			return id;
		}

		/// <summary>
		/// The objects of the IrMC phone book, call lists and messages, made from the lists; null for other names.
		/// </summary>
		byte[] phoneObject(string _name, bool _changedOnly)
		{
			StringBuilder text = new StringBuilder();
			switch (_name)
			{
				case "telecom/pb.vcf":
					foreach (cContact contact in contacts)
					{
						if (!_changedOnly || contact.Changed)
						{
							text.Append("BEGIN:VCARD\r\n" + string.Join("\r\n", contact.Lines.ToArray()) + "\r\nX-IRMC-LUID:" + contact.Luid +
								"\r\nX-JBC-CHANGED:" + (contact.Changed ? 1 : 0) + "\r\nEND:VCARD\r\n");
							// the changes are read once, by a whole read too (CybeRa.UIBlocks.AddressBook reads the whole book as its new base)
							contact.Changed = false;
						}
					}
					break;
				case "telecom/pb/info.log":
					// a BTP-06 tells its active phone books (X-JBC-ACT-PB, CybeRa.UIBlocks.AddressBook MultipleAddressBookEng: bit 0 its own, bit n
					// the n-th paired phone's); the stand-in's book holds its own contacts only
					text.Append("TOTAL-RECORDS:" + contacts.Count + "\r\nTOTAL-CHANGED-RECORDS:" + contacts.FindAll(delegate(cContact _c) { return _c.Changed; }).Count +
						"\r\nMAXIMUM-RECORDS:500\r\nIEL:2\r\nHD:YES\r\nSAT:CC\r\nICL:YES\r\nOCL:YES\r\nMCL:YES\r\nX-JBC-DELLEN:100\r\n" +
						(MODELS[model][2] == "BTP-06" ? "X-JBC-ACT-PB:1\r\n" : ""));
					break;
				case "telecom/pb/luid/del.log":
					foreach (string luid in deleteLog)
					{
						text.Append(luid + "\r\n");
					}
					break;
				case "telecom/ich.vcf":
				case "telecom/och.vcf":
				case "telecom/mch.vcf":
					foreach (cCall call in calls)
					{
						if (_name == "telecom/" + call.List + ".vcf")
						{
							text.Append(call.Text);
						}
					}
					break;
				case "telecom/msg/in.pdu":
				case "telecom/msg/out.pdu":
					MemoryStream list = new MemoryStream();
					foreach (cMessage message in messages)
					{
						if (message.Out == (_name == "telecom/msg/out.pdu") && (!_changedOnly || message.Changed))
						{
							list.Write(message.Data, 0, message.Data.Length);
							message.Changed &= !_changedOnly;
						}
					}
					return list.ToArray();
				case "telecom/msg/info.log":
					int received = messages.FindAll(delegate(cMessage _m) { return !_m.Out; }).Count;
					text.Append("TOTRECIN:" + received + "\r\nTOTRECOUT:" + (messages.Count - received) +
						"\r\nTOTRECCHANGEDIN:" + messages.FindAll(delegate(cMessage _m) { return !_m.Out && _m.Changed; }).Count +
						"\r\nTOTRECCHANGEDOUT:" + messages.FindAll(delegate(cMessage _m) { return _m.Out && _m.Changed; }).Count + "\r\n");
					break;
				default:
					return null;
			}
			return Encoding.UTF8.GetBytes(text.ToString());
		}

		/// <summary>
		/// A PUT to the phone book, call lists and messages: the status of the answer (0 when the name is none of
		/// theirs), and the new contact's LUID in _luid.
		/// </summary>
		byte phonePut(string _name, byte[] _body, out string _luid)
		{
			_luid = null;
			if (_name == "telecom/msg/send.pdu" && _body != null)
			{
				sendSms(_body);
				return 0xA0;
			}
			if ((_name == "telecom/msg/delete.cmd" || _name == "telecom/callhist/delete.cmd") && _body != null && _body.Length >= 4)
			{
				uint id = BitConverter.ToUInt32(_body, 0);
				int removed = _name == "telecom/msg/delete.cmd" ? messages.RemoveAll(delegate(cMessage _m) { return _m.Id == id; })
					: calls.RemoveAll(delegate(cCall _c) { return _c.Id == id; });
				print("  " + (_name == "telecom/msg/delete.cmd" ? "message " : "call ") + id + (removed > 0 ? " deleted" : " not found"));
				return removed > 0 ? (byte)0xA0 : (byte)0xC4;
			}
			if (_name == "telecom/pb/luid/del.log" && _body == null)
			{
				deleteLog.Clear();
				return 0xA0;
			}
			if (_name == "telecom/pb.vcf" && _body == null)
			{
				foreach (cContact contact in contacts)
				{
					deleteLog.Add(contact.Luid);
				}
				contacts.Clear();
				print("  phone book deleted");
				return 0xA0;
			}
			if (!_name.StartsWith("telecom/pb/luid/") || !_name.EndsWith(".vcf"))
			{
				return 0;
			}
			string luid = _name.Substring(16, _name.Length - 20);
			cContact found = contacts.Find(delegate(cContact _c) { return _c.Luid == luid; });
			if (luid.Length == 0 && _body != null)
			{
				found = new cContact { Luid = (nextLuid++).ToString() };
				contacts.Add(found);
				_luid = found.Luid;
			}
			else if (found == null)
			{
				print("  contact " + luid + " not found");
				return 0xC4;
			}
			else if (_body == null)
			{
				contacts.Remove(found);
				deleteLog.Add(luid);
				print("  contact " + luid + " deleted");
				return 0xA0;
			}
			// the card as the driver writes it (SOLRITOR.Communication cVCard.ToString_FirstName_LastName: "<BEGIN:VCARD>", lines
			// ending in \n or \r\n, empty lines), kept as its properties without the LUID
			found.Lines = new List<string>();
			foreach (string line in Encoding.UTF8.GetString(_body).Replace("\r", "").Split('\n'))
			{
				string property = line.Trim('<', '>', ' ');
				if (property.Length > 0 && !property.StartsWith("BEGIN:") && !property.StartsWith("END:") && !property.StartsWith("X-IRMC-LUID:") && !property.StartsWith("X-JBC-CHANGED:"))
				{
					found.Lines.Add(property);
				}
			}
			found.Changed = true;
			print("  contact " + found.Luid + (_luid != null ? " added: " : " changed: ") + string.Join(" ", found.Lines.ToArray()));
			return 0xA0;
		}

		#endregion

		#region SMS PDU

		/// <summary>
		/// An SMS-DELIVER without service centre, from a number (international), UCS2 text, time yyMMddHHmmss.
		/// </summary>
		static byte[] deliverPdu(string _number, string _text, string _time)
		{
			MemoryStream pdu = new MemoryStream();
			pdu.WriteByte(0x00);
			pdu.WriteByte(0x04);
			address(pdu, _number);
			pdu.WriteByte(0x00);
			pdu.WriteByte(0x08);
			for (int i = 0; i < 6; i++)
			{
				pdu.WriteByte((byte)((_time[2 * i + 1] - '0') << 4 | (_time[2 * i] - '0')));
			}
			pdu.WriteByte(0x00);
			byte[] text = Encoding.BigEndianUnicode.GetBytes(_text);
			pdu.WriteByte((byte)text.Length);
			pdu.Write(text, 0, text.Length);
			return pdu.ToArray();
		}

		/// <summary>
		/// An SMS-SUBMIT without service centre and validity, to a number (international), UCS2 text.
		/// </summary>
		static byte[] submitPdu(string _number, string _text)
		{
			MemoryStream pdu = new MemoryStream();
			pdu.Write(new byte[] { 0x00, 0x01, 0x00 }, 0, 3);
			address(pdu, _number);
			pdu.WriteByte(0x00);
			pdu.WriteByte(0x08);
			byte[] text = Encoding.BigEndianUnicode.GetBytes(_text);
			pdu.WriteByte((byte)text.Length);
			pdu.Write(text, 0, text.Length);
			return pdu.ToArray();
		}

		static void address(MemoryStream _pdu, string _number)
		{
			string digits = _number.TrimStart('+');
			_pdu.WriteByte((byte)digits.Length);
			_pdu.WriteByte((byte)(_number.StartsWith("+") ? 0x91 : 0x81));
			for (int i = 0; i < digits.Length; i += 2)
			{
				_pdu.WriteByte((byte)((i + 1 < digits.Length ? digits[i + 1] - '0' : 0xF) << 4 | (digits[i] - '0')));
			}
		}

		/// <summary>
		/// "to NUMBER: TEXT" of an SMS-SUBMIT (7-bit, 8-bit or UCS2 text; a user data header is skipped).
		/// </summary>
		static string describePdu(byte[] _pdu)
		{
			try
			{
				int pos = _pdu[0] + 1;
				byte first = _pdu[pos++];
				pos++; // message reference
				int digits = _pdu[pos++];
				StringBuilder number = new StringBuilder(_pdu[pos] == 0x91 ? "+" : "");
				for (int i = 0; i < digits; i++)
				{
					number.Append((char)('0' + ((_pdu[pos + 1 + i / 2] >> (i % 2 * 4)) & 0xF)));
				}
				pos += 1 + (digits + 1) / 2 + 1;
				int alphabet = (_pdu[pos++] >> 2) & 3;
				pos += (first & 0x18) == 0x10 ? 1 : (first & 0x18) == 0 ? 0 : 7;
				int length = _pdu[pos++], header = (first & 0x40) != 0 ? _pdu[pos] + 1 : 0;
				string text;
				if (alphabet == 2)
				{
					text = Encoding.BigEndianUnicode.GetString(_pdu, pos + header, length - header);
				}
				else if (alphabet == 1)
				{
					text = Encoding.ASCII.GetString(_pdu, pos + header, length - header);
				}
				else
				{
					// septets; the basic GSM alphabet has the ASCII letters, digits and most signs at their places
					StringBuilder septets = new StringBuilder();
					for (int i = (header * 8 + 6) / 7; i < length; i++)
					{
						int bit = i * 7, value = (_pdu[pos + bit / 8] | (bit / 8 + 1 < _pdu.Length - pos ? _pdu[pos + bit / 8 + 1] << 8 : 0)) >> (bit % 8) & 0x7F;
						septets.Append(value == 0 ? '@' : (char)value);
					}
					text = septets.ToString();
				}
				return "to " + number + ": \"" + text + "\"";
			}
			catch (IndexOutOfRangeException)
			{
				return "(PDU cut short)";
			}
			catch (ArgumentException)
			{
				return "(PDU cut short)";
			}
		}

		/// <returns>the bytes of a hex text, null when it is none</returns>
		static byte[] hex(string _text)
		{
			byte[] data = new byte[_text.Length / 2];
			for (int i = 0; i < data.Length; i++)
			{
				if (!byte.TryParse(_text.Substring(2 * i, 2), System.Globalization.NumberStyles.HexNumber, null, out data[i]))
				{
					return null;
				}
			}
			return _text.Length % 2 == 0 && data.Length > 0 ? data : null;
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
					byte[] p;
					_headers.TryGetValue(0x4C, out p);
					getData = phone ? phoneObject(name, p != null && p.Length > 0 && p[0] == 1) : null;
					if (getData == null)
					{
						objects.TryGetValue(name, out getData);
					}
					if (model == "EYE-02" && p != null)
					{
						getData = eyeObject(name, p) ?? getData;
					}
					// memory: parameters area, address, length (16 bit each, little-endian)
					if (name == MEMORY && p != null && p.Length >= 6)
					{
						getData = new byte[Math.Min(BitConverter.ToUInt16(p, 4), 0x10000 - BitConverter.ToUInt16(p, 2))];
						Array.Copy(memoryArea(BitConverter.ToUInt16(p, 0)), BitConverter.ToUInt16(p, 2), getData, 0, getData.Length);
					}
				}
				getPosition = 0;
				print("OBEX GET " + name + (getData == null ? ": not found" : " (" + getData.Length + " bytes)"));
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
			byte[] body = putBody == null ? null : putBody.ToArray();
			if (putName == "telecom/authorize.cmd" || putName == "telecom/check_pass.cmd")
			{
				print("OBEX PUT " + putName);
				// the password in the body; the answer carries the access level as the third application-parameter byte
				if (body != null && Encoding.ASCII.GetString(body) == (model == "EYE-02" ? config["SYSTEM"]["CNFPASS"].ToUpper() : PASSWORD))
				{
					response(0xA0, byteHeader(0x4C, new byte[] { 0x01, 0x01, PASSWORD_LEVEL }));
				}
				else
				{
					print("  wrong password");
					response(0xC1); // Unauthorized
				}
				return;
			}
			if (putName == "telecom/atcmdsend.dat" && body != null)
			{
				// an AT command for the GSM module: its answer lines in the body, as on the AT line
				string command = Encoding.ASCII.GetString(body).Trim();
				print("OBEX AT " + command);
				response(0xA0, byteHeader(0x49, Encoding.ASCII.GetBytes(string.Join("\r\n", atAnswer(command).ToArray()) + "\r\n")));
				return;
			}
			print("OBEX PUT " + putName + (body == null ? " (no body)" : " (" + body.Length + " bytes)"));
			byte status = 0xA0;
			lock (objects)
			{
				string luid = null;
				byte phoneStatus = phone ? phonePut(putName, body, out luid) : (byte)0;
				if (phoneStatus != 0)
				{
					status = phoneStatus;
					if (luid != null)
					{
						// the new LUID as application parameter: tag, length, LUID (SOLRITOR.Communication cObexClient.AddPhoneBookItem)
						response(status, byteHeader(0x4C, concat(new byte[] { 0x01, (byte)luid.Length }, Encoding.ASCII.GetBytes(luid))));
						return;
					}
				}
				else if (putName == MEMORY && putParameters != null && putParameters.Length >= 4 && body != null)
				{
					// memory: parameters area, address (16 bit each, little-endian)
					ushort area = BitConverter.ToUInt16(putParameters, 0), address = BitConverter.ToUInt16(putParameters, 2);
					Array.Copy(body, 0, memoryArea(area), address, Math.Min(body.Length, 0x10000 - address));
					print("  memory written: area " + area + ", address 0x" + address.ToString("X4") + ", " + body.Length + " bytes");
				}
				else if (putName == "telecom/setcfg.ini" && body != null)
				{
					mergeConfiguration(Encoding.UTF8.GetString(body));
					print("  configuration set: " + Encoding.UTF8.GetString(body).Replace("\r\n", " "));
				}
				else if (putName == "telecom/setstate.cmd" && body != null && body.Length > 0)
				{
					objects["telecom/state_cp.txt"] = Encoding.ASCII.GetBytes("BEGIN:VCPSTATE\r\nSTATE:" + body[0] + "\r\nEND:VCPSTATE\r\n");
					print("  control panel state " + body[0]);
					controlPanelStateSet(body[0]);
					notices.Add("^JSTATECP");
				}
				else if (putName == "telecom/gsm_lock.cmd" || putName == "telecom/gsm_unlock.cmd")
				{
					gsmLocked = putName == "telecom/gsm_lock.cmd";
					print("  GSM module " + (gsmLocked ? "locked" : "unlocked"));
					if (gsmLocked)
					{
						notices.Add("^JGSMLOCKED"); // SOLRITOR.Devices.EYE02 cEYE02Driver_JR425_1_1.LockGSMModule waits for it
					}
				}
				else if (putName == "telecom/vstream.cmd" && body != null && body.Length > 1 && body[0] == 2)
				{
					pictureSize = body[1];
					print("  stream picture size " + pictureSize);
				}
				else if (body != null)
				{
					objects[putName] = body;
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
			response(status);
		}

		/// <summary>
		/// The EYE-02 objects asked for with parameters (SOLRITOR.Devices.EYE02 cObexClient_EYE02): a text group, the event log from an event
		/// counter on (first counter, count), an event's media descriptor (media counter), a part of an SD-card file
		/// (position, length), a stream frame; null for other names.
		/// </summary>
		byte[] eyeObject(string _name, byte[] _p)
		{
			if (_name == "telecom/texts.tx0" && _p.Length >= 2)
			{
				string[] group = TEXTS[_p[0] == 0 ? 0 : _p[1] == 1 ? 2 : 1];
				return Encoding.UTF8.GetBytes((_p[0] == 0 || _p[0] == 1 ? string.Join("\0", group) : "") + "\0");
			}
			if (_name == "telecom/events_level.vef" && _p.Length >= 8)
			{
				StringBuilder log = new StringBuilder();
				uint first = BitConverter.ToUInt32(_p, 0), count = BitConverter.ToUInt32(_p, 4);
				foreach (string[] e in EVENTS)
				{
					if (uint.Parse(e[0]) >= first && count-- > 0)
						log.Append("1\t" + e[0] + "\t" + e[1] + "\t" + e[2] + "\t" + e[3] + "\t" + e[4] + "\t0\t" + e[5] + "\t0\r\n");
				}
				return Encoding.UTF8.GetBytes(log.ToString());
			}
			if (_name == "telecom/event.mds" && _p.Length >= 4)
			{
				uint media = BitConverter.ToUInt32(_p, 0);
				return media == 0 ? Encoding.ASCII.GetBytes("[STATE]\r\nCLOSED=1\r\n") // an event without media: no media listed
					: !objects.ContainsKey(string.Format("sdcard/EVENTS/E{0:D4}.JPG", media)) ? null : Encoding.ASCII.GetBytes(string.Format(
					"[STATE]\r\nCLOSED=1\r\n[PICTURE]\r\nSRC=\\EVENTS\\E{0:D4}.JPG\r\n[VIDEO]\r\nSRC=\\EVENTS\\E{0:D4}.AVI\r\n", media));
			}
			byte[] file;
			if (_name.StartsWith("sdcard/") && _p.Length >= 8 && objects.TryGetValue(_name, out file))
			{
				int position = Math.Min(Math.Max(0, BitConverter.ToInt32(_p, 0)), file.Length);
				byte[] part = new byte[Math.Min(file.Length - position, BitConverter.ToInt32(_p, 4))];
				Array.Copy(file, position, part, 0, part.Length);
				return part;
			}
			if (_name == "telecom/vstream.jpg")
			{
				return streamFrame();
			}
			return null;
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

		static byte[] concat(byte[] _a, byte[] _b)
		{
			byte[] both = new byte[_a.Length + _b.Length];
			_a.CopyTo(both, 0);
			_b.CopyTo(both, _a.Length);
			return both;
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
