// Stand-in for the bootloader of a SolriTor device, as the update tool speaks to it (UpdateTool.Forms cSerialPort SearchDevice,
// GetSerial, LoadFirmware, SendFinPacket; UpdateToolLibrary cComPacket): AT^JBOOT restarts the device into its bootloader, which
// lists itself as the vendor's bootloader (USB product 0x8004, revision 0x03xx); it answers the identification
// request (SYN) with its identificators, the serial-number request with the serial number, acknowledges each option
// (the offset the next blocks go to) and each data block (keeping what is written) and, on the closing packet (FIN),
// writes the identificators it carries (among them the new firmware version), then restarts as the device with that
// firmware.
// Packets: "CTR"/"DAT", flag, total length (2 bytes, little-endian), checksum (2 bytes, big-endian, a ones'-complement
// sum of the 16-bit words with the checksum field zeroed), payload.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;
using Microsoft.Win32;

namespace DeviceStandIn
{
	partial class cDeviceStandIn
	{
		// SOLRITOR.IO eSolritorUSB_PID.BOOTLOADER; the revision's upper byte 0x03 is eSolritorUSB_RevisionUpperByte.BOOTLOADERPROTOCOL_DEVICE
		const string BOOTLOADER_PID = "8004";
		// identificators (UpdateTool.PackageObjectLibrary eIdentId); the bootloader protocol is JM42607, whose number the tool reads from its last two
		// digits
		const byte IDENT_DEVICE = 0x01, IDENT_HARDWARE = 0x02, IDENT_BOOTLOADER = 0x10, IDENT_UPDATE_PROTOCOL = 0x12, IDENT_FIRMWARE = 0x20, IDENT_UPDATE_COUNTER = 0x25;
		// the identificators the device has besides model, hardware and firmware: its bootloader's, and the update
		// counter of its firmware (a package with a higher one is newer)
		static readonly SortedDictionary<byte, string> BOOTLOADER_IDENTIFICATORS = new SortedDictionary<byte, string>
		{
			{ IDENT_BOOTLOADER, "BL 1.0 stand-in" }, { IDENT_UPDATE_PROTOCOL, "JM42607" }, { IDENT_UPDATE_COUNTER, "1" },
		};
		const byte FLAG_FIN = 1, FLAG_DAT_ACK = 4, FLAG_SYN = 8, FLAG_OPTION = 0x10, FLAG_SERIAL = 17;

		bool bootloader;
		string port;
		readonly MemoryStream bootIn = new MemoryStream();
		// what the tool wrote: data blocks in the order received
		readonly List<byte[]> flashBlocks = new List<byte[]>();

		/// <summary>
		/// The identificators of the device (setting/ident.ide) with _changes applied; a new firmware version also
		/// goes into the device information (FW-VERSION).
		/// </summary>
		void changeIdentificators(SortedDictionary<byte, string> _changes)
		{
			SortedDictionary<byte, string> idents = parseIdentificators(objects["setting/ident.ide"]);
			foreach (KeyValuePair<byte, string> c in _changes)
			{
				idents[c.Key] = c.Value;
			}
			objects["setting/ident.ide"] = identificatorBytes(idents);
			string firmware;
			if (_changes.TryGetValue(IDENT_FIRMWARE, out firmware))
			{
				string info = Encoding.ASCII.GetString(objects["telecom/devinfo.txt"]);
				int start = info.IndexOf("FW-VERSION:") + "FW-VERSION:".Length;
				objects["telecom/devinfo.txt"] = Encoding.ASCII.GetBytes(info.Substring(0, start) + firmware + info.Substring(info.IndexOf("\r\n", start)));
			}
		}

		static SortedDictionary<byte, string> parseIdentificators(byte[] _data)
		{
			SortedDictionary<byte, string> idents = new SortedDictionary<byte, string>();
			for (int i = 0; i + 1 < _data.Length && _data[i] != 0xFF; i += 2 + _data[i + 1])
			{
				idents[_data[i]] = Encoding.ASCII.GetString(_data, i + 2, Math.Min(_data[i + 1], _data.Length - i - 2));
			}
			return idents;
		}

		static byte[] identificatorBytes(SortedDictionary<byte, string> _idents)
		{
			MemoryStream m = new MemoryStream();
			foreach (KeyValuePair<byte, string> id in _idents)
			{
				m.WriteByte(id.Key);
				m.WriteByte((byte)id.Value.Length);
				m.Write(Encoding.ASCII.GetBytes(id.Value), 0, id.Value.Length);
			}
			m.WriteByte(0xFF);
			return m.ToArray();
		}

		/// <summary>
		/// The USB product id and revision it is listed with: the model's in application mode, the bootloader's else.
		/// </summary>
		string usbPid
		{
			get { return bootloader ? BOOTLOADER_PID : MODELS[model][0]; }
		}

		string usbRevision
		{
			get { return bootloader ? "0300" : "0400"; }
		}

		/// <summary>
		/// A restart: the listing goes (the port stays, as the same USB port comes back), then, half a second later, the
		/// device is listed again in bootloader or application mode.
		/// </summary>
		void restart(bool _bootloader)
		{
			Thread t = new Thread(delegate ()
			{
				Thread.Sleep(300);
				lock (objects)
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
					print(_bootloader ? "RESTART into the bootloader" : "RESTART as the device, firmware " + parseIdentificators(objects["setting/ident.ide"])[IDENT_FIRMWARE]);
				}
				Thread.Sleep(700);
				lock (objects)
				{
					if (!unplugged)
					{
						bootloader = _bootloader;
						enumKey = @"SYSTEM\CurrentControlSet\Enum\USB\VID_16D6&PID_" + usbPid + @"\" + serial;
						plugIn(port);
					}
				}
			});
			t.IsBackground = true;
			t.Start();
		}

