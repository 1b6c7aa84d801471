// Stand-in for the radio part of a SolriTor device and the wireless accessories around it: their learning, as the
// drivers see it. The accessories (radio addresses) are the stand-in's own: each learning takes the next one not yet
// learned, as if its battery were put in or its buttons pressed, two seconds after learning starts.
// - GDP-04i (protocols XC4185x, SOLRITOR.Devices.GDP04 cGDP04iDriver_XC41854): AT^JLEARN1 starts learning, AT^JLEARN0 cancels it,
//   AT^JLEARN2 sends the learn sequence; a remote control learned is told by "^JLEARN:<address, hex>". Its radio
//   memory (area 1) starts with the radio configuration version 0x0333 (SOLRITOR.Devices.GDP04 GDP04ICR radio_memory_map_basic.xml), by
//   which the driver knows the PGX/PGY outputs, followed by its ten remote-control slots (address, name: 4 + 16 bytes),
//   all free (address top byte 0xFF), the panic numbers and the flags, empty (SOLRITOR.Devices.GDP04 GDP04ICR radio_memory_map0333.xml).
// - EYE-02 (SOLRITOR.Devices.EYE02 cConfig_v2 groups RF1..RF16, cGroupExternalDevice_v2: ID, NAME, STATE, SETUP; an empty slot has ID -1):
//   in the control-panel learn state (telecom/setstate.cmd, SOLRITOR.Communication eCPState.FS_LEARN) the next accessory (a remote
//   control, a detector, a siren, a four-button remote control) goes into the first empty slot of its configuration,
//   followed by the notice ^JCONFIG (CybeRa.UIBlocks.Configuration.EYE02 FNewExternalDevice sees the learned count grow).
// Notices waiting are also sent when the AT line is idle, as a device sends its unsolicited lines.
using System;
using System.Collections.Generic;
using System.Text;

namespace DeviceStandIn
{
	partial class cDeviceStandIn
	{
		const ushort RADIO_AREA = 1, RADIO_CONFIG_VERSION = 0x0333;
		const int REMOTE_CONTROL_SLOTS = 10, REMOTE_CONTROL_SLOT = 20;
		const int LEARN_DELAY_MS = 2000, EXTERNAL_DEVICE_SLOTS = 16;
		const byte FS_LEARN = 5;
		// EYE-02 accessories (SOLRITOR.Devices.EYE02 cGroupExternalDevice_v2: IsControler, IsDetector, IsSiren, Is4ButtonControler)
		static readonly uint[] EYE_ACCESSORIES = { 0x00A12345, 0x00612346, 0x00512347, 0x00812348 };
		// GDP-04i remote controls: the first's address, the next ones follow
		const uint FIRST_REMOTE_CONTROL = 0x00A10001;
		int learned;
		DateTime learnAt = DateTime.MaxValue;

		/// <summary>
		/// A GDP-04i's radio memory, from its protocol.
		/// </summary>
		void radioPart(string _protocol)
		{
			if (_protocol.ToUpper().StartsWith("XC4185"))
			{
				BitConverter.GetBytes(RADIO_CONFIG_VERSION).CopyTo(memoryArea(RADIO_AREA), 0);
				for (int i = 0; i < REMOTE_CONTROL_SLOTS; i++)
				{
					memoryArea(RADIO_AREA)[2 + i * REMOTE_CONTROL_SLOT + 3] = 0xFF;
				}
			}
		}

		/// <summary>
		/// The EYE-02's empty accessory slots of its factory configuration.
		/// </summary>
		static string externalDeviceSlots()
		{
			StringBuilder slots = new StringBuilder();
			for (int i = 1; i <= EXTERNAL_DEVICE_SLOTS; i++)
			{
				slots.Append("[RF" + i + "]\nID=-1\nNAME=\nSTATE=0\nSETUP=0, 1, 0\n");
			}
			return slots.ToString();
		}

		/// <summary>
		/// AT^JLEARN0/1/2 of a GDP-04i; false for other commands.
		/// </summary>
		bool learnAnswer(string _c)
		{
			if (phone && (_c == "AT^JLEARN0" || _c == "AT^JLEARN1" || _c == "AT^JLEARN2"))
			{
				learnAt = _c == "AT^JLEARN1" ? DateTime.Now.AddMilliseconds(LEARN_DELAY_MS) : DateTime.MaxValue;
				print(_c == "AT^JLEARN1" ? "  learning" : _c == "AT^JLEARN0" ? "  learning cancelled" : "  learn sequence sent");
				return true;
			}
			return false;
		}

		/// <summary>
		/// The control-panel state set over OBEX: the learn state starts learning.
		/// </summary>
		void controlPanelStateSet(byte _state)
		{
			learnAt = _state == FS_LEARN ? DateTime.Now.AddMilliseconds(LEARN_DELAY_MS) : DateTime.MaxValue;
		}

		/// <summary>
		/// On an idle AT line: the accessory learned when its time has come, the notices waiting.
		/// </summary>
		void learnTick()
		{
			if (obexMode)
			{
				return;
			}
			lock (objects)
			{
				if (DateTime.Now >= learnAt)
				{
					learnAt = DateTime.MaxValue;
					learnNext();
				}
				if (notices.Count > 0 && signals)
				{
					send(Encoding.ASCII.GetBytes("\r\n" + string.Join("\r\n", notices.ToArray()) + "\r\n"));
					notices.Clear();
				}
			}
		}

		void learnNext()
		{
			if (phone)
			{
				uint address = FIRST_REMOTE_CONTROL + (uint)learned++;
				print("  remote control learned: " + address.ToString("X6"));
				notices.Add("^JLEARN:" + address.ToString("X6"));
				return;
			}
			for (int i = 1; i <= EXTERNAL_DEVICE_SLOTS; i++)
			{
				int id = number(config["RF" + i]["ID"]);
				if (id == 0 || (id & 0xFF000000) != 0)
				{
					uint address = EYE_ACCESSORIES[learned++ % EYE_ACCESSORIES.Length];
					mergeConfiguration("[RF" + i + "]\nID=" + (int)address + "\nNAME=\nSTATE=0\nSETUP=0, 1, 0\n");
					print("  external device learned into RF" + i + ": " + address.ToString("X6"));
					notices.Add("^JCONFIG");
					return;
				}
			}
			print("  no empty external device slot");
		}
	}
}