		void bootloaderByte(byte _b)
		{
			bootIn.WriteByte(_b);
			byte[] b = bootIn.ToArray();
			// skip to the start of a packet
			int start = 0;
			while (start + 3 <= b.Length && !(isId(b, start, "CTR") || isId(b, start, "DAT")))
			{
				start++;
			}
			if (start + 8 > b.Length)
			{
				if (start > 0)
				{
					reset(b, start);
				}
				return;
			}
			int length = b[start + 4] + (b[start + 5] << 8);
			if (length < 8)
			{
				reset(b, start + 3);
				return;
			}
			if (start + length > b.Length)
			{
				return;
			}
			byte[] packet = new byte[length];
			Array.Copy(b, start, packet, 0, length);
			reset(b, start + length);
			ushort sum = (ushort)((packet[6] << 8) + packet[7]);
			packet[6] = packet[7] = 0;
			if (checksum(packet) != sum)
			{
				print("BOOTLOADER packet with a wrong checksum dropped");
				return;
			}
			byte[] data = new byte[length - 8];
			Array.Copy(packet, 8, data, 0, data.Length);
			lock (objects)
			{
				bootloaderPacket(isId(packet, 0, "DAT"), packet[3], data);
			}
		}

		void reset(byte[] _buffer, int _from)
		{
			bootIn.SetLength(0);
			bootIn.Write(_buffer, _from, _buffer.Length - _from);
		}

		static bool isId(byte[] _b, int _at, string _id)
		{
			return _b[_at] == _id[0] && _b[_at + 1] == _id[1] && _b[_at + 2] == _id[2];
		}

		void bootloaderPacket(bool _data, byte _flag, byte[] _payload)
		{
			if (_data)
			{
				flashBlocks.Add(_payload);
				long total = 0;
				foreach (byte[] block in flashBlocks)
				{
					total += block.Length;
				}
				print(string.Format("FLASH block {0}: {1} bytes (flag {2}), {3} bytes written", flashBlocks.Count, _payload.Length, _flag, total));
				// the block's checksum as the package holds it (UpdateTool.PackageObjectLibrary cDataBlock.CRC: the sum from byte 8, over the
				// length less 8)
				ushort crc = checksum(_payload, 8, _payload.Length - 8);
				sendPacket(FLAG_DAT_ACK, new byte[] { (byte)(crc >> 8), (byte)crc, 0xFF });
				return;
			}
			switch (_flag)
			{
				case FLAG_SYN:
					{
						SortedDictionary<byte, string> ident = parseIdentificators(objects["setting/ident.ide"]);
						SortedDictionary<byte, string> boot = new SortedDictionary<byte, string>();
						foreach (byte id in new[] { IDENT_DEVICE, IDENT_HARDWARE, IDENT_BOOTLOADER, IDENT_UPDATE_PROTOCOL })
						{
							boot[id] = ident[id];
						}
						sendPacket(FLAG_SYN, identificatorBytes(boot));
						break;
					}
				case FLAG_SERIAL:
					print("BOOTLOADER serial number");
					sendPacket(FLAG_SERIAL, Encoding.ASCII.GetBytes(serial.Replace("-", "")));
					break;
				case FLAG_OPTION:
					print("BOOTLOADER option " + BitConverter.ToString(_payload));
					sendPacket(FLAG_OPTION, new byte[] { 0, 0, 0xFF });
					break;
				case FLAG_FIN:
					{
						SortedDictionary<byte, string> written = parseIdentificators(_payload);
						StringBuilder text = new StringBuilder();
						foreach (KeyValuePair<byte, string> id in written)
						{
							text.AppendFormat(" 0x{0:X2}={1}", id.Key, id.Value);
						}
						print(string.Format("FIN after {0} block(s), identificators:{1}", flashBlocks.Count, text.Length == 0 ? " none" : text.ToString()));
						changeIdentificators(written);
						flashBlocks.Clear();
						sendPacket(FLAG_FIN, new byte[] { 0, 0 });
						restart(false);
						break;
					}
				default:
					print("BOOTLOADER unknown packet, flag " + _flag);
					break;
			}
		}

		void sendPacket(byte _flag, byte[] _payload)
		{
			byte[] p = new byte[8 + _payload.Length];
			Encoding.ASCII.GetBytes("CTR").CopyTo(p, 0);
			p[3] = _flag;
			p[4] = (byte)p.Length;
			p[5] = (byte)(p.Length >> 8);
			_payload.CopyTo(p, 8);
			ushort sum = checksum(p);
			p[6] = (byte)(sum >> 8);
			p[7] = (byte)sum;
			send(p);
		}

		static ushort checksum(byte[] _data)
		{
			return checksum(_data, 0, _data.Length);
		}

		static ushort checksum(byte[] _data, int _index, int _length)
		{
			uint sum = 0;
			for (int i = _index + 1; i < _length; i += 2)
			{
				sum += (uint)((_data[i - 1] << 8) + _data[i]);
			}
			if (_length > 0 && _length % 2 == 1)
			{
				sum += _data[_length - 1];
			}
			while ((sum >> 16) > 0)
			{
				sum = (sum & 0xFFFF) + (sum >> 16);
			}
			return (ushort)~sum;
		}
	}
}
